// Stand-in for the FVS program (Forest Vegetation Simulator), also used as the PPE program. Like FVS it
// reads the run's file names from standard input (the add-in's <tag>.in: keyword file, tree data file, main
// output file, tree list file, summary file; the keyword file is the line ending in .key, or the first line,
// and the main output the line ending in .out, or <keyword file>.out), then the keyword file. For each stand
// (STDIDENT ... PROCESS, or PPE's ADDSTAND ... PROCESS) it reads the stand and its trees from the DSNIN
// database with StandSQL/TreeSQL (%stand_cn% replaced), projects them over the cycles and writes the tables
// DSNOUT asks for (Model.cs), plus the main output text file. It is no growth model: every value is a plain
// formula of the stand's own records and cycle. Exit code 0, or 1 when an ERROR: line was written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace FVSStandIn
{
    // An activity keyword (THIN*, SIMFIRE, FUELMODL) with its fields; Cond is the IF condition around it.
    internal class Activity
    {
        internal string Kw, Cond;
        internal double[] F = new double[8];
        internal bool[] Has = new bool[8];
    }

    internal class ComputeDef
    {
        internal string Name, Text, Cond;
        internal double Date;
    }

    // What one stand section of the keyword file asks for.
    internal class StandSpec
    {
        internal string Id, Cn, MgmtId = "", DsnIn, StandSql, TreeSql, DsnOut;
        internal int Cycles = 1, Len = 10, FuelModelSet;
        internal Dictionary<int, int> LenAt = new Dictionary<int, int>();
        internal double? InvYear, TreeListDate, CutListDate;
        internal bool Svs, Ppe;
        internal HashSet<string> DbReports = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal HashSet<string> FmReports = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal List<ComputeDef> Computes = new List<ComputeDef>();
        internal List<Activity> Acts = new List<Activity>();
        internal List<string> Echo = new List<string>();

        // A copy for each stand of a PPE run: what comes before the first ADDSTAND applies to every stand.
        internal StandSpec Copy()
        {
            var c = (StandSpec)MemberwiseClone();
            c.LenAt = new Dictionary<int, int>(LenAt);
            c.DbReports = new HashSet<string>(DbReports, StringComparer.OrdinalIgnoreCase);
            c.FmReports = new HashSet<string>(FmReports, StringComparer.OrdinalIgnoreCase);
            c.Computes = new List<ComputeDef>(Computes);
            c.Acts = new List<Activity>(Acts);
            c.Echo = new List<string>(Echo);
            return c;
        }

        // A PPE stand (ADDSTAND), whose DSNOUT block names no report, always gets the summary and the compute
        // variables (the add-in's landscape tools read FVS_Compute from PPE's output database).
        internal bool Wants(string dbKeyword)
        {
            return DbReports.Contains(dbKeyword) || Ppe && (dbKeyword == "SUMMARY" || dbKeyword == "COMPUTE");
        }
    }

    internal static class Program
    {
        internal static StreamWriter Out;
        internal static int Errors;
        internal static string KeyDir, KeyPath;
        internal static Output Db = new Output();

        private static int Main(string[] args)
        {
            var names = args.Where(a => a.StartsWith("--keywordfile=")).Select(a => a.Substring(14)).ToList();
            if (names.Count == 0)
            {
                if (!Console.IsInputRedirected)
                {
                    Console.Error.WriteLine("FVS stand-in: give the file names on standard input (FVS < run.in)");
                    return 2;
                }
                for (string l; (l = Console.In.ReadLine()) != null;) if (l.Trim() != "") names.Add(l.Trim());
            }
            string key = names.FirstOrDefault(n => n.EndsWith(".key", StringComparison.OrdinalIgnoreCase)) ?? names.FirstOrDefault();
            if (key == null) { Console.Error.WriteLine("FVS stand-in: no keyword file name"); return 2; }
            key = InPath(key);
            string outName = names.FirstOrDefault(n => n.EndsWith(".out", StringComparison.OrdinalIgnoreCase));
            string outPath = outName != null ? MapPath(outName) : Path.ChangeExtension(key, ".out");
            KeyPath = Path.GetFullPath(key);
            KeyDir = Path.GetDirectoryName(KeyPath);
            using (Out = new StreamWriter(outPath, false))
            {
                Out.WriteLine("FOREST VEGETATION SIMULATOR (stand-in)   RUN " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                Out.WriteLine("KEYWORD FILE: " + Path.GetFullPath(key));
                Out.WriteLine();
                Console.WriteLine("FVS stand-in: keyword file " + key + ", output " + outPath);
                if (!File.Exists(key)) Error("keyword file " + key + " not found");
                else RunKeywords(File.ReadAllLines(key).ToList());
                foreach (string e in Db.Flush()) Error(e);
                Out.WriteLine(Errors == 0 ? "FVS STAND-IN RUN COMPLETE" : "FVS STAND-IN RUN COMPLETE WITH " + Errors + " ERROR(S)");
                Out.WriteLine("STOP");
            }
            return Errors == 0 ? 0 : 1;
        }

        internal static void Error(string msg)
        {
            msg = Regex.Replace(msg, @"\s*[\r\n]+\s*", ": ");
            Errors++;
            Out.WriteLine("ERROR: " + msg);
            Console.Error.WriteLine("ERROR: " + msg);
        }

        internal static void Note(string msg)
        {
            Out.WriteLine("NOTE: " + msg);
        }

        // Windows path -> this system's: backslashes become slashes; a drive letter stays, so C:\a names
        // the folder C:/a under the current folder, as it does for the add-in and the other stand-ins.
        internal static string MapPath(string p)
        {
            p = p.Trim();
            if (Path.DirectorySeparatorChar == '\\') return p;
            return p.Replace('\\', '/');
        }

        // An input file: as given (relative to the current folder), else beside the keyword file.
        internal static string InPath(string p)
        {
            p = MapPath(p);
            if (File.Exists(p) || Path.IsPathRooted(p) || KeyDir == null) return p;
            string alt = Path.Combine(KeyDir, p);
            return File.Exists(alt) ? alt : p;
        }

        // Fields 1-7 of a keyword record: columns 11-20, 21-30, ...; a record whose values cross those
        // columns is read as blank-separated values instead.
        internal static string[] Fields(string line)
        {
            var f = new string[8];
            bool crosses = line.IndexOf('\t') >= 0;
            for (int b = 10; b < line.Length - 1 && b <= 70; b += 10)
                if (line[b - 1] != ' ' && line[b] != ' ') crosses = true;
            if (!crosses)
            {
                for (int k = 1; k <= 7 && k * 10 < line.Length; k++)
                    f[k] = line.Substring(k * 10, Math.Min(10, line.Length - k * 10)).Trim();
            }
            else
            {
                string[] t = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                for (int k = 1; k <= 7 && k < t.Length; k++) f[k] = t[k];
            }
            return f;
        }

        internal static double? Num(string s)
        {
            double v;
            if (string.IsNullOrWhiteSpace(s)) return null;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return v;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out v) ? v : (double?)null;
        }

        // Reads the keyword records in order; OPEN/ADDFILE splices a file's records in at that point.
        private static void RunKeywords(List<string> lines)
        {
            var units = new Dictionary<string, string>();
            int stands = 0;
            StandSpec s = null, master = null;
            string block = null, cond = null, sqlTarget = null, computeCond = null;
            double computeDate = 0;
            int i;
            string Take()                                        // the supplemental record after a keyword
            {
                string v = ++i < lines.Count ? lines[i] : "";
                s.Echo.Add(v);
                return v.Trim();
            }
            for (i = 0; i < lines.Count; i++)
            {
                string raw = lines[i].TrimEnd();
                if (raw.Trim() == "" || raw.StartsWith("*") || raw.StartsWith("!")) continue;
                if (s == null) s = master == null ? new StandSpec() : master.Copy();
                string kw = raw.Trim().Split(' ', '\t')[0].ToUpperInvariant();
                string[] f = Fields(raw);

                if (block == "COMPUTE")
                {
                    s.Echo.Add(raw);
                    if (kw == "END") { block = null; continue; }
                    string text = raw;
                    while (text.EndsWith("&") && i + 1 < lines.Count) text = text.TrimEnd('&') + " " + lines[++i].Trim();
                    int eq = text.IndexOf('=');
                    if (eq <= 0) { Error("COMPUTE record without '=': " + raw); continue; }
                    s.Computes.Add(new ComputeDef { Name = text.Substring(0, eq).Trim().ToUpperInvariant(), Text = text.Substring(eq + 1).Trim(), Cond = computeCond, Date = computeDate });
                    continue;
                }
                if (block == "IF")
                {
                    if (kw == "THEN") block = null; else cond = cond == null ? raw.Trim() : cond + " " + raw.Trim();
                    continue;
                }
                if (block == "SQL")
                {
                    s.Echo.Add(raw);
                    if (kw == "ENDSQL") block = "DATABASE";
                    else if (sqlTarget == "TREE") s.TreeSql = (s.TreeSql + " " + raw.Trim()).Trim();
                    else s.StandSql = (s.StandSql + " " + raw.Trim()).Trim();
                    continue;
                }
                if (block == "POLICY") { if (kw == "END") block = null; continue; }
                s.Echo.Add(raw);

                if (block == "DATABASE")
                {
                    switch (kw)
                    {
                        case "END": block = null; break;
                        case "DSNIN": s.DsnIn = Take(); break;
                        case "DSNOUT": s.DsnOut = Take(); break;
                        case "STANDSQL": s.StandSql = null; sqlTarget = "STAND"; block = "SQL"; break;
                        case "TREESQL": s.TreeSql = null; sqlTarget = "TREE"; block = "SQL"; break;
                        default: s.DbReports.Add(kw); break;
                    }
                    continue;
                }
                if (block == "FMIN")
                {
                    if (kw == "END") block = null;
                    else if (kw == "FIRECALC") s.FuelModelSet = (int)(Num(f[3]) ?? 0);
                    else if (kw == "FUELMODL" || kw == "SIMFIRE") AddActivity(s, kw, f, cond);
                    else s.FmReports.Add(kw);
                    continue;
                }

                switch (kw)
                {
                    case "STDIDENT": s.Id = Take(); break;
                    case "STANDCN": s.Cn = Take(); break;
                    case "MGMTID": s.MgmtId = Take(); break;
                    case "SPLABEL": Take(); break;
                    case "NUMCYCLE": s.Cycles = (int)(Num(f[1]) ?? s.Cycles); break;
                    case "TIMEINT":
                        int cyc = (int)(Num(f[1]) ?? 0), len = (int)(Num(f[2]) ?? s.Len);
                        if (cyc == 0) s.Len = len; else s.LenAt[cyc] = len;
                        break;
                    case "INVYEAR": s.InvYear = Num(f[1]); break;
                    case "MSTRCYCS": s.Cycles = (int)(Num(f[1]) ?? 1); break;
                    case "MSTRINT": s.Len = (int)(Num(f[2]) ?? Num(f[1]) ?? 10); break;
                    case "TREELIST": s.TreeListDate = Num(f[1]) ?? 0; break;
                    case "CUTLIST": s.CutListDate = Num(f[1]) ?? 0; break;
                    case "SVS": s.Svs = true; break;
                    case "DATABASE": block = "DATABASE"; break;
                    case "FMIN": block = "FMIN"; break;
                    case "COMPUTE":
                        block = "COMPUTE";
                        computeCond = cond;
                        computeDate = Num(f[1]) ?? 0;
                        break;
                    case "IF": block = "IF"; cond = null; break;
                    case "ENDIF": cond = null; break;
                    case "THINBBA": case "THINABA": case "THINBTA": case "THINATA": case "THINDBH": case "SIMFIRE": case "FUELMODL":
                        AddActivity(s, kw, f, cond);
                        break;
                    case "OPEN":
                        units[f[1] ?? ""] = Take();
                        break;
                    case "ADDFILE":
                        string file;
                        if (!units.TryGetValue(f[1] ?? "", out file)) { Error("ADDFILE: unit " + f[1] + " is not open"); break; }
                        string p = InPath(file);
                        if (!File.Exists(p)) { Error("ADDFILE: file " + file + " not found"); break; }
                        lines.InsertRange(i + 1, File.ReadAllLines(p));
                        break;
                    case "PROCESS":
                        stands++;
                        new StandSim(s).Run();
                        s = null;
                        cond = null;
                        break;
                    case "STOP": i = lines.Count; break;
                    case "MSPOLICY": block = "POLICY"; break;
                    case "ADDSTAND":
                        s.Ppe = true;
                        if (master == null) master = s.Copy();
                        break;
                    case "CLOSE": case "SCREEN": case "NOTEXACT": case "PROJECT": case "YIELDS":
                    case "STRCLASS": case "ECHO": case "NOECHO": case "END":
                        break;
                    default:
                        Note("keyword " + kw + " is read but not simulated by this stand-in");
                        break;
                }
            }
            if (stands == 0) Error("no stand was processed (no PROCESS keyword)");
        }

        private static void AddActivity(StandSpec s, string kw, string[] f, string cond)
        {
            var a = new Activity { Kw = kw, Cond = cond };
            for (int k = 1; k <= 7; k++)
            {
                double? v = Num(f[k]);
                a.Has[k] = v != null;
                a.F[k] = v ?? 0;
            }
            s.Acts.Add(a);
        }
    }
}
