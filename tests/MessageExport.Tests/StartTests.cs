using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using MessageCenter;
using MessageCenter.Helpers;
using Stubs;
using Xunit;

namespace MessageExport.Tests
{
    /// <summary>The add-in as loaded: start, the profile combo, the website and About, the log file, errors.</summary>
    public class StartTests
    {
        private static ToolStripComboBox Combo()
        {
            return Host.Ui(() => (ToolStripComboBox)Host.Window.FindItem("cmbProfiles"));
        }

        private static string[] Items(ToolStripComboBox combo)
        {
            return Host.Ui(() => combo.Items.Cast<string>().ToArray());
        }

        [Fact]
        public void StartLogsTheLibrariesSetsTheSkinLoadsTheDefaultProfilesAndListsTheQuickOnes()
        {
            foreach (string library in new[] { "MessageCenter v.", "Redemption v.", "BCOMLib v.", "PDFCreatorPilot3Lib v.", "HTML2PDFAddOn v.", "XceedZipLib v." })
                Assert.Contains(library, Session.Instance.LogReport.Info);
            Assert.Equal(OlVersion.OL2007, Session.Instance.OlVersion); // the stand-in is Outlook 12.0
            LookAndFeelSettings look = Host.Field<DefaultLookAndFeel>(Host.Module, "defaultLookAndFeel1").LookAndFeel;
            Assert.Equal(LookAndFeelStyle.Skin, look.Style);
            Assert.Equal("Office 2007 Blue", look.SkinName);

            // a fresh data folder has no profiles.xml: the defaults
            Assert.Equal(ExportFormat.MSG, Context.Instance.Profiles.Item("Quick export to MSG").ExportFormat);
            ToolStripComboBox combo = Combo();
            Assert.Equal(Context.Instance.Profiles.ToStringArray(true), Items(combo));
            Assert.Equal(Context.Instance.Profiles.Active, Host.Ui(() => (string)combo.SelectedItem));
        }

        [Fact]
        public void ChoosingAProfileInTheComboMakesItTheActiveOne()
        {
            string active = Context.Instance.Profiles.Active;
            ExportProfile chosen = Host.Profile();
            ExportProfile notQuick = Host.Profile(p => p.IsForQuickExport = false); // can't be active: the first quick one is
            try
            {
                ToolStripComboBox combo = Combo();
                string[] items = Items(combo);
                Assert.Contains(chosen.Name, items);
                Assert.DoesNotContain(notQuick.Name, items);
                Assert.Equal(items[0], Context.Instance.Profiles.Active);

                Host.Ui(() => combo.SelectedIndex = Array.IndexOf(items, chosen.Name));
                Assert.Equal(chosen.Name, Context.Instance.Profiles.Active);
                Host.Ui(() => combo.SelectedIndex = 0);
                Assert.Equal(items[0], Context.Instance.Profiles.Active);
            }
            finally
            {
                Host.Ui(() =>
                {
                    Context.Instance.Profiles.Remove(chosen.Name);
                    Context.Instance.Profiles.Remove(notQuick.Name);
                    Context.Instance.Profiles.Active = active;
                });
            }
        }

        [Fact]
        public void TheWebsiteEntryHandsTheVendorsAddressToTheHostsViewerAndAboutOpensTheOptions()
        {
            bool armed = true;
            Answer crash = Host.When(f => armed && f is CrashLogDialog, f => Host.Press(f, "Close"));
            Answer options = Host.When(f => armed && f is MessageExport.Forms.OptionsForm, f => Host.Press(f, "Close"));
            Answer viewer = Host.When(f => armed && f.GetType().Name == "MessageBoxForm", f => Host.Press(f, "OK")); // Mono's Help: there is no help viewer here, and it says so
            Host.Click("cmdMenuWebsite"); // "Visit www.addin-vendor.example"
            Assert.Contains("\"http://www.addin-vendor.example\"", viewer.Text);
            Assert.Null(options.Form);
            Host.Click("cmdMenuAbout"); // "About"
            armed = false;
            Assert.NotNull(options.Form);
            Assert.Null(crash.Form);
            Assert.All(Host.Module.CommandBars, bar => Assert.True(bar.Visible));
        }

        [Fact]
        public void SessionLogLinesReachTheLogFileInTheDataFolder()
        {
            Func<string[]> log = () =>
            {
                using (StreamReader r = new StreamReader(new FileStream(Path.Combine(Folders.GetDataFolder(), "MessageExport.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return r.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            };
            const string warning = "WARN  - DoExportToHTML: message selection is empty or folder is empty";
            string active = Context.Instance.Profiles.Active;
            ExportProfile p = Host.Profile();
            try
            {
                int before = log().Count(l => l.EndsWith(warning));
                Host.Folder(); // nothing to select: the export only logs a warning
                Host.Click("cmdExport");
                Assert.Equal(before + 1, log().Count(l => l.EndsWith(warning)));
                Assert.Contains(log(), l => l.EndsWith("INFO  - Leave: Session.Init()"));
            }
            finally
            {
                Host.Ui(() =>
                {
                    Context.Instance.Profiles.Remove(p.Name);
                    Context.Instance.Profiles.Active = active;
                });
            }
        }

        [Fact]
        public void AnAddinErrorShowsTheErrorReportSendsItOnRequestAndHidesTheBars()
        {
            string active = Context.Instance.Profiles.Active;
            // a profile the editor can't show: the click's handler throws, Add-in Express hands it to OnError
            ExportProfile broken = Host.Profile(p => p.ExportName.ExportNameSelection = (ExportNameSelect)5);
            MailFolder sent = Host.Mailbox.GetDefaultFolder("Sent Items");
            int count = sent.Messages.Count;
            Answer report = Host.When<CrashLogDialog>(f =>
            {
                Host.Field<CheckBox>(f, "cbSendReport").Checked = true;
                Host.Press(f, "Close");
            });
            try
            {
                Host.Click("cmdOptions");
                Assert.Contains("AddinModule error: connect is broken", report.Text);
                Assert.All(Host.Module.CommandBars, bar => Assert.False(bar.Visible));
                Assert.True(Host.Ui(() => Host.Window.Bars.All(b => !b.Visible) && Host.Window.MessageList.ContextMenuStrip == null));

                Assert.Equal(count + 1, sent.Messages.Count);
                MailMessage mail = sent.Messages.Single(m => m.Subject == "MessageCenter crash report");
                Assert.Contains("connect is broken", mail.Mime.TextBody);
                Assert.Contains("XceedZipLib v.", mail.Mime.TextBody);
                mail.Delete();
            }
            finally
            {
                Host.Ui(() =>
                {
                    foreach (AddinExpress.MSO.ADXCommandBar bar in Host.Module.CommandBars)
                        bar.Visible = true;
                    Context.Instance.Profiles.Remove(broken.Name);
                    Context.Instance.Profiles.Active = active;
                });
            }
        }
    }
}
