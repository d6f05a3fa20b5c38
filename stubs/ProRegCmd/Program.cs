// Stand-in for the host tax program's registration command ProRegCmd.exe, which can't be had.
// Run with -r, it registers the modules that stand beside it: it writes the names of the .dll files
// in its own folder, adapters aside, one a line, to Registered.txt in that folder.
using System;
using System.IO;
using System.Linq;

namespace ProRegCmd
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1 || args[0] != "-r")
            {
                Console.Error.WriteLine("usage: ProRegCmd.exe -r");
                return 1;
            }
            // Under MONO_IOMAP it is started as "<folder>\ProRegCmd.exe".
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
            var modules = Directory.GetFiles(folder, "*.dll").Select(Path.GetFileName)
                .Where(f => !f.ToLower().Contains("adapter")).OrderBy(f => f);
            File.WriteAllLines(Path.Combine(folder, "Registered.txt"), modules);
            return 0;
        }
    }
}
