/*
 * Edits a profile's archive settings: the host calls Prepare to fill the compression-level list,
 * Deploy to bind a profile and copy its CompressOutput values into the controls, and Apply to
 * write them back. The three method radios and the two existing-file radios are read-only, so the
 * click handlers set their checked state by hand and then rerun ChangeControlsState. That method
 * enables or disables the dependent controls and raises the static EventArchiveSpecified each time
 * the state changes. LoadSettings raises ProfileForm._isloading while it replays the saved choice
 * through the same click handlers.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MessageCenter.Helpers;

#endregion

namespace MessageExport.Forms
{
    public partial class ProfileForm_CompressOutput : UserControl, IProfileFormTab
    {
        /// <summary>
        /// Set by Deploy; LoadSettings and SaveSettings both read and write its CompressOutput, so
        /// Deploy must run before Apply.
        /// </summary>
        private MessageCenter.ExportProfile _profile;

        public ProfileForm_CompressOutput()
        {
            InitializeComponent();
        }

        #region - ArchiveSpecified Event -

        /// <summary>
        /// Static, so every subscriber hears from every instance of this tab; the argument is true
        /// only when the all-in-one archive radio is checked.
        /// </summary>
        public static event ArchiveSpecifiedHandler EventArchiveSpecified;

        #endregion

        #region - Public Methods -

        /// <summary>
        /// Loads the controls from the profile, then recomputes enabled states, which also raises
        /// EventArchiveSpecified once more.
        /// </summary>
        public void Deploy(MessageCenter.ExportProfile _profile)
        {
            this._profile = _profile;

            LoadSettings();
            ChangeControlsState();
        }

        /// <summary>
        /// Must run before Deploy, because LoadSettings selects a level by index into the items
        /// added here.
        /// </summary>
        public void Prepare()
        {
            FillCompressLevelOptions();
        }

        public void Apply()
        {
            SaveSettings();
        }

        /// <summary>
        /// Called after every state change in ChangeControlsState, not only on user clicks.
        /// </summary>
        public void FireEvent()
        {
            if (EventArchiveSpecified != null)
            {
                EventArchiveSpecified(radio_CompressFolder.Checked);
            }
        }

        #endregion

        #region - Private -

        /// <summary>
        /// Clears first so calling Prepare repeatedly does not duplicate entries; the items are the
        /// description strings of ZipCompressLevel, which SaveSettings turns back into the enum.
        /// </summary>
        private void FillCompressLevelOptions()
        {
            comboboxedit_CompressLevel.Properties.Items.Clear();
            this.comboboxedit_CompressLevel.Properties.Items.AddRange(MessageCenter.Helpers.EnumHelper.ToDescriptionList(typeof(MessageCenter.ZipCompressLevel)).ToArray());
        }

        private void LoadSettings()
        {
            // Shared flag on ProfileForm, set for the whole load so handlers fired by the
            // assignments below can tell a load from a user edit.
            ProfileForm._isloading    = true;

            // Index comes from the level's position in ZipCompressLevel, matching the order
            // FillCompressLevelOptions added the descriptions.
            comboboxedit_CompressLevel.SelectedIndex                                             = MessageCenter.Helpers.EnumHelper.GetIndexOfType(typeof(MessageCenter.ZipCompressLevel), _profile.CompressOutput.Level);
            checkedit_ProtectWithPassword.Checked                                                = _profile.CompressOutput.IsProtected; //Password Protected
            checkedit_AskForUserChoose.Checked                                        = _profile.CompressOutput.AskForOverwrite;
            textedit_ArchivePassword.Text                                                = _profile.CompressOutput.Password;
            textedit_PredefinedFileName.Text                                        = _profile.CompressOutput.PredefinedFileName;

            // Replays the saved method through the click handlers with null arguments, so the
            // radios and enabled states end up as if the user had clicked them.
            switch (_profile.CompressOutput.CompressMethod)
            {
                case MessageCenter.CompressZipMethod.DoNotCompress:
                    radio_AutomaticalyCompress_Click(null, null);
                    break;
                case MessageCenter.CompressZipMethod.InSeparatedArchive:
                    radio_CompressEach_Click(null, null);
                    break;
                case MessageCenter.CompressZipMethod.AllInOneArchive:
                    // For an all-in-one archive the folder radio is applied first, which enables
                    // the existing-file radios before one of them is chosen.
                    if (_profile.CompressOutput.OverwriteExistedFiles)
                    {
                        radio_CompressFolder_Click(null, null);
                        radio_OverwriteExisting_Click(null, null);
                    }
                    else
                    {
                        radio_CompressFolder_Click(null, null);
                        radio_RenameIfExisted_Click(null, null);
                    }
                    break;
                default:
                    throw new IndexOutOfRangeException("Compress method does not exist for index");
            }

            ProfileForm._isloading = false;
        }

        /// <summary>
        /// Reads the controls back into the profile; a level must be selected, since SelectedItem
        /// is converted with ToString.
        /// </summary>
        private void SaveSettings()
        {
            //General profile properties
            _profile.CompressOutput.IsProtected                                        = checkedit_ProtectWithPassword.Checked;
            _profile.CompressOutput.AskForOverwrite                                = checkedit_AskForUserChoose.Checked;
            _profile.CompressOutput.Password                                        = textedit_ArchivePassword.Text;
            if (radio_AutomaticalyCompress.Checked)
            {
                _profile.CompressOutput.CompressMethod = MessageCenter.CompressZipMethod.DoNotCompress;
            }
            else if (radio_CompressEach.Checked)
            {
                _profile.CompressOutput.CompressMethod = MessageCenter.CompressZipMethod.InSeparatedArchive;
            }
            else
            {
                // An all-in-one archive needs a file name; with an empty box the method is saved
                // as DoNotCompress and the empty name is stored.
                if (textedit_PredefinedFileName.Text != string.Empty)
                {
                    _profile.CompressOutput.CompressMethod = MessageCenter.CompressZipMethod.AllInOneArchive;
                    // First pass covers the whole path: the invalid path characters plus '*' are
                    // handed to ValidateName with '_' as the replacement character.
                    var _invalidPathChars = new string(Path.GetInvalidPathChars()) + '*';
                    _profile.CompressOutput.PredefinedFileName = MessageCenter.Helpers.ExportProfileHelper.ValidateName(textedit_PredefinedFileName.Text, _invalidPathChars.ToCharArray(), '_');
                    try
                    {
                        // Second pass only touches the file-name part with the stricter invalid
                        // file-name set, so directory separators and the drive part stay as they
                        // are.
                        _invalidPathChars = new string(Path.GetInvalidFileNameChars());
                        // For a bare name such as "report.zip" GetDirectoryName gives an empty
                        // string and Combine returns the cleaned name alone; if either Path call
                        // throws, the empty catch keeps the first-pass result.
                        _profile.CompressOutput.PredefinedFileName = Path.Combine(Path.GetDirectoryName(_profile.CompressOutput.PredefinedFileName), MessageCenter.Helpers.ExportProfileHelper.ValidateName(Path.GetFileName(_profile.CompressOutput.PredefinedFileName), _invalidPathChars.ToCharArray(), '_'));
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    _profile.CompressOutput.PredefinedFileName = textedit_PredefinedFileName.Text;
                    _profile.CompressOutput.CompressMethod     = MessageCenter.CompressZipMethod.DoNotCompress;
                }
            }
            // Saved from the radio whatever method was chosen, so a disabled but checked overwrite
            // radio still sets this to true.
            _profile.CompressOutput.OverwriteExistedFiles            = radio_OverwriteExisting.Checked;
            _profile.CompressOutput.Level                            = (MessageCenter.ZipCompressLevel)
                                                                       MessageCenter.Helpers.EnumHelper.ParseDescription(
                                                                       typeof(MessageCenter.ZipCompressLevel),
                                                                       comboboxedit_CompressLevel.SelectedItem.ToString());
        }

        /// <summary>
        /// Order matters: each group reads the Enabled values set by the lines above it, so
        /// enabling runs as a cascade from method to file options and from level to password.
        /// </summary>
        private void ChangeControlsState()
        {
            //Compress Folder
            radio_RenameIfExisted.Enabled                         = (radio_CompressFolder.Enabled && radio_CompressFolder.Checked);
            radio_OverwriteExisting.Enabled                     = (radio_CompressFolder.Enabled && radio_CompressFolder.Checked);
            textedit_PredefinedFileName.Enabled                 = (radio_CompressFolder.Enabled && radio_CompressFolder.Checked);

            //Overwrite
            simplebutton_ChooseFileName.Enabled                    = textedit_PredefinedFileName.Enabled;
            // Asking about overwrite is available only when the all-in-one archive is chosen and
            // overwrite is selected.
            checkedit_AskForUserChoose.Enabled                  = (radio_OverwriteExisting.Enabled && radio_OverwriteExisting.Checked);

            //Exported Outputs
            comboboxedit_CompressLevel.Enabled                  = (!radio_AutomaticalyCompress.Checked);

            //Options
            checkedit_ProtectWithPassword.Enabled                 = (comboboxedit_CompressLevel.Enabled);
            // Example: choosing DoNotCompress disables the level box, which disables the password
            // check box and therefore the password field, even if protection stays checked.
            textedit_ArchivePassword.Enabled                     = (checkedit_ProtectWithPassword.Enabled && checkedit_ProtectWithPassword.Checked);

            FireEvent();
        }

        #endregion

        #region - Event Handlers -

        /// <summary>
        /// The radios are read-only, so each handler sets its own group by hand: one method
        /// checked, the other two cleared.
        /// </summary>
        private void radio_AutomaticalyCompress_Click(object sender, EventArgs e)
        {
            radio_AutomaticalyCompress.Checked  = true;
            radio_CompressEach.Checked          = false;
            radio_CompressFolder.Checked        = false;
            ChangeControlsState();
        }

        private void radio_CompressEach_Click(object sender, EventArgs e)
        {
            radio_CompressEach.Checked          = true;
            radio_AutomaticalyCompress.Checked  = false;
            radio_CompressFolder.Checked        = false;
            ChangeControlsState();
        }

        private void radio_CompressFolder_Click(object sender, EventArgs e)
        {
            radio_CompressFolder.Checked        = true;
            radio_CompressEach.Checked          = false;
            radio_AutomaticalyCompress.Checked  = false;
            ChangeControlsState();
        }

        /// <summary>
        /// Only flips the pair of existing-file radios; the method radios are left untouched.
        /// </summary>
        private void radio_RenameIfExisted_Click(object sender, EventArgs e)
        {
            radio_RenameIfExisted.Checked       = true;
            radio_OverwriteExisting.Checked     = false;
            ChangeControlsState();
        }

        private void radio_OverwriteExisting_Click(object sender, EventArgs e)
        {
            radio_OverwriteExisting.Checked     = true;
            radio_RenameIfExisted.Checked       = false;
            ChangeControlsState();
        }

        /// <summary>
        /// Also runs when LoadSettings assigns Checked, so the password field state follows the
        /// loaded value.
        /// </summary>
        private void checkedit_ProtectWithPassword_CheckedChanged(object sender, EventArgs e)
        {
            ChangeControlsState();
        }

        private void simplebutton_ChooseFileName_Click(object sender, EventArgs e)
        {
            // Title and filter come from UI strings; the chosen path goes into the text box only
            // on OK, and SaveSettings sanitizes it later.
            SaveFileDialog _savedialog = new SaveFileDialog();
            _savedialog.Title          = Declarations.SDK.GetUIString("UI.Forms.ProfileForm_CompressOutput.simplebutton_ChooseFileName.SaveFileDialog.Title");
            _savedialog.Filter         = Declarations.SDK.GetUIString("UI.Forms.ProfileForm_CompressOutput.simplebutton_ChooseFileName.SaveFileDialog.Filter");
            if (DialogResult.OK == _savedialog.ShowDialog())
            {
                textedit_PredefinedFileName.Text  = _savedialog.FileName;
            }
        }

        #endregion
    }
}
