/*
 * Edits the output-folder part of an ExportProfile: whether to ask for a folder or use a
 * predefined path, and whether to generate a folder tree from a wizard naming schema. Deploy loads
 * profile values into the controls and refreshes enabling, and Apply writes them back, passing the
 * predefined path through a name check first. Prepare subscribes to a static event on
 * ProfileForm_CompressOutput. When that event reports an archive, the folder-choice controls are
 * disabled, and _archive_selected stops EnableDisable from turning them back on. The
 * ask/predefined choice is two read-only radio-style check edits whose Click handlers turn one on
 * and the other off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using MessageCenter;
using MessageCenter.Helpers;
using MessageCenter.Properties;

namespace MessageExport.Forms
{
    public class ProfileForm_OutputFolder : UserControl, IProfileFormTab
    {
        ExportProfile _profile;

        /// <summary>
        /// Set from the archive event; while true, EnableDisable leaves the folder-choice controls
        /// as the event handler set them.
        /// </summary>
        private bool _archive_selected = false;
        private IContainer components;
        private CheckEdit generateFolderTreeCheckEdit;
        private Label hintLabel;
        private SimpleButton selectNamingFolderSimpleButton;
        private TextEdit selectedNamingFolderTextEdit;
        private CheckEdit predefinedFolderCheckEdit;
        private CheckEdit selectFolderCheckEdit;
        private Label label_SaveAs;
        private WizardSchemaControl wizardSchemaControl;
        private GroupBox groupBox2;
        private GroupBox groupBox1;

        public ProfileForm_OutputFolder()
        {
            InitializeComponent();

        }

        #region IProfileFormTab Members

        public void Deploy(ExportProfile _profile)
        {
            this._profile = _profile;

            DeployProfile();
            EnableDisable();
        }

        public void Prepare()
        {
            SubscribeToEvents();
        }

        public void Apply()
        {
            StoreProfile();
        }

        #endregion

        #region Init
        void SubscribeToEvents()
        {
            ProfileForm_CompressOutput.EventArchiveSpecified += ProfileForm_CompressOutput_EventArchiveSpecified;
        }

        /// <summary>
        /// True disables the browse button, path box and both radios; false re-enables all four,
        /// and EnableDisable then ties the button and box back to the predefined radio.
        /// </summary>
        void ProfileForm_CompressOutput_EventArchiveSpecified(bool enabled)
        {
            selectNamingFolderSimpleButton.Enabled =
            selectedNamingFolderTextEdit.Enabled =
            predefinedFolderCheckEdit.Enabled =
            selectFolderCheckEdit.Enabled = !enabled;
            _archive_selected = enabled;

            EnableDisable();
        }

        void DeployProfile()
        {
            // This tab's EnableDisable does not read the flag, so the handler calls below update
            // enabling immediately.
            ProfileForm._isloading = true;
            generateFolderTreeCheckEdit.Checked = _profile.OutputFolder.IsGeneratedFoldersTree;
            selectedNamingFolderTextEdit.Text = _profile.OutputFolder.PredefinedFolder;

            // Any value other than Ask selects the predefined-folder radio.
            if (_profile.OutputFolder.OutputFolderSelected == OutputFolderSelect.Ask)
            {
                selectFolderCheckEdit_CheckedChanged(null, null);
            }
            else
            {
                predefinedFolderCheckEdit_CheckedChanged(null, null);
            }

            // The field list is copied into a new list, so the control's schema does not share the
            // profile's list object.
            WizardNamingSchema schema = new WizardNamingSchema(
                                                new List<NSField>(_profile.OutputFolder.WizardNamingSchema.Fields));
            schema.ActiveFields = _profile.OutputFolder.WizardNamingSchema.ActiveFields;
            wizardSchemaControl.Schema = schema;


            ProfileForm._isloading = false;
        }

        void StoreProfile()
        {
            _profile.OutputFolder.IsGeneratedFoldersTree = generateFolderTreeCheckEdit.Checked;


            // Provisional: an empty path below overrides this to Ask.
            if (selectFolderCheckEdit.Checked)
            {
                _profile.OutputFolder.OutputFolderSelected = OutputFolderSelect.Ask;
            }
            else
            {
                _profile.OutputFolder.OutputFolderSelected = OutputFolderSelect.Predefined;
            }
            _profile.OutputFolder.WizardNamingSchema.ActiveFields = wizardSchemaControl.Schema.ActiveFields;
            // A non-empty path is passed to ExportProfileHelper.ValidateName with the platform's
            // invalid path characters plus '*' and the character '_', and its result is stored.
            if (selectedNamingFolderTextEdit.Text != string.Empty)
            {
                string invalid_file_path_chars = new string(System.IO.Path.GetInvalidPathChars());
                invalid_file_path_chars += '*';
                _profile.OutputFolder.PredefinedFolder = ExportProfileHelper.ValidateName(selectedNamingFolderTextEdit.Text,
                    invalid_file_path_chars.ToCharArray(), '_');
            }
            else
            {
                // An empty path forces Ask mode even if the predefined radio is checked; for
                // example, the predefined radio with a blank box is stored as Ask with an empty
                // PredefinedFolder.
                _profile.OutputFolder.PredefinedFolder = selectedNamingFolderTextEdit.Text;
                _profile.OutputFolder.OutputFolderSelected = OutputFolderSelect.Ask;
            }
        }

        #endregion


        /// <summary>
        /// Wizard enabling follows only the folder-tree box, whatever the archive state.
        /// </summary>
        void EnableDisable()
        {
            if (!_archive_selected)
            {
                selectNamingFolderSimpleButton.Enabled = predefinedFolderCheckEdit.Checked;
                selectedNamingFolderTextEdit.Enabled = predefinedFolderCheckEdit.Checked;
            }
            wizardSchemaControl.Enabled = generateFolderTreeCheckEdit.Checked;
        }

        #region handlers
        /// <summary>
        /// Wired to Click; the edits are read-only, so the handler sets both radios to keep the
        /// pair exclusive.
        /// </summary>
        private void selectFolderCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.selectFolderCheckEdit.Checked = true;
            this.predefinedFolderCheckEdit.Checked = false;
            EnableDisable();
        }

        private void predefinedFolderCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.predefinedFolderCheckEdit.Checked = true;
            this.selectFolderCheckEdit.Checked = false;
            EnableDisable();
        }


        /// <summary>
        /// The only handler here wired to CheckedChanged, since this box is an ordinary check edit.
        /// </summary>
        private void generateFolderTreeCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisable();
        }

        /// <summary>
        /// The selected path replaces the text only on OK; cancelling leaves the box unchanged.
        /// </summary>
        private void selectNamingFolderSimpleButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = Resources.ProfileForm_OutputFolder_selectNamingFolderSimpleButton_Click_selectfolder_msg;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                this.selectedNamingFolderTextEdit.Text = dlg.SelectedPath;
            }
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created; the base Dispose handles the child
            // controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.generateFolderTreeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.hintLabel = new System.Windows.Forms.Label();
            this.selectNamingFolderSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.selectedNamingFolderTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.predefinedFolderCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.selectFolderCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.label_SaveAs = new System.Windows.Forms.Label();
            this.wizardSchemaControl = new MessageCenter.WizardSchemaControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.generateFolderTreeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedNamingFolderTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.predefinedFolderCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectFolderCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // generateFolderTreeCheckEdit
            // 
            this.generateFolderTreeCheckEdit.Location = new System.Drawing.Point(20, 141);
            this.generateFolderTreeCheckEdit.Name = "generateFolderTreeCheckEdit";
            this.generateFolderTreeCheckEdit.Properties.Caption = "Generate folders tree";
            this.generateFolderTreeCheckEdit.Size = new System.Drawing.Size(125, 19);
            this.generateFolderTreeCheckEdit.TabIndex = 43;
            this.generateFolderTreeCheckEdit.CheckedChanged += new System.EventHandler(this.generateFolderTreeCheckEdit_CheckedChanged);
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.Enabled = false;
            this.hintLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.hintLabel.Location = new System.Drawing.Point(9, 117);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(134, 13);
            this.hintLabel.TabIndex = 42;
            this.hintLabel.Text = "Use the following pattern:";
            // 
            // selectNamingFolderSimpleButton
            // 
            this.selectNamingFolderSimpleButton.Location = new System.Drawing.Point(321, 80);
            this.selectNamingFolderSimpleButton.Name = "selectNamingFolderSimpleButton";
            this.selectNamingFolderSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.selectNamingFolderSimpleButton.TabIndex = 41;
            this.selectNamingFolderSimpleButton.Text = "Browse";
            this.selectNamingFolderSimpleButton.Click += new System.EventHandler(this.selectNamingFolderSimpleButton_Click);
            // 
            // selectedNamingFolderTextEdit
            // 
            this.selectedNamingFolderTextEdit.Location = new System.Drawing.Point(37, 82);
            this.selectedNamingFolderTextEdit.Name = "selectedNamingFolderTextEdit";
            this.selectedNamingFolderTextEdit.Size = new System.Drawing.Size(278, 20);
            this.selectedNamingFolderTextEdit.TabIndex = 28;
            // 
            // predefinedFolderCheckEdit
            // 
            this.predefinedFolderCheckEdit.Location = new System.Drawing.Point(20, 57);
            this.predefinedFolderCheckEdit.Name = "predefinedFolderCheckEdit";
            this.predefinedFolderCheckEdit.Properties.Caption = "Create folders using provided name";
            this.predefinedFolderCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.predefinedFolderCheckEdit.Properties.RadioGroupIndex = 6;
            this.predefinedFolderCheckEdit.Properties.ReadOnly = true;
            this.predefinedFolderCheckEdit.Size = new System.Drawing.Size(105, 19);
            this.predefinedFolderCheckEdit.TabIndex = 39;
            this.predefinedFolderCheckEdit.TabStop = false;
            this.predefinedFolderCheckEdit.Click += new System.EventHandler(this.predefinedFolderCheckEdit_CheckedChanged);
            // 
            // selectFolderCheckEdit
            // 
            this.selectFolderCheckEdit.EditValue = true;
            this.selectFolderCheckEdit.Location = new System.Drawing.Point(20, 32);
            this.selectFolderCheckEdit.Name = "selectFolderCheckEdit";
            this.selectFolderCheckEdit.Properties.Caption = "Specify path and enter folder name for saving";
            this.selectFolderCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.selectFolderCheckEdit.Properties.RadioGroupIndex = 5;
            this.selectFolderCheckEdit.Properties.ReadOnly = true;
            this.selectFolderCheckEdit.Size = new System.Drawing.Size(196, 19);
            this.selectFolderCheckEdit.TabIndex = 38;
            this.selectFolderCheckEdit.Click += new System.EventHandler(this.selectFolderCheckEdit_CheckedChanged);
            // 
            // label_SaveAs
            // 
            this.label_SaveAs.AutoSize = true;
            this.label_SaveAs.Enabled = false;
            this.label_SaveAs.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label_SaveAs.Location = new System.Drawing.Point(9, 8);
            this.label_SaveAs.Name = "label_SaveAs";
            this.label_SaveAs.Size = new System.Drawing.Size(87, 13);
            this.label_SaveAs.TabIndex = 37;
            this.label_SaveAs.Text = "Save exported as";
            // 
            // wizardSchemaControl
            // 
            this.wizardSchemaControl.Location = new System.Drawing.Point(37, 166);
            this.wizardSchemaControl.Name = "wizardSchemaControl";
            this.wizardSchemaControl.Schema = null;
            this.wizardSchemaControl.Size = new System.Drawing.Size(359, 162);
            this.wizardSchemaControl.TabIndex = 44;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Location = new System.Drawing.Point(102, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 3);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Location = new System.Drawing.Point(149, 123);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(263, 3);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // ProfileForm_OutputFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.generateFolderTreeCheckEdit);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.selectNamingFolderSimpleButton);
            this.Controls.Add(this.selectedNamingFolderTextEdit);
            this.Controls.Add(this.predefinedFolderCheckEdit);
            this.Controls.Add(this.selectFolderCheckEdit);
            this.Controls.Add(this.label_SaveAs);
            this.Controls.Add(this.wizardSchemaControl);
            this.Name = "ProfileForm_OutputFolder";
            this.Size = new System.Drawing.Size(424, 350);
            ((System.ComponentModel.ISupportInitialize)(this.generateFolderTreeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedNamingFolderTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.predefinedFolderCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectFolderCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
