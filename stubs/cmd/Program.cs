// Stand-in for the Windows command interpreter cmd.exe. "cmd.exe /c file.bat" runs each command line of the
// batch file in the current folder: a quoted or plain program path, its arguments, and "<", ">" and ">>"
// redirection. "@echo off", "echo", "rem", "::", "pause" and blank lines are skipped; "cd [/d] dir", "call"
// and "exit [/b] [n]" are kept. A managed .exe is run through mono; another .bat runs inline. The exit code
// is the last command's (9009 when a program is not found, as cmd does; a Linux parent sees 9009 & 255).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

static class Cmd
{
    const string Op = "\u0001";   // marks a redirection operator among the tokens

    static int Main(string[] args)
    {
        int i = Array.FindIndex(args, a => a.Equals("/c", StringComparison.OrdinalIgnoreCase) || a.Equals("/k", StringComparison.OrdinalIgnoreCase));
        if (i < 0 || i == args.Length - 1)
        {
            Console.Error.WriteLine("usage: cmd.exe /c file.bat | command line");
            return 1;
        }
        return RunLine(string.Join(" ", args.Skip(i + 1).Select(Quote)));
    }

    static int RunBatch(string path)
    {
        int code = 0;
        foreach (string raw in File.ReadAllLines(path))
        {
            string line = raw.Trim().TrimStart('@').Trim();
            string word = line.Split(' ', '\t', '.')[0].ToLowerInvariant();
            if (line == "" || line.StartsWith("::") || word == "echo" || word == "rem" || word == "pause") continue;
            if (word == "exit")
            {
                int n;
                string last = line.Split(' ').Last();
                return int.TryParse(last, out n) ? n : code;
            }
            code = RunLine(line);
        }
        return code;
    }

    static int RunLine(string line)
    {
        List<string> toks = Tokens(line);
        if (toks.Count == 0) return 0;
        string word = toks[0].ToLowerInvariant();
        if (word == "call") return RunLine(line.Trim().Substring(4));
        if (word == "cd" || word == "chdir")
        {
            string dir = toks.Skip(1).FirstOrDefault(t => !t.Equals("/d", StringComparison.OrdinalIgnoreCase));
            if (dir == null) { Console.WriteLine(Directory.GetCurrentDirectory()); return 0; }
            try { Directory.SetCurrentDirectory(MapPath(dir)); return 0; }
            catch (Exception e) { Console.Error.WriteLine(e.Message); return 1; }
        }

        string inFile = null, outFile = null;
        bool append = false;
        var args = new List<string>();
        for (int k = 1; k < toks.Count; k++)
        {
            if (!toks[k].StartsWith(Op)) { args.Add(toks[k]); continue; }
            string op = toks[k].Substring(1), target = k + 1 < toks.Count ? MapPath(toks[++k]) : null;
            if (op == "<") inFile = target; else { outFile = target; append = op == ">>"; }
        }

        string exe = Resolve(MapPath(toks[0]));
        if (exe == null)
        {
            Console.Error.WriteLine("'" + toks[0] + "' is not recognized as an internal or external command,\noperable program or batch file.");
            return 9009;
        }
        string ext = Path.GetExtension(exe).ToLowerInvariant();
        if (ext == ".bat" || ext == ".cmd") return RunBatch(exe);

        bool managed = ext == ".exe" && IsManaged(exe);
        var psi = new ProcessStartInfo(managed ? "mono" : exe, string.Join(" ", (managed ? new[] { exe } : new string[0]).Concat(args).Select(Quote)))
        {
            UseShellExecute = false,
            WorkingDirectory = Directory.GetCurrentDirectory(),
            RedirectStandardInput = inFile != null,
            RedirectStandardOutput = outFile != null,
        };
        try
        {
            using (Process p = Process.Start(psi))
            {
                System.Threading.Tasks.Task copyOut = null;
                FileStream outStream = null;
                if (outFile != null)
                {
                    outStream = new FileStream(outFile, append ? FileMode.Append : FileMode.Create, FileAccess.Write);
                    copyOut = p.StandardOutput.BaseStream.CopyToAsync(outStream);
                }
                if (inFile != null)
                {
                    try { using (FileStream f = File.OpenRead(inFile)) f.CopyTo(p.StandardInput.BaseStream); }
                    catch (IOException e) { Console.Error.WriteLine("The system cannot find the file specified: " + inFile + " (" + e.Message + ")"); }
                    p.StandardInput.Close();
                }
                p.WaitForExit();
                if (copyOut != null) { copyOut.Wait(); outStream.Dispose(); }
                return p.ExitCode;
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(toks[0] + ": " + e.Message);
            return 1;
        }
    }

    // Splits a command line on blanks outside quotes (quotes removed); <, > and >> become operator tokens.
    static List<string> Tokens(string s)
    {
        var toks = new List<string>();
        var sb = new StringBuilder();
        bool quoted = false, any = false;
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (c == '"') { quoted = !quoted; any = true; continue; }
            if (!quoted && (char.IsWhiteSpace(c) || c == '<' || c == '>'))
            {
                if (any) { toks.Add(sb.ToString()); sb.Clear(); any = false; }
                if (c == '<') toks.Add(Op + "<");
                else if (c == '>' && i + 1 < s.Length && s[i + 1] == '>') { toks.Add(Op + ">>"); i++; }
                else if (c == '>') toks.Add(Op + ">");
                continue;
            }
            sb.Append(c);
            any = true;
        }
        if (any) toks.Add(sb.ToString());
        return toks;
    }

    // A program named without a folder is looked for in the current folder, then on the PATH; without an
    // extension, .exe, .bat and .cmd are tried.
    static string Resolve(string prog)
    {
        string[] names = Path.HasExtension(prog) ? new[] { prog } : new[] { prog + ".exe", prog + ".bat", prog + ".cmd", prog };
        IEnumerable<string> dirs = prog.Contains("/") ? new[] { "" }
            : new[] { Directory.GetCurrentDirectory() }.Concat((Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator));
        foreach (string dir in dirs)
            foreach (string name in names)
            {
                string f = dir == "" ? name : Path.Combine(dir, name);
                if (File.Exists(f)) return f;
            }
        return null;
    }

    static bool IsManaged(string exe)
    {
        try { AssemblyName.GetAssemblyName(exe); return true; }
        catch { return false; }
    }

    static string Quote(string a)
    {
        return a.Length > 0 && a.IndexOfAny(new[] { ' ', '\t', '"' }) < 0 ? a : "\"" + a.Replace("\"", "\\\"") + "\"";
    }

    // Windows path -> this system's: backslashes become slashes; a drive letter stays, so C:\a names
    // the folder C:/a under the current folder, as it does for the add-in and the other stand-ins.
    static string MapPath(string p)
    {
        if (Path.DirectorySeparatorChar == '\\') return p;
        return p.Replace('\\', '/');
    }
}
