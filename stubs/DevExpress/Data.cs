// Stand-in for DevExpress (DevExpress.Data), which is not available here: only the members the project calls.
namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Boolean }
}
