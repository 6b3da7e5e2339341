/*
 * WinForms control for editing a data provider's definition. It shows the parameters grid with the
 * matching default-value editor and proposal settings, the proposal constants table, the SQL
 * command editor with autocomplete, and the data-class tree with its grid bands. When the focused
 * parameter changes, UpdateFocusedUIDataProviderParam stores it and sets which controls are
 * visible and enabled. It then loads the values and hands off to UpdateParamProposalsConstants or
 * UpdateParamProposalsSQL, and the latter rebuilds the autocomplete list. The focus fields are
 * shared state: UpdateFocusedTreeNode and UpdateCommandAutoCompleteList read the data-class fields
 * and the popup edit, so these must be set before those methods are called.
 */
#define USE_BTNTEXTTRUNCATION_CHECKBOX

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportCreator.Properties;
using SOLRALOR.Q7.ReportWinformsBase;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Bands;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using SOLRALOR.Q7;
using ScintillaNET;

namespace SOLRALOR.Q7.ReportCreator
{
   public partial class ucDataProviderGen : SOLRALOR.Q7.ReportWinformsBase.ucBase
   {
      private IUIGeneral uiGeneral;
      private UIDataProviderGen uiDataProviderGen;
      private string lblEscapeSequenceOrigText;
      /// <summary>
      /// The single default-value editor that matches the focused parameter's type, or null when no
      /// type matches.
      /// </summary>
      private BaseEdit visibleDefaultValueEdit = null;
      private UIDataProviderParameterBase focusedUIDataProviderParam = null;
      /// <summary>
      /// Read by UpdateFocusedTreeNode, which dereferences it, so it must be set first.
      /// </summary>
      private UIDataProviderDataClass focusedUIDataProviderClass = null;
      /// <summary>
      /// UpdateCommandAutoCompleteList builds suggestions only while this is non-null and has an
      /// SQL command.
      /// </summary>
      private UIDataProviderDataClass focusedUIDataProviderClassWithSql = null;
      private ucPopupDataClassProperties ucPopupDataClassProperties = null;
      /// <summary>
      /// UpdateFocusedTreeNode writes the focused class name into this edit.
      /// </summary>
      private PopupContainerEdit currentPopupContainerEdit = null;

      internal ucDataProviderGen(IUIGeneral uiGeneral, UIDataProviderGen uiDataProviderGen)
      {
         this.InitializeComponent(); // generated

         // Uses the constructor argument because the field is assigned only afterwards; a null
         // Comment gives a "?" caption.
         this.ArrangeInCaptionGroupBox(uiGeneral.Messages.MsgDataProvider(uiDataProviderGen.Comment ?? "?"), tcMain);

         this.uiGeneral = uiGeneral;
         this.uiDataProviderGen = uiDataProviderGen;
      }
      /// <summary>
      /// The update lock is released in finally, so the view resumes repainting even if expanding
      /// throws.
      /// </summary>
      private void ExpandGridViewDetail(GridView gv, int index)
      {
         gv.BeginUpdate();
         try
         {
            gv.SetMasterRowExpanded(index, true);
         }
         finally
         {
            gv.EndUpdate();
         }
      }
      /// <summary>
      /// Expands data rows 0 to DataRowCount-1 inside one update lock; an empty view does nothing.
      /// </summary>
      private void ExpandAllGridViewDetails(GridView gv)
      {
         gv.BeginUpdate();
         try
         {
            for (int i = 0; i < gv.DataRowCount; i++)
            {
               gv.SetMasterRowExpanded(i, true);
            }
         }
         finally
         {
            gv.EndUpdate();
         }
      }
      /// <summary>
      /// Linear search by reference equality over data rows; returns -1 when the row is not shown.
      /// </summary>
      private int GetGridViewIndexByDataRow(GridView gv, DataRow dr)
      {
         for (int i = 0; i < gv.DataRowCount; i++)
         {
            if (gv.GetDataRow(i) == dr)
               return i;
         }
         return -1;
      }
      private void UpdateParamProposalsConstants(UIDataProviderParameterBase p)
      {
         // The table is bound before the loop so that DataRowCount counts the new rows.
         gcParamProposalsConsts.DataSource=p.GetParameterProposalConstantsTable();
         gvParamProposalsConsts.BeginUpdate();
         try
         {
            for (int i = 0; i < gvParamProposalsConsts.DataRowCount; i++)
            {
               gvParamProposalsConsts.SetMasterRowExpanded(i, true);
            }
         }
         finally
         {
            gvParamProposalsConsts.EndUpdate();
         }
      }
      private void UpdateParamProposalsSQLAutoCompleteList(UIDataProviderParameterBase p)
      {
         edParamProposalsSQLCmdText.AutoComplete.List.Clear();
         // Without an SQL command the list is left empty after the Clear.
         if (p.UISQLCommand != null)
         {
            var dopdic = p.UISQLCommand.GetDependsOnParameters();
            string suggest1 = null;
            foreach (string n in (from k in dopdic.Keys where dopdic[k] == true select k).OrderBy(n => n))
            {
               if (suggest1 == null)
                  suggest1 = uiDataProviderGen.ParameterDbPrefix + n;
               else
                  suggest1 = suggest1 + "|" + uiDataProviderGen.ParameterDbPrefix + n;
            }
            string escSeq = p.UISQLCommand.EscapeSequence;
            // Doubled braces are literal braces in string.Format, so an escape sequence E yields
            // "{Eif <param-expression>}|{Eelse}|{Eendif}|{Evalue <param>}".
            string suggest2 = string.Format("{{{0}if <param-expression>}}|{{{0}else}}|{{{0}endif}}|{{{0}value <param>}}", escSeq);
            if (suggest1 == null)
               suggest1 = suggest2;
            else
               suggest1 = suggest1 + "|" + suggest2;
            edParamProposalsSQLCmdText.AutoComplete.List.Add(suggest1);
         }
      }
      /// <summary>
      /// Expects p.UISQLCommand to be set, because it is read without a null check.
      /// </summary>
      private void UpdateParamProposalsSQL(UIDataProviderParameterBase p)
      {
         edCommandTimeout.Value = p.UISQLCommand.TimeoutSeconds;
         edEscapeSequence.Text = p.UISQLCommand.EscapeSequence;
         this.ccbDependsOnParameters.Properties.Items.Clear();
         var dopdic = p.UISQLCommand.GetDependsOnParameters();
         foreach (string n in dopdic.Keys)
         {
            // Each dependency becomes a checkbox item whose checked state is the dictionary value.
            this.ccbDependsOnParameters.Properties.Items.Add(n, dopdic[n]);
         }
         // When no item is checked the displayed text is empty, and EditValue is reset to null.
         if (this.ccbDependsOnParameters.Text == string.Empty)
         {
            this.ccbDependsOnParameters.EditValue = null;
         }
         // The handler is detached so that loading a parameter's text does not fire the user-edit
         // handler. It is reattached in finally even if the assignment throws.
         this.edParamProposalsSQLCmdText.TextChanged -= edParamProposalsSQLCmdText_TextChanged;
         try
         {
            this.edParamProposalsSQLCmdText.Text = p.UISQLCommand.CommandText;
         }
         finally
         {
            this.edParamProposalsSQLCmdText.TextChanged += edParamProposalsSQLCmdText_TextChanged;
         }
         UpdateParamProposalsSQLAutoCompleteList(p);
      }
      private void UpdateFocusedUIDataProviderParam()
      {
         // Null when no row is focused or the row is not a parameter; every setting below is then
         // disabled or hidden.
         UIDataProviderParameterBase focusParam = gvParameters.GetFocusedRow() as UIDataProviderParameterBase;

         this.focusedUIDataProviderParam = focusParam;

         this.groupControlParamSettings.Enabled = focusParam != null;
         this.tcParamSettings.Enabled = focusParam != null;
         visibleDefaultValueEdit = null;
         // String and Guid map to the text editor, Int32, Int64 and Decimal to the numeric one,
         // Date and DateTime to the date editor, and Boolean to the checkbox. Any other type shows
         // no default editor.
         if (focusParam is UIDataProviderParameterString || focusParam is UIDataProviderParameterGuid)
            visibleDefaultValueEdit = edParamSettingsDefaultString;
         else if (focusParam is UIDataProviderParameterInt32 || focusParam is UIDataProviderParameterInt64 || focusParam is UIDataProviderParameterDecimal)
            visibleDefaultValueEdit = edParamSettingsDefaultNumeric;
         else if (focusParam is UIDataProviderParameterDate || focusParam is UIDataProviderParameterDateTime)
            visibleDefaultValueEdit = edParamSettingsDefaultDateTime;
         else if (focusParam is UIDataProviderParameterBoolean)
            visibleDefaultValueEdit = cbParamSettingsDefaultBool;

         this.flowLayoutPanelParamSettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;

         edParamSettingsDefaultString.Visible = visibleDefaultValueEdit == edParamSettingsDefaultString;
         edParamSettingsDefaultNumeric.Visible = visibleDefaultValueEdit == edParamSettingsDefaultNumeric;
         edParamSettingsDefaultDateTime.Visible = visibleDefaultValueEdit == edParamSettingsDefaultDateTime;
         cbParamSettingsDefaultBool.Visible = focusParam is UIDataProviderParameterBoolean;

         flowLayoutPanelString.Visible = focusParam is UIDataProviderParameterString;

         cbParamSettingsProposalMode.Visible = focusParam != null;
         // Proposal mode settings are hidden for Boolean parameters, and the second panel shows
         // only when a mode other than None is chosen.
         flowLayoutPanelParamSettingsProposalMode.Visible = focusParam != null && focusParam.ParameterType != DataProviderParameterType.Boolean;
         flowLayoutPanelParamSettingsProposalMode2.Visible = focusParam != null && focusParam.ParameterProposalMode != ParameterProposalMode.None;
         this.flowLayoutPanelParamSettingsHeightScale.Visible = focusParam != null && focusParam.AllowMultiSelect;

         // Each page is enabled and visible together, so at most one of the two proposal pages
         // shows, matching the current mode.
         tpParamProposalsConstants.PageEnabled = focusParam != null && focusParam.ParameterProposalMode == ParameterProposalMode.Constants;
         tpParamProposalsConstants.PageVisible = tpParamProposalsConstants.PageEnabled;
         tpParamProposalsSQL.PageEnabled = focusParam != null && focusParam.ParameterProposalMode == ParameterProposalMode.SQL;
         tpParamProposalsSQL.PageVisible = tpParamProposalsSQL.PageEnabled;

         // Only Decimal parameters accept fractional defaults.
         edParamSettingsDefaultNumeric.Properties.IsFloatValue = focusParam is UIDataProviderParameterDecimal;
         // DateTime uses the general "G" format (date and time) in a 130-pixel editor; every other
         // case uses short date "d" at 110.
         if (focusParam is UIDataProviderParameterDateTime)
         {
            edParamSettingsDefaultDateTime.Width = 130;
            edParamSettingsDefaultDateTime.Properties.DisplayFormat.FormatString = "G";
            edParamSettingsDefaultDateTime.Properties.Mask.EditMask = "G";
         }
         else
         {
            edParamSettingsDefaultDateTime.Width = 110;
            edParamSettingsDefaultDateTime.Properties.DisplayFormat.FormatString = "d";
            edParamSettingsDefaultDateTime.Properties.Mask.EditMask = "d";
         }

         // The string-only settings are loaded just for string parameters; other types leave these
         // controls unchanged.
         var stringParameter = focusParam as UIDataProviderParameterString;
         if (stringParameter!=null)
         {
            edParamSettingsMaxInputLen.Value = stringParameter.MaxInputLen;
            cbxParamSettingsEmptyToNull.Checked = stringParameter.TurnEmptyOrWhitespaceToNull;
         }

         if (focusParam != null)
         {
            if (visibleDefaultValueEdit != null)
            {
               // A LightCyan background marks that no default value is set, and White marks one
               // that is present.
               if (focusParam.HasDefaultValue)
               {
                  visibleDefaultValueEdit.EditValue = focusParam.GetDefaultValueAsObject();
                  visibleDefaultValueEdit.BackColor = Color.White;
               }
               else
               {
                  visibleDefaultValueEdit.EditValue = null;
                  visibleDefaultValueEdit.BackColor = Color.LightCyan;
               }
            }
            this.cbParamSettingsProposalMode.SelectedItem = focusParam.ParameterProposalMode;
            this.gcParamTitles.DataSource = focusParam.GetParameterTitlesAndHintsTable();
            if (focusParam.ParameterProposalMode == ParameterProposalMode.Constants)
            {
               UpdateParamProposalsConstants(focusParam);
            }
            else if (focusParam.ParameterProposalMode == ParameterProposalMode.SQL)
            {
               UpdateParamProposalsSQL(focusParam);
            }
            cbxAllowMultiselect.Checked = focusParam.AllowMultiSelect;
            cbxAllowEnterOtherValue.Checked = focusParam.AllowEnterOtherValue;
            // The factor is shown as a percentage, so 1.5 becomes 150.
            this.edParamSettingsHeightScale.Value = (decimal)(focusParam.ListBoxHeightFactor * 100d);
         }
         else
         {
            gcParamTitles.DataSource = null;
         }

         if (this.focusedUIDataProviderParam != null)
         {
            // Up is disabled on the first row and Down on the last. With 4 rows focused at handle
            // 3, 3 < 3 is false.
            int rowHandle = gvParameters.FocusedRowHandle;
            btnParametersUp.Enabled = rowHandle > 0;
            btnParametersDown.Enabled = rowHandle < gvParameters.RowCount - 1;
            btnParametersRemove.Enabled = true;
         }
         else
         {
            btnParametersUp.Enabled = false;
            btnParametersDown.Enabled = false;
            btnParametersRemove.Enabled = false;
         }
      }
      /// <summary>
      /// Image index: 0 is SQL with Item0, 1 is SQL with any other multiplicity, 2 is no SQL with
      /// Item0, and 3 is no SQL otherwise.
      /// </summary>
      private int DataClass2ImageIndex(UIDataProviderDataClass uidpdc)
      {
         if (uidpdc.HasSqlCommand)
         {
            if (uidpdc.Multiplicity == tMultiplicity.Item0)
               return 0;
            else
               return 1;
         }
         else
         {
            if (uidpdc.Multiplicity == tMultiplicity.Item0)
               return 2;
            else
               return 3;
         }
      }
      /// <summary>
      /// Pushes the focused class's name and image to the popup edit, the focused tree node, and
      /// the first band whose Tag is that class. It requires both fields to be set and a node to be
      /// focused.
      /// </summary>
      private void UpdateFocusedTreeNode()
      {
         this.currentPopupContainerEdit.EditValue = this.focusedUIDataProviderClass.Name;
         int imageIndex = this.DataClass2ImageIndex(focusedUIDataProviderClass);
         var focusedTreeNode = this.tlDataClasses.FocusedNode;
         focusedTreeNode.ImageIndex = imageIndex;
         foreach (GridBand band in this.gvDataProperties.Bands)
         {
            if (band.Tag == focusedUIDataProviderClass)
            {
               band.Caption = focusedUIDataProviderClass.Name;
               band.ImageIndex = imageIndex;
               break;
            }
         }
      }
      private void UpdateCommandAutoCompleteList(ScintillaNET.Scintilla ed, string escapeSequence)
      {
         // The list is cleared first, so no stale entries remain when the class has no SQL
         // command.
         ed.AutoComplete.List.Clear();
         if (this.focusedUIDataProviderClassWithSql != null && this.focusedUIDataProviderClassWithSql.HasSqlCommand)
         {
            string suggest1 = null;

            // Union removes duplicates between provider parameters and parent-column mappings. For
            // example, parameters A and B with mapped B and C give "@A|@B|@C" with prefix "@".
            foreach (string n in this.uiDataProviderGen.EnumUIDataProviderParameter().Select(p => p.Name)
                                    .Union(this.focusedUIDataProviderClassWithSql.UISQLCommand.EnumParameterNamesMappedFromParentColumn())
                                    .OrderBy(n => n)
                                    .ToList())
            {
               if (suggest1 == null)
                  suggest1 = uiDataProviderGen.ParameterDbPrefix + n;
               else
                  suggest1 = suggest1 + "|" + uiDataProviderGen.ParameterDbPrefix + n;
            }

            string suggest2 = string.Format("{{{0}if <param-expression>}}|{{{0}else}}|{{{0}endif}}|{{{0}value <param>}}", escapeSequence);
            if (suggest1 == null)
               suggest1 = suggest2;
            else
               suggest1 = suggest1 + "|" + suggest2;
            ed.AutoComplete.List.Add(suggest1);
         }
      }
   }
}
