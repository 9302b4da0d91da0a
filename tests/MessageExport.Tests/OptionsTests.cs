using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using MessageCenter;
using MessageCenter.Helpers;
using MessageCenter.LogicProtect.License;
using MessageExport.Forms;
using Xunit;

namespace MessageExport.Tests
{
    /// <summary>The options (Addins menu) and the expired trial.</summary>
    public class OptionsTests : IDisposable
    {
        private readonly string active = Context.Instance.Profiles.Active;
        private readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

        public OptionsTests()
        {
            foreach (string name in new[] { BaseTypes.FILENAME_PROFILES, "trial.dat", "serial.dat" })
            {
                string file = Path.Combine(Folders.GetDataFolder(), name);
                saved[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
            }
        }

        public void Dispose()
        {
            Host.Ui(() => Context.Instance.Profiles.Active = active);
            foreach (KeyValuePair<string, byte[]> file in saved)
                if (file.Value == null)
                    File.Delete(file.Key);
                else
                    File.WriteAllBytes(file.Key, file.Value);
        }

        /// <summary>Opens the options from the Addins menu, lets the user work them, then closes them.</summary>
        private static void Options(Action<OptionsForm> work)
        {
            Exception error = null;
            Answer options = Host.When<OptionsForm>(f =>
            {
                try { work(f); }
                catch (Exception e) { error = e; }
                Host.Press(f, "Close");
            });
            Host.Click("cmdMenuAbout");
            Assert.NotNull(options.Form);
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>A setting of a profile as profiles.xml holds it; null for a profile not there.</summary>
        private static string Saved(string profile, string setting)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Folders.GetDataFolder(), BaseTypes.FILENAME_PROFILES));
            XmlNode node = doc.SelectSingleNode("/Profiles/Profile[Name='" + profile + "']/" + setting);
            return node == null ? null : node.InnerText;
        }

        [Fact]
        public void OptionsMakeEditAndRemoveProfilesAndSaveThemAndRegistrationIsRefused()
        {
            const string name = "Made in the options";
            List<string> shown = new List<string>();
            string label = null;
            Answer refused = null;
            Options(f =>
            {
                ListBoxControl list = Host.Field<ListBoxControl>(f, "m_ListProfiles");
                Host.When<ProfileForm>(p =>
                {
                    Host.Field<TextEdit>(Host.Field<Control>(p, "m_UC_Common"), "presetNameText").Text = name;
                    Host.Press(p, "OK");
                });
                Host.Press(f, "New...");
                Assert.Contains(name, list.Items.Cast<string>());
                Assert.Equal(name, Context.Instance.Profiles.Active);
                Assert.Equal("MSG", Saved(name, "ExportFormat"));

                list.SelectedItem = name;
                Host.When<ProfileForm>(p =>
                {
                    Control common = Host.Field<Control>(p, "m_UC_Common");
                    shown.Add(Host.Field<TextEdit>(common, "presetNameText").Text);
                    Host.Field<ComboBoxEdit>(common, "exportFormatCombo").SelectedItem = "PDF";
                    Host.Press(p, "OK");
                });
                Host.Press(f, "Edit...");
                Assert.Equal(ExportFormat.PDF, Context.Instance.Profiles.Item(name).ExportFormat);
                Assert.Equal("PDF", Saved(name, "ExportFormat"));

                list.SelectedItem = name;
                Host.Press(f, "Remove");
                Assert.DoesNotContain(name, list.Items.Cast<string>());
                Assert.Null(Saved(name, "ExportFormat"));

                Host.Field<TabControl>(f, "m_TabControl").SelectedIndex = 1;
                Host.Field<TextEdit>(f, "m_TextSerial").Text = "ME-0000-TEST";
                refused = Host.MessageBox("OK");
                Host.Press(f, "Register");
                label = Host.Field<LabelControl>(f, "m_LabelTrial").Text;
            });
            Assert.Equal(new[] { name }, shown);
            Assert.Equal(-1, Context.Instance.Profiles.IndexOf(name));
            Assert.Contains("Activation refused", refused.Text);
            Assert.Contains("ME-0000-TEST", refused.Text);
            Assert.False(Helper.IsActivated());
            Assert.Equal("Evaluation version: " + Helper.DaysLeft() + " days left.", label);
            Assert.Equal("ME-0000-TEST", Helper.loadSerial()); // offered again at the next start
        }

        [Fact]
        public void AnExpiredTrialShowsTrialExpiredDialogInsteadOfExportAndEdit()
        {
            File.WriteAllText(Path.Combine(Folders.GetDataFolder(), "trial.dat"), DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            ExportProfile p = Host.Profile();
            Host.Folder(Host.Mail("Not exported"));
            bool armed = true;
            Answer editor = Host.When(f => armed && f is ProfileForm, f => Host.Press(f, "Cancel"));
            try
            {
                // export: "How to buy a license" leads to the options, where Edit and New show the dialog too and Remove still works
                int refused = 0;
                Answer options = Host.When<OptionsForm>(f =>
                {
                    Host.Field<ListBoxControl>(f, "m_ListProfiles").SelectedItem = p.Name;
                    foreach (string button in new[] { "Edit...", "New..." })
                    {
                        Host.When(d => d is TrialExpiredDialog || d is ProfileForm, d =>
                        {
                            refused += d is TrialExpiredDialog ? 1 : 0;
                            Host.Press(d, d is ProfileForm ? "Cancel" : "MessageExport");
                        });
                        Host.Press(f, button);
                    }
                    Host.Press(f, "Remove");
                    Host.Press(f, "Close");
                });
                Answer expired = Host.When<TrialExpiredDialog>(f => Host.Press(f, "How to buy a license"));
                Host.Click("cmdExport");
                Assert.Contains("The free evaluation period of this software has expired.", expired.Text);
                Assert.NotNull(options.Form);
                Assert.Equal(2, refused);
                Assert.Equal(-1, Context.Instance.Profiles.IndexOf(p.Name));
                Assert.Empty(Host.Files(p.OutputFolder.PredefinedFolder));

                // edit: the dialog closed with its other button, and no editor
                expired = Host.When<TrialExpiredDialog>(f => Host.Press(f, "MessageExport"));
                Host.Click("cmdOptions");
                Assert.NotNull(expired.Form);
                Assert.Null(editor.Form);
            }
            finally
            {
                armed = false;
                Host.Ui(() => Context.Instance.Profiles.Remove(p.Name));
            }
        }
    }
}
