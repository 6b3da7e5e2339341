/*
 * Builds a help window centred over its owner and kept out of the taskbar, which lists the steps
 * for creating reports in a project, from creating or opening a project through to saving it.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using SOLRALOR.Q7.ReportWinformsBase;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the first steps of creating reports with the ReportCreator.
    /// </summary>
    public class frmFirstSteps : frmBase
    {
        public frmFirstSteps()
        {
            this.Text = "First Steps";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(560, 340);
            // A read-only, multiline text box fills the form. The doubled CRLF between the steps
            // puts a blank line after each one, and the text can still be selected and copied.
            this.Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                Dock = DockStyle.Fill,
                Text = string.Join("\r\n\r\n",
                    "1. Create a new project (Project > New) or open an existing one (Project > Open).",
                    "2. Project Settings: define the languages, the connection profiles and the connection strings of your databases.",
                    "3. Add a data source for a connection string and add data provider classes to it.",
                    "4. Data provider class: define its parameters and its data classes with their SQL commands; retrieve the columns and choose the data properties.",
                    "5. Recreate the data source (left click on its caption).",
                    "6. Add a report group and add layout reports, data grids or pivot grids based on the data provider classes.",
                    "7. Save the project (Project > Save); the ReportViewer shows its reports.")
            });
        }
    }
}
