namespace MessageExport.Forms
{
	partial class ProfileForm_AfterExport
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_TextEdit_ShellCmd_Export_All = new DevExpress.XtraEditors.TextEdit();
			this.m_Check_ShellCmd_Export_All = new DevExpress.XtraEditors.CheckEdit();
			this.m_TextEdit_ShellCmd_Export_Single = new DevExpress.XtraEditors.TextEdit();
			this.m_Check_OpenDestinationFolder = new DevExpress.XtraEditors.CheckEdit();
			this.m_Check_ShellCmd_Export_Single = new DevExpress.XtraEditors.CheckEdit();
			this.m_LabelSingle = new System.Windows.Forms.Label();
			this.m_LabelGroup = new System.Windows.Forms.Label();
			this.m_Check_DelMsgSrc_Single = new DevExpress.XtraEditors.CheckEdit();
			this.m_Check_Ask_Single = new DevExpress.XtraEditors.CheckEdit();
			this.m_Check_DelMsgSrc_Group = new DevExpress.XtraEditors.CheckEdit();
			this.m_Check_Ask_Group = new DevExpress.XtraEditors.CheckEdit();
			this.m_Check_Print_Group = new DevExpress.XtraEditors.CheckEdit();
			this.m_Group_MM_STDOPS = new System.Windows.Forms.GroupBox();
			this.other = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.m_TextEdit_ShellCmd_Export_All.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_ShellCmd_Export_All.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_TextEdit_ShellCmd_Export_Single.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_OpenDestinationFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_ShellCmd_Export_Single.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_DelMsgSrc_Single.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_Ask_Single.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_DelMsgSrc_Group.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_Ask_Group.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_Print_Group.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// m_TextEdit_ShellCmd_Export_All
			// 
			this.m_TextEdit_ShellCmd_Export_All.Location = new System.Drawing.Point(50, 304);
			this.m_TextEdit_ShellCmd_Export_All.Name = "m_TextEdit_ShellCmd_Export_All";
			this.m_TextEdit_ShellCmd_Export_All.Size = new System.Drawing.Size(325, 20);
			this.m_TextEdit_ShellCmd_Export_All.TabIndex = 43;
			// 
			// m_Check_ShellCmd_Export_All
			// 
			this.m_Check_ShellCmd_Export_All.Location = new System.Drawing.Point(31, 279);
			this.m_Check_ShellCmd_Export_All.Name = "m_Check_ShellCmd_Export_All";
			this.m_Check_ShellCmd_Export_All.Properties.Caption = "Shell command to run after exporting";
			this.m_Check_ShellCmd_Export_All.Size = new System.Drawing.Size(138, 19);
			this.m_Check_ShellCmd_Export_All.TabIndex = 42;
			this.m_Check_ShellCmd_Export_All.CheckedChanged += new System.EventHandler(this.Check_ShellCmd_Export_All_CheckedChanged);
			// 
			// m_TextEdit_ShellCmd_Export_Single
			// 
			this.m_TextEdit_ShellCmd_Export_Single.Location = new System.Drawing.Point(50, 108);
			this.m_TextEdit_ShellCmd_Export_Single.Name = "m_TextEdit_ShellCmd_Export_Single";
			this.m_TextEdit_ShellCmd_Export_Single.Size = new System.Drawing.Size(325, 20);
			this.m_TextEdit_ShellCmd_Export_Single.TabIndex = 41;
			// 
			// m_Check_OpenDestinationFolder
			// 
			this.m_Check_OpenDestinationFolder.Location = new System.Drawing.Point(31, 227);
			this.m_Check_OpenDestinationFolder.Name = "m_Check_OpenDestinationFolder";
			this.m_Check_OpenDestinationFolder.Properties.Caption = "Open destination folder";
			this.m_Check_OpenDestinationFolder.Size = new System.Drawing.Size(135, 19);
			this.m_Check_OpenDestinationFolder.TabIndex = 40;
			this.m_Check_OpenDestinationFolder.CheckedChanged += new System.EventHandler(this.m_Check_OpenDestinationFolder_CheckedChanged);
			// 
			// m_Check_ShellCmd_Export_Single
			// 
			this.m_Check_ShellCmd_Export_Single.Location = new System.Drawing.Point(31, 82);
			this.m_Check_ShellCmd_Export_Single.Name = "m_Check_ShellCmd_Export_Single";
			this.m_Check_ShellCmd_Export_Single.Properties.Caption = "Shell command to run after exporting";
			this.m_Check_ShellCmd_Export_Single.Size = new System.Drawing.Size(138, 19);
			this.m_Check_ShellCmd_Export_Single.TabIndex = 39;
			this.m_Check_ShellCmd_Export_Single.CheckedChanged += new System.EventHandler(this.m_Check_ShellCmd_Export_Single_CheckedChanged);
			// 
			// m_LabelSingle
			// 
			this.m_LabelSingle.AutoSize = true;
			this.m_LabelSingle.Enabled = false;
			this.m_LabelSingle.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.m_LabelSingle.Location = new System.Drawing.Point(9, 152);
			this.m_LabelSingle.Name = "m_LabelSingle";
			this.m_LabelSingle.Size = new System.Drawing.Size(92, 13);
			this.m_LabelSingle.TabIndex = 38;
			this.m_LabelSingle.Text = "After Exporting (single)";
			// 
			// m_LabelGroup
			// 
			this.m_LabelGroup.AutoSize = true;
			this.m_LabelGroup.Enabled = false;
			this.m_LabelGroup.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.m_LabelGroup.Location = new System.Drawing.Point(9, 8);
			this.m_LabelGroup.Name = "m_LabelGroup";
			this.m_LabelGroup.Size = new System.Drawing.Size(71, 13);
			this.m_LabelGroup.TabIndex = 36;
			this.m_LabelGroup.Text = "After Exporting";
			// 
			// m_Check_DelMsgSrc_Single
			// 
			this.m_Check_DelMsgSrc_Single.Location = new System.Drawing.Point(31, 33);
			this.m_Check_DelMsgSrc_Single.Name = "m_Check_DelMsgSrc_Single";
			this.m_Check_DelMsgSrc_Single.Properties.Caption = "Remove source message after exporting (Notes mailbox items only)";
			this.m_Check_DelMsgSrc_Single.Size = new System.Drawing.Size(298, 19);
			this.m_Check_DelMsgSrc_Single.TabIndex = 44;
			this.m_Check_DelMsgSrc_Single.CheckedChanged += new System.EventHandler(this.m_Check_DelMsgSrc_Single_CheckedChanged);
			// 
			// m_Check_Ask_Single
			// 
			this.m_Check_Ask_Single.Location = new System.Drawing.Point(46, 58);
			this.m_Check_Ask_Single.Name = "m_Check_Ask_Single";
			this.m_Check_Ask_Single.Properties.Caption = "Show confirmation";
			this.m_Check_Ask_Single.Size = new System.Drawing.Size(144, 19);
			this.m_Check_Ask_Single.TabIndex = 45;
			this.m_Check_Ask_Single.CheckedChanged += new System.EventHandler(this.m_Check_Ask_Single_CheckedChanged);
			// 
			// m_Check_DelMsgSrc_Group
			// 
			this.m_Check_DelMsgSrc_Group.Location = new System.Drawing.Point(31, 176);
			this.m_Check_DelMsgSrc_Group.Name = "m_Check_DelMsgSrc_Group";
			this.m_Check_DelMsgSrc_Group.Properties.Caption = "Remove source messages after exporting (Notes mailbox items only)";
			this.m_Check_DelMsgSrc_Group.Size = new System.Drawing.Size(215, 19);
			this.m_Check_DelMsgSrc_Group.TabIndex = 46;
			this.m_Check_DelMsgSrc_Group.CheckedChanged += new System.EventHandler(this.Check_DelMsgSrc_Group_CheckedChanged);
			// 
			// m_Check_Ask_Group
			// 
			this.m_Check_Ask_Group.Location = new System.Drawing.Point(46, 201);
			this.m_Check_Ask_Group.Name = "m_Check_Ask_Group";
			this.m_Check_Ask_Group.Properties.Caption = "Show confirmation";
			this.m_Check_Ask_Group.Size = new System.Drawing.Size(142, 19);
			this.m_Check_Ask_Group.TabIndex = 47;
			this.m_Check_Ask_Group.CheckedChanged += new System.EventHandler(this.m_Check_Ask_Group_CheckedChanged);
			// 
			// m_Check_Print_Group
			// 
			this.m_Check_Print_Group.Location = new System.Drawing.Point(31, 253);
			this.m_Check_Print_Group.Name = "m_Check_Print_Group";
			this.m_Check_Print_Group.Properties.Caption = "Print message to default printer";
			this.m_Check_Print_Group.Size = new System.Drawing.Size(215, 19);
			this.m_Check_Print_Group.TabIndex = 48;
			// 
			// m_Group_MM_STDOPS
			// 
			this.m_Group_MM_STDOPS.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
			this.m_Group_MM_STDOPS.Location = new System.Drawing.Point(106, 159);
			this.m_Group_MM_STDOPS.Name = "m_Group_MM_STDOPS";
			this.m_Group_MM_STDOPS.Size = new System.Drawing.Size(306, 3);
			this.m_Group_MM_STDOPS.TabIndex = 49;
			this.m_Group_MM_STDOPS.TabStop = false;
			// 
			// other
			// 
			this.other.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
			this.other.Location = new System.Drawing.Point(86, 14);
			this.other.Name = "other";
			this.other.Size = new System.Drawing.Size(326, 3);
			this.other.TabIndex = 50;
			this.other.TabStop = false;
			this.other.Text = "other";
			// 
			// ProfileForm_AfterExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.other);
			this.Controls.Add(this.m_Group_MM_STDOPS);
			this.Controls.Add(this.m_Check_Print_Group);
			this.Controls.Add(this.m_Check_Ask_Group);
			this.Controls.Add(this.m_Check_DelMsgSrc_Group);
			this.Controls.Add(this.m_Check_Ask_Single);
			this.Controls.Add(this.m_Check_DelMsgSrc_Single);
			this.Controls.Add(this.m_TextEdit_ShellCmd_Export_All);
			this.Controls.Add(this.m_Check_ShellCmd_Export_All);
			this.Controls.Add(this.m_TextEdit_ShellCmd_Export_Single);
			this.Controls.Add(this.m_Check_OpenDestinationFolder);
			this.Controls.Add(this.m_Check_ShellCmd_Export_Single);
			this.Controls.Add(this.m_LabelSingle);
			this.Controls.Add(this.m_LabelGroup);
			this.Name = "ProfileForm_AfterExport";
			this.Size = new System.Drawing.Size(424, 350);
			((System.ComponentModel.ISupportInitialize)(this.m_TextEdit_ShellCmd_Export_All.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_ShellCmd_Export_All.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_TextEdit_ShellCmd_Export_Single.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_OpenDestinationFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_ShellCmd_Export_Single.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_DelMsgSrc_Single.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_Ask_Single.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_DelMsgSrc_Group.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_Ask_Group.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Check_Print_Group.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.TextEdit m_TextEdit_ShellCmd_Export_All;
		private DevExpress.XtraEditors.CheckEdit m_Check_ShellCmd_Export_All;
		private DevExpress.XtraEditors.TextEdit m_TextEdit_ShellCmd_Export_Single;
		private DevExpress.XtraEditors.CheckEdit m_Check_OpenDestinationFolder;
		private DevExpress.XtraEditors.CheckEdit m_Check_ShellCmd_Export_Single;
		private System.Windows.Forms.Label m_LabelSingle;
		private System.Windows.Forms.Label m_LabelGroup;
		private DevExpress.XtraEditors.CheckEdit m_Check_DelMsgSrc_Single;
		private DevExpress.XtraEditors.CheckEdit m_Check_Ask_Single;
		private DevExpress.XtraEditors.CheckEdit m_Check_DelMsgSrc_Group;
		private DevExpress.XtraEditors.CheckEdit m_Check_Ask_Group;
		private DevExpress.XtraEditors.CheckEdit m_Check_Print_Group;
		private System.Windows.Forms.GroupBox m_Group_MM_STDOPS;
		private System.Windows.Forms.GroupBox other;

	}
}
