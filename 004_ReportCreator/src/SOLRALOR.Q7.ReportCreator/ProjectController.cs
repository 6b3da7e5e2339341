/*
 * Wraps a loaded or new project configuration for editing: ProjectConfig holds plain arrays, and
 * the class keeps UI wrapper lists beside them in the same order. Every add, move or remove copies
 * the array to a list, changes it, writes it back with ToArray, makes the matching change in the
 * wrapper list at the same index, and then calls SetDirty. Instances come only from the static
 * LoadProject and NewProject factories, because the constructor is private. Both factories fill
 * ProjectConfig before InitUISupport builds the wrappers. Saving zips the configuration XML, each
 * data provider's directory and the Reports directory into a temporary file, then copies that file
 * over the open project file and clears the dirty flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SOLRALOR.Q7.Base;
using SOLRALOR.Q7.Factory;
using SOLRALOR.Q7.ReportCreator.Properties;
using Ionic.Zip;
using Microsoft.Win32.SafeHandles;

namespace SOLRALOR.Q7.ReportCreator
{
	internal class ProjectController : Project, IUIGeneral
	{
		#region UIProjectConfig*

		/// <summary>
		/// Wrapper lists that must stay in the same order as the matching ProjectConfig arrays,
		/// because the move methods read an index from one and use it on the other.
		/// </summary>
		private List<UIProjectConfigLanguage> uiProjectConfigLanguages;
		private List<UIProjectConfigConnectionProfile> uiProjectConfigConnectionProfiles;
		private List<UIProjectConfigConnectionString> uiProjectConfigConnectionStrings;

		#endregion

		/// <summary>
		/// One wrapper per entry of ProjectConfig.DataProviders: UIAssemblyGen for generated
		/// assemblies and UIAssemblyCust for all others.
		/// </summary>
		private List<UIAssemblyBase> uiAssemblyBases;
		private List<UIReportGroup> uiReportGroups;

		#region Flags

		/// <summary>
		/// Changed only through SetDirty, so that DirtyChanged fires on each real transition and at
		/// no other time.
		/// </summary>
		private bool dirty;
		/// <summary>
		/// Set in the constructor to a pattern that needs a leading ASCII letter followed by up to
		/// 49 letters, digits or underscores, so valid names are 1 to 50 characters long.
		/// </summary>
		private Regex regexNaming;
		/// <summary>
		/// Set in the constructor to a pattern that accepts 1 to 45 characters from its character
		/// class followed by a .repx extension in any letter case.
		/// </summary>
		private Regex regexRepxFileNaming;
		private ReservedWords reservedWords;

		#endregion

		#region UI external stuff

		#region General

		string IUIGeneral.ProjectFilePath
		{
			// Falls back to a placeholder message while no project file stream exists or the
			// stream has no name, as it does for a project that has never been saved.
			get => projectFileStream == null || string.IsNullOrEmpty(projectFileStream.Name) ? messages.MsgUnspecifiedProjectFilePath : projectFileStream.Name;
		}


		string IUIGeneral.ProjectFileName
		{
			get => projectFileStream == null || string.IsNullOrEmpty(projectFileStream.Name) ? messages.MsgUnspecifiedProjectFileName : Path.GetFileName(projectFileStream.Name);
		}

		/// <summary>
		/// True only when the project is bound to a named file stream, which SaveProject requires.
		/// </summary>
		bool IUIGeneral.HasProjectFileName
		{
			get => projectFileStream != null && !string.IsNullOrEmpty(projectFileStream.Name);
		}

		/// <summary>
		/// Project notes (remarks) with undefined line termination style and not HTML encoded.
		/// </summary>
		string IUIGeneral.Notes
		{
			get => ProjectConfig.Notes;
			set
			{
				// Whitespace-only text is turned into null, so clearing the notes of a project
				// that has none sets no dirty flag. For example, "   " becomes null, equals the
				// stored null, and SetDirty is skipped.
				if (string.IsNullOrWhiteSpace(value)) value = null;
				if (ProjectConfig.Notes != value)
				{
					ProjectConfig.Notes = value;
					SetDirty();
				}
			}
		}

		MessageContainer IUIGeneral.Messages => messages;

		#endregion

		#region ProjectConfigLanguage

		IEnumerable<UIProjectConfigLanguage> IUIGeneral.ProjectConfigLanguages => uiProjectConfigLanguages;

		/// <summary>
		/// <para>Add all new element to last position of ProjectConfig.Languages and updates ProjectConfig.Languages</para>
		/// <para>Make new element part of uiLanguages</para>
		/// <para>Set IsDirty() if adding is successfull</para>
		/// <para>If the language already exists, an exception of System.ArgumentException will be thrown.</para>
		/// </summary>
		/// <param name="languageId"></param>
		/// <returns></returns>
		UIProjectConfigLanguage IUIGeneral.ProjectConfigLanguageAddNew(tLanguage languageId)
		{
			// The check runs against the wrapper list, which mirrors ProjectConfig.Languages one
			// for one.
			if (uiProjectConfigLanguages.Any(p => p.LanguageId == languageId)) throw new ArgumentException(messages.MsgAddingDuplicateKeyNotAllowed);
			var result = new ProjectConfigLanguage() { Id = languageId, ProjectTitle = messages.MsgNewProjectTitle };
			// The configuration stores an array, so a new element is appended by copying to a list
			// and assigning a new array.
			var list = ProjectConfig.Languages.ToList();
			list.Add(result);
			ProjectConfig.Languages = list.ToArray();
			var uipcl = new UIProjectConfigLanguage(this, result);
			uiProjectConfigLanguages.Add(uipcl);
			SetDirty();
			return uipcl;
		}

		/// <summary>
		/// <para>Change the positions of the object in ProjectConfig.Languages and uiLanguage. View gets updates, when project gets reloaded.</para>
		/// <para>Set IsDirty() if moving is successfull</para>
		/// <para>If the list holds only one object or the position does not change, nothing will happen; an invalid position is clamped to the list bounds.</para>
		/// </summary>
		/// <param name="uipcl"></param>
		/// <param name="newPosition"></param>
		void IUIGeneral.ProjectConfigLanguageMove(UIProjectConfigLanguage uipcl, int newPosition)
		{
			if(!uiProjectConfigLanguages.Contains(uipcl)) throw new ArgumentException("Object not contained in list", "uipcl");
			// Clamps the target into the valid index range. With 3 languages, 7 becomes 2 and -1
			// becomes 0.
			newPosition = Math.Min(Math.Max(newPosition, 0), uiProjectConfigLanguages.Count - 1);
			if (uiProjectConfigLanguages.Count > 1)
			{
				int oldPosition;
				// The index found in the wrapper list is used on ProjectConfig.Languages as well,
				// which works only while both lists share the same order.
				if ((oldPosition = uiProjectConfigLanguages.IndexOf(uipcl)) != newPosition)
				{
					var list = ProjectConfig.Languages.ToList();
					var pcl = list[oldPosition];
					list.RemoveAt(oldPosition);
					list.Insert(newPosition, pcl);
					ProjectConfig.Languages = list.ToArray();

					uiProjectConfigLanguages.RemoveAt(oldPosition);
					uiProjectConfigLanguages.Insert(newPosition, uipcl);

					SetDirty();
				}
			}
		}

		/// <summary>
		/// <para>Removes the element from ProjectConfig.Languages and updates ProjectConfig.Languages</para>
		/// <para>Delete the element from uiLanguages</para>
		/// <para>Set IsDirty() if removing is successfull</para>
		/// <para>If the object is the last one in the list, an exception of System.ApplicationException will be thrown.</para>
		/// </summary>
		/// <returns></returns>
		void IUIGeneral.ProjectConfigLanguageRemove(UIProjectConfigLanguage uipcl)
		{
			if (!uiProjectConfigLanguages.Contains(uipcl)) throw new ArgumentException("Object not contained in list", "uipcl");
			// A project must keep at least one language, so removing the only one is refused
			// before anything changes.
			if (uiProjectConfigLanguages.Count == 1) throw new ApplicationException(messages.MsgCannotRemoveLastLanguageKey);

			ProjectConfig.Languages = ProjectConfig.Languages.Where(pcl => pcl.Id != uipcl.LanguageId).ToArray();
			uiProjectConfigLanguages.Remove(uipcl);
			// If the removed language was the current one, the first remaining language takes its
			// place, so a current language remains.
			if (uipcl.IsCurrent)
			{
				uiProjectConfigLanguages.First().IsCurrent = true;
			}

			// Remove all language_versions of the removed language
			var firstLanguageId = uiProjectConfigLanguages.First().LanguageId;
			var removed_language_id = uipcl.LanguageId;
			foreach (var cs in ProjectConfig.ConnectionStrings)
			{
				// Values that are not language-specific are kept; only those tied to the removed
				// language are dropped from the configuration.
				cs.Value = cs.Value.Where(v => !v.LanguageSpecificSpecified || v.LanguageSpecific != removed_language_id).ToArray();
			}
			// The matching pairs are copied with ToList before the loop, because each removal
			// changes the Values collection being searched.
			foreach (var c in uiProjectConfigConnectionStrings.SelectMany(uics => uics.Values, (uics, uicsv) => new {uics, uicsv}).Where(c => c.uicsv.LanguageSpecificId == removed_language_id).Select(c => new {c.uics, c.uicsv}).ToList())
			{
				c.uics.ProjectConfigConnectionStringValueRemove(c.uicsv, null);
			}

			// remove deleted language-type from title and set first one to actual/default language if language was deleted
			// in each dataprovider
			foreach (ProjectConfigDataProviderAssemblyDataProvider dp in (from dp1 in ProjectConfig.DataProviders from dp2 in dp1.DataProvider select dp2))
			{
				if (dp.Parameters != null)
				{
					foreach (tParameterBase parameter in dp.Parameters.Items)
					{
						parameter.Titles = parameter.Titles.Where(t => t.Language != removed_language_id).ToArray();
						// If all of a parameter's titles were in the removed language, a single
						// title in the first remaining language is put back, using the parameter
						// name as text.
						if (parameter.Titles.Length == 0)
						{
							parameter.Titles = new[] { new tTitle { Language = firstLanguageId, Text = parameter.Name } };

						}
						parameter.Hints = parameter.Hints.Where(t => t.Language != removed_language_id).ToArray();
						if (parameter.Proposals != null)
						{
							// Only constant proposal lists carry display names; the pattern case
							// handles just that type and leaves every other proposal kind
							// untouched.
							switch (parameter.Proposals.Item as tParameterBaseProposalsConstants)
							{
								case var c when c != null:
									{
										foreach (tParameterBaseProposalsConstantsProposal pp in c.Proposal.Where(p => p.DisplayNames != null))
										{
											pp.DisplayNames = pp.DisplayNames.Where(dn => dn.Language != removed_language_id).ToArray();
										}
									}
									break;
							}
						}
					}
				}

				var allClasses = new List<tClass>();
				// Declared as null first so that the lambda can call itself recursively. It
				// collects each class and all of its nested classes depth-first into allClasses.
				Action<tClass> addWithChildClasses = null;
				addWithChildClasses = new Action<tClass>(cl =>
					{
						allClasses.Add(cl);
						if (cl.Class != null)
						{
							foreach (tClass cl2 in cl.Class)
							{
								addWithChildClasses(cl2);
							}
						}

					}
				);
				foreach (tClass cl in dp.DataClasses.Class)
				{
					addWithChildClasses(cl);
				}

				foreach (tClass cl in allClasses)
				{
					// Only computed properties carry value translations, so all other property
					// kinds are skipped.
					foreach (tValueTranslationsValueTranslation valueTranslation in cl.Properties.OfType<tClassComputedProperty>().SelectMany(cp => cp.ValueTranslations))
					{
						valueTranslation.Text = valueTranslation.Text.Where(t => t.Language != removed_language_id).ToArray();

						if (valueTranslation.Text.Length == 0)
						{
							// When no translation text is left, the raw value (or an empty string)
							// becomes the text in the first remaining language.
							valueTranslation.Text = new[] { new tTitle { Language = firstLanguageId, Text = valueTranslation.Value ?? string.Empty } };
						}
					}
				}
			}

			// Reports is checked for null here, unlike the arrays used above.
			if (ProjectConfig.Reports != null)
			{
				foreach (ProjectConfigReportGroup reportGroup in ProjectConfig.Reports)
				{
					reportGroup.Titles = reportGroup.Titles.Where(t => t.Language != removed_language_id).ToArray();

					if (reportGroup.Titles.Length == 0)
					{
						// An emptied report group title falls back to the group's comment.
						reportGroup.Titles = new[] { new tTitle { Language = firstLanguageId, Text = reportGroup.Comment ?? string.Empty } };
					}

					foreach (tReportBase report in reportGroup.Items.OfType<tReportBase>())
					{
						report.Titles = report.Titles.Where(t => t.Language != removed_language_id).ToArray();

						if (report.Titles.Length == 0)
						{
							// An emptied report title falls back to the placeholder message,
							// because a report has no name to reuse.
							report.Titles = new[] { new tTitle { Language = firstLanguageId, Text = messages.MsgEnterTextHere } };
						}
					}
				}
			}

			SetDirty();
		}

		string IUIGeneral.GetLanguageNameById(tLanguage languageId) => langAbbrevDic[languageId.ToString()];

		tLanguage IUIGeneral.GetLanguageIdByName(string languageName) => (tLanguage)Enum.Parse(typeof(tLanguage), langWordDic[languageName]);

		/// <summary>
		/// Returns de when no language wrapper is marked current.
		/// </summary>
		tLanguage IUIGeneral.GetCurrentLanguageId() => uiProjectConfigLanguages.FirstOrDefault(uipcl => uipcl.IsCurrent)?.LanguageId ?? tLanguage.de;

		#endregion

		#region ProjectConfigConnectionProfile

		IEnumerable<UIProjectConfigConnectionProfile> IUIGeneral.ProjectConfigConnectionProfiles => uiProjectConfigConnectionProfiles;

		/// <summary>
		/// <para>Add all new element to last position of ProjectConfig.ConnectionProfiles and updates ProjectConfig.ConnectionProfiles</para>
		/// <para>Make new element part of uiProjectConfigConnectionProfiles</para>
		/// <para>Set IsDirty() if adding is successfull</para>
		/// <para>If the profilename is specified and already exists, an exception of System.ArgumentException will be thrown.</para>
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		UIProjectConfigConnectionProfile IUIGeneral.ProjectConfigConnectionProfileAddNew(string name)
		{
			if (name == null)
			{
				// Tries NewProfile, then NewProfile1, NewProfile2 and so on. If NewProfile and
				// NewProfile1 already exist, the loop stops at i = 2 and uses NewProfile2.
				for (int i = 0;; i++)
				{
					name = "NewProfile";
					if (i > 0)
					{
						name += i.ToString();
					}
					if (!uiProjectConfigConnectionProfiles.Any(p => p.Name == name)) break;
				}
			}
			else
			{
				if (uiProjectConfigConnectionProfiles.Any(p => p.Name == name))
				{
					throw new ArgumentException(messages.MsgAddingDuplicateKeyNotAllowed);
				}
			}
			// Both generated and caller-given names must match the naming pattern; C# keywords are
			// allowed here.
			VerifyNamingPattern(name, true);
			var result = new ProjectConfigConnectionProfile { Name = name };
			var list = ProjectConfig.ConnectionProfiles.ToList();
			list.Add(result);
			ProjectConfig.ConnectionProfiles = list.ToArray();
			var uicp = new UIProjectConfigConnectionProfile(this, result);
			uiProjectConfigConnectionProfiles.Add(uicp);
			SetDirty();
			return uicp;
		}


		/// <summary>
		/// <para>Change the positions of the object in ProjectConfig.ConnectionProfiles and uiConnectionProfile. View gets updates, when project gets reloaded.</para>
		/// <para>Set IsDirty() if moving is successfull</para>
		/// <para>If the list holds only one object or the position does not change, nothing will happen; an invalid position is clamped to the list bounds.</para>
		/// </summary>
		/// <param name="uiconnp"></param>
		/// <param name="newPosition"></param>
		void IUIGeneral.ProjectConfigConnectionProfileMove(UIProjectConfigConnectionProfile uiconnp, int newPosition)
		{
			if (!uiProjectConfigConnectionProfiles.Contains(uiconnp)) throw new ArgumentException("Object not contained in list", "uiconnp");
			newPosition = Math.Min(Math.Max(newPosition, 0), uiProjectConfigConnectionProfiles.Count - 1);
			if (uiProjectConfigConnectionProfiles.Count > 1)
			{
				int oldPosition;
				if ((oldPosition = uiProjectConfigConnectionProfiles.IndexOf(uiconnp)) != newPosition)
				{
					var list = ProjectConfig.ConnectionProfiles.ToList();
					var connectionProfile = list[oldPosition];
					list.RemoveAt(oldPosition);
					list.Insert(newPosition, connectionProfile);
					ProjectConfig.ConnectionProfiles = list.ToArray();

					uiProjectConfigConnectionProfiles.RemoveAt(oldPosition);
					uiProjectConfigConnectionProfiles.Insert(newPosition, uiconnp);

					SetDirty();
				}
			}
		}

		/// <summary>
		/// <para>Removes the element from ProjectConfig.ConnectionProfiles and updates ProjectConfig.ConnectionProfiles</para>
		/// <para>Removes all its strings references from ProjectConfig.ConnectionStrings</para>
		/// <para>Delete the element from uiProjectConfigConnectionProfiles</para> 
		/// <para>Set IsDirty() if removing is successfull</para>
		/// <para>If the object is the last one in the list, an exception of System.ApplicationException will be thrown.</para>
		/// </summary>
		/// <returns></returns>
		bool IUIGeneral.ProjectConfigConnectionProfileRemove(UIProjectConfigConnectionProfile uiconnp)
		{
			if (!uiProjectConfigConnectionProfiles.Contains(uiconnp)) throw new ArgumentException("Object not contained in list", "uiconnp");
			if (uiProjectConfigConnectionProfiles.Count == 1) throw new ApplicationException(messages.MsgCannotRemoveLastConnectionProfile);
			var result = false;
			// Records whether any connection string value refers to this profile, which decides
			// both the confirmation text and whether a cascade delete is needed.
			var refAllConnsUsingProfile = ProjectConfig.ConnectionStrings.Any(cs => cs.Value.Any(v => v.Profile == uiconnp.Name));
			// The callback reports the user's answer through result. If it is false, nothing
			// changes and false is returned.
			confirmCallback.Invoke(refAllConnsUsingProfile ? messages.MsgQConfirmCascadeDeleteConnectionStringValue : messages.MsgQConfirmDelete, out result);
			if (result)
			{
				if (refAllConnsUsingProfile)
				{
					foreach (var cs in ProjectConfig.ConnectionStrings)
					{
						cs.Value = cs.Value.Where(v => v.Profile != uiconnp.Name).ToArray();
					}
					// Materialized with ToList because removing values changes the collections
					// being enumerated.
					foreach (var x in uiProjectConfigConnectionStrings.SelectMany(uics => uics.Values, (uics, uicsv) => new { uics, uicsv })
																		.Where(c => c.uicsv.Profile == uiconnp.Name)
																		.Select(c => new { c.uics, c.uicsv }).ToList()) {
						x.uics.ProjectConfigConnectionStringValueRemove(x.uicsv, null);
					}
				}
				// Profiles are matched by name, so the entry removed from ProjectConfig is the one
				// with the wrapper's name.
				ProjectConfig.ConnectionProfiles = ProjectConfig.ConnectionProfiles.Where(connp => connp.Name != uiconnp.Name).ToArray();
				uiProjectConfigConnectionProfiles.Remove(uiconnp);
				// Keeps a current profile after the current one is removed, as the language
				// removal does.
				if (uiconnp.IsCurrent)
				{
					uiProjectConfigConnectionProfiles.First().IsCurrent = true;
				}
				SetDirty();
			}
			return result;
		}

		#endregion

		#region ProjectConfigConnectionString

		IEnumerable<UIProjectConfigConnectionString> IUIGeneral.ProjectConfigConnectionStrings => uiProjectConfigConnectionStrings;

		/// <summary>
		/// <para>Add all new element to last position of ProjectConfig.ConnectionStrings and updates ProjectConfig.ConnectionStrings</para>
		/// <para>Make new element part of uiProjectConfigConnectionStrings</para>
		/// <para>Set IsDirty() if adding is successfull</para>
		/// <para>If the name is specified and already exists, an exception of System.ArgumentException will be thrown.</para>
		/// </summary>
		/// <param name="name"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		UIProjectConfigConnectionString IUIGeneral.ProjectConfigConnectionStringAddNew(string name, tConnectionStringType type)
		{
			if (name == null)
			{
				// Generates NewConnection, NewConnection1, NewConnection2 and so on until a name
				// is free, in the same way as the profile names.
				for (int i = 0;; i++)
				{
					name = "NewConnection";
					if (i > 0)
					{
						name += i.ToString();
					}
					if (!uiProjectConfigConnectionStrings.Any(c => c.Name == name)) break;
				}
			}
			else
			{
				if (uiProjectConfigConnectionStrings.Any(c => c.Name == name))
				{
					throw new ArgumentException(messages.MsgAddingDuplicateKeyNotAllowed);
				}
			}
			VerifyNamingPattern(name, true);
			// A new connection string starts with no values; values are added later per profile.
			var result = new ProjectConfigConnectionString { Name = name, Type = type, Value = new ProjectConfigConnectionStringValue[]{} };
			var list = ProjectConfig.ConnectionStrings.ToList();
			list.Add(result);
			ProjectConfig.ConnectionStrings = list.ToArray();
			var uics = new UIProjectConfigConnectionString(this, result);
			uiProjectConfigConnectionStrings.Add(uics);

			SetDirty();
			return uics;
		}

		/// <summary>
		/// <para>Removes the object from ProjectConfig.ConnectionStrings</para>
		/// <para>Changes the state of IsDirty()</para>
		/// <para>If a data provider references this object, an exception of System.ApplicationException will be thrown.</para>
		/// </summary>
		/// <param name="uics"></param>
		/// <returns></returns>
		bool IUIGeneral.ProjectConfigConnectionStringRemove(UIProjectConfigConnectionString uics)
		{
			if (!uiProjectConfigConnectionStrings.Contains(uics)) throw new ArgumentException("Object not contained in list", "uics");
			// A connection string that any data provider assembly references by name cannot be
			// removed; this is checked before the user is asked.
			if (ProjectConfig.DataProviders.Any(dpa => dpa.ConnectionStringReferences.Any(c => c.ConnectionStringName == uics.Name))) {
				throw new ApplicationException(messages.MsgCannotRemoveConnectionStringInUse);
			}
			var result = false;
			confirmCallback.Invoke(messages.MsgQConfirmDelete, out result);
			if (result)
			{
				// Iterates over a copy because each call removes an entry from uics.Values.
				foreach (UIProjectConfigConnectionStringValue uicsv in uics.Values.ToList()) { 
					uics.ProjectConfigConnectionStringValueRemove(uicsv, null);
				}
				ProjectConfig.ConnectionStrings = ProjectConfig.ConnectionStrings.Where(cs => cs.Name != uics.Name).ToArray();
				uiProjectConfigConnectionStrings.Remove(uics);
				SetDirty();
			}
			return result;
		}

		#endregion

		#region Assemblies

		IList<UIAssemblyBase> IUIGeneral.GetUIAssemblies() => new System.Collections.ObjectModel.ReadOnlyCollection<UIAssemblyBase>(uiAssemblyBases);

		UIAssemblyGen IUIGeneral.AssemblyGenAddNew(string internalAndAssemblyName, string connectionStringName, string comment)
		{
			// The name is used both as the internal name and as the file name, so Sales produces
			// Sales.dll.
			VerifyNamingPattern(internalAndAssemblyName, true);
			if (!ProjectConfig.ConnectionStrings.Any(cs => cs.Name == connectionStringName)) {
				throw new ArgumentException(messages.MsgConnectionStringIsNotDefined);
			}
			// Uniqueness is checked case-insensitively, so sales clashes with an existing Sales.
			if (ProjectConfig.DataProviders.Any(dp => dp.InternalName.Equals(internalAndAssemblyName, StringComparison.InvariantCultureIgnoreCase))) {
				throw new ArgumentException(messages.MsgNameMustBeUnique);
			}
			var list = ProjectConfig.DataProviders.ToList();
			// A generated assembly starts with NeedRecompile set and references only the given
			// connection string.
			var projectConfigDataProviderAssembly = new ProjectConfigDataProviderAssembly()
			{
				InternalName = internalAndAssemblyName,
				AssemblyName = internalAndAssemblyName + ".dll",
				AssemblyType = tDataProviderAssemblyType.Generated,
				NeedRecompile = true,
				ConnectionStringReferences = new[]
				{
					new ProjectConfigDataProviderAssemblyConnectionStringReference()
					{
						ConnectionStringName = connectionStringName
					}
				},
				Comment = comment
			};
			projectConfigDataProviderAssembly.AvoidNullReferences();
			list.Add(projectConfigDataProviderAssembly);
			this.ProjectConfig.DataProviders = list.ToArray();

			var assemblyDir = Path.Combine(TempProjectDirectory, "DataProviders", projectConfigDataProviderAssembly.InternalName);

			// The assembly's files live under TempProjectDirectory/DataProviders;
			// SaveProjectToStream later zips this directory.
			var assemblyInformation = new AssemblyInformation(projectConfigDataProviderAssembly, TempProjectDirectory, "DataProviders", true);
			if (!Directory.Exists(assemblyDir))
			{
				Directory.CreateDirectory(assemblyInformation.AssemblyDirectory);
			}
			// assemblyInfo is keyed by the configuration object. SaveProjectToStream looks up
			// every data provider there, so each added provider needs an entry.
			this.assemblyInfo.Add(projectConfigDataProviderAssembly, assemblyInformation);

			var uiAssemblyGen = new UIAssemblyGen(this, projectConfigDataProviderAssembly);
			uiAssemblyBases.Add(uiAssemblyGen);
			SetDirty();
			return uiAssemblyGen;
		}

		void IUIGeneral.AssemblyGenRemove(UIAssemblyGen uiAssemblyGen)
		{
			// An assembly still in use cannot be removed.
			if (uiAssemblyGen.IsInUse()) throw new InvalidOperationException("Assembly is in use");
			var list = ProjectConfig.DataProviders.ToList();
			list.Remove(uiAssemblyGen.projectConfigDataProviderAssembly);
			this.ProjectConfig.DataProviders = list.ToArray();
			uiAssemblyBases.Remove(uiAssemblyGen);
			SetDirty();
		}

		UIAssemblyCust IUIGeneral.AssemblyCustAddNew(string internalName, string importAssemblyPath, string comment)
		{
			VerifyNamingPattern(internalName, true);
			if (ProjectConfig.DataProviders.Any(dp => dp.InternalName.Equals(internalName, StringComparison.InvariantCultureIgnoreCase))) {
				throw new ArgumentException(messages.MsgNameMustBeUnique);
			}
			var projectConfigDataProviderAssembly = new ProjectConfigDataProviderAssembly()
			{
				InternalName = internalName,
				AssemblyName = Path.GetFileName(importAssemblyPath),
				AssemblyType = tDataProviderAssemblyType.BuiltIn,
				Comment = comment
			};
			projectConfigDataProviderAssembly.AvoidNullReferences();

			// The custom assembly is copied into the temporary project directory, so the saved
			// archive contains it.
			var assemblyInformation = new AssemblyInformation(projectConfigDataProviderAssembly, TempProjectDirectory, "DataProviders", true);
			assemblyInformation.EnsureAssemblyDirectoryExists();
			// File.Copy without overwrite throws if the target file already exists. In that case
			// the copy fails before the configuration changes.
			File.Copy(importAssemblyPath, assemblyInformation.AssemblyPath);
			this.ProjectConfig.DataProviders = ProjectConfig.DataProviders.Concat(new[] { projectConfigDataProviderAssembly }).ToArray();
			this.assemblyInfo.Add(projectConfigDataProviderAssembly, assemblyInformation);

			var uiAssemblyCust = new UIAssemblyCust(this, projectConfigDataProviderAssembly);
			uiAssemblyBases.Add(uiAssemblyCust);
			SetDirty();
			return uiAssemblyCust;
		}

		void IUIGeneral.AssemblyCustRemove(UIAssemblyCust uiAssemblyCust)
		{
			if (uiAssemblyCust.IsInUse()) throw new InvalidOperationException("Assembly is in use");
			// Matched by reference to the wrapper's configuration object.
			this.ProjectConfig.DataProviders = ProjectConfig.DataProviders.Where(dp => dp != uiAssemblyCust.projectConfigDataProviderAssembly).ToArray();
			uiAssemblyBases.Remove(uiAssemblyCust);
			SetDirty();
		}
	
		bool IUIGeneral.AssemblyCanMove(UIAssemblyBase uiAssemblyBase, bool up)
		{
			var idx = uiAssemblyBases.IndexOf(uiAssemblyBase);
			// Moving up needs an index above 0, and moving down needs one below the last. With 3
			// assemblies at index 2, up gives true and down gives false; an unknown wrapper gives
			// false.
			return idx >= 0 && (((idx > 0) & up) || ((idx < uiAssemblyBases.Count - 1) && !up));
		}

		bool IUIGeneral.AssemblyMove(UIAssemblyBase uiAssemblyBase, bool up)
		{
			var list = ProjectConfig.DataProviders.ToList();
			// The index comes from the configuration list and is reused on uiAssemblyBases, which
			// relies on the two lists being in the same order.
			var idx = list.IndexOf(uiAssemblyBase.projectConfigDataProviderAssembly);
			if (idx < 0 || ((idx == 0) & up) || ((idx == list.Count - 1) && !up)) return false;
			list.RemoveAt(idx);
			int newIdx;
			if (up) newIdx = idx - 1;
			else newIdx = idx + 1;
			list.Insert(newIdx, uiAssemblyBase.projectConfigDataProviderAssembly);
			this.ProjectConfig.DataProviders = list.ToArray();
			uiAssemblyBases.RemoveAt(idx);
			uiAssemblyBases.Insert(newIdx, uiAssemblyBase);

			SetDirty();
			return true;
		}

		#endregion

		#region ReportGroups

		IList<UIReportGroup> IUIGeneral.GetUIReportGroups() => new System.Collections.ObjectModel.ReadOnlyCollection<UIReportGroup>(uiReportGroups);

		UIReportGroup IUIGeneral.ReportGroupAddNew(string titleDefault)
		{
			var list = ProjectConfig.Reports.ToList();
			var projectConfigReportGroup = new ProjectConfigReportGroup()
			{
				Titles = ProjectConfig.Languages.Select(lang => new tTitle()
					{
						Language = lang.Id,
						Text = titleDefault
					}).ToArray()
			};
			projectConfigReportGroup.AvoidNullReferences();
			list.Add(projectConfigReportGroup);
			this.ProjectConfig.Reports = list.ToArray();
			var uiReportGroup = new UIReportGroup(this, projectConfigReportGroup);
			uiReportGroups.Add(uiReportGroup);
			SetDirty();
			return uiReportGroup;
		}

		void IUIGeneral.ReportGroupRemove(UIReportGroup uiReportGroup)
		{
			// Each report is removed through its group first, iterating over a copy because
			// RemoveReport changes UIReports.
			foreach (UIReportBase uiReport in uiReportGroup.UIReports.ToList()) {
				uiReportGroup.RemoveReport(uiReport);
			}
			var list = ProjectConfig.Reports.ToList();
			list.Remove(uiReportGroup.projectConfigReportGroup);
			ProjectConfig.Reports = list.ToArray();
			uiReportGroups.Remove(uiReportGroup);
			SetDirty();
		}

		bool IUIGeneral.ReportGroupCanMove(UIReportGroup uiReportGroup, bool up)
		{
			var idx = uiReportGroups.IndexOf(uiReportGroup);
			// Same bounds rule as AssemblyCanMove, applied to report groups.
			return idx >= 0 && (((idx > 0) & up) || ((idx < uiReportGroups.Count - 1) && !up));
		}


		bool IUIGeneral.ReportGroupMove(UIReportGroup uiReportGroup, bool up)
		{
			var list = ProjectConfig.Reports.ToList();
			// As in AssemblyMove, the configuration index is also applied to the wrapper list.
			var idx = list.IndexOf(uiReportGroup.projectConfigReportGroup);
			if (idx < 0 || ((idx == 0) & up) || ((idx == list.Count - 1) && !up)) return false;
			list.RemoveAt(idx);
			int newIdx;
			if (up) newIdx = idx - 1;
			else newIdx = idx + 1;
			list.Insert(newIdx, uiReportGroup.projectConfigReportGroup);
			this.ProjectConfig.Reports = list.ToArray();
			uiReportGroups.RemoveAt(idx);
			uiReportGroups.Insert(newIdx, uiReportGroup);

			SetDirty();
			return true;
		}

		bool IUIGeneral.ReportMove(UIReportBase uiReport, UIReportGroup newReportGroup, int newIndex)
		{
			var listOld = uiReport.uiReportGroup.projectConfigReportGroup.Items.ToList();
			var idxOld = listOld.IndexOf(uiReport.tReportBase);

			List<tReportBase> listNew;
			if (newReportGroup == uiReport.uiReportGroup) {
				// newIndex is an insertion point counted before the report is removed. Within one
				// group, removing an earlier item shifts later positions down by one. For [A,B,C],
				// moving A to 2 (before C) becomes 1, and removing then inserting gives [B,A,C].
				if (idxOld < newIndex) newIndex--;
				listNew = listOld;
			} else {
				listNew = newReportGroup.projectConfigReportGroup.Items.ToList();
			}
			// Rejects unknown reports, moves onto the same position and indexes outside the target
			// list. In the same group the adjusted index must stay below the count before removal:
			// moving A in [A,B,C] to 3 becomes 2 and yields [B,C,A].
			if (idxOld < 0 || (listOld == listNew && (idxOld == newIndex)) || newIndex < 0 || newIndex > listNew.Count || (listOld == listNew && newIndex >= listNew.Count)) return false;

			listOld.RemoveAt(idxOld);
			listNew.Insert(newIndex, uiReport.tReportBase);

			uiReport.uiReportGroup.projectConfigReportGroup.Items = listOld.ToArray();
			// When source and target are the same group, listNew is listOld, which has already
			// been written back.
			if (listOld != listNew) {
				newReportGroup.projectConfigReportGroup.Items = listNew.ToArray();
			}

			// The old group reference is still needed here, so the report is assigned to its new
			// group only after both wrapper lists are updated.
			uiReport.uiReportGroup.UIReports.RemoveAt(idxOld);
			newReportGroup.UIReports.Insert(newIndex, uiReport);
			uiReport.uiReportGroup = newReportGroup;

			SetDirty();
			return true;
		}
		#endregion

		#region Provider

		AssemblyInformation IUIGeneral.GetAssemblyInformationForReport(string reportId, out string dataProviderId) => base.GetAssemblyInformationForReport(reportId, out dataProviderId);

		IList<UIDataProviderClassReference> IUIGeneral.GetUIDataProviderClassReferences()
		{
			return new System.Collections.ObjectModel.ReadOnlyCollection<UIDataProviderClassReference>(
			 (from asm in uiAssemblyBases
			  from pb in asm.EnumUIDataProviderBase()
			  select new UIDataProviderClassReference(pb)).ToList());
		}

		/// <summary>
		/// Provider instances are created with the current thread culture.
		/// </summary>
		ProviderBase IUIGeneral.CreateProviderBaseInstance(AssemblyInformation assemblyInformation, string dataProviderId) => base.CreateProviderBaseInstance(assemblyInformation, dataProviderId, CultureInfo.CurrentCulture);

		string[] IUIGeneral.GetTwoLetterISOLanguageNames() => base.ProjectConfig.GetTwoLetterISOLanguageNames();

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// messages and confirmCallback are required; both are used by the editing methods for
		/// errors and confirmations. The regexes are compiled once per controller.
		/// </summary>
		private ProjectController(string baseTempDirectory, MessageContainer messages, ConfirmActionDelegate confirmCallback) : base(baseTempDirectory)
		{
			this.messages = messages ?? throw new ArgumentNullException(nameof(messages));
			this.confirmCallback = confirmCallback ?? throw new ArgumentNullException(nameof(confirmCallback));
			this.regexNaming = new Regex(@"^[a-zA-Z]([a-zA-Z_0-9]){0,49}$", RegexOptions.CultureInvariant | RegexOptions.Compiled | RegexOptions.Singleline);
			this.regexRepxFileNaming = new Regex(@"^[\w_ -\.]{1,45}\.[rR][eE][pP][xX]$", RegexOptions.CultureInvariant | RegexOptions.Compiled | RegexOptions.Singleline);
			this.reservedWords = new ReservedWords();
			this.factory = new Factory.Factory();
		}

		/// <summary>
		/// Loads the file through the overridden LoadProject, which also builds the UI wrappers.
		/// </summary>
		public static ProjectController LoadProject(string fromFile, string baseTempDirectory, bool readOnly, MessageContainer messages, ConfirmActionDelegate confirmCallback) {
			var result = new ProjectController(baseTempDirectory, messages, confirmCallback);
			result.LoadProject(fromFile, readOnly);
			return result;
		}

		public static ProjectController NewProject(string baseTempDirectory, MessageContainer messages, ConfirmActionDelegate confirmCallback) {
			var result = new ProjectController(baseTempDirectory, messages, confirmCallback);
			result.InitNewProject();
			return result;
		}


		private void InitNewProject()
		{
			this.ProjectConfig = new ProjectConfig();
			// Uses the two-letter code of the current culture when it is a tLanguage member, and
			// de otherwise.
			if (!Enum.TryParse<tLanguage>(CultureInfo.CurrentCulture.TwoLetterISOLanguageName, out tLanguage language)) language = tLanguage.de;
			this.ProjectConfig.Version = 1;
			// A new project starts with one language and one profile named Default. The remove
			// methods refuse to remove the last of each, and InitUISupport calls First on the
			// profiles.
			this.ProjectConfig.Languages = new ProjectConfigLanguage[] { new ProjectConfigLanguage() { Id = language, ProjectTitle = messages.MsgNewProjectTitle } };
			this.ProjectConfig.ConnectionProfiles = new ProjectConfigConnectionProfile[] { new ProjectConfigConnectionProfile { Name = "Default" } };
			this.ProjectConfig.ConnectionStrings = new ProjectConfigConnectionString[] { };
			this.ProjectConfig.DataProviders = new ProjectConfigDataProviderAssembly[] { };
			this.ProjectConfig.Reports = new ProjectConfigReportGroup[] { };

			// A new project is marked dirty, because it exists only in the temporary directory
			// until it is saved.
			CreateTempProjectDirectory();
			InitUISupport();
			SetDirty();
		}

		private void InitUISupport() {
			this.uiProjectConfigLanguages = ProjectConfig.Languages.Select(pcl => new UIProjectConfigLanguage(this, pcl)).ToList();
			var twoLetter = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
			// set UI language to last language from right hand, if twoLetter language name not found
			for(int i = uiProjectConfigLanguages.Count - 1; i >= 0; i--) {
				if (uiProjectConfigLanguages[i].LanguageId.ToString() == twoLetter || i == 0) {
					uiProjectConfigLanguages[i].IsCurrent = true;
					break;
				}
			}

			this.uiProjectConfigConnectionProfiles = ProjectConfig.ConnectionProfiles.Select(cp => new UIProjectConfigConnectionProfile(this, cp)).ToList();
			// Needs at least one profile, because First throws on an empty list.
			uiProjectConfigConnectionProfiles.First().IsCurrent = true;
			this.uiProjectConfigConnectionStrings = ProjectConfig.ConnectionStrings.Select(cs => new UIProjectConfigConnectionString(this, cs)).ToList();

			this.uiAssemblyBases = new List<UIAssemblyBase>();
			// DataProviders is checked for null here, while the other arrays are used directly.
			if (ProjectConfig.DataProviders != null) {
				foreach(ProjectConfigDataProviderAssembly dpa in ProjectConfig.DataProviders) {
					// Any assembly type other than Generated gets a UIAssemblyCust wrapper.
					if (dpa.AssemblyType == tDataProviderAssemblyType.Generated) {
						uiAssemblyBases.Add(new UIAssemblyGen(this, dpa));
					} else {
						uiAssemblyBases.Add(new UIAssemblyCust(this, dpa));
					}
				}
			}

			this.uiReportGroups = ProjectConfig.Reports.Select(rg => new UIReportGroup(this, rg)).ToList();
		}

		/// <summary>
		/// The archive is built in a temporary file and copied over the project file only after it
		/// has been fully written. If an exception occurs, the dirty flag stays set and the
		/// temporary file is still deleted.
		/// </summary>
		private void SaveProjectToStream(FileStream outputStream, bool copyRecentToBak) {
			CheckUndisposed();
			using (MemoryStream projectConfigStream = new MemoryStream()) {
				WriteProjectConfig(this.ProjectConfig, projectConfigStream);
				// Rewound so that the zip entry reads the configuration XML from its start.
				projectConfigStream.Seek(0, SeekOrigin.Begin);
				string targetFile = Path.GetTempFileName();
				try {
					using (FileStream targetStream = new FileStream(targetFile, FileMode.Create, FileAccess.ReadWrite, FileShare.Read | FileShare.Inheritable)) {
						using (ZipFile zipFile = new ZipFile()) {
							zipFile.AddEntry("ProjectConfig.xml", projectConfigStream);
							foreach (ProjectConfigDataProviderAssembly dpa in ProjectConfig.DataProviders) {
								// Every data provider needs an assemblyInfo entry; the dictionary
								// indexer throws for a missing key.
								var assemblyInfo = this.assemblyInfo[dpa];
								assemblyInfo.EnsureAssemblyDirectoryExists();
								zipFile.AddDirectory(assemblyInfo.AssemblyDirectory, assemblyInfo.RelativeAssemblyDirectoryBase);
							}
							zipFile.AddDirectory(Path.Combine(TempProjectDirectory, "Reports"), "Reports");
							zipFile.Save(targetStream);
							targetStream.Flush();
						}
						if (copyRecentToBak) {
							// The previous file is copied to a .bak file next to it, replacing any
							// older backup, before the file is overwritten.
							File.Copy(outputStream.Name, outputStream.Name + ".bak", true);
						}
						// Opens a second stream on the project file's own handle with ownsHandle
						// false, so disposing it leaves projectFileStream and its handle open.
						using (FileStream destinationStream = new FileStream(new SafeFileHandle(outputStream.SafeFileHandle.DangerousGetHandle(), false), FileAccess.ReadWrite)) {
							destinationStream.Seek(0, SeekOrigin.Begin);
							// Truncates first, so a new archive shorter than the old one leaves no
							// stale bytes at the end.
							destinationStream.SetLength(0);
							targetStream.Seek(0, SeekOrigin.Begin);
							targetStream.CopyTo(destinationStream);
							destinationStream.Flush();
						}
					}
				} finally {
					File.Delete(targetFile);
				}
			}
			// Reached only when every step above succeeded.
			this.SetDirty(false);
		}

		/// <summary>
		/// After the base class has read the project, the UI wrappers are rebuilt from the loaded
		/// configuration.
		/// </summary>
		protected override void LoadProject(string fromFile, bool readOnly) { 
			base.LoadProject(fromFile, readOnly);
			InitUISupport();
		}

		/// <summary>
		/// The unpacked load path also rebuilds the wrappers, so both load paths give the same UI
		/// state.
		/// </summary>
		protected override void LoadUnpackedProject(string fromFile) {
			base.LoadUnpackedProject(fromFile);
			InitUISupport();
		}

		#endregion

		#region ChangeDetection

		/// <summary>
		/// DirtyChanged is raised only when the state actually flips, so repeated SetDirty() calls
		/// notify once.
		/// </summary>
		internal void SetDirty(bool newState = true)
		{
			if (dirty != newState)
			{
				dirty = newState;
				DirtyChanged?.Invoke(this);
			}
		}
		#endregion

		#region Save

		internal void SaveProject() {
			if (projectFileStream == null) {
				throw new InvalidOperationException("Project file is not yet specified, use SaveProjectAs() instead");
			}
			// A backup is made only when the setting is on and the current file exists with some
			// content.
			var writeBak = Properties.Settings.Default.WriteBakBeforeSave && System.IO.File.Exists(projectFileStream.Name) && new System.IO.FileInfo(projectFileStream.Name).Length > 0L;
			SaveProjectToStream(projectFileStream, writeBak);
		}

		internal void SaveProjectAs(string pathAndFilename) {
			// FileMode.Create creates or truncates the target file at once, before anything is
			// written to it.
			var result = new FileStream(pathAndFilename, FileMode.Create, FileAccess.ReadWrite, FileShare.Read | FileShare.Inheritable);
			try {
				SaveProjectToStream(result, false);
				projectFileStream?.Dispose();
				// On success the new stream replaces the old one, and result is set to null so
				// that the finally block does not dispose it. On failure the new stream is
				// disposed and the old binding is kept.
				projectFileStream = result;
				result = null;
			} finally {
				result?.Dispose();
			}
		}

		#endregion

		#region Reusable properties

		internal Boolean IsDirty => dirty;

		internal event DirtyChangedDelegate DirtyChanged;

		#endregion

		#region Naming Aspects

		/// <summary>
		/// Checks for an empty name, then the naming pattern, then, unless allowCSharpKeyword is
		/// true, the reserved word list. The name class passes the pattern but fails when keywords
		/// are not allowed.
		/// </summary>
		public void VerifyNamingPattern(string name, bool allowCSharpKeyword) {
			if (string.IsNullOrWhiteSpace(name)) {
				throw new ArgumentException(messages.MsgNameMustNotBeEmpty);
			} else if (!this.regexNaming.IsMatch(name)) {
				throw new ArgumentException(messages.MsgNamePatternNotMatched);
			} else if (!allowCSharpKeyword && this.reservedWords.IsReservedWord(name)) {
				throw new ArgumentException(messages.MsgNameMustnotMatchCSharpKeyword);
			}
		}

		public void VerifyRepxFileNamePattern(string name) {
			if (string.IsNullOrWhiteSpace(name)) {
				throw new ArgumentException(messages.MsgNameMustNotBeEmpty);
			} else if (!this.regexRepxFileNaming.IsMatch(name)) {
				throw new ArgumentException(messages.MsgRepxFileNamePatternNotMatched);
			}
		}

		public string ClearInvalidCharsFromName(string name) {
			if (string.IsNullOrWhiteSpace(name)) return null;
			// Walks backwards so that removing a character never shifts a position that has not
			// been checked yet. Letters are kept everywhere, while digits and underscores are kept
			// only away from position 0. For 9a-b, the dash and then the 9 are dropped, giving ab.
			for (int i = name.Length - 1; i >= 0; i--) {
				if ((name[i] < 'a' || name[i] > 'z')
				 && (name[i] < 'A' || name[i] > 'Z')
				 && (i == 0 || (name[i] != '_' && (name[i] < '0' || name[i] > '9')))) {
					name = name.Remove(i, 1);
				}
			}
			return name;
		}


		public string CheckNamingPatternForCSharpWithFix(string name, string[] disallowedWords) {
			if (!string.IsNullOrWhiteSpace(name)) {
				// Adjusts a reserved or disallowed name, with 50 as the length limit, before the
				// strict check. An empty name skips the adjustment and is rejected by
				// VerifyNamingPattern.
				name = this.reservedWords.FixReservedWordCSharp(name, 50, disallowedWords);
			}
			this.VerifyNamingPattern(name, false);
			return name;
		}

		#endregion

		#region Interface

		/// <summary>
		/// Assigned in the constructor and shared with the UI wrapper classes that receive this
		/// controller.
		/// </summary>
		internal MessageContainer messages;
		internal ConfirmActionDelegate confirmCallback;
		internal Factory.Factory factory;

		#endregion

	}
}
