// Stand-in for the Outlook/MAPI message store: a mailbox kept as a directory tree (each directory a mail folder,
// each *.eml a message parsed with MimeKit), shared by the Outlook and the Redemption stand-ins.
// EntryIDs: the uppercase hex of the UTF-8 bytes of the path relative to RootPath ('/' separators; the root is "").
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using MimeKit;

namespace Stubs
{
    public class Mailbox
    {
        public string RootPath;
        public string OutlookVersion { get; set; }

        public Mailbox(string rootPath)
        {
            RootPath = System.IO.Path.GetFullPath(rootPath).TrimEnd('/', '\\');
            OutlookVersion = "12.0.0.0";
        }

        public MailFolder Root { get { return new MailFolder(this, RootPath); } }

        public MailFolder GetFolderFromID(string entryId) { return new MailFolder(this, FromID(entryId)); }

        public MailMessage GetMessageFromID(string entryId) { return new MailMessage(new MailFolder(this, System.IO.Path.GetDirectoryName(FromID(entryId))), FromID(entryId)); }

        public MailFolder GetDefaultFolder(string name)
        {
            Directory.CreateDirectory(System.IO.Path.Combine(RootPath, name));
            return new MailFolder(this, System.IO.Path.Combine(RootPath, name));
        }

        internal string ToID(string path)
        {
            string rel = path.Length > RootPath.Length ? path.Substring(RootPath.Length + 1).Replace('\\', '/') : "";
            return BitConverter.ToString(Encoding.UTF8.GetBytes(rel)).Replace("-", "");
        }

        private string FromID(string entryId)
        {
            byte[] b = new byte[entryId.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(entryId.Substring(i * 2, 2), 16);
            string rel = Encoding.UTF8.GetString(b);
            return rel.Length == 0 ? RootPath : System.IO.Path.Combine(RootPath, rel.Replace('/', System.IO.Path.DirectorySeparatorChar));
        }
    }

    public class MailFolder
    {
        public Mailbox Mailbox;
        public string Name;
        public string Path;
        public string EntryID;
        public string FullFolderPath;

        public MailFolder(Mailbox mailbox, string path)
        {
            Mailbox = mailbox;
            Path = path;
            EntryID = mailbox.ToID(path);
            bool root = path.Length <= mailbox.RootPath.Length;
            Name = root ? "Mailbox" : System.IO.Path.GetFileName(path);
            FullFolderPath = "\\\\Mailbox" + (root ? "" : "\\" + path.Substring(mailbox.RootPath.Length + 1).Replace('/', '\\'));
        }

        public List<MailFolder> Folders
        {
            get
            {
                List<string> dirs = new List<string>(Directory.GetDirectories(Path));
                dirs.Sort(StringComparer.Ordinal);
                return dirs.ConvertAll(d => new MailFolder(Mailbox, d));
            }
        }

        public List<MailMessage> Messages
        {
            get
            {
                List<string> files = new List<string>(Directory.GetFiles(Path, "*.eml"));
                files.Sort(StringComparer.Ordinal);
                return files.ConvertAll(f => new MailMessage(this, f));
            }
        }

        public MailMessage Add(MimeMessage m)
        {
            string file = UniqueFile(Path, ".eml");
            m.WriteTo(file);
            return new MailMessage(this, file);
        }

        /// <summary>A new file name in dir, from the current time (names made in the same millisecond sort in the order made).</summary>
        internal static string UniqueFile(string dir, string extension)
        {
            string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff"), file = System.IO.Path.Combine(dir, name + extension);
            for (int i = 1; File.Exists(file); i++) file = System.IO.Path.Combine(dir, name + "_" + i.ToString("D3") + extension);
            return file;
        }
    }

    public class MailMessage
    {
        public MailFolder Folder;
        public string Path;
        public string EntryID;
        private MimeMessage mime;

        public MailMessage(MailFolder folder, string path)
        {
            Folder = folder;
            Path = path;
            EntryID = folder.Mailbox.ToID(path);
        }

        public MimeMessage Mime { get { return mime ?? (mime = MimeMessage.Load(Path)); } }

        public string Subject { get { return Mime.Subject; } }

        public string ToHtml() { return ToHtml(Mime); }

        internal static string ToHtml(MimeMessage m)
        {
            return m.HtmlBody ?? "<html><body><pre>" + WebUtility.HtmlEncode(m.TextBody ?? "") + "</pre></body></html>";
        }

        public void Delete() { File.Delete(Path); }
    }
}
