/*
 * Starts the Windows Forms report tool from its command-line switches. Main shows a usage box and
 * exits on a help switch. Otherwise it sets the thread's UI and formatting cultures from the
 * /UICulture= and /Culture= values, then hands a project path and a fixed-culture flag to
 * ApplicationMain. ApplicationMain hooks a UI-thread exception handler, sets up visual styles and
 * skins, makes the project path absolute, and runs the main form until it closes. Once the form
 * has closed, it unhooks the handler again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.IO;

namespace SOLRALOR.Q7.ReportCreator
{
    [Serializable]
    public class Program
    {
        private const string CMDLINE_CULTURE = "/Culture";
        private const string CMDLINE_UICULTURE = "/UICulture";
        private const string CMDLINE_FIXEDCULTURE = "/FixedCulture";

        [STAThread]
        static void Main(string[] args)
        {
            // Only an exact "/?" or a case-insensitive "/Help" triggers the usage box; unknown
            // switches are ignored.
            if (args.Any(s => s == "/?" || s.Equals("/Help", StringComparison.InvariantCultureIgnoreCase)))
            {
                MessageBox.Show(
                    string.Format("ReportCreator.exe start parameter instructions:\r\n\r\n" + 
                            "ReportCreator.exe [{0}=<culture name>] [{1}=<culture name>] [{2}] [project-file.q7x]\r\n\r\n" +
                            "{0} : User Interface Culture (e.g. de)\r\n" +
                            "{1} : Formatting Culture\r\n" +
                            "{2} : User can't change Formatting Culture", 
                            CMDLINE_UICULTURE, 
                            CMDLINE_CULTURE, 
                            CMDLINE_FIXEDCULTURE),
                    "Information",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            // Only the first argument with this case-insensitive prefix counts. Its value is
            // trimmed, and an empty value such as "/UICulture= " leaves the culture unchanged. An
            // invalid culture name throws from the CultureInfo constructor before the exception
            // handler is hooked.
            var uiCultureString = args.FirstOrDefault(s => s.StartsWith("/UICulture=", StringComparison.InvariantCultureIgnoreCase));
            if (uiCultureString != null)
            {
                uiCultureString = uiCultureString.Remove(0, "/UICulture=".Length).Trim();
                if (!string.IsNullOrEmpty(uiCultureString))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(uiCultureString);
                }
            }

            var cultureString = args.FirstOrDefault(s => s.StartsWith("/Culture=", StringComparison.InvariantCultureIgnoreCase));
            if (cultureString != null)
            {
                cultureString = cultureString.Remove(0, "/Culture=".Length).Trim();
                if (!string.IsNullOrEmpty(cultureString))
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureString);
                }
            }

            var program = new Program();
            // The project path is the first argument that doesn't start with "/" or that names an
            // existing file. For "/Culture=de report.q7x" that is "report.q7x"; with no such
            // argument it is null. The fixed-culture flag needs the whole argument to equal
            // "/FixedCulture", ignoring case.
            program.ApplicationMain(
                    args.FirstOrDefault(s => !s.StartsWith("/") || File.Exists(s)),
                    args.Any(s => s.Equals(CMDLINE_FIXEDCULTURE, StringComparison.InvariantCultureIgnoreCase))
                                    );
        }

        private void ApplicationMain(string projectPathAndFileName, bool fixedCulture)
        {
            // Add the event handler for handling UI thread exceptions to the event.
            Application.ThreadException += ReportWinformsBase.GlobalExceptionHandler.OnThreadException;

            try
            {
                // load project and show main window
                Application.EnableVisualStyles();
                // This has to run before any window is created, which is why it comes ahead of the
                // skin setup and the main form.
                Application.SetCompatibleTextRenderingDefault(false);

                DevExpress.Skins.SkinManager.EnableFormSkins();
                DevExpress.UserSkins.BonusSkins.Register();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Lilian");

                if (!string.IsNullOrEmpty(projectPathAndFileName))
                {
                    // The path is resolved now, against the launch directory, because the next
                    // step changes the current directory. A relative path resolved afterwards
                    // would point into the executable's folder.
                    projectPathAndFileName = Path.GetFullPath(projectPathAndFileName);
                }

                Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

                // Blocks until the main form closes, so the finally block unhooks the handler only
                // at shutdown.
                Application.Run(new frmMain(projectPathAndFileName, fixedCulture));
            }
            finally
            {
                // remove event handler
                Application.ThreadException -= ReportWinformsBase.GlobalExceptionHandler.OnThreadException;
            }
        }
    }
}
