/*
 * Defines the XML-serializable object model of a project, all in one XML namespace. It covers
 * languages, connection profiles, connection strings, data provider assemblies with their
 * parameter and class definitions, and report groups with grid, pivot grid and layout file
 * reports. After deserialization, ProjectConfig.AvoidNullReferences walks down the tree and
 * replaces missing arrays and objects with empty or default ones, so later code can iterate
 * without null checks. The lookup methods resolve titles, connection string values, layout
 * configurations and file references by language priority. The current language comes first, then
 * the other languages in list order, then language-neutral entries. The language IsCurrent flag is
 * not serialized and is set at run time by SetCurrentLanguageFlag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SOLRALOR.Q7.Proj
{
}

namespace SOLRALOR.Q7
{
	#region Config Classes

	/// <summary>
	/// Root element: Version is stored as an attribute, and the five collections as wrapped arrays
	/// whose items carry the names given in XmlArrayItem.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	[XmlRoot(Namespace = "urn:CalmetroProj_V1", IsNullable = false)]
	public class ProjectConfig
	{
		/// <summary>
		/// Defaults applied by tSQLCommand.CreateDefault wherever a command is missing.
		/// </summary>
		public const string SQLCommand_EscapeSequence_Default = "$";
		public const int SQLCommand_TimeoutSeconds_Default = 30;

		private ProjectConfigLanguage[] languagesField;
		private ProjectConfigConnectionProfile[] connectionProfilesField;
		private ProjectConfigConnectionString[] connectionStringsField;
		private ProjectConfigDataProviderAssembly[] dataProvidersField;
		private ProjectConfigReportGroup[] reportsField;
		private string notesField;
		private int versionField;

		[XmlArrayItem("Language", IsNullable = false)]
		public ProjectConfigLanguage[] Languages
		{
			get { return languagesField; }
			set { languagesField = value; }
		}

		[XmlArrayItem("ConnectionProfile", IsNullable = false)]
		public ProjectConfigConnectionProfile[] ConnectionProfiles
		{
			get { return connectionProfilesField; }
			set { connectionProfilesField = value; }
		}

		[XmlArrayItem("ConnectionString", IsNullable = false)]
		public ProjectConfigConnectionString[] ConnectionStrings
		{
			get { return connectionStringsField; }
			set { connectionStringsField = value; }
		}

		[XmlArrayItem("DataProviderAssembly", IsNullable = false)]
		public ProjectConfigDataProviderAssembly[] DataProviders
		{
			get { return dataProvidersField; }
			set { dataProvidersField = value; }
		}

		[XmlArrayItem("ReportGroup", IsNullable = false)]
		public ProjectConfigReportGroup[] Reports
		{
			get { return reportsField; }
			set { reportsField = value; }
		}

		public string Notes
		{
			get { return notesField; }
			set { notesField = value; }
		}

		[XmlAttribute]
		public int Version
		{
			get { return versionField; }
			set { versionField = value; }
		}

		/// <summary>
		/// Call right after deserializing, since the lookups below iterate these arrays directly.
		/// The arrays are replaced first so the loops that follow never meet null. Only connection
		/// strings, data provider assemblies and report groups are descended into.
		/// </summary>
		public void AvoidNullReferences()
		{
			if (Languages == null) Languages = new ProjectConfigLanguage[0];
			if (ConnectionProfiles == null) ConnectionProfiles = new ProjectConfigConnectionProfile[0];
			if (ConnectionStrings == null) ConnectionStrings = new ProjectConfigConnectionString[0];
			if (DataProviders == null) DataProviders = new ProjectConfigDataProviderAssembly[0];
			if (Reports == null) Reports = new ProjectConfigReportGroup[0];
			foreach (ProjectConfigConnectionString cs in ConnectionStrings) cs.AvoidNullReferences();
			foreach (ProjectConfigDataProviderAssembly dpa in DataProviders) dpa.AvoidNullReferences();
			foreach (ProjectConfigReportGroup rg in Reports) rg.AvoidNullReferences();
		}

		/// <summary>
		/// The current language first, then the other project languages in their order.
		/// </summary>
		public IEnumerable<tLanguage> EnumLanguageIdsByPriority()
		{
			// Languages must not be null. Example: [de, en (current), fr] yields en, de, fr. With
			// no current flag the list order stays, and several flagged languages all come first.
			return Languages.Where(l => l.IsCurrent).Concat(Languages.Where(l => !l.IsCurrent)).Select(l => l.Id);
		}

		public string[] GetTwoLetterISOLanguageNames()
		{
			// Enum member names serve as the codes, so de gives "de"; the member written @is has
			// the name "is".
			return EnumLanguageIdsByPriority().Select(l => l.ToString()).ToArray();
		}

		public void SetCurrentLanguageFlag(tLanguage languageId)
		{
			// Clears the flag on every other language; an id not in the list leaves no language
			// current.
			foreach (ProjectConfigLanguage l in Languages) l.IsCurrent = l.Id == languageId;
		}

		public void SetCurrentConnectionProfileFlag(string name)
		{
			foreach (ProjectConfigConnectionProfile p in ConnectionProfiles) p.IsCurrent = p.Name == name;
		}

		/// <summary>
		/// Value (decrypted) of the named connection string for the current connection profile, specific to the current language
		/// if there is one, else the language-neutral one; null if the profile has no value.
		/// </summary>
		public string GetConnectionStringValue(string connectionStringName, out ProjectConfigConnectionString projectConfigConnectionString)
		{
			// Single throws when the name is missing or appears twice. The out value is set before
			// any check below, so it is filled even when null is returned.
			projectConfigConnectionString = ConnectionStrings.Single(cs => cs.Name == connectionStringName);
			// Without a current profile the first one is used; with no profiles at all the result
			// is null.
			ProjectConfigConnectionProfile profile = ConnectionProfiles.FirstOrDefault(p => p.IsCurrent) ?? ConnectionProfiles.FirstOrDefault();
			if (profile == null) return null;
			tLanguage? language = CurrentLanguage;
			ProjectConfigConnectionStringValue[] values = projectConfigConnectionString.Value.Where(v => v.Profile == profile.Name).ToArray();
			// Example: current profile Test, current language en, values (Test, de), (Test,
			// neutral), (Prod, neutral). Both Test values are kept, none is for en, so the neutral
			// Test value is returned.
			ProjectConfigConnectionStringValue value = values.FirstOrDefault(v => v.LanguageSpecificSpecified && v.LanguageSpecific == language)
				?? values.FirstOrDefault(v => !v.LanguageSpecificSpecified);
			return value == null ? null : value.ValueEx;
		}

		private tLanguage? CurrentLanguage
		{
			// Casting to nullable makes an empty language list yield null; a plain FirstOrDefault
			// would give the zero member af. With null, no language-specific entry matches, so
			// only neutral entries are found.
			get { return EnumLanguageIdsByPriority().Cast<tLanguage?>().FirstOrDefault(); }
		}

		internal string GetTitle(tTitle[] titles)
		{
			// Example: titles (fr, "Rapport") and (it, "Rapporto") with languages en (current) and
			// de. No priority language matches, so the first title, "Rapport", is returned; an
			// empty array gives null.
			foreach (tLanguage l in EnumLanguageIdsByPriority())
			{
				tTitle t = titles.FirstOrDefault(ti => ti.Language == l);
				if (t != null) return t.Text;
			}
			return titles.Select(t => t.Text).FirstOrDefault();
		}

		// configuration of the current language, else the language-neutral one
		private tReportBaseConfiguration FindConfiguration(tReportBase reportBase, string key, string usageHint)
		{
			tLanguage? language = CurrentLanguage;
			// Key and usage hint are compared with ==, so null matches null; among duplicates, the
			// first in array order wins.
			var candidates = reportBase.Configuration.Where(c => c.Key == key && c.UsageHint == usageHint).ToArray();
			return candidates.FirstOrDefault(c => c.LanguageSpecified && c.Language == language)
				?? candidates.FirstOrDefault(c => !c.LanguageSpecified);
		}

		public MemoryStream GetConfigurationElementByKeyAsMemoryStream(tReportBase reportBase, string key, string usageHint, out tLanguage? language, out string title, out string extraInfo)
		{
			tReportBaseConfiguration conf = FindConfiguration(reportBase, key, usageHint);
			// The out values are cleared first, so a missing configuration, or one without an
			// element, leaves them all null along with a null stream.
			language = null;
			title = null;
			extraInfo = null;
			if (conf == null || conf.Any == null) return null;
			// The language stays null for a language-neutral configuration.
			if (conf.LanguageSpecified) language = conf.Language;
			title = conf.Title;
			extraInfo = conf.ExtraInfo;
			// The stream holds the element's outer XML as UTF-8 and starts at position 0;
			// disposing it is up to the caller.
			return new MemoryStream(Encoding.UTF8.GetBytes(conf.Any.OuterXml));
		}

		public Dictionary<string, string> GetReportBaseConfigTitlesByKeys(tReportBase reportBase, string usageHint)
		{
			var result = new Dictionary<string, string>();
			// Each distinct key is resolved with the same language rule as above. A key whose only
			// entries are in other languages, or whose chosen entry has no title, is left out.
			foreach (string key in reportBase.Configuration.Where(c => c.UsageHint == usageHint).Select(c => c.Key).Distinct())
			{
				tReportBaseConfiguration conf = FindConfiguration(reportBase, key, usageHint);
				if (conf != null && conf.Title != null) result.Add(key, conf.Title);
			}
			return result;
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigLanguage
	{
		private tLanguage idField;
		private string projectTitleField;

		[XmlAttribute]
		public tLanguage Id
		{
			get { return idField; }
			set { idField = value; }
		}

		[XmlAttribute]
		public string ProjectTitle
		{
			get { return projectTitleField; }
			set { projectTitleField = value; }
		}

		/// <summary>
		/// Not written to the file; set at run time by SetCurrentLanguageFlag and read by
		/// EnumLanguageIdsByPriority.
		/// </summary>
		[XmlIgnore]
		public bool IsCurrent { set; get; }
	}

	/// <summary>
	/// One localized title, looked up by language in ProjectConfig.GetTitle, where the first entry
	/// for a language wins.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tTitle
	{
		private tLanguage languageField;
		private string textField;

		[XmlAttribute]
		public tLanguage Language
		{
			get { return languageField; }
			set { languageField = value; }
		}

		[XmlAttribute]
		public string Text
		{
			get { return textField; }
			set { textField = value; }
		}
	}

	/// <summary>
	/// The SQL text is stored as the element's text content, with timeout and escape sequence as
	/// attributes. XmlInclude lets the serializer handle the derived proposals command wherever a
	/// tSQLCommand is declared.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(tParameterBaseProposalsSQLCommand))]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tSQLCommand
	{
		private int timeoutSecondsField;
		private string escapeSequenceField;
		private string valueField;

		[XmlAttribute]
		public int TimeoutSeconds
		{
			get { return timeoutSecondsField; }
			set { timeoutSecondsField = value; }
		}

		[XmlAttribute]
		public string EscapeSequence
		{
			get { return escapeSequenceField; }
			set { escapeSequenceField = value; }
		}

		[XmlText]
		public string Value
		{
			get { return valueField; }
			set { valueField = value; }
		}

		internal static tSQLCommand CreateDefault()
		{
			// Gives "$" and 30 seconds, with no SQL text.
			return new tSQLCommand() { EscapeSequence = ProjectConfig.SQLCommand_EscapeSequence_Default, TimeoutSeconds = ProjectConfig.SQLCommand_TimeoutSeconds_Default };
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tFileReference
	{
		private string idField;
		private string fileNameField;
		private string commentField;
		private tLanguage languageField;
		private bool languageFieldSpecified;
		private bool enabledField;
		private DateTime lastModifiedField;

		[XmlAttribute]
		public string Id
		{
			get { return idField; }
			set { idField = value; }
		}

		[XmlAttribute]
		public string FileName
		{
			get { return fileNameField; }
			set { fileNameField = value; }
		}

		[XmlAttribute]
		public string Comment
		{
			get { return commentField; }
			set { commentField = value; }
		}

		[XmlAttribute]
		public tLanguage Language
		{
			get { return languageField; }
			set { languageField = value; }
		}

		/// <summary>
		/// Follows XmlSerializer's Specified pattern: when false, the Language attribute is left
		/// out on write, and on read it becomes true when the attribute is present. False marks a
		/// language-neutral file.
		/// </summary>
		[XmlIgnore]
		public bool LanguageSpecified
		{
			get { return languageFieldSpecified; }
			set { languageFieldSpecified = value; }
		}

		[XmlAttribute]
		public bool Enabled
		{
			get { return enabledField; }
			set { enabledField = value; }
		}

		[XmlAttribute]
		public DateTime LastModified
		{
			get { return lastModifiedField; }
			set { lastModifiedField = value; }
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tReportBaseConfiguration
	{
		private XmlElement anyField;
		private string keyField;
		private string usageHintField;
		private tLanguage languageField;
		private bool languageFieldSpecified;
		private string titleField;
		private string extraInfoField;

		/// <summary>
		/// Holds one arbitrary XML element of any name, which
		/// GetConfigurationElementByKeyAsMemoryStream returns as UTF-8 text.
		/// </summary>
		[XmlAnyElement]
		public XmlElement Any
		{
			get { return anyField; }
			set { anyField = value; }
		}

		[XmlAttribute]
		public string Key
		{
			get { return keyField; }
			set { keyField = value; }
		}

		[XmlAttribute]
		public string UsageHint
		{
			get { return usageHintField; }
			set { usageHintField = value; }
		}

		[XmlAttribute]
		public tLanguage Language
		{
			get { return languageField; }
			set { languageField = value; }
		}

		/// <summary>
		/// Same Specified pattern as in tFileReference; false marks a configuration used for any
		/// language without one of its own.
		/// </summary>
		[XmlIgnore]
		public bool LanguageSpecified
		{
			get { return languageFieldSpecified; }
			set { languageFieldSpecified = value; }
		}

		[XmlAttribute]
		public string Title
		{
			get { return titleField; }
			set { titleField = value; }
		}

		[XmlAttribute]
		public string ExtraInfo
		{
			get { return extraInfoField; }
			set { extraInfoField = value; }
		}
	}

	/// <summary>
	/// Base of the three report kinds; XmlInclude registers them so the serializer can write and
	/// read the concrete type behind a tReportBase reference.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(ProjectConfigReportGroupReportGrid))]
	[XmlInclude(typeof(ProjectConfigReportGroupReportPivotGrid))]
	[XmlInclude(typeof(ProjectConfigReportGroupReportRepx))]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public abstract class tReportBase
	{
		private tTitle[] titlesField;
		private tReportBaseConfiguration[] configurationField;
		private string notesField;
		private string idField;
		private string dataProviderIdField;
		private bool saveParameterValuesField;
		private string limitAccessToUserRolesField;

		[XmlArrayItem("Title", IsNullable = false)]
		public tTitle[] Titles
		{
			get { return titlesField; }
			set { titlesField = value; }
		}

		/// <summary>
		/// No wrapper element: each configuration appears as a Configuration element directly
		/// inside the report element.
		/// </summary>
		[XmlElement("Configuration")]
		public tReportBaseConfiguration[] Configuration
		{
			get { return configurationField; }
			set { configurationField = value; }
		}

		public string Notes
		{
			get { return notesField; }
			set { notesField = value; }
		}

		[XmlAttribute]
		public string Id
		{
			get { return idField; }
			set { idField = value; }
		}

		[XmlAttribute]
		public string DataProviderId
		{
			get { return dataProviderIdField; }
			set { dataProviderIdField = value; }
		}

		[XmlAttribute]
		public bool SaveParameterValues
		{
			get { return saveParameterValuesField; }
			set { saveParameterValuesField = value; }
		}

		[XmlAttribute]
		public string LimitAccessToUserRoles
		{
			get { return limitAccessToUserRolesField; }
			set { limitAccessToUserRolesField = value; }
		}

		public string GetTitle(ProjectConfig projectConfig)
		{
			return projectConfig.GetTitle(Titles);
		}

		/// <summary>
		/// Virtual, so that ProjectConfigReportGroup.AvoidNullReferences also reaches the Repx
		/// override.
		/// </summary>
		public virtual void AvoidNullReferences()
		{
			if (Titles == null) Titles = new tTitle[0];
			if (Configuration == null) Configuration = new tReportBaseConfiguration[0];
		}
	}

	/// <summary>
	/// Grid and pivot grid reports add nothing to the base; they differ only in the element name
	/// ProjectConfigReportGroup.Items gives them.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigReportGroupReportGrid : tReportBase
	{
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigReportGroupReportPivotGrid : tReportBase
	{
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigReportGroupReportRepx : tReportBase
	{
		private ProjectConfigReportGroupReportRepxFiles filesField;

		public ProjectConfigReportGroupReportRepxFiles Files
		{
			get { return filesField; }
			set { filesField = value; }
		}

		/// <summary>
		/// Files is created before its File array is checked, so both exist afterwards.
		/// </summary>
		public override void AvoidNullReferences()
		{
			base.AvoidNullReferences();
			if (Files == null) Files = new ProjectConfigReportGroupReportRepxFiles();
			if (Files.File == null) Files.File = new tFileReference[0];
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigReportGroupReportRepxFiles
	{
		private tFileReference[] fileField;

		[XmlElement("File")]
		public tFileReference[] File
		{
			get { return fileField; }
			set { fileField = value; }
		}

		/// <summary>
		/// Enabled file references of the given language first, then the language-neutral ones.
		/// </summary>
		public tFileReference[] GetMatchingFileReferences(tLanguage? language)
		{
			// File must not be null. Example: an enabled de file, an enabled neutral file and a
			// disabled en file. For de the result is the de file then the neutral one; for null it
			// is only the neutral one. Disabled entries never appear.
			return File.Where(f => f.Enabled && f.LanguageSpecified && language.HasValue && f.Language == language.Value)
				.Concat(File.Where(f => f.Enabled && !f.LanguageSpecified)).ToArray();
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigReportGroup
	{
		private tTitle[] titlesField;
		private tReportBase[] itemsField;
		private string commentField;

		[XmlArrayItem("Title", IsNullable = false)]
		public tTitle[] Titles
		{
			get { return titlesField; }
			set { titlesField = value; }
		}

		/// <summary>
		/// The element name picks the concrete class on read and is chosen from the runtime type on
		/// write.
		/// </summary>
		[XmlElement("ReportGrid", typeof(ProjectConfigReportGroupReportGrid))]
		[XmlElement("ReportPivotGrid", typeof(ProjectConfigReportGroupReportPivotGrid))]
		[XmlElement("ReportRepx", typeof(ProjectConfigReportGroupReportRepx))]
		public tReportBase[] Items
		{
			get { return itemsField; }
			set { itemsField = value; }
		}

		[XmlAttribute]
		public string Comment
		{
			get { return commentField; }
			set { commentField = value; }
		}

		public string GetTitle(ProjectConfig projectConfig)
		{
			return projectConfig.GetTitle(Titles);
		}

		public void AvoidNullReferences()
		{
			if (Titles == null) Titles = new tTitle[0];
			if (Items == null) Items = new tReportBase[0];
			// Titles and Items are filled before the loop, so it never meets null.
			foreach (tReportBase rb in Items) rb.AvoidNullReferences();
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssemblyDataProvider
	{
		private ProjectConfigDataProviderAssemblyDataProviderParameters parametersField;
		private ProjectConfigDataProviderAssemblyDataProviderParameterValidation parameterValidationField;
		private ProjectConfigDataProviderAssemblyDataProviderTransactionSettings transactionSettingsField;
		private ProjectConfigDataProviderAssemblyDataProviderExtraSetting[] extraSettingsField;
		private ProjectConfigDataProviderAssemblyDataProviderDataClasses dataClassesField;
		private string notesField;
		private string idField;
		private string commentField;

		public ProjectConfigDataProviderAssemblyDataProviderParameters Parameters
		{
			get { return parametersField; }
			set { parametersField = value; }
		}

		public ProjectConfigDataProviderAssemblyDataProviderParameterValidation ParameterValidation
		{
			get { return parameterValidationField; }
			set { parameterValidationField = value; }
		}

		public ProjectConfigDataProviderAssemblyDataProviderTransactionSettings TransactionSettings
		{
			get { return transactionSettingsField; }
			set { transactionSettingsField = value; }
		}

		[XmlArrayItem("ExtraSetting", IsNullable = false)]
		public ProjectConfigDataProviderAssemblyDataProviderExtraSetting[] ExtraSettings
		{
			get { return extraSettingsField; }
			set { extraSettingsField = value; }
		}

		public ProjectConfigDataProviderAssemblyDataProviderDataClasses DataClasses
		{
			get { return dataClassesField; }
			set { dataClassesField = value; }
		}

		public string Notes
		{
			get { return notesField; }
			set { notesField = value; }
		}

		[XmlAttribute]
		public string Id
		{
			get { return idField; }
			set { idField = value; }
		}

		[XmlAttribute]
		public string Comment
		{
			get { return commentField; }
			set { commentField = value; }
		}

		/// <summary>
		/// Parameters stays null when absent and is normalized only when present, while validation,
		/// transaction settings and data classes are created when missing.
		/// </summary>
		public void AvoidNullReferences(ProjectConfigDataProviderAssembly parent)
		{
			if (Parameters != null) Parameters.AvoidNullReferences();
			if (ParameterValidation == null) ParameterValidation = new ProjectConfigDataProviderAssemblyDataProviderParameterValidation();
			ParameterValidation.AvoidNullReferences();
			// without TransactionSettings the provider uses explicit, serializable transactions without timeout
			if (TransactionSettings == null) TransactionSettings = new ProjectConfigDataProviderAssemblyDataProviderTransactionSettings() { UseExplicitTransactions = true };
			// DataClasses and its Class array are both created so the class loop can run.
			if (DataClasses == null) DataClasses = new ProjectConfigDataProviderAssemblyDataProviderDataClasses();
			if (DataClasses.Class == null) DataClasses.Class = new tClass[0];
			foreach (tClass c in DataClasses.Class) c.AvoidNullReferences();
		}

		public Dictionary<string, string> GetExtraSettingsDictionary()
		{
			// A missing array gives an empty dictionary; duplicate or null keys make ToDictionary
			// throw.
			return (ExtraSettings ?? new ProjectConfigDataProviderAssemblyDataProviderExtraSetting[0]).ToDictionary(e => e.Key, e => e.Value);
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssemblyDataProviderParameters
	{
		private tParameterBase[] itemsField;
		private string parameterDbPrefixField;

		/// <summary>
		/// The element names select the concrete parameter type, as in
		/// ProjectConfigReportGroup.Items.
		/// </summary>
		[XmlElement("ParameterBoolean", typeof(tParameterBoolean))]
		[XmlElement("ParameterDate", typeof(tParameterDate))]
		[XmlElement("ParameterDateTime", typeof(tParameterDateTime))]
		[XmlElement("ParameterDecimal", typeof(tParameterDecimal))]
		[XmlElement("ParameterGuid", typeof(tParameterGuid))]
		[XmlElement("ParameterInt32", typeof(tParameterInt32))]
		[XmlElement("ParameterInt64", typeof(tParameterInt64))]
		[XmlElement("ParameterString", typeof(tParameterString))]
		public tParameterBase[] Items
		{
			get { return itemsField; }
			set { itemsField = value; }
		}

		[XmlAttribute]
		public string ParameterDbPrefix
		{
			get { return parameterDbPrefixField; }
			set { parameterDbPrefixField = value; }
		}

		public void AvoidNullReferences()
		{
			if (Items == null) Items = new tParameterBase[0];
			foreach (tParameterBase p in Items) p.AvoidNullReferences();
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssemblyDataProviderParameterValidation
	{
		private tSQLCommand validationCommandField;
		private tValueTranslationsValueTranslation[] valueTranslationsField;

		public tSQLCommand ValidationCommand
		{
			get { return validationCommandField; }
			set { validationCommandField = value; }
		}

		[XmlArrayItem("ValueTranslation", IsNullable = false)]
		public tValueTranslationsValueTranslation[] ValueTranslations
		{
			get { return valueTranslationsField; }
			set { valueTranslationsField = value; }
		}

		public void AvoidNullReferences()
		{
			// A missing command gets the defaults "$" and 30 seconds, but no SQL text.
			if (ValidationCommand == null) ValidationCommand = tSQLCommand.CreateDefault();
			if (ValueTranslations == null) ValueTranslations = new tValueTranslationsValueTranslation[0];
			foreach (tValueTranslationsValueTranslation vt in ValueTranslations) vt.AvoidNullReferences();
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssemblyDataProviderTransactionSettings
	{
		private bool useExplicitTransactionsField;
		private tIsolationLevel isolationLevelField;
		private int timeoutSecondsField;

		[XmlAttribute]
		public bool UseExplicitTransactions
		{
			get { return useExplicitTransactionsField; }
			set { useExplicitTransactionsField = value; }
		}

		[XmlAttribute]
		public tIsolationLevel IsolationLevel
		{
			get { return isolationLevelField; }
			set { isolationLevelField = value; }
		}

		[XmlAttribute]
		public int TimeoutSeconds
		{
			get { return timeoutSecondsField; }
			set { timeoutSecondsField = value; }
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssemblyDataProviderExtraSetting
	{
		private string keyField;
		private string valueField;

		[XmlAttribute]
		public string Key
		{
			get { return keyField; }
			set { keyField = value; }
		}

		[XmlAttribute]
		public string Value
		{
			get { return valueField; }
			set { valueField = value; }
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssemblyDataProviderDataClasses
	{
		private tClass[] classField;

		[XmlElement("Class")]
		public tClass[] Class
		{
			get { return classField; }
			set { classField = value; }
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tClass
	{
		private tClassSQL sQLField;
		/// <summary>
		/// Holds either property kind, told apart by element name; AvoidNullReferences dispatches
		/// on the runtime type.
		/// </summary>
		private object[] propertiesField;
		private tClass[] classField;
		private string nameField;
		private tMultiplicity multiplicityField;
		private string commentField;

		public tClassSQL SQL
		{
			get { return sQLField; }
			set { sQLField = value; }
		}

		[XmlArrayItem("ComputedProperty", typeof(tClassComputedProperty), IsNullable = false)]
		[XmlArrayItem("DataProperty", typeof(tClassDataProperty), IsNullable = false)]
		public object[] Properties
		{
			get { return propertiesField; }
			set { propertiesField = value; }
		}

		/// <summary>
		/// Nested classes make the model a tree, and AvoidNullReferences recurses into them.
		/// </summary>
		[XmlElement("Class")]
		public tClass[] Class
		{
			get { return classField; }
			set { classField = value; }
		}

		[XmlAttribute]
		public string Name
		{
			get { return nameField; }
			set { nameField = value; }
		}

		[XmlAttribute]
		public tMultiplicity Multiplicity
		{
			get { return multiplicityField; }
			set { multiplicityField = value; }
		}

		[XmlAttribute]
		public string Comment
		{
			get { return commentField; }
			set { commentField = value; }
		}

		public void AvoidNullReferences()
		{
			// SQL stays null when absent; only an existing one is filled.
			if (SQL != null) SQL.AvoidNullReferences();
			if (Properties == null) Properties = new object[0];
			foreach (object p in Properties)
			{
				if (p is tClassDataProperty) ((tClassDataProperty)p).AvoidNullReferences();
				if (p is tClassComputedProperty) ((tClassComputedProperty)p).AvoidNullReferences();
			}
			if (Class == null) Class = new tClass[0];
			foreach (tClass c in Class) c.AvoidNullReferences();
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tClassSQL
	{
		private tClassSQLMapParentColumnToParameter[] parameterMappingsField;
		private tSQLCommand commandField;
		private tClassSQLColumn[] columnsField;

		[XmlArrayItem("MapParentColumnToParameter", IsNullable = false)]
		public tClassSQLMapParentColumnToParameter[] ParameterMappings
		{
			get { return parameterMappingsField; }
			set { parameterMappingsField = value; }
		}

		public tSQLCommand Command
		{
			get { return commandField; }
			set { commandField = value; }
		}

		[XmlArrayItem("Column", IsNullable = false)]
		public tClassSQLColumn[] Columns
		{
			get { return columnsField; }
			set { columnsField = value; }
		}

		public void AvoidNullReferences()
		{
			if (ParameterMappings == null) ParameterMappings = new tClassSQLMapParentColumnToParameter[0];
			// A created command uses the same defaults as ParameterValidation.
			if (Command == null) Command = tSQLCommand.CreateDefault();
			if (Columns == null) Columns = new tClassSQLColumn[0];
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tClassSQLMapParentColumnToParameter
	{
		private int columnNumberField;
		private string parameterNameField;

		[XmlAttribute]
		public int ColumnNumber
		{
			get { return columnNumberField; }
			set { columnNumberField = value; }
		}

		[XmlAttribute]
		public string ParameterName
		{
			get { return parameterNameField; }
			set { parameterNameField = value; }
		}
	}

	#endregion

	#region Enums

	[Serializable]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public enum tLanguage
	{
		af, sq, ar, eu, bg, be, ca, zh, hr, cs, da, nl, en, et, fo, fa, fi, fr, gd, de,
		el, he, hi, hu, @is, id, it, ja, ko, lv, lt, mk, ms, mt, no, pl, pt, rm, ro, ru,
		sz, sr, sk, sl, sb, es, sx, sv, th, ts, tn, tr, uk, ur, ve, vi, xh, zu, ji,
	}

	[Serializable]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public enum tConnectionStringType
	{
		SqlClient,
		Devart,
		Firebird,
		MySQL,
	}

	[Serializable]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public enum tDataProviderAssemblyType
	{
		Generated,
		BuiltIn,
	}

	/// <summary>
	/// Item0: a single instance ("One", read by ProviderGeneratedBase); Item1: a list.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public enum tMultiplicity
	{
		/// <summary>
		/// XmlEnum stores One and ZeroOrMany in the file. Item0 is the zero value, so a tClass read
		/// without the attribute is One.
		/// </summary>
		[XmlEnum("One")]
		Item0,
		[XmlEnum("ZeroOrMany")]
		Item1,
	}

	/// <summary>
	/// Names of System.Transactions.IsolationLevel; the first is the provider's default.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public enum tIsolationLevel
	{
		/// <summary>
		/// First member with value zero: a TransactionSettings created in code, or read without the
		/// attribute, gets Serializable.
		/// </summary>
		Serializable,
		RepeatableRead,
		ReadCommitted,
		ReadUncommitted,
		Snapshot,
		Chaos,
		Unspecified,
	}

	#endregion
}
