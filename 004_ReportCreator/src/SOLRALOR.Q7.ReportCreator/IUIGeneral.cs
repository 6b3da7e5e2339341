/*
 * Project operations the editor UI calls through one interface. These cover adding, removing and
 * reordering assemblies, report groups, languages, connection profiles and connection strings, and
 * converting between language ids and names. It also lists the UI wrappers for assemblies, report
 * groups and data provider class references, and reads project file information, notes and
 * messages.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using SOLRALOR.Q7.Base;
    using SOLRALOR.Q7;
    using System.Collections.Generic;

    internal interface IUIGeneral
    {
        /// <summary>
        /// The Can methods take the same arguments as their Move counterparts, so a caller can
        /// check before moving; up selects the direction.
        /// </summary>
        bool AssemblyCanMove(UIAssemblyBase uiAssemblyBase, bool up);
        UIAssemblyCust AssemblyCustAddNew(string internalName, string importAssemblyPath, string comment);
        void AssemblyCustRemove(UIAssemblyCust uiAssemblyCust);
        UIAssemblyGen AssemblyGenAddNew(string internalAndAssemblyName, string connectionStringName, string comment);
        void AssemblyGenRemove(UIAssemblyGen uiAssemblyGen);
        bool AssemblyMove(UIAssemblyBase uiAssemblyBase, bool up);
        /// <summary>
        /// Returns the two values CreateProviderBaseInstance takes: the assembly information, plus
        /// the data provider id through the out parameter.
        /// </summary>
        Project.AssemblyInformation GetAssemblyInformationForReport(string reportId, out string dataProviderId);
        tLanguage GetCurrentLanguageId();
        tLanguage GetLanguageIdByName(string languageName);
        string GetLanguageNameById(tLanguage languageId);
        IList<UIDataProviderClassReference> GetUIDataProviderClassReferences();
        IList<UIAssemblyBase> GetUIAssemblies();
        IList<UIReportGroup> GetUIReportGroups();
        ProviderBase CreateProviderBaseInstance(Project.AssemblyInformation assemblyInformation, string dataProviderId);
        string[] GetTwoLetterISOLanguageNames();
        UIProjectConfigConnectionProfile ProjectConfigConnectionProfileAddNew(string name);
        /// <summary>
        /// Profiles and languages move to an explicit position, while assemblies and report groups
        /// move one step in a chosen direction and reports move by target group and index.
        /// </summary>
        void ProjectConfigConnectionProfileMove(UIProjectConfigConnectionProfile uiconnp, int newPosition);
        bool ProjectConfigConnectionProfileRemove(UIProjectConfigConnectionProfile uiconnp);
        UIProjectConfigConnectionString ProjectConfigConnectionStringAddNew(string name, tConnectionStringType type);
        bool ProjectConfigConnectionStringRemove(UIProjectConfigConnectionString uics);
        UIProjectConfigLanguage ProjectConfigLanguageAddNew(tLanguage languageId);
        void ProjectConfigLanguageMove(UIProjectConfigLanguage uipcl, int newPosition);
        void ProjectConfigLanguageRemove(UIProjectConfigLanguage uipcl);
        UIReportGroup ReportGroupAddNew(string comment);
        void ReportGroupRemove(UIReportGroup uiReportGroup);
        bool ReportGroupCanMove(UIReportGroup uiReportGroup, bool up);
        bool ReportGroupMove(UIReportGroup uiReportGroup, bool up);
        bool ReportMove(UIReportBase uiReport, UIReportGroup newReportGroup, int newIndex);

        IEnumerable<UIProjectConfigConnectionProfile> ProjectConfigConnectionProfiles { get; }

        IEnumerable<UIProjectConfigConnectionString> ProjectConfigConnectionStrings { get; }

        string ProjectFilePath { get; }

        string ProjectFileName { get; }

        bool HasProjectFileName { get; }

        string Notes { get; set; }

        MessageContainer Messages { get; }

        IEnumerable<UIProjectConfigLanguage> ProjectConfigLanguages { get; }
    }
}
