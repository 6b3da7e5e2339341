/*
 * Lets the user pick a data provider class and a title, then adds a layout report, data grid or
 * pivot grid to a report group. Show first refuses to open when no data provider class references
 * exist. It then picks the localized type name, which serves as both the caption and the default
 * title. Apply checks the chosen provider and dispatches on the report type to the matching
 * UIReportGroup method.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportCreator
{
    /// <summary>
    /// Adds a layout report, data grid or pivot grid on a data provider class to a report group.
    /// </summary>
    public class frmAddReport : frmInputBase
    {
        /// <summary>
        /// Chooses which add method Apply calls; any value other than the first two ends in the
        /// pivot grid branch.
        /// </summary>
        internal enum ReportType
        {
            LayoutReport,
            DataGrid,
            PivotGrid
        }

        UIReportGroup uiReportGroup;
        ReportType reportType;
        ComboBox cbDataProviderClass;
        TextBox edTitle;

        private frmAddReport(UIReportGroup uiReportGroup, ReportType reportType, string reportTypeName)
            : base(reportTypeName, uiReportGroup.controller.messages.WordOK, uiReportGroup.controller.messages.WordCancel)
        {
            this.uiReportGroup = uiReportGroup;
            this.reportType = reportType;
            // The items are the reference objects themselves, shown by their Name property, so
            // Apply can cast SelectedItem back to UIDataProviderClassReference.
            cbDataProviderClass = AddRow("Data Provider Class", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" });
            cbDataProviderClass.Items.AddRange(((IUIGeneral)uiReportGroup.controller).GetUIDataProviderClassReferences().ToArray());
            // Relies on Show having returned early for an empty list; on an empty list, setting
            // index 0 throws.
            cbDataProviderClass.SelectedIndex = 0;
            edTitle = AddRow("Title", new TextBox { Text = reportTypeName });
        }

        protected override bool Apply()
        {
            var uidpcr = (UIDataProviderClassReference)cbDataProviderClass.SelectedItem;
            var uiDataProviderGen = uidpcr.UIDataProviderBase as UIDataProviderGen;
            // Only generated providers are checked: one with no root data classes aborts Apply
            // with a localized exception, and other provider kinds pass unchecked.
            if (uiDataProviderGen != null && !uiDataProviderGen.EnumRootUIDataProviderDataClasses(false).Any())
                throw new InvalidOperationException(uiReportGroup.controller.messages.MsgNoDataProviderDataClassesAreDefined);
            string title = edTitle.Text.Trim();
            switch (reportType)
            {
                case ReportType.LayoutReport:
                    uiReportGroup.AddNewReportRepx(uidpcr.Id, title);
                    break;
                case ReportType.DataGrid:
                    uiReportGroup.AddNewReportDataGrid(uidpcr.Id, title);
                    break;
                // PivotGrid lands here.
                default:
                    uiReportGroup.AddNewReportPivotGrid(uidpcr.Id, title);
                    break;
            }
            return true;
        }

        internal static bool Show(UIReportGroup uiReportGroup, ReportType reportType)
        {
            var messages = uiReportGroup.controller.messages;
            // Checked before the form is built, because the constructor selects index 0 of this
            // same list.
            if (((IUIGeneral)uiReportGroup.controller).GetUIDataProviderClassReferences().Count == 0)
            {
                MessageBox.Show(messages.MsgNoDataProviderClassesAreDefined, messages.WordInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            string reportTypeName = reportType == ReportType.LayoutReport ? messages.MsgReportTypeLayoutReport
                : reportType == ReportType.DataGrid ? messages.MsgReportTypeDataGrid : messages.MsgReportTypePivotGrid;
            using (var frmAdd = new frmAddReport(uiReportGroup, reportType, reportTypeName))
                return frmAdd.ShowDialog() == DialogResult.OK;
        }
    }
}
