// Stand-in for DevExpress (DevExpress.XtraTreeList.Data), which is not available here: only the members the project
// calls, written from its callers.
namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, String }
}
