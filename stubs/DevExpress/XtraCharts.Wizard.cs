// Stand-in for DevExpress (DevExpress.XtraCharts.Wizard), which is not available here: only the members the project
// calls, written from its callers. The wizard is a plain dialog saying there is no chart designer here.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraCharts.Wizard
{
    public class ChartWizard
    {
        private readonly object chart;

        public ChartWizard(object chart)
        {
            this.chart = chart;
        }

        public DialogResult ShowDialog()
        {
            using (var form = new Form
            {
                Text = "Chart Wizard", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ClientSize = new Size(360, 110)
            })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 75) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 75) };
                form.Controls.Add(new Label { Text = "The chart designer is not available here: the chart keeps its layout.", Location = new Point(12, 15), Size = new Size(336, 45) });
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(chart as IWin32Window);
            }
        }
    }
}
