/*
 * Keeps an editable model of one data provider's configuration, made of its parameters, its data
 * classes and its transaction, parameter and extra settings, in step with the underlying project
 * config object. The constructor wraps each configured parameter and root data class in a UI
 * object and builds the validation command and value translations from the parameter-validation
 * section. Each mutating method first changes the internal wrapper list, then rewrites the
 * matching config array from that list so both keep the same order, and finally calls SetDirty on
 * the owning assembly. Property setters compare against the current value first and mark the
 * assembly dirty only on a real change. The DataTable subclasses at the end only carry typed side
 * tables or references next to their rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRALOR.Q7;
using SOLRALOR.Messages;
using System.Xml.Serialization;
using SOLRALOR.Q7.Base;
using System.Diagnostics.CodeAnalysis;
using SOLRALOR.Q7.Factory;
using System.Data;
using System.Data.Common;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.ComponentModel;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class UIDataProviderGen : UIDataProviderBase
    {
        /// <summary>
        /// Wrapper lists whose order is the source of truth; after every add, move or remove, the
        /// config's Parameters.Items or DataClasses.Class array is rebuilt from them.
        /// </summary>
        private List<UIDataProviderParameterBase> uiDataProviderParameters;
        private List<UIDataProviderDataClass> uiDataProviderDataClasses;

        /// <summary>
        /// Default MaxInputLen given to string parameters created through
        /// CreateNewDataProviderParameter, not applied to parameters loaded from the config.
        /// </summary>
        private const int MAX_INPUT_LEN_OF_NEW_STRING_PARAM = 100;
        /// <summary>
        /// Fallback for ExtraSetting_ProgressCountAfterRows when the key is absent or its value
        /// does not parse as an int.
        /// </summary>
        private const int PROGRESS_COUNT_AFTER_ROWS_DEFAULT = 1000;

        /// <summary>
        /// Parameters may be null, which leaves the parameter list empty, but DataClasses and
        /// ParameterValidation are dereferenced without a check, so they must be present or
        /// construction fails with a NullReferenceException.
        /// </summary>
        internal UIDataProviderGen(UIAssemblyGen uiAssemblyGen, ProjectConfigDataProviderAssemblyDataProvider projectConfigDataProviderAssemblyDataProvider) : base(uiAssemblyGen, projectConfigDataProviderAssemblyDataProvider)
        {
            uiDataProviderParameters = new List<UIDataProviderParameterBase>();
            if(this.projectConfigDataProviderAssemblyDataProvider.Parameters != null)
            {
                foreach(tParameterBase tParameterBase in this.projectConfigDataProviderAssemblyDataProvider.Parameters.Items)
                {
                    UIDataProviderParameterBase uiDataProviderParameterBase;
                    // Each concrete config parameter type maps to exactly one wrapper type; any
                    // other subtype throws, so a single unknown parameter aborts building the
                    // whole provider.
                    if(tParameterBase is tParameterString)
                    {
                        uiDataProviderParameterBase = new UIDataProviderParameterString(this, (tParameterString)tParameterBase);
                    }
                    else if(tParameterBase is tParameterInt32)
                    {
                        uiDataProviderParameterBase = new UIDataProviderParameterInt32(this, (tParameterInt32)tParameterBase);
                    }
                    else if(tParameterBase is tParameterInt64)
                    {
                        uiDataProviderParameterBase = new UIDataProviderParameterInt64(this, (tParameterInt64)tParameterBase);
                    }
                    else if(tParameterBase is tParameterDate)
                    {
                        uiDataProviderParameterBase = new UIDataProviderParameterDate(this, (tParameterDate)tParameterBase);
                    }
                    else if(tParameterBase is tParameterDateTime)
                    {
                        uiDataProviderParameterBase = new UIDataProviderParameterDateTime(this, (tParameterDateTime)tParameterBase);
                    }
                    else if(tParameterBase is tParameterGuid)
                    {
                        uiDataProviderParameterBase = new UIDataProviderParameterGuid(this, (tParameterGuid)tParameterBase);
                    }
                    else if(tParameterBase is tParameterDecimal)
                    {
                        uiDataProviderParameterBase = new UIDataProviderParameterDecimal(this, (tParameterDecimal)tParameterBase);
                    }
                    else if(tParameterBase is tParameterBoolean)
                    {
                        uiDataProviderParameterBase = new UIDataProviderParameterBoolean(this, (tParameterBoolean)tParameterBase);
                    }
                    else
                    {
                        throw new ApplicationException("Unexpected parameter type: " + tParameterBase.GetType().Name);
                    }
                    uiDataProviderParameters.Add(uiDataProviderParameterBase);
                }
            }

            uiDataProviderDataClasses = new List<UIDataProviderDataClass>();
            foreach(tClass tClass in this.projectConfigDataProviderAssemblyDataProvider.DataClasses.Class)
            {
                // Only root classes are wrapped here, with a null parent; nested classes are
                // reached later through EnumChilds on these roots.
                uiDataProviderDataClasses.Add(new UIDataProviderDataClass(this, tClass, null));
            }

            // Both objects are built from the same ParameterValidation section, so they must exist
            // before the UI reads the properties, which are set nowhere else.
            UISQLParameterValidationCommand = new UISQLCommand(this, this.projectConfigDataProviderAssemblyDataProvider.ParameterValidation.ValidationCommand);
            UIValueTranslations = new UIValueTranslations(this, this.projectConfigDataProviderAssemblyDataProvider.ParameterValidation);

        }

        /// <summary>
        /// Hands out the live list rather than a copy, so enumerating it while CreateNew, Move or
        /// Remove runs makes the List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerable<UIDataProviderParameterBase> EnumUIDataProviderParameter()
        {
            return uiDataProviderParameters;
        }

        /// <summary>
        /// The name is not checked for duplicates or naming rules here. The new parameter is
        /// appended last, visible, and titled with its own name in every project language, e.g.
        /// languages "de" and "en" with name "From" give two titles, both "From".
        /// </summary>
        public UIDataProviderParameterBase CreateNewDataProviderParameter(string name, DataProviderParameterType type)
        {
            UIDataProviderParameterBase uiDataProviderParameterBase;
            switch(type)
            {
                case DataProviderParameterType.String:
                    uiDataProviderParameterBase = new UIDataProviderParameterString(this, new tParameterString() { MaxInputLen = MAX_INPUT_LEN_OF_NEW_STRING_PARAM });
                    break;
                case DataProviderParameterType.Int32:
                    uiDataProviderParameterBase = new UIDataProviderParameterInt32(this, new tParameterInt32());
                    break;
                case DataProviderParameterType.Int64:
                    uiDataProviderParameterBase = new UIDataProviderParameterInt64(this, new tParameterInt64());
                    break;
                case DataProviderParameterType.Date:
                    uiDataProviderParameterBase = new UIDataProviderParameterDate(this, new tParameterDate());
                    break;
                case DataProviderParameterType.DateTime:
                    uiDataProviderParameterBase = new UIDataProviderParameterDateTime(this, new tParameterDateTime());
                    break;
                case DataProviderParameterType.Guid:
                    uiDataProviderParameterBase = new UIDataProviderParameterGuid(this, new tParameterGuid());
                    break;
                case DataProviderParameterType.Decimal:
                    uiDataProviderParameterBase = new UIDataProviderParameterDecimal(this, new tParameterDecimal());
                    break;
                case DataProviderParameterType.Boolean:
                    uiDataProviderParameterBase = new UIDataProviderParameterBoolean(this, new tParameterBoolean());
                    break;
                default:
                    throw new ApplicationException("Unexpected type: " + type.ToString());
            }
            uiDataProviderParameterBase.Name = name;
            uiDataProviderParameterBase.IsUIVisible = true;
            uiDataProviderParameterBase.ListBoxHeightFactor = 1d;
            // One title per configured language so every language has a caption at once; the
            // languages come from the controller's project config, not from this provider.
            uiDataProviderParameterBase.tParameterBase.Titles = uiAssemblyBase.controller.ProjectConfig.Languages.Select(lang => new tTitle() { Language = lang.Id, Text = name }).ToArray();

            uiDataProviderParameters.Add(uiDataProviderParameterBase);
            // A provider without any parameters has no Parameters section yet, so it is created on
            // the first add with the prefix the assembly determines.
            if(projectConfigDataProviderAssemblyDataProvider.Parameters == null)
            {
                projectConfigDataProviderAssemblyDataProvider.Parameters = new ProjectConfigDataProviderAssemblyDataProviderParameters() { ParameterDbPrefix = ((UIAssemblyGen)uiAssemblyBase).DetermineParameterDbPrefix() };
                projectConfigDataProviderAssemblyDataProvider.Parameters.AvoidNullReferences();
            }
            // Rebuilding the whole array instead of appending keeps the config order equal to the
            // wrapper list order.
            projectConfigDataProviderAssemblyDataProvider.Parameters.Items = uiDataProviderParameters.Select(pa => pa.tParameterBase).ToArray();
            
            // etwa Set Dirty der Project Config
            uiAssemblyBase.SetDirty();
            return uiDataProviderParameterBase;
        }

        /// <summary>
        /// Thin pass-through so parameter wrappers can ask the owning assembly about MARS support
        /// without knowing its concrete type.
        /// </summary>
        internal UIAssemblyGen.MARSSupported DetermineMARSSupported()
        {
            return ((UIAssemblyGen)uiAssemblyBase).DetermineMARSSupported();
        }

        /// <summary>
        /// Setting objects are reference types, so updating an existing key changes the element
        /// already held in the config array and needs no reassignment; only a new key rebuilds the
        /// array. With duplicate keys the first one found is updated. Callers mark the assembly
        /// dirty, this method does not.
        /// </summary>
        private void SetOrAddExtraSetting(string key, string value)
        {
            List<ProjectConfigDataProviderAssemblyDataProviderExtraSetting> extraSettings;
            if(projectConfigDataProviderAssemblyDataProvider.ExtraSettings != null)
            {
                extraSettings = projectConfigDataProviderAssemblyDataProvider.ExtraSettings.ToList();
            }
            else
            {
                extraSettings = new List<ProjectConfigDataProviderAssemblyDataProviderExtraSetting>();
            }
            ProjectConfigDataProviderAssemblyDataProviderExtraSetting projectConfigDataProviderAssemblyDataProviderExtraSetting = extraSettings.FirstOrDefault(e => e.Key == key);
            if(projectConfigDataProviderAssemblyDataProviderExtraSetting != null)
            {
                projectConfigDataProviderAssemblyDataProviderExtraSetting.Value = value;
            }
            else
            {
                extraSettings.Add(new ProjectConfigDataProviderAssemblyDataProviderExtraSetting { Key = key, Value = value });
                projectConfigDataProviderAssemblyDataProvider.ExtraSettings = extraSettings.ToArray();
            }
        }

        /// <summary>
        /// newPosition is clamped to the valid range, e.g. with three parameters 7 becomes 2 and -1
        /// becomes 0. RemoveAt followed by Insert makes newPosition the final index: [A,B,C] moving
        /// A to 2 gives [B,C] and then [B,C,A].
        /// </summary>
        public void MoveDataProviderParameter(UIDataProviderParameterBase uiDataProviderParameterBase, int newPosition)
        {
            // Checked first so IndexOf below always finds the item and RemoveAt never gets -1.
            if(!EnumUIDataProviderParameter().Contains(uiDataProviderParameterBase))
            {
                throw new ArgumentException("Object not contained in list", "uiDataProviderParameterBase");
            }
            newPosition = Math.Min(Math.Max(newPosition, 0), uiDataProviderParameters.Count - 1);
            if(uiDataProviderParameters.Count > 1)
            {
                int oldPosition;
                if((oldPosition = uiDataProviderParameters.IndexOf(uiDataProviderParameterBase)) != newPosition)
                {
                    uiDataProviderParameters.RemoveAt(oldPosition);
                    uiDataProviderParameters.Insert(newPosition, uiDataProviderParameterBase);
                    // Parameters is non-null here because the list has items only when the config
                    // had a Parameters section or CreateNewDataProviderParameter created one.
                    projectConfigDataProviderAssemblyDataProvider.Parameters.Items = uiDataProviderParameters.Select(pa => pa.tParameterBase).ToArray();
                    uiAssemblyBase.SetDirty();
                }
            }
        }

        /// <summary>
        /// Throws when the parameter is not in this provider. After the config array is rewritten,
        /// the removed name is also dropped from other parameters' SQL proposal dependencies so no
        /// proposal waits on a parameter that no longer exists.
        /// </summary>
        public void RemoveDataProviderParameter(UIDataProviderParameterBase uiDataProviderParameterBase)
        {
            if(!uiDataProviderParameters.Remove(uiDataProviderParameterBase))
            {
                throw new ArgumentException("uiDataProviderParameterBase is not defined for the current provider");
            }
            projectConfigDataProviderAssemblyDataProvider.Parameters.Items = uiDataProviderParameters.Select(dp => dp.tParameterBase).ToArray();
            UpdateDependentParameterNames(uiDataProviderParameterBase.Name, null);
            uiAssemblyBase.SetDirty();
        }

        /// <summary>
        /// Passing a null or empty newName removes oldName instead of renaming it. Only parameters
        /// whose proposals are SQL-based are touched, and the assembly is marked dirty only when a
        /// dependency actually matched.
        /// </summary>
        internal void UpdateDependentParameterNames(string oldName, string newName)
        {
            foreach(var uiDataProviderParameterBase in uiDataProviderParameters.Where(p => p.tParameterBase.Proposals != null))
            {
                tParameterBaseProposalsSQL tParameterBaseProposalsSQL;
                if((tParameterBaseProposalsSQL = uiDataProviderParameterBase.tParameterBase.Proposals.Item as tParameterBaseProposalsSQL) != null)
                {
                    // The dependency list is kept as a comma-separated string; the array view is
                    // edited and then joined back into that string below.
                    string[] dependsOnParameters = tParameterBaseProposalsSQL.Command.DependsOnParametersArray;
                    if(dependsOnParameters != null)
                    {
                        int indexOf;
                        if((indexOf = Array.IndexOf(dependsOnParameters, oldName)) >= 0)
                        {
                            if(!string.IsNullOrEmpty(newName))
                            {
                                dependsOnParameters[indexOf] = newName;
                            }
                            else
                            {
                                // Removal filters out every entry equal to oldName, while a rename
                                // replaces the entry at the first matching index.
                                dependsOnParameters = dependsOnParameters.Where(p => p != oldName).ToArray();
                            }
                            // Hand-written comma join that yields null instead of "" when nothing
                            // is left, e.g. "A,B,C" without B becomes "A,C", and "A" without A
                            // becomes null.
                            string newDependsOnParameters = null;
                            for(int i = 0; i < dependsOnParameters.Length; i++)
                            {
                                if(i == 0)
                                {
                                    newDependsOnParameters = dependsOnParameters[i];
                                }
                                else
                                {
                                    newDependsOnParameters += "," + dependsOnParameters[i];
                                }
                            }
                            tParameterBaseProposalsSQL.Command.DependsOnParameters = newDependsOnParameters;
                            uiAssemblyBase.SetDirty();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lazy iterator: each root is yielded before its descendants, so with withChilds the order
        /// is depth-first by root. Changing the root list while iterating throws.
        /// </summary>
        public IEnumerable<UIDataProviderDataClass> EnumRootUIDataProviderDataClasses(bool withChilds)
        {
            foreach(UIDataProviderDataClass uidpdc in uiDataProviderDataClasses)
            {
                yield return uidpdc;
                if(withChilds)
                {
                    foreach(UIDataProviderDataClass child in uidpdc.EnumChilds(false, true, false))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// A root class must own a SQL command while a child may take its data from its parent. The
        /// name must fit the controller's naming pattern and be unique across the whole class tree
        /// and among the parent's property names, which makes a child and a parent property unable
        /// to share a name.
        /// </summary>
        public UIDataProviderDataClass CreateNewDataClass(UIDataProviderDataClass parent, string name, tMultiplicity multiplicity, string comment, bool withSqlCommand)
        {
            if(parent == null && !withSqlCommand)
            {
                throw new ArgumentException("Root data class must have a sql command");
            }
            uiAssemblyBase.controller.VerifyNamingPattern(name, false);
            // Full tree scan with withChilds true, so the cost grows with the total number of
            // classes.
            if(EnumRootUIDataProviderDataClasses(true).Any(uidpdc => uidpdc.Name == name) || (parent != null && parent.EnumPropertyNames().Any(n => n.Equals(name))))
            {
                throw new ArgumentException(uiAssemblyBase.controller.messages.MsgAddingDuplicateKeyNotAllowed);
            }
            var tClass = new tClass()
            {
                Name = name,
                Multiplicity = multiplicity,
                Comment = comment
            };
            // The SQL section is created and filled in before the class itself, so the class's own
            // null filling sees a SQL section that is already complete.
            if(withSqlCommand)
            {
                tClass.SQL = new tClassSQL();
                tClass.SQL.AvoidNullReferences();
            }
            tClass.AvoidNullReferences();
            var uiDataProviderDataClass = new UIDataProviderDataClass(this, tClass, parent);
            // A child is stored through its parent's AddChild; only roots go into this list and
            // into the DataClasses.Class array.
            if(parent != null)
            {
                parent.AddChild(uiDataProviderDataClass);
            }
            else
            {
                uiDataProviderDataClasses.Add(uiDataProviderDataClass);
                projectConfigDataProviderAssemblyDataProvider.DataClasses.Class = uiDataProviderDataClasses.Select(cl => cl.tClass).ToArray();
            }
            uiAssemblyBase.SetDirty();
            return uiDataProviderDataClass;
        }

        /// <summary>
        /// Children are removed through their parent, and for roots membership is checked.
        /// References to the removed class elsewhere in the configuration are not updated here.
        /// </summary>
        public void RemoveDataClass(UIDataProviderDataClass uiDataProviderDataClass)
        {
            if(uiDataProviderDataClass.Parent != null)
            {
                uiDataProviderDataClass.Parent.RemoveChild(uiDataProviderDataClass);
            }
            else
            {
                if(!uiDataProviderDataClasses.Remove(uiDataProviderDataClass))
                {
                    throw new ArgumentException("uiDataProviderDataClass is not defined for the current provider");
                }
                projectConfigDataProviderAssemblyDataProvider.DataClasses.Class = uiDataProviderDataClasses.Select(dp => dp.tClass).ToArray();
            }
            uiAssemblyBase.SetDirty();
        }

        /// <summary>
        /// For a root the answer is true only when the class is in the list and has a neighbour in
        /// the chosen direction, e.g. with three roots index 0 can move down but not up, and index
        /// 2 can move up but not down.
        /// </summary>
        public bool CanMoveDataClass(UIDataProviderDataClass uiDataProviderDataClass, bool up)
        {
            if(uiDataProviderDataClass.Parent != null)
            {
                return uiDataProviderDataClass.Parent.CanMoveChild(uiDataProviderDataClass, up);
            }
            int index = uiDataProviderDataClasses.IndexOf(uiDataProviderDataClass);
            return index >= 0 && (index > 0 && up || index < uiDataProviderDataClasses.Count - 1 && !up);
        }

        /// <summary>
        /// Repeats the CanMoveDataClass test, then swaps the class with its neighbour by removing
        /// it and inserting it one step away: [X,Y,Z] moving Y up gives [X,Z] and then [Y,X,Z].
        /// Returns false without any change or dirty mark when the move is impossible.
        /// </summary>
        public bool MoveDataClass(UIDataProviderDataClass uiDataProviderDataClass, bool up)
        {
            bool success;
            if(uiDataProviderDataClass.Parent != null)
            {
                success = uiDataProviderDataClass.Parent.MoveChild(uiDataProviderDataClass, up);
            }
            else
            {
                int index = uiDataProviderDataClasses.IndexOf(uiDataProviderDataClass);
                success = index >= 0 && (index > 0 && up || index < uiDataProviderDataClasses.Count - 1 && !up);
                if(success)
                {
                    uiDataProviderDataClasses.RemoveAt(index);
                    if(up)
                    {
                        index--;
                    }
                    else
                    {
                        index++;
                    }
                    uiDataProviderDataClasses.Insert(index, uiDataProviderDataClass);
                    projectConfigDataProviderAssemblyDataProvider.DataClasses.Class = uiDataProviderDataClasses.Select(cl => cl.tClass).ToArray();
                }
            }
            if(success)
            {
                uiAssemblyBase.SetDirty();
            }
            return success;
        }

        /// <summary>
        /// Assigned once in the constructor from ParameterValidation and not replaced afterwards.
        /// </summary>
        public UISQLCommand UISQLParameterValidationCommand
        {
            get;
            private set;
        }

        public UIValueTranslations UIValueTranslations
        {
            get;
            private set;
        }

        /// <summary>
        /// Hides the base member with new, so code holding this object as UIDataProviderBase
        /// reaches the base member, not this setter with its dirty marking.
        /// </summary>
        public new bool UseExplicitTransactions
        {
            get
            {
                return projectConfigDataProviderAssemblyDataProvider.TransactionSettings.UseExplicitTransactions;
            }
            set
            {
                if(UseExplicitTransactions != value)
                {
                    projectConfigDataProviderAssemblyDataProvider.TransactionSettings.UseExplicitTransactions = value;
                    uiAssemblyBase.SetDirty();
                }
            }
        }

        public tIsolationLevel TransactionIsolationLevel
        {
            get
            {
                return projectConfigDataProviderAssemblyDataProvider.TransactionSettings.IsolationLevel;
            }
            set
            {
                if(TransactionIsolationLevel != value)
                {
                    projectConfigDataProviderAssemblyDataProvider.TransactionSettings.IsolationLevel = value;
                    uiAssemblyBase.SetDirty();
                }
            }
        }
        
        /// <summary>
        /// The equality check runs before validation, so assigning the current value never throws.
        /// Zero is accepted; only negative values are rejected.
        /// </summary>
        public int TransactionTimeoutSeconds
        {
            get
            {
                return projectConfigDataProviderAssemblyDataProvider.TransactionSettings.TimeoutSeconds;
            }
            set
            {
                if(TransactionTimeoutSeconds != value)
                {
                    if(value < 0)
                    {
                        throw new ArgumentOutOfRangeException("value must not be negative");
                    }
                    projectConfigDataProviderAssemblyDataProvider.TransactionSettings.TimeoutSeconds = value;
                    uiAssemblyBase.SetDirty();
                }
            }
        }

        /// <summary>
        /// Reads as an empty string while the provider has no Parameters section. The setter
        /// accepts exactly one non-whitespace character, and creates the section on demand without
        /// the assembly-derived prefix because the given value is written right after.
        /// </summary>
        public string ParameterDbPrefix
        {
            get
            {
                var parameters = projectConfigDataProviderAssemblyDataProvider.Parameters;
                if(parameters == null)
                {
                    return string.Empty;
                }
                return parameters.ParameterDbPrefix;
            }
            set
            {
                if(ParameterDbPrefix != value)
                {
                    if(string.IsNullOrWhiteSpace(value) || value.Length != 1)
                    {
                        throw new ArgumentException("ParameterDbPrefix must be a single character");
                    }
                    if(projectConfigDataProviderAssemblyDataProvider.Parameters == null)
                    {
                        projectConfigDataProviderAssemblyDataProvider.Parameters = new ProjectConfigDataProviderAssemblyDataProviderParameters();
                        projectConfigDataProviderAssemblyDataProvider.Parameters.AvoidNullReferences();
                    }
                    projectConfigDataProviderAssemblyDataProvider.Parameters.ParameterDbPrefix = value;
                    uiAssemblyBase.SetDirty();
                }
            }
        }

        /// <summary>
        /// Stored as the string extra setting "ProgressCountAfterRows". The setter compares against
        /// the effective value, so assigning 1000 while the key is missing writes nothing, and the
        /// default stays implicit.
        /// </summary>
        public int ExtraSetting_ProgressCountAfterRows
        {
            get
            {
                var extraSettings = projectConfigDataProviderAssemblyDataProvider.ExtraSettings;
                if(extraSettings != null)
                {
                    ProjectConfigDataProviderAssemblyDataProviderExtraSetting projectConfigDataProviderAssemblyDataProviderExtraSetting = extraSettings.FirstOrDefault(e => e.Key == "ProgressCountAfterRows");
                    if(projectConfigDataProviderAssemblyDataProviderExtraSetting != null && int.TryParse(projectConfigDataProviderAssemblyDataProviderExtraSetting.Value, out int ret))
                    {
                        return ret;
                    }
                }
                return PROGRESS_COUNT_AFTER_ROWS_DEFAULT;
            }
            set
            {
                if(ExtraSetting_ProgressCountAfterRows != value)
                {
                    SetOrAddExtraSetting("ProgressCountAfterRows", value.ToString());
                    uiAssemblyBase.SetDirty();
                }
            }
        }

        /// <summary>
        /// Bridges the shared SQL command base to this provider: edits mark the owning assembly
        /// dirty, and connections come from the assembly, which must be a UIAssemblyGen for the
        /// cast to succeed.
        /// </summary>
        public class UISQLCommand : UItSQLCommandBase
        {
            private readonly UIDataProviderGen uiDataProviderGen;
            public UISQLCommand(UIDataProviderGen uiDataProviderGen, tSQLCommand tSQLCommand) : base(tSQLCommand)
            {
                this.uiDataProviderGen = uiDataProviderGen;
            }

            protected override void SetDirty()
            {
                uiDataProviderGen.uiAssemblyBase.SetDirty();
            }

            internal override DbConnection GetDbConnection()
            {
                return ((UIAssemblyGen)uiDataProviderGen.uiAssemblyBase).GetDbConnection();
            }

            internal UIDataProviderGen UIDataProviderGen
            {
                get
                {
                    return uiDataProviderGen;
                }
            }
        }
    }
    /// <summary>
    /// DesignerCategory("code") makes Visual Studio open these component-derived DataTable classes
    /// as code instead of in the designer.
    /// </summary>
    [DesignerCategory("code")]
    internal class PropertyMappingTable : DataTable
    {
        /// <summary>
        /// Keeps the data classes whose properties the table's rows describe, so code handling the
        /// rows can relate them back to those classes.
        /// </summary>
        public PropertyMappingTable(UIDataProviderDataClass[] coveredDataClasses)
        {
            CoveredDataClasses = coveredDataClasses;
        }

        internal UIDataProviderDataClass[] CoveredDataClasses { get; private set; }
    }
    /// <summary>
    /// Carries two side tables for value translations next to its own rows, so one object holds
    /// everything that belongs together.
    /// </summary>
    [DesignerCategory("code")]
    internal class ComputedPropertiesTable : DataTable
    {
        internal DataTable TranslationValuesTable { get; set; }

        internal DataTable TranslationTextsTable { get; set; }
    }
    /// <summary>
    /// Declares no members; the distinct type is what tells this table apart from other DataTables.
    /// </summary>
    [DesignerCategory("code")]
    internal class MapParentColumnToParameterTable : DataTable
    {
    }
    /// <summary>
    /// Declares no members; the distinct type is what tells this table apart from other DataTables.
    /// </summary>
    [DesignerCategory("code")]
    internal class ParameterTitlesAndHintsTable : DataTable
    {
    }
    /// <summary>
    /// Proposal constants travel with a side table of their display names.
    /// </summary>
    [DesignerCategory("code")]
    internal class ParameterProposalConstantsTable : DataTable
    {
        internal DataTable DisplayNamesTable { get; set; }
    }
    /// <summary>
    /// Translation rows travel with a side table holding their result texts.
    /// </summary>
    [DesignerCategory("code")]
    internal class ValueTranslationTable : DataTable
    {
        internal DataTable ResultTextTable { get; set; }
    }
}
