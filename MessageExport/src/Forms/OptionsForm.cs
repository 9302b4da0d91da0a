using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MessageCenter;
using MessageCenter.LogicProtect.License;

namespace MessageExport.Forms
{
    public class OptionsForm : DevExpress.XtraEditors.XtraForm
    {
        private OptionsForm()
        {
            InitializeComponent();
        }

        public static void Display()
        {
            using (OptionsForm form = new OptionsForm())
            {
                form.DeployProfiles();
                form.m_TextSerial.Text = Helper.loadSerial();
                form.DeployRegistration();
                form.ShowDialog();
            }
        }

        private void DeployProfiles()
        {
            m_ListProfiles.Items.Clear();
            m_ListProfiles.Items.AddRange(Context.Instance.Profiles.ToStringArray(false));
        }

        private void DeployRegistration()
        {
            if (Helper.IsActivated())
                m_LabelTrial.Text = "MessageExport is registered.";
            else
                m_LabelTrial.Text = "Evaluation version: " + Helper.DaysLeft() + " days left.";
        }

        // the same check as the toolbar's editor button: no editor once the trial has expired
        private static bool TrialExpired()
        {
            if (Helper.IsValid())
                return false;
            using (TrialExpiredDialog d = new TrialExpiredDialog())
                d.ShowDialog();
            return true;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (TrialExpired())
                return;
            ExportProfile profile = new ExportProfile();
            if (DialogResult.OK == ProfileForm.Show(profile))
            {
                Context.Instance.Profiles.Add(profile);
                Context.Instance.Profiles.Active = profile.Name;
                Context.Instance.Profiles.Save();
                DeployProfiles();
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (TrialExpired())
                return;
            ExportProfile profile = Context.Instance.Profiles.Item(m_ListProfiles.SelectedItem as string);
            if (profile != null && DialogResult.OK == ProfileForm.Show(profile))
            {
                Context.Instance.Profiles.Save();
                DeployProfiles();
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (m_ListProfiles.SelectedItem != null)
            {
                Context.Instance.Profiles.Remove((string)m_ListProfiles.SelectedItem);
                Context.Instance.Profiles.Save();
                DeployProfiles();
            }
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            Helper.storeSerial(m_TextSerial.Text);
            Helper.Activate(m_TextSerial.Text, string.Empty, true);
            DeployRegistration();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.m_TabPage_Profiles = new DevExpress.XtraTab.XtraTabPage();
            this.m_ListProfiles = new DevExpress.XtraEditors.ListBoxControl();
            this.m_ButtonNew = new DevExpress.XtraEditors.SimpleButton();
            this.m_ButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.m_ButtonRemove = new DevExpress.XtraEditors.SimpleButton();
            this.m_TabPage_Registration = new DevExpress.XtraTab.XtraTabPage();
            this.m_LabelSerial = new DevExpress.XtraEditors.LabelControl();
            this.m_TextSerial = new DevExpress.XtraEditors.TextEdit();
            this.m_ButtonRegister = new DevExpress.XtraEditors.SimpleButton();
            this.m_LabelTrial = new DevExpress.XtraEditors.LabelControl();
            this.m_ButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.m_TabControl.SuspendLayout();
            this.m_TabPage_Profiles.SuspendLayout();
            this.m_TabPage_Registration.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabControl
            // 
            this.m_TabControl.Location = new System.Drawing.Point(3, 3);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.Size = new System.Drawing.Size(344, 262);
            this.m_TabControl.TabIndex = 0;
            this.m_TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.m_TabPage_Profiles,
                this.m_TabPage_Registration});
            // 
            // m_TabPage_Profiles
            // 
            this.m_TabPage_Profiles.Controls.Add(this.m_ListProfiles);
            this.m_TabPage_Profiles.Controls.Add(this.m_ButtonNew);
            this.m_TabPage_Profiles.Controls.Add(this.m_ButtonEdit);
            this.m_TabPage_Profiles.Controls.Add(this.m_ButtonRemove);
            this.m_TabPage_Profiles.Name = "m_TabPage_Profiles";
            this.m_TabPage_Profiles.Text = "Profiles";
            // 
            // m_ListProfiles
            // 
            this.m_ListProfiles.Location = new System.Drawing.Point(8, 8);
            this.m_ListProfiles.Name = "m_ListProfiles";
            this.m_ListProfiles.Size = new System.Drawing.Size(236, 215);
            this.m_ListProfiles.TabIndex = 0;
            // 
            // m_ButtonNew
            // 
            this.m_ButtonNew.Location = new System.Drawing.Point(252, 8);
            this.m_ButtonNew.Name = "m_ButtonNew";
            this.m_ButtonNew.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonNew.TabIndex = 1;
            this.m_ButtonNew.Text = "New...";
            this.m_ButtonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // m_ButtonEdit
            // 
            this.m_ButtonEdit.Location = new System.Drawing.Point(252, 37);
            this.m_ButtonEdit.Name = "m_ButtonEdit";
            this.m_ButtonEdit.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonEdit.TabIndex = 2;
            this.m_ButtonEdit.Text = "Edit...";
            this.m_ButtonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // m_ButtonRemove
            // 
            this.m_ButtonRemove.Location = new System.Drawing.Point(252, 66);
            this.m_ButtonRemove.Name = "m_ButtonRemove";
            this.m_ButtonRemove.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonRemove.TabIndex = 3;
            this.m_ButtonRemove.Text = "Remove";
            this.m_ButtonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // m_TabPage_Registration
            // 
            this.m_TabPage_Registration.Controls.Add(this.m_LabelSerial);
            this.m_TabPage_Registration.Controls.Add(this.m_TextSerial);
            this.m_TabPage_Registration.Controls.Add(this.m_ButtonRegister);
            this.m_TabPage_Registration.Controls.Add(this.m_LabelTrial);
            this.m_TabPage_Registration.Name = "m_TabPage_Registration";
            this.m_TabPage_Registration.Text = "Registration";
            // 
            // m_LabelSerial
            // 
            this.m_LabelSerial.Location = new System.Drawing.Point(8, 12);
            this.m_LabelSerial.Name = "m_LabelSerial";
            this.m_LabelSerial.Size = new System.Drawing.Size(100, 13);
            this.m_LabelSerial.TabIndex = 0;
            this.m_LabelSerial.Text = "Serial number:";
            // 
            // m_TextSerial
            // 
            this.m_TextSerial.Location = new System.Drawing.Point(8, 30);
            this.m_TextSerial.Name = "m_TextSerial";
            this.m_TextSerial.Size = new System.Drawing.Size(319, 20);
            this.m_TextSerial.TabIndex = 1;
            // 
            // m_ButtonRegister
            // 
            this.m_ButtonRegister.Location = new System.Drawing.Point(252, 56);
            this.m_ButtonRegister.Name = "m_ButtonRegister";
            this.m_ButtonRegister.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonRegister.TabIndex = 2;
            this.m_ButtonRegister.Text = "Register";
            this.m_ButtonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // m_LabelTrial
            // 
            this.m_LabelTrial.Location = new System.Drawing.Point(8, 95);
            this.m_LabelTrial.Name = "m_LabelTrial";
            this.m_LabelTrial.Size = new System.Drawing.Size(319, 13);
            this.m_LabelTrial.TabIndex = 3;
            // 
            // m_ButtonClose
            // 
            this.m_ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonClose.Location = new System.Drawing.Point(256, 271);
            this.m_ButtonClose.Name = "m_ButtonClose";
            this.m_ButtonClose.Size = new System.Drawing.Size(91, 23);
            this.m_ButtonClose.TabIndex = 1;
            this.m_ButtonClose.Text = "Close";
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonClose;
            this.ClientSize = new System.Drawing.Size(350, 300);
            this.Controls.Add(this.m_ButtonClose);
            this.Controls.Add(this.m_TabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message Export Options";
            this.m_TabControl.ResumeLayout(false);
            this.m_TabPage_Profiles.ResumeLayout(false);
            this.m_TabPage_Registration.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl m_TabControl;
        private DevExpress.XtraTab.XtraTabPage m_TabPage_Profiles;
        private DevExpress.XtraEditors.ListBoxControl m_ListProfiles;
        private DevExpress.XtraEditors.SimpleButton m_ButtonNew;
        private DevExpress.XtraEditors.SimpleButton m_ButtonEdit;
        private DevExpress.XtraEditors.SimpleButton m_ButtonRemove;
        private DevExpress.XtraTab.XtraTabPage m_TabPage_Registration;
        private DevExpress.XtraEditors.LabelControl m_LabelSerial;
        private DevExpress.XtraEditors.TextEdit m_TextSerial;
        private DevExpress.XtraEditors.SimpleButton m_ButtonRegister;
        private DevExpress.XtraEditors.LabelControl m_LabelTrial;
        private DevExpress.XtraEditors.SimpleButton m_ButtonClose;
    }
}
