// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook): the members the add-in calls, by late binding
// through ManagedOffice.COMWrapper, over the Stubs.Mailbox. Indexed collections are 1-based (Item(index)).
namespace Outlook
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Stubs;

    public class Application
    {
        public Application(Mailbox mailbox)
        {
            mailbox.OutlookVersion = Version;
            Session = new NameSpace(mailbox);
            Explorer = new Explorer { CurrentFolder = new MAPIFolder(mailbox.GetDefaultFolder("Inbox")) };
        }

        public string Version
        {
            get { return "12.0.0.0"; }
        }

        public NameSpace Session { get; private set; }

        /// <summary>The one explorer: the host's window shows it.</summary>
        public Explorer Explorer { get; private set; }

        public Explorer ActiveExplorer()
        {
            return Explorer;
        }
    }

    public class NameSpace
    {
        private readonly Mailbox mailbox;

        public NameSpace(Mailbox mailbox)
        {
            this.mailbox = mailbox;
        }

        /// <summary>The mailbox itself: what Redemption's RDOSession.MAPIOBJECT takes.</summary>
        public object MAPIOBJECT
        {
            get { return mailbox; }
        }

        /// <summary>The stores: the one mailbox, whose folders are Inbox, Drafts, Sent Items, ...</summary>
        public Folders Folders
        {
            get { return new Folders(new List<MailFolder> { mailbox.Root }); }
        }

        public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore)
        {
            return new MAPIFolder(mailbox.GetFolderFromID(EntryIDFolder));
        }

        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            return new MailItem(mailbox.GetMessageFromID(EntryIDItem));
        }
    }

    public class Explorer
    {
        public MAPIFolder CurrentFolder { get; set; }

        /// <summary>The selected messages, in list order; the host's window keeps it.</summary>
        public List<MailItem> SelectedItems { get; } = new List<MailItem>();

        public Selection Selection
        {
            get { return new Selection(SelectedItems); }
        }
    }

    public class Selection
    {
        private readonly List<MailItem> items;

        public Selection(List<MailItem> items)
        {
            this.items = new List<MailItem>(items);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object Item(object index)
        {
            return items[Convert.ToInt32(index) - 1];
        }
    }

    public class MAPIFolder
    {
        public MAPIFolder(MailFolder folder)
        {
            Folder = folder;
        }

        public MailFolder Folder { get; private set; }

        public string EntryID
        {
            get { return Folder.EntryID; }
        }

        public string Name
        {
            get { return Folder.Name; }
        }

        public string FullFolderPath
        {
            get { return Folder.FullFolderPath; }
        }

        public Items Items
        {
            get { return new Items(Folder.Messages); }
        }

        public Folders Folders
        {
            get { return new Folders(Folder.Folders); }
        }
    }

    public class Folders
    {
        private readonly List<MailFolder> folders;

        public Folders(List<MailFolder> folders)
        {
            this.folders = folders;
        }

        public int Count
        {
            get { return folders.Count; }
        }

        public MAPIFolder Item(object index)
        {
            return new MAPIFolder(folders[Convert.ToInt32(index) - 1]);
        }
    }

    public class Items
    {
        private readonly List<MailMessage> messages;

        public Items(List<MailMessage> messages)
        {
            this.messages = messages;
        }

        public int Count
        {
            get { return messages.Count; }
        }

        public object Item(object index)
        {
            return new MailItem(messages[Convert.ToInt32(index) - 1]);
        }
    }

    public class MailItem
    {
        private const int olHTML = 5;

        public MailItem(MailMessage message)
        {
            Message = message;
        }

        public MailMessage Message { get; private set; }

        public string EntryID
        {
            get { return Message.EntryID; }
        }

        public string Subject
        {
            get { return Message.Subject; }
        }

        public void SaveAs(string Path, object Type)
        {
            if (Convert.ToInt32(Type) != olHTML)
                throw new NotSupportedException("SaveAs type " + Type);
            // as Outlook's "Save as HTML": the inline images go into "<name>_files" beside the page, which points at them
            string html = Message.ToHtml(), files = System.IO.Path.GetFileNameWithoutExtension(Path) + "_files";
            foreach (MimeKit.MimePart part in Message.Mime.BodyParts.OfType<MimeKit.MimePart>().Where(p => p.ContentId != null && html.Contains("cid:" + p.ContentId)))
            {
                string dir = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), files)).FullName;
                using (FileStream f = File.Create(System.IO.Path.Combine(dir, part.FileName)))
                    part.Content.DecodeTo(f);
                html = html.Replace("cid:" + part.ContentId, files + "/" + part.FileName);
            }
            File.WriteAllText(Path, html);
        }
    }
}
