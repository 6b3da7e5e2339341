/*
 * Shows a modal about box with the product name and version, the licensee and a free extra text.
 * The version comes from the entry assembly, or from this library's assembly when GetEntryAssembly
 * returns null. The single button is both the accept and the cancel button, so Enter and Esc both
 * close the dialog.
 */
using System.Reflection;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase.Properties;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// Shows the program, its version, the licensee and the licence state
    /// </summary>
    public class frmAbout : frmBase
    {
        private frmAbout()
        {
            InitializeComponent();
        }

        public static void Show(string productName, string licensee, string extraText)
        {
            using (frmAbout frm = new frmAbout())
            {
                MessageContainer messages = new MessageContainer();
                frm.Text = productName;
                frm.lblProduct.Text = productName + " " + (Assembly.GetEntryAssembly() ?? typeof(frmAbout).Assembly).GetName().Version;
                frm.lblLicensee.Text = messages.MsgLicensedTo(licensee);
                frm.lblExtraText.Text = extraText;
                // The dialog asks nothing, so its only button is labelled Close rather than OK.
                frm.btnOK.Text = messages.WordClose;
                frm.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblLicensee = new System.Windows.Forms.Label();
            this.lblExtraText = new System.Windows.Forms.Label();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Image = Resources.Calmetro;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 88);
            this.lblProduct.Name = "lblProduct";
            // 
            // lblLicensee
            // 
            this.lblLicensee.AutoSize = true;
            this.lblLicensee.Location = new System.Drawing.Point(12, 110);
            this.lblLicensee.Name = "lblLicensee";
            // 
            // lblExtraText
            // 
            this.lblExtraText.AutoSize = true;
            this.lblExtraText.Location = new System.Drawing.Point(12, 132);
            this.lblExtraText.Name = "lblExtraText";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(217, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(304, 195);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblLicensee);
            this.Controls.Add(this.lblExtraText);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblLicensee;
        private System.Windows.Forms.Label lblExtraText;
        private DevExpress.XtraEditors.SimpleButton btnOK;
    }
}
