// Stand-in for Redemption (the RDO library over Extended MAPI): RDO objects over the mailbox stand-in (Stubs.Mailbox).
// SaveAs writes .msg (MsgKit), MIME (MimeKit), HTML or text; PrintOut hands the page to the printer stand-in (Printer.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;
using MimeKit.Utils;
using Stubs;

namespace Redemption
{
    public enum rdoSaveAsType { olTXT = 0, olRTF = 1, olTemplate = 2, olMSG = 3, olDoc = 4, olHTML = 5, olVCard = 6, olVCal = 7, olICal = 8, olMSGUnicode = 9, olRFC822 = 1024 }

    public enum rdoDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderDrafts = 16 }

    public enum rdoAttachmentType { olByValue = 1, olByReference = 4, olEmbeddeditem = 5, olOLE = 6 }

    public interface MAPIUtils
    {
        string Version { get; }
        void Cleanup();
    }

    public class MAPIUtilsClass : MAPIUtils
    {
        public string Version => typeof(MAPIUtilsClass).Assembly.GetName().Version.ToString();
        public void Cleanup() { }
    }

    public class RDOSession
    {
        private static readonly Dictionary<rdoDefaultFolders, string> names = new Dictionary<rdoDefaultFolders, string> {
            { rdoDefaultFolders.olFolderDeletedItems, "Deleted Items" }, { rdoDefaultFolders.olFolderOutbox, "Outbox" },
            { rdoDefaultFolders.olFolderSentMail, "Sent Items" }, { rdoDefaultFolders.olFolderInbox, "Inbox" }, { rdoDefaultFolders.olFolderDrafts, "Drafts" } };
        private Mailbox mailbox;

        public object MAPIOBJECT { get => mailbox; set => mailbox = (Mailbox)value; }
        public string OutlookVersion => mailbox.OutlookVersion;
        public void Logoff() { mailbox = null; }
        public RDOFolder GetDefaultFolder(rdoDefaultFolders folderType) => new RDOFolder(mailbox.GetDefaultFolder(names[folderType]));
        public RDOMail GetMessageFromID(string entryID, object entryIDStore, object flags) => new RDOMail(mailbox.GetMessageFromID(entryID));
    }

    public class RDOFolder
    {
        private readonly MailFolder folder;
        public RDOFolder(MailFolder folder) { this.folder = folder; }
        public RDOItems Items => new RDOItems(folder);
    }

    public class RDOItems
    {
        private readonly MailFolder folder;
        public RDOItems(MailFolder folder) { this.folder = folder; }
        public RDOMail Add(object type) => new RDOMail(folder);
    }

    public class RDOMail
    {
        private MailMessage message;
        private readonly MailFolder folder;
        private readonly MimeMessage draft;

        public RDOMail(MailMessage message) { this.message = message; folder = message.Folder; }
        public RDOMail(MailFolder folder) { this.folder = folder; draft = new MimeMessage(); }

        private MimeMessage Mime => message != null ? message.Mime : draft;
        private MailboxAddress From => Mime.From.Mailboxes.FirstOrDefault() ?? new MailboxAddress("", "");

        public string Subject { get => Mime.Subject; set => Mime.Subject = value; }
        public string To
        {
            get => string.Join("; ", Mime.To.Mailboxes.Select(m => string.IsNullOrEmpty(m.Name) ? m.Address : m.Name));
            set
            {
                // like MAPI, a text that isn't an address stays an unresolved recipient
                Mime.To.Clear();
                InternetAddressList list;
                if (InternetAddressList.TryParse(value.Replace(';', ','), out list)) Mime.To.AddRange(list);
                else Mime.To.Add(new MailboxAddress(value, ""));
            }
        }
        public string Body
        {
            get => Mime.TextBody ?? (Mime.HtmlBody != null ? HtmlText.ToText(Mime.HtmlBody) : "");
            set => Mime.Body = new TextPart("plain") { Text = value };
        }
        public int BodyFormat => Mime.HtmlBody != null ? 2 : 1;
        public string SenderName => string.IsNullOrEmpty(From.Name) ? From.Address : From.Name;
        public string SenderEmailAddress => From.Address;
        public DateTime SentOn => Mime.Date.LocalDateTime;
        public DateTime ReceivedTime
        {
            get
            {
                string received = Mime.Headers[HeaderId.Received];
                DateTimeOffset date;
                return received != null && DateUtils.TryParse(received.Substring(received.LastIndexOf(';') + 1), out date) ? date.LocalDateTime : SentOn;
            }
        }
        /// <summary>0 low, 1 normal, 2 high (as Outlook's olImportance).</summary>
        public int Importance => (int)Mime.Importance;
        public RDOAttachments Attachments => new RDOAttachments(Mime);

        public void Save()
        {
            if (message == null) message = folder.Add(draft);
            else Mime.WriteTo(message.Path);
        }

        public void Send()
        {
            MimeMessage mime = Mime;
            mime.Date = DateTimeOffset.Now;
            if (message != null) message.Delete();
            message = folder.Mailbox.GetDefaultFolder("Sent Items").Add(mime);
        }

        public void Delete(object deleteFlags) { message.Delete(); }

        public void PrintOut(object showDialog) { Printer.Print(Page()); }

        public void SaveAs(string path, object type)
        {
            switch ((rdoSaveAsType)Convert.ToInt32(type))
            {
                case rdoSaveAsType.olMSG:
                case rdoSaveAsType.olMSGUnicode: SaveAsMsg(path); break;
                case rdoSaveAsType.olRFC822: Mime.WriteTo(path); break;
                case rdoSaveAsType.olHTML: File.WriteAllText(path, MailMessage.ToHtml(Mime)); break;
                case rdoSaveAsType.olTXT: File.WriteAllText(path, Page()); break;
                default: throw new NotSupportedException("SaveAs type " + type);
            }
        }

        private string Page()
        {
            string nl = Environment.NewLine;
            return "From: " + SenderName + " <" + SenderEmailAddress + ">" + nl + "Sent: " + SentOn.ToString("F") + nl +
                "To: " + To + nl + "Subject: " + Subject + nl + nl + Body;
        }

        private void SaveAsMsg(string path)
        {
            using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender(From.Address, From.Name), new MsgKit.Representing(From.Address, From.Name), Subject ?? ""))
            {
                foreach (MailboxAddress a in Mime.To.Mailboxes) email.Recipients.AddTo(a.Address, a.Name);
                foreach (MailboxAddress a in Mime.Cc.Mailboxes) email.Recipients.AddCc(a.Address, a.Name);
                email.BodyText = Body;
                email.BodyHtml = Mime.HtmlBody;
                email.Importance = (MsgKit.Enums.MessageImportance)Importance;
                if (Mime.Date != DateTimeOffset.MinValue) email.SentOn = Mime.Date.UtcDateTime;
                email.ReceivedOn = ReceivedTime.ToUniversalTime();
                RDOAttachments attachments = Attachments;
                for (int i = 1; i <= attachments.Count; i++)
                {
                    RDOAttachment a = attachments.Item(i);
                    MemoryStream data = new MemoryStream();
                    a.WriteTo(data);
                    data.Position = 0;
                    email.Attachments.Add(data, a.FileName, -1, a.ContentID != null && !a.Part.IsAttachment, a.ContentID);
                }
                email.Save(path);
            }
        }
    }

    public class RDOAttachments
    {
        private readonly List<RDOAttachment> items;
        public RDOAttachments(MimeMessage mime)
        {
            items = mime.BodyParts.Where(p => p is MessagePart || p.IsAttachment || !(p is TextPart)).Select((p, i) => new RDOAttachment(p, i + 1)).ToList();
        }
        public int Count => items.Count;
        public RDOAttachment Item(int index) => items[index - 1];
    }

    public class RDOAttachment
    {
        internal readonly MimeEntity Part;
        private readonly int index;
        public RDOAttachment(MimeEntity part, int index) { Part = part; this.index = index; }

        public rdoAttachmentType Type => Part is MessagePart ? rdoAttachmentType.olEmbeddeditem : rdoAttachmentType.olByValue;
        public string FileName => Part.ContentDisposition?.FileName ?? Part.ContentType.Name ?? "attachment" + index + (Part is MessagePart ? ".eml" : "");
        /// <summary>The MIME Content-Id without the angle brackets (null when there is none).</summary>
        public string ContentID => Part.ContentId;

        public void SaveAsFile(string path) { using (FileStream f = File.Create(path)) WriteTo(f); }

        internal void WriteTo(Stream stream)
        {
            if (Part is MessagePart m) m.Message.WriteTo(stream);
            else ((MimePart)Part).Content.DecodeTo(stream);
        }
    }
}
