using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class UIDataProviderDataClass
    {
        private readonly UIDataProviderGen uiDataProviderGen;
        private readonly List<UIDataProviderDataClass> childs;
        private PropertyMappingTable lastPropertyMappingTable;
        private bool propertyMappingTable_ColumnChange_DontRecurse;
        private ComputedPropertiesTable lastComputedPropertiesTable;
        private bool computedPropertiesTable_ColumnChange_DontRecurse;

        internal tClass tClass;

        internal UIDataProviderDataClass(UIDataProviderGen uiDataProviderGen, tClass tClass, UIDataProviderDataClass parent)
        {
            this.uiDataProviderGen = uiDataProviderGen;
            this.tClass = tClass;
            Parent = parent;
            childs = tClass.Class.Select(c => new UIDataProviderDataClass(uiDataProviderGen, c, this)).ToList();
            if(tClass.SQL != null)
            {
                UISQLCommand = new UItSQLCommand(this, tClass.SQL.Command);
            }
        }

        private ProjectController Controller
        {
            get { return uiDataProviderGen.uiAssemblyBase.controller; }
        }

        private void SetDirty()
        {
            uiDataProviderGen.uiAssemblyBase.SetDirty();
        }

        public UIDataProviderDataClass Parent { get; private set; }

        public UItSQLCommand UISQLCommand { get; private set; }

        public bool HasSqlCommand
        {
            get { return tClass.SQL != null; }
        }

        public string Name
        {
            get { return tClass.Name; }
            set
            {
                if(Name != value)
                {
                    Controller.VerifyNamingPattern(value, false);
                    if(uiDataProviderGen.EnumRootUIDataProviderDataClasses(true).Any(dc => dc != this && dc.Name == value) || (Parent != null && Parent.EnumPropertyNames().Contains(value)) || EnumPropertyNames().Contains(value))
                    {
                        throw new ArgumentException(Controller.messages.MsgAddingDuplicateKeyNotAllowed);
                    }
                    tClass.Name = value;
                    SetDirty();
                }
            }
        }

        public string Comment
        {
            get { return tClass.Comment; }
            set
            {
                if(string.IsNullOrWhiteSpace(value))
                {
                    value = null;
                }
                if(Comment != value)
                {
                    tClass.Comment = value;
                    SetDirty();
                }
            }
        }

        public tMultiplicity Multiplicity
        {
            get { return tClass.Multiplicity; }
            set
            {
                if(Multiplicity != value)
                {
                    tClass.Multiplicity = value;
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// Enumerates the child data classes.
        /// </summary>
        /// <param name="includeThis">Starts with this data class itself.</param>
        /// <param name="recursive">Includes the childs of the childs.</param>
        /// <param name="sameSqlCommandOnly">Leaves out the childs (and their childs) that have an own SQL command, i.e. yields the data classes filled from this one's result set.</param>
        public IEnumerable<UIDataProviderDataClass> EnumChilds(bool includeThis, bool recursive, bool sameSqlCommandOnly)
        {
            if(includeThis)
            {
                yield return this;
            }
            foreach(UIDataProviderDataClass child in childs.Where(c => !sameSqlCommandOnly || !c.HasSqlCommand))
            {
                yield return child;
                if(recursive)
                {
                    foreach(UIDataProviderDataClass grandChild in child.EnumChilds(false, true, sameSqlCommandOnly))
                    {
                        yield return grandChild;
                    }
                }
            }
        }

        private IEnumerable<tClassDataProperty> DataProperties
        {
            get { return tClass.Properties.OfType<tClassDataProperty>(); }
        }

        private IEnumerable<tClassComputedProperty> ComputedProperties
        {
            get { return tClass.Properties.OfType<tClassComputedProperty>(); }
        }

        /// <summary>
        /// Names of the data properties and computed properties of this data class.
        /// </summary>
        public IEnumerable<string> EnumPropertyNames()
        {
            return DataProperties.Select(dp => dp.Name).Concat(ComputedProperties.Select(cp => cp.Name));
        }

        /// <summary>
        /// Checks a new name of a (data or computed) property: C# naming and unique among the members of the generated class.
        /// </summary>
        private void VerifyPropertyName(string name, object except)
        {
            Controller.VerifyNamingPattern(name, false);
            if(name == Name || childs.Any(c => c.Name == name) ||
               DataProperties.Any(dp => dp != except && dp.Name == name) || ComputedProperties.Any(cp => cp != except && cp.Name == name))
            {
                throw new ArgumentException(Controller.messages.MsgNameMustBeUnique);
            }
        }

        private void UpdateChildsOfTClass()
        {
            tClass.Class = childs.Select(c => c.tClass).ToArray();
        }

        public void AddChild(UIDataProviderDataClass child)
        {
            childs.Add(child);
            UpdateChildsOfTClass();
        }

        public void RemoveChild(UIDataProviderDataClass child)
        {
            if(!childs.Remove(child))
            {
                throw new ArgumentException("child is not a child of this data class");
            }
            UpdateChildsOfTClass();
        }

        public bool CanMoveChild(UIDataProviderDataClass child, bool up)
        {
            int index = childs.IndexOf(child);
            return index >= 0 && (index > 0 && up || index < childs.Count - 1 && !up);
        }

        public bool MoveChild(UIDataProviderDataClass child, bool up)
        {
            if(!CanMoveChild(child, up))
            {
                return false;
            }
            int index = childs.IndexOf(child);
            childs.RemoveAt(index);
            childs.Insert(up ? index - 1 : index + 1, child);
            UpdateChildsOfTClass();
            return true;
        }

        /* data properties ********************/

        /// <summary>
        /// Columns: Name, Number, CLRType, Nullable of the result set column, then for each data class filled from this result set: Included, AberrantName, Key, Nullable.
        /// </summary>
        public PropertyMappingTable GetPropertyMappingTable()
        {
            var coveredDataClasses = EnumChilds(true, true, true).ToArray();
            PropertyMappingTable dt = new PropertyMappingTable(coveredDataClasses);
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Number", typeof(int));
            dt.Columns.Add("CLRType", typeof(string));
            dt.Columns.Add("Nullable", typeof(bool));
            for(int i = 0; i < coveredDataClasses.Length; i++)
            {
                dt.Columns.Add("Included" + i, typeof(bool));
                dt.Columns.Add("AberrantName" + i, typeof(string));
                dt.Columns.Add("Key" + i, typeof(bool));
                dt.Columns.Add("Nullable" + i, typeof(bool));
            }
            foreach(tClassSQLColumn column in tClass.SQL.Columns)
            {
                DataRow dr = dt.NewRow();
                dr[0] = column.Name;
                dr[1] = column.Number;
                dr[2] = column.CLRType;
                dr[3] = column.Nullable;
                for(int i = 0; i < coveredDataClasses.Length; i++)
                {
                    SetPropertyMappingCells(dr, i, column, coveredDataClasses[i].DataProperties.FirstOrDefault(dp => dp.ColumnNumber == column.Number));
                }
                dt.Rows.Add(dr);
            }
            dt.AcceptChanges();

            if(lastPropertyMappingTable != null)
            {
                lastPropertyMappingTable.ColumnChanging -= PropertyMappingTable_ColumnChanging;
                lastPropertyMappingTable.ColumnChanged -= PropertyMappingTable_ColumnChanged;
            }
            lastPropertyMappingTable = dt;
            dt.ColumnChanging += PropertyMappingTable_ColumnChanging;
            dt.ColumnChanged += PropertyMappingTable_ColumnChanged;
            return dt;
        }

        private static void SetPropertyMappingCells(DataRow dr, int classIndex, tClassSQLColumn column, tClassDataProperty dataProperty)
        {
            int col = 4 + classIndex * 4;
            dr[col] = dataProperty != null;
            dr[col + 1] = dataProperty != null && dataProperty.Name != column.Name ? dataProperty.Name : (object)DBNull.Value;
            dr[col + 2] = dataProperty != null && dataProperty.PrimaryKey;
            dr[col + 3] = dataProperty != null && dataProperty.Nullable;
        }

        private string GetNewDataPropertyName(UIDataProviderDataClass dataClass, tClassSQLColumn column)
        {
            string[] disallowedWords = dataClass.EnumPropertyNames().Concat(dataClass.childs.Select(c => c.Name)).Concat(new[] { dataClass.Name }).ToArray();
            return Controller.CheckNamingPatternForCSharpWithFix(Controller.ClearInvalidCharsFromName(column.Name), disallowedWords);
        }

        private void PropertyMappingTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if(propertyMappingTable_ColumnChange_DontRecurse)
            {
                return;
            }
            if(lastPropertyMappingTable != sender)
            {
                throw new InvalidOperationException("Cannot process ColumnChanging event from outdated PropertyMappingTable");
            }
            if(e.Column.Ordinal < 4)
            {
                throw new InvalidOperationException("Cannot modify header columns");
            }
            var dataClass = lastPropertyMappingTable.CoveredDataClasses[(e.Column.Ordinal - 4) / 4];
            var column = tClass.SQL.Columns.Single(c => c.Number == (int)e.Row["Number"]);
            var dataProperty = dataClass.DataProperties.FirstOrDefault(dp => dp.ColumnNumber == column.Number);
            switch((e.Column.Ordinal - 4) % 4)
            {
                case 0: // Included
                    if(true.Equals(e.ProposedValue))
                    {
                        if(dataProperty == null)
                        {
                            GetNewDataPropertyName(dataClass, column);
                        }
                    }
                    else if(dataProperty != null && dataClass.ComputedProperties.Any(cp => cp.BasedOn == dataProperty.Name))
                    {
                        bool ok;
                        Controller.confirmCallback(Controller.messages.MsgQContinueAndLooseComputedProperties, out ok);
                        if(!ok)
                        {
                            throw new OperationCanceledException(Controller.messages.MsgCancelledDataModification);
                        }
                    }
                    break;
                case 1: // AberrantName
                    if(dataProperty == null)
                    {
                        throw new InvalidOperationException(Controller.messages.MsgCannotChangeUnincludedDataProperty);
                    }
                    if(Convert.IsDBNull(e.ProposedValue) || string.IsNullOrWhiteSpace((string)e.ProposedValue))
                    {
                        e.ProposedValue = DBNull.Value;
                    }
                    dataClass.VerifyPropertyName(Convert.IsDBNull(e.ProposedValue) ? column.Name : (string)e.ProposedValue, dataProperty);
                    break;
                default: // Key, Nullable
                    if(dataProperty == null)
                    {
                        throw new InvalidOperationException(Controller.messages.MsgCannotChangeUnincludedDataProperty);
                    }
                    if(!(e.ProposedValue is bool))
                    {
                        e.ProposedValue = false;
                    }
                    break;
            }
        }

        private void PropertyMappingTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if(propertyMappingTable_ColumnChange_DontRecurse)
            {
                return;
            }
            int classIndex = (e.Column.Ordinal - 4) / 4;
            var dataClass = lastPropertyMappingTable.CoveredDataClasses[classIndex];
            var column = tClass.SQL.Columns.Single(c => c.Number == (int)e.Row["Number"]);
            var dataProperty = dataClass.DataProperties.FirstOrDefault(dp => dp.ColumnNumber == column.Number);
            switch((e.Column.Ordinal - 4) % 4)
            {
                case 0: // Included
                    if(true.Equals(e.Row[e.Column]))
                    {
                        if(dataProperty == null)
                        {
                            dataProperty = new tClassDataProperty() { Name = GetNewDataPropertyName(dataClass, column), ColumnNumber = column.Number, Nullable = column.Nullable };
                            dataClass.tClass.Properties = dataClass.DataProperties.Concat(new[] { dataProperty }).OrderBy(dp => dp.ColumnNumber)
                                .Cast<object>().Concat(dataClass.ComputedProperties).ToArray();
                        }
                    }
                    else if(dataProperty != null)
                    {
                        string name = dataProperty.Name;
                        dataClass.tClass.Properties = dataClass.tClass.Properties.Where(p => p != dataProperty && !(p is tClassComputedProperty && ((tClassComputedProperty)p).BasedOn == name)).ToArray();
                        dataProperty = null;
                    }
                    break;
                case 1: // AberrantName
                    string oldName = dataProperty.Name;
                    dataProperty.Name = Convert.IsDBNull(e.Row[e.Column]) ? column.Name : (string)e.Row[e.Column];
                    foreach(tClassComputedProperty cp in dataClass.ComputedProperties.Where(cp => cp.BasedOn == oldName))
                    {
                        cp.BasedOn = dataProperty.Name;
                    }
                    break;
                case 2: // Key
                    dataProperty.PrimaryKey = (bool)e.Row[e.Column];
                    break;
                default: // Nullable
                    dataProperty.Nullable = (bool)e.Row[e.Column];
                    break;
            }
            propertyMappingTable_ColumnChange_DontRecurse = true;
            try
            {
                SetPropertyMappingCells(e.Row, classIndex, column, dataProperty);
            }
            finally
            {
                propertyMappingTable_ColumnChange_DontRecurse = false;
            }
            SetDirty();
            e.Row.AcceptChanges();
        }

        /* computed properties ********************/

        public IEnumerable<string> GetPossibleNewComputedPropertiesBasedonNames()
        {
            return DataProperties.Select(dp => dp.Name);
        }

        /// <summary>
        /// ComputedPropertiesTable (Property_ID, Name, BasedOn, OrigObject) with its TranslationValuesTable (Translation_ID, Property_ID, Value, OrigObject)
        /// and TranslationTextsTable (Translation_ID, LanguageID, LanguageName, Text; relation "TranslationTexts").
        /// </summary>
        public ComputedPropertiesTable GetComputedPropertiesTable()
        {
            DataSet ds = new DataSet();
            ComputedPropertiesTable dt = new ComputedPropertiesTable();
            ds.Tables.Add(dt);
            DataColumn dcPropertyID = dt.Columns.Add("Property_ID", typeof(int));
            dcPropertyID.AllowDBNull = false;
            dcPropertyID.AutoIncrement = true;
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("BasedOn", typeof(string));
            dt.Columns.Add("OrigObject", typeof(object));

            DataTable translationValuesTable = new DataTable();
            ds.Tables.Add(translationValuesTable);
            dt.TranslationValuesTable = translationValuesTable;
            DataColumn dcTranslationID = translationValuesTable.Columns.Add("Translation_ID", typeof(int));
            dcTranslationID.AllowDBNull = false;
            dcTranslationID.AutoIncrement = true;
            translationValuesTable.Columns.Add("Property_ID", typeof(int));
            translationValuesTable.Columns.Add("Value", typeof(string));
            translationValuesTable.Columns.Add("OrigObject", typeof(object));

            DataTable translationTextsTable = new DataTable();
            ds.Tables.Add(translationTextsTable);
            dt.TranslationTextsTable = translationTextsTable;
            DataColumn dcTextTranslationID = translationTextsTable.Columns.Add("Translation_ID", typeof(int));
            translationTextsTable.Columns.Add("LanguageID", typeof(string));
            translationTextsTable.Columns.Add("LanguageName", typeof(string));
            translationTextsTable.Columns.Add("Text", typeof(string));

            ds.Relations.Add(new DataRelation("TranslationTexts", dcTranslationID, dcTextTranslationID));

            foreach(tClassComputedProperty computedProperty in ComputedProperties)
            {
                AddRowToComputedPropertiesTable(dt, computedProperty);
            }

            if(lastComputedPropertiesTable != null)
            {
                lastComputedPropertiesTable.ColumnChanging -= ComputedPropertiesTable_ColumnChanging;
                lastComputedPropertiesTable.ColumnChanged -= ComputedPropertiesTable_ColumnChanged;
                lastComputedPropertiesTable.TranslationValuesTable.ColumnChanging -= TranslationValuesTable_ColumnChanging;
                lastComputedPropertiesTable.TranslationValuesTable.ColumnChanged -= TranslationValuesTable_ColumnChanged;
                lastComputedPropertiesTable.TranslationTextsTable.ColumnChanged -= TranslationTextsTable_ColumnChanged;
            }
            lastComputedPropertiesTable = dt;
            dt.ColumnChanging += ComputedPropertiesTable_ColumnChanging;
            dt.ColumnChanged += ComputedPropertiesTable_ColumnChanged;
            translationValuesTable.ColumnChanging += TranslationValuesTable_ColumnChanging;
            translationValuesTable.ColumnChanged += TranslationValuesTable_ColumnChanged;
            translationTextsTable.ColumnChanged += TranslationTextsTable_ColumnChanged;

            ds.AcceptChanges();
            return dt;
        }

        private DataRow AddRowToComputedPropertiesTable(ComputedPropertiesTable dt, tClassComputedProperty computedProperty)
        {
            DataRow dr;
            computedPropertiesTable_ColumnChange_DontRecurse = true;
            try
            {
                dr = dt.NewRow();
                dr[1] = computedProperty.Name;
                dr[2] = computedProperty.BasedOn;
                dr[3] = computedProperty;
                dt.Rows.Add(dr);
                foreach(tValueTranslationsValueTranslation valueTranslation in computedProperty.ValueTranslations)
                {
                    AddRowToTranslationValuesTable(dt, (int)dr[0], valueTranslation);
                }
            }
            finally
            {
                computedPropertiesTable_ColumnChange_DontRecurse = false;
            }
            return dr;
        }

        private DataRow AddRowToTranslationValuesTable(ComputedPropertiesTable dt, int propertyID, tValueTranslationsValueTranslation valueTranslation)
        {
            IUIGeneral controller = Controller;
            bool o_DontRecurse = computedPropertiesTable_ColumnChange_DontRecurse;
            computedPropertiesTable_ColumnChange_DontRecurse = true;
            try
            {
                DataRow dr = dt.TranslationValuesTable.NewRow();
                dr[1] = propertyID;
                dr[2] = (object)valueTranslation.Value ?? DBNull.Value;
                dr[3] = valueTranslation;
                dt.TranslationValuesTable.Rows.Add(dr);
                foreach(UIProjectConfigLanguage lang in controller.ProjectConfigLanguages)
                {
                    DataRow drText = dt.TranslationTextsTable.NewRow();
                    drText[0] = dr[0];
                    drText[1] = lang.LanguageId.ToString();
                    drText[2] = controller.GetLanguageNameById(lang.LanguageId);
                    tTitle text = valueTranslation.Text.FirstOrDefault(t => t.Language == lang.LanguageId);
                    if(text != null)
                    {
                        drText[3] = text.Text;
                    }
                    dt.TranslationTextsTable.Rows.Add(drText);
                }
                return dr;
            }
            finally
            {
                computedPropertiesTable_ColumnChange_DontRecurse = o_DontRecurse;
            }
        }

        private void CheckComputedPropertiesTable(DataTable dt)
        {
            if(lastComputedPropertiesTable == null || (lastComputedPropertiesTable != dt && lastComputedPropertiesTable.TranslationValuesTable != dt && lastComputedPropertiesTable.TranslationTextsTable != dt))
            {
                throw new ArgumentException("Table does not belong to the recent ComputedPropertiesTable");
            }
        }

        public DataRow AddNewComputedProperty(ComputedPropertiesTable computedPropertiesTable, string name, string basedOn)
        {
            CheckComputedPropertiesTable(computedPropertiesTable);
            VerifyPropertyName(name, null);
            if(!DataProperties.Any(dp => dp.Name == basedOn))
            {
                throw new ArgumentException("basedOn is not a data property of this data class");
            }
            var computedProperty = new tClassComputedProperty()
            {
                Name = name,
                BasedOn = basedOn,
                ValueTranslations = new[]
                {
                    new tValueTranslationsValueTranslation()
                    {
                        Text = Controller.ProjectConfig.Languages.Select(lang => new tTitle() { Language = lang.Id, Text = Controller.messages.MsgSpecifyDefaultTranslationHere }).ToArray()
                    }
                }
            };
            tClass.Properties = tClass.Properties.Concat(new[] { computedProperty }).ToArray();
            DataRow dr = AddRowToComputedPropertiesTable(computedPropertiesTable, computedProperty);
            computedPropertiesTable.DataSet.AcceptChanges();
            SetDirty();
            return dr;
        }

        public void RemoveRowFromComputedPropertiesTable(DataRow dr)
        {
            CheckComputedPropertiesTable(dr.Table);
            tClass.Properties = tClass.Properties.Where(p => p != dr["OrigObject"]).ToArray();
            foreach(DataRow drValue in lastComputedPropertiesTable.TranslationValuesTable.Select("Property_ID=" + dr["Property_ID"]))
            {
                foreach(DataRow drText in drValue.GetChildRows("TranslationTexts"))
                {
                    drText.Delete();
                }
                drValue.Delete();
            }
            dr.Delete();
            lastComputedPropertiesTable.DataSet.AcceptChanges();
            SetDirty();
        }

        public DataRow AddNewComputedPropertyTranslation(DataRow computedPropertyRow, string value)
        {
            CheckComputedPropertiesTable(computedPropertyRow.Table);
            if(string.IsNullOrEmpty(value))
            {
                value = null;
            }
            var computedProperty = (tClassComputedProperty)computedPropertyRow["OrigObject"];
            if(computedProperty.ValueTranslations.Any(vt => vt.Value == value))
            {
                throw new InvalidOperationException(Controller.messages.MsgTranslationValuesMustBeUnique);
            }
            var valueTranslation = new tValueTranslationsValueTranslation()
            {
                Value = value,
                Text = Controller.ProjectConfig.Languages.Select(lang => new tTitle() { Language = lang.Id, Text = string.Empty }).ToArray()
            };
            computedProperty.ValueTranslations = computedProperty.ValueTranslations.Concat(new[] { valueTranslation }).ToArray();
            DataRow dr = AddRowToTranslationValuesTable(lastComputedPropertiesTable, (int)computedPropertyRow["Property_ID"], valueTranslation);
            lastComputedPropertiesTable.DataSet.AcceptChanges();
            SetDirty();
            return dr;
        }

        public void RemoveRowFromTranslationValuesTable(DataRow dr)
        {
            CheckComputedPropertiesTable(dr.Table);
            var valueTranslation = (tValueTranslationsValueTranslation)dr["OrigObject"];
            foreach(tClassComputedProperty computedProperty in ComputedProperties)
            {
                computedProperty.ValueTranslations = computedProperty.ValueTranslations.Where(vt => vt != valueTranslation).ToArray();
            }
            dr.Delete();
            lastComputedPropertiesTable.DataSet.AcceptChanges();
            SetDirty();
        }

        private void ComputedPropertiesTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if(computedPropertiesTable_ColumnChange_DontRecurse)
            {
                return;
            }
            CheckComputedPropertiesTable((DataTable)sender);
            if(e.Column.ColumnName != "Name")
            {
                throw new InvalidOperationException("Cannot modify this column");
            }
            VerifyPropertyName(Convert.IsDBNull(e.ProposedValue) ? null : (string)e.ProposedValue, e.Row["OrigObject"]);
        }

        private void ComputedPropertiesTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if(computedPropertiesTable_ColumnChange_DontRecurse)
            {
                return;
            }
            ((tClassComputedProperty)e.Row["OrigObject"]).Name = (string)e.Row["Name"];
            SetDirty();
            e.Row.AcceptChanges();
        }

        private void TranslationValuesTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if(computedPropertiesTable_ColumnChange_DontRecurse)
            {
                return;
            }
            CheckComputedPropertiesTable((DataTable)sender);
            if(e.Column.ColumnName != "Value")
            {
                throw new InvalidOperationException("Cannot modify this column");
            }
            if(Convert.IsDBNull(e.ProposedValue) || string.IsNullOrEmpty((string)e.ProposedValue))
            {
                e.ProposedValue = DBNull.Value;
            }
            var valueTranslation = (tValueTranslationsValueTranslation)e.Row["OrigObject"];
            string value = Convert.IsDBNull(e.ProposedValue) ? null : (string)e.ProposedValue;
            if(ComputedProperties.First(cp => cp.ValueTranslations.Contains(valueTranslation)).ValueTranslations.Any(vt => vt != valueTranslation && vt.Value == value))
            {
                throw new InvalidOperationException(Controller.messages.MsgTranslationValuesMustBeUnique);
            }
        }

        private void TranslationValuesTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if(computedPropertiesTable_ColumnChange_DontRecurse)
            {
                return;
            }
            ((tValueTranslationsValueTranslation)e.Row["OrigObject"]).Value = Convert.IsDBNull(e.Row["Value"]) ? null : (string)e.Row["Value"];
            SetDirty();
            e.Row.AcceptChanges();
        }

        private void TranslationTextsTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if(computedPropertiesTable_ColumnChange_DontRecurse)
            {
                return;
            }
            CheckComputedPropertiesTable((DataTable)sender);
            if(e.Column.ColumnName != "Text")
            {
                throw new InvalidOperationException("Cannot modify this column");
            }
            string text = Convert.IsDBNull(e.Row["Text"]) ? string.Empty : (string)e.Row["Text"] ?? string.Empty;
            var valueTranslation = (tValueTranslationsValueTranslation)e.Row.GetParentRow("TranslationTexts")["OrigObject"];
            tLanguage lang = (tLanguage)Enum.Parse(typeof(tLanguage), e.Row["LanguageID"].ToString());
            tTitle title = valueTranslation.Text.FirstOrDefault(t => t.Language == lang);
            if(title != null)
            {
                title.Text = text;
            }
            else
            {
                valueTranslation.Text = valueTranslation.Text.Concat(new[] { new tTitle() { Language = lang, Text = text } }).ToArray();
            }
            SetDirty();
            e.Row.AcceptChanges();
        }

        public class UItSQLCommand : UItSQLCommandBase
        {
            private readonly UIDataProviderDataClass uiDataProviderDataClass;
            private MapParentColumnToParameterTable lastMapParentColumnToParameterTable;
            private bool mapParentColumnToParameterTable_ColumnChange_DontRecurse;

            public UItSQLCommand(UIDataProviderDataClass uiDataProviderDataClass, tSQLCommand tSQLCommand) : base(tSQLCommand)
            {
                this.uiDataProviderDataClass = uiDataProviderDataClass;
            }

            protected override void SetDirty()
            {
                uiDataProviderDataClass.SetDirty();
            }

            internal override DbConnection GetDbConnection()
            {
                return ((UIAssemblyGen)uiDataProviderDataClass.uiDataProviderGen.uiAssemblyBase).GetDbConnection();
            }

            internal UIDataProviderDataClass UIDataProviderDataClass
            {
                get { return uiDataProviderDataClass; }
            }

            private tClassSQL tClassSQL
            {
                get { return uiDataProviderDataClass.tClass.SQL; }
            }

            private MessageContainer Messages
            {
                get { return uiDataProviderDataClass.Controller.messages; }
            }

            /// <summary>
            /// The nearest parent data class with an own SQL command: its result set columns can be mapped to parameters of this command.
            /// </summary>
            private UIDataProviderDataClass ParentWithSqlCommand
            {
                get
                {
                    UIDataProviderDataClass parent = uiDataProviderDataClass.Parent;
                    while(parent != null && !parent.HasSqlCommand)
                    {
                        parent = parent.Parent;
                    }
                    return parent;
                }
            }

            public IEnumerable<string> EnumParameterNamesMappedFromParentColumn()
            {
                return tClassSQL.ParameterMappings.Select(m => m.ParameterName);
            }

            /// <summary>
            /// Columns ColumnName, CLRType, Nullable (of the parent's result set), UseAsParameter, ParameterName; null for a root data class.
            /// </summary>
            public MapParentColumnToParameterTable GetMapParentColumnToParameterTable()
            {
                UIDataProviderDataClass parent = ParentWithSqlCommand;
                if(parent == null)
                {
                    return null;
                }
                MapParentColumnToParameterTable dt = new MapParentColumnToParameterTable();
                dt.Columns.Add("ColumnName", typeof(string));
                dt.Columns.Add("CLRType", typeof(string));
                dt.Columns.Add("Nullable", typeof(bool));
                dt.Columns.Add("UseAsParameter", typeof(bool));
                dt.Columns.Add("ParameterName", typeof(string));
                foreach(tClassSQLColumn column in parent.tClass.SQL.Columns)
                {
                    var mapping = tClassSQL.ParameterMappings.FirstOrDefault(m => m.ColumnNumber == column.Number);
                    dt.Rows.Add(column.Name, column.CLRType, column.Nullable, mapping != null, mapping != null ? mapping.ParameterName : null);
                }
                dt.AcceptChanges();

                if(lastMapParentColumnToParameterTable != null)
                {
                    lastMapParentColumnToParameterTable.ColumnChanging -= MapParentColumnToParameterTable_ColumnChanging;
                    lastMapParentColumnToParameterTable.ColumnChanged -= MapParentColumnToParameterTable_ColumnChanged;
                }
                lastMapParentColumnToParameterTable = dt;
                dt.ColumnChanging += MapParentColumnToParameterTable_ColumnChanging;
                dt.ColumnChanged += MapParentColumnToParameterTable_ColumnChanged;
                return dt;
            }

            private tClassSQLColumn GetParentColumn(DataRow dr)
            {
                return ParentWithSqlCommand.tClass.SQL.Columns[dr.Table.Rows.IndexOf(dr)];
            }

            private void MapParentColumnToParameterTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
            {
                if(mapParentColumnToParameterTable_ColumnChange_DontRecurse)
                {
                    return;
                }
                if(lastMapParentColumnToParameterTable != sender)
                {
                    throw new InvalidOperationException("Cannot process ColumnChanging event from outdated MapParentColumnToParameterTable");
                }
                var column = GetParentColumn(e.Row);
                var mapping = tClassSQL.ParameterMappings.FirstOrDefault(m => m.ColumnNumber == column.Number);
                if(e.Column.ColumnName == "UseAsParameter")
                {
                    if(!(e.ProposedValue is bool))
                    {
                        e.ProposedValue = false;
                    }
                    if((bool)e.ProposedValue && mapping == null)
                    {
                        VerifyParameterName(uiDataProviderDataClass.Controller.ClearInvalidCharsFromName(column.Name), null);
                    }
                }
                else if(e.Column.ColumnName == "ParameterName")
                {
                    if(mapping == null)
                    {
                        throw new InvalidOperationException(Messages.MsgCannotChangeParamNotInUse);
                    }
                    VerifyParameterName(Convert.IsDBNull(e.ProposedValue) ? null : (string)e.ProposedValue, mapping);
                }
                else
                {
                    throw new InvalidOperationException("Cannot modify this column");
                }
            }

            private void VerifyParameterName(string name, tClassSQLMapParentColumnToParameter except)
            {
                uiDataProviderDataClass.Controller.VerifyNamingPattern(name, true);
                if(tClassSQL.ParameterMappings.Any(m => m != except && m.ParameterName == name))
                {
                    throw new ArgumentException(Messages.MsgParameterNamesMustBeUnique);
                }
            }

            private void MapParentColumnToParameterTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
            {
                if(mapParentColumnToParameterTable_ColumnChange_DontRecurse)
                {
                    return;
                }
                var column = GetParentColumn(e.Row);
                var mapping = tClassSQL.ParameterMappings.FirstOrDefault(m => m.ColumnNumber == column.Number);
                if(e.Column.ColumnName == "UseAsParameter")
                {
                    if((bool)e.Row["UseAsParameter"] && mapping == null)
                    {
                        mapping = new tClassSQLMapParentColumnToParameter() { ColumnNumber = column.Number, ParameterName = uiDataProviderDataClass.Controller.ClearInvalidCharsFromName(column.Name) };
                        tClassSQL.ParameterMappings = tClassSQL.ParameterMappings.Concat(new[] { mapping }).ToArray();
                    }
                    else if(!(bool)e.Row["UseAsParameter"] && mapping != null)
                    {
                        tClassSQL.ParameterMappings = tClassSQL.ParameterMappings.Where(m => m != mapping).ToArray();
                        mapping = null;
                    }
                    mapParentColumnToParameterTable_ColumnChange_DontRecurse = true;
                    try
                    {
                        e.Row["ParameterName"] = mapping != null ? (object)mapping.ParameterName : DBNull.Value;
                    }
                    finally
                    {
                        mapParentColumnToParameterTable_ColumnChange_DontRecurse = false;
                    }
                }
                else
                {
                    mapping.ParameterName = (string)e.Row["ParameterName"];
                }
                SetDirty();
                e.Row.AcceptChanges();
            }

            /// <summary>
            /// Queries the schema of the command's result set and applies it as the data class's columns; data properties and
            /// parameter mappings of sub classes follow the columns by name, those of vanished columns are dropped after confirmation.
            /// </summary>
            /// <returns>true if the columns were applied</returns>
            public bool RetrieveColumnSchemaInfo()
            {
                List<tClassSQLColumn> newColumns = new List<tClassSQLColumn>();
                try
                {
                    using(DbConnection connection = GetDbConnection())
                    {
                        IProviderStub providerStub = GetProviderStubForTestCommand(connection, uiDataProviderDataClass.uiDataProviderGen);
                        try
                        {
                            using(DbCommand command = providerStub.CreateTestCommand(providerStub.TailorToDataClassTestCommand(uiDataProviderDataClass.Name), null))
                            {
                                command.Connection = connection;
                                connection.Open();
                                using(DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
                                {
                                    DataTable schemaTable = reader.GetSchemaTable();
                                    for(int i = 0; i < reader.FieldCount; i++)
                                    {
                                        bool nullable = true;
                                        if(schemaTable != null && schemaTable.Columns.Contains("AllowDBNull") && i < schemaTable.Rows.Count && schemaTable.Rows[i]["AllowDBNull"] is bool)
                                        {
                                            nullable = (bool)schemaTable.Rows[i]["AllowDBNull"];
                                        }
                                        newColumns.Add(new tClassSQLColumn() { Number = i, Name = reader.GetName(i), CLRType = reader.GetFieldType(i).FullName, Nullable = nullable });
                                    }
                                }
                            }
                        }
                        finally
                        {
                            providerStub.GetProviderBase().Dispose();
                        }
                    }
                }
                catch(Exception ex)
                {
                    throw new ApplicationException(Messages.MsgUnableToQueryResultSetSchema + "\r\n" + ex.Message, ex);
                }
                if(newColumns.Count == 0)
                {
                    throw new ApplicationException(Messages.MsgUnableToQueryResultSetSchema);
                }

                ConfirmActionDelegate confirm = uiDataProviderDataClass.Controller.confirmCallback;
                bool ok;
                if(newColumns.Any(c => string.IsNullOrWhiteSpace(c.Name)) || newColumns.Select(c => c.Name).Distinct(StringComparer.InvariantCultureIgnoreCase).Count() != newColumns.Count)
                {
                    confirm(Messages.MsgQContinueApplyWithEmptyOrNonuniqueColumnNames, out ok);
                    if(!ok)
                    {
                        return false;
                    }
                }

                // old column number -> new column number (-1: vanished)
                Dictionary<int, int> renumber = tClassSQL.Columns.ToDictionary(
                    c => c.Number,
                    c => newColumns.Where(nc => nc.Name == c.Name).Select(nc => nc.Number).DefaultIfEmpty(-1).First());
                var coveredDataClasses = uiDataProviderDataClass.EnumChilds(true, true, true).ToList();
                var subCommands = coveredDataClasses.SelectMany(dc => dc.childs).Where(dc => dc.HasSqlCommand).ToList();
                foreach(UIDataProviderDataClass dc in coveredDataClasses.Where(dc => dc.DataProperties.Any(dp => renumber.ContainsKey(dp.ColumnNumber) && renumber[dp.ColumnNumber] < 0)))
                {
                    confirm(Messages.MsgQContinueApplyColumnWithLoosingProperties(dc.Name), out ok);
                    if(!ok)
                    {
                        return false;
                    }
                }
                foreach(UIDataProviderDataClass dc in subCommands.Where(dc => dc.tClass.SQL.ParameterMappings.Any(m => renumber.ContainsKey(m.ColumnNumber) && renumber[m.ColumnNumber] < 0)))
                {
                    confirm(Messages.MsgQContinueApplyColumnWithLoosingSubParams(dc.Name), out ok);
                    if(!ok)
                    {
                        return false;
                    }
                }

                foreach(UIDataProviderDataClass dc in coveredDataClasses)
                {
                    var lostNames = dc.DataProperties.Where(dp => !renumber.ContainsKey(dp.ColumnNumber) || renumber[dp.ColumnNumber] < 0).Select(dp => dp.Name).ToList();
                    dc.tClass.Properties = dc.tClass.Properties.Where(p =>
                        !(p is tClassDataProperty && lostNames.Contains(((tClassDataProperty)p).Name)) &&
                        !(p is tClassComputedProperty && lostNames.Contains(((tClassComputedProperty)p).BasedOn))).ToArray();
                    foreach(tClassDataProperty dp in dc.DataProperties)
                    {
                        dp.ColumnNumber = renumber[dp.ColumnNumber];
                    }
                }
                foreach(UIDataProviderDataClass dc in subCommands)
                {
                    dc.tClass.SQL.ParameterMappings = dc.tClass.SQL.ParameterMappings.Where(m => renumber.ContainsKey(m.ColumnNumber) && renumber[m.ColumnNumber] >= 0).ToArray();
                    foreach(tClassSQLMapParentColumnToParameter m in dc.tClass.SQL.ParameterMappings)
                    {
                        m.ColumnNumber = renumber[m.ColumnNumber];
                    }
                }
                tClassSQL.Columns = newColumns.ToArray();
                SetDirty();
                return true;
            }
        }
    }
}
