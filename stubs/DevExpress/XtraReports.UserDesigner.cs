// Stand-in for DevExpress.XtraReports.UserDesigner, which is not available here: the design panel edits the
// report's layout text; the bar manager's menu holds the report commands.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportState { None, Opened, Changed }

    public enum ReportCommand { NewReport, NewReportWizard, OpenFile, SaveFile, SaveFileAs, SaveAll, Close, Exit }

    public enum DesignDockPanelType { All }

    public delegate void ReportStateEventHandler(object sender, ReportStateEventArgs e);

    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

    public class ReportStateEventArgs : EventArgs
    {
        public ReportStateEventArgs(ReportState reportState) { ReportState = reportState; }
        public ReportState ReportState { get; }
    }

    public class DesignerLoadedEventArgs : EventArgs
    {
        public DesignerLoadedEventArgs(IDesignerHost designerHost) { DesignerHost = designerHost; }
        public IDesignerHost DesignerHost { get; }
    }

    public class XRDesignPanel : Panel, ISupportInitialize
    {
        private readonly TextBox textBox = new TextBox
        {
            Dock = DockStyle.Fill, Multiline = true, AcceptsTab = true, WordWrap = false,
            ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f)
        };
        private bool opening;

        public XRDesignPanel()
        {
            Controls.Add(textBox);
            textBox.TextChanged += TextBox_TextChanged;
        }

        public event ReportStateEventHandler ReportStateChanged;
        /// <summary>
        /// Never raised here, whereas DevExpress raises it when a report's designer host is loaded,
        /// so handlers that set up the designer do not run.
        /// </summary>
        public event DesignerLoadedEventHandler DesignerHostLoaded;

        public XtraReport Report { get; private set; }
        public ReportState ReportState { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        public void OpenReport(Stream stream)
        {
            var report = new XtraReport();
            report.LoadLayout(stream);
            OpenReport(report);
        }

        public void OpenReport(XtraReport report)
        {
            Report = report;
            opening = true;
            textBox.Text = report.Layout.Replace("\r\n", "\n").Replace("\n", "\r\n");
            opening = false;
            SetReportState(ReportState.Opened);
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (opening || Report == null)
                return;
            Report.Layout = textBox.Text;
            if (ReportState != ReportState.Changed)
                SetReportState(ReportState.Changed);
        }

        private void SetReportState(ReportState reportState)
        {
            ReportState = reportState;
            ReportStateChanged?.Invoke(this, new ReportStateEventArgs(reportState));
        }
    }

    public class CommandBarItem : BarButtonItem
    {
        internal CommandBarItem(ReportCommand command) { Command = command; }

        public ReportCommand Command { get; }
    }

    public class XRDesignBarManager : BarManager
    {
        // the main menu with the file menu "msiFile", one item per report command
        public void Initialize(XRDesignPanel designPanel)
        {
            // The designPanel argument is not used, so the items are not tied to the panel's
            // commands as DevExpress ties them.
            var file = new BarSubItem { Name = "msiFile", Caption = "&File" };
            Items.Add(file);
            foreach (ReportCommand command in Enum.GetValues(typeof(ReportCommand)))
            {
                var item = new CommandBarItem(command) { Caption = command.ToString() };
                Items.Add(item);
                file.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(item) });
            }
            MainMenu = new Bar { BarName = "Main Menu" };
            Bars.AddRange(new[] { MainMenu });
            MainMenu.AddItem(file);
            ForceInitialize();
        }
    }

    public class FieldListDockPanel : DockPanel
    {
        public bool ShowParametersNode { get; set; }
    }

    public class ToolBoxDockPanel : DockPanel
    {
    }

    public class GroupAndSortDockPanel : DockPanel
    {
    }

    public class ErrorListDockPanel : DockPanel
    {
    }

    public class XRDesignDockManager : DockManager
    {
        public void Initialize(XRDesignPanel designPanel, DesignDockPanelType panelTypes)
        {
            // Both arguments are ignored and the four panels stay empty, whereas DevExpress fills
            // its panels from the design panel's report.
            Panels.Add(new FieldListDockPanel());
            Panels.Add(new ToolBoxDockPanel());
            Panels.Add(new GroupAndSortDockPanel());
            Panels.Add(new ErrorListDockPanel());
        }
    }
}
