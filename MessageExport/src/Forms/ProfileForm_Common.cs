/*
 * Copies an ExportProfile's general options into editors and writes them back. Prepare fills four
 * combos with enum description strings and fills the folder combo with the Outlook session
 * folders. Deploy stores the profile, selects the matching entries, then sets which editors are
 * enabled. Apply parses the chosen descriptions back into enum values on the profile. Each editor
 * change handler reruns UpdateControls, which does nothing while the shared ProfileForm._isloading
 * flag is set.
 */
namespace MessageExport.Forms
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using MessageCenter;
    using MessageCenter.Helpers;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class ProfileForm_Common : UserControl, IProfileFormTab
    {
        /// <summary>
        /// The profile being edited. Only Deploy assigns it, and LoadProfile, SaveProfile and the
        /// history button all read it, so it is null until Deploy runs.
        /// </summary>
        private ExportProfile profile;
        private IContainer components;
        private GroupBox firstSectionLine;
        private GroupBox secondSectionLine;
        private CheckEdit turnOnHistoryCheck;
        private CheckEdit quickExportCheck;
        private CheckEdit showExportDialogCheck;
        private Label firstSectionLabel;
        private Label secondSectionLabel;
        private Label sameFileLabel;
        private ComboBoxEdit sameFileCombo;
        private Label attachmentsLabel;
        private ComboBoxEdit attachmentsCombo;
        private Label predefinedFolderLabel;
        private ComboBoxEdit exportFormatCombo;
        private Label exportFormatLabel;
        private ComboBoxEdit predefinedFolderCombo;
        private Label exportTargetLabel;
        private ComboBoxEdit exportTargetCombo;
        private SimpleButton clearHistoryButton;
        private TextEdit presetNameText;
        private Label presetNameLabel;

        public ProfileForm_Common()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// LoadProfile clears the loading flag before it returns, so the UpdateControls call that
        /// follows actually applies the enabled states.
        /// </summary>
        public void Deploy(ExportProfile _profile)
        {
            this.profile = _profile;
            this.LoadProfile();
            this.UpdateControls();
        }

        public void Prepare()
        {
            this.FillLists();
        }

        /// <summary>
        /// Apply writes straight into the profile passed to Deploy, so Deploy must have run first.
        /// </summary>
        public void Apply()
        {
            this.SaveProfile();
        }

        /// <summary>
        /// Walks the folder tree depth first and adds each folder before its subfolders, so
        /// "\\Mailbox\Inbox" is listed directly above "\\Mailbox\Inbox\Archive". Each entry keeps
        /// the full path for display and the entry ID used for matching. The Outlook Folders
        /// collection is indexed from 1, which is why the loop runs from 1 to Count.
        /// </summary>
        private void AddFolders(ManagedOffice.Folders folders, string parentPath)
        {
            for (int i = 1; i <= folders.Count; i++)
            {
                string path = folders[i].FullFolderPath;
                this.predefinedFolderCombo.Properties.Items.Add(new FolderItem(path, folders[i].EntryID));
                this.AddFolders(folders[i].Folders, path);
            }
        }

        /// <summary>
        /// These description strings are the same ones LoadProfile selects and that SaveProfile and
        /// UpdateControls parse back. Each combo's entries must therefore match its enum's
        /// descriptions. Clearing first keeps repeated Prepare calls from adding duplicate entries.
        /// </summary>
        private void FillLists()
        {
            this.exportFormatCombo.Properties.Items.Clear();
            this.exportFormatCombo.Properties.Items.AddRange(EnumHelper.ToDescriptionList(typeof(ExportFormat)).ToArray());
            this.exportTargetCombo.Properties.Items.Clear();
            this.exportTargetCombo.Properties.Items.AddRange(EnumHelper.ToDescriptionList(typeof(ExportTarget)).ToArray());
            this.attachmentsCombo.Properties.Items.Clear();
            this.attachmentsCombo.Properties.Items.AddRange(EnumHelper.ToDescriptionList(typeof(ExportAttachmentsMode)).ToArray());
            this.sameFileCombo.Properties.Items.Clear();
            this.sameFileCombo.Properties.Items.AddRange(EnumHelper.ToDescriptionList(typeof(ActionForExistedFiles)).ToArray());
            this.predefinedFolderCombo.Properties.Items.Clear();
            this.AddFolders(Context.Instance.OutlookApp.Session.Folders, string.Empty);
        }

        /// <summary>
        /// Linear search of the folder combo by entry ID that returns the first matching position.
        /// It returns -1 when no listed folder has that ID, and that index leaves the combo with no
        /// selection.
        /// </summary>
        private int FindFolderIndex(string entryId)
        {
            for (int i = 0; i < this.predefinedFolderCombo.Properties.Items.Count; i++)
            {
                FolderItem item = this.predefinedFolderCombo.Properties.Items[i] as FolderItem;
                if (item.EID.Equals(entryId))
                {
                    return i;
                }
            }
            return -1;
        }

        private void LoadProfile()
        {
            // Setting editor values below fires the change handlers wired in InitializeComponent.
            // While this flag is set, each of those UpdateControls calls returns at once, so no
            // parse runs before every combo holds the profile's value.
            ProfileForm._isloading = true;
            this.presetNameText.Text = this.profile.Name;
            this.exportTargetCombo.SelectedItem = EnumHelper.GetDescription(this.profile.ExportTarget);
            this.exportFormatCombo.SelectedItem = EnumHelper.GetDescription(this.profile.ExportFormat);
            this.attachmentsCombo.SelectedItem = EnumHelper.GetDescription(this.profile.ExportAttachments);
            this.sameFileCombo.SelectedItem = EnumHelper.GetDescription(this.profile.ActionForExistingFiles);
            this.showExportDialogCheck.Checked = this.profile.DisplayDialogBeforeExport;
            this.quickExportCheck.Checked = this.profile.IsForQuickExport;
            this.turnOnHistoryCheck.Checked = this.profile.TurnOnHistory;
            // The folder list is rebuilt here, so the index returned by FindFolderIndex refers to
            // this new list.
            this.predefinedFolderCombo.Properties.Items.Clear();
            this.AddFolders(Context.Instance.OutlookApp.Session.Folders, string.Empty);
            this.predefinedFolderCombo.SelectedIndex = this.FindFolderIndex(this.profile.PredefinedFolder);
            ProfileForm._isloading = false;
        }

        private void SaveProfile()
        {
            // Name rules: empty text becomes "Default preset". Text longer than 127 characters is
            // cut to its first 127, so a 200-character name keeps characters 0 to 126. Anything
            // else, including whitespace-only text, is stored as typed.
            if (this.presetNameText.Text == string.Empty)
            {
                this.profile.Name = "Default preset";
            }
            else if (this.presetNameText.Text.Length > 127)
            {
                this.profile.Name = this.presetNameText.Text.Substring(0, 127);
            }
            else
            {
                this.profile.Name = this.presetNameText.Text;
            }
            // Each combo's displayed description is mapped back to its enum value by
            // ParseDescription, the reverse of the GetDescription calls in LoadProfile.
            this.profile.ExportTarget = (ExportTarget)EnumHelper.ParseDescription(typeof(ExportTarget), this.exportTargetCombo.SelectedItem.ToString());
            this.profile.ExportFormat = (ExportFormat)EnumHelper.ParseDescription(typeof(ExportFormat), this.exportFormatCombo.SelectedItem.ToString());
            this.profile.ExportAttachments = (ExportAttachmentsMode)EnumHelper.ParseDescription(typeof(ExportAttachmentsMode), this.attachmentsCombo.SelectedItem.ToString());
            this.profile.ActionForExistingFiles = (ActionForExistedFiles)EnumHelper.ParseDescription(typeof(ActionForExistedFiles), this.sameFileCombo.SelectedItem.ToString());
            this.profile.DisplayDialogBeforeExport = this.showExportDialogCheck.Checked;
            this.profile.IsForQuickExport = this.quickExportCheck.Checked;
            this.profile.TurnOnHistory = this.turnOnHistoryCheck.Checked;
            // With no selection (-1), an empty string is stored, and a later LoadProfile then
            // finds no match and again shows no folder.
            if (-1 != this.predefinedFolderCombo.SelectedIndex)
            {
                this.profile.PredefinedFolder = ((FolderItem) this.predefinedFolderCombo.SelectedItem).EID;
            }
            else
            {
                this.profile.PredefinedFolder = string.Empty;
            }
        }

        /// <summary>
        /// Works out which editors are enabled from the current selections, changing only Enabled
        /// and never values, so SaveProfile still writes the selection of a disabled editor. For
        /// example, target PredefinedFolder with format PDF turns the folder combo on, the
        /// existing-file combo off and the attachments combo on.
        /// </summary>
        private void UpdateControls()
        {
            if (!ProfileForm._isloading)
            {
                this.clearHistoryButton.Enabled = this.turnOnHistoryCheck.Checked;
                // Only the two predefined-folder targets enable the folder combo.
                switch (((ExportTarget) EnumHelper.ParseDescription(typeof(ExportTarget), this.exportTargetCombo.SelectedItem.ToString())))
                {
                    case ExportTarget.PredefinedFolderWithSubfolders:
                    case ExportTarget.PredefinedFolder:
                        this.predefinedFolderCombo.Enabled = true;
                        break;

                    default:
                        this.predefinedFolderCombo.Enabled = false;
                        break;
                }
                if (ExportFormat.PDF == ((ExportFormat) EnumHelper.ParseDescription(typeof(ExportFormat), this.exportFormatCombo.SelectedItem.ToString())))
                {
                    this.sameFileCombo.Enabled = false;
                }
                else
                {
                    this.sameFileCombo.Enabled = true;
                }
                // The attachments combo is disabled for MSG, MHT and EML and enabled for every
                // other format.
                switch (((ExportFormat) EnumHelper.ParseDescription(typeof(ExportFormat), this.exportFormatCombo.SelectedItem.ToString())))
                {
                    case ExportFormat.MSG:
                    case ExportFormat.MHT:
                    case ExportFormat.EML:
                        this.attachmentsCombo.Enabled = false;
                        break;

                    default:
                        this.attachmentsCombo.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// This handler and each one below only rerun UpdateControls, even where the changed value
        /// affects no enabled state.
        /// </summary>
        private void turnOnHistoryCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void showExportDialogCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void quickExportCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void exportTargetCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void predefinedFolderCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void exportFormatCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void attachmentsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void sameFileCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Deletes the history file named by the profile. The message box appears only from the
        /// catch block, that is, only when File.Delete throws.
        /// </summary>
        private void clearHistoryButton_Click(object sender, EventArgs e)
        {
            try
            {
                File.Delete(this.profile.HistoryFileName);
            }
            catch
            {
                XtraMessageBox.Show("History file has been removed");
            }
        }

        /// <summary>
        /// Standard container disposal, run only for an explicit Dispose and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout setup: each DevExpress editor's Properties sit between BeginInit and EndInit, and
        /// the whole control between SuspendLayout and ResumeLayout, so the property changes take
        /// effect together. The change handlers are attached here, which is why LoadProfile sets
        /// the loading flag.
        /// </summary>
        private void InitializeComponent()
        {
            this.firstSectionLabel = new Label();
            this.firstSectionLine = new GroupBox();
            this.secondSectionLabel = new Label();
            this.secondSectionLine = new GroupBox();
            this.sameFileLabel = new Label();
            this.sameFileCombo = new ComboBoxEdit();
            this.attachmentsLabel = new Label();
            this.attachmentsCombo = new ComboBoxEdit();
            this.predefinedFolderLabel = new Label();
            this.exportFormatCombo = new ComboBoxEdit();
            this.exportFormatLabel = new Label();
            this.predefinedFolderCombo = new ComboBoxEdit();
            this.exportTargetLabel = new Label();
            this.exportTargetCombo = new ComboBoxEdit();
            this.clearHistoryButton = new SimpleButton();
            this.turnOnHistoryCheck = new CheckEdit();
            this.quickExportCheck = new CheckEdit();
            this.showExportDialogCheck = new CheckEdit();
            this.presetNameText = new TextEdit();
            this.presetNameLabel = new Label();
            this.sameFileCombo.Properties.BeginInit();
            this.attachmentsCombo.Properties.BeginInit();
            this.exportFormatCombo.Properties.BeginInit();
            this.predefinedFolderCombo.Properties.BeginInit();
            this.exportTargetCombo.Properties.BeginInit();
            this.turnOnHistoryCheck.Properties.BeginInit();
            this.quickExportCheck.Properties.BeginInit();
            this.showExportDialogCheck.Properties.BeginInit();
            this.presetNameText.Properties.BeginInit();
            this.SuspendLayout();
            this.firstSectionLabel.AutoSize = true;
            this.firstSectionLabel.Enabled = false;
            this.firstSectionLabel.ForeColor = SystemColors.ControlDark;
            this.firstSectionLabel.Location = new Point(9, 0x5e);
            this.firstSectionLabel.Name = "firstSectionLabel";
            this.firstSectionLabel.Size = new Size(0x65, 13);
            this.firstSectionLabel.TabIndex = 0x26;
            this.firstSectionLabel.Text = "Remote Options";
            this.firstSectionLine.Anchor = AnchorStyles.None;
            this.firstSectionLine.Location = new Point(0x74, 100);
            this.firstSectionLine.Name = "firstSectionLine";
            this.firstSectionLine.Size = new Size(0x13b, 3);
            this.firstSectionLine.TabIndex = 0x24;
            this.firstSectionLine.TabStop = false;
            this.firstSectionLine.Text = "groupBox1";
            this.secondSectionLabel.AutoSize = true;
            this.secondSectionLabel.Enabled = false;
            this.secondSectionLabel.ForeColor = SystemColors.ControlDark;
            this.secondSectionLabel.Location = new Point(9, 0x104);
            this.secondSectionLabel.Name = "secondSectionLabel";
            this.secondSectionLabel.Size = new Size(70, 13);
            this.secondSectionLabel.TabIndex = 0x25;
            this.secondSectionLabel.Text = "PDF Options";
            this.secondSectionLine.Anchor = AnchorStyles.None;
            this.secondSectionLine.Location = new Point(0x55, 0x10a);
            this.secondSectionLine.Name = "secondSectionLine";
            this.secondSectionLine.Size = new Size(0x15a, 3);
            this.secondSectionLine.TabIndex = 0x23;
            this.secondSectionLine.TabStop = false;
            this.secondSectionLine.Text = "groupBox2";
            this.sameFileLabel.AutoSize = true;
            this.sameFileLabel.Location = new Point(0x1f, 0xea);
            this.sameFileLabel.Name = "sameFileLabel";
            this.sameFileLabel.Size = new Size(0x6f, 13);
            this.sameFileLabel.TabIndex = 0x22;
            this.sameFileLabel.Text = "If file exists:";
            this.sameFileCombo.Location = new Point(0x9e, 0xe7);
            this.sameFileCombo.Name = "sameFileCombo";
            this.sameFileCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.sameFileCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.sameFileCombo.Size = new Size(0xec, 20);
            this.sameFileCombo.TabIndex = 0x21;
            this.sameFileCombo.SelectedIndexChanged += new EventHandler(this.sameFileCombo_SelectedIndexChanged);
            this.attachmentsLabel.AutoSize = true;
            this.attachmentsLabel.Location = new Point(0x2e, 208);
            this.attachmentsLabel.Name = "attachmentsLabel";
            this.attachmentsLabel.Size = new Size(0x62, 13);
            this.attachmentsLabel.TabIndex = 0x20;
            this.attachmentsLabel.Text = "Attachments:";
            this.attachmentsCombo.Location = new Point(0x9e, 0xcc);
            this.attachmentsCombo.Name = "attachmentsCombo";
            this.attachmentsCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.attachmentsCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.attachmentsCombo.Size = new Size(0xec, 20);
            this.attachmentsCombo.TabIndex = 0x1f;
            this.attachmentsCombo.SelectedIndexChanged += new EventHandler(this.attachmentsCombo_SelectedIndexChanged);
            this.predefinedFolderLabel.AutoSize = true;
            this.predefinedFolderLabel.Location = new Point(0x47, 0x99);
            this.predefinedFolderLabel.Name = "predefinedFolderLabel";
            this.predefinedFolderLabel.Size = new Size(0x49, 13);
            this.predefinedFolderLabel.TabIndex = 30;
            this.predefinedFolderLabel.Text = "Predefined Folder:";
            this.exportFormatCombo.Location = new Point(0x9e, 0xb1);
            this.exportFormatCombo.Name = "exportFormatCombo";
            this.exportFormatCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.exportFormatCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.exportFormatCombo.Size = new Size(0xec, 20);
            this.exportFormatCombo.TabIndex = 0x1d;
            this.exportFormatCombo.SelectedIndexChanged += new EventHandler(this.exportFormatCombo_SelectedIndexChanged);
            this.exportFormatLabel.AutoSize = true;
            this.exportFormatLabel.Location = new Point(0x4b, 0xb6);
            this.exportFormatLabel.Name = "exportFormatLabel";
            this.exportFormatLabel.Size = new Size(0x45, 13);
            this.exportFormatLabel.TabIndex = 28;
            this.exportFormatLabel.Text = "Export Format:";
            this.predefinedFolderCombo.Location = new Point(0x9e, 150);
            this.predefinedFolderCombo.Name = "predefinedFolderCombo";
            this.predefinedFolderCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.predefinedFolderCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.predefinedFolderCombo.Size = new Size(0xec, 20);
            this.predefinedFolderCombo.TabIndex = 0x1b;
            this.predefinedFolderCombo.SelectedIndexChanged += new EventHandler(this.predefinedFolderCombo_SelectedIndexChanged);
            this.exportTargetLabel.AutoSize = true;
            this.exportTargetLabel.Location = new Point(0x4d, 0x7e);
            this.exportTargetLabel.Name = "exportTargetLabel";
            this.exportTargetLabel.Size = new Size(0x43, 13);
            this.exportTargetLabel.TabIndex = 0x1a;
            this.exportTargetLabel.Text = "Export as:";
            this.exportTargetCombo.Location = new Point(0x9e, 0x7b);
            this.exportTargetCombo.Name = "exportTargetCombo";
            this.exportTargetCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.exportTargetCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.exportTargetCombo.Size = new Size(0xec, 20);
            this.exportTargetCombo.TabIndex = 0x19;
            this.exportTargetCombo.SelectedIndexChanged += new EventHandler(this.exportTargetCombo_SelectedIndexChanged);
            this.clearHistoryButton.Location = new Point(0x1c, 0x134);
            this.clearHistoryButton.Name = "clearHistoryButton";
            this.clearHistoryButton.Size = new Size(0x60, 0x17);
            this.clearHistoryButton.TabIndex = 0x18;
            this.clearHistoryButton.Text = "Clear History";
            this.clearHistoryButton.Click += new EventHandler(this.clearHistoryButton_Click);
            this.turnOnHistoryCheck.Location = new Point(10, 0x11b);
            this.turnOnHistoryCheck.Name = "turnOnHistoryCheck";
            this.turnOnHistoryCheck.Properties.Caption = "Turn on export history by default (file extension must be .TXT)";
            this.turnOnHistoryCheck.Size = new Size(0x1bf, 0x13);
            this.turnOnHistoryCheck.TabIndex = 0x17;
            this.turnOnHistoryCheck.CheckedChanged += new EventHandler(this.turnOnHistoryCheck_CheckedChanged);
            this.quickExportCheck.Location = new Point(0x9c, 0x48);
            this.quickExportCheck.Name = "quickExportCheck";
            this.quickExportCheck.Properties.Caption = "Make as default options for quick export";
            this.quickExportCheck.Size = new Size(0xa2, 0x13);
            this.quickExportCheck.TabIndex = 0x16;
            this.quickExportCheck.CheckedChanged += new EventHandler(this.quickExportCheck_CheckedChanged);
            this.showExportDialogCheck.Location = new Point(0x9c, 0x2f);
            this.showExportDialogCheck.Name = "showExportDialogCheck";
            this.showExportDialogCheck.Properties.Caption = "Display &options dialog before export";
            this.showExportDialogCheck.Size = new Size(0x102, 0x13);
            this.showExportDialogCheck.TabIndex = 0x15;
            this.showExportDialogCheck.CheckedChanged += new EventHandler(this.showExportDialogCheck_CheckedChanged);
            this.presetNameText.Location = new Point(0x9e, 0x13);
            this.presetNameText.Name = "presetNameText";
            this.presetNameText.Size = new Size(0xec, 20);
            this.presetNameText.TabIndex = 20;
            this.presetNameLabel.AutoSize = true;
            this.presetNameLabel.Location = new Point(0x4d, 0x16);
            this.presetNameLabel.Name = "presetNameLabel";
            this.presetNameLabel.Size = new Size(0x41, 13);
            this.presetNameLabel.TabIndex = 19;
            this.presetNameLabel.Text = "Preset Name:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.firstSectionLabel);
            base.Controls.Add(this.firstSectionLine);
            base.Controls.Add(this.secondSectionLabel);
            base.Controls.Add(this.secondSectionLine);
            base.Controls.Add(this.sameFileLabel);
            base.Controls.Add(this.sameFileCombo);
            base.Controls.Add(this.attachmentsLabel);
            base.Controls.Add(this.attachmentsCombo);
            base.Controls.Add(this.predefinedFolderLabel);
            base.Controls.Add(this.exportFormatCombo);
            base.Controls.Add(this.exportFormatLabel);
            base.Controls.Add(this.predefinedFolderCombo);
            base.Controls.Add(this.exportTargetLabel);
            base.Controls.Add(this.exportTargetCombo);
            base.Controls.Add(this.clearHistoryButton);
            base.Controls.Add(this.turnOnHistoryCheck);
            base.Controls.Add(this.quickExportCheck);
            base.Controls.Add(this.showExportDialogCheck);
            base.Controls.Add(this.presetNameText);
            base.Controls.Add(this.presetNameLabel);
            base.Name = "ProfileForm_Common";
            base.Size = new Size(0x1ba, 350);
            this.sameFileCombo.Properties.EndInit();
            this.attachmentsCombo.Properties.EndInit();
            this.exportFormatCombo.Properties.EndInit();
            this.predefinedFolderCombo.Properties.EndInit();
            this.exportTargetCombo.Properties.EndInit();
            this.turnOnHistoryCheck.Properties.EndInit();
            this.quickExportCheck.Properties.EndInit();
            this.showExportDialogCheck.Properties.EndInit();
            this.presetNameText.Properties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
