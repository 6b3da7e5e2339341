/*
 * Report wrapper for grid entries; it adds nothing and hands the group and entry to UIReportBase.
 */
namespace SOLRALOR.Q7.ReportCreator {
    internal class UIReportDataGrid : UIReportBase {

        internal UIReportDataGrid(UIReportGroup uiReportGroup, ProjectConfigReportGroupReportGrid projectConfigReportGroupReportGrid)
            : base(uiReportGroup, projectConfigReportGroupReportGrid) {
        }
    }
}
