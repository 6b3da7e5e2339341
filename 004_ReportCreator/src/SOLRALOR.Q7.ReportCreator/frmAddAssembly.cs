/*
 * Collects a name, a connection string picked from the project's configured connection strings,
 * and a comment. On OK, Apply passes them to the general UI interface, which adds a new generated
 * data source. Show runs the dialog modally and reports whether it ended with OK.
 */
using System.Linq;
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportCreator
{
    /// <summary>
    /// Adds a generated data source (assembly) to the project.
    /// </summary>
    public class frmAddAssembly : frmInputBase
    {
        IUIGeneral uiGeneral;
        TextBox edName;
        ComboBox cbConnectionString;
        TextBox edComment;

        private frmAddAssembly(IUIGeneral uiGeneral)
            : base("Add Data Source", uiGeneral.Messages.WordOK, uiGeneral.Messages.WordCancel)
        {
            this.uiGeneral = uiGeneral;
            edName = AddRow(uiGeneral.Messages.WordName, new TextBox { MaxLength = 50 });
            cbConnectionString = AddRow("Connection String", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // Only the configuration names are listed, so the selected item is a string that Apply
            // casts back.
            cbConnectionString.Items.AddRange(uiGeneral.ProjectConfigConnectionStrings.Select(cs => (object)cs.Name).ToArray());
            // With no connection strings the list stays unselected, and Apply then passes a null
            // connection string name.
            if (cbConnectionString.Items.Count > 0)
                cbConnectionString.SelectedIndex = 0;
            edComment = AddRow("Comment", new TextBox { MaxLength = 1000 });
        }

        protected override bool Apply()
        {
            uiGeneral.AssemblyGenAddNew(edName.Text.Trim(), (string)cbConnectionString.SelectedItem, edComment.Text);
            return true;
        }

        internal static bool Show(ProjectController controller)
        {
            using (var frmAdd = new frmAddAssembly(controller))
                return frmAdd.ShowDialog() == DialogResult.OK;
        }
    }
}
