/*
 * Keeps a date-only parameter's default in its tParameterDate record, marking the assembly dirty
 * when it changes. DefaultSpecified decides whether a default exists. The setter cuts off the time
 * of day before it compares or stores the value, so every stored default falls at midnight.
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
  class UIDataProviderParameterDate : UIDataProviderParameterBase
  {
    internal UIDataProviderParameterDate(UIDataProviderGen uiDataProviderGen, tParameterDate tParameterDate) : base(uiDataProviderGen, tParameterDate)
    {
    }

    tParameterDate tParameterDate { get { return (tParameterDate)tParameterBase; } }

    internal override bool HasDefaultValue { get { return tParameterDate.DefaultSpecified; } }

    internal override void ClearDefaultValue()
    {
      if (HasDefaultValue)
      {
        // new DateTime() is DateTime.MinValue, which is what a cleared record holds.
        tParameterDate.Default = new DateTime();
        tParameterDate.DefaultSpecified = false;
        uiAssemblyGen.SetDirty();
      }
    }

    internal override object GetDefaultValueAsObject()
    {
      return Default;
    }

    internal DateTime Default
    {
      get { return tParameterDate.Default; }
      set
      {
        // Because the value is truncated before the comparison, setting 14:30 on a day whose
        // default is already stored does nothing and marks nothing dirty.
        value = value.Date;
        // Without !HasDefaultValue, setting DateTime.MinValue on an unset parameter would match
        // the cleared value and never raise the flag.
        if (Default != value || !HasDefaultValue)
        {
          tParameterDate.Default = value;
          tParameterDate.DefaultSpecified = true;
          uiAssemblyGen.SetDirty();
        }
      }
    }

    public override DataProviderParameterType ParameterType { get { return DataProviderParameterType.Date; } }
  }
}
