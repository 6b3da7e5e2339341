/*
 * Adapts a loaded report project for a viewer UI and supplies the viewer's localized English and
 * German texts. ProjectController extends Project; after either load path finishes, InitUISupport
 * wraps the configured languages, connection profiles and report groups in UI objects and picks a
 * current language and connection profile. The report wrappers reach back through their group to
 * the controller's ProjectConfig for titles, layouts and report files. The wrappers for languages
 * and profiles move the current flag through ProjectConfig. Recent parameter values of a report
 * are kept in one file per project file name and report id under the user's application data
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;
using System.Threading;
using SOLRALOR.Q7.Base;
using SOLRALOR.Q7.ReportWinformsBase;
using SOLRALOR.Q7.ReportViewer.Properties;
using SOLRALOR.Messages;
using Message = SOLRALOR.Messages.MessageContainer.Message;

namespace SOLRALOR.Q7.ReportViewer
{
    /// <summary>
    /// Localized text table: each property or method reads its message through the base indexer by
    /// a string key, and the constructor registers every key with an English and a German text.
    /// </summary>
    [Serializable]
    [ToolboxItem(true)]
    [DesignerCategory("code")]
    public class MessageContainer : SOLRALOR.Messages.MessageContainer
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string MsgUnspecifiedProjectFilePath
        {
            get
            {
                return this["MsgUnspecifiedProjectFilePath"];
            }
        }
        /// <summary>
        /// The stored pattern gets one argument; with English text and "en" passed, "Language
        /// ({0})" becomes "Language (en)".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public string MsgCurrentLanguage(object formatParam0)
        {
            return string.Format(this["MsgCurrentLanguage"], formatParam0);
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string MsgCannotFindDataSource
        {
            get
            {
                return this["MsgCannotFindDataSource"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string MsgDataSourceIsNotLoaded
        {
            get
            {
                return this["MsgDataSourceIsNotLoaded"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string MsgDataSourceDefinesNoParams
        {
            get
            {
                return this["MsgDataSourceDefinesNoParams"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public string MsgCurrentConnectionProfile(object formatParam0)
        {
            return string.Format(this["MsgCurrentConnectionProfile"], formatParam0);
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string MsgCannotUncheckIsCurrentOfLastRow
        {
            get
            {
                return this["MsgCannotUncheckIsCurrentOfLastRow"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string MsgQLoadingParamsFailedDeleteSettings
        {
            get
            {
                return this["MsgQLoadingParamsFailedDeleteSettings"];
            }
        }
        /// <summary>
        /// Formats the day count into the pattern, e.g. 3 gives "3 day(s) remaining" in English.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public string MsgDaysRemaining(object formatParam0)
        {
            return string.Format(this["MsgDaysRemaining"], formatParam0);
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string MsgTrialExpired
        {
            get
            {
                return this["MsgTrialExpired"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string MsgQueryWasCancelledByUser
        {
            get
            {
                return this["MsgQueryWasCancelledByUser"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public string MsgNoMatchingReportFileReferenceFound(object formatParam0)
        {
            return string.Format(this["MsgNoMatchingReportFileReferenceFound"], formatParam0);
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string WordOK
        {
            get
            {
                return this["WordOK"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string WordError
        {
            get
            {
                return this["WordError"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string WordConfirmation
        {
            get
            {
                return this["WordConfirmation"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string WordModified
        {
            get
            {
                return this["WordModified"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string WordAttention
        {
            get
            {
                return this["WordAttention"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        public string WordNeutral
        {
            get
            {
                return this["WordNeutral"];
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public MessageContainer()
            : base()
        {
            // Sets English, then unknown, as the fallback languages handed to the base container.
            this.FallbackLanguages = new Language_ISO639_1[] { Language_ISO639_1.en, Language_ISO639_1.unknown };
            // Each key given to new Message must be spelled exactly as in the indexer call of its
            // accessor above, because accessors look texts up only by that string.
            Message message = new Message("MsgUnspecifiedProjectFilePath");
            message.Add(Language_ISO639_1.en, "(Not yet specified)");
            message.Add(Language_ISO639_1.de, "(Noch nicht festgelegt)");
            this.AddMessage(message);
            message = new Message("MsgCurrentLanguage");
            message.Add(Language_ISO639_1.en, "Language ({0})");
            message.Add(Language_ISO639_1.de, "Sprache ({0})");
            this.AddMessage(message);
            message = new Message("MsgCannotFindDataSource");
            message.Add(Language_ISO639_1.en, "Cannot find the referenced data source.");
            message.Add(Language_ISO639_1.de, "Kann die referenzierte Data Source nicht finden.");
            this.AddMessage(message);
            message = new Message("MsgDataSourceIsNotLoaded");
            message.Add(Language_ISO639_1.en, "The data source is not loaded.");
            message.Add(Language_ISO639_1.de, "Die Data Source ist nicht geladen.");
            this.AddMessage(message);
            message = new Message("MsgDataSourceDefinesNoParams");
            message.Add(Language_ISO639_1.en, "The data source does not define any parameters.");
            message.Add(Language_ISO639_1.de, "Die Data Source definiert keine Parameter.");
            this.AddMessage(message);
            message = new Message("MsgCurrentConnectionProfile");
            message.Add(Language_ISO639_1.en, "Connection Profile ({0})");
            message.Add(Language_ISO639_1.de, "Connection Profil ({0})");
            this.AddMessage(message);
            message = new Message("MsgCannotUncheckIsCurrentOfLastRow");
            message.Add(Language_ISO639_1.en, "Cannot uncheck the IsCurrent flag of the last row.");
            message.Add(Language_ISO639_1.de, "Kann das Aktuell-Flag der letzten Zeile nicht deaktivieren.");
            this.AddMessage(message);
            message = new Message("MsgQLoadingParamsFailedDeleteSettings");
            message.Add(Language_ISO639_1.en, "Loading recent parameter values failed. You may re-try by closing and re-opening this page. Do you want to delete the last parameter settings?");
            message.Add(Language_ISO639_1.de, "Das Laden zuletzt verwendeter Parameter schlug fehl. Sie können es durch Schließen und erneutes Öffnen dieser Seite nochmals versuchen. Wollen Sie die letzten Parameterwerte löschen?");
            this.AddMessage(message);
            message = new Message("MsgDaysRemaining");
            message.Add(Language_ISO639_1.en, "{0} day(s) remaining");
            message.Add(Language_ISO639_1.de, "{0} Tag(e) verbleiben");
            this.AddMessage(message);
            message = new Message("MsgTrialExpired");
            message.Add(Language_ISO639_1.en, "Expired");
            message.Add(Language_ISO639_1.de, "Abgelaufen");
            this.AddMessage(message);
            message = new Message("MsgQueryWasCancelledByUser");
            message.Add(Language_ISO639_1.en, "Query was cancelled by user.");
            message.Add(Language_ISO639_1.de, "Abfrage wurde vom Benutzer abgebrochen.");
            this.AddMessage(message);
            message = new Message("WordOK");
            message.Add(Language_ISO639_1.en, "OK");
            message.Add(Language_ISO639_1.de, "OK");
            this.AddMessage(message);
            message = new Message("WordError");
            message.Add(Language_ISO639_1.en, "Error");
            message.Add(Language_ISO639_1.de, "Fehler");
            this.AddMessage(message);
            message = new Message("WordConfirmation");
            message.Add(Language_ISO639_1.en, "Confirmation");
            message.Add(Language_ISO639_1.de, "Bestätigung");
            this.AddMessage(message);
            message = new Message("WordModified");
            message.Add(Language_ISO639_1.en, "modified");
            message.Add(Language_ISO639_1.de, "geändert");
            this.AddMessage(message);
            message = new Message("WordAttention");
            message.Add(Language_ISO639_1.en, "Attention");
            message.Add(Language_ISO639_1.de, "Achtung");
            this.AddMessage(message);
            message = new Message("WordNeutral");
            message.Add(Language_ISO639_1.en, "Neutral");
            message.Add(Language_ISO639_1.de, "Neutral");
            this.AddMessage(message);
            message = new Message("MsgNoMatchingReportFileReferenceFound");
            message.Add(Language_ISO639_1.en, "No matching report file reference found for '{0}'.");
            message.Add(Language_ISO639_1.de, "Keine passende Reportdatei Referenz gefunden für '{0}'.");
            this.AddMessage(message);
        }
    }
    /// <summary>
    /// UI wrapper for one configured report group; it keeps the controller for title lookups and
    /// builds one UI report wrapper per configured report.
    /// </summary>
    internal class UIReportGroup
    {
        protected internal ProjectController controller;
        protected internal ProjectConfigReportGroup projectConfigReportGroup;
        private List<UIReportBase> uiReportBases;
        internal UIReportGroup(ProjectController controller, ProjectConfigReportGroup projectConfigReportGroup)
        {
            this.controller = controller;
            this.projectConfigReportGroup = projectConfigReportGroup;
            this.uiReportBases = new List<UIReportBase>();
            // Picks the wrapper by runtime type: grid, pivot grid, and anything else is treated as
            // a Repx report, where the explicit cast throws InvalidCastException if the item is
            // not one.
            foreach (tReportBase rb in this.projectConfigReportGroup.Items)
            {
                UIReportBase item;
                if (rb is ProjectConfigReportGroupReportGrid)
                    item = new UIReportDataGrid(this, (ProjectConfigReportGroupReportGrid)rb);
                else if (rb is ProjectConfigReportGroupReportPivotGrid)
                    item = new UIReportPivotGrid(this, (ProjectConfigReportGroupReportPivotGrid)rb);
                else
                    item = new UIReportRepx(this, (ProjectConfigReportGroupReportRepx)rb);
                this.uiReportBases.Add(item);
            }
        }
        /// <summary>
        /// Returns the internal list itself as an IEnumerable, without making a copy.
        /// </summary>
        public IEnumerable<UIReportBase> UIReports
        {
            get
            {
                return this.uiReportBases;
            }
        }
        /// <summary>
        /// The config item resolves its own title and gets the controller's whole ProjectConfig for
        /// it.
        /// </summary>
        public string GetTitle()
        {
            return this.projectConfigReportGroup.GetTitle(this.controller.ProjectConfig);
        }
        public string Comment
        {
            get
            {
                return this.projectConfigReportGroup.Comment;
            }
        }
    }
    /// <summary>
    /// Common base for the UI report wrappers; as ILayoutRepositoryRead it serves stored layouts
    /// and their titles from the project configuration of the owning report.
    /// </summary>
    internal abstract class UIReportBase : ILayoutRepositoryRead
    {
        protected internal UIReportGroup uiReportGroup;
        protected internal tReportBase reportBase;
        internal UIReportBase(UIReportGroup uiReportGroup, tReportBase reportBase)
        {
            this.uiReportGroup = uiReportGroup;
            this.reportBase = reportBase;
        }
        /// <summary>
        /// Parsed from the stored string on every read; Guid.Parse throws FormatException if the
        /// configured id is not a valid GUID.
        /// </summary>
        public Guid Id
        {
            get
            {
                return Guid.Parse(this.reportBase.Id);
            }
        }
        public string LimitAccessToUserRoles
        {
            get
            {
                return this.reportBase.LimitAccessToUserRoles;
            }
        }
        public bool SaveParameterValues
        {
            get
            {
                return this.reportBase.SaveParameterValues;
            }
        }
        public string GetTitle()
        {
            return this.reportBase.GetTitle(this.uiReportGroup.controller.ProjectConfig);
        }
        /// <summary>
        /// Lookup goes to ProjectConfig for this report; the nullable language enum is turned into
        /// its name, or null when the config gives none, and the stream is returned in both cases.
        /// </summary>
        System.IO.Stream ILayoutRepositoryRead.GetLayoutByKey(string keyValue, string usageHint, out string language, out string title, out string extraInfo)
        {
            tLanguage? langEnum;
            MemoryStream memStrm = this.uiReportGroup.controller.ProjectConfig.GetConfigurationElementByKeyAsMemoryStream(this.reportBase, keyValue, usageHint, out langEnum, out title, out extraInfo);
            if (langEnum != null)
            {
                language = langEnum.Value.ToString();
                return memStrm;
            }
            else
            {
                language = null;
                return memStrm;
            }
        }
        /// <summary>
        /// Key-to-title map for this report's layouts with the given usage hint, taken straight
        /// from ProjectConfig.
        /// </summary>
        Dictionary<string, string> ILayoutRepositoryRead.GetLayoutTitlesByKeys(string usageHint)
        {
            return this.uiReportGroup.controller.ProjectConfig.GetReportBaseConfigTitlesByKeys(this.reportBase, usageHint);
        }
    }
    internal class UIReportDataGrid : UIReportBase
    {
        internal UIReportDataGrid(UIReportGroup uiReportGroup, ProjectConfigReportGroupReportGrid projectConfigReportGroupReportGrid)
            : base(uiReportGroup, projectConfigReportGroupReportGrid)
        {
        }
    }
    internal class UIReportPivotGrid : UIReportBase
    {
        internal UIReportPivotGrid(UIReportGroup uiReportGroup, ProjectConfigReportGroupReportPivotGrid projectConfigReportGroupReportPivotGrid)
            : base(uiReportGroup, projectConfigReportGroupReportPivotGrid)
        {
        }
    }
    /// <summary>
    /// Wrapper for Repx reports, which adds access to the report files that match a language.
    /// </summary>
    internal class UIReportRepx : UIReportBase
    {
        internal UIReportRepx(UIReportGroup uiReportGroup, ProjectConfigReportGroupReportRepx projectConfigReportGroupReportRepx)
            : base(uiReportGroup, projectConfigReportGroupReportRepx)
        {
        }
        /// <summary>
        /// Typed view of reportBase; the constructor only accepts a Repx config item, so this cast
        /// holds.
        /// </summary>
        private ProjectConfigReportGroupReportRepx projectConfigReportGroupReportRepx
        {
            get
            {
                return (ProjectConfigReportGroupReportRepx)this.reportBase;
            }
        }
        /// <summary>
        /// Opens the referenced file through the controller with fixed flag arguments; the stream
        /// is not disposed here, so the caller owns it.
        /// </summary>
        internal FileStream GetRepxFileStream(tFileReference reportFileReference)
        {
            return this.uiReportGroup.controller.GetReportFileStream(reportFileReference, false, true);
        }
        /// <summary>
        /// The language is passed on unchanged, including null, to the Files collection of the Repx
        /// config.
        /// </summary>
        internal tFileReference[] GetMatchingFileReferences(tLanguage? language)
        {
            return this.projectConfigReportGroupReportRepx.Files.GetMatchingFileReferences(language);
        }
    }
    /// <summary>
    /// UI row for a project language, with a current flag that is read and written through
    /// ProjectConfig.
    /// </summary>
    internal class UIProjectConfigLanguage
    {
        public UIProjectConfigLanguage(ProjectController controller, ProjectConfigLanguage projectConfigLanguage)
        {
            this.controller = controller;
            this.projectConfigLanguage = projectConfigLanguage;
        }
        internal tLanguage LanguageId
        {
            get
            {
                return this.projectConfigLanguage.Id;
            }
        }
        public string LanguageName
        {
            get
            {
                // Display name comes from the controller's LangAbbrevDic, keyed by the enum member
                // name of the language id.
                return this.controller.LangAbbrevDic[this.projectConfigLanguage.Id.ToString()];
            }
        }
        public string ProjectTitle
        {
            get
            {
                return this.projectConfigLanguage.ProjectTitle;
            }
        }
        /// <summary>
        /// The setter keeps at least one language current: setting true marks this one, and
        /// clearing it hands the flag to another language.
        /// </summary>
        public bool IsCurrent
        {
            get
            {
                return this.projectConfigLanguage.IsCurrent;
            }
            set
            {
                // Assigning the value it already has does nothing, so repeated assignments from a
                // grid cause no config calls.
                if (this.IsCurrent != value)
                {
                    if (value)
                        this.controller.ProjectConfig.SetCurrentLanguageFlag(this.LanguageId);
                    else
                    {
                        // Unchecking moves the flag to the first other row in list order, compared
                        // by reference; e.g. with rows en and de and en current, unchecking en
                        // makes de current, while a single row throws with the localized "cannot
                        // uncheck" text.
                        UIProjectConfigLanguage firstLang = ((IUIGeneral)this.controller).ProjectConfigLanguages.FirstOrDefault<UIProjectConfigLanguage>(
                            (UIProjectConfigLanguage lang) => (lang != this));
                        if (firstLang == null)
                        {
                            throw new ApplicationException(this.controller.messages.MsgCannotUncheckIsCurrentOfLastRow);
                        }
                        else
                            this.controller.ProjectConfig.SetCurrentLanguageFlag(firstLang.LanguageId);
                    }
                }
            }
        }
        private ProjectController controller;
        private ProjectConfigLanguage projectConfigLanguage;
    }
    /// <summary>
    /// UI row for a connection profile, which is identified by Name when its current flag is
    /// changed in ProjectConfig.
    /// </summary>
    internal class UIProjectConfigConnectionProfile
    {
        public UIProjectConfigConnectionProfile(ProjectController controller, ProjectConfigConnectionProfile projectConfigConnectionProfile)
        {
            this.controller = controller;
            this.projectConfigConnectionProfile = projectConfigConnectionProfile;
        }
        public string Name
        {
            get
            {
                return this.projectConfigConnectionProfile.Name;
            }
        }
        public string Comment
        {
            get
            {
                return this.projectConfigConnectionProfile.Comment;
            }
        }
        /// <summary>
        /// Same rules as the language flag: setting true marks this profile by name, and clearing
        /// it moves the flag to the first other profile.
        /// </summary>
        public bool IsCurrent
        {
            get
            {
                return this.projectConfigConnectionProfile.IsCurrent;
            }
            set
            {
                if (this.IsCurrent != value)
                {
                    if (value)
                        this.controller.ProjectConfig.SetCurrentConnectionProfileFlag(this.Name);
                    else
                    {
                        // The first profile other than this one, compared by reference, takes over
                        // the flag; if there is none, unchecking throws with the localized
                        // message.
                        UIProjectConfigConnectionProfile firstConnectionProfile = ((IUIGeneral)this.controller).ProjectConfigConnectionProfiles.FirstOrDefault<UIProjectConfigConnectionProfile>(
                            (UIProjectConfigConnectionProfile cp) => (cp != this));
                        if (firstConnectionProfile == null)
                        {
                            throw new ApplicationException(this.controller.messages.MsgCannotUncheckIsCurrentOfLastRow);
                        }
                        else
                            this.controller.ProjectConfig.SetCurrentConnectionProfileFlag(firstConnectionProfile.Name);
                    }
                }
            }
        }
        private ProjectController controller;
        private ProjectConfigConnectionProfile projectConfigConnectionProfile;
    }
    /// <summary>
    /// Project subclass that the UI talks to through IUIGeneral; it holds the UI wrappers built
    /// after loading and the message table.
    /// </summary>
    internal class ProjectController : Project, IUIGeneral
    {
        /// <summary>
        /// The three wrapper lists are null until InitUISupport runs at the end of a load.
        /// </summary>
        private List<UIProjectConfigLanguage> uiProjectConfigLanguages;
        private List<UIProjectConfigConnectionProfile> uiProjectConfigConnectionProfiles;
        private List<UIReportGroup> uiReportGroups;
        /// <summary>
        /// Checked for null in the constructor; both wrappers read it for error texts.
        /// </summary>
        internal MessageContainer messages;
        /// <summary>
        /// Builds ApplicationData\Calmetro7\&lt;project file name without extension&gt;_&lt;report
        /// id&gt;.q7xparams; e.g. project file C:\Data\Sales.prj gives Sales_ followed by the GUID
        /// in its default dashed form. When the flag is true, the folder is created first, and
        /// CreateDirectory does nothing if it already exists.
        /// </summary>
        private string GetRecentParameterSettingFilePath(UIReportBase report, bool withEnsureDirectoryExists)
        {
            string memDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Calmetro7");
            if (withEnsureDirectoryExists)
                Directory.CreateDirectory(memDir);
            // Uses the name of the open project file stream, so a project must be loaded before
            // this is called.
            memDir = Path.Combine(memDir, Path.GetFileNameWithoutExtension(this.projectFileStream.Name) + "_" + report.Id + ".q7xparams");
            return memDir;
        }
        /// <summary>
        /// Shows the localized placeholder when no project file stream is open or it has no name.
        /// </summary>
        string IUIGeneral.ProjectFilePath
        {
            get
            {
                if (this.projectFileStream == null || string.IsNullOrEmpty(this.projectFileStream.Name))
                    return this.messages.MsgUnspecifiedProjectFilePath;
                else
                    return this.projectFileStream.Name;
            }
        }
        MessageContainer IUIGeneral.Messages
        {
            get
            {
                return this.messages;
            }
        }
        IEnumerable<UIProjectConfigLanguage> IUIGeneral.ProjectConfigLanguages
        {
            get
            {
                return this.uiProjectConfigLanguages;
            }
        }
        /// <summary>
        /// Reads the controller's langAbbrevDic by the enum member name of the id.
        /// </summary>
        string IUIGeneral.GetLanguageNameById(tLanguage languageId)
        {
            return this.langAbbrevDic[languageId.ToString()];
        }
        /// <summary>
        /// Returns the id of the first language flagged current, in list order.
        /// </summary>
        tLanguage IUIGeneral.GetCurrentLanguageId()
        {
            UIProjectConfigLanguage item = this.uiProjectConfigLanguages.FirstOrDefault<UIProjectConfigLanguage>(
                (UIProjectConfigLanguage uipcl) => (uipcl.IsCurrent)
                );
            if (item != null)
                return item.LanguageId;
            else
                return (tLanguage)(-1); // unknown: no project language is current
        }
        IEnumerable<UIProjectConfigConnectionProfile> IUIGeneral.ProjectConfigConnectionProfiles
        {
            get
            {
                return this.uiProjectConfigConnectionProfiles;
            }
        }
        /// <summary>
        /// ReadOnlyCollection wraps the live list, so callers cannot modify it but still see later
        /// changes.
        /// </summary>
        IList<UIReportGroup> IUIGeneral.GetUIReportGroups()
        {
            return new System.Collections.ObjectModel.ReadOnlyCollection<UIReportGroup>(this.uiReportGroups);
        }
        Project.AssemblyInformation IUIGeneral.GetAssemblyInformationForReport(string reportId, out string dataProviderId)
        {
            return base.GetAssemblyInformationForReport(reportId, out dataProviderId);
        }
        /// <summary>
        /// The provider is created with the culture of the calling thread.
        /// </summary>
        ProviderBase IUIGeneral.CreateProviderBaseInstance(Project.AssemblyInformation assemblyInformation, string dataProviderId)
        {
            return base.CreateProviderBaseInstance(assemblyInformation, dataProviderId, CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// Saves only when the report opts in and the user setting does not disable it; the folder
        /// is created first, and any failure in path building, serialization or writing is
        /// swallowed so saving never interrupts the UI.
        /// </summary>
        void IUIGeneral.TrySaveParameterValues(ProviderBase providerBase, UIReportBase report)
        {
            if (report.SaveParameterValues && !Settings.Default.DontSaveParameterValues)
            {
                try
                {
                    string memPath = this.GetRecentParameterSettingFilePath(report, true);
                    providerBase.SerializeParameterValues(false).Save(memPath);
                }
                catch { }
            }
        }
        /// <summary>
        /// Same two conditions as saving, but the folder is not created and a missing file just
        /// means nothing is applied; errors from XDocument.Load or applying the values reach the
        /// caller.
        /// </summary>
        void IUIGeneral.TryLoadParameterValues(ProviderBase providerBase, UIReportBase report)
        {
            if (report.SaveParameterValues && !Settings.Default.DontSaveParameterValues)
            {
                string memPath = this.GetRecentParameterSettingFilePath(report, false);
                if (File.Exists(memPath))
                {
                    XDocument memDoc = XDocument.Load(memPath);
                    providerBase.ApplySerializedParameterValues(memDoc);
                }
            }
        }
        /// <summary>
        /// Not gated by the save settings; File.Delete does not throw for a missing file, and other
        /// errors are swallowed.
        /// </summary>
        void IUIGeneral.TryDeleteParameterValues(UIReportBase report)
        {
            try
            {
                File.Delete(this.GetRecentParameterSettingFilePath(report, false));
            }
            catch { }
        }
        /// <summary>
        /// Private so that instances come from the static LoadProject, which loads right after
        /// construction.
        /// </summary>
        private ProjectController(string baseTempDirectory, MessageContainer messages)
            : base(baseTempDirectory)
        {
            if (messages == null)
                throw new ArgumentNullException("messages");
            this.messages = messages;
        }
        /// <summary>
        /// Builds the controller and loads read-only; the overridden LoadProject then runs
        /// InitUISupport, so the returned controller has its wrapper lists filled.
        /// </summary>
        public static ProjectController LoadProject(string fromFile, string baseTempDirectory, MessageContainer messages)
        {
            var controller = new ProjectController(baseTempDirectory, messages);
            controller.LoadProject(fromFile, true);
            return controller;
        }
        /// <summary>
        /// Rebuilds all wrapper lists from the freshly loaded ProjectConfig and chooses the current
        /// language and connection profile; it runs at the end of each load path.
        /// </summary>
        private void InitUISupport()
        {
            this.uiProjectConfigLanguages = this.ProjectConfig.Languages.Select(pcl => new UIProjectConfigLanguage(this, pcl)).ToList();
            string twoLetterLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            // Walks from the last language to the first and stops at the one whose enum name
            // equals the two-letter code of the UI culture, or at index 0 if none matches; e.g.
            // with [en, de] and culture de-DE, index 1 is chosen, while with fr-FR index 0 (en) is
            // chosen. An empty list skips the loop.
            for (int i = this.uiProjectConfigLanguages.Count - 1; i >= 0; i--)
            {
                if ((this.uiProjectConfigLanguages[i].LanguageId.ToString() == twoLetterLang) || (i == 0))
                {
                    // Goes through the IsCurrent setter, so the flag is written to ProjectConfig
                    // and nothing happens if it is already set.
                    this.uiProjectConfigLanguages[i].IsCurrent = true;
                    break;
                }
            }
            this.uiProjectConfigConnectionProfiles = this.ProjectConfig.ConnectionProfiles.Select(
                cp => new UIProjectConfigConnectionProfile(this, cp)).ToList();
            // Makes the first configured profile current; First() throws InvalidOperationException
            // if the project defines no connection profile.
            this.uiProjectConfigConnectionProfiles.First().IsCurrent = true;
            // Report groups are built last; each keeps this controller so its reports can resolve
            // titles and files later.
            this.uiReportGroups = this.ProjectConfig.Reports.Select(rg => new UIReportGroup(this, rg)).ToList();
        }
        /// <summary>
        /// The base load must finish before InitUISupport, because the wrappers are built from the
        /// loaded ProjectConfig.
        /// </summary>
        protected override void LoadProject(string fromFile, bool readOnly)
        {
            base.LoadProject(fromFile, readOnly);
            this.InitUISupport();
        }
        /// <summary>
        /// Same order as LoadProject, so an unpacked project gets fresh wrappers as well.
        /// </summary>
        protected override void LoadUnpackedProject(string fromFile)
        {
            base.LoadUnpackedProject(fromFile);
            this.InitUISupport();
        }
    }
}
