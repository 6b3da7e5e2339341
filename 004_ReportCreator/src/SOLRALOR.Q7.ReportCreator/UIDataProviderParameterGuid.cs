/*
 * Keeps a Guid parameter's default as a string in its tParameterGuid record. It has no Specified
 * flag: a null string means no default. The getter parses the string on every read, and the setter
 * formats the Guid back into text. Every change and every clear calls SetDirty.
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
  class UIDataProviderParameterGuid : UIDataProviderParameterBase
  {
    internal UIDataProviderParameterGuid(UIDataProviderGen uiDataProviderGen, tParameterGuid tParameterGuid) : base(uiDataProviderGen, tParameterGuid)
    {
    }

    tParameterGuid tParameterGuid { get { return (tParameterGuid)tParameterBase; } }

    /// <summary>
    /// Only null counts as unset, so any non-null string, including one that does not parse, counts
    /// as a default.
    /// </summary>
    internal override bool HasDefaultValue { get { return tParameterGuid.Default != null; } }

    internal override void ClearDefaultValue()
    {
      if (HasDefaultValue)
      {
        // Setting the string to null is the whole clear, since no separate flag exists.
        tParameterGuid.Default = null;
        uiAssemblyGen.SetDirty();
      }
    }

    internal override object GetDefaultValueAsObject()
    {
      return Default;
    }

    internal Guid Default
    {
      get
      {
        // When unset, Guid.Empty is returned, so Guid.Empty cannot tell an unset default from a
        // stored empty Guid. HasDefaultValue can.
        return ((HasDefaultValue) ? Guid.Parse(tParameterGuid.Default) : Guid.Empty);
      }
      set
      {
        // Setting Guid.Empty on an unset parameter matches the getter's Guid.Empty. Only the
        // !HasDefaultValue clause makes it get stored.
        if (Default != value || !HasDefaultValue)
        {
          // The "B" format gives 32 hex digits with hyphens, wrapped in braces. Guid.Parse accepts
          // that form, so the getter reads the stored value back.
          tParameterGuid.Default = value.ToString("B", System.Globalization.CultureInfo.InvariantCulture);
          uiAssemblyGen.SetDirty();
        }
      }
    }

    public override DataProviderParameterType ParameterType { get { return DataProviderParameterType.Guid; } }
  }
}
