/*
 * Shows a small modal dialog while the provider's ProvideReportData runs on a background thread,
 * and updates a label with the record count the provider reports. LoadData creates the form and
 * shows it modally. The Shown handler starts the worker thread, which stores the result or the
 * exception and then queues Close on the UI thread. The volatile loading flag keeps the form open
 * until the worker ends, so closing the window or pressing Cancel only sets the provider's
 * WantAbort. Afterwards LoadData returns null if WantAbort is set, rethrows the stored exception
 * with its original stack, or returns the data.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// Runs ProviderBase.ProvideReportData in the background, showing the records loaded so far and offering to cancel
    /// </summary>
    public class frmProvideReportDataWithProgress : frmBase
    {
        private ProviderBase providerBase;
        private MessageContainer messages;
        /// <summary>
        /// Set by the worker thread and read by FormClosing on the UI thread; volatile makes the
        /// worker's reset to false visible there.
        /// </summary>
        private volatile bool loading;
        private object data;
        private Exception exception;

        private frmProvideReportDataWithProgress(ProviderBase providerBase)
        {
            InitializeComponent();
            this.providerBase = providerBase;
            messages = new MessageContainer();
            lblProgress.Text = messages.MsgLoadingData(0);
            btnCancel.Text = messages.WordCancel;
        }

        private void frmProvideReportDataWithProgress_Shown(object sender, EventArgs e)
        {
            providerBase.WantAbort = false;
            loading = true;
            new Thread(() =>
            {
                try
                {
                    data = providerBase.ProvideReportData(ProgressCallback);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
                loading = false;
                // By the time Close runs on the UI thread, loading is already false, so
                // FormClosing lets it through.
                BeginInvoke(new Action(Close));
            }) { IsBackground = true }.Start();
        }

        private void ProgressCallback(ProviderBase sender, long recordCount)
        {
            // Runs on the worker thread; BeginInvoke queues the label update on the UI thread and
            // does not wait for it.
            BeginInvoke(new Action(() => lblProgress.Text = messages.MsgLoadingData(recordCount)));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            providerBase.WantAbort = true;
            btnCancel.Enabled = false;
        }

        private void frmProvideReportDataWithProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (loading)
            {
                // closing the window means cancelling; it closes when the provider has returned
                btnCancel_Click(sender, e);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Provides the report data of providerBase; null if the user cancelled. Exceptions of the provider are passed on.
        /// </summary>
        public static object LoadData(ProviderBase providerBase)
        {
            using (frmProvideReportDataWithProgress frm = new frmProvideReportDataWithProgress(providerBase))
            {
                frm.ShowDialog();
                // A cancel takes precedence: if WantAbort was set, any data or exception from a
                // provider that finished anyway is discarded.
                if (providerBase.WantAbort)
                {
                    return null;
                }
                if (frm.exception != null)
                {
                    ExceptionDispatchInfo.Capture(frm.exception).Throw();
                }
                return frm.data;
            }
        }

        private void InitializeComponent()
        {
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(12, 12);
            this.lblProgress.Name = "lblProgress";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 18);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmProvideReportDataWithProgress
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 97);
            this.ControlBox = false;
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmProvideReportDataWithProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.frmProvideReportDataWithProgress_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProvideReportDataWithProgress_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
