/*
 * Builds a report data provider from an XML configuration and fills report data objects through a
 * DbConnection of type T. The constructor loads the XML, merges its extra settings and reads the
 * transaction settings. It then builds the parameter objects, ordered so that a parameter comes
 * after those its proposal query depends on, plus an optional validation command and a tree of
 * data class descriptions. Proposal refresh, validation and report loading all share the one
 * connection, and loading walks the class tree, handing each row to the abstract CreateDataObject
 * and AddDataObject. Test-only methods, gated by an extra setting, narrow the parameters and build
 * commands from an opaque CommandData handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Transactions;
using System.Xml.Linq;
using System.Xml.XPath;
using SOLRALOR.Q7.DataLookup;


namespace SOLRALOR.Q7.Base
{
    /// <summary>
    /// Generic over the connection type so the constructor can create the connection with new T().
    /// Derived classes supply object creation through CreateDataObject and AddDataObject, and the
    /// explicit ProviderContext members expose settings and property translation.
    /// </summary>
    public abstract class ProviderGeneratedBase<T> : ProviderBase, ProviderContext where T : DbConnection, new()
    {
        /// <summary>
        /// Rows between progress callbacks, counted over all nested queries of one load.
        /// ProgressCountAfterRows can override it; negative values become 0, and 0 turns callbacks
        /// off.
        /// </summary>
        private int progressCountAfterRows = PROGRESS_COUNT_AFTER_ROWS_DEFAULT;
        /// <summary>
        /// True unless TransactionSettings says otherwise; when false, GetTransactionScope returns
        /// null and every operation runs without a TransactionScope.
        /// </summary>
        private bool useExplicitTransactions = true;
        const int PROGRESS_COUNT_AFTER_ROWS_DEFAULT = 1000;

        public ProviderGeneratedBase(string[] connectionStrings, Dictionary<string, string> extraSettings, IFormatProvider formatProvider, string[] twoLetterISOLanguageNames, System.IO.Stream providerConfigXml)
            : base(connectionStrings, extraSettings, formatProvider, twoLetterISOLanguageNames)
        {
            // GetEntryAssembly returns null when the process was not started from a managed entry
            // point, and then the host check below is skipped entirely.
            Assembly entry_asm = Assembly.GetEntryAssembly();
            if (entry_asm != null)
            {
                byte[] entry_asm_pktk = entry_asm.GetName().GetPublicKeyToken();
                // The entry assembly must be strong-named with exactly this public key token; an
                // unsigned host (null token) or any other token makes construction throw.
                if (entry_asm_pktk == null || !entry_asm_pktk.SequenceEqual(new byte[] { 223, 24, 235, 109, 210, 71, 195, 86 }))
                {
                    throw new InvalidOperationException("You may use this assembly only if hosted by the original software product");
                }
            }

            // The whole configuration is loaded first because every Create and Set step below
            // queries it by XPath.
            XmlConfig = XDocument.Load(providerConfigXml);

            // XML extra settings are merged before SetTransactionSettings and before the lazily
            // cached flags are first read, so XML values override or extend those passed in by the
            // caller.
            AmendExtraSettings();
            SetTransactionSettings();

            // Fills parametersAndProposalCommands, parametersSortedByDependencies,
            // parameterValidation and dataClassRootDescriptions, which every query method reads.
            CreateParameterObjects();
            CreateParameterValidationObject();
            CreateDataClassDescriptions();

            // Only the first connection string is used, so the array must hold at least one entry.
            DatabaseConnection = new T();
            DatabaseConnection.ConnectionString = connectionStrings[0];
        }

        /// <summary>
        /// Guard for every test-only method: it passes only when ExtraSettings maps
        /// __IsTestInstance to "Yes" in any letter case; a missing, empty or different value throws
        /// InvalidOperationException.
        /// </summary>
        private void EnsureTestInstance()
        {
            string is_test_instance;
            if (!ExtraSettings.TryGetValue("__IsTestInstance", out is_test_instance))
            {
                is_test_instance = null;
            }
            if (string.IsNullOrEmpty(is_test_instance) || !is_test_instance.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new InvalidOperationException("Operation is allowed only in specific test instances of this class");
            }
        }

        private bool? cacheDontProvideUnusedCommandParameters;
        /// <summary>
        /// Read once on first access and then cached, so later changes to ExtraSettings are not
        /// seen. When true ("Yes" in any case), CreateAndParameterizeCommand skips parameters whose
        /// prefixed name does not occur in the command text.
        /// </summary>
        private bool DontProvideUnusedCommandParameters
        {
            get
            {
                if (!cacheDontProvideUnusedCommandParameters.HasValue)
                {
                    cacheDontProvideUnusedCommandParameters = false;
                    string setting;
                    if (ExtraSettings.TryGetValue("__DontProvideUnusedCommandParameters", out setting) && setting != null && setting.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        cacheDontProvideUnusedCommandParameters = true;
                    }
                }
                return cacheDontProvideUnusedCommandParameters.Value;
            }
        }

        private bool? cacheDontUseNewDateTimeTypes;
        /// <summary>
        /// Uses the same lazy caching as above; when true, parameters typed DbType.Date or
        /// DbType.DateTime2 are sent as DbType.DateTime instead.
        /// </summary>
        private bool DontUseNewDateTimeTypes
        {
            get
            {
                if (!cacheDontUseNewDateTimeTypes.HasValue)
                {
                    cacheDontUseNewDateTimeTypes = false;
                    string setting;
                    if (ExtraSettings.TryGetValue("__DontUseNewDateTimeTypes", out setting) && setting != null && setting.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        cacheDontUseNewDateTimeTypes = true;
                    }
                }
                return cacheDontUseNewDateTimeTypes.Value;
            }
        }

        /// <summary>
        /// Accepts "1" and "0" as well as anything bool.Parse takes ("true" or "false" in any
        /// case). The attribute must be present, because a null attr fails on .Value, and any other
        /// text throws FormatException.
        /// </summary>
        private bool GetBoolFromAttribute(XAttribute attr)
        {
            string s = attr.Value;
            if (s == "1")
            {
                return true;
            }
            else if (s == "0")
            {
                return false;
            }
            else
            {
                return bool.Parse(s);
            }
        }

        /// <summary>
        /// Returns the Text of the first element whose Language matches the earliest preferred
        /// language. For example, with languages ["de","en"] and texts for en and fr, the en text
        /// wins. With no match it falls back to the first element's text, and with no elements it
        /// returns null.
        /// </summary>
        private string GetMatchingLanguageText(IEnumerable<XElement> textElements)
        {
            for (int i = 0; i < TwoLetterISOLanguageNames.Length; i++)
            {
                string text = textElements
                    .Where(t => t.Attribute("Language").Value == TwoLetterISOLanguageNames[i])
                    .Select(t => t.Attribute("Text").Value)
                    .FirstOrDefault();
                if (text != null)
                {
                    return text;
                }
            }
            return textElements
                .Select(t => t.Attribute("Text").Value)
                .FirstOrDefault();
        }

        /// <summary>
        /// Turns each child of DataProvider/Parameters into a ParameterBase subclass chosen by
        /// element name and nullability, then applies layout, titles, default and proposals. It
        /// records each parameter with its optional proposal command and places it in
        /// parametersSortedByDependencies after the parameters its proposal query depends on.
        /// </summary>
        private void CreateParameterObjects()
        {
            parametersAndProposalCommands = new DualList<ParameterBase, CommandData>();
            parametersSortedByDependencies = new List<ParameterBase>();

            // Without a Parameters element the prefix defaults to "@"; with one, its
            // ParameterDbPrefix attribute is required.
            XElement xeParamMgr = XmlConfig.XPathSelectElement("//DataProvider/Parameters");
            if (xeParamMgr != null)
            {
                ParameterDbPrefix = xeParamMgr.Attribute("ParameterDbPrefix").Value;
            }
            else
            {
                ParameterDbPrefix = "@";
            }

            // Every child element must carry Name and Nullable attributes, and an unknown element
            // name aborts construction through the default case.
            foreach (XElement xe in XmlConfig.XPathSelectElements("//DataProvider/Parameters/*"))
            {
                string name = xe.Attribute("Name").Value;
                bool nullable = GetBoolFromAttribute(xe.Attribute("Nullable"));
                GetBoolFromAttribute(xe.Attribute("IsUIVisible"));
                //
                ParameterBase param;
                switch (xe.Name.LocalName)
                {
                    case "ParameterString":
                        // Strings are the only type without a nullable variant; nullability,
                        // maximum input length and empty-to-null handling are set as properties
                        // instead, and MaxInputLen must be an integer.
                        param = new ParameterString(name, FormatProvider)
                        {
                            Nullable = nullable,
                            MaxInputLen = int.Parse(xe.Attribute("MaxInputLen").Value),
                            TurnEmptyOrWhitespaceToNull = GetBoolFromAttribute(xe.Attribute("TurnEmptyOrWhitespaceToNull"))
                        };
                        break;

                    case "ParameterInt32":
                        if (!nullable)
                        {
                            param = new ParameterInt32(name, FormatProvider);
                        }
                        else
                        {
                            param = new ParameterInt32Nullable(name, FormatProvider);
                        }
                        break;

                    case "ParameterInt64":
                        if (!nullable)
                        {
                            param = new ParameterInt64(name, FormatProvider);
                        }
                        else
                        {
                            param = new ParameterInt64Nullable(name, FormatProvider);
                        }
                        break;

                    case "ParameterDate":
                        if (!nullable)
                        {
                            param = new ParameterDate(name, FormatProvider);
                        }
                        else
                        {
                            param = new ParameterDateNullable(name, FormatProvider);
                        }
                        break;

                    case "ParameterDateTime":
                        if (!nullable)
                        {
                            param = new ParameterDateTime(name, FormatProvider);
                        }
                        else
                        {
                            param = new ParameterDateTimeNullable(name, FormatProvider);
                        }
                        break;

                    case "ParameterGuid":
                        if (!nullable)
                        {
                            param = new ParameterGuid(name, FormatProvider);
                        }
                        else
                        {
                            param = new ParameterGuidNullable(name, FormatProvider);
                        }
                        break;

                    case "ParameterDecimal":
                        if (!nullable)
                        {
                            param = new ParameterDecimal(name, FormatProvider);
                        }
                        else
                        {
                            param = new ParameterDecimalNullable(name, FormatProvider);
                        }
                        break;

                    case "ParameterBoolean":
                        if (!nullable)
                        {
                            param = new ParameterBoolean(name, FormatProvider);
                        }
                        else
                        {
                            param = new ParameterBooleanNullable(name, FormatProvider);
                        }
                        break;

                    default:
                        throw new ApplicationException("Unexpected parameter type " + xe.Name.LocalName);
                }
                XAttribute attrListBoxHeightFactor = xe.Attribute("ListBoxHeightFactor");
                if (attrListBoxHeightFactor != null)
                {
                    // Parsed with the invariant culture, so "1.5" means one and a half regardless
                    // of the configured format provider.
                    param.ListBoxHeightFactor = double.Parse(attrListBoxHeightFactor.Value, CultureInfo.InvariantCulture);
                }
                param.Title = GetMatchingLanguageText(xe.XPathSelectElements("./Titles/Title"));
                param.Hint = GetMatchingLanguageText(xe.XPathSelectElements("./Hints/Hint"));

                XAttribute default_attribute = xe.Attribute("Default");
                if (default_attribute != null)
                {
                    // The default is assigned as the raw attribute text.
                    param.ValueObject = default_attribute.Value;
                }

                // proposals
                XElement xeProposals = xe.Element("Proposals");
                if (xeProposals != null)
                {
                    // Both AllowEnterOtherValue and AllowMultiSelect are required once a Proposals
                    // element exists.
                    param.SetProposalModeProperties(GetBoolFromAttribute(xeProposals.Attribute("AllowEnterOtherValue")), GetBoolFromAttribute(xeProposals.Attribute("AllowMultiSelect")));

                    XElement xeConstantProposals = xeProposals.Element("Constants");
                    if (xeConstantProposals != null)
                    {
                        DualListBase proposal_values = param.CreateValueProposalsList();
                        foreach (XElement xeProposal in xeConstantProposals.Elements("Proposal"))
                        {
                            // Each constant proposal's ParamValue is converted with the invariant
                            // culture, and a proposal without any DisplayName is shown as "?".
                            proposal_values.AddObjects(GetMatchingLanguageText(xeProposal.XPathSelectElements("./DisplayNames/DisplayName")) ?? "?", param.ConvertToValueObject(xeProposal.Attribute("ParamValue").Value, CultureInfo.InvariantCulture));
                        }
                        param.UpdateValueProposalsList(proposal_values);
                    }
                }

                // A proposals SQL command makes this parameter's proposals depend on the values of
                // the parameters that command names.
                XElement xeProposalsCommand = xe.XPathSelectElement("./Proposals/SQL/Command");
                CommandData proposals_command;
                if (xeProposalsCommand != null)
                {
                    proposals_command = new CommandData(xeProposalsCommand);

                    bool inserted_all = false;
                    // Scans from the end for the last already-placed parameter this command
                    // depends on and inserts right after it. Example: A (no command) goes to index
                    // 0; B, depending on A, finds A at 0 and goes to 1; C, without a command, goes
                    // to 0, giving [C, A, B].
                    for (int i = parametersSortedByDependencies.Count - 1; i >= 0; i--)
                    {
                        if (proposals_command.IsDependentOn(parametersSortedByDependencies[i]))
                        {
                            parametersSortedByDependencies.Insert(i + 1, param);
                            inserted_all = true;
                            break;
                        }
                    }
                    // If no parameter placed so far is a dependency, the parameter goes to the
                    // front, like one without a command.
                    if (!inserted_all)
                    {
                        parametersSortedByDependencies.Insert(0, param);
                    }
                }
                else
                {
                    proposals_command = null;
                    parametersSortedByDependencies.Insert(0, param);
                }
                // The DualList keeps declaration order and pairs each parameter with its proposal
                // command, or with null when it has none.
                parametersAndProposalCommands.Add(param, proposals_command);
            }
        }

        /// <summary>
        /// A validation command is set up only when the element exists and has non-whitespace text.
        /// Otherwise parameterValidation stays null and ValidateParametersInternal skips the
        /// database check.
        /// </summary>
        private void CreateParameterValidationObject()
        {
            XElement xeValidationCommand = XmlConfig.XPathSelectElement("//DataProvider/ParameterValidation/ValidationCommand");
            if (xeValidationCommand != null && !string.IsNullOrWhiteSpace(xeValidationCommand.Value))
            {
                parameterValidation = new ParameterValidation();
                parameterValidation.ValidationCommand = new CommandData(xeValidationCommand);

                XElement xeValueTranslations = XmlConfig.XPathSelectElement("//DataProvider/ParameterValidation/ValueTranslations");
                if (xeValueTranslations != null)
                {
                    // Entries with a Value attribute map that value to its localized text, and the
                    // first entry without one becomes the fallback. Duplicate Value attributes
                    // make ToDictionary throw during construction.
                    parameterValidation.ValueTranslations = new ComputedProperty()
                    {
                        ValueToTranslation = xeValueTranslations.Elements("ValueTranslation").Where(vt => vt.Attribute("Value") != null).Select(vt => new { k = vt.Attribute("Value").Value, v = GetMatchingLanguageText(vt.Elements("Text")) }).ToDictionary(k => k.k, v => v.v),
                        DefaultTranslation = xeValueTranslations.Elements("ValueTranslation").Where(vt => vt.Attribute("Value") == null).Select(vt => GetMatchingLanguageText(vt.Elements("Text"))).FirstOrDefault()
                    };
                }
            }
        }

        /// <summary>
        /// Writes each configured key/value pair into ExtraSettings, overwriting any
        /// caller-supplied value with the same key.
        /// </summary>
        private void AmendExtraSettings()
        {
            foreach (XElement xeSetting in XmlConfig.XPathSelectElements("//DataProvider/ExtraSettings/ExtraSetting"))
            {
                ExtraSettings[xeSetting.Attribute("Key").Value] = xeSetting.Attribute("Value").Value;
            }

            string setting;
            int i;
            // A non-numeric ProgressCountAfterRows leaves the default of 1000; negative numbers
            // are clamped to 0, which disables progress callbacks.
            if (ExtraSettings.TryGetValue("ProgressCountAfterRows", out setting) && int.TryParse(setting, out i))
            {
                progressCountAfterRows = Math.Max(i, 0);
            }
        }

        /// <summary>
        /// When the TransactionSettings element exists, its UseExplicitTransactions, IsolationLevel
        /// and TimeoutSeconds attributes are all required. IsolationLevel is matched by enum name
        /// ignoring case, so "readcommitted" is accepted. Without the element, explicit
        /// transactions stay on with these fields at their default values.
        /// </summary>
        private void SetTransactionSettings()
        {
            XElement xeTransSettings = XmlConfig.XPathSelectElement("//DataProvider/TransactionSettings");
            if (xeTransSettings != null)
            {
                useExplicitTransactions = GetBoolFromAttribute(xeTransSettings.Attribute("UseExplicitTransactions"));
                transactionIsolationLevel = (System.Transactions.IsolationLevel)Enum.Parse(typeof(System.Transactions.IsolationLevel), xeTransSettings.Attribute("IsolationLevel").Value, true);
                // Negative timeouts are clamped to 0.
                transactionTimeoutSeconds = Math.Max(int.Parse(xeTransSettings.Attribute("TimeoutSeconds").Value, CultureInfo.InvariantCulture), 0);
            }
        }

        /// <summary>
        /// Returns null when explicit transactions are off; callers wrap the result in using, which
        /// accepts null, and check for null before Complete. Required joins an existing ambient
        /// transaction, so RefreshParameterProposals called from ProvideParametersInternal shares
        /// the outer scope.
        /// </summary>
        private TransactionScope GetTransactionScope()
        {
            if (useExplicitTransactions)
            {
                TransactionOptions topts = new TransactionOptions();
                topts.IsolationLevel = transactionIsolationLevel;
                // Builds the timeout from whole seconds, so 90 becomes 1 minute 30 seconds.
                topts.Timeout = new TimeSpan(0, 0, 0, transactionTimeoutSeconds);
                return new TransactionScope(TransactionScopeOption.Required, topts);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one description from a Class element and recurses into nested Class elements,
        /// linking each child back through Parent. A class without an SQL element has no command
        /// and is filled from its parent's current row in AssignDataRowToDataObject.
        /// </summary>
        private DataClassDescription CreateDataClassDescription(XElement xeClass, DataClassDescription parentDescription)
        {
            DataClassDescription dcd = new DataClassDescription()
            {
                Name = xeClass.Attribute("Name").Value,
                SingleInstance = xeClass.Attribute("Multiplicity").Value == "One",
                Parent = parentDescription
            };

            XElement xeSql = xeClass.Element("SQL");
            if (xeSql != null)
            {
                // Parameter mappings let a child query take values from columns of the parent row;
                // ProvideDataObjects resolves them once per parent row.
                XElement xeParameterMappings = xeSql.Element("ParameterMappings");
                if (xeParameterMappings != null)
                {
                    dcd.MapParentColumnToParameters = xeParameterMappings.Elements("MapParentColumnToParameter")
                        .Select(m => new MapParentColumnToParameter()
                        {
                            ColumnNumber = int.Parse(m.Attribute("ColumnNumber").Value, CultureInfo.InvariantCulture),
                            ParameterName = m.Attribute("ParameterName").Value
                        })
                        .ToArray();
                }
                dcd.CommandData = new CommandData(xeSql.Element("Command"));
                // The Columns list types the mapped test parameters in
                // TailorToDataClassTestCommand; Type.GetType returns null for a type name it
                // cannot resolve.
                dcd.SQLResultSetColumns = xeSql.Element("Columns").Elements("Column")
                    .Select(c => new SQLResultSetColumn()
                    {
                        Number = int.Parse(c.Attribute("Number").Value, CultureInfo.InvariantCulture),
                        Name = c.Attribute("Name").Value,
                        CLRType = Type.GetType(c.Attribute("CLRType").Value),
                        Nullable = GetBoolFromAttribute(c.Attribute("Nullable"))
                    })
                    .ToArray();
            }

            // A Properties element is required for every class. Each DataProperty reads the reader
            // column at ColumnNumber, and the order of this array is the order of the values
            // passed to CreateDataObject.
            dcd.DataProperties = xeClass.Element("Properties").Elements("DataProperty")
                .Select(p => new DataProperty()
                {
                    Name = p.Attribute("Name").Value,
                    ColumnNumber = int.Parse(p.Attribute("ColumnNumber").Value, CultureInfo.InvariantCulture),
                    Nullable = GetBoolFromAttribute(p.Attribute("Nullable")),
                    PrimaryKey = GetBoolFromAttribute(p.Attribute("PrimaryKey"))
                })
                .ToArray();

            // Each computed property needs a ValueTranslations element; entries with a Value
            // attribute form the lookup table, and the first entry without one supplies the
            // default.
            dcd.ComputedProperties = xeClass.Element("Properties").Elements("ComputedProperty")
                .Select(p => new ComputedProperty()
                {
                    Name = p.Attribute("Name").Value,
                    BasedOn = p.Attribute("BasedOn").Value,
                    ValueToTranslation = p.Element("ValueTranslations").Elements("ValueTranslation")
                        .Where(vt => vt.Attribute("Value") != null)
                        .ToDictionary(vt => vt.Attribute("Value").Value, vt => GetMatchingLanguageText(vt.Elements("Text"))),
                    DefaultTranslation = p.Element("ValueTranslations").Elements("ValueTranslation")
                        .Where(vt => vt.Attribute("Value") == null)
                        .Select(vt => GetMatchingLanguageText(vt.Elements("Text")))
                        .FirstOrDefault()
                })
                .ToArray();

            foreach (XElement xeChildClass in xeClass.Elements("Class"))
            {
                dcd.Childs.Add(CreateDataClassDescription(xeChildClass, dcd));
            }
            return dcd;
        }

        private void CreateDataClassDescriptions()
        {
            // Top-level classes become roots; each root's query runs once per load, with no master
            // reader.
            dataClassRootDescriptions = new List<DataClassDescription>();
            foreach (XElement xeClass in XmlConfig.XPathSelectElements("//DataProvider/DataClasses/Class"))
            {
                dataClassRootDescriptions.Add(CreateDataClassDescription(xeClass, null));
            }
        }

        /// <summary>
        /// Holds one SQL command from the XML. Instances also serve as the opaque handle returned
        /// by the Tailor methods and accepted by CreateTestCommand.
        /// </summary>
        private class CommandData
        {
            public CommandData(XElement commandElement)
            {
                CommandText = commandElement.Value;
                // The TimeoutSeconds and EscapeSequence attributes are required;
                // DependsOnParameters is optional.
                TimeoutSeconds = int.Parse(commandElement.Attribute("TimeoutSeconds").Value, CultureInfo.InvariantCulture);
                XAttribute attrDependsOn = commandElement.Attribute("DependsOnParameters");
                if (attrDependsOn != null && !string.IsNullOrEmpty(attrDependsOn.Value))
                {
                    // Split on commas only, so names must be listed without spaces to match.
                    // IsDependentOn compares them case-sensitively, unlike the case-insensitive
                    // matching in RefreshParameterProposals.
                    DependsOnParameters = attrDependsOn.Value.Split(',');
                }
                else
                {
                    DependsOnParameters = new string[] { };
                }
                EscapeSequence = commandElement.Attribute("EscapeSequence").Value;
            }

            /// <summary>
            /// Settable within the assembly so CreateTestCommand can replace the text of a handle;
            /// the change stays on that shared CommandData instance.
            /// </summary>
            public string CommandText { get; internal set; }
            public int TimeoutSeconds { get; private set; }
            public string[] DependsOnParameters { get; private set; }
            public string EscapeSequence { get; private set; }

            public bool IsDependentOn(ParameterBase pb)
            {
                return DependsOnParameters.Contains(pb.Name);
            }
        }

        private class SQLResultSetColumn
        {
            public int Number { get; set; }
            public string Name { get; set; }
            public Type CLRType { get; set; }
            public bool Nullable { get; set; }
        }

        private class PropertyBase
        {
            public string Name { get; set; }
        }

        private class DataProperty : PropertyBase
        {
            public int ColumnNumber { get; set; }
            public bool Nullable { get; set; }
            public bool PrimaryKey { get; set; }
        }

        private class ComputedProperty : PropertyBase
        {
            public string BasedOn { get; set; }
            public Dictionary<string, string> ValueToTranslation { get; set; }
            public string DefaultTranslation { get; set; }
        }

        private class MapParentColumnToParameter
        {
            public int ColumnNumber { get; set; }
            public string ParameterName { get; set; }
        }

        /// <summary>
        /// Node of the data class tree. CachedDbCommand keeps a prepared command across the
        /// repeated executions of a child query within one load, and DisposeCachedDbCommands
        /// disposes it.
        /// </summary>
        private class DataClassDescription
        {
            public DataClassDescription Parent { get; set; }
            public List<DataClassDescription> Childs { get; set; }
            //
            public string Name { get; set; }
            public bool SingleInstance { get; set; }
            public CommandData CommandData { get; set; }
            public DbCommand CachedDbCommand { get; set; }
            public SQLResultSetColumn[] SQLResultSetColumns { get; set; }
            public DataProperty[] DataProperties { get; set; }
            public ComputedProperty[] ComputedProperties { get; set; }
            public MapParentColumnToParameter[] MapParentColumnToParameters { get; set; }

            public DataClassDescription()
            {
                Childs = new List<DataClassDescription>();
            }

            /// <summary>
            /// Depth-first, pre-order search by exact name; returns the first match, or null.
            /// </summary>
            public DataClassDescription FindDataClassDescription(string name)
            {
                if (Name == name)
                {
                    return this;
                }
                for (int i = 0; i < Childs.Count; i++)
                {
                    DataClassDescription dcd = Childs[i].FindDataClassDescription(name);
                    if (dcd != null)
                    {
                        return dcd;
                    }
                }
                return null;
            }

            /// <summary>
            /// Disposes the cached command of this node and all its descendants, so the next load
            /// creates fresh commands.
            /// </summary>
            public void DisposeCachedDbCommands()
            {
                if (CachedDbCommand != null)
                {
                    CachedDbCommand.Dispose();
                    CachedDbCommand = null;
                }
                foreach (DataClassDescription dcd in Childs)
                {
                    dcd.DisposeCachedDbCommands();
                }
            }

            private bool? hasPrimaryKeyCache;
            /// <summary>
            /// Computed once on first use; it relies on DataProperties being set, which
            /// CreateDataClassDescription always does.
            /// </summary>
            public bool HasPrimaryKey
            {
                get
                {
                    if (!hasPrimaryKeyCache.HasValue)
                    {
                        hasPrimaryKeyCache = DataProperties.Any(dcp => dcp.PrimaryKey);
                    }
                    return hasPrimaryKeyCache.Value;
                }
            }
        }

        private class ParameterValidation
        {
            public CommandData ValidationCommand { get; set; }
            public ComputedProperty ValueTranslations { get; set; }
        }

        private List<DataClassDescription> dataClassRootDescriptions;
        /// <summary>
        /// Holds the configured parameters in declaration order, each paired with its proposal
        /// command or null; the data class test method appends mapped parameters here.
        /// </summary>
        private DualList<ParameterBase, CommandData> parametersAndProposalCommands;
        /// <summary>
        /// Holds the same parameters ordered so that each comes after those its proposal command
        /// depends on; this order drives proposal refresh and serialization.
        /// </summary>
        private List<ParameterBase> parametersSortedByDependencies;
        private ParameterValidation parameterValidation;

        protected XDocument XmlConfig;
        protected T DatabaseConnection;
        protected string ParameterDbPrefix;
        //
        private bool bypassParameterValidation;

        /// <summary>
        /// Called once per accepted row, with values in DataProperties order and DBNull turned into
        /// null; masterObject is the parent data object or the report root.
        /// </summary>
        protected abstract object CreateDataObject(string className, object masterObject, object[] propertyValues);
        /// <summary>
        /// Called only for objects that are new, meaning they were not replaced by an instance
        /// already in the hash.
        /// </summary>
        protected abstract void AddDataObject(string className, object masterObject, object dataObject);

        #region Transaction settings

        private System.Transactions.IsolationLevel transactionIsolationLevel;
        private int transactionTimeoutSeconds;

        #endregion


        /// <summary>
        /// Resolves conditionals in the command text, then takes one of two paths. If
        /// cachedCommand's text and parameter names still match, it is reused and only the values
        /// are updated by position; otherwise a new command with typed parameters is built. A
        /// cached command that no longer matches is disposed here, and the caller owns the result.
        /// </summary>
        private DbCommand CreateAndParameterizeCommand(CommandData commandData, IList<ParameterBase> useParameters, DbCommand cachedCommand, bool forTestCommand, bool withPrepare)
        {
            DbCommand ret;

            string command_text = commandData.CommandText;
            command_text = SqlHelper.ResolveConditionals(command_text, forTestCommand, parametersAndProposalCommands.Keys.ToArray(), commandData.EscapeSequence);

            if (cachedCommand != null)
            {
                // Reuse needs identical text and the same prefixed names in the same order. When
                // DontProvideUnusedCommandParameters has dropped some parameters, the two lists
                // differ, so the command is rebuilt on every call.
                if (!cachedCommand.CommandText.Equals(command_text) || !useParameters.Select(p => ParameterDbPrefix + p.Name).SequenceEqual(cachedCommand.Parameters.Cast<DbParameter>().Select(p2 => p2.ParameterName)))
                {
                    cachedCommand.Dispose();
                    cachedCommand = null;
                }
            }

            if (cachedCommand != null)
            {
                ret = cachedCommand;
                // Positions line up because the name check above proved that parameter i matches
                // useParameters[i].
                for (int i = 0; i < useParameters.Count; i++)
                {
                    ParameterBase pb = useParameters[i];
                    DbParameter param = ret.Parameters[i];
                    if (pb.IsNull)
                    {
                        param.Value = DBNull.Value;
                    }
                    else
                    {
                        param.Value = pb.ValueObject;
                    }
                }
            }
            else
            {
                ret = DatabaseConnection.CreateCommand();
                ret.CommandText = command_text;
                ret.CommandTimeout = commandData.TimeoutSeconds;
                foreach (ParameterBase pb in useParameters)
                {
                    DbParameter param = ret.CreateParameter();
                    param.ParameterName = ParameterDbPrefix + pb.Name;
                    // Skipped parameters are never added to the command. The text search ignores
                    // case, so "@ID" in the text counts as a use of "@Id".
                    if (!DontProvideUnusedCommandParameters || command_text.IndexOf(param.ParameterName, StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        if (DontUseNewDateTimeTypes && (pb.DbType == DbType.DateTime2 || pb.DbType == DbType.Date))
                        {
                            param.DbType = DbType.DateTime;
                        }
                        else
                        {
                            param.DbType = pb.DbType;
                            // If the provider's parameter reports DateTime after Date was
                            // assigned, DateTime2 is set instead so the value is not sent as
                            // DateTime.
                            if (pb.DbType == DbType.Date && param.DbType == DbType.DateTime)
                            {
                                param.DbType = DbType.DateTime2;
                            }
                        }
                        if (param.DbType == DbType.DateTime2)
                        {
                            param.Size = 7;
                        }
                        param.IsNullable = pb.Nullable;
                        if (param.DbType == DbType.String)
                        {
                            param.Size = pb.MaxInputLen;
                            // Mapped values (ParameterFromActualValue) without a configured length
                            // take the value's length, but at least 255. For example, "abc" gives
                            // 255, a 300-character value gives 300, and a null value gives 255.
                            if (param.Size == 0 && pb is ParameterFromActualValue)
                            {
                                if (!pb.IsNull)
                                {
                                    param.Size = pb.ValueObject.ToString().Length;
                                }
                                param.Size = Math.Max(param.Size, 255);
                            }
                        }
                        else if (param.DbType == DbType.Decimal)
                        {
                            // Every decimal parameter gets precision 18 and scale 6.
                            param.Precision = 18;
                            param.Scale = 6;  // number of decimal places
                        }

                        if (pb.IsNull)
                        {
                            param.Value = DBNull.Value;
                        }
                        else
                        {
                            param.Value = pb.ValueObject;
                        }
                        ret.Parameters.Add(param);
                    }
                }
                // Prepare is requested for data class queries and validation, but not for proposal
                // or test commands.
                if (withPrepare)
                {
                    ret.Prepare();
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps the reader's current row to one data object of class dcd, then handles its
        /// children. Inline children (no command) read the same row recursively, while children
        /// with their own command run a query for each new parent object. One hash is shared by the
        /// whole recursion of a query, so duplicated joined rows collapse to a single object.
        /// </summary>
        private void AssignDataRowToDataObject(DataClassDescription dcd, object masterObject, DbDataReader rdr, FastHash<object> hash, ref long recordCount, LoadProgressDelegate progressCallback, int nestingLevel)
        {
            object[] propVals = new object[dcd.DataProperties.Length];
            for (int i = 0; i < propVals.Length; i++)
            {
                DataProperty dcp = dcd.DataProperties[i];
                // A null primary key column means the row holds no object of this class, as with
                // an outer join that found no match; the row is skipped for this class and all its
                // children.
                if (dcp.PrimaryKey && rdr.IsDBNull(dcp.ColumnNumber))
                {
                    return;
                }
                object prop_value = rdr[dcp.ColumnNumber];
                if (!Convert.IsDBNull(prop_value))
                {
                    propVals[i] = prop_value;
                }
                else
                {
                    propVals[i] = null;
                }
            }

            object dataObject = CreateDataObject(dcd.Name, masterObject, propVals);

            object dataObjectCached = null;
            // Deduplication applies only to multi-instance classes with a primary key. When Add
            // returns false, the instance handed back through dataObjectCached stands in for the
            // one just created.
            if (!dcd.SingleInstance && dcd.HasPrimaryKey && !hash.Add(dataObject, false, out dataObjectCached))
            {
                dataObject = null;
            }

            bool dataObjectIsNew;
            // The assignment inside the condition records whether the object was newly added,
            // which decides below whether child queries run.
            if (dataObjectIsNew = dataObject != null)
            {
                AddDataObject(dcd.Name, masterObject, dataObject);
            }
            else
            {
                dataObject = dataObjectCached;
            }
            foreach (DataClassDescription child in dcd.Childs)
            {
                if (child.CommandData == null)
                {
                    // Inline children get the possibly cached object as their master, so repeated
                    // rows extend the same object.
                    AssignDataRowToDataObject(child, dataObject, rdr, hash, ref recordCount, progressCallback, nestingLevel + 1);
                }
                else
                {
                    // query data objects of child data class
                    if (dataObjectIsNew)  // doesn't work otherwise
                    {
                        // A reused object already had its child query run for the row that first
                        // created it; running it again for a duplicate row would repeat that
                        // query.
                        ProvideDataObjects(child, dataObject, rdr, ref recordCount, progressCallback, nestingLevel + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Runs dcd's query, reads all rows into memory, then turns each row into objects through
        /// AssignDataRowToDataObject. recordCount counts rows across the whole load for progress
        /// reporting, while recordCount2 counts this query only, for the trace message.
        /// </summary>
        private void ProvideDataObjects(DataClassDescription dcd, object masterObject, DbDataReader masterRdr, ref long recordCount, LoadProgressDelegate progressCallback, int nestingLevel)
        {
            if (dcd.CommandData == null)
            {
                throw new ArgumentException("dcd.CommandData must not be null in ProvideDataObjects()");
            }

            IList<ParameterBase> use_params;
            // Mapped parameters take this master row's column values, and a configured parameter
            // with the same name, ignoring case, is replaced. For example, a mapping to
            // "CustomerId" removes the configured "customerid" and appends the value from the
            // mapped column.
            if (dcd.MapParentColumnToParameters != null && dcd.MapParentColumnToParameters.Length > 0)
            {
                use_params = new List<ParameterBase>(parametersAndProposalCommands.Keys);
                foreach (MapParentColumnToParameter mpctp in dcd.MapParentColumnToParameters)
                {
                    ParameterFromActualValue pfac = new ParameterFromActualValue(mpctp.ParameterName, masterRdr.GetValue(mpctp.ColumnNumber), masterRdr.GetFieldType(mpctp.ColumnNumber), true);
                    ParameterBase existing = use_params.FirstOrDefault(p => p.Name.Equals(pfac.Name, StringComparison.InvariantCultureIgnoreCase));
                    if (existing != null)
                    {
                        use_params.Remove(existing);
                    }
                    use_params.Add(pfac);
                }
            }
            else
            {
                use_params = parametersAndProposalCommands.Keys;
            }

            long recordCount2 = 0;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                // A fresh hash for each execution limits deduplication to the rows of this query.
                FastHash<object> fhSingleInstances = new FastHash<object>();

                // The command is stored back on dcd, so the next parent row reuses the prepared
                // command.
                dcd.CachedDbCommand = CreateAndParameterizeCommand(dcd.CommandData, use_params, dcd.CachedDbCommand, false, true);
                TraceMessage("Start query '" + dcd.Name + "'", nestingLevel, dcd.CachedDbCommand.CommandText);
                DataSet rows = new DataSet() { EnforceConstraints = false };   // read ahead: a client without MARS (MySql.Data) can't run the child queries while this reader is open
                using (DbDataReader rdrDb = dcd.CachedDbCommand.ExecuteReader())
                {
                    rows.Load(rdrDb, LoadOption.OverwriteChanges, "Rows");
                }
                // Only the first table, that is the first result set, is turned into objects.
                using (DbDataReader rdr = rows.Tables[0].CreateDataReader())
                {
                    try
                    {
                        while (rdr.Read())
                        {
                            recordCount++;
                            recordCount2++;
                            // progressCountAfterRows is never 0 here while a callback is set,
                            // because ProvideReportDataInternal drops the callback in that case.
                            // With 1000, the callback fires at rows 1000, 2000 and so on, counted
                            // over all nested queries.
                            if (progressCallback != null && recordCount % progressCountAfterRows == 0)
                            {
                                progressCallback(this, recordCount);
                            }
                            // wantAbort is checked once per row. ProviderAccessAborted unwinds
                            // every nesting level up to ProvideReportDataInternal, which then
                            // returns false.
                            if (wantAbort)
                            {
                                throw new ProviderAccessAborted();
                            }

                            AssignDataRowToDataObject(dcd, masterObject, rdr, fhSingleInstances, ref recordCount, progressCallback, nestingLevel);
                        }
                    }
                    catch (ProviderAccessAborted eAborted)
                    {
                        try
                        {
                            // Cancellation is attempted and any failure from it is ignored, so the
                            // abort exception is what propagates.
                            dcd.CachedDbCommand.Cancel();
                        }
                        catch
                        {
                        }
                        throw eAborted;
                    }
                }
                sw.Stop();
                TraceMessage(string.Format("Completed query '{0}': {1} row(s) after {2}", dcd.Name, recordCount2, sw.Elapsed), nestingLevel, null);
            }
            catch (Exception eAny)
            {
                // Every failure, including an abort, is traced with the query name and then
                // rethrown.
                sw.Stop();
                TraceMessage(string.Format("Exception querying '{0}': {1}", dcd.Name, eAny.Message), nestingLevel, null);
                throw eAny;
            }
        }

        /// <summary>
        /// Fills dataObject by running every root data class inside one transaction scope. It opens
        /// the connection only if it was closed and closes it again afterwards. Returns false when
        /// aborted and true on success; other exceptions propagate.
        /// </summary>
        private bool ProvideReportDataInternal(object dataObject, LoadProgressDelegate progressCallback)
        {
            // Reset before each load, so an abort request left over from a previous run does not
            // stop this one.
            wantAbort = false;
            long recordCount = 0;

            if (progressCountAfterRows <= 0)
            {
                progressCallback = null;
            }

            try
            {
                using (TransactionScope transactionScope = GetTransactionScope())
                {
                    // The connection is opened inside the scope so that a provider supporting
                    // enlistment joins the ambient transaction; it is closed only if this method
                    // opened it.
                    bool isConnectionClosed = DatabaseConnection.State == ConnectionState.Closed;
                    if (isConnectionClosed)
                    {
                        DatabaseConnection.Open();
                    }
                    try
                    {
                        try
                        {
                            foreach (DataClassDescription dataClassDescription in dataClassRootDescriptions)
                            {
                                // Roots have no master reader and use nesting level 1 for tracing.
                                ProvideDataObjects(dataClassDescription, dataObject, null, ref recordCount, progressCallback, 1);
                            }
                        }
                        finally
                        {
                            // Cached commands are disposed even when a query fails, so each load
                            // starts with new commands.
                            foreach (DataClassDescription dataClassDescription in dataClassRootDescriptions)
                            {
                                dataClassDescription.DisposeCachedDbCommands();
                            }
                        }
                        // Complete is reached only when all queries succeeded; after an exception
                        // the scope is disposed without completing.
                        if (transactionScope != null)
                        {
                            transactionScope.Complete();
                        }
                    }
                    finally
                    {
                        if (isConnectionClosed)
                        {
                            DatabaseConnection.Close();
                        }
                    }
                }
                return true;
            }
            catch (ProviderAccessAborted)
            {
                return false;
            }
        }

        /// <summary>
        /// Reruns one parameter's proposal command and replaces its proposal list; parameters
        /// without a proposal command are left alone. Only the parameters named in
        /// DependsOnParameters (ignoring case) are passed to the command, and the connection is
        /// opened if closed but left open afterwards.
        /// </summary>
        protected virtual void RefreshParameterProposals(ParameterBase parameterBase)
        {
            CommandData command_data = parametersAndProposalCommands.GetValueByKey(parameterBase);
            if (command_data != null)
            {
                using (TransactionScope transactionScope = GetTransactionScope())
                {
                    if (DatabaseConnection.State == ConnectionState.Closed)
                    {
                        DatabaseConnection.Open();
                    }

                    long proposals_row_count = 0;
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    try
                    {
                        // Commands built here are neither cached nor prepared, and each is
                        // disposed after reading.
                        using (DbCommand command = CreateAndParameterizeCommand(command_data, parametersAndProposalCommands.Keys.Where(pb => command_data.DependsOnParameters.Any(n => n.Equals(pb.Name, StringComparison.InvariantCultureIgnoreCase))).ToList(), null, false, false))
                        {
                            TraceMessage("Start query parameter proposals '" + parameterBase.Name + "'", 0, command.CommandText);
                            using (DbDataReader rdr = command.ExecuteReader())
                            {
                                // Columns are located by name, ignoring case. ParamValue is
                                // required; when DisplayName is absent, the ParamValue column is
                                // used for display, so values show as themselves.
                                int displayName_column = -1;
                                int paramValue_column = -1;
                                for (int i = 0; i < rdr.FieldCount; i++)
                                {
                                    string name = rdr.GetName(i);
                                    if (name.Equals("DisplayName", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        displayName_column = i;
                                    }
                                    else if (name.Equals("ParamValue", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        paramValue_column = i;
                                    }
                                }
                                if (paramValue_column < 0)
                                {
                                    throw new ApplicationException("Cannot find column 'ParamValue' in proposal data query command for parameter: " + parameterBase.Name);
                                }
                                if (displayName_column < 0)
                                {
                                    displayName_column = paramValue_column;
                                }
                                DualListBase new_proposals = parameterBase.CreateValueProposalsList();
                                while (rdr.Read())
                                {
                                    proposals_row_count++;
                                    object display_obj = rdr[displayName_column];
                                    // Database nulls become null before conversion and display,
                                    // and a null display text ends up as an empty string.
                                    if (Convert.IsDBNull(display_obj))
                                    {
                                        display_obj = null;
                                    }
                                    object param_obj = rdr[paramValue_column];
                                    if (Convert.IsDBNull(param_obj))
                                    {
                                        param_obj = null;
                                    }

                                    object paramValueObject;
                                    try
                                    {
                                        // Values are converted with the invariant culture; on
                                        // failure, the thrown exception names the parameter and
                                        // the offending value.
                                        paramValueObject = parameterBase.ConvertToValueObject(param_obj, CultureInfo.InvariantCulture);
                                    }
                                    catch (Exception e)
                                    {
                                        throw new ApplicationException(string.Format("Failed to convert 'ParamValue' value {0} into the target data type in proposal data query command for parameter: {1} ({2})", param_obj == null ? "(null)" : "\"" + param_obj.ToString() + "\"", parameterBase.Name, e.Message), e);
                                    }

                                    new_proposals.AddObjects((display_obj != null ? display_obj.ToString() : null) ?? string.Empty, paramValueObject);
                                }
                                // The new list replaces the old one only after all rows were read,
                                // so a failure midway keeps the previous proposals.
                                parameterBase.UpdateValueProposalsList(new_proposals);
                            }
                        }
                        sw.Stop();
                        TraceMessage(string.Format("Completed query parameter proposals '{0}', {1} row(s) after {2}", parameterBase.Name, proposals_row_count, sw.Elapsed), 0, null);
                    }
                    catch (Exception eAny)
                    {
                        sw.Stop();
                        TraceMessage(string.Format("Exception querying parameter proposals '{0}': {1}", parameterBase.Name, eAny.Message), 0, null);
                        throw eAny;
                    }
                    if (transactionScope != null)
                    {
                        transactionScope.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes proposals for all visible parameters, in dependency order, within one scope,
        /// then closes the connection if it was closed before. Returns the visible parameters in
        /// declaration order.
        /// </summary>
        protected override ParameterBase[] ProvideParametersInternal()
        {
            // State is captured before RefreshParameterProposals may open the connection, so only
            // a connection this call caused to open is closed.
            bool isConnectionClosed = DatabaseConnection.State == ConnectionState.Closed;
            try
            {
                using (TransactionScope transactionScope = GetTransactionScope())
                {
                    foreach (ParameterBase pb in parametersSortedByDependencies)
                    {
                        if (!pb.Hidden)
                        {
                            RefreshParameterProposals(pb);
                        }
                    }
                    if (transactionScope != null)
                    {
                        transactionScope.Complete();
                    }
                }
            }
            finally
            {
                if (isConnectionClosed)
                {
                    DatabaseConnection.Close();
                }
            }
            return parametersAndProposalCommands.Keys.Where(pb => !pb.Hidden).ToArray();
        }

        /// <summary>
        /// Refreshes the proposals affected by changed parameter values, then runs the validation
        /// command if one is configured. Each non-blank first-column value returned counts as a
        /// message. Any message makes the result false, and the messages are translated and joined
        /// with newlines into message.
        /// </summary>
        protected override bool ValidateParametersInternal(out string message)
        {
            message = null;
            bool valid = true;
            bool isConnectionClosed = DatabaseConnection.State == ConnectionState.Closed;
            try
            {
                using (TransactionScope transactionScope = GetTransactionScope())
                {
                    // check which parameter need proposal list update
                    List<ParameterBase> want_refresh_proposals = new List<ParameterBase>();
                    // Propagates changes forward through the dependency order. For example, with
                    // [A, B, C], where B depends on A and C on B, a change to A marks B; when the
                    // loop reaches B it is in the list, so C is marked too.
                    for (int i = 0; i < parametersSortedByDependencies.Count; i++)
                    {
                        ParameterBase pb1 = parametersSortedByDependencies[i];
                        if (pb1.ValueChangeTracked || want_refresh_proposals.Contains(pb1))
                        {
                            for (int j = i + 1; j < parametersSortedByDependencies.Count; j++)
                            {
                                ParameterBase pb2 = parametersSortedByDependencies[j];
                                CommandData cmd_data = parametersAndProposalCommands.GetValueByKey(pb2);
                                if (cmd_data != null && cmd_data.IsDependentOn(pb1))
                                {
                                    want_refresh_proposals.Add(pb2);
                                }
                            }
                        }
                    }

                    // update and assign proposals
                    foreach (ParameterBase pb in parametersSortedByDependencies.Where(p => want_refresh_proposals.Contains(p) && !p.Hidden))
                    {
                        // Marked parameters are refreshed in dependency order, so each query sees
                        // values already refreshed. Hidden parameters are skipped, and duplicate
                        // entries in the list do not cause repeated refreshes.
                        RefreshParameterProposals(pb);
                    }

                    // check if parameter values are valid
                    if (parameterValidation != null && !bypassParameterValidation)
                    {
                        if (DatabaseConnection.State == ConnectionState.Closed)
                        {
                            DatabaseConnection.Open();
                        }

                        List<string> messages = null;

                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        try
                        {
                            // The validation command receives every parameter, hidden ones
                            // included.
                            using (DbCommand command = CreateAndParameterizeCommand(parameterValidation.ValidationCommand, parametersAndProposalCommands.Keys, null, false, true))
                            {
                                TraceMessage("Start parameter validation command", 0, command.CommandText);
                                using (DbDataReader rdr = command.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        // Null or blank first-column values are ignored, so a
                                        // query that returns no rows, or only such values, means
                                        // the parameters are valid.
                                        if (!rdr.IsDBNull(0))
                                        {
                                            string msg = rdr[0].ToString();
                                            if (!string.IsNullOrWhiteSpace(msg))
                                            {
                                                if (messages == null)
                                                {
                                                    messages = new List<string>();
                                                }
                                                messages.Add(msg);
                                            }
                                        }
                                    }
                                }
                            }
                            sw.Stop();
                            TraceMessage(string.Format("Completed parameter validation command, {0} message(s) after {1}", messages != null ? messages.Count : 0, sw.Elapsed), 0, null);
                        }
                        catch (Exception eAny)
                        {
                            sw.Stop();
                            TraceMessage("Exception on parameter validation command: " + eAny.Message, 0, null);
                            throw eAny;
                        }
                        if (messages != null)
                        {
                            if (parameterValidation.ValueTranslations != null)
                            {
                                // translate message numbers to message texts
                                for (int i = 0; i < messages.Count; i++)
                                {
                                    // A message is replaced only when a non-blank translation
                                    // exists; otherwise the raw value stays, so code "42" with no
                                    // mapping and no default remains "42".
                                    string t = GetParameterValidationValueTranslationText(messages[i]);
                                    if (!string.IsNullOrWhiteSpace(t))
                                    {
                                        messages[i] = t;
                                    }
                                }
                            }

                            StringBuilder sb = new StringBuilder();
                            for (int i = 0; i < messages.Count; i++)
                            {
                                if (i > 0)
                                {
                                    sb.AppendLine();
                                }
                                sb.Append(messages[i]);
                            }
                            message = sb.ToString();
                            valid = false;
                        }
                    }

                    if (transactionScope != null)
                    {
                        transactionScope.Complete();
                    }
                }
            }
            finally
            {
                if (isConnectionClosed)
                {
                    DatabaseConnection.Close();
                }
            }
            return valid;
        }

        /// <summary>
        /// Looks up the exact value first, then the non-blank default, and returns null otherwise.
        /// parameterValidation must not be null when this is called.
        /// </summary>
        protected string GetParameterValidationValueTranslationText(string value)
        {
            if (parameterValidation.ValueTranslations != null)
            {
                string translated;
                if (parameterValidation.ValueTranslations.ValueToTranslation.TryGetValue(value, out translated))
                {
                    return translated;
                }
                if (!string.IsNullOrWhiteSpace(parameterValidation.ValueTranslations.DefaultTranslation))
                {
                    return parameterValidation.ValueTranslations.DefaultTranslation;
                }
            }
            return null;
        }

        /// <summary>
        /// Test-only: finds the named class anywhere in the tree and adds a parameter for each of
        /// its column mappings. Each such parameter is typed from the parent query's column list,
        /// holds DBNull and hides any configured parameter of the same name. Returns the class's
        /// CommandData as a handle for CreateTestCommand.
        /// </summary>
        protected object TailorToDataClassTestCommand(string dataClassName)
        {
            EnsureTestInstance();

            DataClassDescription dataClassDescription = null;
            foreach (DataClassDescription dcd in dataClassRootDescriptions)
            {
                dataClassDescription = dcd.FindDataClassDescription(dataClassName);
                if (dataClassDescription != null)
                {
                    break;
                }
            }
            if (dataClassDescription == null)
            {
                throw new ArgumentException("Unknown dataClassName");
            }
            if (dataClassDescription.MapParentColumnToParameters != null)
            {
                List<ParameterBase> all = new List<ParameterBase>(parametersAndProposalCommands.Keys);
                foreach (MapParentColumnToParameter mpctp in dataClassDescription.MapParentColumnToParameters)
                {
                    DataClassDescription parent_dcd = dataClassDescription.Parent;
                    // Inline classes have no column list, so the walk continues up to the nearest
                    // ancestor that has its own SQL.
                    while (parent_dcd != null && parent_dcd.SQLResultSetColumns == null)
                    {
                        parent_dcd = parent_dcd.Parent;
                    }
                    if (parent_dcd == null)
                    {
                        throw new ApplicationException("Cannot locate parent data class for mapping column to query parameter");
                    }
                    // Single throws when no column, or more than one, carries the mapped number.
                    SQLResultSetColumn sqlrsc = parent_dcd.SQLResultSetColumns.Single(col => col.Number == mpctp.ColumnNumber);
                    ParameterFromActualValue pfac = new ParameterFromActualValue(mpctp.ParameterName, DBNull.Value, sqlrsc.CLRType, sqlrsc.Nullable);
                    ParameterBase parameter_base = all.FirstOrDefault(p => p.Name.Equals(pfac.Name, StringComparison.InvariantCultureIgnoreCase));
                    if (parameter_base != null)
                    {
                        parameter_base.Hidden = true;
                    }
                    // The parameter is added to both collections so test commands receive it;
                    // calling this twice for the same class adds it again.
                    parametersAndProposalCommands.Add(pfac, null);
                    parametersSortedByDependencies.Add(pfac);
                }
                // Clears the inherited parameters field after the parameter set changed.
                parameters = null;
            }
            return dataClassDescription.CommandData;
        }

        /// <summary>
        /// Test-only: hides every parameter except those that the given parameter's proposal
        /// command depends on, either directly or through earlier parameters' commands, and returns
        /// that command as a handle.
        /// </summary>
        protected object TailorToParameterTestCommand(string parameterName)
        {
            EnsureTestInstance();

            ParameterBase pb = parametersAndProposalCommands.Keys.SingleOrDefault(p => p.Name == parameterName);
            if (pb == null)
            {
                throw new ArgumentException("Unknown parameterName");
            }
            CommandData cmd_data = parametersAndProposalCommands.GetValueByKey(pb);
            if (cmd_data == null)
            {
                throw new ArgumentException("The parameter does not define a proposal SQL command");
            }
            HashSet<string> dependencyNames = new HashSet<string>(cmd_data.DependsOnParameters);
            // Walks backward through the dependency order and adds the dependencies of each
            // parameter already needed. For example, if P depends on B and B on A, B adds A,
            // leaving {B, A} visible; P itself stays hidden unless it lists itself.
            for (int i = parametersSortedByDependencies.IndexOf(pb) - 1; i >= 0; i--)
            {
                ParameterBase pb2 = parametersSortedByDependencies[i];
                CommandData c = parametersAndProposalCommands.GetValueByKey(pb2);
                if (c != null && dependencyNames.Contains(pb2.Name))
                {
                    foreach (string deps_name in c.DependsOnParameters)
                    {
                        dependencyNames.Add(deps_name);
                    }
                }
            }
            foreach (ParameterBase pb2 in parametersAndProposalCommands.Keys)
            {
                pb2.Hidden = !dependencyNames.Contains(pb2.Name);
            }
            parameters = null;
            return cmd_data;
        }

        /// <summary>
        /// Test-only: returns the validation command as a handle and turns off the validation step
        /// in ValidateParametersInternal for the rest of this instance's life.
        /// </summary>
        protected object TailorToParameterValidationTestCommand()
        {
            EnsureTestInstance();

            if (parameterValidation == null)
            {
                throw new ApplicationException("No parameter validation command is defined");
            }
            CommandData validation_command = parameterValidation.ValidationCommand;
            bypassParameterValidation = true;
            return validation_command;
        }

        /// <summary>
        /// Test-only: builds an uncached, unprepared command from a handle returned by a Tailor
        /// method, passing every parameter and asking ResolveConditionals for its test form. A
        /// non-blank override replaces the handle's command text for all later uses, and the caller
        /// owns the returned command.
        /// </summary>
        protected DbCommand CreateTestCommand(object handle, string overrideCommandText)
        {
            EnsureTestInstance();

            CommandData command_data = handle as CommandData;
            if (command_data == null)
            {
                throw new ArgumentException("Invalid handle");
            }
            if (!string.IsNullOrWhiteSpace(overrideCommandText))
            {
                command_data.CommandText = overrideCommandText;
            }
            DbCommand command = CreateAndParameterizeCommand(command_data, parametersAndProposalCommands.Keys.ToArray(), null, true, false);
            TraceMessage("Created test command", 0, command.CommandText);
            return command;
        }

        /// <summary>
        /// Disposes only the connection; the DbCommands cached on data class descriptions are
        /// disposed at the end of each load instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && DatabaseConnection != null)
            {
                DatabaseConnection.Dispose();
            }
        }

        /// <summary>
        /// Creates a new report data object of GetReportDataType through its parameterless
        /// constructor and fills it; returns null when the load was aborted.
        /// </summary>
        public override object ProvideReportData(LoadProgressDelegate progressCallback)
        {
            object report_data = Activator.CreateInstance(GetReportDataType());
            if (ProvideReportDataInternal(report_data, progressCallback))
            {
                return report_data;
            }
            return null;
        }

        /// <summary>
        /// Refills an existing object, whose runtime type must equal GetReportDataType exactly, so
        /// a subclass instance is rejected. Returns false when aborted.
        /// </summary>
        public override bool RefreshReportData(object dataObject, LoadProgressDelegate progressCallback)
        {
            if (dataObject == null)
            {
                throw new ArgumentNullException("dataObject");
            }
            if (!GetReportDataType().Equals(dataObject.GetType()))
            {
                throw new ArgumentException("dataObject is of an unexpected type");
            }
            return ProvideReportDataInternal(dataObject, progressCallback);
        }

        public override bool RefreshReportDataSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Serializes in dependency order rather than declaration order.
        /// </summary>
        public override XDocument SerializeParameterValues(bool includeHiddenParameters)
        {
            return SerializeParameterValuesInternal(parametersSortedByDependencies.ToArray(), includeHiddenParameters);
        }

        #region ProviderContext implementation

        string[] ProviderContext.TwoLetterISOLanguageNames
        {
            get { return TwoLetterISOLanguageNames; }
        }

        /// <summary>
        /// Finds the data class whose name equals the object's runtime type name (without
        /// namespace) and translates sourceValue through the named computed property. It falls back
        /// to the default translation, then to the value's invariant string form. For example, 3
        /// with no mapping and no default returns "3", and a null sourceValue becomes an empty
        /// string.
        /// </summary>
        string ProviderContext.TranslateProperty(object dataObject, string targetPropertyName, object sourceValue)
        {
            string class_name = dataObject.GetType().Name;
            string source_string = Convert.ToString(sourceValue, CultureInfo.InvariantCulture);
            DataClassDescription dcd = dataClassRootDescriptions.Select(d => d.FindDataClassDescription(class_name)).FirstOrDefault(d => d != null);
            if (dcd != null)
            {
                ComputedProperty cp = dcd.ComputedProperties.FirstOrDefault(p => p.Name == targetPropertyName);
                if (cp != null)
                {
                    string translated;
                    if (cp.ValueToTranslation.TryGetValue(source_string, out translated))
                    {
                        return translated;
                    }
                    // Unlike the validation translation, an empty but non-null default is returned
                    // here as it is.
                    if (cp.DefaultTranslation != null)
                    {
                        return cp.DefaultTranslation;
                    }
                }
            }
            return source_string;
        }

        Dictionary<string, string> ProviderContext.ExtraSettings
        {
            get { return ExtraSettings; }
        }

        string[] ProviderContext.ConnectionStrings
        {
            get { return ConnectionStrings; }
        }

        IFormatProvider ProviderContext.FormatProvider
        {
            get { return FormatProvider; }
        }

        #endregion
    }
}
