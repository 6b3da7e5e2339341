/*
 * Report wrapper for pivot grid entries; it only passes the group and entry to UIReportBase.
 */
namespace SOLRALOR.Q7.ReportCreator {
    internal class UIReportPivotGrid : UIReportBase {

        internal UIReportPivotGrid(UIReportGroup uiReportGroup, ProjectConfigReportGroupReportPivotGrid projectConfigReportGroupReportPivotGrid)
            : base(uiReportGroup, projectConfigReportGroupReportPivotGrid) {
        }
    }
}
