/*
 * Keeps a 64-bit integer parameter's default in its tParameterInt64 record, with DefaultSpecified
 * telling whether one is set. The Default setter stores a value and raises the flag when the value
 * differs or no default exists. ClearDefaultValue lowers the flag and zeroes the value, and both
 * paths call SetDirty.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using SOLRALOR.Q7;
using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7.ReportCreator
{
  class UIDataProviderParameterInt64 : UIDataProviderParameterBase
  {
    internal UIDataProviderParameterInt64(UIDataProviderGen uiDataProviderGen, tParameterInt64 tParameterInt64) : base(uiDataProviderGen, tParameterInt64)
    {
    }

    tParameterInt64 tParameterInt64 { get { return (tParameterInt64)tParameterBase; } }

    internal override bool HasDefaultValue { get { return tParameterInt64.DefaultSpecified; } }

    internal override void ClearDefaultValue()
    {
      if (HasDefaultValue)
      {
        // Zero is what the getter reports after a clear, so GetDefaultValueAsObject then returns 0
        // while HasDefaultValue is false.
        tParameterInt64.Default = 0;
        tParameterInt64.DefaultSpecified = false;
        uiAssemblyGen.SetDirty();
      }
    }

    internal override object GetDefaultValueAsObject()
    {
      return Default;
    }

    internal Int64 Default
    {
      get { return tParameterInt64.Default; }
      set
      {
        // Without !HasDefaultValue, setting 0 on an unset parameter would equal the cleared value.
        // The flag would then stay down and the change would be lost.
        if (Default != value || !HasDefaultValue)
        {
          tParameterInt64.Default = value;
          tParameterInt64.DefaultSpecified = true;
          uiAssemblyGen.SetDirty();
        }
      }
    }

    public override DataProviderParameterType ParameterType { get { return DataProviderParameterType.Int64; } }
  }
}
