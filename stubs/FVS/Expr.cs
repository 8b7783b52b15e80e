// Part of the FVS stand-in (Forest Vegetation Simulator): evaluates the expressions of COMPUTE lines and
// IF conditions against the stand's event-monitor variables (numbers, names, + - * / **, comparisons
// GT LT GE LE EQ NE or > < >= <= = <>, AND OR NOT, and function calls).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace FVSStandIn
{
    /// <summary>
    /// Evaluates an expression in one pass by recursive descent. Eval splits the text with Tokens,
    /// resets the shared cursor mPos and calls Or, and each level calls the next tighter one: AND,
    /// NOT, a single comparison, + and -, * and /, sign, ** grouping to the right, and finally
    /// numbers, parentheses, names and calls. Comparisons and logic give 1 or 0, and any nonzero
    /// value counts as true. Names are upper-cased and passed to the lookup delegate, and calls to
    /// the call delegate. A null answer from either becomes a FormatException, as do leftover
    /// tokens and a NaN or infinite result. Dividing by zero gives 0.
    /// </summary>
    internal class Expr
    {
        // A name's value, or null when the name is not known.
        private readonly Func<string, double?> mLookup;
        // A function's value from its arguments (a double, or the text of a bare unknown name such as a
        // species code), or null when the function is not known.
        private readonly Func<string, object[], double?> mCall;
        private List<string> mTok;
        private int mPos;

        internal Expr(Func<string, double?> lookup, Func<string, object[], double?> call)
        {
            mLookup = lookup;
            mCall = call;
        }

        internal double Eval(string text)
        {
            mTok = Tokens(text);
            mPos = 0;
            double v = Or();
            if (mPos < mTok.Count) throw new FormatException("unexpected '" + mTok[mPos] + "'");
            if (double.IsNaN(v) || double.IsInfinity(v)) throw new FormatException("the value is not a number");
            return v;
        }

        private string Peek { get { return mPos < mTok.Count ? mTok[mPos] : null; } }

        private string Take(params string[] ops)
        {
            string t = Peek;
            if (t != null && ops.Contains(t.ToUpperInvariant())) { mPos++; return t.ToUpperInvariant(); }
            return null;
        }

        private double Or()
        {
            double v = And();
            while (Take("OR") != null) { double r = And(); v = (v != 0 || r != 0) ? 1 : 0; }
            return v;
        }

        private double And()
        {
            double v = Not();
            while (Take("AND") != null) { double r = Not(); v = (v != 0 && r != 0) ? 1 : 0; }
            return v;
        }

        private double Not()
        {
            return Take("NOT") != null ? (Not() == 0 ? 1 : 0) : Compare();
        }

        private double Compare()
        {
            double v = Sum();
            string op = Take("GT", ">", "LT", "<", "GE", ">=", "LE", "<=", "EQ", "=", "==", "NE", "<>", "!=");
            if (op == null) return v;
            double r = Sum();
            switch (op)
            {
                case "GT": case ">": return v > r ? 1 : 0;
                case "LT": case "<": return v < r ? 1 : 0;
                case "GE": case ">=": return v >= r ? 1 : 0;
                case "LE": case "<=": return v <= r ? 1 : 0;
                case "NE": case "<>": case "!=": return v != r ? 1 : 0;
                default: return v == r ? 1 : 0;
            }
        }

        private double Sum()
        {
            double v = Product();
            for (string op; (op = Take("+", "-")) != null;) v = op == "+" ? v + Product() : v - Product();
            return v;
        }

        private double Product()
        {
            double v = Unary();
            for (string op; (op = Take("*", "/")) != null;)
            {
                double r = Unary();
                v = op == "*" ? v * r : (r == 0 ? 0 : v / r);
            }
            return v;
        }

        // Fortran order: -A**B is -(A**B), and ** groups to the right.
        private double Unary()
        {
            string op = Take("-", "+");
            if (op != null) return op == "-" ? -Unary() : Unary();
            return Power();
        }

        private double Power()
        {
            double v = Primary();
            return Take("**", "^") != null ? Math.Pow(v, Unary()) : v;
        }

        private double Primary()
        {
            string t = Peek;
            if (t == null) throw new FormatException("expression ends too soon");
            mPos++;
            double num;
            if (t == "(")
            {
                double v = Or();
                Expect(")");
                return v;
            }
            if (char.IsDigit(t[0]) || t[0] == '.')
            {
                if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out num)) return num;
                throw new FormatException("bad number '" + t + "'");
            }
            if (Peek == "(")
            {
                mPos++;
                var args = new List<object>();
                while (Peek != ")")
                {
                    // A bare name that is no variable (a species code, say) is passed on as text.
                    bool bare = mPos + 1 < mTok.Count && IsName(Peek) && (mTok[mPos + 1] == "," || mTok[mPos + 1] == ")")
                                && mLookup(Peek) == null;
                    if (bare) args.Add(mTok[mPos++]); else args.Add(Or());
                    if (Take(",") == null) break;
                }
                Expect(")");
                double? f = mCall(t.ToUpperInvariant(), args.ToArray());
                if (f == null) throw new FormatException("unknown function " + t.ToUpperInvariant());
                return f.Value;
            }
            double? val = mLookup(t.ToUpperInvariant());
            if (val == null) throw new FormatException("unknown variable " + t.ToUpperInvariant());
            return val.Value;
        }

        private void Expect(string s)
        {
            if (Peek != s) throw new FormatException("'" + s + "' expected");
            mPos++;
        }

        private static bool IsName(string t)
        {
            return t != null && (char.IsLetter(t[0]) || t[0] == '_' || t[0] == '<' && t.Length > 1 && t != "<=" && t != "<>");
        }

        // Numbers, names (letters, digits, _; "<_>" too), dotted operators such as .GT., and symbols.
        internal static List<string> Tokens(string s)
        {
            var toks = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int j = i + 1;
                if (s.Substring(i).StartsWith("<_>")) j = i + 3;
                else if (char.IsDigit(c) || c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1]))
                {
                    while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    if (j < s.Length && (s[j] == 'E' || s[j] == 'e') && j + 1 < s.Length
                        && (char.IsDigit(s[j + 1]) || (s[j + 1] == '-' || s[j + 1] == '+') && j + 2 < s.Length && char.IsDigit(s[j + 2])))
                    {
                        j += 2;
                        while (j < s.Length && char.IsDigit(s[j])) j++;
                    }
                }
                else if (char.IsLetter(c) || c == '_')
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
                else if (c == '.' && s.IndexOf('.', i + 1) > i + 1)
                {
                    j = s.IndexOf('.', i + 1) + 1;                       // .GT. -> GT
                    toks.Add(s.Substring(i + 1, j - i - 2));
                    i = j;
                    continue;
                }
                else if (i + 1 < s.Length && new[] { "**", ">=", "<=", "<>", "!=", "==" }.Contains(s.Substring(i, 2)))
                    j = i + 2;
                toks.Add(s.Substring(i, j - i));
                i = j;
            }
            return toks;
        }
    }
}
