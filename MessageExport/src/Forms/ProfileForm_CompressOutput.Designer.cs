namespace MessageExport.Forms
{
    partial class ProfileForm_CompressOutput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label_ArchivePassword = new System.Windows.Forms.Label();
            this.textedit_ArchivePassword = new DevExpress.XtraEditors.TextEdit();
            this.checkedit_ProtectWithPassword = new DevExpress.XtraEditors.CheckEdit();
            this.label_CompressLevel = new System.Windows.Forms.Label();
            this.comboboxedit_CompressLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_Options = new System.Windows.Forms.Label();
            this.checkedit_AskForUserChoose = new DevExpress.XtraEditors.CheckEdit();
            this.radio_OverwriteExisting = new DevExpress.XtraEditors.CheckEdit();
            this.radio_RenameIfExisted = new DevExpress.XtraEditors.CheckEdit();
            this.simplebutton_ChooseFileName = new DevExpress.XtraEditors.SimpleButton();
            this.textedit_PredefinedFileName = new DevExpress.XtraEditors.TextEdit();
            this.radio_CompressFolder = new DevExpress.XtraEditors.CheckEdit();
            this.radio_CompressEach = new DevExpress.XtraEditors.CheckEdit();
            this.radio_AutomaticalyCompress = new DevExpress.XtraEditors.CheckEdit();
            this.label_CompressMethod = new System.Windows.Forms.Label();
            this.groupbox_OptionsLine = new System.Windows.Forms.GroupBox();
            this.groupbox_CompressMethodLine = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_ArchivePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_ProtectWithPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboboxedit_CompressLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_AskForUserChoose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_OverwriteExisting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_RenameIfExisted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_PredefinedFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_CompressFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_CompressEach.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_AutomaticalyCompress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_ArchivePassword
            // 
            this.label_ArchivePassword.AutoSize = true;
            this.label_ArchivePassword.Location = new System.Drawing.Point(64, 293);
            this.label_ArchivePassword.Name = LookupStrings.Get(962291427);
            this.label_ArchivePassword.Size = new System.Drawing.Size(53, 13);
            this.label_ArchivePassword.TabIndex = 54;
            this.label_ArchivePassword.Text = LookupStrings.Get(962291409);
            // 
            // textedit_ArchivePassword
            // 
            this.textedit_ArchivePassword.Location = new System.Drawing.Point(67, 311);
            this.textedit_ArchivePassword.Name = LookupStrings.Get(962291406);
            this.textedit_ArchivePassword.Properties.PasswordChar = '*';
            this.textedit_ArchivePassword.Size = new System.Drawing.Size(237, 20);
            this.textedit_ArchivePassword.TabIndex = 53;
            // 
            // checkedit_ProtectWithPassword
            // 
            this.checkedit_ProtectWithPassword.Location = new System.Drawing.Point(46, 269);
            this.checkedit_ProtectWithPassword.Name = LookupStrings.Get(962291379);
            this.checkedit_ProtectWithPassword.Properties.Caption = LookupStrings.Get(962291355);
            this.checkedit_ProtectWithPassword.Size = new System.Drawing.Size(117, 19);
            this.checkedit_ProtectWithPassword.TabIndex = 52;
            this.checkedit_ProtectWithPassword.CheckedChanged += new System.EventHandler(this.checkedit_ProtectWithPassword_CheckedChanged);
            // 
            // label_CompressLevel
            // 
            this.label_CompressLevel.AutoSize = true;
            this.label_CompressLevel.Location = new System.Drawing.Point(45, 218);
            this.label_CompressLevel.Name = LookupStrings.Get(962291330);
            this.label_CompressLevel.Size = new System.Drawing.Size(92, 13);
            this.label_CompressLevel.TabIndex = 51;
            this.label_CompressLevel.Text = LookupStrings.Get(962291568);
            // 
            // comboboxedit_CompressLevel
            // 
            this.comboboxedit_CompressLevel.Location = new System.Drawing.Point(48, 240);
            this.comboboxedit_CompressLevel.Name = LookupStrings.Get(962291544);
            this.comboboxedit_CompressLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboboxedit_CompressLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboboxedit_CompressLevel.Size = new System.Drawing.Size(256, 20);
            this.comboboxedit_CompressLevel.TabIndex = 50;
            // 
            // label_Options
            // 
            this.label_Options.AutoSize = true;
            this.label_Options.Enabled = false;
            this.label_Options.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label_Options.Location = new System.Drawing.Point(9, 192);
            this.label_Options.Name = LookupStrings.Get(962291520);
            this.label_Options.Size = new System.Drawing.Size(82, 13);
            this.label_Options.TabIndex = 49;
            this.label_Options.Text = LookupStrings.Get(962291518);
            // 
            // checkedit_AskForUserChoose
            // 
            this.checkedit_AskForUserChoose.Location = new System.Drawing.Point(215, 158);
            this.checkedit_AskForUserChoose.Name = LookupStrings.Get(962291495);
            this.checkedit_AskForUserChoose.Properties.Caption = LookupStrings.Get(962291457);
            this.checkedit_AskForUserChoose.Size = new System.Drawing.Size(105, 19);
            this.checkedit_AskForUserChoose.TabIndex = 48;
            // 
            // radio_OverwriteExisting
            // 
            this.radio_OverwriteExisting.Location = new System.Drawing.Point(65, 158);
            this.radio_OverwriteExisting.Name = LookupStrings.Get(962291689);
            this.radio_OverwriteExisting.Properties.Caption = LookupStrings.Get(962291678);
            this.radio_OverwriteExisting.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio_OverwriteExisting.Properties.RadioGroupIndex = 10;
            this.radio_OverwriteExisting.Properties.ReadOnly = true;
            this.radio_OverwriteExisting.Size = new System.Drawing.Size(118, 19);
            this.radio_OverwriteExisting.TabIndex = 47;
            this.radio_OverwriteExisting.TabStop = false;
            this.radio_OverwriteExisting.Click += new System.EventHandler(this.radio_OverwriteExisting_Click);
            // 
            // radio_RenameIfExisted
            // 
            this.radio_RenameIfExisted.EditValue = true;
            this.radio_RenameIfExisted.Location = new System.Drawing.Point(65, 135);
            this.radio_RenameIfExisted.Name = LookupStrings.Get(962291640);
            this.radio_RenameIfExisted.Properties.Caption = LookupStrings.Get(962291619);
            this.radio_RenameIfExisted.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio_RenameIfExisted.Properties.RadioGroupIndex = 9;
            this.radio_RenameIfExisted.Properties.ReadOnly = true;
            this.radio_RenameIfExisted.Size = new System.Drawing.Size(139, 19);
            this.radio_RenameIfExisted.TabIndex = 46;
            this.radio_RenameIfExisted.Click += new System.EventHandler(this.radio_RenameIfExisted_Click);
            // 
            // simplebutton_ChooseFileName
            // 
            this.simplebutton_ChooseFileName.Location = new System.Drawing.Point(310, 105);
            this.simplebutton_ChooseFileName.Name = LookupStrings.Get(962291585);
            this.simplebutton_ChooseFileName.Size = new System.Drawing.Size(75, 23);
            this.simplebutton_ChooseFileName.TabIndex = 45;
            this.simplebutton_ChooseFileName.Text = LookupStrings.Get(962296363);
            this.simplebutton_ChooseFileName.Click += new System.EventHandler(this.simplebutton_ChooseFileName_Click);
            // 
            // textedit_PredefinedFileName
            // 
            this.textedit_PredefinedFileName.Location = new System.Drawing.Point(68, 107);
            this.textedit_PredefinedFileName.Name = LookupStrings.Get(962289778);
            this.textedit_PredefinedFileName.Size = new System.Drawing.Size(236, 20);
            this.textedit_PredefinedFileName.TabIndex = 44;
            // 
            // radio_CompressFolder
            // 
            this.radio_CompressFolder.Location = new System.Drawing.Point(46, 79);
            this.radio_CompressFolder.Name = LookupStrings.Get(962289755);
            this.radio_CompressFolder.Properties.Caption = LookupStrings.Get(962289729);
            this.radio_CompressFolder.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio_CompressFolder.Properties.RadioGroupIndex = 8;
            this.radio_CompressFolder.Properties.ReadOnly = true;
            this.radio_CompressFolder.Size = new System.Drawing.Size(207, 19);
            this.radio_CompressFolder.TabIndex = 41;
            this.radio_CompressFolder.TabStop = false;
            this.radio_CompressFolder.Click += new System.EventHandler(this.radio_CompressFolder_Click);
            // 
            // radio_CompressEach
            // 
            this.radio_CompressEach.Location = new System.Drawing.Point(46, 56);
            this.radio_CompressEach.Name = LookupStrings.Get(962289690);
            this.radio_CompressEach.Properties.Caption = LookupStrings.Get(962289919);
            this.radio_CompressEach.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio_CompressEach.Properties.RadioGroupIndex = 7;
            this.radio_CompressEach.Properties.ReadOnly = true;
            this.radio_CompressEach.Size = new System.Drawing.Size(228, 19);
            this.radio_CompressEach.TabIndex = 40;
            this.radio_CompressEach.TabStop = false;
            this.radio_CompressEach.Click += new System.EventHandler(this.radio_CompressEach_Click);
            // 
            // radio_AutomaticalyCompress
            // 
            this.radio_AutomaticalyCompress.EditValue = true;
            this.radio_AutomaticalyCompress.Location = new System.Drawing.Point(46, 33);
            this.radio_AutomaticalyCompress.Name = LookupStrings.Get(962289877);
            this.radio_AutomaticalyCompress.Properties.Caption = LookupStrings.Get(962289852);
            this.radio_AutomaticalyCompress.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio_AutomaticalyCompress.Properties.RadioGroupIndex = 6;
            this.radio_AutomaticalyCompress.Properties.ReadOnly = true;
            this.radio_AutomaticalyCompress.Size = new System.Drawing.Size(105, 19);
            this.radio_AutomaticalyCompress.TabIndex = 39;
            this.radio_AutomaticalyCompress.Click += new System.EventHandler(this.radio_AutomaticalyCompress_Click);
            // 
            // label_CompressMethod
            // 
            this.label_CompressMethod.AutoSize = true;
            this.label_CompressMethod.Enabled = false;
            this.label_CompressMethod.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label_CompressMethod.Location = new System.Drawing.Point(9, 8);
            this.label_CompressMethod.Name = LookupStrings.Get(962289826);
            this.label_CompressMethod.Size = new System.Drawing.Size(82, 13);
            this.label_CompressMethod.TabIndex = 38;
            this.label_CompressMethod.Text = LookupStrings.Get(962289808);
            // 
            // groupbox_OptionsLine
            // 
            this.groupbox_OptionsLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupbox_OptionsLine.Location = new System.Drawing.Point(97, 199);
            this.groupbox_OptionsLine.Name = LookupStrings.Get(962297365);
            this.groupbox_OptionsLine.Size = new System.Drawing.Size(312, 3);
            this.groupbox_OptionsLine.TabIndex = 55;
            this.groupbox_OptionsLine.TabStop = false;
            // 
            // groupbox_CompressMethodLine
            // 
            this.groupbox_CompressMethodLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupbox_CompressMethodLine.Location = new System.Drawing.Point(97, 14);
            this.groupbox_CompressMethodLine.Name = LookupStrings.Get(962297349);
            this.groupbox_CompressMethodLine.Size = new System.Drawing.Size(312, 3);
            this.groupbox_CompressMethodLine.TabIndex = 50;
            this.groupbox_CompressMethodLine.TabStop = false;
            // 
            // ProfileForm_CompressOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupbox_CompressMethodLine);
            this.Controls.Add(this.groupbox_OptionsLine);
            this.Controls.Add(this.label_ArchivePassword);
            this.Controls.Add(this.textedit_ArchivePassword);
            this.Controls.Add(this.checkedit_ProtectWithPassword);
            this.Controls.Add(this.label_CompressLevel);
            this.Controls.Add(this.comboboxedit_CompressLevel);
            this.Controls.Add(this.label_Options);
            this.Controls.Add(this.checkedit_AskForUserChoose);
            this.Controls.Add(this.radio_OverwriteExisting);
            this.Controls.Add(this.radio_RenameIfExisted);
            this.Controls.Add(this.simplebutton_ChooseFileName);
            this.Controls.Add(this.textedit_PredefinedFileName);
            this.Controls.Add(this.radio_CompressFolder);
            this.Controls.Add(this.radio_CompressEach);
            this.Controls.Add(this.radio_AutomaticalyCompress);
            this.Controls.Add(this.label_CompressMethod);
            this.Name = LookupStrings.Get(962289796);
            this.Size = new System.Drawing.Size(424, 350);
            ((System.ComponentModel.ISupportInitialize)(this.textedit_ArchivePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_ProtectWithPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboboxedit_CompressLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_AskForUserChoose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_OverwriteExisting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_RenameIfExisted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_PredefinedFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_CompressFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_CompressEach.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_AutomaticalyCompress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_ArchivePassword;
        private DevExpress.XtraEditors.TextEdit textedit_ArchivePassword;
        private DevExpress.XtraEditors.CheckEdit checkedit_ProtectWithPassword;
        private System.Windows.Forms.Label label_CompressLevel;
        private DevExpress.XtraEditors.ComboBoxEdit comboboxedit_CompressLevel;
        private System.Windows.Forms.Label label_Options;
        private DevExpress.XtraEditors.CheckEdit checkedit_AskForUserChoose;
        private DevExpress.XtraEditors.CheckEdit radio_OverwriteExisting;
        private DevExpress.XtraEditors.CheckEdit radio_RenameIfExisted;
        private DevExpress.XtraEditors.SimpleButton simplebutton_ChooseFileName;
        private DevExpress.XtraEditors.TextEdit textedit_PredefinedFileName;
        private DevExpress.XtraEditors.CheckEdit radio_CompressFolder;
        private DevExpress.XtraEditors.CheckEdit radio_CompressEach;
        private DevExpress.XtraEditors.CheckEdit radio_AutomaticalyCompress;
        private System.Windows.Forms.Label label_CompressMethod;
        private System.Windows.Forms.GroupBox groupbox_OptionsLine;
        private System.Windows.Forms.GroupBox groupbox_CompressMethodLine;
    }
}
