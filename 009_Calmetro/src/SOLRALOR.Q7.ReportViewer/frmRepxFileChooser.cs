/*
 * Decides which layout file a layout report uses for the current language, and asks the user only
 * when more than one file matches. Show adds one list entry per match in array order, so the
 * selected index maps straight back to the chosen reference. Both the OK button and a double-click
 * end the dialog with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportViewer
{
  /// <summary>
  /// Picks the layout file of a layout report for the current language: the only matching file directly, else the one the user selects.
  /// </summary>
  internal class frmRepxFileChooser : frmBase
  {
    private frmRepxFileChooser()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Returns false if the user cancelled; otherwise true with the chosen file reference (null if no file matches).
    /// </summary>
    public static bool Show(IUIGeneral uiGeneral, UIReportRepx report, out tFileReference fileReference)
    {
      tFileReference[] fileReferences = report.GetMatchingFileReferences(uiGeneral.GetCurrentLanguageId());
      // With zero matches this is null, and with one match it is that match; in both cases Show
      // returns true without showing the dialog.
      fileReference = fileReferences.FirstOrDefault();
      if (fileReferences.Length <= 1)
        return true;

      using (frmRepxFileChooser frm = new frmRepxFileChooser())
      {
        frm.Text = report.GetTitle() ?? "?";
        frm.btnOK.Text = uiGeneral.Messages.WordOK;
        foreach (tFileReference fr in fileReferences)
        {
          string language = fr.LanguageSpecified ? uiGeneral.GetLanguageNameById(fr.Language) : uiGeneral.Messages.WordNeutral;
          // File x.repx with language name L and comment c gives "x.repx (L) - c". An empty
          // comment adds nothing, because String.Format renders the null argument as an empty
          // string.
          frm.lbFiles.Items.Add(String.Format("{0} ({1}){2}", fr.FileName, language, String.IsNullOrEmpty(fr.Comment) ? null : " - " + fr.Comment));
        }
        // Preselects the first entry, so pressing OK at once picks fileReferences[0].
        frm.lbFiles.SelectedIndex = 0;

        if (frm.ShowDialog() != DialogResult.OK)
        {
          // On cancel the out value is cleared, so the first match set above is not passed back.
          fileReference = null;
          return false;
        }
        fileReference = fileReferences[frm.lbFiles.SelectedIndex];
        return true;
      }
    }

    private void lbFiles_DoubleClick(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
      this.lbFiles = new System.Windows.Forms.ListBox();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.SuspendLayout();
      // 
      // lbFiles
      // 
      this.lbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbFiles.IntegralHeight = false;
      this.lbFiles.Location = new System.Drawing.Point(12, 12);
      this.lbFiles.Name = "lbFiles";
      this.lbFiles.Size = new System.Drawing.Size(388, 160);
      this.lbFiles.DoubleClick += new System.EventHandler(this.lbFiles_DoubleClick);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(244, 180);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(325, 180);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.Text = "Cancel";
      // 
      // frmRepxFileChooser
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(412, 215);
      this.Controls.Add(this.lbFiles);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.MinimizeBox = false;
      this.Name = "frmRepxFileChooser";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.ListBox lbFiles;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
  }
}
