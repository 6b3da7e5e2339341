/*
 * Base for UI wrappers around a tSQLCommand. Subclasses supply how to mark themselves dirty and
 * which database connection to use. The shared setters write the text, timeout and escape
 * sequence, and call SetDirty only when the value changes. The base also builds a provider stub
 * for testing a command from the assembly's connection string and the provider's section of the
 * serialized project config.
 */
using SOLRALOR.Q7.Factory;
using System;
using System.Data.Common;
using System.IO;
using System.Xml.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    internal abstract class UItSQLCommandBase
    {
        protected tSQLCommand tSQLCommand;
        protected abstract void SetDirty();
        internal abstract DbConnection GetDbConnection();

        public UItSQLCommandBase(tSQLCommand tSQLCommand) { this.tSQLCommand = tSQLCommand; }

        /// <summary>
        /// The stub type is ProviderStub closed over the runtime type of the given connection. It
        /// is created by reflection from the raw connection string, the provider's extra settings,
        /// the two-letter language names and a stream holding the provider config XML.
        /// </summary>
        internal IProviderStub GetProviderStubForTestCommand(DbConnection dbConnection, UIDataProviderGen uiDataProviderGen)
        {
            UIAssemblyGen uiAssemblyBase = (UIAssemblyGen)uiDataProviderGen.uiAssemblyBase;
            ProjectConfig projectConfig = uiAssemblyBase.controller.ProjectConfig;
            ProjectConfigConnectionString pccs;
            string rawConnectionString = uiAssemblyBase.GetConnectionStringValue(out pccs);
            XElement providerConfig = Factory.Factory.GetProviderConfigFromXDocument(uiAssemblyBase.controller.ProjectConfigToXDocument(projectConfig, true, false), uiAssemblyBase.InternalName, Project.GuidToString4Xml(uiDataProviderGen.Id));
            using (MemoryStream ms = new MemoryStream())
            {
                providerConfig.Save(ms);
                // Rewinds after saving so the stub reads the XML from the start.
                ms.Seek(0, SeekOrigin.Begin);
                Type providerStubType = typeof(ProviderStub<>).MakeGenericType(dbConnection.GetType());
                return (IProviderStub)System.Activator.CreateInstance(providerStubType, rawConnectionString, uiDataProviderGen.GetExtraSettingsDictionary(), uiDataProviderGen.uiAssemblyBase.GetIUIGeneral().GetTwoLetterISOLanguageNames(), ms);
            }
        }

        /* members of tSQLCommand ********************/

        public string CommandText
        {
            get { return tSQLCommand.Value; }
            set { if (CommandText != value) { tSQLCommand.Value = value; SetDirty(); } }
        }

        public int TimeoutSeconds
        {
            get { return tSQLCommand.TimeoutSeconds; }
            set { if (TimeoutSeconds != value) { tSQLCommand.TimeoutSeconds = value; SetDirty(); } }
        }

        public string EscapeSequence
        {
            get { return tSQLCommand.EscapeSequence; }
            set { if (EscapeSequence != value) { tSQLCommand.EscapeSequence = value; SetDirty(); } }
        }

    }
}
