/*
 * Edits three persisted user settings: the preferred connection profile, automatic recreation of
 * changed data sources, and keeping a .bak copy on save. The constructor loads the current values
 * from Settings.Default into the input rows. Apply copies the edited values back and calls Save,
 * so they persist across runs.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using SOLRALOR.Q7.ReportCreator.Properties;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the user settings of the ReportCreator.
    /// </summary>
    public class frmApplicationSettings : frmInputBase
    {
        private TextBox edPreferredConnectionProfile;
        private CheckBox cbxAutoCompileAssembly;
        private CheckBox cbxWriteBakBeforeSave;

        private frmApplicationSettings(MessageContainer messages)
            : base("Application Settings", messages.WordOK, messages.WordCancel)
        {
            this.edPreferredConnectionProfile = AddRow("Preferred Connection Profile", new TextBox { Text = Settings.Default.PreferredConnectionProfile });
            this.cbxAutoCompileAssembly = AddRow("Recreate changed data sources automatically", new CheckBox { Checked = Settings.Default.AutoCompileAssembly });
            this.cbxWriteBakBeforeSave = AddRow("Keep the previous project file as .bak when saving", new CheckBox { Checked = Settings.Default.WriteBakBeforeSave });
        }

        protected override bool Apply()
        {
            // Trimmed, so whitespace-only input is stored as an empty profile name.
            Settings.Default.PreferredConnectionProfile = this.edPreferredConnectionProfile.Text.Trim();
            Settings.Default.AutoCompileAssembly = this.cbxAutoCompileAssembly.Checked;
            Settings.Default.WriteBakBeforeSave = this.cbxWriteBakBeforeSave.Checked;
            // Without this call the new values would last only for the current run.
            Settings.Default.Save();
            return true;
        }

        /// <returns>true if the settings were changed</returns>
        public static bool Show()
        {
            // A fresh MessageContainer supplies the captions because no controller is available
            // here.
            using (var frm = new frmApplicationSettings(new MessageContainer()))
                return frm.ShowDialog() == DialogResult.OK;
        }
    }
}
