using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SOLRALOR.Q7.ReportViewer;
using SOLRALOR.Q7.ReportWinformsBase;
using Xunit;

public class ViewerTests
{
    static T Field<T>(frmMain form, string name) => (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    [Fact]
    public void MainWindowStartsLockedWithoutLicenceAndOpensNoProject()
    {
        var main = new frmMain("missing-project.q7x", false, false, false, false, false);
        bool licenceShown = false;
        BarItem[] items = null;
        Exception error = null;
        int ticks = 0;
        ThreadExceptionEventHandler onError = (s, e) => error = e.Exception;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var lic = Application.OpenForms.OfType<frmLic>().FirstOrDefault(f => f.Visible);
            if (lic != null)
            {
                licenceShown = true;
                lic.Close();
            }
            else if ((licenceShown && main.Visible) || ++ticks > 100)
            {
                timer.Dispose();
                items = new[] { "miOpen", "miClose", "miApplicationSettings", "miExit" }.Select(n => Field<BarItem>(main, n)).ToArray();
                main.Close();
            }
        };
        Application.ThreadException += onError;
        try
        {
            timer.Start();
            Application.Run(main);
        }
        finally
        {
            Application.ThreadException -= onError;
        }

        Assert.Null(error);
        Assert.True(licenceShown);
        Assert.All(items.Take(3), i => Assert.Equal(BarItemVisibility.Never, i.Visibility));
        Assert.All(items.Take(3), i => Assert.False(i.Enabled));
        Assert.Equal(BarItemVisibility.Always, items[3].Visibility);
        Assert.Null(Field<object>(main, "controller"));
    }
}
