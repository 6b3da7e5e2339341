/*
 * Runs a data source's recompile and shows the outcome in a read-only text box. In manual mode,
 * the first OK click compiles and the next closes with OK. In auto mode, compiling starts when the
 * form is first shown, and a successful run closes the dialog at once. After any attempt the
 * compiled flag is set and Cancel is disabled, so the dialog can no longer end through that
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportCreator
{
    /// <summary>
    /// Recreates (generates and compiles) a data source and shows the compiler messages.
    /// </summary>
    public class frmCompileAssembly : frmBase
    {
        UIAssemblyGen uiAssemblyGen;
        MessageContainer messages;
        /// <summary>
        /// When true, Compile runs on Shown and success closes the dialog without a click.
        /// </summary>
        bool auto;
        /// <summary>
        /// Set after every compile attempt, successful or not; it switches OK from compiling to
        /// closing.
        /// </summary>
        bool compiled;
        TextBox edMessages;
        Button btnCancel;

        private frmCompileAssembly(UIAssemblyGen uiAssemblyGen, MessageContainer messages, bool auto)
        {
            this.uiAssemblyGen = uiAssemblyGen;
            this.messages = messages;
            this.auto = auto;
            Text = messages.MsgCompileAssembly(uiAssemblyGen.InternalName);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(600, 300);
            // Added before the top-docked label and bottom-docked buttons, so the fill box takes
            // the space they leave.
            edMessages = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            var btnOK = new Button { Text = messages.WordOK, AutoSize = true };
            btnOK.Click += btnOK_Click;
            // Cancel closes through its DialogResult without compiling, leaving the data source
            // unchanged.
            btnCancel = new Button { Text = messages.WordCancel, AutoSize = true, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(edMessages);
            Controls.Add(new Label { Text = messages.WordMessages, Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Shown += frmCompileAssembly_Shown;
        }

        private void Compile()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string errorMessages;
                bool ok;
                try
                {
                    // Exceptions of other types leave Compile uncaught, after the finally block
                    // restores the cursor.
                    ok = uiAssemblyGen.Recompile(out errorMessages);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is ApplicationException)
                {
                    // the factory refuses to generate (e.g. no data classes yet): shown like the compiler's messages
                    ok = false;
                    errorMessages = ex.Message;
                }
                // Set even on failure, so the next OK closes with OK while the errors stay
                // visible.
                compiled = true;
                btnCancel.Enabled = false;
                // On success only the word OK is shown; otherwise the compiler or exception
                // messages are shown.
                edMessages.Text = ok ? messages.WordOK : errorMessages;
                // A failed auto run stays open so the messages can be read before the user presses
                // OK.
                if (ok && auto)
                    DialogResult = DialogResult.OK;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void frmCompileAssembly_Shown(object sender, EventArgs e)
        {
            if (auto)
                Compile();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The first click compiles and the second closes.
            if (compiled)
                DialogResult = DialogResult.OK;
            else
                Compile();
        }

        /// <returns>Cancel if the data source was left as it was</returns>
        internal static DialogResult Show(UIAssemblyGen uiAssemblyGen, MessageContainer messages, bool auto)
        {
            // OK follows any compile attempt that was closed through OK, even a failed one.
            using (var frm = new frmCompileAssembly(uiAssemblyGen, messages, auto))
                return frm.ShowDialog();
        }
    }
}
