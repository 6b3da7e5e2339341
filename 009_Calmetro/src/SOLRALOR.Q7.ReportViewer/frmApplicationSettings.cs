/*
 * Lets the user view and change two stored user settings: the preferred connection profile and
 * whether report parameter values are kept. The private constructor copies the current
 * Settings.Default values into the controls. The static Show opens the dialog modally and writes
 * the values back and saves them only when it closes with OK.
 */
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;
using SOLRALOR.Q7.ReportViewer.Properties;

namespace SOLRALOR.Q7.ReportViewer
{
    /// <summary>
    /// Edits the user settings of the ReportViewer
    /// </summary>
    internal class frmApplicationSettings : frmBase
    {
        private frmApplicationSettings()
        {
            InitializeComponent();
            // The designer gives the OK button no text, so it is set here from the shared message
            // texts.
            this.btnOK.Text = new MessageContainer().WordOK;
            this.edPreferredConnectionProfile.Text = Settings.Default.PreferredConnectionProfile;
            this.cbxDontSaveParameterValues.Checked = Settings.Default.DontSaveParameterValues;
        }

        /// <returns>true if the user changed the settings</returns>
        public static bool Show()
        {
            using (frmApplicationSettings frm = new frmApplicationSettings())
            {
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Trimmed before storing, so surrounding spaces never reach the saved profile
                // name.
                Settings.Default.PreferredConnectionProfile = frm.edPreferredConnectionProfile.Text.Trim();
                Settings.Default.DontSaveParameterValues = frm.cbxDontSaveParameterValues.Checked;
                Settings.Default.Save();
                return true;
            }
        }

        private void InitializeComponent()
        {
            this.lblPreferredConnectionProfile = new System.Windows.Forms.Label();
            this.edPreferredConnectionProfile = new System.Windows.Forms.TextBox();
            this.cbxDontSaveParameterValues = new System.Windows.Forms.CheckBox();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblPreferredConnectionProfile
            // 
            this.lblPreferredConnectionProfile.AutoSize = true;
            this.lblPreferredConnectionProfile.Location = new System.Drawing.Point(12, 15);
            this.lblPreferredConnectionProfile.Name = "lblPreferredConnectionProfile";
            this.lblPreferredConnectionProfile.Text = "Preferred Connection Profile";
            // 
            // edPreferredConnectionProfile
            // 
            this.edPreferredConnectionProfile.Location = new System.Drawing.Point(180, 12);
            this.edPreferredConnectionProfile.Name = "edPreferredConnectionProfile";
            this.edPreferredConnectionProfile.Size = new System.Drawing.Size(220, 20);
            // 
            // cbxDontSaveParameterValues
            // 
            this.cbxDontSaveParameterValues.AutoSize = true;
            this.cbxDontSaveParameterValues.Location = new System.Drawing.Point(12, 44);
            this.cbxDontSaveParameterValues.Name = "cbxDontSaveParameterValues";
            this.cbxDontSaveParameterValues.Text = "Don't save the parameter values of the reports";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(244, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // frmApplicationSettings
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(412, 111);
            this.Controls.Add(this.lblPreferredConnectionProfile);
            this.Controls.Add(this.edPreferredConnectionProfile);
            this.Controls.Add(this.cbxDontSaveParameterValues);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmApplicationSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPreferredConnectionProfile;
        private System.Windows.Forms.TextBox edPreferredConnectionProfile;
        private System.Windows.Forms.CheckBox cbxDontSaveParameterValues;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
