using System;
using System.IO;
using System.Linq;
using ManagedOffice;
using MessageCenter;
using MessageCenter.Helpers;
using MimeKit;
using Redemption;
using Xunit;

namespace MessageExport.Tests
{
    public class HelperTests
    {
        private static string NewDir(string name)
        {
            string dir = Path.Combine(Host.Root, name + "-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ExistingFileIsRewrittenAskedOrGivenTheNextFreeIndex()
        {
            string dir = NewDir("existing");
            string file = Path.Combine(dir, "Report.msg");
            Assert.Equal(file, ExportProfileHelper.GetFileName(file, ActionForExistedFiles.AppendWithUniqueIndex));
            File.WriteAllText(file, "");
            File.WriteAllText(Path.Combine(dir, "Report_(1).msg"), "");

            Assert.Equal(file, ExportProfileHelper.GetFileName(file, ActionForExistedFiles.Rewrite));
            Assert.Equal(Path.Combine(dir, "Report_(2).msg"), ExportProfileHelper.GetFileName(file, ActionForExistedFiles.AppendWithUniqueIndex));

            Answer yes = Host.MessageBox("Yes");
            Assert.Equal(file, Host.Ui(() => ExportProfileHelper.GetFileName(file, ActionForExistedFiles.Ask)));
            Assert.Contains("Report.msg already exists", yes.Text);
            Host.MessageBox("No");
            Assert.Equal(Path.Combine(dir, "Report_(2).msg"), Host.Ui(() => ExportProfileHelper.GetFileName(file, ActionForExistedFiles.Ask)));
        }

        [Fact]
        public void InvalidCharactersAreReplacedOrDropped()
        {
            char[] invalid = { '/', '#', '\0' };
            Assert.Equal("a_b_c_d", ExportProfileHelper.ValidateName("a/b#c\0d", invalid, '_'));
            Assert.Equal("abcd", ExportProfileHelper.ValidateName("a/b#c\0d", invalid));
        }

        [Fact]
        public void InlineImagesAreSavedBesideTheHtmlAndTheirCidSourcesPointAtThem()
        {
            BodyBuilder body = new BodyBuilder { HtmlBody = "<p><img src=\"cid:logo@example\"></p>" };
            MimeEntity logo = body.LinkedResources.Add("logo.png", new byte[] { 1, 2, 3 });
            logo.ContentId = "logo@example";
            body.Attachments.Add("notes.txt", new byte[] { 4 });
            MimeMessage m = Host.Mail("Inline");
            m.Body = body.ToMessageBody();
            string dir = NewDir("inline");
            string html = Path.Combine(dir, "Inline.htm");
            File.WriteAllText(html, m.HtmlBody);

            var saved = ExportProfileHelper.ReplaceImgSrc(html, NamingTests.Message(m).Attachments);

            Assert.Equal(new[] { Path.Combine(dir, "Inline_files", "logo.png") }, saved);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(saved[0]));
            Assert.Equal("<p><img src=\"Inline_files/logo.png\"></p>", File.ReadAllText(html));
            Assert.Equal(new[] { "Inline.htm", Path.Combine("Inline_files", "logo.png") }.OrderBy(f => f), Host.Files(dir));
        }

        [Fact]
        public void EnumsAreListedParsedAndIndexedByTheirDescriptions()
        {
            Assert.Equal(new[] { "Rewrite file", "Ask", "Append with unique index" }, EnumHelper.ToDescriptionList(typeof(ActionForExistedFiles)));
            Assert.Equal("To printer", EnumHelper.GetDescription(ExportFormat.ToPrinter));
            Assert.Equal("OL2003", EnumHelper.GetDescription(OlVersion.OL2003)); // no description: its name
            Assert.Equal(ExportTarget.PredefinedFolderWithSubfolders, EnumHelper.ParseDescription(typeof(ExportTarget), "Predefined folder with subfolders"));
            Assert.Throws<ArgumentException>(() => EnumHelper.ParseDescription(typeof(ExportTarget), "Predefined"));
            Assert.Equal(3, EnumHelper.GetIndexOfType(typeof(ZipCompressLevel), ZipCompressLevel.Medium));
        }

        [Fact]
        public void HistoryRemembersExportedIdsAcrossInstancesUntilCleared()
        {
            string file = Path.Combine(NewDir("history"), "history.txt");
            ExportHistory history = new ExportHistory(file);
            Assert.False(history.IsExisted("A1"));
            history.Add("A1");
            history.Add("B2");
            Assert.True(history.IsExisted("A1"));

            ExportHistory later = new ExportHistory(file);
            Assert.True(later.IsExisted("B2"));
            Assert.False(later.IsExisted("C3"));
            later.Clear();
            Assert.False(later.IsExisted("B2"));
            Assert.False(new ExportHistory(file).IsExisted("A1"));
        }

        [Fact]
        public void ZipArchiveAddsListsExtractsAndRemovesWithItsPassword()
        {
            string src = NewDir("zipsrc"), zip = Path.Combine(NewDir("zip"), "out.zip");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "beta");
            string b = Path.Combine("sub", "b.txt");

            ZipArchive archive = ZipArchive.Assign(zip, false);
            archive.Password = "secret";
            Assert.True(archive.AddFolder(src));
            Assert.True(archive.FileExists("a.txt"));
            Assert.True(archive.FileExists(b));
            Assert.False(archive.FileExists("b.txt")); // by its path in the archive

            ZipArchive wrong = ZipArchive.Assign(zip, false);
            wrong.Password = "guess";
            Assert.False(wrong.Extract("*", NewDir("unzip-wrong")));

            string top = NewDir("unzip-top"), all = NewDir("unzip-all");
            Assert.True(archive.Extract("*", top, false));
            Assert.Equal(new[] { "a.txt" }, Host.Files(top));
            Assert.True(archive.Extract("*", all));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(all, b)));

            Assert.True(archive.DeleteFiles("a.txt"));
            Assert.False(archive.FileExists("a.txt"));
            Assert.True(archive.FileExists(b));

            ZipArchive.Assign(zip, true); // overwrite: the old archive goes
            Assert.False(File.Exists(zip));
        }

        [Fact]
        public void ComWrapperForwardsMethodsPropertiesAndIndexersAndWrapsInterfaceResults()
        {
            Stubs.MailFolder folder = Host.Folder(Host.Mail("Wrapped", "wrapped body"));
            Directory.CreateDirectory(Path.Combine(folder.Path, "Child"));
            ManagedOffice.Application app = Context.Instance.OutlookApp;
            Host.Ui(() =>
            {
                Explorer explorer = app.ActiveExplorer();
                object shown = Host.App.Explorer.CurrentFolder;
                try
                {
                    MAPIFolder f = app.Session.GetFolderFromID(folder.EntryID, null);
                    Assert.Equal("12.0.0.0", app.Version);
                    Assert.Equal(folder.FullFolderPath, f.FullFolderPath);
                    Assert.Equal(folder.Folders[0].EntryID, f.Folders[1].EntryID);
                    Assert.Equal(1, f.Items.Count);
                    MailItem item = (MailItem)COMWrapper.Wrap(f.Items[1], typeof(MailItem));
                    Assert.Equal(folder.Messages[0].EntryID, item.EntryID);
                    string html = Path.Combine(NewDir("wrapped"), "Wrapped.htm");
                    item.SaveAs(html, OlSaveAsType.olHTML);
                    Assert.Contains("wrapped body", File.ReadAllText(html));

                    explorer.CurrentFolder = f.Folders[1];
                    Assert.Equal(folder.Folders[0].EntryID, Host.App.Explorer.CurrentFolder.EntryID);
                    Assert.Equal(folder.Folders[0].EntryID, explorer.CurrentFolder.EntryID);
                    Assert.ThrowsAny<MissingMemberException>(() => explorer.Caption);
                }
                finally
                {
                    Host.App.Explorer.CurrentFolder = (Outlook.MAPIFolder)shown;
                }
            });
        }
    }
}
