// Stand-in for DevExpress.XtraReports.Configuration, which is not available here.
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Configuration
{
    public class UserDesignerOptions
    {
        public PromptBoolean ConvertBindingsToExpressions { get; set; }
        public RestrictionLevel ReportLoadingRestrictionLevel { get; set; }
    }

    public class Settings
    {
        public static Settings Default { get; } = new Settings();

        public UserDesignerOptions UserDesignerOptions { get; } = new UserDesignerOptions();
    }
}
