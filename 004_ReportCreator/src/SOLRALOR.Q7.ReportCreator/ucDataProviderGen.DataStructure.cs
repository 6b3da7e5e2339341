/*
 * Handles the editor events for a data-provider model (uiDataProviderGen) across its
 * data-structure, parameter-validation and settings tabs. The virtual tree of data classes drives
 * two shared fields: focusedUIDataProviderClass, and focusedUIDataProviderClassWithSql, the
 * nearest class at or above it that owns an SQL command. The banded property grid, the
 * computed-properties grid and the translation-values grid are then refreshed or rebound from
 * those two fields. Edits go back into the model either on every TextChanged or on Validating.
 * Wherever editor text is reloaded from the model, its TextChanged handler is detached first so
 * the reload is not written straight back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportCreator.Dialogs;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SOLRALOR.Q7.ReportCreator
{
    public partial class ucDataProviderGen : SOLRALOR.Q7.ReportWinformsBase.ucBase
    {
        /// <summary>
        /// Adds the trimmed text as a proposal constant of the focused parameter; blank input or no
        /// focused parameter does nothing. The new row is looked up in the grid, expanded and
        /// focused, and the input box is cleared. A negative handle means the row was not found in
        /// the view, so only the clearing happens.
        /// </summary>
        private void btnParamProposalsConstsAdd_Click(object sender, EventArgs e)
        {
            string value = edParamProposalsConstsNewParamValue.Text.Trim();
            if (!string.IsNullOrEmpty(value))
            {
                UIDataProviderParameterBase focusedUIDataProviderParam = this.focusedUIDataProviderParam;
                if (focusedUIDataProviderParam != null)
                {
                    DataRow dr = focusedUIDataProviderParam.AddParameterProposalConstant(value);
                    int rowHandle = GetGridViewIndexByDataRow(gvParamProposalsConsts, dr);
                    if (rowHandle >= 0)
                    {
                        ExpandGridViewDetail(gvParamProposalsConsts, rowHandle);
                        gvParamProposalsConsts.FocusedRowHandle = rowHandle;
                    }
                    edParamProposalsConstsNewParamValue.EditValue = null;
                }
            }
        }

        /// <summary>
        /// Rebinds the translation-values grid to the translations of the computed property focused
        /// in gvComputedProperties. If no row is focused or the row is null, the grid is unbound
        /// instead. Add, remove and focus-change handlers call this so the grid matches the table.
        /// </summary>
        private void UpdateTranslationValues()
        {
            GridView gridViewComputedProperties = this.gvComputedProperties;
            if (gridViewComputedProperties.FocusedRowHandle >= 0)
            {
                DataRow dr1 = gridViewComputedProperties.GetDataRow(gridViewComputedProperties.FocusedRowHandle);
                if (dr1 != null)
                {
                    // The cast relies on the focused row coming from a ComputedPropertiesTable.
                    // The filter is built from the row's id, so Property_ID 7 gives
                    // "Property_ID=7". CurrentRows hides deleted rows, so removed translations
                    // drop out on the next rebind without rebuilding the table.
                    DataView dv = new DataView(
                        ((ComputedPropertiesTable)dr1.Table).TranslationValuesTable,
                        "Property_ID=" + dr1["Property_ID"].ToString(),
                        null,
                        DataViewRowState.CurrentRows);
                    gcTranslationValues.DataSource = dv;
                    // Every row in the new view gets its detail expanded, not just the newly added
                    // one.
                    ExpandAllGridViewDetails(gvTranslationValues);
                    return;
                }
            }
            gcTranslationValues.DataSource = null;
        }

        private void gvComputedProperties_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateTranslationValues();
        }

        /// <summary>
        /// Adds a computed property only when a base item is chosen, the grid is bound to a
        /// ComputedPropertiesTable and the trimmed name is not blank. The grid is bound only while
        /// the computed-properties tab is shown. The base is passed as the combo's text, not as its
        /// selected item.
        /// </summary>
        private void btnComputedPropertiesAdd_Click(object sender, EventArgs e)
        {
            if (cbComputedPropertiesNewBasedOn.SelectedItem != null)
            {
                ComputedPropertiesTable computedPropertiesTable = gcComputedProperties.DataSource as ComputedPropertiesTable;
                if (computedPropertiesTable != null)
                {
                    string name = edComputedPropertiesNewName.Text.Trim();
                    if (!string.IsNullOrEmpty(name))
                    {
                        DataRow dr = focusedUIDataProviderClass.AddNewComputedProperty(
                            computedPropertiesTable,
                            name,
                            cbComputedPropertiesNewBasedOn.Text);
                        gcComputedProperties.RefreshDataSource();
                        // With exactly one row, the translation grid is refreshed directly.
                        // Otherwise, moving focus to the new row raises FocusedRowChanged, and its
                        // handler calls UpdateTranslationValues.
                        if (gvComputedProperties.RowCount == 1)
                        {
                            UpdateTranslationValues();
                        }
                        else
                        {
                            int rowHandle = GetGridViewIndexByDataRow(gvComputedProperties, dr);
                            if (rowHandle >= 0)
                            {
                                gvComputedProperties.FocusedRowHandle = rowHandle;
                            }
                        }
                        // Both inputs are cleared only after a successful add, so a rejected entry
                        // stays in the boxes.
                        edComputedPropertiesNewName.EditValue = null;
                        cbComputedPropertiesNewBasedOn.SelectedItem = null;
                    }
                }
            }
        }

        /// <summary>
        /// The RowCount guard ensures a focused row exists before it is read. Button2 (No) is the
        /// default, so pressing Enter does not remove the property.
        /// </summary>
        private void btnComputedPropertiesRemove_Click(object sender, EventArgs e)
        {
            if (gvComputedProperties.RowCount > 0)
            {
                DataRow dr = gvComputedProperties.GetDataRow(gvComputedProperties.FocusedRowHandle);
                if (MessageBox.Show(
                    uiGeneral.Messages.MsgReallyRemoveProperty(dr["Name"]),
                    uiGeneral.Messages.WordConfirmation,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    focusedUIDataProviderClass.RemoveRowFromComputedPropertiesTable(dr);
                }
            }
        }

        /// <summary>
        /// Needs a focused computed property and a non-blank value.
        /// </summary>
        private void btnTranslationValuesAdd_Click(object sender, EventArgs e)
        {
            if (gvComputedProperties.RowCount > 0)
            {
                string newValue = edTranslationValuesNewValue.Text.Trim();
                if (!string.IsNullOrEmpty(newValue))
                {
                    DataRow computedPropertiesDR = gvComputedProperties.GetDataRow(gvComputedProperties.FocusedRowHandle);
                    DataRow dr = focusedUIDataProviderClass.AddNewComputedPropertyTranslation(computedPropertiesDR, newValue);
                    // The grid is rebound before the handle lookup so that the new row is already
                    // part of the view.
                    UpdateTranslationValues();
                    int rowHandle = GetGridViewIndexByDataRow(gvTranslationValues, dr);
                    if (rowHandle >= 0)
                    {
                        ExpandGridViewDetail(gvTranslationValues, rowHandle);
                        gvTranslationValues.FocusedRowHandle = rowHandle;
                    }
                        edTranslationValuesNewValue.EditValue = null;
                }
            }
        }

        /// <summary>
        /// Removes the focused translation value after a Yes/No confirmation whose default is No.
        /// </summary>
        private void btnTranslationValuesRemove_Click(object sender, EventArgs e)
        {
            if (gvTranslationValues.RowCount > 0)
            {
                DataRow dr = gvTranslationValues.GetDataRow(gvTranslationValues.FocusedRowHandle);
                if (MessageBox.Show(
                    uiGeneral.Messages.MsgReallyRemoveTranslationValue(dr["Value"]),
                    uiGeneral.Messages.WordConfirmation,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    focusedUIDataProviderClass.RemoveRowFromTranslationValuesTable(dr);
                    // The grid is rebound so that the removed row disappears; deleted rows are
                    // filtered out by the view's row state.
                    UpdateTranslationValues();
                }
            }
        }

        /// <summary>
        /// Supplies tree children on demand. For a node that is not a UIDataProviderDataClass, such
        /// as the invisible root, the root data classes of the model are used. For a data class,
        /// its own children from EnumChilds are used. ToList materializes the enumeration once per
        /// request.
        /// </summary>
        private void tlDataClasses_VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
        {
            UIDataProviderDataClass node = e.Node as UIDataProviderDataClass;
            if (node != null)
            {
                e.Children = node.EnumChilds(false, false, false).ToList();
            }
            else
            {
                e.Children = uiDataProviderGen.EnumRootUIDataProviderDataClasses(false).ToList();
            }
        }

        private void tlDataClasses_VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo e)
        {
            UIDataProviderDataClass node = e.Node as UIDataProviderDataClass;

            // Only the name column is filled; other columns get no cell data.
            if (e.Column == colDataClassName)
            {
                e.CellData = node.Name;
            }
        }

        private void tlDataClasses_VirtualTreeSetCellValue(object sender, VirtualTreeSetCellValueInfo e)
        {
            UIDataProviderDataClass node = e.Node as UIDataProviderDataClass;

            // Writes an in-place rename back to the model object as text.
            if (e.Column == colDataClassName)
            {
                node.Name = e.NewCellData.ToString();
            }
        }

        private void tlDataClasses_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            // The node image comes from DataClass2ImageIndex for the record behind the node.
            UIDataProviderDataClass uiDataClass = (UIDataProviderDataClass)tlDataClasses.GetDataRecordByNode(e.Node);
            e.NodeImageIndex = DataClass2ImageIndex(uiDataClass);
        }

        /// <summary>
        /// Central focus handler for the data-class tree. With no record behind the node, both
        /// focus fields are cleared, the SQL-dependent UI is refreshed, and move and remove are
        /// disabled on both the buttons and the menu. Otherwise, the SQL owner is found by walking
        /// up the parents, and the grids and buttons are updated to follow it.
        /// </summary>
        private void tlDataClasses_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UIDataProviderDataClass uiDataClass = (UIDataProviderDataClass)tlDataClasses.GetDataRecordByNode(e.Node);
            if (uiDataClass == null)
            {
                focusedUIDataProviderClass = null;
                focusedUIDataProviderClassWithSql = null;
                UpdateFocusedUIDataProviderClassWithSql();
                btnDataClassMoveUp.Enabled = false;
                btnDataClassMoveDown.Enabled = false;
                btnDataClassRemove.Enabled = false;
                miDataClassMoveUp.Enabled = false;
                miDataClassMoveDown.Enabled = false;
                miDataClassRemove.Enabled = false;
            }
            else
            {
                UIDataProviderDataClass uiDataClassWithSql = uiDataClass;
                // Requires that the class itself or one of its ancestors has HasSqlCommand set.
                // For example, a child C without its own SQL under a parent P with SQL gives P as
                // the SQL owner.
                while (!uiDataClassWithSql.HasSqlCommand)
                {
                    uiDataClassWithSql = uiDataClassWithSql.Parent;
                }
                // Both comparisons are taken before the fields are overwritten, because the update
                // methods read the new values. Moving between two siblings under the same SQL
                // owner changes only the class, so only UpdateFocusedUIDataProviderClass runs.
                bool hasSqlCommandChanged = (focusedUIDataProviderClassWithSql != uiDataClassWithSql);
                bool isDataClassChanged = (focusedUIDataProviderClass != uiDataClass);
                focusedUIDataProviderClassWithSql = uiDataClassWithSql;
                focusedUIDataProviderClass = uiDataClass;
                // Exactly one update method runs. The SQL-owner update is chosen whenever the
                // owner differs, even if the class changed as well.
                if (hasSqlCommandChanged)
                {
                    UpdateFocusedUIDataProviderClassWithSql();
                }
                else if (isDataClassChanged)
                {
                    UpdateFocusedUIDataProviderClass();
                }

                ////// set focus to the dataclass columns in grid
                foreach (GridBand gridBand in gvDataProperties.Bands)
                {
                    // Bands in the property grid are tagged with their data class. Focusing the
                    // first column of the matching band makes
                    // gvDataProperties_FocusedColumnChanged map back to this same node, which
                    // keeps the tree and grid in step.
                    if (gridBand.Tag == uiDataClass)
                    {
                        gvDataProperties.FocusedColumn = gridBand.Columns[0];
                        break;
                    }
                }

                // The computed properties are loaded only while their tab is selected.
                // tcProperties_SelectedPageChanged loads them when the tab is opened later.
                if (tcProperties.SelectedTabPage == tpComputedProperties)
                {
                    gcComputedProperties.DataSource = focusedUIDataProviderClass.GetComputedPropertiesTable();
                    UpdateComputedPropertiesNewBasedOn();
                }
                else
                {
                    // don't automatically retrieve the computed properties to save time
                    gcComputedProperties.DataSource = null;
                    cbComputedPropertiesNewBasedOn.Properties.Items.Clear();
                }
                // Runs in both branches, so an unbound computed grid also leaves the translation
                // grid unbound.
                UpdateTranslationValues();

                // Chained assignments keep each menu item equal to its button. The second argument
                // true asks about moving up and false about moving down.
                miDataClassMoveUp.Enabled = btnDataClassMoveUp.Enabled = uiDataProviderGen.CanMoveDataClass(uiDataClass, true);
                miDataClassMoveDown.Enabled = btnDataClassMoveDown.Enabled = uiDataProviderGen.CanMoveDataClass(uiDataClass, false);
                miDataClassRemove.Enabled = btnDataClassRemove.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the computed properties, their translations and the list of bases when their tab
        /// is opened. This is the deferred counterpart of the branch in
        /// tlDataClasses_FocusedNodeChanged.
        /// </summary>
        private void tcProperties_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (tcProperties.SelectedTabPage == tpComputedProperties)
            {
                gcComputedProperties.DataSource = focusedUIDataProviderClass.GetComputedPropertiesTable();
                UpdateTranslationValues();
                UpdateComputedPropertiesNewBasedOn();
            }
        }

        private void edCommand_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke is stored in the SQL owner's command. When no class is focused, the
            // text is not stored.
            if (focusedUIDataProviderClassWithSql != null)
            {
                focusedUIDataProviderClassWithSql.UISQLCommand.CommandText = edCommand.Text;
            }
        }

        private void btnRetrieveColumns_Click(object sender, EventArgs e)
        {
            // The property-mapping grid is rebound only when RetrieveColumnSchemaInfo returns
            // true; on false it keeps its previous data.
            if (focusedUIDataProviderClassWithSql.UISQLCommand.RetrieveColumnSchemaInfo())
            {
                gcDataProperties.DataSource = focusedUIDataProviderClassWithSql.GetPropertyMappingTable();
            }
        }

        /// <summary>
        /// Shows the data preview of the SQL owner's command in a dialog, then reloads the editor
        /// from the command text.
        /// </summary>
        private void btnPreviewData_Click(object sender, EventArgs e)
        {
            this.MainFormFunctions.CloseCurrentLoggingWindow();
            frmDataPreview.ShowDialog(uiDataProviderGen, focusedUIDataProviderClassWithSql.UISQLCommand, uiGeneral.Messages);
            // Detaching the handler stops the reload from being written back through
            // edCommand_TextChanged. The finally block reattaches it even if the assignment
            // throws.
            this.edCommand.TextChanged -= new EventHandler(this.edCommand_TextChanged);
            try
            {
                edCommand.Text = focusedUIDataProviderClassWithSql.UISQLCommand.CommandText;
            }
            finally
            {
                this.edCommand.TextChanged += new EventHandler(this.edCommand_TextChanged);
            }
        }

        private void gvDataProperties_CustomDrawBandHeader(object sender, BandHeaderCustomDrawEventArgs e)
        {
            // The band of the focused class is drawn blue and bold. Every other band is reset to
            // the painter's defaults, so a band that lost focus is drawn normally again.
            if ((focusedUIDataProviderClass != null) && (e.Band != null) && (e.Band.Tag == focusedUIDataProviderClass))
            {
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold);
            }
            else
            {
                e.Appearance.ForeColor = e.Painter.DefaultAppearance.ForeColor;
                e.Appearance.Font = e.Painter.DefaultAppearance.Font;
            }
        }

        /// <summary>
        /// In every band except gridBandResultColumns, column 0 holds a flag for the row. The other
        /// cells of that band are drawn only when the flag is a bool true. Setting Handled skips
        /// the default drawing, so a false, null or DBNull flag leaves those cells blank, while the
        /// flag column itself is always drawn.
        /// </summary>
        private void gvDataProperties_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            BandedGridColumn column = e.Column as BandedGridColumn;
            if (column != null)
            {
                GridBand gridBand = column.OwnerBand;
                if (gridBand != gridBandResultColumns && column != gridBand.Columns[0])
                {
                    object value = gvDataProperties.GetRowCellValue(e.RowHandle, gridBand.Columns[0]);
                    e.Handled = !(value is bool) || !((bool)value);
                }
            }
        }

        /// <summary>
        /// Follows a column focus change back to the tree. The tree focus changes only when a node
        /// for the band's tag is found.
        /// </summary>
        private void gvDataProperties_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            BandedGridColumn bandedGridColumn = e.FocusedColumn as BandedGridColumn;
            if (bandedGridColumn != null)
            {
                TreeListNode treeListNode = FindTreeListNodeByUIDataProviderDataClass(tlDataClasses.Nodes, bandedGridColumn.OwnerBand.Tag as UIDataProviderDataClass);
                if (treeListNode != null)
                {
                    tlDataClasses.FocusedNode = treeListNode;
                }
            }
        }

        /// <summary>
        /// Applies the same flag rule as gvDataProperties_CustomDrawCell to editing. Cells that are
        /// drawn blank cannot be opened for editing either.
        /// </summary>
        private void gvDataProperties_ShowingEditor(object sender, CancelEventArgs e)
        {
            BandedGridColumn bandedGridColumn = gvDataProperties.FocusedColumn as BandedGridColumn;
            if (bandedGridColumn != null)
            {
                GridBand gridBand = bandedGridColumn.OwnerBand;
                if (gridBand != gridBandResultColumns && bandedGridColumn != gridBand.Columns[0])
                {
                    object value = gvDataProperties.GetRowCellValue(gvDataProperties.FocusedRowHandle, gridBand.Columns[0]);
                    e.Cancel = !(value is bool) || !((bool)value);
                }
            }
        }

        /// <summary>
        /// A click on a band header focuses the matching tree node; clicks elsewhere in the grid
        /// are ignored here.
        /// </summary>
        private void gvDataProperties_MouseDown(object sender, MouseEventArgs e)
        {
            BandedGridHitInfo hitInfo = gvDataProperties.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo != null && hitInfo.HitTest == BandedGridHitTest.Band)
            {
                TreeListNode treeListNode = FindTreeListNodeByUIDataProviderDataClass(tlDataClasses.Nodes, hitInfo.Band.Tag as UIDataProviderDataClass);
                if (treeListNode != null)
                {
                    tlDataClasses.FocusedNode = treeListNode;
                }
            }
        }

        /// <summary>
        /// Closing the editor on each toggle posts the flag value at once. Dependent cells in the
        /// band then redraw and become editable without leaving the cell.
        /// </summary>
        private void cbxDataProperties_Boolean_CheckedChanged(object sender, EventArgs e)
        {
            gvDataProperties.CloseEditor();
        }

        private void miAddDataClass_Click(object sender, EventArgs e)
        {
            AddDataClass();
        }

        private void miRemoveDataClass_Click(object sender, EventArgs e)
        {
            RemoveDataClass();
        }

        private void miMoveDataClass_Click(object sender, EventArgs e)
        {
            // The direction comes from which item raised the event: true moves up and false moves
            // down. The buttons use the same rule.
            MoveDataClass(sender == miDataClassMoveUp);
        }

        private void btnDataClassMove_Click(object sender, EventArgs e)
        {
            MoveDataClass(sender == btnDataClassMoveUp);
        }

        private void btnDataClassAdd_Click(object sender, EventArgs e)
        {
            AddDataClass();
        }

        private void btnDataClassRemove_Click(object sender, EventArgs e)
        {
            RemoveDataClass();
        }

        /// <summary>
        /// Before the popup opens, the focused class is loaded into the popup control. The control
        /// reports the height it needs through the out parameter, and the width is fixed at 530.
        /// UpdateFocusedTreeNode is handed over as a callback, and the opened editor is stored in
        /// currentPopupContainerEdit.
        /// </summary>
        private void repositoryItemPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            int popupFormHeight;
            this.ucPopupDataClassProperties.SetUIDataProviderDataClass(focusedUIDataProviderClass, UpdateFocusedTreeNode, out popupFormHeight);
            PopupContainerEdit pce = sender as PopupContainerEdit;
            pce.Properties.PopupFormSize = new Size(530, popupFormHeight);
            currentPopupContainerEdit = pce;
        }

        /// <summary>
        /// When the popup closes, the popup control finishes first. The tree's current edit is
        /// ended before the name and comment are copied from the popup into the focused node and
        /// class.
        /// </summary>
        private void repositoryItemPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            this.ucPopupDataClassProperties.ClosingUp();
            tlDataClasses.EndCurrentEdit();
            tlDataClasses.FocusedNode.SetValue("Name", this.ucPopupDataClassProperties.GetDataClassName());
            focusedUIDataProviderClass.Comment = this.ucPopupDataClassProperties.GetDataClassComment();
            UpdateFocusedTreeNode();
            // The autocomplete list is rebuilt with the SQL owner's escape sequence after the name
            // change.
            UpdateCommandAutoCompleteList(edCommand, focusedUIDataProviderClassWithSql.UISQLCommand.EscapeSequence);
        }

        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Shows the comment of the data class under the mouse as its tooltip. Positions
            // without a node leave Info unset, so no tooltip appears.
            TreeListHitInfo hitInfo = tlDataClasses.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.Node != null)
            {
                UIDataProviderDataClass uiDataClass = (UIDataProviderDataClass)tlDataClasses.GetDataRecordByNode(hitInfo.Node);
                e.Info = new DevExpress.Utils.ToolTipControlInfo(uiDataClass, uiDataClass.Comment);
            }
        }

        private void edParamValidationCommand_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke is stored in the model's parameter-validation command.
            uiDataProviderGen.UISQLParameterValidationCommand.CommandText = edParamValidationCommand.Text;
        }

        private void edParamValidationCmdTimeout_Validating(object sender, CancelEventArgs e)
        {
            // The timeout is stored only when the editor validates, not on each change.
            uiDataProviderGen.UISQLParameterValidationCommand.TimeoutSeconds = (int)edParamValidationCmdTimeout.Value;
        }

        /// <summary>
        /// Stores the chosen escape sequence and rewrites the hint label from its cached original
        /// text.
        /// </summary>
        private void edParamValidationEscSequence_SelectedIndexChanged(object sender, EventArgs e)
        {
            string escapeSequence = edParamValidationEscSequence.Text;
            uiDataProviderGen.UISQLParameterValidationCommand.EscapeSequence = escapeSequence;
            // The original hint is cached on the first call because the replacement removes the
            // "$" placeholders. Later calls would otherwise find nothing to replace. For example,
            // choosing ":" turns "$Name" in the original into ":Name".
            if (lblEscapeSequenceOrigText == null)
            {
                lblEscapeSequenceOrigText = lblParamValidationEscSequencehint.Text;
            }
            lblParamValidationEscSequencehint.Text = lblEscapeSequenceOrigText.Replace("$", escapeSequence);
            UpdateCommandAutoCompleteList(edParamValidationCommand, escapeSequence);
        }

        /// <summary>
        /// Same preview-and-reload pattern as btnPreviewData_Click, but for the
        /// parameter-validation command.
        /// </summary>
        private void btnParamValidationTest_Click(object sender, EventArgs e)
        {
            this.MainFormFunctions.CloseCurrentLoggingWindow();
            frmDataPreview.ShowDialog(UIDataProviderGen, UIDataProviderGen.UISQLParameterValidationCommand, uiGeneral.Messages);
            this.edParamValidationCommand.TextChanged -= new EventHandler(this.edParamValidationCommand_TextChanged);
            try
            {
                edParamValidationCommand.Text = uiDataProviderGen.UISQLParameterValidationCommand.CommandText;
            }
            finally
            {
                this.edParamValidationCommand.TextChanged += new EventHandler(this.edParamValidationCommand_TextChanged);
            }
        }

        private void btnParamValidationTranslValuesAdd_Click(object sender, EventArgs e)
        {
            // Adds a trimmed, non-blank value to the model's parameter-validation translations,
            // then focuses and expands the new row if the view contains it.
            string newValue = edParamValidationTranslValuesNewValue.Text.Trim();
            if (!string.IsNullOrEmpty(newValue))
            {
                DataRow dr = uiDataProviderGen.UIValueTranslations.AddNewParamValidationTranslation(newValue);
                int rowHandle = GetGridViewIndexByDataRow(gvParamValidationTranslationValues, dr);
                if (rowHandle >= 0)
                {
                    ExpandGridViewDetail(gvParamValidationTranslationValues, rowHandle);
                    gvParamValidationTranslationValues.FocusedRowHandle = rowHandle;
                }
                edParamValidationTranslValuesNewValue.EditValue = null;
            }
        }

        /// <summary>
        /// Removes the focused parameter-validation translation after a Yes/No confirmation whose
        /// default is No.
        /// </summary>
        private void btnParamValidationTranslValuesRemove_Click(object sender, EventArgs e)
        {
            if (gvParamValidationTranslationValues.RowCount > 0)
            {
                DataRow dr = gvParamValidationTranslationValues.GetDataRow(gvParamValidationTranslationValues.FocusedRowHandle);
                if (MessageBox.Show(
                    uiGeneral.Messages.MsgReallyRemoveTranslationValue(dr["Value"]),
                    uiGeneral.Messages.WordConfirmation,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    uiDataProviderGen.UIValueTranslations.RemoveRowFromParamValidationTranslationValuesTable(dr);
                }
            }
        }

        /// <summary>
        /// Refreshes whatever depends on the newly selected tab. The data-structure tab gets
        /// autocompletion for the SQL owner's command, with a null escape sequence when no class is
        /// focused. The validation tab gets autocompletion for its own command. The settings tab
        /// reloads every settings control from the model.
        /// </summary>
        private void tcMain_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (tcMain.SelectedTabPage == tpDataStructure)
            {
                string escapeSequence = null;
                if (focusedUIDataProviderClassWithSql != null)
                {
                    escapeSequence = focusedUIDataProviderClassWithSql.UISQLCommand.EscapeSequence;
                }
                UpdateCommandAutoCompleteList(edCommand, escapeSequence);
            }
            else if (tcMain.SelectedTabPage == tpParamValidation)
            {
                UpdateCommandAutoCompleteList(edParamValidationCommand, uiDataProviderGen.UISQLParameterValidationCommand.EscapeSequence);
            }
            else if (tcMain.SelectedTabPage == tpSettings)
            {
                edGeneralComment.Text = uiDataProviderGen.Comment;
                edGeneralID.Text = uiDataProviderGen.Id.ToString();
                cbxUseExplicitTransactions.Checked = uiDataProviderGen.UseExplicitTransactions;
                UpdateTransactionControls();
                edParameterDbPrefix.Text = uiDataProviderGen.ParameterDbPrefix;
                edExtraSetting_ProgressCountAfterRows.Value = uiDataProviderGen.ExtraSetting_ProgressCountAfterRows;
                // Notes are stored on every TextChanged, so loading them needs the handler
                // detached. The other settings are stored only on Validating, so setting them here
                // writes nothing back.
                edNotes.TextChanged -= new EventHandler(edNotes_TextChanged);
                try
                {
                    edNotes.Text = uiDataProviderGen.Notes;
                }
                finally
                {
                    edNotes.TextChanged += new EventHandler(edNotes_TextChanged);
                }
            }
        }

        /// <summary>
        /// Enables or disables the transaction controls as soon as the box is toggled. The model
        /// value itself is stored only when edSettings_Validating runs.
        /// </summary>
        private void cbxUseExplicitTransactions_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTransactionControls();
        }

        /// <summary>
        /// One Validating handler is shared by the settings editors, and the sender picks the model
        /// property to set. The isolation cast requires that the combo's selected item is a
        /// tIsolationLevel.
        /// </summary>
        private void edSettings_Validating(object sender, CancelEventArgs e)
        {
            if (sender == edGeneralComment)
            {
                uiDataProviderGen.Comment = edGeneralComment.Text;
            }
            else if (sender == cbxUseExplicitTransactions)
            {
                uiDataProviderGen.UseExplicitTransactions = cbxUseExplicitTransactions.Checked;
            }
            else if (sender == edTransactionTimeoutSeconds)
            {
                uiDataProviderGen.TransactionTimeoutSeconds = (int)edTransactionTimeoutSeconds.Value;
            }
            else if (sender == cbTransactionIsolationLevel)
            {
                uiDataProviderGen.TransactionIsolationLevel = (tIsolationLevel)cbTransactionIsolationLevel.SelectedItem;
            }
            else if (sender == edParameterDbPrefix)
            {
                uiDataProviderGen.ParameterDbPrefix = edParameterDbPrefix.Text;
            }
            else if (sender == edExtraSetting_ProgressCountAfterRows)
            {
                uiDataProviderGen.ExtraSetting_ProgressCountAfterRows = (int)edExtraSetting_ProgressCountAfterRows.Value;
            }
        }

        private void edNotes_TextChanged(object sender, EventArgs e)
        {
            // Unlike the other settings, notes are stored on every change.
            uiDataProviderGen.Notes = edNotes.Text;
        }

        /// <summary>
        /// DoValidate makes the check edit validate right away, so its value is stored without
        /// waiting for focus to leave. The height-scale panel is shown only while the focused
        /// parameter allows multi-select.
        /// </summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckEdit)sender).DoValidate();
            UIDataProviderParameterBase uiDataProviderParam = gvParameters.GetFocusedRow() as UIDataProviderParameterBase;
            flowLayoutPanelParamSettingsHeightScale.Visible = ((uiDataProviderParam != null) && uiDataProviderParam.AllowMultiSelect);
        }

        private void edGeneralComment_Validated(object sender, EventArgs e)
        {
            // The caption falls back to "?" while the model has no comment, and the menu is
            // refreshed with it.
            GroupBoxCaption = uiGeneral.Messages.MsgDataProvider(uiDataProviderGen.Comment ?? "?");
            MainFormFunctions.UpdateMenu();
        }

        /// <summary>
        /// Copies the names of all property-mapping rows, in table order and comma separated, to
        /// the clipboard; rows A and B give "A,B". Nothing is copied when the grid is unbound or
        /// empty. The comma is added before every name except the first.
        /// </summary>
        private void miColumnListToClipboard_Click(object sender, EventArgs e)
        {
            PropertyMappingTable propertyMappingTable = gcDataProperties.DataSource as PropertyMappingTable;
            if ((propertyMappingTable != null) && (propertyMappingTable.Rows.Count > 0))
            {
                StringBuilder sbColumns = new StringBuilder();
                foreach (DataRow dr in propertyMappingTable.Rows)
                {
                    if (sbColumns.Length > 0)
                    {
                        sbColumns.Append(',');
                    }
                    sbColumns.Append(dr["Name"].ToString());
                }
                Clipboard.SetText(sbColumns.ToString());
            }
        }

        /// <summary>
        /// Exposes the edited model; btnParamValidationTest_Click also reads it through this
        /// property.
        /// </summary>
        internal UIDataProviderGen UIDataProviderGen
        {
            get { return uiDataProviderGen; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
