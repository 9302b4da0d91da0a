// The export jobs: the user clicks "Message Export" with a profile active; the files written
// are read back. The trial is in force, so each click exports at most one message (MailExporter's own licence check).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MessageCenter;
using MimeKit;
using Stubs;
using Xunit;

namespace MessageExport.Tests
{
    public class ExportTests
    {
        private static string[] Exported(ExportProfile p)
        {
            return Host.Files(p.OutputFolder.PredefinedFolder);
        }

        /// <summary>A subfolder of the folder holding these messages.</summary>
        private static MailFolder Sub(MailFolder folder, params MimeMessage[] messages)
        {
            MailFolder sub = new MailFolder(Host.Mailbox, Directory.CreateDirectory(Path.Combine(folder.Path, "Sub")).FullName);
            foreach (MimeMessage m in messages)
                sub.Add(m);
            return sub;
        }

        [Fact]
        public void ExportFromEachControlTakesTheProfilesTargetMessages()
        {
            // selected messages (toolbar): the selected one, not the first
            ExportProfile p = Host.Profile();
            Host.Folder(Host.Mail("First"), Host.Mail("Second"), Host.Mail("Third"));
            Host.Ui(() => Host.Window.SelectMessages(1));
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Second.msg" }, Exported(p));

            // empty selection: nothing
            p = Host.Profile();
            Host.Ui(() => Host.Window.SelectMessages());
            Host.Click("cmdExport");
            Assert.Empty(Exported(p));

            // current folder (context menu): its messages, last first; its subfolders only "with subfolders"
            p = Host.Profile(x => x.ExportTarget = ExportTarget.SelectedFolders);
            MailFolder folder = Host.Folder(Host.Mail("Top A"), Host.Mail("Top B"));
            Host.Click("cmdContextExport");
            Assert.Equal(new[] { "Top B.msg" }, Exported(p));
            p = Host.Profile(x => x.ExportTarget = ExportTarget.SelectedFolders);
            folder = Host.Folder();
            Sub(folder, Host.Mail("Below"));
            Host.Click("cmdContextExport");
            Assert.Empty(Exported(p));
            p = Host.Profile(x => x.ExportTarget = ExportTarget.SelectedFoldersWithSubfolders);
            Host.Click("cmdContextExport");
            Assert.Equal(new[] { "Below.msg" }, Exported(p));

            // predefined folder (Addins menu), whatever folder is open; its subfolders only "with subfolders"
            MailFolder predefined = Host.Folder();
            MailFolder below = Sub(predefined, Host.Mail("Predefined"));
            Host.Folder(Host.Mail("Open one"));
            foreach (var target in new[] { Tuple.Create(ExportTarget.PredefinedFolder, below, 1), Tuple.Create(ExportTarget.PredefinedFolder, predefined, 0), Tuple.Create(ExportTarget.PredefinedFolderWithSubfolders, predefined, 1) })
            {
                p = Host.Profile(x => { x.ExportTarget = target.Item1; x.PredefinedFolder = target.Item2.EntryID; });
                Host.Click("cmdMenuExport");
                Assert.Equal(new[] { "Predefined.msg" }.Take(target.Item3), Exported(p));
            }
        }

        [Fact]
        public void ExportWithOptionsDialogFirstExportsOnlyOnOk()
        {
            ExportProfile p = Host.Profile(x => x.DisplayDialogBeforeExport = true);
            Host.Folder(Host.Mail("Optioned"));
            Answer cancel = Host.When<MessageExport.Forms.ProfileForm>(f => Host.Press(f, "Cancel"));
            Host.Click("cmdExport");
            Assert.Contains(p.Name, cancel.Text);
            Assert.Empty(Exported(p));
            Host.When<MessageExport.Forms.ProfileForm>(f => Host.Press(f, "OK"));
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Optioned.msg" }, Exported(p));
        }

        [Fact]
        public void EachFormatWritesItsKindOfFile()
        {
            string printer = Path.Combine(Host.Root, "printer");
            foreach (ExportFormat format in Enum.GetValues(typeof(ExportFormat)))
            {
                ExportProfile p = Host.Profile(x => x.ExportFormat = format);
                Host.Folder(Host.Mail("Kind " + format, "Body of " + format));
                int printed = Host.Files(printer).Length;
                Host.Click("cmdExport");
                string[] files = Exported(p);
                if (format == ExportFormat.DoNotExportBody || format == ExportFormat.ToPrinter)
                {
                    Assert.Empty(files);
                    Assert.Equal(printed + (format == ExportFormat.ToPrinter ? 1 : 0), Host.Files(printer).Length);
                    continue;
                }
                string ext = format == ExportFormat.HTML ? "htm" : format == ExportFormat.TIFF ? "tif" : format.ToString().ToLower();
                Assert.Equal(new[] { "Kind " + format + "." + ext }, files);
                string file = Path.Combine(p.OutputFolder.PredefinedFolder, files[0]);
                byte[] data = File.ReadAllBytes(file);
                string text = Encoding.UTF8.GetString(data);
                switch (format)
                {
                    case ExportFormat.MSG: Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, data.Take(4)); break;
                    case ExportFormat.EML:
                    case ExportFormat.MHT: Assert.Equal("Kind " + format, MimeMessage.Load(file).Subject); break;
                    case ExportFormat.HTML: Assert.Contains("<pre>Body of HTML", text); break;
                    case ExportFormat.TXT: Assert.Contains("Subject: Kind TXT", text); Assert.Contains("Body of TXT", text); break;
                    case ExportFormat.PDF: Assert.StartsWith("%PDF", text); break;
                    default:
                        using (Image image = Image.FromFile(file))
                            Assert.Equal(format == ExportFormat.JPG ? ImageFormat.Jpeg : format == ExportFormat.GIF ? ImageFormat.Gif : ImageFormat.Tiff, image.RawFormat);
                        break;
                }
            }
            Assert.Contains("Subject: Kind ToPrinter", Host.Files(printer).Select(f => File.ReadAllText(Path.Combine(printer, f))).Last());
        }

        [Fact]
        public void HtmlExportSavesInlineImagesBesideThePage()
        {
            ExportProfile p = Host.Profile(x => x.ExportFormat = ExportFormat.HTML);
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            BodyBuilder body = new BodyBuilder();
            body.LinkedResources.Add("logo.png", png).ContentId = "logo@example.com";
            body.HtmlBody = "<html><body><p>Logo:</p><img src=\"cid:logo@example.com\"></body></html>";
            MimeMessage m = Host.Mail("Logo");
            m.Body = body.ToMessageBody();
            Host.Folder(m);
            Host.Click("cmdExport");
            string[] files = Exported(p);
            Assert.Equal("Logo.htm", files[0]);
            string image = files.Single(f => f.StartsWith("Logo_files"));
            Assert.Equal(png, File.ReadAllBytes(Path.Combine(p.OutputFolder.PredefinedFolder, image)));
            Assert.Contains("src=\"" + image.Replace('\\', '/') + "\"", File.ReadAllText(Path.Combine(p.OutputFolder.PredefinedFolder, "Logo.htm")));
        }

        [Fact]
        public void FileNamesComeFromTheExpressionOrTheWizardWithInvalidCharactersReplaced()
        {
            ExportProfile p = Host.Profile(x => x.ExportName.AdvancedNamingSchema.Expression = "E-mail subject %from_name");
            Host.Folder(Host.Mail("Q#1/2"));
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Q_1_2 Alice Archer.msg" }, Exported(p));

            p = Host.Profile(x =>
            {
                x.ExportName.ExportNameSelection = ExportNameSelect.NamingSchemaWizard;
                NSField[] fields = x.ExportName.WizardNamingSchema.Fields;
                x.ExportName.WizardNamingSchema.ActiveFields = new[] { fields.First(f => f.Name == "FromName"), fields.First(f => f.ToString() == "Text[-]"), fields.First(f => f.Name == "Subject") };
            });
            Host.Folder(Host.Mail("Wizard"));
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Alice Archer-Wizard.msg" }, Exported(p));
        }

        [Fact]
        public void AnEmptyNameIsAskedForOrPredefined()
        {
            // asked: OK exports under the typed name, Skip goes on with the next message, Cancel stops
            ExportProfile p = Host.Profile(x => { x.ExportTarget = ExportTarget.SelectedFolders; x.ExportName.ExportNameEmptySelection = ExportNameEmptySelection.AskName; });
            Host.Folder(Host.Mail("Named"), Host.Mail(""));
            string preset = null;
            Host.When<GetFileNameDialog>(f => { TextBox name = Host.Field<TextBox>(f, "textEdit1"); preset = name.Text; name.Text = "Typed.msg"; Host.Press(f, "OK"); });
            Host.Click("cmdExport");
            Assert.Equal(".msg", preset);
            Assert.Equal(new[] { "Typed.msg" }, Exported(p));
            Host.When<GetFileNameDialog>(f => Host.Press(f, "Skip"));
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Named.msg", "Typed.msg" }, Exported(p));
            Host.When<GetFileNameDialog>(f => Host.Press(f, "Cancel"));
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Named.msg", "Typed.msg" }, Exported(p));

            p = Host.Profile(x => { x.ExportName.ExportNameEmptySelection = ExportNameEmptySelection.FillPredeffinedWithIndex; x.ExportName.ForEmptyDefinedIndex = "Nameless"; });
            Host.Ui(() => Host.Window.SelectMessages(1));
            Host.Click("cmdContextExport");
            Assert.Equal(new[] { "Nameless.msg" }, Exported(p));
        }

        [Fact]
        public void AnExistingFileIsRewrittenOrAskedAboutOrIndexed()
        {
            foreach (var rule in new[] { Tuple.Create(ActionForExistedFiles.Rewrite, ""), Tuple.Create(ActionForExistedFiles.Ask, "Yes"), Tuple.Create(ActionForExistedFiles.Ask, "No"), Tuple.Create(ActionForExistedFiles.AppendWithUniqueIndex, "") })
            {
                ExportProfile p = Host.Profile(x => x.ActionForExistingFiles = rule.Item1);
                Directory.CreateDirectory(p.OutputFolder.PredefinedFolder);
                File.WriteAllText(Path.Combine(p.OutputFolder.PredefinedFolder, "Same.msg"), "old");
                Host.Folder(Host.Mail("Same"));
                Answer asked = rule.Item2 == "" ? null : Host.MessageBox(rule.Item2);
                Host.Click("cmdExport");
                bool indexed = rule.Item1 == ActionForExistedFiles.AppendWithUniqueIndex || rule.Item2 == "No";
                Assert.Equal(indexed ? new[] { "Same.msg", "Same_(1).msg" } : new[] { "Same.msg" }, Exported(p));
                Assert.Equal(indexed, File.ReadAllText(Path.Combine(p.OutputFolder.PredefinedFolder, "Same.msg")) == "old");
                if (asked != null)
                    Assert.Equal("Export delegator", asked.Form.Text);
            }
        }

        [Fact]
        public void OutputFolderIsAskedForOrPredefinedWithTheWizardsFoldersTree()
        {
            // asked: the folder browser; the user opens Desktop > Personal (HOME) and picks a folder there, or cancels
            string picked = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Picked")).FullName;
            ExportProfile p = Host.Profile(x => x.OutputFolder.OutputFolderSelected = OutputFolderSelect.Ask);
            Host.Folder(Host.Mail("Asked"));
            Host.When(f => f.Text == "Browse For Folder", f => Host.Press(f, "Cancel"));
            Host.Click("cmdExport");
            Assert.Empty(Host.Files(picked));
            Host.When(f => f.Text == "Browse For Folder", f =>
            {
                TreeView tree = Host.Controls(f).OfType<TreeView>().First();
                TreeNode node = tree.Nodes[0];
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
                node.Expand();
                tree.SelectedNode = node.Nodes.Cast<TreeNode>().First(n => n.Text == "Picked");
                Host.Press(f, "OK");
            });
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Asked.msg" }, Host.Files(picked));

            // predefined, with the folders tree: a folder by each field of the wizard's schema
            p = Host.Profile(x =>
            {
                x.OutputFolder.IsGeneratedFoldersTree = true;
                NSField[] fields = x.OutputFolder.WizardNamingSchema.Fields;
                x.OutputFolder.WizardNamingSchema.ActiveFields = new[] { fields.First(f => f.Name == "FromName"), fields.First(f => f.Name == "Subject") };
            });
            Host.Folder(Host.Mail("Tree"));
            Host.Click("cmdExport");
            Assert.Equal(new[] { Path.Combine("Alice Archer", "Tree", "Tree.msg") }, Exported(p));
        }

        [Fact]
        public void AttachmentsAreWrittenBesideTheMessageUnlessItsFileHoldsThem()
        {
            foreach (ExportFormat format in new[] { ExportFormat.TXT, ExportFormat.MSG })
            {
                ExportProfile p = Host.Profile(x => { x.ExportFormat = format; x.ExportAttachments = ExportAttachmentsMode.AsFiles; });
                Host.Folder(Host.Mail("With files", "Hello", "a.txt", "b.dat"));
                Host.Click("cmdExport");
                string[] expected = format == ExportFormat.TXT ? new[] { "a.txt", "b.dat", "With files.txt" } : new[] { "With files.msg" };
                Assert.Equal(expected, Exported(p));
                if (format == ExportFormat.TXT)
                    Assert.Equal("content of b.dat", File.ReadAllText(Path.Combine(p.OutputFolder.PredefinedFolder, "b.dat")));
            }
        }

        private static string[] Entries(string zip)
        {
            using (ICSharpCode.SharpZipLib.Zip.ZipFile z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
                return z.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(e => e.Name + (e.IsCrypted ? "*" : "")).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void CompressionWritesAZipPerMessageOrAllIntoOne()
        {
            ExportProfile p = Host.Profile(x => x.CompressOutput.CompressMethod = CompressZipMethod.InSeparatedArchive);
            Host.Folder(Host.Mail("Zipped"));
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Zipped.msg.zip" }, Exported(p));
            Assert.Equal(new[] { "Zipped.msg" }, Entries(Path.Combine(p.OutputFolder.PredefinedFolder, "Zipped.msg.zip")));

            // all in one archive at the predefined path, with its level and password
            string all = Path.Combine(Host.Root, "all.zip");
            p = Host.Profile(x =>
            {
                x.CompressOutput.CompressMethod = CompressZipMethod.AllInOneArchive;
                x.CompressOutput.PredefinedFileName = all;
                x.CompressOutput.Level = ZipCompressLevel.None;
                x.CompressOutput.IsProtected = true;
                x.CompressOutput.Password = "secret";
            });
            Host.Folder(Host.Mail("One"));
            Host.Click("cmdExport");
            Assert.Empty(Exported(p));
            Assert.Equal(new[] { "One.msg*" }, Entries(all));
            using (ICSharpCode.SharpZipLib.Zip.ZipFile z = new ICSharpCode.SharpZipLib.Zip.ZipFile(all) { Password = "secret" })
            {
                Assert.True(z[0].CompressedSize > z[0].Size);
                Assert.Equal(0xD0, z.GetInputStream(z[0]).ReadByte());
            }

            // an existing archive: added to with the names indexed, or overwritten after asking, or just overwritten
            string same = Path.Combine(Host.Root, "same.zip");
            Func<bool, bool, ExportProfile> zip = (overwrite, ask) => Host.Profile(x =>
            {
                x.CompressOutput.CompressMethod = CompressZipMethod.AllInOneArchive;
                x.CompressOutput.PredefinedFileName = same;
                x.CompressOutput.OverwriteExistedFiles = overwrite;
                x.CompressOutput.AskForOverwrite = ask;
            });
            zip(false, false);
            Host.Folder(Host.Mail("Same"));
            Host.Click("cmdExport");
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Same.msg", "Same_(1).msg" }, Entries(same));
            zip(true, true);
            Answer asked = Host.MessageBox("No");
            Host.Click("cmdExport");
            Assert.Equal("Export delegator", asked.Form.Text);
            Assert.Equal(new[] { "Same.msg", "Same_(1).msg" }, Entries(same));
            zip(true, false);
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Same.msg" }, Entries(same));
        }

        [Fact]
        public void HistorySkipsExportedMessagesUntilCleared()
        {
            ExportProfile p = Host.Profile(x => { x.ExportTarget = ExportTarget.SelectedFolders; x.TurnOnHistory = true; });
            Host.Folder(Host.Mail("Older"), Host.Mail("Newer"));
            Host.Click("cmdExport");
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Newer.msg", "Older.msg" }, Exported(p));

            // "Clear History" on the profile editor's Common tab (toolbar: edit the active profile), then Cancel
            Answer editor = Host.When<MessageExport.Forms.ProfileForm>(f => { Host.Press(f, "Clear History"); Host.Press(f, "Cancel"); });
            Host.Click("cmdOptions");
            Assert.NotNull(editor.Form);
            Host.Click("cmdExport");
            Assert.Equal(new[] { "Newer.msg", "Newer_(1).msg", "Older.msg" }, Exported(p));
        }

        [Fact]
        public void AfterEachMessageTheSourceIsRemovedAndTheCommandRun()
        {
            // removed: at once, or after asking (No keeps it, Yes removes it)
            Host.Profile(x => x.IsOnAfterExportEachRemoveSrcMsg = true);
            MailFolder folder = Host.Folder(Host.Mail("Removed"));
            Host.Click("cmdExport");
            Assert.Empty(folder.Messages);
            foreach (string answer in new[] { "No", "Yes" })
            {
                ExportProfile p = Host.Profile(x => { x.IsOnAfterExportEachRemoveSrcMsg = true; x.IsOnAfterExportEachAsk = true; });
                folder = Host.Folder(Host.Mail("Asked"));
                Answer asked = Host.MessageBox(answer);
                Host.Click("cmdExport");
                Assert.Equal("Export result", asked.Form.Text);
                Assert.Equal(answer == "No" ? 1 : 0, folder.Messages.Count);
                Assert.Equal(new[] { "Asked.msg" }, Exported(p));
            }

            // the shell command (cmd /C ...), run beside the export
            string done = Path.Combine(Host.Root, "command done");
            Host.Profile(x => { x.IsOnAfterExportEach = true; x.OnAfterExportEachShellCommand = "echo exported > \"" + done + "\""; });
            Host.Folder(Host.Mail("Commanded"));
            Host.Click("cmdExport");
            for (int i = 0; i < 100 && !(File.Exists(done) && new FileInfo(done).Length > 0); i++)
                System.Threading.Thread.Sleep(50);
            Assert.Equal("exported", File.ReadAllText(done).Trim());
        }

        [Fact]
        public void ProgressDialogShowsDuringExportAndItsCancelStops()
        {
            // two nameless messages skipped in the name dialog, then one to export; the progress dialog comes up after
            // the first, and the user, pausing a moment after "Skip", may press its Cancel
            Host.Folder(Host.Mail("Kept"), Host.Mail(""), Host.Mail(""));
            foreach (bool cancel in new[] { false, true })
            {
                ExportProfile p = Host.Profile(x => { x.ExportTarget = ExportTarget.SelectedFolders; x.ExportName.ExportNameEmptySelection = ExportNameEmptySelection.AskName; });
                Answer progress = Host.When(f => f is ProgressDialog && f.Enabled, f => { if (cancel) Host.Press(f, "Cancel"); });
                Host.When<GetFileNameDialog>(first =>
                {
                    Host.When(f => f is GetFileNameDialog && f != first, second => Host.Press(second, "Skip"));
                    Host.Press(first, "Skip");
                    System.Threading.Thread.Sleep(100);
                });
                Host.Click("cmdExport");
                Assert.Contains("Export message:", progress.Text);
                Assert.Equal(cancel ? new string[0] : new[] { "Kept.msg" }, Exported(p));
            }
        }
    }
}
