// Stand-in for SVS (Stand Visualization System) and Nexus, the programs the add-in only hands a file to
// ("svs.exe /N <stand>_index.svs", "nexus.exe "<stand>_<year>.scn""). It writes one line naming that file to
// standard output and to "<file>.viewed" beside it, and exits 0.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

static class Viewer
{
    static int Main(string[] args)
    {
        // Switches such as /N are skipped; the rest is the file (an unquoted path with blanks arrives split).
        string file = string.Join(" ", args.Where(a => !Regex.IsMatch(a, "^[/-][A-Za-z]$")));
        if (file == "")
        {
            Console.Error.WriteLine("usage: Viewer [/N] file");
            return 1;
        }
        if (Path.DirectorySeparatorChar == '/')
        {
            file = file.Replace('\\', '/');
            if (file.Length >= 2 && file[1] == ':' && char.IsLetter(file[0])) file = file.Substring(2);
        }
        string program = Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]);
        string line = program + " viewed " + Path.GetFullPath(file) + (File.Exists(file) ? "" : " (file not found)");
        Console.WriteLine(line);
        try { File.WriteAllText(file + ".viewed", line + Environment.NewLine); }
        catch (Exception e) { Console.Error.WriteLine(e.Message); }
        return 0;
    }
}
