using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MessageCenter;
using MessageCenter.Helpers;
using MessageCenter.LogicProtect.License;
using Xunit;

namespace MessageExport.Tests
{
    public class SessionTests
    {
        /// <summary>A profile exporting each message as "subject.msg" into the folder.</summary>
        private static ExportProfile ExportTo(string folder)
        {
            ExportProfile p = new ExportProfile();
            p.ExportName.ExportNameSelection = ExportNameSelect.NamingSchemaWizard;
            WizardNamingSchema wizard = p.ExportName.WizardNamingSchema;
            wizard.ActiveFields = new[] { NamingTests.Field(wizard, "Subject") };
            p.OutputFolder.OutputFolderSelected = OutputFolderSelect.Predefined;
            p.OutputFolder.PredefinedFolder = folder;
            return p;
        }

        private static string[] Ids(Stubs.MailFolder folder, params string[] subjects)
        {
            return subjects.Select(s => folder.Messages.First(m => m.Subject == s).EntryID).ToArray();
        }

        private static string Out(string name)
        {
            return Path.Combine(Host.Root, name + "-" + Path.GetRandomFileName());
        }

        [Fact]
        public void TrialDaysComeFromTheTrialRecordAndActivationIsRefusedKeepingTheSerial()
        {
            string data = Folders.GetDataFolder(), trial = Path.Combine(data, "trial.dat"), serial = Path.Combine(data, "serial.dat");
            string savedTrial = File.Exists(trial) ? File.ReadAllText(trial) : null, savedSerial = File.Exists(serial) ? File.ReadAllText(serial) : null;
            Action<int> firstRunDaysAgo = days => File.WriteAllText(trial, DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            try
            {
                File.Delete(trial);
                Assert.Equal(30, Helper.DaysLeft()); // the first run starts the trial
                Assert.True(File.Exists(trial));
                firstRunDaysAgo(29);
                Assert.Equal(1, Helper.DaysLeft());
                Assert.False(Helper.IsExpired());
                Assert.True(Helper.IsValid());
                firstRunDaysAgo(30);
                Assert.True(Helper.IsExpired());
                Assert.False(Helper.IsValid());
                firstRunDaysAgo(-1); // a record in the future: no trial
                Assert.True(Helper.IsExpired());

                Helper.storeSerial("ME-1234-5678");
                Answer refused = Host.MessageBox("OK");
                Host.Ui(() => Helper.Activate(Helper.loadSerial(), string.Empty, true));
                Assert.Contains("Activation refused", refused.Text);
                Assert.False(Helper.IsActivated());
                Assert.Equal("ME-1234-5678", Helper.loadSerial());
            }
            finally
            {
                foreach (KeyValuePair<string, string> f in new Dictionary<string, string> { { trial, savedTrial }, { serial, savedSerial } })
                    if (f.Value == null)
                        File.Delete(f.Key);
                    else
                        File.WriteAllText(f.Key, f.Value);
            }
        }

        [Fact]
        public void LogEventsCarryTheLinesAndAnErrorShowsTheCrashDialogUnlessAHandlerClearsPass()
        {
            List<string> infos = new List<string>(), errors = new List<string>();
            bool pass = true, armed = true;
            LogEventHandler onInfo = (s, e) => infos.Add(e.Message);
            LogEventHandler onError = (s, e) => { errors.Add(e.Message); e.Pass = pass; };
            Action<Form> close = f => { Host.Controls(f).OfType<CheckBox>().First().Checked = false; Host.Press(f, "Close"); };
            Session.Instance.LogInfo += onInfo;
            Session.Instance.LogError += onError;
            try
            {
                Answer crash = Host.When<CrashLogDialog>(close);
                Host.Ui(() =>
                {
                    using (Log log = new Log("Rule scope"))
                        log.Error("first", new Exception("boom"));
                });
                Assert.Contains("boom", crash.Text); // the dialog shows the log report
                Assert.Equal(new[] { "Enter: Rule scope", "Leave: Rule scope" }, infos.Where(i => i.Contains("Rule scope")));
                Assert.StartsWith("Rule scope: first", errors.Single());

                pass = false;
                Answer none = Host.When(f => armed && f is CrashLogDialog, close);
                Host.Ui(() => new Log("Rule quiet", false).Error("second", new Exception("hush")));
                armed = false;
                Assert.Null(none.Form);
                Assert.Equal(2, errors.Count);
            }
            finally
            {
                armed = false;
                Session.Instance.LogInfo -= onInfo;
                Session.Instance.LogError -= onError;
            }
        }

        [Fact]
        public void ProgressHandlerCancellingStopsTheExport()
        {
            Stubs.MailFolder folder = Host.Folder(Host.Mail("Done before"), Host.Mail("Next"));
            string[] ids = Ids(folder, "Done before", "Next");
            string output = Out("progress");
            ExportProfile p = ExportTo(output);
            p.TurnOnHistory = true;
            new ExportHistory(p.HistoryFileName).Add(ids[0]);
            List<string> steps = new List<string>();
            ProcessEventHandler cancel = (s, e) => { steps.Add(e.Current + "/" + e.Count + " " + e.TaskDesc); e.Cancel = true; };
            Session.Instance.ProcessLoop += cancel;
            try
            {
                Host.Ui(() => new MailExporter().ExportMessages(ids, p));
            }
            finally
            {
                Session.Instance.ProcessLoop -= cancel;
                File.Delete(p.HistoryFileName);
            }
            Assert.Equal(new[] { "1/2 Export message: " }, steps);
            Assert.Empty(Host.Files(output));
        }

        [Fact]
        public void AMessageThatCantBeSavedAsksToAbortRetryOrIgnore()
        {
            Stubs.MailFolder folder = Host.Folder(Host.Mail("Blocked"), Host.Mail("Free"));
            string[] ids = Ids(folder, "Blocked", "Free");
            Func<string, string> blocked = name =>
            {
                string output = Out(name);
                Directory.CreateDirectory(Path.Combine(output, "Blocked.msg")); // a folder where the file should go
                return output;
            };

            string aborted = blocked("abort");
            Answer abort = Host.MessageBox("Abort");
            Host.Ui(() => new MailExporter().ExportMessages(ids, ExportTo(aborted)));
            Assert.Contains("Continue Export?", abort.Text);
            Assert.Contains("Subject: Blocked", abort.Text);
            Assert.Empty(Host.Files(aborted));

            string ignored = blocked("ignore");
            Host.MessageBox("Ignore");
            Host.Ui(() => new MailExporter().ExportMessages(ids, ExportTo(ignored)));
            Assert.Equal(new[] { "Free.msg" }, Host.Files(ignored));

            // removing the sources after all: a message ignored on error or skipped by the history was not exported, and stays
            ExportProfile remove = ExportTo(blocked("remove"));
            remove.IsOnAfterExportAllRemoveSrcMsg = true;
            remove.TurnOnHistory = true;
            new ExportHistory(remove.HistoryFileName).Add(ids[1]);
            Host.MessageBox("Ignore");
            Host.Ui(() => new MailExporter().ExportMessages(ids, remove));
            File.Delete(remove.HistoryFileName);
            Assert.Equal(new[] { "Blocked", "Free" }, folder.Messages.Select(m => m.Subject));

            // an IO error out of the HTML export (a name too long for the file system): Ignore goes on to the next message
            MimeKit.MimeMessage html = Host.Mail(new string('L', 300));
            html.Body = new MimeKit.TextPart("html") { Text = "<p>Long</p>" };
            string[] longFirst = { folder.Add(html).EntryID, ids[1] };
            string skipped = Out("io");
            ExportProfile htm = ExportTo(skipped);
            htm.ExportFormat = ExportFormat.HTML;
            Answer io = Host.MessageBox("Ignore");
            Host.Ui(() => new MailExporter().ExportMessages(longFirst, htm));
            Assert.Contains("Mail Message can't be exported", io.Text);
            Assert.Equal(new[] { "Free.htm" }, Host.Files(skipped));

            string retried = blocked("retry");
            Answer retry = Host.When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                Directory.Delete(Path.Combine(retried, "Blocked.msg")); // the user frees the place, then retries
                Host.Press(f, "Retry");
            });
            Host.Ui(() => new MailExporter().ExportMessages(ids, ExportTo(retried)));
            Assert.NotNull(retry.Form);
            Assert.Equal(new[] { "Blocked.msg" }, Host.Files(retried));
        }
    }
}
