/*
 * Edits the export-name part of an ExportProfile: a choice between a typed name template and a
 * field-based wizard schema, plus what to do when a generated name is empty. Deploy copies profile
 * values into the controls and then refreshes which controls are enabled, and Apply writes the
 * control state back into the same profile object. Each option pair is two read-only radio-style
 * check edits. Their Click handlers turn one on and the other off, then call EnableDisable. While
 * DeployProfile runs it sets the shared ProfileForm._isloading flag, so EnableDisable does nothing
 * until Deploy calls it at the end.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using MessageCenter;
using MessageCenter.Properties;

namespace MessageExport.Forms
{
    public class ProfileForm_ExportName : UserControl, IProfileFormTab
    {
        /// <summary>
        /// Built by DeployProfile from a copy of the profile's advanced field list; the Check
        /// button validates the typed template against it.
        /// </summary>
        AdvancedNamingSchema _advanced_schema;

        /// <summary>
        /// The profile passed to Deploy; Apply writes into this same object rather than a copy.
        /// </summary>
        private ExportProfile _profile;
        private IContainer components;
        private TextEdit emptyIndexLabelTextEdit;
        private Label emptyIndexLabelTextLabel;
        private Label schemaLabel;
        private TextEdit nametemplateTextEdit;
        private SimpleButton testSchemaSimpleButton;
        private CheckEdit emptyIndexLabel_CheckEdit;
        private CheckEdit askName_CheckEdit;
        private CheckEdit useNamingSchema_checkEdit;
        private CheckEdit noRename_checkEdit;

        private WizardSchemaControl wizardSchemaControl;

        public ProfileForm_ExportName()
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
            PrepareSchemas();
        }

        public void Apply()
        {
            StoreProfile();
        }

        #endregion

        #region Init

        /// <summary>
        /// Gives the wizard control a schema of three fixed fields; DeployProfile later replaces it
        /// with a schema built from the profile.
        /// </summary>
        void PrepareSchemas()
        {
            List<NSField> sfields = new List<NSField>();
            sfields.Add(new FromNameNSField());
            sfields.Add(new FromEmailNameNSField());
            sfields.Add(new SubjectNSField());
            WizardNamingSchema schema = new WizardNamingSchema(sfields);
            this.wizardSchemaControl.Schema = schema;
        }

        void DeployProfile()
        {
            // Keeps EnableDisable from running while the handlers below are called only to set
            // radio states; Deploy refreshes enabling once the flag is cleared.
            ProfileForm._isloading = true;
            nametemplateTextEdit.Text = _profile.ExportName.AdvancedNamingSchema.Expression;

            emptyIndexLabelTextEdit.Text = _profile.ExportName.ForEmptyDefinedIndex;


            // Handlers are called with null sender and args for their radio-setting side effect;
            // any value other than AskName selects the index-label option.
            if (_profile.ExportName.ExportNameEmptySelection == ExportNameEmptySelection.AskName)
            {
                askName_CheckEdit_CheckedChanged(null, null);
            }
            else
            {
                emptyIndexLabel_CheckEdit_CheckedChanged(null, null);
            }


            // AdvancedNameSchema maps to the noRename radio and NamingSchemaWizard to the schema
            // radio; any other value throws.
            switch (_profile.ExportName.ExportNameSelection)
            {
                case ExportNameSelect.AdvancedNameSchema: noRename_CheckEdit_CheckedChanged(null, null);
                    break;
                case ExportNameSelect.NamingSchemaWizard: useNamingSchema_checkEdit_CheckedChanged(null, null);
                    break;
                default: throw new IndexOutOfRangeException(Resources.ProfileForm_ExportName_DeployProfile);
            }

            // New lists copy the field sequences, so adding or removing fields here does not
            // change the profile's lists, though the field objects themselves are shared.
            _advanced_schema = new AdvancedNamingSchema(new List<NSField>(_profile.ExportName.AdvancedNamingSchema.Fields));
            WizardNamingSchema wizard = new WizardNamingSchema(new List<NSField>(_profile.ExportName.WizardNamingSchema.Fields));
            // Active fields come from the profile, so the wizard control starts with the saved
            // selection.
            wizard.ActiveFields = _profile.ExportName.WizardNamingSchema.ActiveFields;
            wizardSchemaControl.Schema = wizard;


            nametemplateTextEdit.Text = _profile.ExportName.AdvancedNamingSchema.Expression;
            ProfileForm._isloading = false;
        }
        void StoreProfile()
        {
            // Template and empty-name label are stored whichever naming option is selected.
            _profile.ExportName.AdvancedNamingSchema.Expression = nametemplateTextEdit.Text;
            _profile.ExportName.ForEmptyDefinedIndex = emptyIndexLabelTextEdit.Text;
            
            // If neither naming radio is checked, ExportNameSelection keeps its previous value.
            if (noRename_checkEdit.Checked)
            {
                _profile.ExportName.ExportNameSelection = ExportNameSelect.AdvancedNameSchema;
            }
            else if (useNamingSchema_checkEdit.Checked)
            {
                _profile.ExportName.ExportNameSelection = ExportNameSelect.NamingSchemaWizard;
            }
            _profile.ExportName.WizardNamingSchema.ActiveFields = wizardSchemaControl.Schema.ActiveFields;
            _profile.ExportName.AdvancedNamingSchema.Expression = nametemplateTextEdit.Text;


            // Any state other than askName checked is stored as FillPredeffinedWithIndex.
            if (askName_CheckEdit.Checked)
            {
                _profile.ExportName.ExportNameEmptySelection = ExportNameEmptySelection.AskName;
            }
            else
            {
                _profile.ExportName.ExportNameEmptySelection = ExportNameEmptySelection.FillPredeffinedWithIndex;
            }
        }

        #endregion

        void EnableDisable()
        {
            // Skipped while a deploy is in progress; see DeployProfile.
            if (ProfileForm._isloading)
            {
                return;
            }

            // The template box and Check button follow the first naming radio and the wizard
            // control follows the second, so after a handler runs only one naming input is
            // editable. The label box needs its radio both checked and enabled.
            nametemplateTextEdit.Enabled = 
            testSchemaSimpleButton.Enabled = this.noRename_checkEdit.Checked;
            wizardSchemaControl.Enabled = this.useNamingSchema_checkEdit.Checked;
            emptyIndexLabelTextEdit.Enabled = this.emptyIndexLabel_CheckEdit.Checked && emptyIndexLabel_CheckEdit.Enabled;
        }

        #region handlers
        /// <summary>
        /// Wired to Click, not CheckedChanged; the edits are read-only, so this is where the check
        /// state changes. Setting both controls keeps the pair mutually exclusive.
        /// </summary>
        private void noRename_CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.noRename_checkEdit.Checked = true;
            this.useNamingSchema_checkEdit.Checked = false;
            EnableDisable();
        }

        private void useNamingSchema_checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.useNamingSchema_checkEdit.Checked = true;
            this.noRename_checkEdit.Checked = false;
            EnableDisable();
        }


        /// <summary>
        /// Same pattern for the empty-name pair: checking one radio always clears the other before
        /// enabling is refreshed.
        /// </summary>
        private void emptyIndexLabel_CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.emptyIndexLabel_CheckEdit.Checked = true;
            this.askName_CheckEdit.Checked = false;
            EnableDisable();
        }

        private void askName_CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.askName_CheckEdit.Checked = true;
            this.emptyIndexLabel_CheckEdit.Checked = false;
            EnableDisable();
        }


        /// <summary>
        /// The typed text is first copied into _advanced_schema.Expression, so validation sees the
        /// current box, not the saved profile. Empty text shows a prompt without calling Check;
        /// otherwise the result of Check picks a pass or fail message box.
        /// </summary>
        private void testSchemaSimpleButton_Click(object sender, EventArgs e)
        {
            _advanced_schema.Expression = this.nametemplateTextEdit.Text;
            if (this.nametemplateTextEdit.Text != string.Empty)
            {
                if (_advanced_schema.Check())
                {
                    XtraMessageBox.Show(Resources.ProfileForm_ExportName_testSchemaSimpleButton_Click_validation_passed,
                        Resources.ValidationCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (this.nametemplateTextEdit.Text != string.Empty)
                    {
                        XtraMessageBox.Show(Resources.ProfileForm_ExportName_testSchemaSimpleButton_Click_validation_faild,
                            Resources.MessageExport_Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(Resources.ProfileForm_ExportName_testSchemaSimpleButton_Click_testschema_msg,
                    Resources.MessageExport_Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created; child controls are released by the
            // base Dispose.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.emptyIndexLabelTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.emptyIndexLabelTextLabel = new System.Windows.Forms.Label();
            this.schemaLabel = new System.Windows.Forms.Label();
            this.nametemplateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.testSchemaSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.emptyIndexLabel_CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.askName_CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.useNamingSchema_checkEdit = new DevExpress.XtraEditors.CheckEdit();
            this.noRename_checkEdit = new DevExpress.XtraEditors.CheckEdit();
            this.wizardSchemaControl = new MessageCenter.WizardSchemaControl();
            ((System.ComponentModel.ISupportInitialize)(this.emptyIndexLabelTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nametemplateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyIndexLabel_CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.askName_CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useNamingSchema_checkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noRename_checkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // emptyIndexLabelTextEdit
            // 
            this.emptyIndexLabelTextEdit.Location = new System.Drawing.Point(200, 298);
            this.emptyIndexLabelTextEdit.Name = "emptyIndexLabelTextEdit";
            this.emptyIndexLabelTextEdit.Size = new System.Drawing.Size(166, 20);
            this.emptyIndexLabelTextEdit.TabIndex = 23;
            // 
            // emptyIndexLabelTextLabel
            // 
            this.emptyIndexLabelTextLabel.AutoSize = true;
            this.emptyIndexLabelTextLabel.Location = new System.Drawing.Point(13, 255);
            this.emptyIndexLabelTextLabel.Name = "emptyIndexLabelTextLabel";
            this.emptyIndexLabelTextLabel.Size = new System.Drawing.Size(134, 13);
            this.emptyIndexLabelTextLabel.TabIndex = 22;
            this.emptyIndexLabelTextLabel.Text = "if Export name is empty...";
            // 
            // schemaLabel
            // 
            this.schemaLabel.AutoSize = true;
            this.schemaLabel.Location = new System.Drawing.Point(29, 44);
            this.schemaLabel.Name = "schemaLabel";
            this.schemaLabel.Size = new System.Drawing.Size(58, 13);
            this.schemaLabel.TabIndex = 21;
            this.schemaLabel.Text = "Name of file";
            // 
            // nametemplateTextEdit
            // 
            this.nametemplateTextEdit.Location = new System.Drawing.Point(93, 41);
            this.nametemplateTextEdit.Name = "nametemplateTextEdit";
            this.nametemplateTextEdit.Size = new System.Drawing.Size(233, 20);
            this.nametemplateTextEdit.TabIndex = 20;
            // 
            // testSchemaSimpleButton
            // 
            this.testSchemaSimpleButton.Location = new System.Drawing.Point(331, 38);
            this.testSchemaSimpleButton.Name = "testSchemaSimpleButton";
            this.testSchemaSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.testSchemaSimpleButton.TabIndex = 19;
            this.testSchemaSimpleButton.Text = "Check";
            this.testSchemaSimpleButton.Click += new System.EventHandler(this.testSchemaSimpleButton_Click);
            // 
            // emptyIndexLabel_CheckEdit
            // 
            this.emptyIndexLabel_CheckEdit.EditValue = true;
            this.emptyIndexLabel_CheckEdit.Location = new System.Drawing.Point(30, 298);
            this.emptyIndexLabel_CheckEdit.Name = "emptyIndexLabel_CheckEdit";
            this.emptyIndexLabel_CheckEdit.Properties.Caption = "use next state";
            this.emptyIndexLabel_CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.emptyIndexLabel_CheckEdit.Properties.RadioGroupIndex = 4;
            this.emptyIndexLabel_CheckEdit.Properties.ReadOnly = true;
            this.emptyIndexLabel_CheckEdit.Size = new System.Drawing.Size(164, 19);
            this.emptyIndexLabel_CheckEdit.TabIndex = 18;
            this.emptyIndexLabel_CheckEdit.Click += new System.EventHandler(this.emptyIndexLabel_CheckEdit_CheckedChanged);
            // 
            // askName_CheckEdit
            // 
            this.askName_CheckEdit.Location = new System.Drawing.Point(30, 274);
            this.askName_CheckEdit.Name = "askName_CheckEdit";
            this.askName_CheckEdit.Properties.Caption = "ask for a name";
            this.askName_CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.askName_CheckEdit.Properties.RadioGroupIndex = 3;
            this.askName_CheckEdit.Properties.ReadOnly = true;
            this.askName_CheckEdit.Size = new System.Drawing.Size(117, 19);
            this.askName_CheckEdit.TabIndex = 17;
            this.askName_CheckEdit.TabStop = false;
            this.askName_CheckEdit.Click += new System.EventHandler(this.askName_CheckEdit_CheckedChanged);
            // 
            // useNamingSchema_checkEdit
            // 
            this.useNamingSchema_checkEdit.Location = new System.Drawing.Point(13, 65);
            this.useNamingSchema_checkEdit.Name = "useNamingSchema_checkEdit";
            this.useNamingSchema_checkEdit.Properties.Caption = "Use naming schema";
            this.useNamingSchema_checkEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.useNamingSchema_checkEdit.Properties.RadioGroupIndex = 2;
            this.useNamingSchema_checkEdit.Properties.ReadOnly = true;
            this.useNamingSchema_checkEdit.Size = new System.Drawing.Size(134, 19);
            this.useNamingSchema_checkEdit.TabIndex = 16;
            this.useNamingSchema_checkEdit.TabStop = false;
            this.useNamingSchema_checkEdit.Click += new System.EventHandler(this.useNamingSchema_checkEdit_CheckedChanged);
            // 
            // noRename_checkEdit
            // 
            this.noRename_checkEdit.Location = new System.Drawing.Point(13, 17);
            this.noRename_checkEdit.Name = "noRename_checkEdit";
            this.noRename_checkEdit.Properties.Caption = "Original (date_subject.msg)";
            this.noRename_checkEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.noRename_checkEdit.Properties.RadioGroupIndex = 1;
            this.noRename_checkEdit.Properties.ReadOnly = true;
            this.noRename_checkEdit.Size = new System.Drawing.Size(151, 19);
            this.noRename_checkEdit.TabIndex = 15;
            this.noRename_checkEdit.TabStop = false;
            this.noRename_checkEdit.Click += new System.EventHandler(this.noRename_CheckEdit_CheckedChanged);
            // 
            // wizardSchemaControl
            // 
            this.wizardSchemaControl.Location = new System.Drawing.Point(30, 88);
            this.wizardSchemaControl.Name = "wizardSchemaControl";
            this.wizardSchemaControl.Schema = null;
            this.wizardSchemaControl.Size = new System.Drawing.Size(374, 162);
            this.wizardSchemaControl.TabIndex = 24;
            // 
            // ProfileForm_ExportName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.emptyIndexLabelTextEdit);
            this.Controls.Add(this.emptyIndexLabelTextLabel);
            this.Controls.Add(this.schemaLabel);
            this.Controls.Add(this.nametemplateTextEdit);
            this.Controls.Add(this.testSchemaSimpleButton);
            this.Controls.Add(this.emptyIndexLabel_CheckEdit);
            this.Controls.Add(this.askName_CheckEdit);
            this.Controls.Add(this.useNamingSchema_checkEdit);
            this.Controls.Add(this.noRename_checkEdit);
            this.Controls.Add(this.wizardSchemaControl);
            this.Name = "ProfileForm_ExportName";
            this.Size = new System.Drawing.Size(424, 350);
            ((System.ComponentModel.ISupportInitialize)(this.emptyIndexLabelTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nametemplateTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyIndexLabel_CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.askName_CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useNamingSchema_checkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noRename_checkEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
