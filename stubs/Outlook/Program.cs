// Stand-in for Microsoft Outlook starting with the Message Export add-in: opens a mailbox folder (the argument, else a
// working copy of the sample mailbox in a new temp folder), loads the add-in through the Add-in Express stand-in and
// shows the explorer window.
namespace Outlook
{
    using System;
    using System.IO;
    using Stubs;

    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : CopySampleMailbox();
            Console.WriteLine("Mailbox: " + folder);
            Application app = new Application(new Mailbox(folder));
            MessageExport.AddinModule module = new MessageExport.AddinModule();
            module.ConnectTo(app);
            System.Windows.Forms.Application.Run(new OutlookWindow(app, module));
        }

        /// <summary>Copies the sample mailbox (Mailbox/ beside the program) into a new temp folder; returns that folder.</summary>
        public static string CopySampleMailbox()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mailbox");
            string target = Path.Combine(Path.GetTempPath(), "Outlook-" + Path.GetRandomFileName());
            Directory.CreateDirectory(target);
            foreach (string dir in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(target + dir.Substring(source.Length));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                File.Copy(file, target + file.Substring(source.Length));
            return target;
        }
    }
}
