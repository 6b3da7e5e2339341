/*
 * Declares the services a report control needs from its host: project path, messages, languages,
 * connection profiles and report groups, lookup of a report's data source, creation of its
 * provider, and saving, loading or deleting a report's stored parameter values.
 */
using System.Collections.Generic;
using SOLRALOR.Q7.Base;
using AssemblyInformation = SOLRALOR.Q7.Project.AssemblyInformation;

namespace SOLRALOR.Q7.ReportViewer
{
	internal interface IUIGeneral
	{
		string ProjectFilePath { get; }
		MessageContainer Messages { get; }
		IEnumerable<UIProjectConfigLanguage> ProjectConfigLanguages { get; }
		string GetLanguageNameById(tLanguage languageId);
		tLanguage GetCurrentLanguageId();
		IEnumerable<UIProjectConfigConnectionProfile> ProjectConfigConnectionProfiles { get; }
		IList<UIReportGroup> GetUIReportGroups();
		/// <summary>
		/// ucReportGrid treats a null result as a missing data source and passes the out
		/// dataProviderId on to CreateProviderBaseInstance.
		/// </summary>
		AssemblyInformation GetAssemblyInformationForReport(string reportId, out string dataProviderId);
		ProviderBase CreateProviderBaseInstance(AssemblyInformation assemblyInformation, string dataProviderId);
		void TrySaveParameterValues(ProviderBase providerBase, UIReportBase report);
		void TryLoadParameterValues(ProviderBase providerBase, UIReportBase report);
		void TryDeleteParameterValues(UIReportBase report);
	}
}
