using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using MessageCenter;
using MessageCenter.Helpers;
using MessageExport.Forms;
using Xunit;

namespace MessageExport.Tests
{
    /// <summary>The profile editor (toolbar cmdOptions, "Options...") on the active profile: its five tabs as the user works them.</summary>
    public class ProfileEditorTests : IDisposable
    {
        private readonly string active = Context.Instance.Profiles.Active;
        private readonly string file = Path.Combine(Folders.GetDataFolder(), BaseTypes.FILENAME_PROFILES);
        private readonly byte[] saved;
        private readonly ExportProfile profile;

        public ProfileEditorTests()
        {
            saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
            profile = Host.Profile(p =>
            {
                p.ExportFormat = ExportFormat.EML;
                p.TurnOnHistory = true;
                p.ExportName.ForEmptyDefinedIndex = "Nameless";
                p.CompressOutput.CompressMethod = CompressZipMethod.InSeparatedArchive;
                p.CompressOutput.Password = "pw";
                p.OnAfterExportEachShellCommand = "echo each";
            });
        }

        public void Dispose()
        {
            Host.Ui(() =>
            {
                Context.Instance.Profiles.Remove(profile.Name);
                Context.Instance.Profiles.Active = active;
            });
            if (saved == null)
                File.Delete(file);
            else
                File.WriteAllBytes(file, saved);
        }

        /// <summary>Opens the active profile in the editor, lets the user work it, then presses the button.</summary>
        private static void Edit(Action<ProfileForm> work, string button)
        {
            Exception error = null;
            Answer editor = Host.When<ProfileForm>(f =>
            {
                try { work(f); }
                catch (Exception e) { error = e; }
                Host.Press(f, button);
            });
            Host.Click("cmdOptions");
            Assert.NotNull(editor.Form);
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Shows a tab (0 Common .. 4 After Export) and returns its page's control.</summary>
        private static Control Tab(ProfileForm f, int index)
        {
            TabControl tabs = C<TabControl>(f, "m_TabControl");
            tabs.SelectedIndex = index;
            return tabs.TabPages[index].Controls[0];
        }

        private static T C<T>(object owner, string name) => Host.Field<T>(owner, name);

        /// <summary>Sets a control of a tab as the user does: types the text, picks the item, ticks the box.</summary>
        private static void Set(ProfileForm f, int tab, string name, object value)
        {
            Control c = C<Control>(Tab(f, tab), name);
            if (c is CheckBox)
                ((CheckBox)c).Checked = (bool)value;
            else if (c is ComboBox)
                ((ComboBox)c).SelectedItem = value;
            else
                c.Text = (string)value;
        }

        /// <summary>A click by the user (a radio's Click handler checks it).</summary>
        private static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        private static string Xml(ExportProfile p)
        {
            StringWriter text = new StringWriter();
            using (XmlWriter w = XmlWriter.Create(text))
            {
                w.WriteStartElement("Profile");
                p.Save(w);
            }
            return text.ToString();
        }

        [Fact]
        public void TheTabsLoadTheProfileAndOkStoresEverySettingMakesItActiveAndSavesProfilesXml()
        {
            string name = profile.Name + " edited", output = Path.Combine(Host.Root, name);
            Edit(f =>
            {
                Control common = Tab(f, 0), naming = Tab(f, 1), zip = Tab(f, 2), folder = Tab(f, 3), after = Tab(f, 4);
                Assert.Equal("Export Profile: " + profile.Name, f.Text);
                Assert.Equal(profile.Name, C<TextEdit>(common, "presetNameText").Text);
                Assert.Equal("EML", C<ComboBoxEdit>(common, "exportFormatCombo").SelectedItem);
                Assert.True(C<CheckEdit>(common, "turnOnHistoryCheck").Checked);
                Assert.Equal("Nameless", C<TextEdit>(naming, "emptyIndexLabelTextEdit").Text);
                Assert.True(C<CheckEdit>(zip, "radio_CompressEach").Checked);
                Assert.Equal("pw", C<TextEdit>(zip, "textedit_ArchivePassword").Text);
                Assert.Equal(profile.OutputFolder.PredefinedFolder, C<TextEdit>(folder, "selectedNamingFolderTextEdit").Text);
                Assert.Equal("echo each", C<TextEdit>(after, "m_TextEdit_ShellCmd_Export_Single").Text);

                Set(f, 0, "presetNameText", name);
                Set(f, 0, "exportTargetCombo", "Predefined folder with subfolders");
                ComboBoxEdit folders = C<ComboBoxEdit>(common, "predefinedFolderCombo");
                folders.SelectedItem = folders.Items.Cast<object>().First(i => i.ToString().EndsWith("\\Inbox"));
                Set(f, 0, "exportFormatCombo", "HTML");
                Set(f, 0, "attachmentsCombo", "As files");
                Set(f, 0, "sameFileCombo", "Ask");
                Set(f, 0, "showExportDialogCheck", true);
                Set(f, 0, "turnOnHistoryCheck", false);
                Set(f, 1, "nametemplateTextEdit", "%from_name");
                Click(C<CheckEdit>(naming, "emptyIndexLabel_CheckEdit"));
                Set(f, 1, "emptyIndexLabelTextEdit", "Untitled");
                Click(C<CheckEdit>(zip, "radio_CompressFolder"));
                Click(C<CheckEdit>(zip, "radio_OverwriteExisting"));
                Set(f, 2, "checkedit_AskForUserChoose", true);
                Set(f, 2, "textedit_PredefinedFileName", Path.Combine(output, "all.zip"));
                Set(f, 2, "comboboxedit_CompressLevel", "High");
                Set(f, 2, "checkedit_ProtectWithPassword", true);
                Set(f, 2, "textedit_ArchivePassword", "secret");
                Set(f, 3, "selectedNamingFolderTextEdit", output);
                Set(f, 3, "generateFolderTreeCheckEdit", true);
                WizardSchemaControl tree = C<WizardSchemaControl>(folder, "wizardSchemaControl");
                ListBoxControl unused = C<ListBoxControl>(tree, "lbFields");
                unused.SelectedItem = unused.Items.Cast<NSField>().First(x => x.Name == "FromName");
                C<SimpleButton>(tree, "btRight").PerformClick();
                foreach (string check in new[] { "m_Check_DelMsgSrc_Single", "m_Check_Ask_Single", "m_Check_ShellCmd_Export_Single", "m_Check_DelMsgSrc_Group",
                    "m_Check_Ask_Group", "m_Check_OpenDestinationFolder", "m_Check_Print_Group", "m_Check_ShellCmd_Export_All" })
                    Set(f, 4, check, true);
                Set(f, 4, "m_TextEdit_ShellCmd_Export_Single", "echo one");
                Set(f, 4, "m_TextEdit_ShellCmd_Export_All", "echo all");
            }, "OK");

            Assert.Equal(name, profile.Name);
            Assert.Equal(name, Context.Instance.Profiles.Active);
            Assert.Equal(name, Host.Ui(() => ((ToolStripComboBox)Host.Window.FindItem("cmbProfiles")).SelectedItem));
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.SelectSingleNode("/Profiles/Profile[Name='" + name + "']");
            Dictionary<string, string> expected = new Dictionary<string, string>
            {
                { "ExportTarget", "PredefinedFolderWithSubfolders" }, { "PredefinedFolder", Host.Mailbox.GetDefaultFolder("Inbox").EntryID },
                { "ExportFormat", "HTML" }, { "ExportAttachments", "AsFiles" }, { "ActionForExistingFiles", "Ask" },
                { "DisplayDialogBeforeExport", "True" }, { "IsForQuickExport", "True" }, { "TurnOnHistory", "False" },
                { "OnAfterExportEachRemoveSrcMsg", "True" }, { "OnAfterExportEachAsk", "True" }, { "OnAfterExportEach", "True" },
                { "OnAfterExportEachShellCommand", "echo one" }, { "OnAfterExportAllRemoveSrcMsg", "True" }, { "OnAfterExportAllAsk", "True" },
                { "OnAfterExportAllPrint", "True" }, { "OpenDestinationFolder", "True" }, { "OnAfterExportAll", "True" },
                { "OnAfterExportAllShellCommand", "echo all" }, { "ExportName/AdvancedNamingSchema/Expression", "%from_name" },
                { "ExportName/OnNameEmpty", "FillPredeffinedWithIndex" }, { "ExportName/ExportNameSelection", "AdvancedNameSchema" },
                { "ExportName/DefaultEmptyIndex", "Untitled" }, { "OutputFolder/generated_files_tree", "True" },
                { "OutputFolder/nameschema", "FromName" }, { "OutputFolder/outputfolder_select", "Predefined" },
                { "OutputFolder/folder_predefined", output }, { "CompressOutput/CompressLevel", "High" },
                { "CompressOutput/CompressMethod", "AllInOneArchive" }, { "CompressOutput/IsProtected", "True" },
                { "CompressOutput/OverwriteExisted", "True" }, { "CompressOutput/AskForOverwrite", "True" },
                { "CompressOutput/Password", "secret" }, { "CompressOutput/ZipName", Path.Combine(output, "all.zip") },
            };
            Assert.Equal(expected, expected.ToDictionary(e => e.Key, e => node.SelectSingleNode(e.Key).InnerText));
        }

        [Fact]
        public void CancelChangesNothing()
        {
            string before = Xml(profile);
            Edit(f =>
            {
                Set(f, 0, "presetNameText", "Cancelled");
                Set(f, 0, "exportFormatCombo", "PDF");
                Control naming = Tab(f, 1);
                Click(C<CheckEdit>(naming, "useNamingSchema_checkEdit"));
                WizardSchemaControl wizard = C<WizardSchemaControl>(naming, "wizardSchemaControl");
                C<ListBoxControl>(wizard, "lbFields").SelectedIndex = 0;
                C<SimpleButton>(wizard, "btRight").PerformClick();
                Click(C<CheckEdit>(Tab(f, 2), "radio_AutomaticalyCompress"));
                Set(f, 4, "m_Check_Print_Group", true);
            }, "Cancel");
            Assert.Equal(before, Xml(profile));
            Assert.Equal(profile.Name, Context.Instance.Profiles.Active);
            Assert.Equal(saved, File.Exists(file) ? File.ReadAllBytes(file) : null);
        }

        [Fact]
        public void CheckSaysWhetherTheNamingExpressionPassesFailsOrIsEmpty()
        {
            List<string> said = new List<string>();
            Edit(f =>
            {
                Control naming = Tab(f, 1);
                foreach (string expression in new[] { "%from_name_%export_date", "%from_name_%nosuch", "" })
                {
                    C<TextEdit>(naming, "nametemplateTextEdit").Text = expression;
                    Answer box = Host.MessageBox("OK");
                    C<SimpleButton>(naming, "testSchemaSimpleButton").PerformClick();
                    said.Add(box.Text);
                }
            }, "Cancel");
            Assert.Contains("The naming expression is valid.", said[0]);
            Assert.Contains("The naming expression is not valid", said[1]);
            Assert.Contains("Enter a naming expression to test.", said[2]);
        }

        [Fact]
        public void TheWizardMovesFieldsInOutUpAndDownAndOkStoresItsOrder()
        {
            List<string> seen = new List<string>();
            Edit(f =>
            {
                Control naming = Tab(f, 1);
                Click(C<CheckEdit>(naming, "useNamingSchema_checkEdit"));
                WizardSchemaControl wizard = C<WizardSchemaControl>(naming, "wizardSchemaControl");
                ListBoxControl unused = C<ListBoxControl>(wizard, "lbFields"), used = C<ListBoxControl>(wizard, "lbActiveFields");
                Action<string> move = button =>
                {
                    C<SimpleButton>(wizard, button).PerformClick();
                    seen.Add(string.Join(",", used.Items.Cast<object>()) + " / " + unused.Items.Count);
                };
                foreach (string field in new[] { "Subject", "Text[_]", "FromName", "Text[_]" })
                {
                    unused.SelectedItem = unused.Items.Cast<object>().First(o => o.ToString() == field);
                    move("btRight");
                }
                used.SelectedIndex = 2;
                move("btUp");
                used.SelectedIndex = 0;
                move("btDown");
                used.SelectedIndex = 1; // Subject
                move("btLeft");
            }, "OK");
            Assert.Equal(new[]
            {
                "Subject / 13", "Subject,Text[_] / 13", "Subject,Text[_],FromName / 12", "Subject,Text[_],FromName,Text[_] / 12",
                "Subject,FromName,Text[_],Text[_] / 12", "FromName,Subject,Text[_],Text[_] / 12", "FromName,Text[_],Text[_] / 13",
            }, seen);
            Assert.Equal(ExportNameSelect.NamingSchemaWizard, profile.ExportName.ExportNameSelection);
            Assert.Equal("FromName,Text[_],Text[_]", string.Join(",", profile.ExportName.WizardNamingSchema.ActiveFields.Select(x => x.ToString())));
        }
    }
}
