/*
 * Shows a modal grid over the configuration table of one report. Copy and Remove act on the
 * selected row, and Close ends the dialog. The Language, Key and Title cells are editable and
 * write straight into the bound rows, while UsageHint is read-only. Copying and removing rows are
 * handed to the report object that supplies the table, and removing asks for confirmation first.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using SOLRALOR.Q7.ReportWinformsBase;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the saved grid and pivot grid layout configurations of a report: edit language, key and title, copy and remove them.
    /// </summary>
    public class frmLayoutConfigList : frmBase
    {
        private IUIGeneral uiGeneral;
        private UIReportBase uiReportBase;
        private DataGridView gvConfigs;

        private frmLayoutConfigList(IUIGeneral uiGeneral, UIReportBase uiReportBase)
        {
            this.uiGeneral = uiGeneral;
            this.uiReportBase = uiReportBase;
            this.Text = uiReportBase.GetTitle();
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(640, 320);

            // With AutoGenerateColumns off, only the four columns below appear, each bound by
            // DataPropertyName to the table column of that name. Adding and deleting rows in the
            // grid itself is blocked, so changes go through Copy and Remove.
            this.gvConfigs = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            this.gvConfigs.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UsageHint", HeaderText = "UsageHint", ReadOnly = true });
            var colLanguage = new DataGridViewComboBoxColumn { DataPropertyName = "Language", HeaderText = "Language" };
            // The choices are the project language ids as strings; a cell value outside this list
            // makes the grid raise its DataError event.
            colLanguage.Items.AddRange(uiGeneral.ProjectConfigLanguages.Select(l => (object)l.LanguageId.ToString()).ToArray());
            this.gvConfigs.Columns.Add(colLanguage);
            this.gvConfigs.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Key", HeaderText = uiGeneral.Messages.WordKey });
            this.gvConfigs.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Title", HeaderText = "Title", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.gvConfigs.DataSource = uiReportBase.GetReportConfigDataTable();

            var btnCopy = new Button { Text = "Copy", AutoSize = true };
            btnCopy.Click += btnCopy_Click;
            var btnRemove = new Button { Text = "Remove", AutoSize = true };
            btnRemove.Click += btnRemove_Click;
            var btnClose = new Button { Text = uiGeneral.Messages.WordClose, AutoSize = true, DialogResult = DialogResult.Cancel };
            // RightToLeft puts Close at the right edge, followed by Remove, then Copy.
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom };
            buttons.Controls.AddRange(new Control[] { btnClose, btnRemove, btnCopy });
            // The bottom-docked button bar is added after the grid and so is laid out first; the
            // grid fills whatever space it leaves.
            this.Controls.Add(this.gvConfigs);
            this.Controls.Add(buttons);
            this.CancelButton = btnClose;
        }

        private DataRow FocusedRow
        {
            // Null when no row is current. Otherwise the bound item is taken as a DataRowView,
            // which holds for a DataTable source, and its DataRow is returned.
            get { return this.gvConfigs.CurrentRow == null ? null : ((DataRowView) this.gvConfigs.CurrentRow.DataBoundItem).Row; }
        }

        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            if (this.FocusedRow != null)
            {
                // An information message confirms the copy; without a focused row nothing happens.
                this.uiReportBase.CopyReportConfigDataRow(this.FocusedRow);
                MessageBox.Show(this.uiGeneral.Messages.MsgGridLayoutConfigWasCopied, this.uiGeneral.Messages.WordInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            // Removal needs a Yes in a box preset to No.
            if (this.FocusedRow != null && MessageBox.Show(this.uiGeneral.Messages.MsgReallyRemoveGridLayoutConfig, this.uiGeneral.Messages.WordConfirmation,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                this.uiReportBase.RemoveRowFromReportConfigDataTable(this.FocusedRow);
        }

        /// <summary>
        /// Opens the list modally and disposes it once it closes.
        /// </summary>
        internal static void Show(IUIGeneral uiGeneral, UIReportBase uiReportBase)
        {
            using (var frm = new frmLayoutConfigList(uiGeneral, uiReportBase))
                frm.ShowDialog();
        }
    }
}
