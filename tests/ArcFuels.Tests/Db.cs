using System.IO;

namespace ArcFuels.Tests
{
    /// <summary>Makes an .mdb the way the add-in does (its blank database), then runs the given SQL on it.</summary>
    static class Db
    {
        internal static string Make(string path, params string[] sql)
        {
            Utils.CopyBlankDB(path);
            DataServer ds = new DataServer();
            ds.MakeConnection(path);
            foreach (string s in sql) if (!ds.ExecuteSQL(s)) throw new IOException("SQL failed: " + s);
            return path;
        }
    }
}
