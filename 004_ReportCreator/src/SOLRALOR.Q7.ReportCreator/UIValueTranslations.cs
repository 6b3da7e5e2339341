/*
 * Builds a two-table DataSet that shows the value translations of one parameter validation config
 * in editable grids, and writes grid edits back into that config.
 * GetValueTranslationAndResultTextTable creates a parent table of values and a child table with
 * one text row per language, links them on Translation_ID, and hooks change handlers to the newest
 * pair. The handlers check an edit while the column is changing, then copy the accepted value into
 * the config object and mark the assembly dirty. Adding and removing change the config array and
 * the current tables together, so the table must be built first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using SOLRALOR.Q7.Base;
using SOLRALOR.Messages;
using SOLRALOR.Q7;

namespace SOLRALOR.Q7.ReportCreator
{
    // kontroller o funkcjach UI do komunikacji z uzytkownikiem, ww. zawiera to co specyficzne
    //   dla UI tu: interakcja okienkowa i konwersja obiektow na obslugiwane przez okienka
    class UIValueTranslations
    {
        // siec powiazan dla uproszczenia jest dodatkowo przechowywana tu i w View (uiDataProviderGen.uiDataProviderView.viewValueTranslations)
        // uiDataProviderGen przechowuje refernecje do tego kontrolera i do widoku w atrubutach:
        //   uiValueTranslations i uiDataProviderView
        UIDataProviderGen uiDataProviderGen = null; // used for accessing parameters
        /// <summary>
        /// Holds the ValueTranslations array that is both the source of the rows and the target of
        /// every edit; adding or removing replaces the array rather than changing it in place.
        /// </summary>
        ProjectConfigDataProviderAssemblyDataProviderParameterValidation projectConfigDataProviderAssemblyDataProviderParameterValidation;
        /// <summary>
        /// Only this table, the one built most recently, takes edits: the handlers reject events
        /// from any other table, and add and remove work on it.
        /// </summary>
        ValueTranslationTable lastValueTranslationTable = null;
        /// <summary>
        /// While true, all four column-change handlers return at once, so rows filled by code are
        /// not checked and are not written back into the config.
        /// </summary>
        bool valueTranslationTable_ColumnChange_DontRecurse = false;
        public UIValueTranslations(UIDataProviderGen uiDataProviderGen, ProjectConfigDataProviderAssemblyDataProviderParameterValidation projectConfigDataProviderAssemblyDataProviderParameterValidation) {
            this.uiDataProviderGen = uiDataProviderGen;
            this.projectConfigDataProviderAssemblyDataProviderParameterValidation = projectConfigDataProviderAssemblyDataProviderParameterValidation;
        }

        void SetDirty() {
            uiDataProviderGen.uiAssemblyBase.SetDirty();
        }

        /// <summary>
        /// Each call builds a new DataSet and returns its parent table; the child text table is
        /// reached through ResultTextTable.
        /// </summary>
        public ValueTranslationTable GetValueTranslationAndResultTextTable() {

            DataSet ds = new DataSet();

            ValueTranslationTable valueTranslationTable = new ValueTranslationTable();
            ds.Tables.Add(valueTranslationTable);
            DataColumn dcValueTranslationTableTranslationID = valueTranslationTable.Columns.Add("Translation_ID", typeof(int));
            dcValueTranslationTableTranslationID.AllowDBNull = false;
            // Each added parent row gets its own key, which its child rows copy; the keys exist
            // only inside this DataSet, not in the config.
            dcValueTranslationTableTranslationID.AutoIncrement = true;
            valueTranslationTable.Columns.Add("Value", typeof(string));
            // Keeps a reference to the config entry, so the handlers write edits back to that same
            // object.
            valueTranslationTable.Columns.Add("OrigObject", typeof(object));

            DataTable resultTextTable = new DataTable();
            ds.Tables.Add(resultTextTable);
            valueTranslationTable.ResultTextTable = resultTextTable;
            DataColumn dcResultTextTableTranslationID = resultTextTable.Columns.Add("Translation_ID", typeof(int));
            resultTextTable.Columns.Add("LanguageID", typeof(string));
            resultTextTable.Columns.Add("LanguageName", typeof(string));
            resultTextTable.Columns.Add("Text", typeof(string));

            // The relation lets a text row find its value row through GetParentRow. By default it
            // also adds a foreign key that deletes child rows along with their parent.
            ds.Relations.Add(new DataRelation("TranslationTexts", dcValueTranslationTableTranslationID, dcResultTextTableTranslationID));

            // Rows are loaded before the handlers are attached, and the flag is set as well, so
            // loading changes nothing in the config.
            foreach (tValueTranslationsValueTranslation valueTransl in this.projectConfigDataProviderAssemblyDataProviderParameterValidation.ValueTranslations) {
                AddRowToValueTranslationTable(valueTranslationTable, valueTransl);
            }

            // unregistering listeners from the old table
            if (lastValueTranslationTable != null) {
                // Without detaching, an edit in an older grid would still reach these handlers and
                // throw, because the sender is no longer the current table.
                lastValueTranslationTable.ColumnChanging -= new DataColumnChangeEventHandler(this.ValueTranslationTable_ColumnChanging);
                lastValueTranslationTable.ColumnChanged -= new DataColumnChangeEventHandler(this.ValueTranslationTable_ColumnChanged);
                lastValueTranslationTable.ResultTextTable.ColumnChanging -= new DataColumnChangeEventHandler(this.ResultTextTable_ColumnChanging);
                lastValueTranslationTable.ResultTextTable.ColumnChanged -= new DataColumnChangeEventHandler(this.ResultTextTable_ColumnChanged);
            }
            lastValueTranslationTable = valueTranslationTable;
            lastValueTranslationTable.ResultTextTable = resultTextTable; // just in case

            valueTranslationTable.ColumnChanging += new DataColumnChangeEventHandler(this.ValueTranslationTable_ColumnChanging);
            valueTranslationTable.ColumnChanged += new DataColumnChangeEventHandler(this.ValueTranslationTable_ColumnChanged);

            resultTextTable.ColumnChanging += new DataColumnChangeEventHandler(this.ResultTextTable_ColumnChanging);
            resultTextTable.ColumnChanged += new DataColumnChangeEventHandler(this.ResultTextTable_ColumnChanged);

            // Marks the loaded rows as unchanged, so the first load does not count as pending
            // edits.
            ds.AcceptChanges();

            return valueTranslationTable;
        }

        /// <summary>
        /// Adds one value row and one text row for each language of the controller. A text is
        /// filled only when the config entry has a title in that language.
        /// </summary>
        DataRow AddRowToValueTranslationTable(ValueTranslationTable dt, tValueTranslationsValueTranslation valueTranslation) {
            IUIGeneral controller = this.uiDataProviderGen.uiAssemblyBase.controller;
            DataTable resultTextTable = dt.ResultTextTable;

            DataRow newRow;
            // The old flag is saved and restored, not just reset to false, so a call made while
            // the flag is already set leaves it set.
            bool o_valueTranslationTable_ColumnChange_DontRecurse = valueTranslationTable_ColumnChange_DontRecurse; // to prevent infinite loop
            valueTranslationTable_ColumnChange_DontRecurse = true;
            try {
                newRow = dt.NewRow();
                newRow[1] = valueTranslation.Value; // Value
                newRow[2] = valueTranslation; // OrigObject

                // The parent row goes into the table before its children, because the foreign key
                // of each child row needs an existing parent.
                dt.Rows.Add(newRow);
                foreach (UIProjectConfigLanguage lang in controller.ProjectConfigLanguages) {
                    DataRow resultTextRow = resultTextTable.NewRow();
                    resultTextRow[0] = newRow[0]; // Translation_ID
                    resultTextRow[1] = lang.LanguageId.ToString();
                    resultTextRow[2] = controller.GetLanguageNameById(lang.LanguageId);
                    // Example: if the entry has titles for two languages and the project has
                    // three, the third text row keeps Text as DBNull.
                    tTitle textOrTitle = valueTranslation.Text.FirstOrDefault(t => t.Language == lang.LanguageId);
                    if (textOrTitle != null) {
                        resultTextRow[3] = textOrTitle.Text;
                    } // language not found in .Value
                    resultTextTable.Rows.Add(resultTextRow);
                }
            }
            finally { // to zawsze zostanie wykonane nawet jezeli bedzie return lub throw
                valueTranslationTable_ColumnChange_DontRecurse = o_valueTranslationTable_ColumnChange_DontRecurse;
            }
            return newRow;
        }

        /// <summary>
        /// Checks an edit of a value row. Only Value at ordinal 1 may change, and blank input
        /// becomes null, so "" and null count as the same value. Example: with entries "A" and "B",
        /// changing B's row to "A" throws the uniqueness message, while setting A's row to "A"
        /// passes because its own entry is skipped by reference.
        /// </summary>
        void ValueTranslationTable_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
            if (valueTranslationTable_ColumnChange_DontRecurse) { return; }

            if (lastValueTranslationTable != sender) {
                throw new InvalidOperationException("Cannot process ColumnChanging event from outdated ValueTranslationTable");
            }

            if (e.Column.Ordinal != 1) { // 1 -> TranslationValue
                throw new InvalidOperationException("Cannot modify this column");
            }

            if (Convert.IsDBNull(e.ProposedValue) || string.IsNullOrEmpty((string)e.ProposedValue)) {
                e.ProposedValue = null;
            }

            tValueTranslationsValueTranslation val_transl = (tValueTranslationsValueTranslation)e.Row["OrigObject"];
            if (this.projectConfigDataProviderAssemblyDataProviderParameterValidation.ValueTranslations
                .Where(vt => ! Object.ReferenceEquals(vt, val_transl)) 
                .Any(vt => vt.Value == (string)e.ProposedValue)) {
                throw new InvalidOperationException(this.uiDataProviderGen.uiAssemblyBase.controller.messages.MsgTranslationValuesMustBeUnique);
            }
        }

        /// <summary>
        /// Copies the accepted Value into the config entry held in OrigObject, with DBNull becoming
        /// null. AcceptChanges then clears the row's pending state, since the change already lives
        /// in the config.
        /// </summary>
        void ValueTranslationTable_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            if (valueTranslationTable_ColumnChange_DontRecurse) { return; }

            if (lastValueTranslationTable != sender) {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated ValueTranslationTable");
            }

            if (e.Column.Ordinal != 1) { // 1 -> TranslationValue
                throw new InvalidOperationException("Cannot modify this column");
            }

            string value;
            if (Convert.IsDBNull(e.Row[1])) {
                value = null;
            } else {
                value = (string)e.Row[1];
            }
            ((tValueTranslationsValueTranslation)e.Row["OrigObject"]).Value = value;

            SetDirty();
            e.Row.AcceptChanges();
        }

        /// <summary>
        /// Only Text at ordinal 3 may change. DBNull or empty becomes string.Empty, so stored texts
        /// are never null, unlike Value.
        /// </summary>
        void ResultTextTable_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
            if (valueTranslationTable_ColumnChange_DontRecurse) { return; }

            if (this.lastValueTranslationTable.ResultTextTable != sender) {
                throw new InvalidOperationException("Cannot process ColumnChanging event from outdated ResultTextTable");
            }

            if (e.Column.Ordinal != 3) { // 3 -> Text
                throw new InvalidOperationException("Cannot modify this column");
            }

            if (Convert.IsDBNull(e.ProposedValue) || string.IsNullOrEmpty((string)e.ProposedValue)) {
                e.ProposedValue = string.Empty;
            }
        }

        /// <summary>
        /// Finds the parent row through the relation and treats its Value the same way as the value
        /// check does. It then finds the config entry with that Value and turns LanguageID back
        /// into tLanguage, since it was written with ToString. Finally it updates the matching
        /// title, or appends a new one by rebuilding the Text array.
        /// </summary>
        void ResultTextTable_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            if (valueTranslationTable_ColumnChange_DontRecurse) { return; }

            if (this.lastValueTranslationTable.ResultTextTable != sender) {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated ResultTextTable");
            }

            // ValueTranslationTable_ColumnChanged zawiera uproszczoną wersję
            string text;
            if (Convert.IsDBNull(e.Row["Text"])) {
                text = string.Empty;
            } else {
                text = ((string)e.Row["Text"]) ?? string.Empty; ;
            }

            DataRow tvRow = e.Row.GetParentRow("TranslationTexts");
            string transl_value;
            if (Convert.IsDBNull(tvRow["Value"]) || string.IsNullOrEmpty((string)tvRow["Value"])) {
                transl_value = null;
            } else {
                transl_value = (string)tvRow["Value"];
            }
            
            // The search by Value depends on values being unique, which the value check and
            // AddNewParamValidationTranslation enforce; a null Value matches an entry whose Value
            // is null.
            tValueTranslationsValueTranslation valueTranslation = this.projectConfigDataProviderAssemblyDataProviderParameterValidation.ValueTranslations.First(vt => vt.Value == transl_value);
            tLanguage lang = (tLanguage)Enum.Parse(typeof(tLanguage), e.Row["LanguageID"].ToString());
            tTitle text_to_update = valueTranslation.Text.FirstOrDefault(t => t.Language == lang);
            if (text_to_update != null) {
                text_to_update.Text = text;
            } else { // add this language
                // Example: an entry with a title only in language X gets a new tTitle when the row
                // for language Y is edited.
                text_to_update = new tTitle { Language = lang, Text = text };
                List<tTitle> tl = valueTranslation.Text.ToList();
                tl.Add(text_to_update);
                valueTranslation.Text = tl.ToArray();
            }

            SetDirty();
            e.Row.AcceptChanges();
        }

        /// <summary>
        /// Blank input becomes null to match the value check, and a duplicate is rejected before
        /// anything changes. The new entry gets an empty title for each language in
        /// ProjectConfig.Languages; its rows are then added to the current tables.
        /// </summary>
        internal DataRow AddNewParamValidationTranslation(string newValue) {
            // tworzenie różnych chwilowych danych dla nowych wierszy wewnątrz obiektów ImportParameterValidationTranslation

            if (string.IsNullOrEmpty(newValue))
                newValue = null;

            if (this.projectConfigDataProviderAssemblyDataProviderParameterValidation.ValueTranslations
                .Any(vt => vt.Value == newValue)) {
                throw new InvalidOperationException(this.uiDataProviderGen.uiAssemblyBase.controller.messages.MsgTranslationValuesMustBeUnique);
            }

            tValueTranslationsValueTranslation valueTransl = new tValueTranslationsValueTranslation {
                Value = newValue,
                Text = this.uiDataProviderGen.uiAssemblyBase.controller.ProjectConfig.Languages
                    .Select(lang => new tTitle { Language = lang.Id, Text = string.Empty }) // zostawia tylko tTitle->Text i tTitle->Language
                    .ToArray()
            };
            var project_valueTrans = this.projectConfigDataProviderAssemblyDataProviderParameterValidation.ValueTranslations.ToList();
            project_valueTrans.Add(valueTransl);
            this.projectConfigDataProviderAssemblyDataProviderParameterValidation.ValueTranslations = project_valueTrans.ToArray();

            // Uses lastValueTranslationTable, so GetValueTranslationAndResultTextTable must
            // already have run.
            DataRow newRow = AddRowToValueTranslationTable(this.lastValueTranslationTable, valueTransl);
            // Accepts the new parent and child rows so they do not appear as pending inserts.
            lastValueTranslationTable.DataSet.AcceptChanges();
            SetDirty();
            return newRow;
        }

        /// <summary>
        /// Removes the entry that the row references from the config, then deletes the row. The row
        /// must come from the current value table, otherwise the call throws before anything
        /// changes.
        /// </summary>
        internal void RemoveRowFromParamValidationTranslationValuesTable(DataRow dr) {
            if (this.lastValueTranslationTable != dr.Table) {
                throw new ArgumentException("dr does not belong to the recent ResultTextTable");
            }

            var project_valueTrans = this.projectConfigDataProviderAssemblyDataProviderParameterValidation.ValueTranslations.ToList();
            project_valueTrans.Remove((tValueTranslationsValueTranslation)dr["OrigObject"]);
            this.projectConfigDataProviderAssemblyDataProviderParameterValidation.ValueTranslations = project_valueTrans.ToArray();

            dr.Delete();
            dr.Table.DataSet.AcceptChanges(); // usuniecie wierszy powiązanych, a bez ds.Relations musiałoby to być ds.AcceptChanges()

            SetDirty();
        }
    }
}
