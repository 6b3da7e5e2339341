/*
 * Provides the project settings editor as a DevExpress user control: project languages, connection
 * profiles, free-text notes and connection strings with per-profile values, all held by the
 * IUIGeneral passed to the constructor. The Load handler binds three grids to the lists of that
 * object, fills the combo boxes and starts listening for the main form's closing event. Button
 * handlers change the lists through IUIGeneral and then refresh the affected grids, and they call
 * UpdateComboBoxes again because the combo items are built from those lists. The values grid is a
 * detail view whose data source follows the focused connection string row. A value's button opens
 * a dialog that edits the string through a connection string builder chosen by the string's type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Devart.Data.Oracle;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using SOLRALOR.Q7.ReportCreator.Dialogs;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportCreator
{
    public class ucProjectSettings : ucBase
    {
        /// <summary>
        /// Source of every list, message, notes text and language lookup used here. It is assigned
        /// in the constructor, and the Load handler and all later handlers rely on it being set.
        /// </summary>
        private IUIGeneral uiGeneral;

        /// <summary>
        /// Designer container that Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigLanguagesRemove;
        private DevExpress.XtraGrid.GridControl gcProjectConfigLanguages;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProjectConfigLanguages;
        private DevExpress.XtraEditors.GroupControl groupcontrolProjectConfigLanguages;
        private DevExpress.XtraEditors.GroupControl groupcontrolProjectConfigConnectionProfiles;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigLanguagesAdd;
        private DevExpress.XtraEditors.ComboBoxEdit cbLanguages;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigLanguagesLanguage;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigLanguagesProjectTitle;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigLanguagesUp;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigLanguagesDown;
        private DevExpress.XtraGrid.GridControl gcProjectConfigConnectionProfiles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProjectConfigConnectionProfiles;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionProfilesName;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionProfilesComment;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigConnectionProfilesAdd;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigConnectionProfilesRemove;
        private DevExpress.XtraGrid.GridControl gcProjectConfigConnectionStrings;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProjectConfigConnectionStrings;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionStringsName;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionStringsType;
        private DevExpress.XtraGrid.GridControl gcProjectConfigConnectionStringValues;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProjectConfigConnectionStringValues;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigConnectionStringsAdd;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigConnectionStringsRemove;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionStringsComment;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionStringValuesLanguageSpecific;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionStringValuesValue;
        /// <summary>
        /// Filled at Load with the names of tConnectionStringType, so the Type column offers
        /// exactly the enum's names.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbConnectionStringTypes;
        /// <summary>
        /// Rebuilt by UpdateComboBoxes to hold only the languages already in the project.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbLanguageSpecific;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionStringValuesProfile;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigConnectionStringValuesAdd;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigConnectionStringValuesRemove;
        /// <summary>
        /// Rebuilt by UpdateComboBoxes from the current profile names, so renames and removals show
        /// up in the Profile column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbProfile;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit memProjectConfigConnectionProfilesComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit memProjectConfigConnectionStringsComment;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigConnectionProfilesUp;
        private DevExpress.XtraEditors.SimpleButton btnProjectConfigConnectionProfilesDown;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigLanguagesCurrent;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectConfigConnectionProfilesCurrent;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit cbxProjectConfigLanguagesCurrent;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit cbxProjectConfigConnectionProfilesCurrent;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit edProjectConfigConnectionStringValuesValue;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlGeneralOuter;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlGeneralInner;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlConnectionStrings;
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage tpGeneral;
        private DevExpress.XtraTab.XtraTabPage tpConnectionStrings;
        private DevExpress.XtraEditors.GroupControl groupControlNotes;
        private DevExpress.XtraEditors.GroupControl groupcontrolProjectConfigConnectionStrings;
        private DevExpress.XtraEditors.GroupControl groupcontrolProjectConfigConnectionStringValues;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edProjectConfigLanguagesProjectTitle;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edProjectConfigConnectionProfilesName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edProjectConfigConnectionStringsName;
        private ScintillaNET.Scintilla edNotes;

        /// <summary>
        /// InitializeComponent must run first, because ArrangeInCaptionGroupBox needs tcMain to
        /// exist. The caption comes from the uiGeneral parameter, since the field is set only on
        /// the last line.
        /// </summary>
        internal ucProjectSettings(IUIGeneral uiGeneral)
        {
            this.InitializeComponent();

            this.ArrangeInCaptionGroupBox(uiGeneral.Messages.MsgProjectSettings, this.tcMain);

            this.uiGeneral = uiGeneral;
        }

        /// <summary>
        /// Rebuilds the three combo lists from scratch, so repeated calls never add duplicates.
        /// Each tLanguage value goes to exactly one list: to cbLanguageSpecific if the project
        /// already has that language, otherwise to cbLanguages. As a result a language can be added
        /// only once. For example, with three enum values and one project language,
        /// cbLanguageSpecific gets one name and cbLanguages gets two.
        /// </summary>
        private void UpdateComboBoxes()
        {
            this.cbLanguageSpecific.Items.Clear();
            this.cbLanguages.Properties.Items.Clear();
            this.cbProfile.Items.Clear();

            foreach (tLanguage lang in Enum.GetValues(typeof(tLanguage)))
            {
                if (this.uiGeneral.ProjectConfigLanguages.Any(l => l.LanguageId == lang))
                {
                    this.cbLanguageSpecific.Items.Add(this.uiGeneral.GetLanguageNameById(lang));
                }
                else
                {
                    this.cbLanguages.Properties.Items.Add(this.uiGeneral.GetLanguageNameById(lang));
                }
            }

            foreach (var p in this.uiGeneral.ProjectConfigConnectionProfiles)
            {
                this.cbProfile.Items.Add(p.Name);
            }
        }

        /// <summary>
        /// The main form raises this event for any user control, so the handler acts only when the
        /// closing control is this one. Validate commits a pending edit in the focused control
        /// before the control goes away. The handler then unsubscribes, which pairs it with the
        /// single subscription made in the Load handler.
        /// </summary>
        private void MainFormFunctions_UserControlClosing(object sender, UserControlClosingEventArgs e)
        {
            if (e.ucBase == this)
            {
                this.Validate();
                this.MainFormFunctions.UserControlClosing -= new UserControlClosingEventHandler(this.MainFormFunctions_UserControlClosing);
            }
        }

        private void ucProjectSettings_Load(object sender, EventArgs e)
        {
            this.RegisterContextInfo(this.groupcontrolProjectConfigLanguages, this.uiGeneral.Messages.InfotextLanguages);
            this.RegisterContextInfo(this.groupcontrolProjectConfigConnectionProfiles, this.uiGeneral.Messages.InfotextConnectionProfiles);
            this.RegisterContextInfo(this.splitContainerControlConnectionStrings, this.uiGeneral.Messages.InfotextConnectionStrings);
            this.RegisterContextInfo(this.edNotes, this.uiGeneral.Messages.InfotextNotes);

            // Adds the enum names one by one. Load is expected to run once, because a second run
            // would add the names again.
            foreach (string name in Enum.GetNames(typeof(tConnectionStringType)))
            {
                this.cbConnectionStringTypes.Items.Add(name);
            }

            // The handler is detached so that loading the stored notes does not immediately write
            // the same text back through edNotes_TextChanged. The finally block reattaches it even
            // if setting the text throws.
            this.edNotes.TextChanged -= new System.EventHandler(this.edNotes_TextChanged);
            try
            {
                this.edNotes.Text = this.uiGeneral.Notes;
            }
            finally
            {
                this.edNotes.TextChanged += new System.EventHandler(this.edNotes_TextChanged);
            }
            // The grids are bound directly to the IUIGeneral lists, so edits made in a cell change
            // the model objects. The values grid is not bound here;
            // gvProjectConfigConnectionStrings_FocusedRowChanged binds it to the focused string.
            this.gcProjectConfigLanguages.DataSource = this.uiGeneral.ProjectConfigLanguages;
            this.gcProjectConfigConnectionProfiles.DataSource = this.uiGeneral.ProjectConfigConnectionProfiles;
            this.gcProjectConfigConnectionStrings.DataSource = this.uiGeneral.ProjectConfigConnectionStrings;
            // Runs after binding and reads the same lists to fill the language and profile combos.
            this.UpdateComboBoxes();

            this.gvProjectConfigLanguages.Focus();

            // Paired with the unsubscribe in MainFormFunctions_UserControlClosing.
            this.MainFormFunctions.UserControlClosing += new UserControlClosingEventHandler(this.MainFormFunctions_UserControlClosing);
        }

        /// <summary>
        /// The target index is the focused row handle minus one. This works as a list position
        /// because the designer turns off sorting, filtering and grouping, so row handles follow
        /// list order. For the first row (handle 0) the target is -1, and handling that case is
        /// left to ProjectConfigLanguageMove. RefreshDataSource then redraws the grid in the new
        /// order.
        /// </summary>
        private void btnProjectConfigLanguagesUp_Click(object sender, EventArgs e)
        {
            if (this.gvProjectConfigLanguages.GetFocusedRow() is UIProjectConfigLanguage pcl)
            {
                this.uiGeneral.ProjectConfigLanguageMove(pcl, this.gvProjectConfigLanguages.FocusedRowHandle - 1);
                this.gcProjectConfigLanguages.RefreshDataSource();
            }
        }

        /// <summary>
        /// Mirror of the Up handler, with the target index set to the focused row handle plus one.
        /// </summary>
        private void btnProjectConfigLanguagesDown_Click(object sender, EventArgs e)
        {
            if (this.gvProjectConfigLanguages.GetFocusedRow() is UIProjectConfigLanguage pcl)
            {
                this.uiGeneral.ProjectConfigLanguageMove(pcl, this.gvProjectConfigLanguages.FocusedRowHandle + 1);
                this.gcProjectConfigLanguages.RefreshDataSource();
            }
        }

        private void btnProjectConfigLanguagesRemove_Click(object sender, EventArgs e)
        {
            if (this.gvProjectConfigLanguages.GetFocusedRow() is UIProjectConfigLanguage pcl)
            {
                // The language is removed only if the user confirms. Afterwards the values grid is
                // refreshed, because its rows show language names. UpdateComboBoxes moves the
                // removed language back into the list of languages that can be added.
                this.MainFormFunctions.ConfirmActionCallback(this.uiGeneral.Messages.MsgQConfirmDeleteLanguage, out bool result);
                if (result)
                {
                    this.uiGeneral.ProjectConfigLanguageRemove(pcl);
                    this.gcProjectConfigLanguages.RefreshDataSource();
                    this.gcProjectConfigConnectionStringValues.RefreshDataSource();
                    this.UpdateComboBoxes();
                }
            }
        }

        private void btnProjectConfigLanguagesAdd_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, for example right after the last add
            // cleared the text.
            if (this.cbLanguages.SelectedIndex > -1)
            {
                // The combo holds display names, so the chosen name is mapped back to a tLanguage
                // through GetLanguageIdByName.
                this.uiGeneral.ProjectConfigLanguageAddNew(this.uiGeneral.GetLanguageIdByName(this.cbLanguages.SelectedItem.ToString()));
                this.gcProjectConfigLanguages.RefreshDataSource();
                // Clearing the text makes the combo show its NullText again. UpdateComboBoxes then
                // drops the added language from the choices, and MoveLast focuses the last row,
                // where the new language is expected to be.
                this.cbLanguages.Text = null;
                this.UpdateComboBoxes();
                this.gvProjectConfigLanguages.MoveLast();
            }
        }

        private void btnProjectConfigConnectionProfilesUp_Click(object sender, EventArgs e)
        {
            if (this.gvProjectConfigConnectionProfiles.GetFocusedRow() is UIProjectConfigConnectionProfile pccp)
            {
                this.uiGeneral.ProjectConfigConnectionProfileMove(pccp, this.gvProjectConfigConnectionProfiles.FocusedRowHandle - 1);
                this.gcProjectConfigConnectionProfiles.RefreshDataSource();
            }
        }

        private void btnProjectConfigConnectionProfilesDown_Click(object sender, EventArgs e)
        {
            if (this.gvProjectConfigConnectionProfiles.GetFocusedRow() is UIProjectConfigConnectionProfile pccp)
            {
                this.uiGeneral.ProjectConfigConnectionProfileMove(pccp, this.gvProjectConfigConnectionProfiles.FocusedRowHandle + 1);
                this.gcProjectConfigConnectionProfiles.RefreshDataSource();
            }
        }

        /// <summary>
        /// Adds a profile with a null name and, unlike language removal, asks for no confirmation.
        /// The combos are rebuilt so the profile column offers the new entry.
        /// </summary>
        private void btnProjectConfigConnectionProfileAdd_Click(object sender, EventArgs e)
        {
            this.uiGeneral.ProjectConfigConnectionProfileAddNew(null);
            this.gcProjectConfigConnectionProfiles.RefreshDataSource();
            this.UpdateComboBoxes();
            this.gvProjectConfigConnectionProfiles.MoveLast();
        }

        /// <summary>
        /// Removes the focused profile without a confirmation prompt. It then refreshes the values
        /// grid and the profile combo, since both show profile names.
        /// </summary>
        private void btnProjectConfigConnectionProfileRemove_Click(object sender, EventArgs e)
        {
            if (this.gvProjectConfigConnectionProfiles.GetFocusedRow() is UIProjectConfigConnectionProfile pccp)
            {
                this.uiGeneral.ProjectConfigConnectionProfileRemove(pccp);
                this.gcProjectConfigConnectionProfiles.RefreshDataSource();
                this.gcProjectConfigConnectionStringValues.RefreshDataSource();
                this.UpdateComboBoxes();
            }
        }

        /// <summary>
        /// Writes the whole editor text back to the model on every change, so the notes need no
        /// separate save step.
        /// </summary>
        private void edNotes_TextChanged(object sender, EventArgs e)
        {
            this.uiGeneral.Notes = this.edNotes.Text;
        }

        private void btnProjectConfigConnectionStringsAdd_Click(object sender, EventArgs e)
        {
            // New connection strings start with the SqlClient type and a null name. MoveLast then
            // focuses the last row.
            this.uiGeneral.ProjectConfigConnectionStringAddNew(null, tConnectionStringType.SqlClient);
            this.gcProjectConfigConnectionStrings.RefreshDataSource();
            this.gvProjectConfigConnectionStrings.MoveLast();
        }

        /// <summary>
        /// After the removal the grid's focus may land on another row or on none. The values grid
        /// is therefore rebound here: to the newly focused string's values, or to null when the
        /// list is empty.
        /// </summary>
        private void btnProjectConfigConnectionStringsRemove_Click(object sender, EventArgs e)
        {
            if (this.gvProjectConfigConnectionStrings.GetFocusedRow() is UIProjectConfigConnectionString pccs)
            {
                this.uiGeneral.ProjectConfigConnectionStringRemove(pccs);
                this.gcProjectConfigConnectionStrings.RefreshDataSource();
                if (this.gvProjectConfigConnectionStrings.GetFocusedRow() is UIProjectConfigConnectionString pccs1)
                {
                    this.gcProjectConfigConnectionStringValues.DataSource = pccs1.Values;
                    this.gcProjectConfigConnectionStringValues.RefreshDataSource();
                }
                else
                {
                    this.gcProjectConfigConnectionStringValues.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Keeps the detail grid in step with the master. Each focused connection string shows its
        /// own Values list, and no focused row clears the detail.
        /// </summary>
        private void gvProjectConfigConnectionStrings_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (this.gvProjectConfigConnectionStrings.GetFocusedRow() is UIProjectConfigConnectionString pccs)
            {
                this.gcProjectConfigConnectionStringValues.DataSource = pccs.Values;
                this.gcProjectConfigConnectionStringValues.RefreshDataSource();
            }
            else
            {
                this.gcProjectConfigConnectionStringValues.DataSource = null;
            }
        }

        private void btnProjectConfigConnectionStringValuesAdd_Click(object sender, EventArgs e)
        {
            // A new value needs both a focused connection string and a profile focused in the
            // profiles grid on the other tab. If either is missing, nothing happens.
            if (this.gvProjectConfigConnectionStrings.GetFocusedRow() is UIProjectConfigConnectionString pccs)
            {
                if (this.gvProjectConfigConnectionProfiles.GetFocusedRow() is UIProjectConfigConnectionProfile pccp)
                {
                    pccs.ProjectConfigConnectionStringValueAddNew(pccp);
                    this.gcProjectConfigConnectionStringValues.RefreshDataSource();
                    // MoveLast is expected to focus the value just added, and the default text
                    // below is written into that row.
                    this.gvProjectConfigConnectionStringValues.MoveLast();
                    if (this.gvProjectConfigConnectionStringValues.GetFocusedRow() is UIProjectConfigConnectionStringValue pcsv)
                    {
                        // Only SqlClient and Devart get a starter string. Values for other types
                        // keep whatever ProjectConfigConnectionStringValueAddNew put there.
                        if (pccs.Type == tConnectionStringType.SqlClient)
                        {
                            pcsv.Value = "Integrated Security=True;MultipleActiveResultSets=True";
                        }
                        else if (pccs.Type == tConnectionStringType.Devart)
                        {
                            pcsv.Value = "Direct=True";
                        }
                    }
                }
            }
        }

        private void btnProjectConfigConnectionStringValuesRemove_Click(object sender, EventArgs e)
        {
            if (this.gvProjectConfigConnectionStrings.GetFocusedRow() is UIProjectConfigConnectionString pccs)
            {
                if (this.gvProjectConfigConnectionStringValues.GetFocusedRow() is UIProjectConfigConnectionStringValue pcsv)
                {
                    // The confirmation callback is passed into the model method, which decides
                    // whether to ask. The grid is refreshed in either case.
                    pccs.ProjectConfigConnectionStringValueRemove(pcsv, this.MainFormFunctions.ConfirmActionCallback);
                    this.gcProjectConfigConnectionStringValues.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Shared by the profiles and connection strings views, and it acts only on their Comment
        /// columns. Just the text before the first '\r' is drawn, so a multi-line comment shows its
        /// first line in the cell. For example, "abc\r\ndef" gives iPos 3 and draws "abc". When the
        /// text starts with '\r' (iPos 0) or has none (-1), the full text is drawn.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.colProjectConfigConnectionProfilesComment || e.Column == this.colProjectConfigConnectionStringsComment)
            {
                string text;
                int iPos = e.DisplayText.IndexOf('\r');
                if (iPos > 0)
                {
                    text = e.DisplayText.Substring(0, iPos);
                }
                else
                {
                    text = e.DisplayText;
                }
                // The cell background is painted first, and the text is drawn 2 pixels below the
                // cell top. Setting Handled stops the grid from also drawing its default content
                // over it.
                e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), e.Bounds);
                e.Graphics.DrawString(text, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new System.Drawing.PointF(e.Bounds.Left, e.Bounds.Top + 2));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by the languages, profiles and values views, so sender is cast to find the view
        /// that was clicked. A click on a Current column flips the check at once: a true value
        /// becomes false, and anything else, including null, becomes true. A click on the Value
        /// column opens the editor so its button can be used straight away.
        /// </summary>
        private void GridView_Click(object sender, EventArgs e)
        {
            GridView gv = (GridView)sender;
            DevExpress.XtraGrid.Columns.GridColumn fc = gv.FocusedColumn;

            if (fc == this.colProjectConfigLanguagesCurrent || fc == this.colProjectConfigConnectionProfilesCurrent)
            {
                object objValue = gv.GetRowCellValue(gv.FocusedRowHandle, fc);
                if (objValue is bool && (bool)objValue)
                {
                    gv.SetRowCellValue(gv.FocusedRowHandle, fc, false);
                }
                else
                {
                    gv.SetRowCellValue(gv.FocusedRowHandle, fc, true);
                }
            }
            else if (fc == this.colProjectConfigConnectionStringValuesValue)
            {
                gv.ShowEditor();
            }
        }

        /// <summary>
        /// After an IsCurrent change the whole grid is refreshed so that every row's IsCurrent is
        /// read again. The main form is then told that the current language changed.
        /// </summary>
        private void gvProjectConfigLanguages_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == this.colProjectConfigLanguagesCurrent)
            {
                this.gcProjectConfigLanguages.RefreshDataSource();
                this.MainFormFunctions.CurrentLanguageWasChanged();
            }
        }

        /// <summary>
        /// Renaming a profile rebuilds cbProfile so the values grid offers the new name. An
        /// IsCurrent change refreshes the grid so all rows show their current state.
        /// </summary>
        private void gvProjectConfigConnectionProfiles_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == this.colProjectConfigConnectionProfilesName)
            {
                this.UpdateComboBoxes();
            }
            else if (e.Column == this.colProjectConfigConnectionProfilesCurrent)
            {
                this.gcProjectConfigConnectionProfiles.RefreshDataSource();
            }
        }

        /// <summary>
        /// PostEditor pushes the check state into the cell right away, so CellValueChanged fires
        /// without the user leaving the cell.
        /// </summary>
        private void cbxProjectConfigLanguagesCurrent_CheckedChanged(object sender, EventArgs e)
        {
            this.gvProjectConfigLanguages.PostEditor();
        }

        private void cbxProjectConfigConnectionProfilesCurrent_CheckedChanged(object sender, EventArgs e)
        {
            this.gvProjectConfigConnectionProfiles.PostEditor();
        }

        /// <summary>
        /// CloseEditor runs first so that text typed into the cell is already stored in
        /// connVal.Value before the builder parses it.
        /// </summary>
        private void edProjectConfigConnectionStringValuesValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.gvProjectConfigConnectionStringValues.CloseEditor();

            if (this.gvProjectConfigConnectionStrings.GetFocusedRow() is UIProjectConfigConnectionString connString &&
                this.gvProjectConfigConnectionStringValues.GetFocusedRow() is UIProjectConfigConnectionStringValue connVal)
            {
                DbConnectionStringBuilder dbConStr = null;

                try
                {
                    // Picks the provider's builder from the string's type. A type not listed
                    // leaves dbConStr null, and then no dialog opens.
                    switch (connString.Type)
                    {
                        case tConnectionStringType.SqlClient:
                            dbConStr = new SqlConnectionStringBuilder(connVal.Value);
                            break;
                        case tConnectionStringType.Devart:
                            dbConStr = new OracleConnectionStringBuilder(connVal.Value);
                            break;
                        case tConnectionStringType.Firebird:
                            dbConStr = new FbConnectionStringBuilder(connVal.Value);
                            break;
                        case tConnectionStringType.MySQL:
                            // Only the MySQL builder gets a null value replaced with an empty
                            // string. The other builders receive Value as it is.
                            dbConStr = new MySqlConnectionStringBuilder(connVal.Value ?? string.Empty);
                            break;
                    }
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show(this, ex.Message, this.uiGeneral.Messages.WordError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (dbConStr != null)
                {
                    // The dialog edits the builder in place. Only on OK is the rebuilt
                    // ConnectionString stored and copied into the open cell editor, so the cell
                    // shows the new text.
                    if (frmEditConnectionString.ShowDialog(this.uiGeneral.Messages, dbConStr) == DialogResult.OK)
                    {
                        connVal.Value = dbConStr.ConnectionString;

                        ((ButtonEdit)sender).Text = connVal.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the three main grids after outside changes to the lists. The values grid is not
        /// included and follows the focused connection string row.
        /// </summary>
        public void RefreshData()
        {
            this.gcProjectConfigLanguages.RefreshDataSource();
            this.gcProjectConfigConnectionProfiles.RefreshDataSource();
            this.gcProjectConfigConnectionStrings.RefreshDataSource();
        }

        /// <summary>
        /// Standard designer disposal. The container is released only on an explicit dispose, and
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout with two tabs. The General tab nests two vertical splits:
        /// languages, then profiles, then notes. The Connection Strings tab splits the strings from
        /// their values. All three main grids turn off sorting, filtering and grouping, which the
        /// move handlers rely on to treat row handles as list positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucProjectSettings));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControlConnectionStrings = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupcontrolProjectConfigConnectionStrings = new DevExpress.XtraEditors.GroupControl();
            this.gcProjectConfigConnectionStrings = new DevExpress.XtraGrid.GridControl();
            this.gvProjectConfigConnectionStrings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProjectConfigConnectionStringsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edProjectConfigConnectionStringsName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colProjectConfigConnectionStringsType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbConnectionStringTypes = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colProjectConfigConnectionStringsComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memProjectConfigConnectionStringsComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.btnProjectConfigConnectionStringsRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnProjectConfigConnectionStringsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.groupcontrolProjectConfigConnectionStringValues = new DevExpress.XtraEditors.GroupControl();
            this.gcProjectConfigConnectionStringValues = new DevExpress.XtraGrid.GridControl();
            this.gvProjectConfigConnectionStringValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProjectConfigConnectionStringValuesProfile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbProfile = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colProjectConfigConnectionStringValuesLanguageSpecific = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbLanguageSpecific = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colProjectConfigConnectionStringValuesValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edProjectConfigConnectionStringValuesValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnProjectConfigConnectionStringValuesRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnProjectConfigConnectionStringValuesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControlGeneralInner = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupcontrolProjectConfigConnectionProfiles = new DevExpress.XtraEditors.GroupControl();
            this.btnProjectConfigConnectionProfilesUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnProjectConfigConnectionProfilesDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnProjectConfigConnectionProfilesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnProjectConfigConnectionProfilesRemove = new DevExpress.XtraEditors.SimpleButton();
            this.gcProjectConfigConnectionProfiles = new DevExpress.XtraGrid.GridControl();
            this.gvProjectConfigConnectionProfiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProjectConfigConnectionProfilesName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edProjectConfigConnectionProfilesName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colProjectConfigConnectionProfilesComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memProjectConfigConnectionProfilesComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colProjectConfigConnectionProfilesCurrent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbxProjectConfigConnectionProfilesCurrent = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.groupControlNotes = new DevExpress.XtraEditors.GroupControl();
            this.edNotes = new ScintillaNET.Scintilla();
            this.splitContainerControlGeneralOuter = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupcontrolProjectConfigLanguages = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnProjectConfigLanguagesUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnProjectConfigLanguagesDown = new DevExpress.XtraEditors.SimpleButton();
            this.cbLanguages = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnProjectConfigLanguagesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcProjectConfigLanguages = new DevExpress.XtraGrid.GridControl();
            this.gvProjectConfigLanguages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProjectConfigLanguagesLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProjectConfigLanguagesProjectTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edProjectConfigLanguagesProjectTitle = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colProjectConfigLanguagesCurrent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbxProjectConfigLanguagesCurrent = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnProjectConfigLanguagesRemove = new DevExpress.XtraEditors.SimpleButton();
            this.tcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tpGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.tpConnectionStrings = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlConnectionStrings)).BeginInit();
            this.splitContainerControlConnectionStrings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolProjectConfigConnectionStrings)).BeginInit();
            this.groupcontrolProjectConfigConnectionStrings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectConfigConnectionStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectConfigConnectionStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProjectConfigConnectionStringsName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionStringTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memProjectConfigConnectionStringsComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolProjectConfigConnectionStringValues)).BeginInit();
            this.groupcontrolProjectConfigConnectionStringValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectConfigConnectionStringValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectConfigConnectionStringValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguageSpecific)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProjectConfigConnectionStringValuesValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlGeneralInner)).BeginInit();
            this.splitContainerControlGeneralInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolProjectConfigConnectionProfiles)).BeginInit();
            this.groupcontrolProjectConfigConnectionProfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectConfigConnectionProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectConfigConnectionProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProjectConfigConnectionProfilesName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memProjectConfigConnectionProfilesComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxProjectConfigConnectionProfilesCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNotes)).BeginInit();
            this.groupControlNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlGeneralOuter)).BeginInit();
            this.splitContainerControlGeneralOuter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolProjectConfigLanguages)).BeginInit();
            this.groupcontrolProjectConfigLanguages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectConfigLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectConfigLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProjectConfigLanguagesProjectTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxProjectConfigLanguagesCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tpConnectionStrings.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControlConnectionStrings
            // 
            resources.ApplyResources(this.splitContainerControlConnectionStrings, "splitContainerControlConnectionStrings");
            this.splitContainerControlConnectionStrings.Horizontal = false;
            this.splitContainerControlConnectionStrings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlConnectionStrings.Name = "splitContainerControlConnectionStrings";
            this.splitContainerControlConnectionStrings.Panel1.Controls.Add(this.groupcontrolProjectConfigConnectionStrings);
            this.splitContainerControlConnectionStrings.Panel2.Controls.Add(this.groupcontrolProjectConfigConnectionStringValues);
            resources.ApplyResources(this.splitContainerControlConnectionStrings.Panel2, "splitContainerControlConnectionStrings.Panel2");
            this.splitContainerControlConnectionStrings.SplitterPosition = 165;
            // 
            // groupcontrolProjectConfigConnectionStrings
            // 
            resources.ApplyResources(this.groupcontrolProjectConfigConnectionStrings, "groupcontrolProjectConfigConnectionStrings");
            this.groupcontrolProjectConfigConnectionStrings.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupcontrolProjectConfigConnectionStrings.AppearanceCaption.Font")));
            this.groupcontrolProjectConfigConnectionStrings.AppearanceCaption.Options.UseFont = true;
            this.groupcontrolProjectConfigConnectionStrings.Controls.Add(this.gcProjectConfigConnectionStrings);
            this.groupcontrolProjectConfigConnectionStrings.Controls.Add(this.btnProjectConfigConnectionStringsRemove);
            this.groupcontrolProjectConfigConnectionStrings.Controls.Add(this.btnProjectConfigConnectionStringsAdd);
            this.groupcontrolProjectConfigConnectionStrings.Name = "groupcontrolProjectConfigConnectionStrings";
            // 
            // gcProjectConfigConnectionStrings
            // 
            resources.ApplyResources(this.gcProjectConfigConnectionStrings, "gcProjectConfigConnectionStrings");
            this.gcProjectConfigConnectionStrings.MainView = this.gvProjectConfigConnectionStrings;
            this.gcProjectConfigConnectionStrings.Name = "gcProjectConfigConnectionStrings";
            this.gcProjectConfigConnectionStrings.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbConnectionStringTypes,
            this.memProjectConfigConnectionStringsComment,
            this.edProjectConfigConnectionStringsName});
            this.gcProjectConfigConnectionStrings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProjectConfigConnectionStrings});
            // 
            // gvProjectConfigConnectionStrings
            // 
            this.gvProjectConfigConnectionStrings.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProjectConfigConnectionStringsName,
            this.colProjectConfigConnectionStringsType,
            this.colProjectConfigConnectionStringsComment});
            this.gvProjectConfigConnectionStrings.GridControl = this.gcProjectConfigConnectionStrings;
            this.gvProjectConfigConnectionStrings.Name = "gvProjectConfigConnectionStrings";
            this.gvProjectConfigConnectionStrings.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gvProjectConfigConnectionStrings.OptionsCustomization.AllowColumnMoving = false;
            this.gvProjectConfigConnectionStrings.OptionsCustomization.AllowFilter = false;
            this.gvProjectConfigConnectionStrings.OptionsCustomization.AllowGroup = false;
            this.gvProjectConfigConnectionStrings.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvProjectConfigConnectionStrings.OptionsCustomization.AllowSort = false;
            this.gvProjectConfigConnectionStrings.OptionsMenu.EnableColumnMenu = false;
            this.gvProjectConfigConnectionStrings.OptionsView.ColumnAutoWidth = false;
            this.gvProjectConfigConnectionStrings.OptionsView.ShowGroupPanel = false;
            this.gvProjectConfigConnectionStrings.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
            this.gvProjectConfigConnectionStrings.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvProjectConfigConnectionStrings_FocusedRowChanged);
            // 
            // colProjectConfigConnectionStringsName
            // 
            resources.ApplyResources(this.colProjectConfigConnectionStringsName, "colProjectConfigConnectionStringsName");
            this.colProjectConfigConnectionStringsName.ColumnEdit = this.edProjectConfigConnectionStringsName;
            this.colProjectConfigConnectionStringsName.FieldName = "Name";
            this.colProjectConfigConnectionStringsName.Name = "colProjectConfigConnectionStringsName";
            // 
            // edProjectConfigConnectionStringsName
            // 
            resources.ApplyResources(this.edProjectConfigConnectionStringsName, "edProjectConfigConnectionStringsName");
            this.edProjectConfigConnectionStringsName.MaxLength = 50;
            this.edProjectConfigConnectionStringsName.Name = "edProjectConfigConnectionStringsName";
            // 
            // colProjectConfigConnectionStringsType
            // 
            this.colProjectConfigConnectionStringsType.AppearanceCell.Options.UseTextOptions = true;
            this.colProjectConfigConnectionStringsType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colProjectConfigConnectionStringsType, "colProjectConfigConnectionStringsType");
            this.colProjectConfigConnectionStringsType.ColumnEdit = this.cbConnectionStringTypes;
            this.colProjectConfigConnectionStringsType.FieldName = "Type";
            this.colProjectConfigConnectionStringsType.Name = "colProjectConfigConnectionStringsType";
            // 
            // cbConnectionStringTypes
            // 
            resources.ApplyResources(this.cbConnectionStringTypes, "cbConnectionStringTypes");
            this.cbConnectionStringTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbConnectionStringTypes.Buttons"))))});
            this.cbConnectionStringTypes.Name = "cbConnectionStringTypes";
            this.cbConnectionStringTypes.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colProjectConfigConnectionStringsComment
            // 
            resources.ApplyResources(this.colProjectConfigConnectionStringsComment, "colProjectConfigConnectionStringsComment");
            this.colProjectConfigConnectionStringsComment.ColumnEdit = this.memProjectConfigConnectionStringsComment;
            this.colProjectConfigConnectionStringsComment.FieldName = "Comment";
            this.colProjectConfigConnectionStringsComment.Name = "colProjectConfigConnectionStringsComment";
            // 
            // memProjectConfigConnectionStringsComment
            // 
            resources.ApplyResources(this.memProjectConfigConnectionStringsComment, "memProjectConfigConnectionStringsComment");
            this.memProjectConfigConnectionStringsComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memProjectConfigConnectionStringsComment.Buttons"))))});
            this.memProjectConfigConnectionStringsComment.MaxLength = 5000;
            this.memProjectConfigConnectionStringsComment.Name = "memProjectConfigConnectionStringsComment";
            // 
            // btnProjectConfigConnectionStringsRemove
            // 
            this.btnProjectConfigConnectionStringsRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigConnectionStringsRemove.Image")));
            resources.ApplyResources(this.btnProjectConfigConnectionStringsRemove, "btnProjectConfigConnectionStringsRemove");
            this.btnProjectConfigConnectionStringsRemove.Name = "btnProjectConfigConnectionStringsRemove";
            this.btnProjectConfigConnectionStringsRemove.Click += new System.EventHandler(this.btnProjectConfigConnectionStringsRemove_Click);
            // 
            // btnProjectConfigConnectionStringsAdd
            // 
            this.btnProjectConfigConnectionStringsAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigConnectionStringsAdd.Image")));
            resources.ApplyResources(this.btnProjectConfigConnectionStringsAdd, "btnProjectConfigConnectionStringsAdd");
            this.btnProjectConfigConnectionStringsAdd.Name = "btnProjectConfigConnectionStringsAdd";
            this.btnProjectConfigConnectionStringsAdd.Click += new System.EventHandler(this.btnProjectConfigConnectionStringsAdd_Click);
            // 
            // groupcontrolProjectConfigConnectionStringValues
            // 
            this.groupcontrolProjectConfigConnectionStringValues.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupcontrolProjectConfigConnectionStringValues.AppearanceCaption.Font")));
            this.groupcontrolProjectConfigConnectionStringValues.AppearanceCaption.Options.UseFont = true;
            this.groupcontrolProjectConfigConnectionStringValues.Controls.Add(this.gcProjectConfigConnectionStringValues);
            this.groupcontrolProjectConfigConnectionStringValues.Controls.Add(this.btnProjectConfigConnectionStringValuesRemove);
            this.groupcontrolProjectConfigConnectionStringValues.Controls.Add(this.btnProjectConfigConnectionStringValuesAdd);
            resources.ApplyResources(this.groupcontrolProjectConfigConnectionStringValues, "groupcontrolProjectConfigConnectionStringValues");
            this.groupcontrolProjectConfigConnectionStringValues.Name = "groupcontrolProjectConfigConnectionStringValues";
            // 
            // gcProjectConfigConnectionStringValues
            // 
            resources.ApplyResources(this.gcProjectConfigConnectionStringValues, "gcProjectConfigConnectionStringValues");
            this.gcProjectConfigConnectionStringValues.MainView = this.gvProjectConfigConnectionStringValues;
            this.gcProjectConfigConnectionStringValues.Name = "gcProjectConfigConnectionStringValues";
            this.gcProjectConfigConnectionStringValues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbLanguageSpecific,
            this.cbProfile,
            this.edProjectConfigConnectionStringValuesValue});
            this.gcProjectConfigConnectionStringValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProjectConfigConnectionStringValues});
            // 
            // gvProjectConfigConnectionStringValues
            // 
            this.gvProjectConfigConnectionStringValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProjectConfigConnectionStringValuesProfile,
            this.colProjectConfigConnectionStringValuesLanguageSpecific,
            this.colProjectConfigConnectionStringValuesValue});
            this.gvProjectConfigConnectionStringValues.GridControl = this.gcProjectConfigConnectionStringValues;
            this.gvProjectConfigConnectionStringValues.Name = "gvProjectConfigConnectionStringValues";
            this.gvProjectConfigConnectionStringValues.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvProjectConfigConnectionStringValues.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvProjectConfigConnectionStringValues.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvProjectConfigConnectionStringValues.OptionsCustomization.AllowColumnMoving = false;
            this.gvProjectConfigConnectionStringValues.OptionsCustomization.AllowFilter = false;
            this.gvProjectConfigConnectionStringValues.OptionsCustomization.AllowGroup = false;
            this.gvProjectConfigConnectionStringValues.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvProjectConfigConnectionStringValues.OptionsCustomization.AllowSort = false;
            this.gvProjectConfigConnectionStringValues.OptionsMenu.EnableColumnMenu = false;
            this.gvProjectConfigConnectionStringValues.OptionsView.ShowGroupPanel = false;
            this.gvProjectConfigConnectionStringValues.Click += new System.EventHandler(this.GridView_Click);
            // 
            // colProjectConfigConnectionStringValuesProfile
            // 
            resources.ApplyResources(this.colProjectConfigConnectionStringValuesProfile, "colProjectConfigConnectionStringValuesProfile");
            this.colProjectConfigConnectionStringValuesProfile.ColumnEdit = this.cbProfile;
            this.colProjectConfigConnectionStringValuesProfile.FieldName = "Profile";
            this.colProjectConfigConnectionStringValuesProfile.Name = "colProjectConfigConnectionStringValuesProfile";
            this.colProjectConfigConnectionStringValuesProfile.OptionsColumn.FixedWidth = true;
            // 
            // cbProfile
            // 
            resources.ApplyResources(this.cbProfile, "cbProfile");
            this.cbProfile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbProfile.Buttons"))))});
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colProjectConfigConnectionStringValuesLanguageSpecific
            // 
            resources.ApplyResources(this.colProjectConfigConnectionStringValuesLanguageSpecific, "colProjectConfigConnectionStringValuesLanguageSpecific");
            this.colProjectConfigConnectionStringValuesLanguageSpecific.ColumnEdit = this.cbLanguageSpecific;
            this.colProjectConfigConnectionStringValuesLanguageSpecific.FieldName = "LanguageSpecificName";
            this.colProjectConfigConnectionStringValuesLanguageSpecific.Name = "colProjectConfigConnectionStringValuesLanguageSpecific";
            this.colProjectConfigConnectionStringValuesLanguageSpecific.OptionsColumn.FixedWidth = true;
            // 
            // cbLanguageSpecific
            // 
            resources.ApplyResources(this.cbLanguageSpecific, "cbLanguageSpecific");
            this.cbLanguageSpecific.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLanguageSpecific.Buttons"))))});
            this.cbLanguageSpecific.Name = "cbLanguageSpecific";
            this.cbLanguageSpecific.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colProjectConfigConnectionStringValuesValue
            // 
            resources.ApplyResources(this.colProjectConfigConnectionStringValuesValue, "colProjectConfigConnectionStringValuesValue");
            this.colProjectConfigConnectionStringValuesValue.ColumnEdit = this.edProjectConfigConnectionStringValuesValue;
            this.colProjectConfigConnectionStringValuesValue.FieldName = "Value";
            this.colProjectConfigConnectionStringValuesValue.Name = "colProjectConfigConnectionStringValuesValue";
            this.colProjectConfigConnectionStringValuesValue.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // edProjectConfigConnectionStringValuesValue
            // 
            resources.ApplyResources(this.edProjectConfigConnectionStringValuesValue, "edProjectConfigConnectionStringValuesValue");
            this.edProjectConfigConnectionStringValuesValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons"))), resources.GetString("edProjectConfigConnectionStringValuesValue.Buttons1"), ((int)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons2"))), ((bool)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons3"))), ((bool)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons4"))), ((bool)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("edProjectConfigConnectionStringValuesValue.Buttons8"), resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons10"))), ((bool)(resources.GetObject("edProjectConfigConnectionStringValuesValue.Buttons11"))))});
            this.edProjectConfigConnectionStringValuesValue.MaxLength = 1000;
            this.edProjectConfigConnectionStringValuesValue.Name = "edProjectConfigConnectionStringValuesValue";
            this.edProjectConfigConnectionStringValuesValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edProjectConfigConnectionStringValuesValue_ButtonClick);
            // 
            // btnProjectConfigConnectionStringValuesRemove
            // 
            resources.ApplyResources(this.btnProjectConfigConnectionStringValuesRemove, "btnProjectConfigConnectionStringValuesRemove");
            this.btnProjectConfigConnectionStringValuesRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigConnectionStringValuesRemove.Image")));
            this.btnProjectConfigConnectionStringValuesRemove.Name = "btnProjectConfigConnectionStringValuesRemove";
            this.btnProjectConfigConnectionStringValuesRemove.Click += new System.EventHandler(this.btnProjectConfigConnectionStringValuesRemove_Click);
            // 
            // btnProjectConfigConnectionStringValuesAdd
            // 
            resources.ApplyResources(this.btnProjectConfigConnectionStringValuesAdd, "btnProjectConfigConnectionStringValuesAdd");
            this.btnProjectConfigConnectionStringValuesAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigConnectionStringValuesAdd.Image")));
            this.btnProjectConfigConnectionStringValuesAdd.Name = "btnProjectConfigConnectionStringValuesAdd";
            this.btnProjectConfigConnectionStringValuesAdd.Click += new System.EventHandler(this.btnProjectConfigConnectionStringValuesAdd_Click);
            // 
            // splitContainerControlGeneralInner
            // 
            resources.ApplyResources(this.splitContainerControlGeneralInner, "splitContainerControlGeneralInner");
            this.splitContainerControlGeneralInner.Horizontal = false;
            this.splitContainerControlGeneralInner.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlGeneralInner.Name = "splitContainerControlGeneralInner";
            this.splitContainerControlGeneralInner.Panel1.Controls.Add(this.groupcontrolProjectConfigConnectionProfiles);
            this.splitContainerControlGeneralInner.Panel2.Controls.Add(this.groupControlNotes);
            resources.ApplyResources(this.splitContainerControlGeneralInner.Panel2, "splitContainerControlGeneralInner.Panel2");
            this.splitContainerControlGeneralInner.SplitterPosition = 165;
            // 
            // groupcontrolProjectConfigConnectionProfiles
            // 
            resources.ApplyResources(this.groupcontrolProjectConfigConnectionProfiles, "groupcontrolProjectConfigConnectionProfiles");
            this.groupcontrolProjectConfigConnectionProfiles.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupcontrolProjectConfigConnectionProfiles.AppearanceCaption.Font")));
            this.groupcontrolProjectConfigConnectionProfiles.AppearanceCaption.Options.UseFont = true;
            this.groupcontrolProjectConfigConnectionProfiles.Controls.Add(this.btnProjectConfigConnectionProfilesUp);
            this.groupcontrolProjectConfigConnectionProfiles.Controls.Add(this.btnProjectConfigConnectionProfilesDown);
            this.groupcontrolProjectConfigConnectionProfiles.Controls.Add(this.btnProjectConfigConnectionProfilesAdd);
            this.groupcontrolProjectConfigConnectionProfiles.Controls.Add(this.btnProjectConfigConnectionProfilesRemove);
            this.groupcontrolProjectConfigConnectionProfiles.Controls.Add(this.gcProjectConfigConnectionProfiles);
            this.groupcontrolProjectConfigConnectionProfiles.Name = "groupcontrolProjectConfigConnectionProfiles";
            // 
            // btnProjectConfigConnectionProfilesUp
            // 
            this.btnProjectConfigConnectionProfilesUp.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigConnectionProfilesUp.Image")));
            resources.ApplyResources(this.btnProjectConfigConnectionProfilesUp, "btnProjectConfigConnectionProfilesUp");
            this.btnProjectConfigConnectionProfilesUp.Name = "btnProjectConfigConnectionProfilesUp";
            this.btnProjectConfigConnectionProfilesUp.Click += new System.EventHandler(this.btnProjectConfigConnectionProfilesUp_Click);
            // 
            // btnProjectConfigConnectionProfilesDown
            // 
            this.btnProjectConfigConnectionProfilesDown.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigConnectionProfilesDown.Image")));
            resources.ApplyResources(this.btnProjectConfigConnectionProfilesDown, "btnProjectConfigConnectionProfilesDown");
            this.btnProjectConfigConnectionProfilesDown.Name = "btnProjectConfigConnectionProfilesDown";
            this.btnProjectConfigConnectionProfilesDown.Click += new System.EventHandler(this.btnProjectConfigConnectionProfilesDown_Click);
            // 
            // btnProjectConfigConnectionProfilesAdd
            // 
            this.btnProjectConfigConnectionProfilesAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigConnectionProfilesAdd.Image")));
            resources.ApplyResources(this.btnProjectConfigConnectionProfilesAdd, "btnProjectConfigConnectionProfilesAdd");
            this.btnProjectConfigConnectionProfilesAdd.Name = "btnProjectConfigConnectionProfilesAdd";
            this.btnProjectConfigConnectionProfilesAdd.Click += new System.EventHandler(this.btnProjectConfigConnectionProfileAdd_Click);
            // 
            // btnProjectConfigConnectionProfilesRemove
            // 
            this.btnProjectConfigConnectionProfilesRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigConnectionProfilesRemove.Image")));
            resources.ApplyResources(this.btnProjectConfigConnectionProfilesRemove, "btnProjectConfigConnectionProfilesRemove");
            this.btnProjectConfigConnectionProfilesRemove.Name = "btnProjectConfigConnectionProfilesRemove";
            this.btnProjectConfigConnectionProfilesRemove.Click += new System.EventHandler(this.btnProjectConfigConnectionProfileRemove_Click);
            // 
            // gcProjectConfigConnectionProfiles
            // 
            resources.ApplyResources(this.gcProjectConfigConnectionProfiles, "gcProjectConfigConnectionProfiles");
            this.gcProjectConfigConnectionProfiles.MainView = this.gvProjectConfigConnectionProfiles;
            this.gcProjectConfigConnectionProfiles.Name = "gcProjectConfigConnectionProfiles";
            this.gcProjectConfigConnectionProfiles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.memProjectConfigConnectionProfilesComment,
            this.cbxProjectConfigConnectionProfilesCurrent,
            this.edProjectConfigConnectionProfilesName});
            this.gcProjectConfigConnectionProfiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProjectConfigConnectionProfiles});
            // 
            // gvProjectConfigConnectionProfiles
            // 
            this.gvProjectConfigConnectionProfiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProjectConfigConnectionProfilesName,
            this.colProjectConfigConnectionProfilesComment,
            this.colProjectConfigConnectionProfilesCurrent});
            this.gvProjectConfigConnectionProfiles.GridControl = this.gcProjectConfigConnectionProfiles;
            this.gvProjectConfigConnectionProfiles.Name = "gvProjectConfigConnectionProfiles";
            this.gvProjectConfigConnectionProfiles.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gvProjectConfigConnectionProfiles.OptionsCustomization.AllowColumnMoving = false;
            this.gvProjectConfigConnectionProfiles.OptionsCustomization.AllowFilter = false;
            this.gvProjectConfigConnectionProfiles.OptionsCustomization.AllowGroup = false;
            this.gvProjectConfigConnectionProfiles.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvProjectConfigConnectionProfiles.OptionsCustomization.AllowSort = false;
            this.gvProjectConfigConnectionProfiles.OptionsMenu.EnableColumnMenu = false;
            this.gvProjectConfigConnectionProfiles.OptionsView.ColumnAutoWidth = false;
            this.gvProjectConfigConnectionProfiles.OptionsView.ShowGroupPanel = false;
            this.gvProjectConfigConnectionProfiles.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
            this.gvProjectConfigConnectionProfiles.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvProjectConfigConnectionProfiles_CellValueChanged);
            this.gvProjectConfigConnectionProfiles.Click += new System.EventHandler(this.GridView_Click);
            // 
            // colProjectConfigConnectionProfilesName
            // 
            resources.ApplyResources(this.colProjectConfigConnectionProfilesName, "colProjectConfigConnectionProfilesName");
            this.colProjectConfigConnectionProfilesName.ColumnEdit = this.edProjectConfigConnectionProfilesName;
            this.colProjectConfigConnectionProfilesName.FieldName = "Name";
            this.colProjectConfigConnectionProfilesName.Name = "colProjectConfigConnectionProfilesName";
            // 
            // edProjectConfigConnectionProfilesName
            // 
            resources.ApplyResources(this.edProjectConfigConnectionProfilesName, "edProjectConfigConnectionProfilesName");
            this.edProjectConfigConnectionProfilesName.MaxLength = 50;
            this.edProjectConfigConnectionProfilesName.Name = "edProjectConfigConnectionProfilesName";
            // 
            // colProjectConfigConnectionProfilesComment
            // 
            resources.ApplyResources(this.colProjectConfigConnectionProfilesComment, "colProjectConfigConnectionProfilesComment");
            this.colProjectConfigConnectionProfilesComment.ColumnEdit = this.memProjectConfigConnectionProfilesComment;
            this.colProjectConfigConnectionProfilesComment.FieldName = "Comment";
            this.colProjectConfigConnectionProfilesComment.Name = "colProjectConfigConnectionProfilesComment";
            // 
            // memProjectConfigConnectionProfilesComment
            // 
            resources.ApplyResources(this.memProjectConfigConnectionProfilesComment, "memProjectConfigConnectionProfilesComment");
            this.memProjectConfigConnectionProfilesComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memProjectConfigConnectionProfilesComment.Buttons"))))});
            this.memProjectConfigConnectionProfilesComment.MaxLength = 5000;
            this.memProjectConfigConnectionProfilesComment.Name = "memProjectConfigConnectionProfilesComment";
            // 
            // colProjectConfigConnectionProfilesCurrent
            // 
            this.colProjectConfigConnectionProfilesCurrent.AppearanceHeader.Options.UseTextOptions = true;
            this.colProjectConfigConnectionProfilesCurrent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colProjectConfigConnectionProfilesCurrent, "colProjectConfigConnectionProfilesCurrent");
            this.colProjectConfigConnectionProfilesCurrent.ColumnEdit = this.cbxProjectConfigConnectionProfilesCurrent;
            this.colProjectConfigConnectionProfilesCurrent.FieldName = "IsCurrent";
            this.colProjectConfigConnectionProfilesCurrent.Name = "colProjectConfigConnectionProfilesCurrent";
            this.colProjectConfigConnectionProfilesCurrent.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // cbxProjectConfigConnectionProfilesCurrent
            // 
            resources.ApplyResources(this.cbxProjectConfigConnectionProfilesCurrent, "cbxProjectConfigConnectionProfilesCurrent");
            this.cbxProjectConfigConnectionProfilesCurrent.Name = "cbxProjectConfigConnectionProfilesCurrent";
            this.cbxProjectConfigConnectionProfilesCurrent.CheckedChanged += new System.EventHandler(this.cbxProjectConfigConnectionProfilesCurrent_CheckedChanged);
            // 
            // groupControlNotes
            // 
            this.groupControlNotes.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlNotes.AppearanceCaption.Font")));
            this.groupControlNotes.AppearanceCaption.Options.UseFont = true;
            this.groupControlNotes.Controls.Add(this.edNotes);
            resources.ApplyResources(this.groupControlNotes, "groupControlNotes");
            this.groupControlNotes.Name = "groupControlNotes";
            // 
            // edNotes
            // 
            this.edNotes.AutoComplete.ListString = "";
            this.edNotes.AutoComplete.MaxHeight = 10;
            resources.ApplyResources(this.edNotes, "edNotes");
            this.edNotes.Folding.IsEnabled = false;
            this.edNotes.Lexing.Lexer = ScintillaNET.Lexer.Null;
            this.edNotes.Lexing.LexerName = "null";
            this.edNotes.Lexing.LineCommentPrefix = "";
            this.edNotes.Lexing.StreamCommentPrefix = "";
            this.edNotes.Lexing.StreamCommentSufix = "";
            this.edNotes.Name = "edNotes";
            this.edNotes.Printing.PageSettings.Color = false;
            this.edNotes.TextChanged += new System.EventHandler(this.edNotes_TextChanged);
            // 
            // splitContainerControlGeneralOuter
            // 
            resources.ApplyResources(this.splitContainerControlGeneralOuter, "splitContainerControlGeneralOuter");
            this.splitContainerControlGeneralOuter.Horizontal = false;
            this.splitContainerControlGeneralOuter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlGeneralOuter.Name = "splitContainerControlGeneralOuter";
            this.splitContainerControlGeneralOuter.Panel1.Controls.Add(this.groupcontrolProjectConfigLanguages);
            this.splitContainerControlGeneralOuter.Panel2.Controls.Add(this.splitContainerControlGeneralInner);
            this.splitContainerControlGeneralOuter.SplitterPosition = 165;
            // 
            // groupcontrolProjectConfigLanguages
            // 
            resources.ApplyResources(this.groupcontrolProjectConfigLanguages, "groupcontrolProjectConfigLanguages");
            this.groupcontrolProjectConfigLanguages.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupcontrolProjectConfigLanguages.AppearanceCaption.Font")));
            this.groupcontrolProjectConfigLanguages.AppearanceCaption.Options.UseFont = true;
            this.groupcontrolProjectConfigLanguages.Controls.Add(this.labelControl1);
            this.groupcontrolProjectConfigLanguages.Controls.Add(this.btnProjectConfigLanguagesUp);
            this.groupcontrolProjectConfigLanguages.Controls.Add(this.btnProjectConfigLanguagesDown);
            this.groupcontrolProjectConfigLanguages.Controls.Add(this.cbLanguages);
            this.groupcontrolProjectConfigLanguages.Controls.Add(this.btnProjectConfigLanguagesAdd);
            this.groupcontrolProjectConfigLanguages.Controls.Add(this.gcProjectConfigLanguages);
            this.groupcontrolProjectConfigLanguages.Controls.Add(this.btnProjectConfigLanguagesRemove);
            this.groupcontrolProjectConfigLanguages.Name = "groupcontrolProjectConfigLanguages";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnProjectConfigLanguagesUp
            // 
            this.btnProjectConfigLanguagesUp.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigLanguagesUp.Image")));
            resources.ApplyResources(this.btnProjectConfigLanguagesUp, "btnProjectConfigLanguagesUp");
            this.btnProjectConfigLanguagesUp.Name = "btnProjectConfigLanguagesUp";
            this.btnProjectConfigLanguagesUp.Click += new System.EventHandler(this.btnProjectConfigLanguagesUp_Click);
            // 
            // btnProjectConfigLanguagesDown
            // 
            this.btnProjectConfigLanguagesDown.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigLanguagesDown.Image")));
            resources.ApplyResources(this.btnProjectConfigLanguagesDown, "btnProjectConfigLanguagesDown");
            this.btnProjectConfigLanguagesDown.Name = "btnProjectConfigLanguagesDown";
            this.btnProjectConfigLanguagesDown.Click += new System.EventHandler(this.btnProjectConfigLanguagesDown_Click);
            // 
            // cbLanguages
            // 
            resources.ApplyResources(this.cbLanguages, "cbLanguages");
            this.cbLanguages.Name = "cbLanguages";
            this.cbLanguages.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cbLanguages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLanguages.Properties.Buttons"))))});
            this.cbLanguages.Properties.NullText = resources.GetString("cbLanguages.Properties.NullText");
            this.cbLanguages.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // btnProjectConfigLanguagesAdd
            // 
            resources.ApplyResources(this.btnProjectConfigLanguagesAdd, "btnProjectConfigLanguagesAdd");
            this.btnProjectConfigLanguagesAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnProjectConfigLanguagesAdd.Appearance.Font")));
            this.btnProjectConfigLanguagesAdd.Appearance.Options.UseFont = true;
            this.btnProjectConfigLanguagesAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigLanguagesAdd.Image")));
            this.btnProjectConfigLanguagesAdd.Name = "btnProjectConfigLanguagesAdd";
            this.btnProjectConfigLanguagesAdd.Click += new System.EventHandler(this.btnProjectConfigLanguagesAdd_Click);
            // 
            // gcProjectConfigLanguages
            // 
            resources.ApplyResources(this.gcProjectConfigLanguages, "gcProjectConfigLanguages");
            this.gcProjectConfigLanguages.MainView = this.gvProjectConfigLanguages;
            this.gcProjectConfigLanguages.Name = "gcProjectConfigLanguages";
            this.gcProjectConfigLanguages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbxProjectConfigLanguagesCurrent,
            this.edProjectConfigLanguagesProjectTitle});
            this.gcProjectConfigLanguages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProjectConfigLanguages});
            // 
            // gvProjectConfigLanguages
            // 
            this.gvProjectConfigLanguages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProjectConfigLanguagesLanguage,
            this.colProjectConfigLanguagesProjectTitle,
            this.colProjectConfigLanguagesCurrent});
            this.gvProjectConfigLanguages.GridControl = this.gcProjectConfigLanguages;
            this.gvProjectConfigLanguages.Name = "gvProjectConfigLanguages";
            this.gvProjectConfigLanguages.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gvProjectConfigLanguages.OptionsCustomization.AllowColumnMoving = false;
            this.gvProjectConfigLanguages.OptionsCustomization.AllowFilter = false;
            this.gvProjectConfigLanguages.OptionsCustomization.AllowGroup = false;
            this.gvProjectConfigLanguages.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvProjectConfigLanguages.OptionsCustomization.AllowSort = false;
            this.gvProjectConfigLanguages.OptionsMenu.EnableColumnMenu = false;
            this.gvProjectConfigLanguages.OptionsView.ColumnAutoWidth = false;
            this.gvProjectConfigLanguages.OptionsView.ShowGroupPanel = false;
            this.gvProjectConfigLanguages.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvProjectConfigLanguages_CellValueChanged);
            this.gvProjectConfigLanguages.Click += new System.EventHandler(this.GridView_Click);
            // 
            // colProjectConfigLanguagesLanguage
            // 
            resources.ApplyResources(this.colProjectConfigLanguagesLanguage, "colProjectConfigLanguagesLanguage");
            this.colProjectConfigLanguagesLanguage.FieldName = "LanguageName";
            this.colProjectConfigLanguagesLanguage.Name = "colProjectConfigLanguagesLanguage";
            // 
            // colProjectConfigLanguagesProjectTitle
            // 
            resources.ApplyResources(this.colProjectConfigLanguagesProjectTitle, "colProjectConfigLanguagesProjectTitle");
            this.colProjectConfigLanguagesProjectTitle.ColumnEdit = this.edProjectConfigLanguagesProjectTitle;
            this.colProjectConfigLanguagesProjectTitle.FieldName = "ProjectTitle";
            this.colProjectConfigLanguagesProjectTitle.Name = "colProjectConfigLanguagesProjectTitle";
            // 
            // edProjectConfigLanguagesProjectTitle
            // 
            resources.ApplyResources(this.edProjectConfigLanguagesProjectTitle, "edProjectConfigLanguagesProjectTitle");
            this.edProjectConfigLanguagesProjectTitle.MaxLength = 1000;
            this.edProjectConfigLanguagesProjectTitle.Name = "edProjectConfigLanguagesProjectTitle";
            // 
            // colProjectConfigLanguagesCurrent
            // 
            this.colProjectConfigLanguagesCurrent.AppearanceHeader.Options.UseTextOptions = true;
            this.colProjectConfigLanguagesCurrent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colProjectConfigLanguagesCurrent, "colProjectConfigLanguagesCurrent");
            this.colProjectConfigLanguagesCurrent.ColumnEdit = this.cbxProjectConfigLanguagesCurrent;
            this.colProjectConfigLanguagesCurrent.FieldName = "IsCurrent";
            this.colProjectConfigLanguagesCurrent.Name = "colProjectConfigLanguagesCurrent";
            this.colProjectConfigLanguagesCurrent.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // cbxProjectConfigLanguagesCurrent
            // 
            resources.ApplyResources(this.cbxProjectConfigLanguagesCurrent, "cbxProjectConfigLanguagesCurrent");
            this.cbxProjectConfigLanguagesCurrent.Name = "cbxProjectConfigLanguagesCurrent";
            this.cbxProjectConfigLanguagesCurrent.CheckedChanged += new System.EventHandler(this.cbxProjectConfigLanguagesCurrent_CheckedChanged);
            // 
            // btnProjectConfigLanguagesRemove
            // 
            this.btnProjectConfigLanguagesRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectConfigLanguagesRemove.Image")));
            resources.ApplyResources(this.btnProjectConfigLanguagesRemove, "btnProjectConfigLanguagesRemove");
            this.btnProjectConfigLanguagesRemove.Name = "btnProjectConfigLanguagesRemove";
            this.btnProjectConfigLanguagesRemove.Click += new System.EventHandler(this.btnProjectConfigLanguagesRemove_Click);
            // 
            // tcMain
            // 
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.tpGeneral;
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpGeneral,
            this.tpConnectionStrings});
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.splitContainerControlGeneralOuter);
            this.tpGeneral.Name = "tpGeneral";
            resources.ApplyResources(this.tpGeneral, "tpGeneral");
            // 
            // tpConnectionStrings
            // 
            this.tpConnectionStrings.Controls.Add(this.splitContainerControlConnectionStrings);
            this.tpConnectionStrings.Name = "tpConnectionStrings";
            resources.ApplyResources(this.tpConnectionStrings, "tpConnectionStrings");
            // 
            // ucProjectSettings
            // 
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucProjectSettings.Appearance.GradientMode")));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Name = "ucProjectSettings";
            this.Load += new System.EventHandler(this.ucProjectSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlConnectionStrings)).EndInit();
            this.splitContainerControlConnectionStrings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolProjectConfigConnectionStrings)).EndInit();
            this.groupcontrolProjectConfigConnectionStrings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectConfigConnectionStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectConfigConnectionStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProjectConfigConnectionStringsName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionStringTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memProjectConfigConnectionStringsComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolProjectConfigConnectionStringValues)).EndInit();
            this.groupcontrolProjectConfigConnectionStringValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectConfigConnectionStringValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectConfigConnectionStringValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguageSpecific)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProjectConfigConnectionStringValuesValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlGeneralInner)).EndInit();
            this.splitContainerControlGeneralInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolProjectConfigConnectionProfiles)).EndInit();
            this.groupcontrolProjectConfigConnectionProfiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectConfigConnectionProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectConfigConnectionProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProjectConfigConnectionProfilesName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memProjectConfigConnectionProfilesComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxProjectConfigConnectionProfilesCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNotes)).EndInit();
            this.groupControlNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlGeneralOuter)).EndInit();
            this.splitContainerControlGeneralOuter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolProjectConfigLanguages)).EndInit();
            this.groupcontrolProjectConfigLanguages.ResumeLayout(false);
            this.groupcontrolProjectConfigLanguages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectConfigLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectConfigLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProjectConfigLanguagesProjectTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxProjectConfigLanguagesCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpConnectionStrings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
