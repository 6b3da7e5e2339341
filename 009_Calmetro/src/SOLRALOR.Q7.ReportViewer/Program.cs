/*
 * Parses the report viewer's command line, applies any requested cultures to the startup thread,
 * then opens the main form with the project path and the lock flags. /? or /Help shows usage text
 * and exits. Otherwise ApplicationMain, on a new instance, sets up the WinForms and DevExpress
 * look and keeps the global exception handler attached only for the message loop's run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;

namespace SOLRALOR.Q7.ReportViewer
{
	[Serializable()]
	public class Program
	{
		/// <summary>
		/// The two culture switches are written as /Culture=name and /UICulture=name. The other
		/// five are flags, matched as whole arguments with case ignored.
		/// </summary>
		const string CMDLINE_CULTURE = @"/Culture";
		const string CMDLINE_UICULTURE = @"/UICulture";
		const string CMDLINE_FIXEDUICULTURE = @"/FixedUICulture";
		const string CMDLINE_FIXEDCULTURE = @"/FixedCulture";
		const string CMDLINE_FIXEDCONNPROFILE = @"/FixedConnProfile";
		const string CMDLINE_FIXEDAPPSETTINGS = @"/FixedAppSettings";
		const string CMDLINE_FIXEDPROJECT = @"/FixedProject";


		[STAThread()]
		private static void Main(string[] args)
		{
			if (args.Any(s => s == @"/?" || s.Equals(@"/Help", StringComparison.InvariantCultureIgnoreCase)))
			{
				MessageBox.Show(string.Format(@"ReportViewer.exe start parameter instructions:

ReportViewer.exe [{0}=<culture name>] [{1}=<culture name>] [{2}] [{3}] [{4}] [{5}] [{6}] [project-file.q7x]

{0} : User Interface Culture (e.g. de)
{1} : Formatting Culture (e.g. en-US)
{2} : User can't change Interface Culture
{3} : User can't change Formatting Culture
{4} : User can't change Connection Profile
{5} : User can't change Application Settings
{6} : User can't change project (must load via command line)",
						CMDLINE_UICULTURE, CMDLINE_CULTURE, CMDLINE_FIXEDUICULTURE, CMDLINE_FIXEDCULTURE, CMDLINE_FIXEDCONNPROFILE, CMDLINE_FIXEDAPPSETTINGS, CMDLINE_FIXEDPROJECT),
					@"Information",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);

				return;
			}

			// Only the first /Culture= argument counts, and its value is trimmed. An empty value
			// leaves the thread culture unchanged, while a name CultureInfo does not know throws
			// here, before ApplicationMain runs.
			String cultureName = args.FirstOrDefault(s => s.StartsWith("/" + "Culture" + "=", StringComparison.InvariantCultureIgnoreCase));
			if (cultureName != null)
			{
				cultureName = cultureName.Remove(0, ("/" + "Culture" + "=").Length).Trim();
				if (!string.IsNullOrEmpty(cultureName))
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);
				}
			}

			// The UI culture selects which localized resources the forms load, e.g. /UICulture=de.
			cultureName = args.FirstOrDefault(s => s.StartsWith(@"/" + @"UICulture" + @"=", StringComparison.InvariantCultureIgnoreCase));
			if (cultureName != null)
			{
				cultureName = cultureName.Remove(0, (@"/" + @"UICulture" + @"=").Length).Trim();
				if (!string.IsNullOrEmpty(cultureName))
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
				}
			}

			// Takes the first argument that either does not begin with a slash or names an
			// existing file. For /Culture=de report.q7x this yields report.q7x; with no such
			// argument it stays null.
			string projectPathAndFileName = args.FirstOrDefault(s => !s.StartsWith(@"/") || File.Exists(s));

			bool fixedUICulture = args.Any(s => s.Equals(CMDLINE_FIXEDUICULTURE, StringComparison.InvariantCultureIgnoreCase));
			bool fixedCulture = args.Any(s => s.Equals(CMDLINE_FIXEDCULTURE, StringComparison.InvariantCultureIgnoreCase));
			bool fixedConnProfile =args.Any(s => s.Equals(CMDLINE_FIXEDCONNPROFILE, StringComparison.InvariantCultureIgnoreCase));
			bool fixedAppSettings = args.Any(s => s.Equals(CMDLINE_FIXEDAPPSETTINGS, StringComparison.InvariantCultureIgnoreCase));
			// /FixedProject only counts alongside a project path; given alone it yields false.
			bool fixedProject = !String.IsNullOrEmpty(projectPathAndFileName) && args.Any(s => s.Equals(CMDLINE_FIXEDPROJECT, StringComparison.InvariantCultureIgnoreCase));

			new Program().ApplicationMain(projectPathAndFileName, fixedUICulture, fixedCulture, fixedConnProfile, fixedAppSettings, fixedProject);
		}

		private void ApplicationMain(string projectPathAndFileName, bool fixedUICulture, bool fixedCulture, bool fixedConnProfile, bool fixedAppSettings, bool fixedProject)
		{
			// The finally block removes this handler even if startup throws.
			Application.ThreadException += SOLRALOR.Q7.ReportWinformsBase.GlobalExceptionHandler.OnThreadException;

			try
			{
				// Visual style and text rendering settings must be made before the first window is
				// created, so they come before the form is constructed.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				// http://www.devexpress.com/Help/?document=Skins/CommonSkins/CommonSkins/AllControls.xml
				DevExpress.Skins.SkinManager.EnableFormSkins();
				// http://documentation.devexpress.com/#WindowsForms/DevExpressUserSkinsBonusSkinsRegistertopic
				DevExpress.UserSkins.BonusSkins.Register();
				// http://documentation.devexpress.com/#WindowsForms/DevExpressLookAndFeelUserLookAndFeelSetSkinStyletopic
				DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(@"Lilian");

				// A relative path is resolved against the caller's working directory here, because
				// the next step switches to the executable's folder. Swapping the two steps would
				// resolve report.q7x next to the exe.
				if (!string.IsNullOrEmpty(projectPathAndFileName))
				{
					projectPathAndFileName = Path.GetFullPath(projectPathAndFileName);
				}

				Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

				Application.Run(new frmMain(projectPathAndFileName, fixedUICulture, fixedCulture, fixedConnProfile, fixedAppSettings, fixedProject));
			}
			finally
			{
				Application.ThreadException -= SOLRALOR.Q7.ReportWinformsBase.GlobalExceptionHandler.OnThreadException;
			}
		}
	}
}
