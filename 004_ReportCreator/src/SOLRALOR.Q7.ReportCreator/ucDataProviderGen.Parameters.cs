/*
 * Drives the data provider generator screen: it edits the parameter list, the data class tree with
 * each class's SQL command and property mapping grid, and the transaction and parameter validation
 * settings. The focused parameter, focused data class and focused class with SQL are the state
 * shared by these handlers; grid and tree focus changes move them, and the Update methods rebuild
 * the matching editors from them. Handlers write edits straight into the uiDataProviderGen model.
 * Where an editor's text is set from the model, its TextChanged handler is detached first so the
 * value is not written back. Load fills every grid and subscribes to the shared closing event, and
 * the closing handler validates pending edits and then unsubscribes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using SOLRALOR.Q7.ReportWinformsBase;
using DevExpress.XtraGrid.Views.Base;
using SOLRALOR.Q7.ReportCreator.Dialogs;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
namespace SOLRALOR.Q7.ReportCreator {
	public partial class ucDataProviderGen : ucBase {

		// UI ======================================================================================
		// -------------------------------------------------- private helpers

		private void UpdateFocusedUIDataProviderClassWithSql() {
			// The command editor and the properties tabs can only be used while a data class with
			// an SQL command is focused.
			var enabled = focusedUIDataProviderClassWithSql != null;
			groupControlCommand.Enabled = enabled;
			tcProperties.Enabled = enabled;

			// Band 0 is kept and every per-class band from the previously focused class is
			// dropped, so each call builds the bands again from scratch instead of adding to old
			// ones.
			while (gvDataProperties.Bands.Count > 1) {
				gvDataProperties.Bands.RemoveAt(1);
			}
			// Clearing the columns lets the new DataSource generate them again from the property
			// table, and the index lookups in the loop below rely on that generated order.
			gvDataProperties.Columns.Clear();

			// Detaching the handler keeps the programmatic Text assignment from writing back into
			// the model; finally attaches it again even if filling the grid throws.
			edCommand.TextChanged -= edCommand_TextChanged;
			try {
				if (focusedUIDataProviderClassWithSql == null) {
					edCommand.Text = null;
					gcDataProperties.DataSource = null;
				} else {
					edCommand.Text = focusedUIDataProviderClassWithSql.UISQLCommand.CommandText;
					// The autocomplete list depends on the command's escape sequence, so it is
					// rebuilt for each newly focused class.
					UpdateCommandAutoCompleteList(edCommand, focusedUIDataProviderClassWithSql.UISQLCommand.EscapeSequence);

					// fill data grid
					var propertyTable = focusedUIDataProviderClassWithSql.GetPropertyMappingTable();

					gcDataProperties.DataSource = propertyTable;

					var clmName = gvDataProperties.Columns["Name"];
					// The WhiteSmoke tint together with AllowEdit false marks the base columns as
					// read-only facts about each property.
					clmName.AppearanceCell.BackColor = Color.WhiteSmoke;
					clmName.Caption = uiGeneral.Messages.WordName;
					clmName.Width = 150;
					clmName.OptionsColumn.AllowEdit = false;

					var clmNumber = gvDataProperties.Columns["Number"];
					// Number stays in the data source and is only hidden from view.
					clmNumber.Visible = false;
					clmNumber.OptionsColumn.AllowEdit = false;

					var clmCLRType = gvDataProperties.Columns["CLRType"];
					clmCLRType.AppearanceCell.BackColor = Color.WhiteSmoke;
					clmCLRType.Caption = uiGeneral.Messages.WordCLRType;
					clmCLRType.OptionsColumn.AllowEdit = false;

					var clmNullable = gvDataProperties.Columns["Nullable"];
					clmNullable.AppearanceCell.BackColor = Color.WhiteSmoke;
					clmNullable.Caption = uiGeneral.Messages.WordNullable;
					clmNullable.Width = 50;
					clmNullable.OptionsColumn.AllowEdit = false;

					// add 4 columns for each mapped data class to band
					for (int i = 0; i < propertyTable.CoveredDataClasses.Length; ++i) {
						// Each covered data class gets its own band, and the band's Tag holds the
						// class so a band can be traced back to its mapping.
						var dataClass = propertyTable.CoveredDataClasses[i];
						var band = gvDataProperties.Bands.Add();
						band.Tag = dataClass;
						band.Caption = dataClass.Name;
						band.ImageIndex = DataClass2ImageIndex(dataClass);
						// compute columnIndex in gridControl data set
						// 4 base columns followed by consecutive blocks of 4 columns
						int colOrigIndex = 4 + i * 4;
						// Worked example: for i = 0 the block is columns 4 to 7, and for i = 2 it
						// is columns 12 to 15 (Included, AberrantName, IsKey, IsNullable in that
						// order).
						var clmIncluded = gvDataProperties.Columns[colOrigIndex];
						clmIncluded.Width = 60;
						clmIncluded.Caption = uiGeneral.Messages.WordIncluded;
						// The Boolean repository editor shows the flag columns as check boxes.
						clmIncluded.ColumnEdit = cbxDataProperties_Boolean;
						// Adding the column to the band places it under that class's caption.
						band.Columns.Add(clmIncluded);
						var clmAberrantName = gvDataProperties.Columns[colOrigIndex + 1];
						clmAberrantName.Caption = uiGeneral.Messages.WordAberrantName;
						clmAberrantName.Width = 150;
						band.Columns.Add(clmAberrantName);
						var clmIsKey = gvDataProperties.Columns[colOrigIndex + 2];
						clmIsKey.Width = 55;
						clmIsKey.Caption = uiGeneral.Messages.WordKey;
						clmIsKey.ColumnEdit = cbxDataProperties_Boolean;
						band.Columns.Add(clmIsKey);
						var clmIsNullable = gvDataProperties.Columns[colOrigIndex + 3];
						clmIsNullable.Width = 50;
						clmIsNullable.Caption = uiGeneral.Messages.WordNullable;
						clmIsNullable.ColumnEdit = cbxDataProperties_Boolean;
						band.Columns.Add(clmIsNullable);
					}
				}
			} finally {
				// Attached again on every path, so later user typing is saved into the focused
				// command.
				edCommand.TextChanged += edCommand_TextChanged;
			}
		}


		private void UpdateFocusedUIDataProviderClass() {
			// Only repaints the mapping grid; the bands and columns are not rebuilt.
			gvDataProperties.Invalidate();
		}

		private void UpdateComputedPropertiesNewBasedOn() {
			// Cleared before filling so that only names from the currently focused class are
			// offered; focusedUIDataProviderClass must be non-null here.
			cbComputedPropertiesNewBasedOn.Properties.Items.Clear();
			foreach (var name in focusedUIDataProviderClass.GetPossibleNewComputedPropertiesBasedonNames()) {
				cbComputedPropertiesNewBasedOn.Properties.Items.Add(name);
			}
			// Resetting the selection keeps a name from an earlier class from staying selected.
			cbComputedPropertiesNewBasedOn.EditValue = null;
		}

		// --------------------------------------------------

		private TreeListNode FindTreeListNodeByUIDataProviderDataClass(TreeListNodes nodes, UIDataProviderDataClass uidpdc) {
			// Depth-first search: each node is checked before its children, and the first node
			// whose record is the same object as uidpdc (compared as object references) is
			// returned, or null if no node matches.
			foreach (TreeListNode node in nodes) {
				if (tlDataClasses.GetDataRecordByNode(node) == uidpdc) {
					return node;
				}
				TreeListNode nodeFound = FindTreeListNodeByUIDataProviderDataClass(node.Nodes, uidpdc);
				if (nodeFound != null) {
					return nodeFound;
				}
			}
			return null;
		}

		private void AddDataClass() {
			// A null result means no class was added, and the tree is left as it is.
			var newClass = frmAddDataClass.Show(imageCollectionTree, uiDataProviderGen, focusedUIDataProviderClass);
			if (newClass != null) {
				// remove all Tags in band control because indexes correspond to column mapping to UIDataProviderDataClass
				// - also reset toolbar state
				focusedUIDataProviderClassWithSql = null;

				// The refresh must come before the search so that a node for the new class exists,
				// and ExpandAll makes that node visible before it takes focus.
				tlDataClasses.RefreshDataSource();
				tlDataClasses.ExpandAll();
				tlDataClasses.FocusedNode = FindTreeListNodeByUIDataProviderDataClass(tlDataClasses.Nodes, newClass);
			}
		}

		// -------------------------------------------------- event handlers

		// ONE EVENT HANDLER FOR EVERY ACTIVE OBJECT !!!


		private void RemoveDataClass() {
			// The focused class is copied first because clearing tree focus below changes the
			// field.
			var currUIDataProviderClass = focusedUIDataProviderClass;
			if (currUIDataProviderClass != null) {
				// Button2 makes No the default answer, so pressing Enter does not remove the
				// class.
				if (MessageBox.Show(uiGeneral.Messages.MsgReallyRemoveDataClass(currUIDataProviderClass.Name), uiGeneral.Messages.WordConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
					uiDataProviderGen.RemoveDataClass(currUIDataProviderClass);
					// The tree is not refreshed until below, so it still holds the removed class's
					// node; a count of 1 means that node was the last one, and the focus-change
					// handler is allowed to run.
					if (tlDataClasses.AllNodesCount == 1) {
						tlDataClasses.FocusedNode = null;
					} else {
						// With other nodes left, focus is cleared with the handler detached, and
						// the SQL focus is reset by hand just after.
						tlDataClasses.FocusedNodeChanged -= tlDataClasses_FocusedNodeChanged;
						try {
							tlDataClasses.FocusedNode = null;
						} finally {
							tlDataClasses.FocusedNodeChanged += tlDataClasses_FocusedNodeChanged;
						}
						focusedUIDataProviderClassWithSql = null;
					}
					// Refreshing last rebuilds the nodes from the model without the removed class.
					tlDataClasses.RefreshDataSource();
				}
			}
		}

		private void MoveDataClass(Boolean up) {
			var currUIDataProviderClass = focusedUIDataProviderClass;
			if (currUIDataProviderClass != null) {
				// A false result means nothing moved, and the tree is left untouched.
				if (uiDataProviderGen.MoveDataClass(currUIDataProviderClass, up)) {
					tlDataClasses.RefreshDataSource();
					tlDataClasses.ExpandAll();
					// Refreshing rebuilds the nodes, so the moved class's node is searched for
					// again to put focus back on it.
					tlDataClasses.FocusedNode = FindTreeListNodeByUIDataProviderDataClass(tlDataClasses.Nodes, currUIDataProviderClass);
				}
			}
		}

		// -------------------------------------------------- controlsChanged
		private void UpdateTransactionControls() {
			// Timeout and isolation level only apply with explicit transactions; when these are
			// turned off, only the editors are blanked and the model values stay as they are.
			var enabled = cbxUseExplicitTransactions.Checked;
			edTransactionTimeoutSeconds.Enabled = enabled;
			cbTransactionIsolationLevel.Enabled = enabled;
			if (enabled) {
				edTransactionTimeoutSeconds.Value = uiDataProviderGen.TransactionTimeoutSeconds;
				cbTransactionIsolationLevel.SelectedItem = uiDataProviderGen.TransactionIsolationLevel;
			} else {
				edTransactionTimeoutSeconds.Text = null;
				cbTransactionIsolationLevel.SelectedItem = null;
			}
		}

		// -------------------------------------------------- event handlers
		private void MainFormFunctions_UserControlClosing(object sender, UserControlClosingEventArgs e) {
			// The closing event is shared by all user controls, so only this control's own closing
			// is handled.
			if (e.ucBase == this) {
				// Validate fires the pending Validating handlers, which save the last edits into
				// the model before the control goes away.
				Validate();

				// Unsubscribing here matches the subscription made in Load, so later closings no
				// longer call this control.
				MainFormFunctions.UserControlClosing -= MainFormFunctions_UserControlClosing;
			}
		}

		private void ucDataProviderGen_Load(object sender, EventArgs e) {
			RegisterContextInfo(groupControlParameters, uiGeneral.Messages.InfotextParameters);
			RegisterContextInfo(flowLayoutPanelParameterDefault, uiGeneral.Messages.InfotextParameterDefaultValue);
			RegisterContextInfo(cbParamSettingsProposalMode, uiGeneral.Messages.InfotextParameterProposalMode);
			// The proposal-mode check boxes and the height scale share the proposal-mode info
			// text.
			RegisterContextInfo(cbxAllowMultiselect, uiGeneral.Messages.InfotextParameterProposalMode);
			RegisterContextInfo(cbxAllowEnterOtherValue, uiGeneral.Messages.InfotextParameterProposalMode);
			RegisterContextInfo(edParamSettingsHeightScale, uiGeneral.Messages.InfotextParameterProposalMode);
			RegisterContextInfo(edParamSettingsMaxInputLen, uiGeneral.Messages.InfotextParameterStringLength);
			RegisterContextInfo(cbxParamSettingsEmptyToNull, uiGeneral.Messages.InfotextParameterStringTurnEmptyToNull);
			RegisterContextInfo(groupcontrolDataClasses, uiGeneral.Messages.InfotextDataClassesHierarchy);
			RegisterContextInfo(groupControlCommand, uiGeneral.Messages.InfotextQueryCommand);
			RegisterContextInfo(tpParamTitles, uiGeneral.Messages.InfotextParamTitles);
			RegisterContextInfo(tpParamProposalsConstants, uiGeneral.Messages.InfotextParamProposalsConstants);
			RegisterContextInfo(tpParamProposalsSQL, uiGeneral.Messages.InfotextParamProposalsSQL);
			RegisterContextInfo(tpDataProperties, uiGeneral.Messages.InfotextQueryCommandDataProperties);
			RegisterContextInfo(tpComputedProperties, uiGeneral.Messages.InfotextQueryCommandComputedProperties);
			RegisterContextInfo(groupControlParamValidationCommand, uiGeneral.Messages.InfotextParamValidationCommand);
			RegisterContextInfo(groupControlParamValidationTranslationValues, uiGeneral.Messages.InfotextParamValidationTranslationValues);
			RegisterContextInfo(groupControlGeneral, uiGeneral.Messages.InfotextDataProviderGenGeneral);
			RegisterContextInfo(groupControlTransactions, uiGeneral.Messages.InfotextDataProviderTransactions);
			RegisterContextInfo(groupControlOtherDBSettings, uiGeneral.Messages.InfotextDataProviderGenOtherDBSettings);
			RegisterContextInfo(groupControlNotes, uiGeneral.Messages.InfotextNotes);

			// ----------
			cbParametersNewType.Properties.Items.AddRange(Enum.GetValues(typeof(DataProviderParameterType)));
			// Setting DropDownRows to the item count shows every parameter type without scrolling.
			cbParametersNewType.Properties.DropDownRows = cbParametersNewType.Properties.Items.Count;
			cbParamSettingsProposalMode.Properties.Items.AddRange(Enum.GetValues(typeof(ParameterProposalMode)));
			// fill grids and edit controls
			gcParameters.DataSource = uiDataProviderGen.EnumUIDataProviderParameter();
			// With no rows, FocusedRowChanged never fires, so the parameter editors are put into
			// their empty state directly.
			if (gvParameters.DataRowCount == 0) {
				UpdateFocusedUIDataProviderParam();
			}
			// The popup container holds the data class properties control that the repository
			// popup editor opens.
			ucPopupDataClassProperties = new ucPopupDataClassProperties() { Dock = DockStyle.Fill };
			var popupControlContainerEdit = new PopupContainerControl();
			popupControlContainerEdit.Controls.Add(ucPopupDataClassProperties);
			repositoryItemPopupContainerEdit.PopupControl = popupControlContainerEdit;

			tlDataClasses.DataSource = new object();
			tlDataClasses.ExpandAll();
			// MoveFirst focuses a node and so runs the focus-change path; with no nodes that path
			// never runs, so the command area is disabled and emptied directly.
			if (tlDataClasses.Nodes.Count > 0) {
				tlDataClasses.MoveFirst();
			} else {
				UpdateFocusedUIDataProviderClassWithSql();
			}

			// The separators tell the autocomplete lists how to split entries and their image
			// parts.
			edCommand.AutoComplete.ImageSeparator = '#';
			edCommand.AutoComplete.ListSeparator = '|';
			edCommand.Snippets.List.Clear();
			edParamProposalsSQLCmdText.AutoComplete.ListSeparator = '|';
			edParamProposalsSQLCmdText.Snippets.List.Clear();
			edParamValidationCommand.AutoComplete.ImageSeparator = '#';
			edParamValidationCommand.AutoComplete.ListSeparator = '|';
			edParamValidationCommand.Snippets.List.Clear();
			// Detached so that loading the stored validation command does not write it back as a
			// user edit.
			edParamValidationCommand.TextChanged -= edParamValidationCommand_TextChanged;
			try {
				edParamValidationCommand.Text = uiDataProviderGen.UISQLParameterValidationCommand.CommandText;
			} finally {
				edParamValidationCommand.TextChanged += edParamValidationCommand_TextChanged;
			}
			edParamValidationCmdTimeout.Value = uiDataProviderGen.UISQLParameterValidationCommand.TimeoutSeconds;
			edParamValidationEscSequence.Text = uiDataProviderGen.UISQLParameterValidationCommand.EscapeSequence;
			gcParamValidationTranslationValues.DataSource = uiDataProviderGen.UIValueTranslations.GetValueTranslationAndResultTextTable();
			// Expands the detail rows of the translation values grid so they are visible right
			// away.
			ExpandAllGridViewDetails(gvParamValidationTranslationValues);

			cbTransactionIsolationLevel.Properties.Items.AddRange(Enum.GetValues(typeof(tIsolationLevel)));

			// Removed again in MainFormFunctions_UserControlClosing once this control closes.
			MainFormFunctions.UserControlClosing += MainFormFunctions_UserControlClosing;

			gvParameters.Focus();
		}

		private void gvParameters_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
			UpdateFocusedUIDataProviderParam();
		}

		private void gvParameters_Click(object sender, EventArgs e) {
			var view = gvParameters;
			var clm = view.FocusedColumn;
			// A single click toggles the two Boolean columns; a value that is not a Boolean true,
			// null included, becomes true.
			if (clm == colParametersNullable || clm == colParametersIsUIVisible) {
				var val = view.GetRowCellValue(view.FocusedRowHandle, clm);
				if (val is Boolean && (Boolean)val) {
					view.SetRowCellValue(view.FocusedRowHandle, clm, false);
				} else {
					view.SetRowCellValue(view.FocusedRowHandle, clm, true);
				}
			}
		}

		/// <summary>
		/// Emptying CellButtonRect keeps the cell's editor button area from being drawn.
		/// </summary>
		private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
			((e.Cell as GridCellInfo)).CellButtonRect = Rectangle.Empty;
		}

		private void btnParametersUpDown_Click(object sender, EventArgs e) {
			var param = focusedUIDataProviderParam;
			if (param != null) {
				var view = gvParameters;
				// The row handle serves as the target position: focused row 3 with Up gives 2, and
				// Up on row 0 or Down on the last row returns without moving anything.
				int p = view.FocusedRowHandle;
				if (sender == btnParametersUp && view.FocusedRowHandle > 0) {
					--p;
				} else if (sender == btnParametersDown && view.FocusedRowHandle < view.RowCount - 1) {
					++p;
				} else {
					return;
				}
				// The model is reordered first, then focus follows the parameter to its new
				// handle, and the refresh shows the new order.
				uiDataProviderGen.MoveDataProviderParameter(param, p);
				view.FocusedRowHandle = p;
				gcParameters.RefreshDataSource();
			}
		}

		private void btnParametersRemove_Click(object sender, EventArgs e) {
			var focusedUIDataProviderParamLoc = focusedUIDataProviderParam;
			// Because of the short-circuit, no dialog appears when no parameter is focused.
			if ((focusedUIDataProviderParamLoc != null) && (MessageBox.Show(uiGeneral.Messages.MsgReallyRemoveParameter(focusedUIDataProviderParamLoc.Name), uiGeneral.Messages.WordConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)) {
				uiDataProviderGen.RemoveDataProviderParameter(focusedUIDataProviderParamLoc);
				gcParameters.RefreshDataSource();
				// The removed parameter may have been the focused one, so the settings editors are
				// refreshed from the new focus.
				UpdateFocusedUIDataProviderParam();
			}
		}

		private void btnParametersAdd_Click(object sender, EventArgs e) {
			if (cbParametersNewType.SelectedItem != null) {
				// The name is trimmed, so a name of only whitespace is rejected like an empty one.
				var newName = edParametersNewName.Text.Trim();
				if (!String.IsNullOrEmpty(newName)) {
					var newParam = uiDataProviderGen.CreateNewDataProviderParameter(newName, (DataProviderParameterType)cbParametersNewType.SelectedItem);
					gcParameters.RefreshDataSource();
					// find new destination row to focus
					for (int i = 0; i < gvParameters.RowCount; ++i) {
						if (gvParameters.GetRow(i) == newParam) {
							gvParameters.FocusedRowHandle = i;
							break;
						}
					}
					edParametersNewName.EditValue = null;
				}
			}
		}

		// -------------------------------------------------- event handlers
		private void edParamSettingsDefaultString_EditValueChanged(object sender, EventArgs e) {
			// LightCyan marks a parameter without a default value; any value turns the editor
			// white.
			if (visibleDefaultValueEdit.EditValue == null) {
				visibleDefaultValueEdit.BackColor = Color.LightCyan;
			} else {
				visibleDefaultValueEdit.BackColor = Color.White;
			}
		}

		private void edParamSettingsDefault_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			var param = focusedUIDataProviderParam;
			// An empty editor leaves the stored default unchanged; clearing goes through
			// btnParamSettingsClearDefault_Click. Each type check converts the edit value into
			// that parameter type's Default.
			if ((visibleDefaultValueEdit.EditValue) != null) {
				if (param is UIDataProviderParameterString) {
					((UIDataProviderParameterString)param).Default = visibleDefaultValueEdit.EditValue.ToString();
				}
				if (param is UIDataProviderParameterInt32) {
					((UIDataProviderParameterInt32)param).Default = Convert.ToInt32(visibleDefaultValueEdit.EditValue);
				}
				if (param is UIDataProviderParameterInt64) {
					((UIDataProviderParameterInt64)param).Default = Convert.ToInt64(visibleDefaultValueEdit.EditValue);
				}
				if (param is UIDataProviderParameterDate) {
					((UIDataProviderParameterDate)param).Default = Convert.ToDateTime(visibleDefaultValueEdit.EditValue);
				}
				if (param is UIDataProviderParameterDateTime) {
					((UIDataProviderParameterDateTime)param).Default = Convert.ToDateTime(visibleDefaultValueEdit.EditValue);
				}
				if (param is UIDataProviderParameterGuid) {
					((UIDataProviderParameterGuid)param).Default = Guid.Parse(visibleDefaultValueEdit.EditValue.ToString());
				}
				if (param is UIDataProviderParameterDecimal) {
					((UIDataProviderParameterDecimal)param).Default = Convert.ToDecimal(visibleDefaultValueEdit.EditValue);
				}
				if (param is UIDataProviderParameterBoolean) {
					((UIDataProviderParameterBoolean)param).Default = Convert.ToBoolean(visibleDefaultValueEdit.EditValue);
				}
				// The editor is loaded again from the parameter, so it shows the default as the
				// model now holds it.
				visibleDefaultValueEdit.EditValue = param.GetDefaultValueAsObject();
			}
		}

		private void btnParamSettingsClearDefault_Click(object sender, EventArgs e) {
			// Both the editor and the model default are cleared, each only when present.
			if (visibleDefaultValueEdit != null) {
				visibleDefaultValueEdit.EditValue = null;
			}
			if (focusedUIDataProviderParam != null) {
				focusedUIDataProviderParam.ClearDefaultValue();
			}
		}

		/// <summary>
		/// One Validating handler serves several editors and uses sender to pick which setting to
		/// write.
		/// </summary>
		private void edParamSettings_Validating(object sender, CancelEventArgs e) {
			var param = focusedUIDataProviderParam;
			if (param != null) {
				if (sender == edParamSettingsMaxInputLen) {
					var uiDPPString = (param as UIDataProviderParameterString);
					if (uiDPPString != null) {
						uiDPPString.MaxInputLen = (int)edParamSettingsMaxInputLen.Value;
					}
				} else if (sender == cbxParamSettingsEmptyToNull) {
					var uiDPPString = (param as UIDataProviderParameterString);
					if (uiDPPString != null) {
						uiDPPString.TurnEmptyOrWhitespaceToNull = cbxParamSettingsEmptyToNull.Checked;
					}
				} else if (sender == cbxAllowMultiselect) {
					param.AllowMultiSelect = cbxAllowMultiselect.Checked;
					// After one multi-select flag is set, the other check box is read back from
					// the parameter so both boxes show what the model now reports.
					cbxAllowEnterOtherValue.Checked = param.AllowEnterOtherValue;
				} else if (sender == cbxAllowEnterOtherValue) {
					param.AllowEnterOtherValue = cbxAllowEnterOtherValue.Checked;
					cbxAllowMultiselect.Checked = param.AllowMultiSelect;
				} else if (sender == edParamSettingsHeightScale) {
					// The editor holds a percentage, so 150 becomes a factor of 1.5.
					param.ListBoxHeightFactor = (double)edParamSettingsHeightScale.Value / 100.0d;
				} else if (sender == edCommandTimeout) {
					param.UISQLCommand.TimeoutSeconds = (int)edCommandTimeout.Value;
				}
			}
		}

		/// <summary>
		/// Every text change is written into the focused parameter's proposal command right away.
		/// </summary>
		private void edParamProposalsSQLCmdText_TextChanged(object sender, EventArgs e) {
			UIDataProviderParameterBase param = focusedUIDataProviderParam;
			if (param != null) {
				param.UISQLCommand.CommandText = edParamProposalsSQLCmdText.Text;
			}
		}

		private void cbParamSettingsProposalMode_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
			var param = focusedUIDataProviderParam;
			if (param != null) {
				// Only a real mode change is applied; if the parameter refuses it, e.Cancel keeps
				// the old value in the combo box.
				if ((ParameterProposalMode)e.NewValue != param.ParameterProposalMode) {
					if (param.ChangeParameterProposalMode((ParameterProposalMode)e.NewValue)) {
						// Only the tab page for the active proposal mode is shown and enabled, and
						// it is filled and selected.
						flowLayoutPanelParamSettingsProposalMode2.Visible = (param.ParameterProposalMode != ParameterProposalMode.None);
						tpParamProposalsConstants.PageEnabled = param.ParameterProposalMode == ParameterProposalMode.Constants;
						tpParamProposalsConstants.PageVisible = tpParamProposalsConstants.PageEnabled;
						tpParamProposalsSQL.PageEnabled = param.ParameterProposalMode == ParameterProposalMode.SQL;
						tpParamProposalsSQL.PageVisible = tpParamProposalsSQL.PageEnabled;
						if (param.ParameterProposalMode == ParameterProposalMode.Constants) {
							UpdateParamProposalsConstants(param);
							tcParamSettings.SelectedTabPage = tpParamProposalsConstants;
						} else if (param.ParameterProposalMode == ParameterProposalMode.SQL) {
							UpdateParamProposalsSQL(param);
							tcParamSettings.SelectedTabPage = tpParamProposalsSQL;
						}
					} else {
						e.Cancel = true;
					}
				}
			}
		}

		private void ccbDependsOnParameters_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
			var param = focusedUIDataProviderParam;
			// This assumes a focused parameter, since its command is used without a null check.
			var sqlCommand = param.UISQLCommand;
			// The dependency map is keyed by parameter name; each listed item sets or adds its
			// entry from its check state, and the map is then stored back.
			var items = sqlCommand.GetDependsOnParameters();
			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in ccbDependsOnParameters.Properties.Items) {
				items[(string)item.Value] = item.CheckState == CheckState.Checked;
			}
			sqlCommand.SetDependsOnParameters(items);
			// An empty checked-combo text is turned into a null edit value.
			if (ccbDependsOnParameters.Text == string.Empty) {
				ccbDependsOnParameters.EditValue = null;
			}
			// The autocomplete list is rebuilt because it depends on the dependency settings.
			UpdateParamProposalsSQLAutoCompleteList(param);
		}

		private void btnParamProposalsSQLPreviewData_Click(object sender, EventArgs e) {
			var currentParam = focusedUIDataProviderParam;
			// close current logging window to avoid confusion if another error occurs
			MainFormFunctions.CloseCurrentLoggingWindow();

			// The preview dialog may change the command text, so the editor is reloaded from the
			// model afterward with its handler detached.
			frmDataPreview.ShowDialog(uiDataProviderGen, currentParam.UISQLCommand, uiGeneral.Messages);
			// update possibly inserted xml/csv escapes
			edParamProposalsSQLCmdText.TextChanged -= edParamProposalsSQLCmdText_TextChanged;
			try {
				edParamProposalsSQLCmdText.Text = currentParam.UISQLCommand.CommandText;
			} finally {
				edParamProposalsSQLCmdText.TextChanged += edParamProposalsSQLCmdText_TextChanged;
			}
		}

		private void edEscapeSequence_SelectedIndexChanged(object sender, EventArgs e) {
			var param = focusedUIDataProviderParam;
			param.UISQLCommand.EscapeSequence = edEscapeSequence.Text;
			// The hint's first text is kept as a template, so each later change replaces "$" in
			// that template and not in an already replaced hint.
			if (lblEscapeSequenceOrigText == null) {
				lblEscapeSequenceOrigText = lblEscapeSequenceHint.Text;
			}
			lblEscapeSequenceHint.Text = lblEscapeSequenceOrigText.Replace("$", edEscapeSequence.Text);
			// The autocomplete list depends on the escape sequence, so it is rebuilt after each
			// change.
			UpdateParamProposalsSQLAutoCompleteList(param);
		}

		private void tcParamSettings_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			// Leaving the page with nothing checked resets the dependency editor to null, the same
			// as when its drop-down closes.
			if (ccbDependsOnParameters.Text == string.Empty) {
				ccbDependsOnParameters.EditValue = null;
			}
		}

		private void btnParamProposalsConstsRemove_Click(object sender, EventArgs e) {
			// The row-count check makes sure a focused data row exists before it is read.
			if (gvParamProposalsConsts.RowCount > 0) {
				var row = gvParamProposalsConsts.GetDataRow(gvParamProposalsConsts.FocusedRowHandle);
				if (MessageBox.Show(uiGeneral.Messages.MsgReallyRemoveParamValue(row["ParamValue"]), uiGeneral.Messages.WordConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
					// The row is removed from the model's constants table, and the constants grid
					// is then rebuilt from the parameter.
					focusedUIDataProviderParam.RemoveRowFromParameterProposalConstantsTable(row);
					UpdateParamProposalsConstants(focusedUIDataProviderParam);
				}
			}
		}
	}
}
