/*
 * Shows a modal licence dialog whose state line depends on the licd code and helps the user build
 * an activation or trial-extension request. Show stores printableElements and reportElementType on
 * the form, and the button handlers later pass them to GetTextElement. PrepareRequest puts the
 * request mail body into the read-only text box and onto the clipboard. It can then open the mail
 * client with only a subject and a note to paste from the clipboard.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportingBase;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// Shows the licence state and prepares the e-mail requests for a licence activation or a trial extension
    /// </summary>
    public class frmLic : frmBase
    {
        private const string RequestEmailAddress = "info@vendor.example";
        private MessageContainer messages;
        private PrintableElements printableElements;
        private PrintableElements.ReportElementType reportElementType;

        private frmLic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog for the result licd of PrintableElements.GetElementCount (days remaining, or below 0: no licence / trial expired)
        /// </summary>
        public static void Show(int licd, PrintableElements printableElements, PrintableElements.ReportElementType reportElementType)
        {
            // The object initializer sets the fields after the constructor but before ShowDialog,
            // so they are in place before any click handler runs.
            using (frmLic frm = new frmLic { printableElements = printableElements, reportElementType = reportElementType, messages = new MessageContainer() })
            {
                frm.Text = frm.messages.WordLicense;
                // A positive licd gives the days-remaining text, e.g. 5 gives MsgDaysRemaining(5).
                // A licd of -2 gives the trial-expired text, and 0 or any other value gives the
                // no-valid-licence text.
                frm.lblState.Text = licd > 0 ? frm.messages.MsgDaysRemaining(licd) : licd == -2 ? frm.messages.MsgTrialExpired : frm.messages.MsgNoValidLicense;
                frm.lblLicenseCode.Text = frm.messages.WordLicenseCode;
                frm.btnRequestActivation.Text = frm.messages.MsgRequestActivation;
                frm.btnRequestTrialExtension.Text = frm.messages.MsgRequestTrialExtension;
                frm.btnClose.Text = frm.messages.WordClose;
                frm.ShowDialog();
            }
        }

        private void btnRequestActivation_Click(object sender, EventArgs e)
        {
            PrepareRequest(false);
        }

        private void btnRequestTrialExtension_Click(object sender, EventArgs e)
        {
            // A trial extension needs the user to confirm with Yes first; an activation request
            // does not ask.
            if (MessageBox.Show(messages.MsgAskForTrialExtension, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                PrepareRequest(true);
            }
        }

        private void PrepareRequest(bool trialExtension)
        {
            string requestCode;
            try
            {
                requestCode = printableElements.GetTextElement(reportElementType, trialExtension);
            }
            catch (Exception ex)
            {
                // If the request code cannot be built, the error is shown in the text box and
                // nothing reaches the clipboard or the mail client.
                txtRequest.Text = messages.WordError + ": " + ex.Message;
                return;
            }

            string subject = trialExtension ? messages.MsgEmailSubjectTrialExtensionRequest : messages.MsgEmailSubjectLicenseActivationRequest;
            // Only the activation body includes the licence code typed into edLicenseCode.
            string body = trialExtension ? messages.MsgEmailBodyTrialExtensionRequest(requestCode) : messages.MsgEmailBodyActivationRequest(edLicenseCode.Text, requestCode);
            // Turns literal backslash-r-backslash-n sequences from the message text into real line
            // breaks, so the clipboard gets the converted text.
            txtRequest.Text = body.Replace("\\r\\n", "\r\n");
            Clipboard.SetText(txtRequest.Text);

            if (MessageBox.Show(messages.MsgQEmailInClipboardStartClient, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Subject and body are escaped with Uri.EscapeDataString. The request itself
                // travels through the clipboard; the mailto body only asks the user to paste it.
                Process.Start(new ProcessStartInfo("mailto:" + RequestEmailAddress + "?subject=" + Uri.EscapeDataString(subject) +
                    "&body=" + Uri.EscapeDataString(messages.MsgPleasePasteEmailContentFromClipboard)) { UseShellExecute = true });
            }
        }

        private void InitializeComponent()
        {
            this.lblState = new System.Windows.Forms.Label();
            this.lblLicenseCode = new System.Windows.Forms.Label();
            this.edLicenseCode = new DevExpress.XtraEditors.TextEdit();
            this.btnRequestActivation = new DevExpress.XtraEditors.SimpleButton();
            this.btnRequestTrialExtension = new DevExpress.XtraEditors.SimpleButton();
            this.txtRequest = new System.Windows.Forms.TextBox();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblState.Location = new System.Drawing.Point(12, 12);
            this.lblState.Name = "lblState";
            // 
            // lblLicenseCode
            // 
            this.lblLicenseCode.AutoSize = true;
            this.lblLicenseCode.Location = new System.Drawing.Point(12, 44);
            this.lblLicenseCode.Name = "lblLicenseCode";
            // 
            // edLicenseCode
            // 
            this.edLicenseCode.Location = new System.Drawing.Point(112, 41);
            this.edLicenseCode.Name = "edLicenseCode";
            this.edLicenseCode.Size = new System.Drawing.Size(300, 20);
            // 
            // btnRequestActivation
            // 
            this.btnRequestActivation.Location = new System.Drawing.Point(12, 70);
            this.btnRequestActivation.Name = "btnRequestActivation";
            this.btnRequestActivation.Size = new System.Drawing.Size(196, 23);
            this.btnRequestActivation.Click += new System.EventHandler(this.btnRequestActivation_Click);
            // 
            // btnRequestTrialExtension
            // 
            this.btnRequestTrialExtension.Location = new System.Drawing.Point(216, 70);
            this.btnRequestTrialExtension.Name = "btnRequestTrialExtension";
            this.btnRequestTrialExtension.Size = new System.Drawing.Size(196, 23);
            this.btnRequestTrialExtension.Click += new System.EventHandler(this.btnRequestTrialExtension_Click);
            // 
            // txtRequest
            // 
            this.txtRequest.Location = new System.Drawing.Point(12, 101);
            this.txtRequest.Multiline = true;
            this.txtRequest.Name = "txtRequest";
            this.txtRequest.ReadOnly = true;
            this.txtRequest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRequest.Size = new System.Drawing.Size(400, 180);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(337, 289);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            // 
            // frmLic
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 324);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblLicenseCode);
            this.Controls.Add(this.edLicenseCode);
            this.Controls.Add(this.btnRequestActivation);
            this.Controls.Add(this.btnRequestTrialExtension);
            this.Controls.Add(this.txtRequest);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLic";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblLicenseCode;
        private DevExpress.XtraEditors.TextEdit edLicenseCode;
        private DevExpress.XtraEditors.SimpleButton btnRequestActivation;
        private DevExpress.XtraEditors.SimpleButton btnRequestTrialExtension;
        private System.Windows.Forms.TextBox txtRequest;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
