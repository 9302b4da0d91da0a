/*
 * Shows a single shared progress window driven by Session's ProcessLoop event. Register subscribes
 * the static handler. The handler creates the form on first use, shows and updates it while
 * Current differs from Count, and hides it when the two match. A Cancel click sets a static flag
 * that the next progress event hands back through Cancel and then clears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MessageCenter
{
    public class ProgressDialog : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton button1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        private IContainer components = null;

        public ProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One form and one flag serve every task, because both the handler and the button work
        /// through these statics.
        /// </summary>
        private static ProgressDialog progress = null;
        private static bool m_cancel = false;

        public static void Register()
        {
            Session.Instance.ProcessLoop += new ProcessEventHandler(ProcessLoop);
        }

        public static void Terminate()
        {
            if(null != progress)
            {
                progress.Hide();
            }
        }

        private static void ProcessLoop(object sender, ProcessLoopEventArgs e)
        {
            if (null == progress)
            {
                progress = new ProgressDialog();
            }

            // Current equal to Count marks the end of a task; for example, step 10 of 10 hides the
            // window.
            if (e.Current == e.Count)
            {
                progress.Hide();
            }
            else
            {
                if (!progress.Visible)
                {
                    progress.Show();
                }

                progress.progressBarControl1.Properties.Maximum = e.Count;
                progress.progressBarControl1.Position = e.Current;
                progress.labelControl2.Text = e.StepDesc;
                progress.labelControl1.Text = e.TaskDesc;
            }
            progress.Refresh();
            // The flag is reported once and then reset, so a click cancels only the step that
            // reads it.
            e.Cancel = m_cancel;
            m_cancel = false;
            // Pumps pending window messages so the Cancel button can be clicked while the task
            // runs on the same thread.
            System.Windows.Forms.Application.DoEvents();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            m_cancel = true;
            progress.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.button1.Location = new System.Drawing.Point(255, 83);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Cancel";
            this.button1.Click += new EventHandler(button1_Click);
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(12, 59);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(338, 18);
            this.progressBarControl1.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(12, 36);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(338, 13);
            this.labelControl2.TabIndex = 8;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(338, 13);
            this.labelControl1.TabIndex = 7;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 118);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Task in progress";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
