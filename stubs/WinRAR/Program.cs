// Stands in for WinRAR's command line as frmUpdate calls it: winrar x [-switches] <archive> [masks] <folder\>
// extracts the archive's files that match the masks (all for *.*) into the folder, keeping their
// paths. It reads zip archives only (the update server stand-in serves zip packages). Exit code 0 on
// success, 2 on a bad command or archive, as WinRAR does.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace WinRAR
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Windows paths are taken as they are on Windows and with '/' elsewhere.
            string[] words = args.Where(a => !a.StartsWith("-")).Select(a => a.Replace('\\', Path.DirectorySeparatorChar)).ToArray();
            if (words.Length < 2 || !words[0].Equals("x", StringComparison.OrdinalIgnoreCase) || !File.Exists(words[1]))
            {
                Console.Error.WriteLine("usage: winrar x [-switches] <archive> [masks] <folder\\>");
                return 2;
            }
            string archive = words[1];
            bool folderGiven = words.Length > 2 && words[words.Length - 1].EndsWith(Path.DirectorySeparatorChar.ToString());
            string folder = folderGiven ? words[words.Length - 1] : Directory.GetCurrentDirectory();
            Regex[] masks = words.Skip(2).Take(words.Length - (folderGiven ? 3 : 2))
                .Select(m => new Regex("^" + Regex.Escape(m).Replace(@"\*\.\*", ".*").Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase)).ToArray();
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(archive))
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string target = Path.Combine(folder, entry.FullName.Replace('/', Path.DirectorySeparatorChar));
                        if (entry.Name.Length == 0) { Directory.CreateDirectory(target); continue; }
                        if (masks.Length > 0 && !masks.Any(m => m.IsMatch(entry.Name))) continue;
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                        Console.WriteLine("Extracting  " + target);
                    }
                return 0;
            }
            catch (InvalidDataException ex)
            {
                Console.Error.WriteLine(archive + ": " + ex.Message);
                return 2;
            }
        }
    }
}
