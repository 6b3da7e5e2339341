/*
 * Runs the report creator's real entry point on the test thread and checks that the main window
 * appears only after the licence dialog, with its project menu items and start links hidden. A
 * WinForms timer polls inside the message loop that Main starts. It closes the licence dialog once
 * that dialog is visible. When the main window is then visible, the timer reads the window's
 * private fields by reflection and closes it so Main returns. The assertions run afterwards, on
 * the values the timer captured.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SOLRALOR.Q7.ReportCreator;
using SOLRALOR.Q7.ReportWinformsBase;
using Xunit;

public class CreatorTests
{
    [Fact]
    public void MainWindowStartsLockedBehindTheLicenceDialog()
    {
        // started as from a shell, with a project path relative to the shell's directory (the licence check decides whether it is opened)
        string projectFile = Path.GetTempFileName(), startPath = null, directory = Environment.CurrentDirectory;
        frmMain main = null;
        // Reads a private instance field of the captured main window by name through reflection,
        // so a renamed or removed field in frmMain makes the test fail here.
        T Field<T>(string name) => (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
        bool licenceShown = false;
        string[] lockedItemsStillShown = null;
        bool linksShown = true;
        Exception error = null;
        // Exceptions thrown on the UI thread reach Application.ThreadException rather than the
        // test, so they are stored and asserted only after Main has returned.
        ThreadExceptionEventHandler onError = (s, e) => error = e.Exception;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            var lic = Application.OpenForms.OfType<frmLic>().FirstOrDefault(f => f.Visible);
            if (lic != null)
            {
                licenceShown = true;
                lic.Close();
            }
            else if (licenceShown && main.Visible)
            {
                // Disposing the timer stops further ticks, so the fields are read and the window
                // is closed just once.
                timer.Dispose();
                lockedItemsStillShown = new[] { "miNew", "miOpen", "miClose", "miSave", "miSaveAs", "miApplicationSettings", "miLogging", "miFirstSteps" }
                    .Where(n => Field<BarItem>(n).Enabled || Field<BarItem>(n).Visibility != BarItemVisibility.Never).ToArray();
                linksShown = Field<LinkLabel>("linkLabelOpenDemoProjects").Visible || Field<LinkLabel>("linkLabelReadFirstSteps").Visible;
                startPath = Field<string>("startupProjectPathAndFilename");
                // Closing the main form ends the message loop, which lets Main and the reflective
                // Invoke return.
                main.Close();
            }
        };
        Application.ThreadException += onError;
        try
        {
            timer.Start();
            // The project is passed to Main as a bare file name, so the current directory is moved
            // to its folder; the final assertion expects the stored path to be the full one.
            Environment.CurrentDirectory = Path.GetDirectoryName(projectFile);
            // Main is static and non-public, so it is found and invoked by reflection with the
            // /FixedCulture switch and the relative project name.
            typeof(frmMain).Assembly.GetType("SOLRALOR.Q7.ReportCreator.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { new[] { "/FixedCulture", Path.GetFileName(projectFile) } });
        }
        finally
        {
            Application.ThreadException -= onError;
            // The current directory is process-wide state, so it is restored in finally even when
            // Main throws.
            Environment.CurrentDirectory = directory;
            File.Delete(projectFile);
        }

        Assert.Null(error);
        Assert.True(licenceShown);
        Assert.Empty(lockedItemsStillShown);
        Assert.False(linksShown);
        Assert.Equal(projectFile, startPath);
    }
}
