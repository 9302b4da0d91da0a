// Stand-in for the printer that Redemption's RDOMail.PrintOut prints to (a device): each page (headers + text) becomes
// a .txt file in the folder named by the environment variable MESSAGEEXPORT_PRINTER_DIR (default <temp>/MessageExport-printer).
using System;
using System.IO;

namespace Stubs
{
    public static class Printer
    {
        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("MESSAGEEXPORT_PRINTER_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "MessageExport-printer") : dir;
            }
        }

        public static void Print(string page)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(MailFolder.UniqueFile(Folder, ".txt"), page);
        }
    }
}
