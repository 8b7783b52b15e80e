// Part of the FVS stand-in (Forest Vegetation Simulator): one stand's run. The stand record and tree records
// come from the DSNIN database; each cycle applies the activities (THINBBA/THINABA/THINBTA/THINATA/THINDBH,
// SIMFIRE, FUELMODL, with IF conditions), evaluates the COMPUTE variables, writes the cycle's rows and grows
// the trees. Every value is a plain formula of the stand's own records: per-tree basal area, volume and
// biomass from DBH, height and crown ratio; growth and mortality at fixed rates scaled by the stand's
// density; surface fuel pools with fixed input and decay rates; fire from the fine fuel load and canopy.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace FVSStandIn
{
    internal class Tree
    {
        internal string Id, Sp;
        internal double Tpa, Dbh, Ht, Cr;                           // trees/acre, inches, feet, percent
        internal Tree Copy() { return (Tree)MemberwiseClone(); }
        internal double Ba { get { return 0.005454154 * Dbh * Dbh; } }                 // sq ft per tree
        /// <summary>
        /// One crown-width line serves every species in this stub, while FVS uses species-specific
        /// crown width equations, so CCF and canopy cover here will not match FVS values.
        /// </summary>
        internal double CrownWidth { get { return 1 + 1.5 * Dbh; } }                   // ft
        internal double CrownBase { get { return Ht * (1 - Cr / 100); } }              // ft
        internal double TCuFt { get { return 0.0022 * Dbh * Dbh * Ht; } }             // cylinder x form 0.4
        internal double MCuFt { get { return Dbh >= 5 ? 0.9 * TCuFt : 0; } }
        /// <summary>
        /// Board feet here are five times the merchantable cubic feet, with fixed 5 and 9 inch
        /// limits, whereas FVS computes cubic and board foot volumes from its own volume equations.
        /// </summary>
        internal double BdFt { get { return Dbh >= 9 ? 5 * MCuFt : 0; } }
        internal double StemTons { get { return TCuFt * 30 / 2000; } }                 // 30 lb/cu ft dry wood
        internal double CrownTons { get { return StemTons * 0.25 * Cr / 40; } }        // branches + foliage
        internal double FoliageTons { get { return CrownTons * 0.3; } }
    }

    // Per-acre values of a set of trees.
    internal class Stats
    {
        internal double Tpa, Ba, Qmd, Sdi, Ccf, Cc, TopHt, Cbh, Cbd, TCuFt, MCuFt, BdFt, MeanHt, LiveTons, MerchTons, FoliageTons;

        internal static Stats Of(IEnumerable<Tree> trees)
        {
            var s = new Stats();
            var list = trees.Where(t => t.Tpa > 0).ToList();
            double baCb = 0, top = 0, topHt = 0;
            foreach (Tree t in list)
            {
                s.Tpa += t.Tpa;
                s.Ba += t.Tpa * t.Ba;
                s.Ccf += t.Tpa * Math.PI / 4 * t.CrownWidth * t.CrownWidth / 43560 * 100;
                s.TCuFt += t.Tpa * t.TCuFt;
                s.MCuFt += t.Tpa * t.MCuFt;
                s.BdFt += t.Tpa * t.BdFt;
                s.MeanHt += t.Tpa * t.Ht;
                s.LiveTons += t.Tpa * (t.StemTons + t.CrownTons);
                s.MerchTons += t.Tpa * t.MCuFt * 30 / 2000;
                s.FoliageTons += t.Tpa * t.FoliageTons;
                baCb += t.Tpa * t.Ba * t.CrownBase;
            }
            foreach (Tree t in list.OrderByDescending(t => t.Dbh))                  // top height: largest 40/acre
            {
                double n = Math.Min(t.Tpa, 40 - top);
                if (n <= 0) break;
                top += n;
                topHt += n * t.Ht;
            }
            if (s.Tpa > 0)
            {
                s.Qmd = Math.Sqrt(s.Ba / (s.Tpa * 0.005454154));
                s.Sdi = s.Tpa * Math.Pow(s.Qmd / 10, 1.605);
                s.MeanHt /= s.Tpa;
                s.TopHt = topHt / top;
                // Crown base height here is the basal-area-weighted mean crown base, and bulk
                // density is total foliage spread over the canopy depth; FVS-FFE derives both from
                // a vertical profile of canopy fuel instead.
                s.Cbh = baCb / s.Ba;
                // foliage kg/m2 over the canopy depth in m
                s.Cbd = s.FoliageTons * 907.18 / 4046.86 / Math.Max(1, (s.TopHt - s.Cbh) * 0.3048);
            }
            s.Cc = 100 * (1 - Math.Exp(-s.Ccf / 100));
            return s;
        }
    }

    internal class FireResult
    {
        internal double SurfFl, TotFl, PTorch, TorchIndex, CrownIndex, MortBa, MortVol, Consumed, Smoke;
        internal string Type;
        internal Dictionary<Tree, double> Kill = new Dictionary<Tree, double>();
    }

    internal class StandSim
    {
        private readonly StandSpec S;
        private string mId, mCase, mDest;
        private Dictionary<string, object> mRec = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private List<Tree> mTrees = new List<Tree>();
        // surface fuel, snag (by stem size <6, 6-12, >=12 in) and dead root pools, tons/acre; harvest pools, tons C/acre
        private double mLitter, mDuff, mLt3, mW3to6, mW6to12, mGe12, mRootsDead, mProducts, mLandfill, mEnergy, mEmissions, mMerchRemoved;
        private double[] mSnag = new double[3];
        private double mInvYear, mAge0, mElev, mSlope, mAspect;
        private int? mFmOverride;
        private readonly Dictionary<string, double> mVars = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, double> mEnv;
        private FireResult mSev, mMod;
        private int[] mFm = new int[4];
        private double[] mFmWt = new double[4];
        private List<Tree> mCut = new List<Tree>();
        private readonly HashSet<string> mReported = new HashSet<string>();
        private readonly Dictionary<string, List<Row>> mRows = new Dictionary<string, List<Row>>();

        internal StandSim(StandSpec spec) { S = spec; }

        private static double R(double v) { return Math.Round(v, 3); }

        private void Error(string msg) { Program.Error("stand " + mId + ": " + msg); }

        internal void Run()
        {
            mId = S.Id ?? S.Cn ?? "";
            mCase = Guid.NewGuid().ToString();
            TextWriter o = Program.Out;
            o.WriteLine(new string('-', 100));
            o.WriteLine("STAND ID: " + mId + "   STAND CN: " + (S.Cn ?? mId) + "   MGMT ID: " + S.MgmtId.Trim() + "   CASE ID: " + mCase);
            o.WriteLine("KEYWORDS:");
            foreach (string k in S.Echo) o.WriteLine("   " + k);
            if (!Load()) return;
            mDest = S.DsnOut == null ? null : Program.MapPath(S.DsnOut);
            o.WriteLine("INVENTORY YEAR " + mInvYear + ", " + S.Cycles + " CYCLES, " + mTrees.Count + " TREE RECORDS, OUTPUT "
                        + (mDest ?? "(no DSNOUT: main output only)"));
            Project();
            if (mDest == null) return;
            Program.Db.Add(mDest, "FVS_Cases", new Row("CaseID", mCase, "StandID", mId, "StandCN", S.Cn ?? mId, "MgmtID", S.MgmtId.Trim(),
                "KeywordFile", Program.KeyPath, "RunDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
            foreach (var t in mRows) foreach (Row r in t.Value) Program.Db.Add(mDest, t.Key, r);
        }

        // ---------------------------------------------------------------- input
        private bool Load()
        {
            if (S.DsnIn == null || S.StandSql == null) { Error("no DSNIN database with StandSQL"); return false; }
            string db = Program.InPath(S.DsnIn);
            if (!File.Exists(db)) { Error("input database " + S.DsnIn + " not found"); return false; }
            List<Dictionary<string, object>> stands, trees;
            try
            {
                stands = Query(db, S.StandSql);
                trees = S.TreeSql == null ? new List<Dictionary<string, object>>() : Query(db, S.TreeSql);
            }
            catch (Exception e) { Error("input database " + S.DsnIn + ": " + e.Message); return false; }
            if (stands.Count == 0) { Error("stand " + (S.Cn ?? mId) + " not found by StandSQL"); return false; }
            mRec = stands[0];
            if (S.TreeSql == null) Program.Note("no TreeSQL: the stand has no trees");
            foreach (var r in trees)
            {
                double? dbh = Num(r, "DBH", "Diameter");
                if (dbh == null || dbh <= 0) continue;
                // Missing heights come from one curve for all species, and missing crown ratios
                // depend only on stand CCF; FVS fills both with the species-specific models of its
                // variant.
                mTrees.Add(new Tree
                {
                    Id = Text(r, "Tree_ID", "TreeId", "Tree_CN") ?? (mTrees.Count + 1).ToString(),
                    Sp = Text(r, "Species", "Spp", "SpCode") ?? "",
                    Tpa = Num(r, "Tree_Count", "TPA", "TreeCount") ?? 1,
                    Dbh = dbh.Value,
                    Ht = Num(r, "Ht", "Height") ?? 4.5 + 5 * Math.Pow(dbh.Value, 0.8),
                    Cr = Num(r, "CrRatio", "Crown_Ratio", "PctCr", "CR") ?? -1,
                });
            }
            double ccf = Stats.Of(mTrees).Ccf;                                       // missing crown ratios from density
            foreach (Tree t in mTrees.Where(t => t.Cr < 0)) t.Cr = Math.Max(15, Math.Min(70, 70 - 0.2 * ccf));

            double? inv = S.InvYear ?? Num(mRec, "Inv_Year", "InvYear", "Inventory_Year");
            if (inv == null) Program.Note("no inventory year (INVYEAR or Inv_Year): the current year is used");
            mInvYear = inv ?? DateTime.Now.Year;
            Stats st = Stats.Of(mTrees);
            mAge0 = Num(mRec, "Age", "Stand_Age") ?? Math.Round(5 * st.Qmd);
            mElev = Num(mRec, "Elevation", "Elev", "ElevFt") ?? 0;
            mSlope = Num(mRec, "Slope") ?? 0;
            mAspect = Num(mRec, "Aspect") ?? 0;
            Func<string[], double> fuel = names => names.Sum(n => new[] { "", "_H", "_S" }.Sum(x => Num(mRec, "Fuel_" + n + x) ?? 0));
            if (mRec.Any(kv => kv.Key.StartsWith("Fuel_", StringComparison.OrdinalIgnoreCase) && Num(mRec, kv.Key) != null))
            {
                mLitter = fuel(new[] { "Litter" });
                mDuff = fuel(new[] { "Duff" });
                mLt3 = fuel(new[] { "0_25", "25_1", "1_3" });
                mW3to6 = fuel(new[] { "3_6" });
                mW6to12 = fuel(new[] { "6_12" });
                mGe12 = fuel(new[] { "12_20", "20_35", "35_50", "gt_50" });
            }
            else                                                                       // no fuel inventory: from basal area
            {
                mLitter = 0.008 * st.Ba; mDuff = 0.015 * st.Ba; mLt3 = 0.005 * st.Ba;
                mW3to6 = 0.004 * st.Ba; mW6to12 = 0.004 * st.Ba; mGe12 = 0.003 * st.Ba;
            }
            return true;
        }

        private string Subst(string sql)
        {
            string cn = (S.Cn ?? mId).Trim();
            sql = Regex.Replace(sql, "%stand_?cn%|%stand_?id%", cn.Replace("'", "''"), RegexOptions.IgnoreCase);
            return Regex.Replace(sql, "'(?:[^']|'')*'", m => m.Value + " COLLATE NOCASE");     // Jet compares text ignoring case
        }

        private List<Dictionary<string, object>> Query(string db, string sql)
        {
            var rows = new List<Dictionary<string, object>>();
            using (var c = new SqliteConnection("Data Source=" + db + ";Version=3;FailIfMissing=True;Read Only=True"))
            {
                c.Open();
                using (var cmd = new SqliteCommand(Subst(sql), c))
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < r.FieldCount; i++) row[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        private static double? Num(Dictionary<string, object> r, params string[] names)
        {
            foreach (string n in names)
            {
                object v;
                if (r.TryGetValue(n, out v) && v != null)
                {
                    double? d = Program.Num(Convert.ToString(v, CultureInfo.InvariantCulture));
                    if (d != null) return d;
                }
            }
            return null;
        }

        private static string Text(Dictionary<string, object> r, params string[] names)
        {
            foreach (string n in names)
            {
                object v;
                if (r.TryGetValue(n, out v) && v != null && Convert.ToString(v, CultureInfo.InvariantCulture).Trim() != "")
                    return Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
            }
            return null;
        }

        // ---------------------------------------------------------------- projection
        private void Project()
        {
            double year = mInvYear;
            for (int c = 1; c <= S.Cycles + 1; c++)
            {
                int len;
                if (!S.LenAt.TryGetValue(c, out len)) len = S.Len;
                bool last = c == S.Cycles + 1;
                Stats before = Stats.Of(mTrees);
                if (S.Svs) SvsCycle(year, before);
                mCut = new List<Tree>();
                FireResult fire = null;
                if (!last)
                {
                    foreach (Activity a in S.Acts.Where(a => a.Cond == null && Due(a.F[1], c, year, len))) fire = Apply(a) ?? fire;
                    SetEnv(c, year, before, fire);
                    foreach (Activity a in S.Acts.Where(a => a.Cond != null && Truth(a.Cond))) { fire = Apply(a) ?? fire; SetEnv(c, year, before, fire); }
                    foreach (ComputeDef cd in S.Computes)
                    {
                        if (cd.Date > 0 && (cd.Date < 1000 ? c < cd.Date : year + len <= cd.Date)) continue;
                        if (cd.Cond != null && !Truth(cd.Cond)) continue;
                        try { mVars[cd.Name] = Eval(cd.Text); }
                        catch (FormatException e) { if (mReported.Add(cd.Name)) Error("COMPUTE " + cd.Name + " = " + cd.Text + ": " + e.Message); }
                    }
                }
                Stats after = Stats.Of(mTrees), cut = Stats.Of(mCut);
                // Forest type is taken as the species code with the most basal area, whereas FVS
                // reports an FIA forest type code computed from the tree list.
                string ft = mTrees.GroupBy(t => t.Sp).OrderByDescending(g => g.Sum(t => t.Tpa * t.Ba)).Select(g => g.Key).FirstOrDefault() ?? "";
                var snapshot = mTrees.ToDictionary(t => t, t => t.Copy());
                double[] accMort = last ? new double[2] : Grow(len);
                double age = mAge0 + year - mInvYear;
                Add("FVS_Summary", S.Wants("SUMMARY"), new Row("CaseID", mCase, "StandID", mId, "Year", (int)year, "Age", (int)Math.Round(age),
                    "Tpa", R(before.Tpa), "BA", R(before.Ba), "SDI", R(before.Sdi), "CCF", R(before.Ccf), "TopHt", R(before.TopHt),
                    "QMD", R(before.Qmd), "TCuFt", R(before.TCuFt), "MCuFt", R(before.MCuFt), "BdFt", R(before.BdFt),
                    "RTpa", R(cut.Tpa), "RTCuFt", R(cut.TCuFt), "RMCuFt", R(cut.MCuFt), "RBdFt", R(cut.BdFt),
                    "ATBA", R(after.Ba), "ATSDI", R(after.Sdi), "ATCCF", R(after.Ccf), "ATTopHt", R(after.TopHt), "ATQMD", R(after.Qmd),
                    "PrdLen", last ? 0 : len, "Acc", R(accMort[0]), "Mort", R(accMort[1]), "MAI", R(age > 0 ? before.TCuFt / age : 0),
                    "ForTyp", ft, "SizeCls", before.Qmd >= 9 ? 1 : before.Qmd >= 5 ? 2 : 3,
                    "StkCls", before.Ccf >= 150 ? 1 : before.Ccf >= 100 ? 2 : before.Ccf >= 50 ? 3 : 4));
                if (last) break;

                var comp = new Row("CaseID", mCase, "StandID", mId, "Year", (int)year);
                foreach (string n in S.Computes.Select(cd => cd.Name).Distinct())
                    comp.Add(n, mVars.ContainsKey(n) ? (object)R(mVars[n]) : null);
                if (S.Computes.Count > 0) Add("FVS_Compute", S.Wants("COMPUTE"), comp);
                FuelRows(year, after, fire);
                TreeRows(year, len, c, snapshot);
                year += len;
            }
            if (S.Svs) WriteSvs();
        }

        // Field 1 of an activity: a year (>= 1000), a cycle number, or 0/blank for the first cycle.
        private static bool Due(double date, int c, double year, int len)
        {
            if (date >= 1000) return date >= year && date < year + len;
            return Math.Max(1, (int)date) == c;
        }

        private FireResult Apply(Activity a)
        {
            double lo = 0, hi = 999, eff = 1;
            switch (a.Kw)
            {
                // Only the residual, efficiency and DBH limits are read here; the tree height
                // limits in fields 6 and 7 of the FVS thinning keywords are ignored, so trees of
                // any height are cut.
                case "THINBBA": case "THINABA": case "THINBTA": case "THINATA":
                    if (a.Has[3] && a.F[3] > 0) eff = a.F[3];
                    if (a.Has[4]) lo = a.F[4];
                    if (a.Has[5] && a.F[5] > 0) hi = a.F[5];
                    Thin(a.Kw[4] == 'B', a.Kw[5] == 'B', a.F[2], eff, lo, hi);
                    break;
                // Only the DBH range and the cutting efficiency are read; the species and residual
                // fields of FVS's THINDBH are ignored, so every tree in the range is cut at that
                // efficiency.
                case "THINDBH":
                    if (a.Has[2]) lo = a.F[2];
                    if (a.Has[3] && a.F[3] > 0) hi = a.F[3];
                    if (a.Has[4] && a.F[4] > 0) eff = a.F[4];
                    Thin(true, false, 0, eff, lo, hi);
                    break;
                case "FUELMODL":
                    // Only the first fuel model is read and given the full weight, while FVS's
                    // FUELMODL takes up to four fuel models, each with its own weight.
                    if (a.Has[2]) mFmOverride = (int)a.F[2];
                    break;
                case "SIMFIRE":
                    return Burn(a.Has[2] && a.F[2] > 0 ? a.F[2] : 20);
            }
            return null;
        }

        // Cuts trees from below (smallest first) or above down to a residual basal area or trees/acre
        // (a residual of 0 with THINDBH: every tree in the DBH range, times the cutting efficiency).
        private void Thin(bool fromBelow, bool byBa, double residual, double eff, double lo, double hi)
        {
            Stats st = Stats.Of(mTrees);
            double need = residual <= 0 ? double.MaxValue : byBa ? st.Ba - residual : st.Tpa - residual;
            var order = fromBelow ? mTrees.OrderBy(t => t.Dbh) : mTrees.OrderByDescending(t => t.Dbh);
            foreach (Tree t in order.Where(t => t.Dbh >= lo && t.Dbh < hi).ToList())
            {
                if (need <= 1e-9) break;
                double per = byBa ? t.Ba : 1;
                double r = Math.Min(t.Tpa * eff, need / per);
                Tree c = t.Copy();
                c.Tpa = r;
                mCut.Add(c);
                t.Tpa -= r;
                if (residual > 0) need -= r * per;
                // crowns stay as slash: foliage to litter, branches and unmerchantable stem to fine wood
                mLitter += r * t.FoliageTons;
                mLt3 += r * (t.CrownTons - t.FoliageTons + t.StemTons - t.MCuFt * 30 / 2000);
                double carbon = 0.5 * r * t.MCuFt * 30 / 2000;
                mMerchRemoved += carbon;
                // Removed carbon is split among products, energy and emissions at fixed shares,
                // whereas FVS-FFE allocates harvested carbon using regional tables.
                mProducts += 0.6 * carbon; mEnergy += 0.25 * carbon; mEmissions += 0.15 * carbon;
                mRootsDead += 0.25 * r * (t.StemTons + t.CrownTons);
            }
            mTrees.RemoveAll(t => t.Tpa < 1e-6);
        }

        private double Herb(Stats st) { return 0.6 * (1 - st.Cc / 100); }
        private double Shrub(Stats st) { return 1.2 * (1 - st.Cc / 100); }

        // Fire at a 20-ft wind speed (mph): surface intensity from the fine fuel load, torching when the flame
        // reaches the crown base, active crown fire when canopy bulk density x wind is high enough.
        private FireResult Fire(double wind)
        {
            Stats st = Stats.Of(mTrees);
            var f = new FireResult();
            double fine = mLitter + mLt3 + Herb(st) + Shrub(st), slope = 1 + mSlope / 100;
            double intensity = 25 * fine * (1 + 0.25 * wind) * slope;                            // BTU/ft/s
            f.SurfFl = 0.45 * Math.Pow(intensity, 0.46);                                         // ft
            bool canopy = st.Tpa > 0 && st.Cc >= 10;
            double iCrit = Math.Pow(0.010 * st.Cbh * 0.3048 * (460 + 25.9 * 100), 1.5) * 0.2891;
            double flCrit = 0.45 * Math.Pow(iCrit, 0.46);
            f.Type = !canopy || f.SurfFl < flCrit ? "Surface" : st.Cbd * wind >= 1.5 ? "Active" : "Passive";
            f.TotFl = f.SurfFl + (f.Type == "Active" ? 1 : f.Type == "Passive" ? 0.5 : 0) * Math.Max(0, st.TopHt - st.Cbh);
            f.PTorch = canopy ? Math.Min(1, f.SurfFl / Math.Max(0.01, 2 * flCrit)) : 0;
            f.TorchIndex = canopy && fine > 0 ? Math.Max(0, (Math.Pow(flCrit / 0.45, 1 / 0.46) / (25 * fine * slope) - 1) / 0.25) : 0;
            f.CrownIndex = canopy && st.Cbd > 0 ? 1.5 / st.Cbd : 0;
            double scorch = f.Type == "Active" ? double.MaxValue : 3.1 * f.SurfFl * (f.Type == "Passive" ? 1.5 : 1);
            foreach (Tree t in mTrees)
            {
                double cs = Math.Max(0, Math.Min(1, (scorch - t.CrownBase) / Math.Max(0.1, t.Ht - t.CrownBase)));
                double bark = Math.Min(1, t.Dbh / 20);
                double p = Math.Max(0, Math.Min(1, cs * cs * (1 - 0.6 * bark) + (1 - bark) * 0.2 * Math.Min(1, f.SurfFl / 4)));
                f.Kill[t] = p;
                f.MortBa += t.Tpa * t.Ba * p;
                f.MortVol += t.Tpa * t.TCuFt * p;
                if (f.Type != "Surface") f.Consumed += t.Tpa * p * t.FoliageTons;
            }
            f.MortBa = st.Ba > 0 ? 100 * f.MortBa / st.Ba : 0;
            double cf = Math.Min(1, 0.4 + f.SurfFl / 20);                                       // share of fuel consumed
            f.Consumed += cf * (mLitter + Herb(st) + Shrub(st) + 0.8 * mLt3 + 0.4 * mDuff + 0.4 * mW3to6 + 0.25 * mW6to12 + 0.15 * mGe12);
            f.Smoke = 0.017 * f.Consumed;
            return f;
        }

        private FireResult Burn(double wind)
        {
            FireResult f = Fire(wind);
            double cf = Math.Min(1, 0.4 + f.SurfFl / 20);
            foreach (var kv in f.Kill)
            {
                Tree t = kv.Key;
                double dead = t.Tpa * kv.Value;
                mSnag[t.Dbh < 6 ? 0 : t.Dbh < 12 ? 1 : 2] += dead * t.StemTons;
                mLt3 += dead * (t.CrownTons - (f.Type == "Surface" ? 0 : t.FoliageTons));
                mRootsDead += 0.25 * dead * (t.StemTons + t.CrownTons);
                t.Tpa -= dead;
            }
            mTrees.RemoveAll(t => t.Tpa < 1e-6);
            mLitter *= 1 - cf; mLt3 *= 1 - 0.8 * cf; mDuff *= 1 - 0.4 * cf;
            mW3to6 *= 1 - 0.4 * cf; mW6to12 *= 1 - 0.25 * cf; mGe12 *= 1 - 0.15 * cf;
            return f;
        }

        // Grows the trees over len years; returns accretion and mortality (cu ft/acre/year).
        private double[] Grow(int len)
        {
            Stats st = Stats.Of(mTrees);
            double acc = 0, mort = 0, deadCrown = 0, comp = Math.Max(0.15, 1 - st.Ba / 300);
            var deadStem = new double[3];
            foreach (Tree t in mTrees)
            {
                double surv = Math.Pow(1 - (0.004 + 0.01 * Math.Max(0, st.Ccf / 100 - 1) + 0.02 * Math.Max(0, 1 - t.Dbh / 5)), len);
                double dead = t.Tpa * (1 - surv), vol = t.TCuFt, dg = 0.3 * t.Cr / 100 * comp * len;
                mort += dead * vol;
                deadStem[t.Dbh < 6 ? 0 : t.Dbh < 12 ? 1 : 2] += dead * t.StemTons;
                deadCrown += dead * t.CrownTons;
                mRootsDead += 0.25 * dead * (t.StemTons + t.CrownTons);
                t.Tpa -= dead;
                t.Ht += dg * 0.6 * t.Ht / t.Dbh;
                t.Dbh += dg;
                t.Cr = Math.Max(10, Math.Min(90, t.Cr + len * (1 - st.Ccf / 150)));
                acc += t.Tpa * (t.TCuFt - vol);
            }
            // pools: X(len) = X_eq + (X - X_eq) exp(-k len), X_eq = input / k
            Func<double, double, double, double> pool = (x, input, k) => input / k + (x - input / k) * Math.Exp(-k * len);
            mLitter = pool(mLitter, 0.0008 * st.Ba, 0.12);
            mDuff = pool(mDuff, 0.1 * mLitter * 0.12, 0.02);
            mLt3 = pool(mLt3, 0.0004 * st.Ba + deadCrown / len, 0.08);
            double[] fallen = new double[3];
            for (int i = 0; i < 3; i++)
            {
                double s = pool(mSnag[i], deadStem[i] / len, 0.1);
                fallen[i] = mSnag[i] + deadStem[i] - s;
                mSnag[i] = s;
            }
            mW3to6 = mW3to6 * Math.Exp(-0.06 * len) + fallen[0];
            mW6to12 = mW6to12 * Math.Exp(-0.04 * len) + fallen[1];
            mGe12 = mGe12 * Math.Exp(-0.03 * len) + fallen[2];
            mRootsDead *= Math.Exp(-0.05 * len);
            double decayed = mProducts * (1 - Math.Exp(-0.02 * len));
            mProducts -= decayed; mLandfill += 0.6 * decayed; mEmissions += 0.4 * decayed;
            mTrees.RemoveAll(t => t.Tpa < 1e-6);
            return new[] { acc / len, mort / len };
        }

        // ---------------------------------------------------------------- event monitor
        private void SetEnv(int c, double year, Stats b, FireResult fire)
        {
            Stats a = Stats.Of(mTrees), r = Stats.Of(mCut);
            FuelModels(a);
            mSev = Fire(20);
            mMod = Fire(6);
            mEnv = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
            {
                { "YEAR", year }, { "CYCLE", c }, { "AGE", mAge0 + year - mInvYear },
                { "BTPA", b.Tpa }, { "BBA", b.Ba }, { "BSDI", b.Sdi }, { "BCCF", b.Ccf }, { "BTOPHT", b.TopHt }, { "BQMD", b.Qmd },
                { "BCANCOV", b.Cc }, { "BTCUFT", b.TCuFt }, { "BMCUFT", b.MCuFt }, { "BBDFT", b.BdFt },
                { "ATPA", a.Tpa }, { "ABA", a.Ba }, { "ASDI", a.Sdi }, { "ACCF", a.Ccf }, { "ATOPHT", a.TopHt }, { "AQMD", a.Qmd },
                { "ACANCOV", a.Cc }, { "ATCUFT", a.TCuFt }, { "AMCUFT", a.MCuFt }, { "ABDFT", a.BdFt },
                { "RTPA", r.Tpa }, { "RTCUFT", r.TCuFt }, { "RMCUFT", r.MCuFt }, { "RBDFT", r.BdFt }, { "CUT", r.Tpa > 0 ? 1 : 0 },
                { "FIRE", fire != null ? 1 : 0 }, { "ELEV", mElev }, { "SLOPE", mSlope }, { "ASPECT", mAspect },
                { "CRBASEHT", a.Cbh }, { "CRBULKDN", a.Cbd },
            };
        }

        private bool Truth(string cond)
        {
            try { return Eval(cond) != 0; }
            catch (FormatException e) { if (mReported.Add(cond)) Error("IF " + cond + ": " + e.Message); return false; }
        }

        private double Eval(string text)
        {
            return new Expr(n => mEnv.ContainsKey(n) ? mEnv[n] : mVars.ContainsKey(n) ? mVars[n] : (double?)null, Call).Eval(text);
        }

        private double? Call(string name, object[] a)
        {
            Func<int, double, double> arg = (i, dflt) => i < a.Length && a[i] is double ? (double)a[i] : dflt;
            switch (name)
            {
                case "ABS": return Math.Abs(arg(0, 0));
                case "SQRT": return Math.Sqrt(Math.Max(0, arg(0, 0)));
                case "EXP": return Math.Exp(arg(0, 0));
                case "ALOG": return Math.Log(arg(0, 1));
                case "ALOG10": return Math.Log10(arg(0, 1));
                case "INT": return Math.Truncate(arg(0, 0));
                case "MIN": return a.OfType<double>().DefaultIfEmpty(0).Min();
                case "MAX": return a.OfType<double>().DefaultIfEmpty(0).Max();
                case "MOD": return arg(1, 0) == 0 ? 0 : arg(0, 0) % arg(1, 1);
                case "POTFLEN":                                  // 1 severe, 2 moderate (total); 3, 4 surface
                    int k = (int)arg(0, 1);
                    return k == 1 ? mSev.TotFl : k == 2 ? mMod.TotFl : k == 3 ? mSev.SurfFl : mMod.SurfFl;
                case "POTFMORT": return arg(0, 1) == 1 ? mSev.MortBa : mMod.MortBa;
                case "FUELMODS":
                    int m = Math.Max(1, Math.Min(4, (int)arg(0, 1))) - 1;
                    return arg(1, 1) == 2 ? mFmWt[m] : mFm[m];
                case "SPMCDBH": return Spmcdbh(a, arg);
            }
            return null;
        }

        // SPMCDBH(measure, species, tree value, lowest DBH, highest DBH, lowest height, highest height,
        // status): 1 trees/acre, 2 basal area, 3 total cu ft, 4 merch cu ft, 5 board ft, 6 QMD, 7 mean height;
        // species 0 (or ALL) means every species; status 2 means the trees cut this cycle, else the live trees.
        private double? Spmcdbh(object[] a, Func<int, double, double> arg)
        {
            object sp = a.Length > 1 ? a[1] : 0.0;
            string code = sp is string ? (string)sp : ((double)sp == 0 ? null : ((double)sp).ToString(CultureInfo.InvariantCulture));
            if (code != null && code.Equals("ALL", StringComparison.OrdinalIgnoreCase)) code = null;
            double lo = arg(3, 0), hi = arg(4, 999), loHt = arg(5, 0), hiHt = arg(6, 999);
            if (hi <= 0) hi = 999;
            if (hiHt <= 0) hiHt = 999;
            // The tree value class argument (a[2]) is never read, and any status other than 2
            // selects the live trees; FVS filters by value class and uses status 1 for trees that
            // died during the cycle.
            Stats s = Stats.Of((arg(7, 0) == 2 ? mCut : mTrees).Where(t => (code == null || t.Sp.Equals(code, StringComparison.OrdinalIgnoreCase))
                && t.Dbh >= lo && t.Dbh < hi && t.Ht >= loHt && t.Ht < hiHt));
            switch ((int)arg(0, 1))
            {
                case 1: return s.Tpa;
                case 2: return s.Ba;
                case 3: return s.TCuFt;
                case 4: return s.MCuFt;
                case 5: return s.BdFt;
                case 6: return s.Qmd;
                case 7: return s.MeanHt;
            }
            // FVS defines further SPMCDBH measures above 7, but in this stub they raise an error.
            throw new FormatException("SPMCDBH measure " + arg(0, 1) + " is not one of 1-7");
        }

        // Fuel models and weights: the stand's share of five fuel types (grass, shrub, slash, small and large
        // timber) from openness (canopy cover), fine fuel load and QMD; the four largest shares, as FIRECALC's
        // set asks (0: the 13 models, 1 and 2: the 40 models), unless FUELMODL set one.
        private void FuelModels(Stats st)
        {
            double open = Math.Max(0, Math.Min(1, (60 - st.Cc) / 60)), heavy = Math.Min(1, (mLitter + mLt3) / 6);
            double small = Math.Max(0, Math.Min(1, (12 - st.Qmd) / 8)), closed = 1 - open;
            double[] share = { open * (1 - heavy), open * heavy, closed * heavy, closed * (1 - heavy) * small, closed * (1 - heavy) * (1 - small) };
            int[] models = S.FuelModelSet == 0 ? new[] { 2, 5, 10, 8, 9 } : new[] { 102, 142, 165, 183, 186 };
            var top = Enumerable.Range(0, 5).OrderByDescending(k => share[k]).Take(4).ToArray();
            mFm = top.Select(k => share[k] > 0 ? models[k] : 0).ToArray();
            mFmWt = top.Select(k => Math.Round(100 * share[k], 1)).ToArray();
            if (mFmOverride != null) { mFm = new[] { mFmOverride.Value, 0, 0, 0 }; mFmWt = new double[] { 100, 0, 0, 0 }; }
        }

        // ---------------------------------------------------------------- rows
        // Keeps a row for the output database when the keyword file asks for its table, and prints the
        // summary, compute and potential fire rows into the main output file.
        private void Add(string table, bool wanted, Row row)
        {
            Func<string, object> v = n => row.First(kv => kv.Key == n).Value;
            const string format = "{0,6} {1,5} {2,8:F1} {3,7:F1} {4,7:F1} {5,6:F0} {6,6:F1} {7,6:F1} {8,8:F0} {9,8:F0} {10,8:F0} {11,7:F1} {12,7:F0} {13,7:F1} {14,7:F0}";
            if (table == "FVS_Summary" && !mRows.ContainsKey(table))
                Program.Out.WriteLine(string.Format(format, "YEAR", "AGE", "TPA", "BA", "SDI", "CCF", "TOPHT", "QMD", "TCUFT", "MCUFT", "BDFT", "RTPA", "RTCUFT", "ATBA", "ATCCF"));
            if (table == "FVS_Summary")
                Program.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, format, v("Year"), v("Age"), v("Tpa"), v("BA"), v("SDI"), v("CCF"),
                    v("TopHt"), v("QMD"), v("TCuFt"), v("MCuFt"), v("BdFt"), v("RTpa"), v("RTCuFt"), v("ATBA"), v("ATCCF")));
            if (table == "FVS_Compute" || table == "FVS_PotFire")
                Program.Out.WriteLine("  " + table.Substring(4).ToUpperInvariant() + " " + v("Year") + ": " + string.Join("  ",
                    row.Skip(3).Take(table == "FVS_PotFire" ? 6 : 999).Select(kv => kv.Key + "=" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
            if (!mRows.ContainsKey(table)) mRows[table] = new List<Row>();
            if (wanted) mRows[table].Add(row);
        }

        private void FuelRows(double year, Stats st, FireResult fire)
        {
            var head = new object[] { "CaseID", mCase, "StandID", mId, "Year", (int)year };
            double surface = mLitter + mDuff + mLt3 + mW3to6 + mW6to12 + mGe12 + Herb(st) + Shrub(st), snag = mSnag.Sum();
            double standing = snag + st.LiveTons, consumed = fire != null ? fire.Consumed : 0, removed = Stats.Of(mCut).MerchTons;
            Add("FVS_PotFire", S.Wants("POTFIRE"), new Row(head.Concat(new object[] {
                "Surf_Flame_Sev", R(mSev.SurfFl), "Surf_Flame_Mod", R(mMod.SurfFl), "Tot_Flame_Sev", R(mSev.TotFl), "Tot_Flame_Mod", R(mMod.TotFl),
                "Fire_Type_Sev", mSev.Type, "Fire_Type_Mod", mMod.Type, "PTorch_Sev", R(mSev.PTorch), "PTorch_Mod", R(mMod.PTorch),
                "Torch_Index", R(mSev.TorchIndex), "Crown_Index", R(mSev.CrownIndex), "Canopy_Ht", R(st.Cbh), "Canopy_Density", R(st.Cbd),
                "Mortality_BA_Sev", R(mSev.MortBa), "Mortality_BA_Mod", R(mMod.MortBa), "Mortality_VOL_Sev", R(mSev.MortVol), "Mortality_VOL_Mod", R(mMod.MortVol),
                "Pot_Smoke_Sev", R(mSev.Smoke), "Pot_Smoke_Mod", R(mMod.Smoke),
                "Fuel_Mod1", mFm[0], "Fuel_Mod2", mFm[1], "Fuel_Mod3", mFm[2], "Fuel_Mod4", mFm[3],
                "Fuel_Wt1", R(mFmWt[0]), "Fuel_Wt2", R(mFmWt[1]), "Fuel_Wt3", R(mFmWt[2]), "Fuel_Wt4", R(mFmWt[3]) }).ToArray()));
            Add("FVS_Fuels", S.Wants("FUELSOUT"), new Row(head.Concat(new object[] {
                "Surface_Litter", R(mLitter), "Surface_Duff", R(mDuff), "Surface_lt3", R(mLt3), "Surface_ge3", R(mW3to6 + mW6to12 + mGe12),
                "Surface_3to6", R(mW3to6), "Surface_6to12", R(mW6to12), "Surface_ge12", R(mGe12), "Surface_Herb", R(Herb(st)),
                "Surface_Shrub", R(Shrub(st)), "Surface_Total", R(surface), "Standing_Snag_lt3", R(mSnag[0]), "Standing_Snag_ge3", R(mSnag[1] + mSnag[2]),
                "Standing_Foliage", R(st.FoliageTons), "Standing_Live_lt3", R(st.LiveTons - st.TCuFt * 30 / 2000 - st.FoliageTons),
                "Standing_Live_ge3", R(st.TCuFt * 30 / 2000), "Standing_Total", R(standing), "Total_Biomass", R(surface + standing),
                "Total_Consumed", R(consumed), "Biomass_Removed", R(removed) }).ToArray()));
            double live = 0.5 * st.LiveTons, below = 0.25 * live, down = 0.5 * (mLt3 + mW3to6 + mW6to12 + mGe12);
            double total = live + below + 0.5 * mRootsDead + 0.5 * snag + down + 0.5 * (mLitter + mDuff) + 0.5 * (Herb(st) + Shrub(st));
            Add("FVS_Carbon", S.Wants("CARBRPTS") && S.FmReports.Contains("CARBREPT"), new Row(head.Concat(new object[] {
                "Aboveground_Total_Live", R(live), "Aboveground_Merch_Live", R(0.5 * st.MerchTons), "Belowground_Live", R(below),
                "Belowground_Dead", R(0.5 * mRootsDead), "Standing_Dead", R(0.5 * snag), "Forest_Down_Dead_Wood", R(down),
                "Forest_Floor", R(0.5 * (mLitter + mDuff)), "Forest_Shrub_Herb", R(0.5 * (Herb(st) + Shrub(st))), "Total_Stand_Carbon", R(total),
                "Total_Removed_Carbon", R(0.5 * removed), "Carbon_Released_From_Fire", R(0.5 * consumed) }).ToArray()));
            Add("FVS_Hrv_Carbon", S.Wants("CARBRPTS") && S.FmReports.Contains("CARBCUT"), new Row(head.Concat(new object[] {
                "Products", R(mProducts), "Landfill", R(mLandfill), "Energy", R(mEnergy), "Emissions", R(mEmissions),
                "Merch_Carbon_Stored", R(mProducts + mLandfill), "Merch_Carbon_Removed", R(mMerchRemoved) }).ToArray()));
        }

        // Tree list of the cycle's trees after its activities, with their growth and mortality over the cycle;
        // cut list of the trees cut. TREELIST/CUTLIST field 1: 0 every cycle, a cycle number, or a year.
        private void TreeRows(double year, int len, int c, Dictionary<Tree, Tree> snapshot)
        {
            Func<double?, bool> when = d => d != null && (d == 0 || Due(d.Value, c, year, len));
            if (when(S.TreeListDate))
                foreach (var kv in snapshot)
                    Add("FVS_TreeList", S.Wants("TREELIST"), TreeRow(year, len, kv.Value, kv.Value.Tpa - kv.Key.Tpa, kv.Key.Dbh - kv.Value.Dbh, kv.Key.Ht - kv.Value.Ht));
            if (when(S.CutListDate))
                foreach (Tree t in mCut) Add("FVS_CutList", S.Wants("CUTLIST"), TreeRow(year, len, t, 0, 0, 0));
        }

        private Row TreeRow(double year, int len, Tree t, double mortPa, double dg, double htg)
        {
            return new Row("CaseID", mCase, "StandID", mId, "Year", (int)year, "PrdLen", len, "TreeId", t.Id, "Species", t.Sp,
                "TPA", R(t.Tpa), "MortPA", R(mortPa), "DBH", R(t.Dbh), "DG", R(dg), "Ht", R(t.Ht), "HtG", R(htg), "PctCr", R(t.Cr),
                "CrWidth", R(t.CrownWidth), "TCuFt", R(t.TCuFt), "MCuFt", R(t.MCuFt), "BdFt", R(t.BdFt));
        }

        // SVS keyword: <keyword file>_index.svs beside the keyword file, listing each cycle's trees.
        private readonly List<string> mSvs = new List<string>();
        private static bool sSvsStarted;                      // the run's first stand starts the file afresh

        /// <summary>
        /// The SVS output here is plain text lines, whereas FVS's SVS keyword writes tree files in
        /// the Stand Visualization System's own format.
        /// </summary>
        private void SvsCycle(double year, Stats st)
        {
            mSvs.Add(string.Format(CultureInfo.InvariantCulture, "YEAR {0} TPA {1:F1} BA {2:F1} TOPHT {3:F1}", year, st.Tpa, st.Ba, st.TopHt));
            foreach (Tree t in mTrees)
                mSvs.Add(string.Format(CultureInfo.InvariantCulture, "  {0,-4} DBH {1,6:F1} HT {2,6:F1} CR {3,3:F0} TPA {4,8:F2}", t.Sp, t.Dbh, t.Ht, t.Cr, t.Tpa));
        }

        private void WriteSvs()
        {
            string path = Path.Combine(Program.KeyDir, Path.GetFileNameWithoutExtension(Program.KeyPath) + "_index.svs");
            var lines = new[] { "#SVS index (FVS stand-in) for stand " + mId }.Concat(mSvs);
            if (sSvsStarted) File.AppendAllLines(path, lines); else File.WriteAllLines(path, lines);
            sSvsStarted = true;
        }
    }
}
