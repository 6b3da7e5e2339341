/*
 * Keeps a boolean parameter's default value in its tParameterBoolean record and calls SetDirty
 * whenever that default changes. HasDefaultValue reads DefaultSpecified, so the stored bool counts
 * only while that flag is true. The Default setter raises the flag and ClearDefaultValue lowers
 * it.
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
  class UIDataProviderParameterBoolean : UIDataProviderParameterBase
  {
    internal UIDataProviderParameterBoolean(UIDataProviderGen uiDataProviderGen, tParameterBoolean tParameterBoolean) : base(uiDataProviderGen, tParameterBoolean)
    {
    }

    /// <summary>
    /// The cast holds because the constructor passes the base a tParameterBoolean.
    /// </summary>
    tParameterBoolean tParameterBoolean { get { return (tParameterBoolean)tParameterBase; } }

    internal override bool HasDefaultValue { get { return tParameterBoolean.DefaultSpecified; } }

    internal override void ClearDefaultValue()
    {
      if (HasDefaultValue)
      {
        // Resetting to false keeps a cleared record from holding the old value while
        // DefaultSpecified is false.
        tParameterBoolean.Default = false;
        tParameterBoolean.DefaultSpecified = false;
        uiAssemblyGen.SetDirty();
      }
    }

    internal override object GetDefaultValueAsObject()
    {
      return Default;
    }

    internal bool Default
    {
      get { return tParameterBoolean.Default; }
      set
      {
        // The !HasDefaultValue clause is needed for setting false on an unset parameter. Default
        // already reads false then, so without the clause the flag would stay down and nothing
        // would be marked dirty.
        if (Default != value || !HasDefaultValue)
        {
          tParameterBoolean.Default = value;
          tParameterBoolean.DefaultSpecified = true;
          uiAssemblyGen.SetDirty();
        }
      }
    }

    public override DataProviderParameterType ParameterType { get { return DataProviderParameterType.Boolean; } }
  }
}
