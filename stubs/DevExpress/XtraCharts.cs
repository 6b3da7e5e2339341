// Stand-in for DevExpress (DevExpress.XtraCharts), which is not available here: only the members the project calls,
// written from its callers. There is no chart engine here: the chart is a plain panel saying so; its layout is kept
// as the bytes it was loaded from, and saved back as they are.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Panel
    {
        private byte[] layout = new byte[0];

        public ChartControl()
        {
            ResizeRedraw = true;
        }

        public object DataSource { get; set; }
        public Diagram Diagram { get; } = new Diagram3D();

        public void LoadFromStream(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                layout = copy.ToArray();
            }
        }

        public void SaveToStream(Stream stream)
        {
            stream.Write(layout, 0, layout.Length);
        }

        public void ShowPrintPreview()
        {
            DataHelper.ShowPrintPreviewNotAvailable();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, "Charts are not available here.", Font, ClientRectangle, SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class Diagram
    {
    }

    public class Diagram3D : Diagram
    {
        public bool RuntimeRotation { get; set; }
        public bool RuntimeScrolling { get; set; }
        public bool RuntimeZooming { get; set; }
    }
}
