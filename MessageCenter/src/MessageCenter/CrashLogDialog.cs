/*
 * Modal error-report dialog created only by the static Show, which fills it with the session log
 * and returns whether the send box stayed checked.
 */
using System;
using System.Windows.Forms;

namespace MessageCenter
{
    public partial class CrashLogDialog : Form
    {
        private CrashLogDialog()
        {
            InitializeComponent();
        }

        void CrashLogDialog_Load(object sender, EventArgs e)
        {

        }

        static object showLock = new object();
        public static void Show(out bool tosendreport)
        {
            // The lock lets only one thread show the dialog at a time; others wait until it
            // closes.
            lock (showLock)
            {
                CrashLogDialog form = new CrashLogDialog();
                form.rtbReport.Text = Session.Instance.LogReport.ToString();
                // The send checkbox is disabled when IsCreateNewMAPISession is true, leaving its
                // default checked state in place.
                form.cbSendReport.Enabled = !Session.Instance.IsCreateNewMAPISession;
                form.ShowDialog();
                tosendreport = form.IsSendReportError;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        public bool IsSendReportError { get { return this.cbSendReport.Checked; } }
    }
}
