/*
 * Shows a modal dialog with one button per choice, turns the pressed button into a Choice, and
 * acts on it when closing a project or the full screen report designer. The private constructor
 * builds the buttons. Ask shows the dialog and asks once more before changes are discarded. The
 * three static entry points map the result to saving, saving under a new name, discarding or
 * staying open. Closing the dialog without pressing a button keeps the initial DontClose, so the
 * project or designer stays open.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using SOLRALOR.Q7.ReportWinformsBase;
    using DevExpress.XtraReports.UserDesigner;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Asks how to close the project or the full screen report designer: save, save as, don't save or don't close.
    /// </summary>
    public class frmConfirm : frmBase
    {
        private enum Choice { Save, SaveAs, DontSave, DontClose }

        /// <summary>
        /// Stays DontClose when the dialog is closed with its title bar button, so that counts as
        /// keeping things open.
        /// </summary>
        private Choice choice = Choice.DontClose;

        private frmConfirm(string title, params string[] choiceTexts)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // Each choice button and the title label are 44 pixels high; with four choices the
            // client height is 44*4+50 = 226, which leaves 6 pixels below the 220 the controls
            // fill.
            this.ClientSize = new Size(460, 44 * choiceTexts.Length + 50);
            var lblTitle = new Label { Text = title, Dock = DockStyle.Top, Height = 44, Padding = new Padding(8), Font = new Font(this.Font, FontStyle.Bold) };
            // Controls docked to the top that are added later sit above earlier ones. Walking the
            // texts backwards and adding the label last therefore shows the title first and the
            // choices in their given order.
            for (int i = choiceTexts.Length - 1; i >= 0; i--)
            {
                // the choices Save, SaveAs, DontSave from the start, the last one is DontClose
                Choice c = i == choiceTexts.Length - 1 ? Choice.DontClose : (Choice)i;
                var btn = new Button { Text = choiceTexts[i], Dock = DockStyle.Top, Height = 44, TextAlign = ContentAlignment.MiddleLeft };
                // Each iteration captures its own c; with two texts, as in ConfirmCloseDesigner,
                // button 0 yields Save and button 1 yields DontClose.
                btn.Click += (sender, e) => { choice = c; DialogResult = DialogResult.OK; };
                this.Controls.Add(btn);
                // Escape clicks the DontClose button, which sets the same choice an untouched
                // dialog keeps.
                if (c == Choice.DontClose)
                    this.CancelButton = btn;
            }
            this.Controls.Add(lblTitle);
        }

        /// <summary>
        /// Shows and disposes the dialog, then returns the pressed choice. DontSave survives only
        /// when a Yes/No box preset to No is answered with Yes; otherwise it becomes DontClose.
        /// </summary>
        private static Choice Ask(MessageContainer messages, string title, string confirmDontSave, params string[] choiceTexts)
        {
            Choice choice;
            using (var frm = new frmConfirm(title, choiceTexts))
            {
                frm.ShowDialog();
                choice = frm.choice;
            }
            if (choice == Choice.DontSave && MessageBox.Show(confirmDontSave, messages.WordConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                choice = Choice.DontClose;
            return choice;
        }

        /// <returns>false if the project must stay open</returns>
        internal static bool ConfirmSaveProject(ProjectController controller, out bool respond)
        {
            var messages = controller.messages;
            // Stays !IsDirty on every path that returns false; only the paths that close the
            // project set it to true.
            respond = !controller.IsDirty;
            switch (Ask(messages, messages.MsgCloseProjectTitle, messages.MsgConfirmDontSaveAndCloseProject,
                messages.MsgSaveAndCloseProject, messages.MsgSaveAsAndCloseProject, messages.MsgDontSaveAndCloseProject, messages.MsgDontCloseProject))
            {
                case Choice.Save:
                    // A project that has never been saved has no file name, so Save behaves like
                    // SaveAs.
                    if (!((IUIGeneral) controller).HasProjectFileName)
                        goto case Choice.SaveAs;
                    controller.SaveProject();
                    break;
                case Choice.SaveAs:
                    using (var saveFileDialog = new SaveFileDialog { DefaultExt = "q7x", Filter = "*.q7x|*.q7x", FileName = ((IUIGeneral) controller).ProjectFileName })
                    {
                        // Cancelling the file dialog keeps the project open even though saving was
                        // chosen.
                        if (saveFileDialog.ShowDialog() != DialogResult.OK)
                            return false;
                        controller.SaveProjectAs(saveFileDialog.FileName);
                    }
                    break;
                // DontSave has no case of its own: it drops out of the switch and closes without
                // saving.
                case Choice.DontClose:
                    return false;
            }
            // the project gets closed: no need to recreate data sources on the way
            respond = true;
            return true;
        }

        /// <returns>true if the full screen designer shall be closed</returns>
        internal static bool ConfirmCloseDesigner(ProjectController controller)
        {
            var messages = controller.messages;
            // Only two buttons: the first maps to Save and the last to DontClose, and no second
            // confirmation is asked.
            using (var frm = new frmConfirm(messages.MsgCloseDesignerTitle, messages.MsgCloseDesigner, messages.MsgDontCloseDesigner))
            {
                frm.ShowDialog();
                return frm.choice == Choice.Save;
            }
        }

        /// <returns>false if the designer must stay open</returns>
        internal static bool ConfirmSaveDesigner(string reportFileName, XRDesignPanel xrDesignPanel, IUIGeneral uiGeneral, UIReportRepx uiReportRepx)
        {
            var messages = uiGeneral.Messages;
            switch (Ask(messages, messages.MsgCloseDesignerTitle, messages.MsgConfirmDontSaveAndCloseDesigner,
                messages.MsgSaveAndCloseDesigner, messages.MsgSaveAsAndCloseDesigner, messages.MsgDontSaveAndCloseDesigner, messages.MsgDontCloseDesigner))
            {
                case Choice.SaveAs:
                    // The file manager writes the new name into reportFileName, which the Save
                    // case then uses; cancelling it keeps the designer open.
                    if (!frmRepXFileManager.ShowForSaveAs(uiGeneral, uiReportRepx, out reportFileName))
                        return false;
                    goto case Choice.Save;
                case Choice.Save:
                    // Writes the report's current layout to the stream for reportFileName; the
                    // using block closes the stream before true is returned.
                    using (FileStream fs = uiReportRepx.CreateRepxFileStreamForSaving(reportFileName))
                        xrDesignPanel.Report.SaveLayout(fs);
                    return true;
                case Choice.DontSave:
                    return true;
                // DontClose, including a dialog closed without a button, keeps the designer open.
                default:
                    return false;
            }
        }
    }
}
