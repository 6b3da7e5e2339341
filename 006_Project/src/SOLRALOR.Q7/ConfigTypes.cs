using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Schema;
using System.Reflection;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Globalization;
using SOLRALOR.Q7.Proj;
using System.IO.IsolatedStorage;
using System.Xml;

namespace SOLRALOR.Q7
{
	#region Config Classes

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tClassSQLColumn
	{
		private int numberField;
		private string nameField;
		private string cLRTypeField;
		private bool nullableField;

		[XmlAttribute]
		public int Number
		{
			get { return numberField; }
			set { numberField = value; }
		}

		[XmlAttribute]
		public string Name
		{
			get { return nameField; }
			set { nameField = value; }
		}

		[XmlAttribute]
		public string CLRType
		{
			get { return cLRTypeField; }
			set { cLRTypeField = value; }
		}

		[XmlAttribute]
		public bool Nullable
		{
			get { return nullableField; }
			set { nullableField = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tClassComputedProperty
	{
		private tValueTranslationsValueTranslation[] valueTranslationsField;
		private string nameField;
		private string basedOnField;

		[XmlArrayItem("ValueTranslation", IsNullable = false)]
		public tValueTranslationsValueTranslation[] ValueTranslations
		{
			get { return valueTranslationsField; }
			set { valueTranslationsField = value; }
		}

		[XmlAttribute]
		public string Name
		{
			get { return nameField; }
			set { nameField = value; }
		}

		[XmlAttribute]
		public string BasedOn
		{
			get { return basedOnField; }
			set { basedOnField = value; }
		}

		public void AvoidNullReferences()
		{
			if (ValueTranslations == null)
			{
				ValueTranslations = new tValueTranslationsValueTranslation[0];
				return;
			}
			foreach (tValueTranslationsValueTranslation vt in ValueTranslations)
			{
				vt.AvoidNullReferences();
			}
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tValueTranslationsValueTranslation
	{
		private tTitle[] textField;
		private string valueField;

		[XmlElement("Text")]
		public tTitle[] Text
		{
			get { return textField; }
			set { textField = value; }
		}

		[XmlAttribute]
		public string Value
		{
			get { return valueField; }
			set { valueField = value; }
		}

		public void AvoidNullReferences()
		{
			if (Text == null) Text = new tTitle[0];
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tClassDataProperty
	{
		private string nameField;
		private int columnNumberField;
		private bool nullableField;
		private bool primaryKeyField;

		public tClassDataProperty()
		{
			primaryKeyField = false;
		}

		[XmlAttribute]
		public string Name
		{
			get { return nameField; }
			set { nameField = value; }
		}

		[XmlAttribute]
		public int ColumnNumber
		{
			get { return columnNumberField; }
			set { columnNumberField = value; }
		}

		[XmlAttribute]
		public bool Nullable
		{
			get { return nullableField; }
			set { nullableField = value; }
		}

		[XmlAttribute]
		[DefaultValue(false)]
		public bool PrimaryKey
		{
			get { return primaryKeyField; }
			set { primaryKeyField = value; }
		}

		public void AvoidNullReferences()
		{ }
	}

	[Serializable]
	[XmlInclude(typeof(tParameterBoolean))]
	[XmlInclude(typeof(tParameterDecimal))]
	[XmlInclude(typeof(tParameterGuid))]
	[XmlInclude(typeof(tParameterDateTime))]
	[XmlInclude(typeof(tParameterDate))]
	[XmlInclude(typeof(tParameterInt64))]
	[XmlInclude(typeof(tParameterInt32))]
	[XmlInclude(typeof(tParameterString))]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public abstract class tParameterBase
	{
		private tTitle[] titlesField;
		private tTitle[] hintsField;
		private tParameterBaseProposals proposalsField;
		private string nameField;
		private bool nullableField;
		private bool isUIVisibleField;
		private double listBoxHeightFactorField;

		public tParameterBase()
		{
			nullableField = false;
			isUIVisibleField = true;
			listBoxHeightFactorField = 1d;
		}

		[XmlArrayItem("Title", IsNullable = false)]
		public tTitle[] Titles
		{
			get { return titlesField; }
			set { titlesField = value; }
		}

		[XmlArrayItem("Hint", IsNullable = false)]
		public tTitle[] Hints
		{
			get { return hintsField; }
			set { hintsField = value; }
		}

		public tParameterBaseProposals Proposals
		{
			get { return proposalsField; }
			set { proposalsField = value; }
		}

		[XmlAttribute]
		public string Name
		{
			get { return nameField; }
			set { nameField = value; }
		}

		[XmlAttribute]
		[DefaultValue(false)]
		public bool Nullable
		{
			get { return nullableField; }
			set { nullableField = value; }
		}

		[XmlAttribute]
		[DefaultValue(true)]
		public bool IsUIVisible
		{
			get { return isUIVisibleField; }
			set { isUIVisibleField = value; }
		}

		[XmlAttribute]
		[DefaultValue(1d)]
		public double ListBoxHeightFactor
		{
			get { return listBoxHeightFactorField; }
			set { listBoxHeightFactorField = value; }
		}

		public virtual void AvoidNullReferences()
		{
			if (Titles == null) Titles = new tTitle[0];
			if (Hints == null) Hints = new tTitle[0];
			if (Proposals != null) Proposals.AvoidNullReferences();
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tParameterBaseProposals
	{
		private object itemField;
		private bool allowMultiSelectField;
		private bool allowEnterOtherValueField;

		[XmlElement("Constants", typeof(tParameterBaseProposalsConstants))]
		[XmlElement("SQL", typeof(tParameterBaseProposalsSQL))]
		public object Item
		{
			get { return itemField; }
			set { itemField = value; }
		}

		[XmlAttribute]
		public bool AllowMultiSelect
		{
			get { return allowMultiSelectField; }
			set { allowMultiSelectField = value; }
		}

		[XmlAttribute]
		public bool AllowEnterOtherValue
		{
			get { return allowEnterOtherValueField; }
			set { allowEnterOtherValueField = value; }
		}

		public void AvoidNullReferences()
		{
			if (Item == null) return;
			if (Item is tParameterBaseProposalsConstants) { ((tParameterBaseProposalsConstants)Item).AvoidNullReferences(); return; }
			if (Item is tParameterBaseProposalsSQL) { ((tParameterBaseProposalsSQL)Item).AvoidNullReferences(); return; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tParameterBaseProposalsConstants
	{
		private tParameterBaseProposalsConstantsProposal[] proposalField;

		[XmlElement("Proposal")]
		public tParameterBaseProposalsConstantsProposal[] Proposal
		{
			get { return proposalField; }
			set { proposalField = value; }
		}

		public void AvoidNullReferences()
		{
			if (Proposal == null) { Proposal = new tParameterBaseProposalsConstantsProposal[0]; return; }
			foreach (tParameterBaseProposalsConstantsProposal p in Proposal) p.AvoidNullReferences();
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tParameterBaseProposalsConstantsProposal
	{
		private tTitle[] displayNamesField;
		private string paramValueField;

		[XmlArrayItem("DisplayName", IsNullable = false)]
		public tTitle[] DisplayNames
		{
			get { return displayNamesField; }
			set { displayNamesField = value; }
		}

		[XmlAttribute]
		public string ParamValue
		{
			get { return paramValueField; }
			set { paramValueField = value; }
		}

		public void AvoidNullReferences()
		{
			if (DisplayNames == null) DisplayNames = new tTitle[0];
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tParameterBaseProposalsSQL
	{
		private tParameterBaseProposalsSQLCommand commandField;

		public tParameterBaseProposalsSQLCommand Command
		{
			get { return commandField; }
			set { commandField = value; }
		}

		public void AvoidNullReferences()
		{
			if (Command == null)
			{
				Command = new tParameterBaseProposalsSQLCommand();
				Command.EscapeSequence = ProjectConfig.SQLCommand_EscapeSequence_Default;
				Command.TimeoutSeconds = ProjectConfig.SQLCommand_TimeoutSeconds_Default;
			}
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class tParameterBaseProposalsSQLCommand : tSQLCommand
	{
		private string dependsOnParametersField;

		[XmlAttribute]
		public string DependsOnParameters
		{
			get { return dependsOnParametersField; }
			set { dependsOnParametersField = value; }
		}

		public string[] DependsOnParametersArray
		{
			get
			{
				if (DependsOnParameters == null) return null;
				return DependsOnParameters.Split(',');
			}
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tParameterBoolean : tParameterBase
	{
		private bool defaultField;
		private bool defaultFieldSpecified;

		[XmlAttribute]
		public bool Default
		{
			get { return defaultField; }
			set { defaultField = value; }
		}

		[XmlIgnore]
		public bool DefaultSpecified
		{
			get { return defaultFieldSpecified; }
			set { defaultFieldSpecified = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tParameterDecimal : tParameterBase
	{
		private decimal defaultField;
		private bool defaultFieldSpecified;

		[XmlAttribute]
		public decimal Default
		{
			get { return defaultField; }
			set { defaultField = value; }
		}

		[XmlIgnore]
		public bool DefaultSpecified
		{
			get { return defaultFieldSpecified; }
			set { defaultFieldSpecified = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tParameterGuid : tParameterBase
	{
		private string defaultField;

		[XmlAttribute]
		public string Default
		{
			get { return defaultField; }
			set { defaultField = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tParameterDateTime : tParameterBase
	{
		private DateTime defaultField;
		private bool defaultFieldSpecified;

		[XmlAttribute]
		public DateTime Default
		{
			get { return defaultField; }
			set { defaultField = value; }
		}

		[XmlIgnore]
		public bool DefaultSpecified
		{
			get { return defaultFieldSpecified; }
			set { defaultFieldSpecified = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tParameterDate : tParameterBase
	{
		private DateTime defaultField;
		private bool defaultFieldSpecified;

		[XmlAttribute(DataType = "date")]
		public DateTime Default
		{
			get { return defaultField; }
			set { defaultField = value; }
		}

		[XmlIgnore]
		public bool DefaultSpecified
		{
			get { return defaultFieldSpecified; }
			set { defaultFieldSpecified = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tParameterInt64 : tParameterBase
	{
		private long defaultField;
		private bool defaultFieldSpecified;

		[XmlAttribute]
		public long Default
		{
			get { return defaultField; }
			set { defaultField = value; }
		}

		[XmlIgnore]
		public bool DefaultSpecified
		{
			get { return defaultFieldSpecified; }
			set { defaultFieldSpecified = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tParameterInt32 : tParameterBase
	{
		private int defaultField;
		private bool defaultFieldSpecified;

		[XmlAttribute]
		public int Default
		{
			get { return defaultField; }
			set { defaultField = value; }
		}

		[XmlIgnore]
		public bool DefaultSpecified
		{
			get { return defaultFieldSpecified; }
			set { defaultFieldSpecified = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:CalmetroProj_V1")]
	public class tParameterString : tParameterBase
	{
		private int maxInputLenField;
		private bool turnEmptyOrWhitespaceToNullField;
		private string defaultField;

		public tParameterString()
		{
			turnEmptyOrWhitespaceToNullField = false;
		}

		[XmlAttribute]
		public int MaxInputLen
		{
			get { return maxInputLenField; }
			set { maxInputLenField = value; }
		}

		[XmlAttribute]
		[DefaultValue(false)]
		public bool TurnEmptyOrWhitespaceToNull
		{
			get { return turnEmptyOrWhitespaceToNullField; }
			set { turnEmptyOrWhitespaceToNullField = value; }
		}

		[XmlAttribute]
		public string Default
		{
			get { return defaultField; }
			set { defaultField = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigConnectionProfile
	{
		private string nameField;
		private string commentField;

		[XmlAttribute]
		public string Name
		{
			get { return nameField; }
			set { nameField = value; }
		}

		[XmlAttribute]
		public string Comment
		{
			get { return commentField; }
			set { commentField = value; }
		}

		[XmlIgnore]
		public bool IsCurrent { set; get; }
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigConnectionString
	{
		private ProjectConfigConnectionStringValue[] valueField;
		private string nameField;
		private tConnectionStringType typeField;
		private string commentField;

		[XmlElement("Value")]
		public ProjectConfigConnectionStringValue[] Value
		{
			get { return valueField; }
			set { valueField = value; }
		}

		[XmlAttribute]
		public string Name
		{
			get { return nameField; }
			set { nameField = value; }
		}

		[XmlAttribute]
		public tConnectionStringType Type
		{
			get { return typeField; }
			set { typeField = value; }
		}

		[XmlAttribute]
		public string Comment
		{
			get { return commentField; }
			set { commentField = value; }
		}

		public void AvoidNullReferences()
		{
			if (Value == null) Value = new ProjectConfigConnectionStringValue[0];
		}

	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigConnectionStringValue
	{
		private string profileField;
		private tLanguage languageSpecificField;
		private bool languageSpecificFieldSpecified;
		private string valueField;

		[XmlAttribute]
		public string Profile
		{
			get { return profileField; }
			set { profileField = value; }
		}

		[XmlAttribute]
		public tLanguage LanguageSpecific
		{
			get { return languageSpecificField; }
			set { languageSpecificField = value; }
		}

		[XmlIgnore]
		public bool LanguageSpecificSpecified
		{
			get { return languageSpecificFieldSpecified; }
			set { languageSpecificFieldSpecified = value; }
		}

		[XmlText]
		public string Value
		{
			get { return valueField; }
			set { valueField = value; }
		}

		[XmlIgnore]
		public string ValueEx
		{
			set
			{
				if (!String.IsNullOrEmpty(value))
				{
					byte[] cb = Encoding.UTF8.GetBytes(value);
					using (MemoryStream msPlainText = new MemoryStream())
					{
						using (Rijndael rm = GetRijndael(this.GetType().FullName))
						{
							using (CryptoStream csEncrypt = new CryptoStream(msPlainText, rm.CreateEncryptor(), CryptoStreamMode.Write))
							{
								csEncrypt.Write(cb, 0, cb.Length);
								csEncrypt.Close();
								cb = msPlainText.ToArray();
								value = BitConverter.ToString(cb);
							}
						}
					}
				}
				Value = value;
			}
			get
			{
				string s = Value;
				if (!String.IsNullOrEmpty(s))
				{
					string[] ss = s.Split('-');
					byte[] cb = new byte[ss.Length];
					bool parsable = true;
					for (int i = 0; i < ss.Length; i++)
					{
						if (!Byte.TryParse(ss[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out cb[i]))
						{
							parsable = false;
							break;
						}
					}
					if (parsable)
					{
						using (MemoryStream msDecrypted = new MemoryStream())
						{
							using (Rijndael rm = GetRijndael(this.GetType().FullName))
							{
								using (CryptoStream csDecrypt = new CryptoStream(msDecrypted, rm.CreateDecryptor(), CryptoStreamMode.Write))
								{
									csDecrypt.Write(cb, 0, cb.Length);
									csDecrypt.Close();
								}
							}
							cb = msDecrypted.ToArray();
						}
						s = System.Text.Encoding.UTF8.GetString(cb);
					}
				}
				return s;
			}
		}

		static Rijndael GetRijndael(string className)
		{
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(className,
				System.Text.Encoding.UTF8.GetBytes(System.Reflection.MethodInfo.GetCurrentMethod().Name));
			Rijndael rm = Rijndael.Create();
			rm.Key = pdb.GetBytes(32);
			rm.IV = pdb.GetBytes(16);
			return rm;
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssembly
	{
		private ProjectConfigDataProviderAssemblyConnectionStringReference[] connectionStringReferencesField;
		private ProjectConfigDataProviderAssemblyReference[] assemblyReferencesField;
		private ProjectConfigDataProviderAssemblyDataProvider[] dataProviderField;
		private string internalNameField;
		private string assemblyNameField;
		private tDataProviderAssemblyType assemblyTypeField;
		private bool needRecompileField;
		private string commentField;

		[XmlIgnore]
		public string SubstFolderName = Project.GuidToString4FileName(Guid.NewGuid());

		public ProjectConfigDataProviderAssembly()
		{
			needRecompileField = false;
		}

		[XmlArrayItem("ConnectionStringReference", IsNullable = false)]
		public ProjectConfigDataProviderAssemblyConnectionStringReference[] ConnectionStringReferences
		{
			get { return connectionStringReferencesField; }
			set { connectionStringReferencesField = value; }
		}

		[XmlArrayItem("Reference", IsNullable = false)]
		public ProjectConfigDataProviderAssemblyReference[] AssemblyReferences
		{
			get { return assemblyReferencesField; }
			set { assemblyReferencesField = value; }
		}

		[XmlElement("DataProvider")]
		public ProjectConfigDataProviderAssemblyDataProvider[] DataProvider
		{
			get { return dataProviderField; }
			set { dataProviderField = value; }
		}

		[XmlAttribute]
		public string InternalName
		{
			get { return internalNameField; }
			set { internalNameField = value; }
		}

		[XmlAttribute]
		public string AssemblyName
		{
			get { return assemblyNameField; }
			set { assemblyNameField = value; }
		}

		[XmlAttribute]
		public tDataProviderAssemblyType AssemblyType
		{
			get { return assemblyTypeField; }
			set { assemblyTypeField = value; }
		}

		[XmlAttribute]
		[DefaultValue(false)]
		public bool NeedRecompile
		{
			get { return needRecompileField; }
			set { needRecompileField = value; }
		}

		[XmlAttribute]
		public string Comment
		{
			get { return commentField; }
			set { commentField = value; }
		}

		public void AvoidNullReferences()
		{
			if (ConnectionStringReferences == null) ConnectionStringReferences = new ProjectConfigDataProviderAssemblyConnectionStringReference[0];
			if (AssemblyReferences == null) AssemblyReferences = new ProjectConfigDataProviderAssemblyReference[0];
			if (DataProvider == null) { DataProvider = new ProjectConfigDataProviderAssemblyDataProvider[0]; return; }
			foreach (ProjectConfigDataProviderAssemblyDataProvider dp in DataProvider) dp.AvoidNullReferences(this);
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssemblyConnectionStringReference
	{
		private string connectionStringNameField;

		[XmlAttribute]
		public string ConnectionStringName
		{
			get { return connectionStringNameField; }
			set { connectionStringNameField = value; }
		}
	}

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "urn:CalmetroProj_V1")]
	public class ProjectConfigDataProviderAssemblyReference
	{
		private string includeField;

		[XmlAttribute]
		public string Include
		{
			get { return includeField; }
			set { includeField = value; }
		}
	}

	#endregion
}
