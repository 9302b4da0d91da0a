/*
 * Edits the after-export options of an ExportProfile. These cover removing source messages with
 * optional confirmation and running a shell command, each for single and group exports, plus
 * opening the destination folder and printing. Deploy copies the profile's values into the check
 * boxes and text fields, then sets which dependent controls are enabled, and Apply copies the
 * control values back. The parent ProfileForm calls Prepare once, Deploy each time it opens and
 * Apply only when OK is pressed, so edits stay in the controls until then.
 */
using System;
using System.Windows.Forms;
using MessageCenter;

namespace MessageExport.Forms
{
	public partial class ProfileForm_AfterExport : UserControl, IProfileFormTab
	{
		/// <summary>
		/// Set by Deploy. Apply writes into this same object, so Deploy must run before Apply.
		/// </summary>
		private ExportProfile m_Profile;

		public ProfileForm_AfterExport()
		{
			InitializeComponent();
		}

		public void Deploy(ExportProfile _profile)
		{
			m_Profile = _profile;

			Deploy_UIActivation();
			Deploy_UIValidation();
		}

		public void Prepare()
		{
			Prepare_UIActivation();
		}

		public void Apply()
		{
			Apply_UIFilling();
		}

		private void Prepare_UIActivation()
		{
		}

		private void Deploy_UIActivation()
		{
			// Assigning Checked below fires the CheckedChanged handlers when the value changes.
			// Validation may therefore run while only some controls are loaded.
			ProfileForm._isloading = true;

			m_Check_DelMsgSrc_Single.Checked = m_Profile.IsOnAfterExportEachRemoveSrcMsg;
			m_Check_Ask_Single.Checked = m_Profile.IsOnAfterExportEachAsk;

			// MM_SHELLCMD
			m_Check_ShellCmd_Export_Single.Checked = m_Profile.IsOnAfterExportEach;
			m_TextEdit_ShellCmd_Export_Single.Text = m_Profile.OnAfterExportEachShellCommand;

			m_Check_DelMsgSrc_Group.Checked = m_Profile.IsOnAfterExportAllRemoveSrcMsg;
			m_Check_Ask_Group.Checked = m_Profile.IsOnAfterExportAllAsk;

			//Group Folder
			m_Check_OpenDestinationFolder.Checked = m_Profile.IsOpenDestinationFolder;

			// MM_PRINT_GROUP
			m_Check_Print_Group.Checked = m_Profile.IsOnAfterExportAllPrint;

			// MM_SHELLCMD_GROUP
			m_Check_ShellCmd_Export_All.Checked = m_Profile.IsOnAfterExportAll;
			m_TextEdit_ShellCmd_Export_All.Text = m_Profile.OnAfterExportAllShellCommand;

			ProfileForm._isloading = false;
		}

		/// <summary>
		/// Each profile field is written from the control that Deploy_UIActivation filled from it,
		/// so a new option needs a matching line in both methods.
		/// </summary>
		private void Apply_UIFilling()
		{
			m_Profile.IsOnAfterExportEachRemoveSrcMsg = m_Check_DelMsgSrc_Single.Checked;
			m_Profile.IsOnAfterExportEachAsk = m_Check_Ask_Single.Checked;

			// MM_SHELLCMD
			m_Profile.IsOnAfterExportEach = m_Check_ShellCmd_Export_Single.Checked;
			m_Profile.OnAfterExportEachShellCommand = m_TextEdit_ShellCmd_Export_Single.Text;

			m_Profile.IsOnAfterExportAllRemoveSrcMsg = m_Check_DelMsgSrc_Group.Checked;
			m_Profile.IsOnAfterExportAllAsk = m_Check_Ask_Group.Checked;

			m_Profile.IsOnAfterExportAll = m_Check_ShellCmd_Export_All.Checked;
			m_Profile.OnAfterExportAllShellCommand = m_TextEdit_ShellCmd_Export_All.Text;

			// MM_PRINT_GROUP
			m_Profile.IsOnAfterExportAllPrint = m_Check_Print_Group.Checked;

			// Open destination folder
			m_Profile.IsOpenDestinationFolder = m_Check_OpenDestinationFolder.Checked;
		}

		/// <summary>
		/// Each dependent control is enabled only while its controlling box is checked: the
		/// confirmation boxes follow the remove boxes, and the command fields follow the
		/// shell-command boxes. Deploy calls this again because CheckedChanged fires only on a
		/// change. For example, on first load a false flag raises no event, and its text field
		/// would otherwise stay enabled by default.
		/// </summary>
		void Deploy_UIValidation()
		{
			m_Check_Ask_Single.Enabled = m_Check_DelMsgSrc_Single.Checked;

			m_Check_Ask_Group.Enabled = m_Check_DelMsgSrc_Group.Checked;

			m_TextEdit_ShellCmd_Export_Single.Enabled = m_Check_ShellCmd_Export_Single.Checked;
			m_TextEdit_ShellCmd_Export_All.Enabled = m_Check_ShellCmd_Export_All.Checked;
		}

		#region VALUE CHANGE EVENT HANDLERS	-------------------------

		/// <summary>
		/// Every handler reruns the whole enable pass rather than updating one control, so any box
		/// can share the same logic.
		/// </summary>
		void m_Check_OpenDestinationFolder_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Deploy_UIValidation();
		}

		void m_Check_DelMsgSrc_Single_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Deploy_UIValidation();
		}

		void m_Check_Ask_Single_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Deploy_UIValidation();
		}

		void Check_DelMsgSrc_Group_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Deploy_UIValidation();
		}

		void m_Check_Ask_Group_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Deploy_UIValidation();
		}

		void Check_ShellCmd_Export_All_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Deploy_UIValidation();
		}

		void m_Check_ShellCmd_Export_Single_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Deploy_UIValidation();
		}

		#endregion
	}
}
