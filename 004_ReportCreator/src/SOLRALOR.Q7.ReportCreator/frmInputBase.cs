/*
 * Gives derived dialogs a caption, a two-column grid of labelled inputs and OK/Cancel buttons, and
 * sizes the form to its contents. Derived classes add rows with AddRow and override Apply. OK
 * calls Apply and closes only when it returns true. An exception from Apply is shown as a warning
 * and the dialog stays open so the input can be corrected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportCreator
{
    /// <summary>
    /// Base of the small input dialogs: labelled input rows, OK and Cancel; OK applies the input and keeps the dialog open on an error.
    /// </summary>
    public class frmInputBase : frmBase
    {
        /// <summary>
        /// Two columns, so each AddRow fills one row: the label on the left, the control on the
        /// right.
        /// </summary>
        private readonly TableLayoutPanel table;

        protected frmInputBase(string caption, string okText, string cancelText)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            var btnOK = new Button { Text = okText, AutoSize = true };
            // Cancel closes the dialog through its DialogResult without calling Apply.
            var btnCancel = new Button { Text = cancelText, AutoSize = true, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            var buttons = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            var root = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            root.Controls.AddRange(new Control[] { table, buttons });
            Controls.Add(root);
            // Enter triggers OK and therefore Apply; Escape cancels.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Returns the given control so a derived dialog can add it and keep a reference in one
        /// statement; every input is set to 300 pixels wide.
        /// </summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            control.Width = 300;
            table.Controls.Add(control);
            return control;
        }

        /// <returns>true if the dialog may close</returns>
        protected virtual bool Apply()
        {
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Apply())
                    DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The warning uses the dialog caption as its title; DialogResult stays unset, so
                // the form remains open.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
