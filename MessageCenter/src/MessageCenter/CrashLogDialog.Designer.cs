namespace MessageCenter
{
    partial class CrashLogDialog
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

        private void InitializeComponent()
        {
            this.cbSendReport = new System.Windows.Forms.CheckBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.rtbReport = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // cbSendReport
            // 
            this.cbSendReport.AutoSize = true;
            this.cbSendReport.Checked = true;
            this.cbSendReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSendReport.Location = new System.Drawing.Point(7, 246);
            this.cbSendReport.Name = "cbSendReport";
            this.cbSendReport.Size = new System.Drawing.Size(125, 17);
            this.cbSendReport.TabIndex = 1;
            this.cbSendReport.Text = "Send error report";
            this.cbSendReport.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(469, 242);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // rtbReport
            // 
            this.rtbReport.Location = new System.Drawing.Point(7, 3);
            this.rtbReport.Name = "rtbReport";
            this.rtbReport.ReadOnly = true;
            this.rtbReport.Size = new System.Drawing.Size(537, 233);
            this.rtbReport.TabIndex = 3;
            this.rtbReport.Text = string.Empty;
            // 
            // CrashLogDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 271);
            this.Controls.Add(this.rtbReport);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.cbSendReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrashLogDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error Report";
            this.Load += new System.EventHandler(this.CrashLogDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbSendReport;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.RichTextBox rtbReport;
    }
}
