/*
 * Modal dialog that collects a name, a comment, a multiplicity and an SQL-command choice, then has
 * uiDataProviderGen create a data class, either at root level or under the given parent. The
 * static Show fills the fields before calling ShowDialog. The Shown event, each check-box change
 * and each name edit call UpdateControls, which recomputes the derived flags that btnCreate_Click
 * then uses.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;
using DevExpress.Utils;

namespace SOLRALOR.Q7.ReportCreator
{
    public partial class frmAddDataClass : frmBase
    {
        /// <summary>
        /// Derived state that only UpdateControls writes; btnCreate_Click reads these flags instead
        /// of the check boxes.
        /// </summary>
        bool root;
        bool withSqlCommand;
        tMultiplicity multiplicity;

        UIDataProviderGen uiDataProviderGen;
        UIDataProviderDataClass parent;
        /// <summary>
        /// Stays null unless Create runs to the end, so Show returns null on cancel.
        /// </summary>
        UIDataProviderDataClass result;
        MessageContainer messages;

        public frmAddDataClass()
        {
            InitializeComponent();
        }

        private void UpdateControls()
        {
            // root is true when there is no parent, or when create-root is ticked in the visible
            // context group; Show hides that group unless the parent is top-level.
            groupControlSQLCommand.Visible = (parent != null) && !cbxCreateRoot.Checked;
            root = (parent == null) || (cbxCreateRoot.Checked && groupControlContext.Visible);
            multiplicity = tMultiplicity.Item0;
            if (cbxZeroOrMany.Checked) multiplicity = tMultiplicity.Item1;
            // A root class always gets an SQL command; a child gets one only if the box is ticked
            // while the SQL group is shown.
            withSqlCommand = (root || (cbxWithSQL.Checked && groupControlSQLCommand.Visible));
            // Button image: 0 with SQL, 2 without, plus 1 for Item0; for example, no SQL with
            // zero-or-many cleared gives 2+1=3.
            int imageIndex = 0;
            if (!withSqlCommand) imageIndex = 2;
            if (multiplicity == tMultiplicity.Item0) imageIndex += 1;
            btnCreate.ImageIndex = imageIndex;
            // A name made only of whitespace keeps Create disabled.
            btnCreate.Enabled = !string.IsNullOrEmpty(edName.Text.Trim());
        }

        private void frmAddDataClass_Shown(object sender, EventArgs e)
        {
            // The first recompute runs once the form is showing, so the Visible tests read the
            // visibility that Show set.
            UpdateControls();
        }

        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void edName_EditValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // For a child with its own SQL command, when no enumerated class other than result
            // already has a parent and an SQL command, check database support for multiple active
            // result sets first.
            if (!root && withSqlCommand && !uiDataProviderGen.EnumRootUIDataProviderDataClasses(true).Any(dc => ((dc.Parent != null) && dc.HasSqlCommand) && !ReferenceEquals(dc, result)))
            {
                string s = null;
                MessageBoxIcon icon = MessageBoxIcon.Information;
                switch (uiDataProviderGen.DetermineMARSSupported())
                {
                    case UIAssemblyGen.MARSSupported.No:
                        // Any answer but Yes returns without creating, and the dialog stays open.
                        if (MessageBox.Show(messages.MsgDatabaseMARSNotSupported, messages.WordAttention, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2)
                            != DialogResult.Yes)
                            return;
                        break;

                    case UIAssemblyGen.MARSSupported.Optional:
                        MessageBox.Show(messages.MsgDatabaseMARSOptional, messages.WordAttention, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
                if (!string.IsNullOrEmpty(s))
                {
                    MessageBox.Show(s, messages.WordAttention, MessageBoxButtons.OK, icon);
                }
            }
            UIDataProviderDataClass dataClassParent = null;
            // Only non-root classes are given the parent.
            if (!root) dataClassParent = parent;
            result = uiDataProviderGen.CreateNewDataClass(dataClassParent, edName.Text, multiplicity, edComment.Text, withSqlCommand);
            DialogResult = DialogResult.OK;
        }

        internal static UIDataProviderDataClass Show(ImageCollection icons, UIDataProviderGen uiDataProviderGen, UIDataProviderDataClass parent)
        {
            frmAddDataClass frmAdd = new frmAddDataClass();
            frmAdd.btnCreate.ImageList = icons;
            frmAdd.uiDataProviderGen = uiDataProviderGen;
            frmAdd.parent = parent;
            // The context choice is offered only under a top-level parent, and the parent's name
            // is put into the child caption.
            if ((parent != null) && (parent.Parent == null))
            {
                frmAdd.cbxCreateChild.Text = string.Format(frmAdd.cbxCreateChild.Text, parent.Name);
            }
            else
            {
                frmAdd.groupControlContext.Visible = false;
            }
            frmAdd.messages = uiDataProviderGen.uiAssemblyBase.GetIUIGeneral().Messages;
            frmAdd.ShowDialog();
            return frmAdd.result;
        }
    }
}
