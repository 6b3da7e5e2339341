/*
 * Keeps a date-and-time parameter's default in its tParameterDateTime record, and calls SetDirty
 * when it changes. It works like the date-only wrapper, except that the value is stored with its
 * time of day. DefaultSpecified marks whether a default exists, and ClearDefaultValue resets the
 * record to DateTime.MinValue.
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
  class UIDataProviderParameterDateTime : UIDataProviderParameterBase
  {
    internal UIDataProviderParameterDateTime(UIDataProviderGen uiDataProviderGen, tParameterDateTime tParameterDateTime) : base(uiDataProviderGen, tParameterDateTime)
    {
    }

    tParameterDateTime tParameterDateTime { get { return (tParameterDateTime)tParameterBase; } }

    internal override bool HasDefaultValue { get { return tParameterDateTime.DefaultSpecified; } }

    internal override void ClearDefaultValue()
    {
      if (HasDefaultValue)
      {
        // A cleared record holds DateTime.MinValue with the flag down.
        tParameterDateTime.Default = new DateTime();
        tParameterDateTime.DefaultSpecified = false;
        uiAssemblyGen.SetDirty();
      }
    }

    internal override object GetDefaultValueAsObject()
    {
      // Returns the boxed DateTime even when no default is set, so callers should check
      // HasDefaultValue first.
      return Default;
    }

    internal DateTime Default
    {
      get { return tParameterDateTime.Default; }
      set
      {
        // The value is not truncated, so moving a default from 10:00 to 10:01 on the same day
        // counts as a change. It is stored and marks the assembly dirty.
        if (Default != value || !HasDefaultValue)
        {
          tParameterDateTime.Default = value;
          tParameterDateTime.DefaultSpecified = true;
          uiAssemblyGen.SetDirty();
        }
      }
    }

    public override DataProviderParameterType ParameterType { get { return DataProviderParameterType.DateTime; } }
  }
}
