/*
 * Shows one modal dialog for editing an export profile, built from five tab controls that each
 * read and write part of the same ExportProfile object. One form instance is kept in a static
 * field and reused. Its tabs are prepared once when the form is created, and each Show call then
 * hands them the profile and reselects the first tab. Pressing OK makes every tab write its values
 * back into the profile, marks that profile as active by name and raises a change notification.
 * Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MessageCenter;

namespace MessageExport.Forms
{
	public class ProfileForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Lazily created by the first Show call and reused by every later call.
		/// </summary>
		private static ProfileForm form = null;

		private ProfileForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Prepare runs only when the instance is first created, while Deploy runs on every call,
		/// so anything that depends on the profile belongs in Deploy. Resetting the selected tab
		/// keeps a reopened dialog from starting on the last page viewed.
		/// </summary>
		static public DialogResult Show(MessageCenter.ExportProfile profile)
		{
			if (form == null)
			{
				form = new ProfileForm();
				form.PrepareUCs();
			}

			// Must be set before Deploy_Text and Deploy_UCs, which both read it.
			form.m_Profile = profile;
			form.Deploy_Text();
			form.Deploy_UCs();

			form.m_TabControl.SelectedTabPage = form.m_TabPage_Common;
			return form.ShowDialog();
		}

		public ExportProfile Profile { get { return m_Profile; } }

		#region VALUES

		private MessageCenter.ExportProfile m_Profile;
		/// <summary>
		/// Shared static flag that tab controls such as ProfileForm_AfterExport raise while copying
		/// profile values into their controls.
		/// </summary>
		public static bool _isloading = false;

		#endregion

		#region FORM UI FILLING, DATA STORING	-----------------------------

		private void Deploy_Text()
		{
			// For example, a profile named "Daily" gives the title "Export Profile: Daily".
			Text = "Export Profile: " + Profile.Name;
		}

		private void Deploy_UCs()
		{
			m_UC_Common.Deploy(m_Profile);
			m_UC_ExportName.Deploy(m_Profile);
			m_UC_CompressOutput.Deploy(m_Profile);
			m_UC_OutputFolder.Deploy(m_Profile);
			m_UC_AfterExport.Deploy(m_Profile);
		}

		private void PrepareUCs()
		{
			m_UC_Common.Prepare();
			m_UC_ExportName.Prepare();
			m_UC_CompressOutput.Prepare();
			m_UC_OutputFolder.Prepare();
			m_UC_AfterExport.Prepare();
		}

		/// <summary>
		/// Each tab writes its own fields into the shared profile object. Only after all of them
		/// have written is the profile made active by name and the change announced, so listeners
		/// see the complete set of edits.
		/// </summary>
		private void ApplyChanges_UCs()
		{
			m_UC_Common.Apply();
			m_UC_ExportName.Apply();
			m_UC_CompressOutput.Apply();
			m_UC_OutputFolder.Apply();
			m_UC_AfterExport.Apply();

			Context.Instance.Profiles.Active = m_Profile.Name;
			Context.Instance.Profiles.NotifyThatProfilesChanged();
		}

		#endregion FORM UI FILLING, DATA STORING	-------------------------

		#region MISC EVENT HANDLERS

		private void buttonOK_Click(object sender, EventArgs e)
		{
			ApplyChanges_UCs();
			// Setting DialogResult on a modal form closes it and makes ShowDialog in Show return
			// this value.
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void m_ButtonHelp_Click(object sender, EventArgs e)
		{
			// Indexes follow the order in which pages are added to m_TabControl in
			// InitializeComponent, from 0 for Common through 4 for After Export. Each opens its
			// matching help section, and any other index shows nothing.
			switch (m_TabControl.SelectedTabPageIndex)
			{
				case 0: Help.ShowHelp(null, "http://gpg4win.sourceforge.net/documentation.html", "profile_editor/the_profile_editor.html#common"); break;
				case 1: Help.ShowHelp(null, "http://gpg4win.sourceforge.net/documentation.html", "profile_editor/the_profile_editor.html#exportname"); break;
				case 2: Help.ShowHelp(null, "http://gpg4win.sourceforge.net/documentation.html", "profile_editor/the_profile_editor.html#compress"); break;
				case 3: Help.ShowHelp(null, "http://gpg4win.sourceforge.net/documentation.html", "profile_editor/the_profile_editor.html#outputfolder"); break;
				case 4: Help.ShowHelp(null, "http://gpg4win.sourceforge.net/documentation.html", "profile_editor/the_profile_editor.html#advanced"); break;
			}
		}

		#endregion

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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileForm));
			this.m_TabControl = new DevExpress.XtraTab.XtraTabControl();
			this.m_TabPage_Common = new DevExpress.XtraTab.XtraTabPage();
			this.m_UC_Common = new ProfileForm_Common();
			this.m_TabPage_ExportName = new DevExpress.XtraTab.XtraTabPage();
			this.m_UC_ExportName = new ProfileForm_ExportName();
			this.m_TabPage_CompressOutput = new DevExpress.XtraTab.XtraTabPage();
			this.m_UC_CompressOutput = new ProfileForm_CompressOutput();
			this.m_TabPage_OutputFolder = new DevExpress.XtraTab.XtraTabPage();
			this.m_UC_OutputFolder = new ProfileForm_OutputFolder();
			this.m_TabPage_AfterExport = new DevExpress.XtraTab.XtraTabPage();
			this.m_UC_AfterExport = new ProfileForm_AfterExport();
			this.m_ButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.m_ButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.m_ButtonHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.m_TabControl)).BeginInit();
			this.m_TabControl.SuspendLayout();
			this.m_TabPage_Common.SuspendLayout();
			this.m_TabPage_ExportName.SuspendLayout();
			this.m_TabPage_CompressOutput.SuspendLayout();
			this.m_TabPage_OutputFolder.SuspendLayout();
			this.m_TabPage_AfterExport.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TabControl
			// 
			this.m_TabControl.Location = new System.Drawing.Point(3, 3);
			this.m_TabControl.Name = "m_TabControl";
			this.m_TabControl.SelectedTabPage = this.m_TabPage_Common;
			this.m_TabControl.Size = new System.Drawing.Size(448, 381);
			this.m_TabControl.TabIndex = 0;
			this.m_TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.m_TabPage_Common,
				this.m_TabPage_ExportName,
				this.m_TabPage_CompressOutput,
				this.m_TabPage_OutputFolder,
				this.m_TabPage_AfterExport});
			this.m_TabControl.Text = "m_TabControl";
			// 
			// m_TabPage_Common
			// 
			this.m_TabPage_Common.Controls.Add(this.m_UC_Common);
			this.m_TabPage_Common.Name = "m_TabPage_Common";
			this.m_TabPage_Common.Size = new System.Drawing.Size(439, 351);
			this.m_TabPage_Common.Text = "Common";
			// 
			// m_UC_Common
			// 
			this.m_UC_Common.Location = new System.Drawing.Point(-3, 0);
			this.m_UC_Common.Name = "m_UC_Common";
			this.m_UC_Common.Size = new System.Drawing.Size(442, 347);
			this.m_UC_Common.TabIndex = 0;
			// 
			// m_TabPage_ExportName
			// 
			this.m_TabPage_ExportName.Controls.Add(this.m_UC_ExportName);
			this.m_TabPage_ExportName.Name = "m_TabPage_ExportName";
			this.m_TabPage_ExportName.Size = new System.Drawing.Size(439, 351);
			this.m_TabPage_ExportName.Text = "Export Name";
			// 
			// m_UC_ExportName
			// 
			this.m_UC_ExportName.Location = new System.Drawing.Point(0, 0);
			this.m_UC_ExportName.Name = "m_UC_ExportName";
			this.m_UC_ExportName.Size = new System.Drawing.Size(442, 347);
			this.m_UC_ExportName.TabIndex = 0;
			// 
			// m_TabPage_CompressOutput
			// 
			this.m_TabPage_CompressOutput.Controls.Add(this.m_UC_CompressOutput);
			this.m_TabPage_CompressOutput.Name = "m_TabPage_CompressOutput";
			this.m_TabPage_CompressOutput.Size = new System.Drawing.Size(439, 351);
			this.m_TabPage_CompressOutput.Text = "Compress Output";
			// 
			// m_UC_CompressOutput
			// 
			this.m_UC_CompressOutput.Location = new System.Drawing.Point(0, 0);
			this.m_UC_CompressOutput.Name = "m_UC_CompressOutput";
			this.m_UC_CompressOutput.Size = new System.Drawing.Size(424, 350);
			this.m_UC_CompressOutput.TabIndex = 0;
			// 
			// m_TabPage_OutputFolder
			// 
			this.m_TabPage_OutputFolder.Controls.Add(this.m_UC_OutputFolder);
			this.m_TabPage_OutputFolder.Name = "m_TabPage_OutputFolder";
			this.m_TabPage_OutputFolder.Size = new System.Drawing.Size(439, 351);
			this.m_TabPage_OutputFolder.Text = "Output Folder";
			// 
			// m_UC_OutputFolder
			// 
			this.m_UC_OutputFolder.Location = new System.Drawing.Point(-3, 0);
			this.m_UC_OutputFolder.Name = "m_UC_OutputFolder";
			this.m_UC_OutputFolder.Size = new System.Drawing.Size(442, 347);
			this.m_UC_OutputFolder.TabIndex = 0;
			// 
			// m_TabPage_AfterExport
			// 
			this.m_TabPage_AfterExport.Controls.Add(this.m_UC_AfterExport);
			this.m_TabPage_AfterExport.Name = "m_TabPage_AfterExport";
			this.m_TabPage_AfterExport.Size = new System.Drawing.Size(439, 351);
			this.m_TabPage_AfterExport.Text = "After Export";
			// 
			// m_UC_AfterExport
			// 
			this.m_UC_AfterExport.Location = new System.Drawing.Point(-3, 0);
			this.m_UC_AfterExport.Name = "m_UC_AfterExport";
			this.m_UC_AfterExport.Size = new System.Drawing.Size(442, 350);
			this.m_UC_AfterExport.TabIndex = 0;
			// 
			// m_ButtonCancel
			// 
			this.m_ButtonCancel.Location = new System.Drawing.Point(354, 390);
			this.m_ButtonCancel.Name = "m_ButtonCancel";
			this.m_ButtonCancel.Size = new System.Drawing.Size(91, 23);
			this.m_ButtonCancel.TabIndex = 1;
			this.m_ButtonCancel.Text = "Cancel";
			this.m_ButtonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// m_ButtonOK
			// 
			this.m_ButtonOK.Location = new System.Drawing.Point(257, 390);
			this.m_ButtonOK.Name = "m_ButtonOK";
			this.m_ButtonOK.Size = new System.Drawing.Size(91, 23);
			this.m_ButtonOK.TabIndex = 2;
			this.m_ButtonOK.Text = "OK";
			this.m_ButtonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// m_ButtonHelp
			// 
			this.m_ButtonHelp.Location = new System.Drawing.Point(7, 390);
			this.m_ButtonHelp.Name = "m_ButtonHelp";
			this.m_ButtonHelp.Size = new System.Drawing.Size(26, 23);
			this.m_ButtonHelp.TabIndex = 3;
			this.m_ButtonHelp.Text = "?";
			this.m_ButtonHelp.Click += new System.EventHandler(this.m_ButtonHelp_Click);
			// 
			// ProfileForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 422);
			this.Controls.Add(this.m_ButtonHelp);
			this.Controls.Add(this.m_ButtonOK);
			this.Controls.Add(this.m_ButtonCancel);
			this.Controls.Add(this.m_TabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProfileForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Export Profile";
			((System.ComponentModel.ISupportInitialize)(this.m_TabControl)).EndInit();
			this.m_TabControl.ResumeLayout(false);
			this.m_TabPage_Common.ResumeLayout(false);
			this.m_TabPage_ExportName.ResumeLayout(false);
			this.m_TabPage_CompressOutput.ResumeLayout(false);
			this.m_TabPage_OutputFolder.ResumeLayout(false);
			this.m_TabPage_AfterExport.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraTab.XtraTabControl m_TabControl;
		private DevExpress.XtraTab.XtraTabPage m_TabPage_Common;
		private DevExpress.XtraTab.XtraTabPage m_TabPage_ExportName;
		private DevExpress.XtraEditors.SimpleButton m_ButtonCancel;
		private DevExpress.XtraEditors.SimpleButton m_ButtonOK;
		private DevExpress.XtraEditors.SimpleButton m_ButtonHelp;
		private DevExpress.XtraTab.XtraTabPage m_TabPage_OutputFolder;
		private DevExpress.XtraTab.XtraTabPage m_TabPage_CompressOutput;
		private DevExpress.XtraTab.XtraTabPage m_TabPage_AfterExport;
		private ProfileForm_Common m_UC_Common;
		private ProfileForm_ExportName m_UC_ExportName;
		private ProfileForm_OutputFolder m_UC_OutputFolder;
		private ProfileForm_CompressOutput m_UC_CompressOutput;
		private ProfileForm_AfterExport m_UC_AfterExport;
	}
}
