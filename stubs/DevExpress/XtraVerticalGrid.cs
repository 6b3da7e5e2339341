// Stand-in for DevExpress (DevExpress.XtraVerticalGrid), which is not available here: a WinForms PropertyGrid.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
