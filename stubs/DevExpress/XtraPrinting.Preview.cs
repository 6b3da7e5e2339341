// Stand-in for DevExpress.XtraPrinting.Preview, which is not available here: the print bar is a menu of export commands.
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewBarItem : BarButtonItem
    {
        public PrintingSystemCommand Command { get; set; }

        internal override void OnItemClick()
        {
            ((PrintBarManager)Manager).PrintControl.PrintingSystem?.ExecCommand(Command);
            base.OnItemClick();
        }
    }

    public class PrintBarManager : BarManager
    {
        public PrintControl PrintControl { get; set; }

        public void Initialize(PrintControl printControl)
        {
            PrintControl = printControl;
            var bar = new Bar { BarName = "Print Preview" };
            Bars.AddRange(new[] { bar });
            AddCommand(bar, "Export to &Text", PrintingSystemCommand.ExportTxt);
            AddCommand(bar, "Export to &CSV", PrintingSystemCommand.ExportCsv);
            AddCommand(bar, "Export to &PDF", PrintingSystemCommand.ExportPdf);
            AddCommand(bar, "Export to &Excel", PrintingSystemCommand.ExportXlsx);
            AddCommand(bar, "C&lose Preview", PrintingSystemCommand.ClosePreview);
            ForceInitialize();
        }

        private void AddCommand(Bar bar, string caption, PrintingSystemCommand command)
        {
            var item = new PrintPreviewBarItem { Caption = caption, Command = command };
            Items.Add(item);
            bar.AddItem(item);
        }
    }
}
