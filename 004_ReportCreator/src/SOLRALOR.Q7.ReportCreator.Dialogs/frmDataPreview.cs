/*
 * Runs an SQL command's text against its database connection and shows the first rows of the
 * result in a grid, with an editor for the SQL and, when the provider has parameters, editors for
 * their values. ShowDialog creates the form and calls InitDialog, which picks a provider stub and
 * a tailor handle by command subtype. Each preview click builds a fresh command from the editor
 * text through GetDbCommand. On closing, edited SQL can be written back to the command, and the
 * provider is then disposed. The context menu flips the split layout, opens a logging window and
 * sets the row limit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SOLRALOR.Q7.ReportCreator.Dialogs
{
    public partial class frmDataPreview : frmBase
    {
        /// <summary>
        /// Compared with the editor text on closing to detect edits.
        /// </summary>
        private string origUISqlCmdCommandText;
        private UItSQLCommandBase uiSqlCmd;
        private MessageContainer messages;
        private IProviderStub providerStub;
        /// <summary>
        /// Returned by one of the Tailor calls in InitDialog and passed back to CreateTestCommand
        /// on every preview.
        /// </summary>
        private object tailorHandle;
        private ucReportParameters ucReportParameters;
        private frmLogging frmLogging;
        /// <summary>
        /// Row limit per preview; popupMenu_Closed changes it to any non-negative integer typed in
        /// the menu.
        /// </summary>
        private int maxNumberOfPreviewRows = 100;
        /// <summary>
        /// Captured unformatted in frmDataPreview_Load so each menu opening formats from the
        /// template, not from an earlier formatted title.
        /// </summary>
        private string maxRowsTitleOrg;
        /// <summary>
        /// Set only for the parameter validation subtype; makes btnPreview_Click reshape the result
        /// into code and display text columns.
        /// </summary>
        private bool parameterValidationResultDisplayMode = false;

        public frmDataPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a new command on each call, using the given text in place of the stored text, on
        /// the command's connection; the caller opens and closes that connection.
        /// </summary>
        private DbCommand GetDbCommand(string overrideCommandText)
        {
            var cmd = providerStub.CreateTestCommand(tailorHandle, overrideCommandText);
            cmd.Connection = uiSqlCmd.GetDbConnection();
            return cmd;
        }

        /// <summary>
        /// Must run before the form is shown. The subtype decides which tailored test command the
        /// stub builds.
        /// </summary>
        private void InitDialog(UIDataProviderGen uiDataProviderGen, UItSQLCommandBase uiSqlCmd, MessageContainer messages)
        {
            this.messages = messages;
            this.uiSqlCmd = uiSqlCmd;
            providerStub = uiSqlCmd.GetProviderStubForTestCommand(uiSqlCmd.GetDbConnection(), uiDataProviderGen);

            if (uiSqlCmd is UIDataProviderDataClass.UItSQLCommand)
            {
                tailorHandle = providerStub.TailorToDataClassTestCommand(((UIDataProviderDataClass.UItSQLCommand)uiSqlCmd).UIDataProviderDataClass.Name);
            }
            else if (uiSqlCmd is UIDataProviderParameterBase.UItSQLCommand)
            {
                tailorHandle = providerStub.TailorToParameterTestCommand(((UIDataProviderParameterBase.UItSQLCommand) uiSqlCmd)
                    .UIDataProviderParameterBase.Name);
            }
            else if (uiSqlCmd is UIDataProviderGen.UISQLCommand)
            {
                tailorHandle = providerStub.TailorToParameterValidationTestCommand();
                parameterValidationResultDisplayMode = true;
            }
            else
            {
                // By this point messages, uiSqlCmd and providerStub are already assigned.
                throw new ArgumentException("Unknown UItSQLCommandBase subtype", nameof(uiSqlCmd));
            }

            origUISqlCmdCommandText = uiSqlCmd.CommandText;

            edSQL.Text = uiSqlCmd.CommandText;

            if (providerStub.GetProviderBase().ProvideParameters().Length > 0)
            {
                // The callback gets a validation message: null or empty enables preview and clears
                // the label, anything else disables preview and shows the message with a tooltip.
                var c = new ucReportParameters(providerStub.GetProviderBase(),
                    msg =>
                    {
                        btnPreview.Enabled = string.IsNullOrEmpty(msg);
                        lblMessage.Text = msg;
                        toolTipController.SetToolTip(lblMessage, msg);
                    }, true);
                c.FlowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;
                c.FlowLayoutPanel.Dock = DockStyle.Top;
                c.MinimumSize = new Size(600, 600);
                c.FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                c.FlowLayoutPanel.AutoSize = true;
                // Controls are built first, then only the flow panel is moved into the scrollable
                // area.
                c.InitParameterControls();
                c.FlowLayoutPanel.Parent = xtraScrollableControlParameters;
                ucReportParameters = c;
            }
            else
            {
                // With no parameters, the top pane shrinks to just the button panel.
                splitContainerControlMain.SplitterPosition = pnlMiddle.Height;
            }
        }

        protected override bool GetAllowSkin()
        {
            return false;
        }

        private void frmDataPreview_Load(object sender, EventArgs e)
        {
            maxRowsTitleOrg = miMaxRowsTitle.Text;
        }

        private void frmDataPreview_Shown(object sender, EventArgs e)
        {
            // Focuses the first parameter editor; falls back to the preview button when there are
            // none or focusing fails.
            if (ucReportParameters == null || !ucReportParameters.FocusParameterEditControl(0))
            {
                btnPreview.Focus();
            }
        }

        private void frmDataPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            var controlText = edSQL.Text;
            if (controlText != origUISqlCmdCommandText)
            {
                // Yes/No/Cancel, defaulting to No. Cancel keeps the form open, Yes stores the
                // edited text, and No falls through to restore the original text.
                var dlgRes = MessageBox.Show(messages.MsgSQLChanged, messages.WordConfirmation,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgRes == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (dlgRes == DialogResult.Yes)
                {
                    uiSqlCmd.CommandText = controlText;
                    return;
                }
            }
            edSQL.Text = origUISqlCmdCommandText;
        }

        private void frmDataPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The stub is set to null after disposing its provider, so a repeat call does nothing.
            frmLogging?.Close();
            if (providerStub != null)
            {
                providerStub.GetProviderBase().Dispose();
                providerStub = null;
            }
        }

        private void popupMenu_Opening(object sender, CancelEventArgs e)
        {
            miMaxRows.TextBox.Text = maxNumberOfPreviewRows.ToString();
            miMaxRowsTitle.Text = string.Format(maxRowsTitleOrg, maxNumberOfPreviewRows);
        }

        private void miToggle_Click(object sender, EventArgs e)
        {
            this.splitContainerControlMain.Horizontal = !this.splitContainerControlMain.Horizontal;
        }

        private void miLogging_Click(object sender, EventArgs e)
        {
            // Keeps one logging window; later clicks re-centre it, and frmLogging_FormClosed
            // clears the field when it closes.
            if (frmLogging == null)
            {
                frmLogging = new frmLogging();
                frmLogging.FormClosed += frmLogging_FormClosed;
                frmLogging.Show();
                // If the stub is not a ProviderBase, the cast gives null.
                frmLogging.ProviderBaseLoggingEnabled = providerStub as Base.ProviderBase;
            }
            else
                frmLogging.ShowCentered();
        }

        private void btnSetNull_Click(object sender, ButtonPressedEventArgs e)
        {
            ((ButtonEdit) sender).EditValue = null;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // No catch here: exceptions propagate, while the inner finally closes the connection
            // and the outer one restores the cursor.
            var oldCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                var cmd = GetDbCommand(edSQL.Text);
                cmd.Connection.Open();
                try
                {
                    var dt = new DataTable();
                    var reader = cmd.ExecuteReader();
                    try
                    {
                        using (var adapter = new MyLoadAdapter())
                        {
                            adapter.FillLoadOption = LoadOption.OverwriteChanges;
                            adapter.MissingSchemaAction = MissingSchemaAction.Add;
                            // Starts at record 0 and stops at the row limit; with a limit of 100
                            // and a 5000-row result, the table gets the first 100 rows.
                            adapter.FillFromReader(new[] { dt }, reader, 0, maxNumberOfPreviewRows);
                        }
                    }
                    finally
                    {
                        // A still open reader means rows remained past the limit; the command is
                        // cancelled before closing it, and any error from Cancel is ignored.
                        if (!reader.IsClosed)
                        {
                            try
                            {
                                cmd.Cancel();
                            }
                            catch
                            {
                            }
                            reader.Close();
                        }
                    }
                    // Keeps only the first column as "Result Code" and adds "Display Text". For a
                    // row (7, a, b) the result is (7, translation of "7"), or (7, "7") when the
                    // translation is blank. A null code leaves the text null.
                    if (parameterValidationResultDisplayMode && dt.Columns.Count > 0)
                    {
                        dt.Columns[0].ColumnName = "Result Code";
                        while (dt.Columns.Count > 1)
                        {
                            dt.Columns.RemoveAt(1);
                        }
                        dt.Columns.Add("Display Text", typeof(string));
                        foreach (DataRow row in dt.Rows)
                        {
                            if (!Convert.IsDBNull(row[0]) && row[0] != null)
                            {
                                var text = providerStub.GetParameterValidationValueTranslationText(row[0].ToString());
                                if (string.IsNullOrWhiteSpace(text))
                                {
                                    text = row[0].ToString();
                                }
                                row[1] = text;
                            }
                        }
                    }
                    gcPreview.DataSource = dt;
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
            finally
            {
                Cursor = oldCursor;
            }
        }

        private void frmLogging_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender == frmLogging)
            {
                frmLogging = null;
            }
        }

        private void gvPreview_ColumnChanged(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraGrid.Columns.GridColumn gc)
            {
                // Shows raw field names as column headers.
                gc.Caption = gc.FieldName;
            }
        }

        private void miMaxRows_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter closes the menu, which applies the value in popupMenu_Closed. Enter is not a
            // digit, so it is also swallowed below.
            if (e.KeyChar == '\r')
            {
                popupMenu.Close();
            }
            // Swallows every key except digits and backspace (8).
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void popupMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Text that fails to parse, such as an empty box or a number too large for int, leaves
            // the previous limit unchanged.
            if (int.TryParse(miMaxRows.Text, out int res) && res >= 0)
            {
                maxNumberOfPreviewRows = res;
            }
        }

        /// <summary>
        /// Exposes DataAdapter's protected Fill overload so rows from an open reader can be loaded
        /// into a table with a record limit.
        /// </summary>
        internal sealed class MyLoadAdapter : DataAdapter
        {
            internal int FillFromReader(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
            {
                return Fill(dataTables, dataReader, startRecord, maxRecords);
            }
        }

        /// <summary>
        /// InitDialog runs before the dialog is shown, and the form is disposed afterwards; the
        /// close button returns OK.
        /// </summary>
        internal static DialogResult ShowDialog(UIDataProviderGen uiDataProviderGen, UItSQLCommandBase uiSqlCmd, MessageContainer messages)
        {
            using (var frm = new frmDataPreview())
            {
                frm.InitDialog(uiDataProviderGen, uiSqlCmd, messages);

                return frm.ShowDialog();
            }
        }
    }
}
