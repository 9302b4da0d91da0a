/*
 * Shows a fixed, centred dialog with no control box, holding a message, an image, a link and two
 * buttons. The first button closes it with OK and is the accept button. The second closes it with
 * Ignore and is the cancel button, so callers read DialogResult to tell the two apart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MessageExport.Properties;

namespace MessageExport.Forms
{
    public class TrialExpiredDialog : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private SimpleButton buttonHelp;
        private SimpleButton buttonBuy;
        private LabelControl labelControl1;
        private PictureEdit pictureEdit1;
        private LinkLabel linkLabel;

        public TrialExpiredDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialExpiredDialog));
            this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonBuy = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonHelp.Location = new System.Drawing.Point(35, 101);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(128, 23);
            this.buttonHelp.TabIndex = 1;
            this.buttonHelp.Text = "How to buy a license";
            // 
            // buttonBuy
            // 
            this.buttonBuy.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.buttonBuy.Location = new System.Drawing.Point(196, 101);
            this.buttonBuy.Name = "buttonBuy";
            this.buttonBuy.Size = new System.Drawing.Size(128, 23);
            this.buttonBuy.TabIndex = 2;
            this.buttonBuy.Text = "MessageExport";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(104, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(220, 26);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "The free evaluation period of this software has expired.";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = ((object)(resources.GetObject("pictureEdit1.EditValue")));
            this.pictureEdit1.Location = new System.Drawing.Point(23, 12);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.ShowToolTips = false;
            this.pictureEdit1.Size = new System.Drawing.Size(42, 42);
            this.pictureEdit1.TabIndex = 8;
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 32);
            this.linkLabel.Location = new System.Drawing.Point(101, 64);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(160, 13);
            this.linkLabel.TabIndex = 9;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Buy MessageExport             $49.95";
            this.linkLabel.Links[0].Start = 0;
            this.linkLabel.Links[0].Length = 32;
            this.linkLabel.Links[0].LinkData = "AppearanceObject.Font.Bold";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // TrialExpiredDialog
            // 
            this.AcceptButton = this.buttonHelp;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonBuy;
            this.ClientSize = new System.Drawing.Size(363, 138);
            this.ControlBox = false;
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.buttonHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrialExpiredDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageExport";
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.linkLabel.Links[0].Visited = true;
            string url = this.linkLabel.Links[0].LinkData as string;
            if (url != null && url.StartsWith("http://"))
                System.Diagnostics.Process.Start(url);

        }
    }
}
