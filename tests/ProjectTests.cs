/*
 * Tests the project model. A ProjectConfig is written to XML and loaded back from an archive, a
 * read-only archive or an unpacked folder. Further tests cover default handling and rule checks in
 * the validated document, and connection string and layout lookup by the current profile and
 * language. Report file streams in the temp directory are tested last. BuildConfig creates a
 * configuration that exercises most of the schema and is reused by every test. Each test instance
 * owns a fresh temp directory, which Dispose removes.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Ionic.Zip;
using SOLRALOR.Q7;
using SOLRALOR.Q7.Base;
using Xunit;

public class ProjectTests : IDisposable
{
    /// <summary>
    /// The subclass only makes the protected CreateTempProjectDirectory reachable from a test.
    /// </summary>
    class TestProject : Project
    {
        public TestProject(string baseTempDirectory) : base(baseTempDirectory) { }
        public void NewTempDirectory() => CreateTempProjectDirectory();
    }

    /// <summary>
    /// The value must not appear in the written config file, yet GetConnectionStringValue must
    /// return it after loading.
    /// </summary>
    const string Secret = "Server=127.0.0.1;Uid=q7test;Pwd=q7secret";
    static readonly XNamespace Ns = "urn:CalmetroProj_V1";
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets its own directory,
    /// named after a fresh GUID.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "q7projecttests_" + Guid.NewGuid().ToString("N"));

    public ProjectTests() => Directory.CreateDirectory(dir);
    public void Dispose() => Directory.Delete(dir, true);

    /// <summary>
    /// XmlSerializer writes an optional value-type attribute only when its Specified flag is true,
    /// so LanguageSpecificSpecified is set together with the language.
    /// </summary>
    static ProjectConfigConnectionStringValue CsValue(string profile, tLanguage? language, string value)
    {
        var v = new ProjectConfigConnectionStringValue { Profile = profile, ValueEx = value };
        if (language.HasValue) { v.LanguageSpecific = language.Value; v.LanguageSpecificSpecified = true; }
        return v;
    }

    /// <summary>
    /// The German text carries a suffix, so assertions can tell which language was chosen.
    /// </summary>
    static tTitle[] Titles(string text) => new[] { new tTitle { Language = tLanguage.en, Text = text }, new tTitle { Language = tLanguage.de, Text = text + "_de" } };

    /// <summary>
    /// Layout configurations hold raw XML as an XmlElement in Any.
    /// </summary>
    static XmlElement Layout(string xml) { var d = new XmlDocument(); d.LoadXml(xml); return d.DocumentElement; }

    /// <summary>
    /// The timeout and escape sequence differ from what the other commands use, so a round trip
    /// that lost them would show in the XML comparison.
    /// </summary>
    static tSQLCommand Command(string sql) => new tSQLCommand { Value = sql, TimeoutSeconds = 7, EscapeSequence = "#" };

    static ProjectConfig BuildConfig()
    {
        // One provider Id is shared by the provider and all three reports, which refer to it
        // through DataProviderId.
        string providerId = Project.GuidToString4Xml(Guid.NewGuid());
        var cfg = new ProjectConfig
        {
            Version = 1,
            Notes = "line 1\nline 2",
            Languages = new[] { new ProjectConfigLanguage { Id = tLanguage.en, ProjectTitle = "Title" }, new ProjectConfigLanguage { Id = tLanguage.de, ProjectTitle = "Titel" } },
            ConnectionProfiles = new[] { new ProjectConfigConnectionProfile { Name = "Default" }, new ProjectConfigConnectionProfile { Name = "Test", Comment = "c" } },
            ConnectionStrings = new[] { new ProjectConfigConnectionString { Name = "Main", Type = tConnectionStringType.MySQL, Comment = "c",
                Value = new[] { CsValue("Default", null, Secret), CsValue("Default", tLanguage.de, "german"), CsValue("Test", null, "test") } } },
            DataProviders = new[] { new ProjectConfigDataProviderAssembly {
                InternalName = "Asm1", AssemblyName = "Asm1.dll", AssemblyType = tDataProviderAssemblyType.BuiltIn, NeedRecompile = true, Comment = "c",
                ConnectionStringReferences = new[] { new ProjectConfigDataProviderAssemblyConnectionStringReference { ConnectionStringName = "Main" } },
                AssemblyReferences = new[] { new ProjectConfigDataProviderAssemblyReference { Include = "System.Xml.dll" } },
                DataProvider = new[] { new ProjectConfigDataProviderAssemblyDataProvider {
                    Id = providerId, Comment = "Provider", Notes = "n",
                    Parameters = new ProjectConfigDataProviderAssemblyDataProviderParameters { ParameterDbPrefix = ":", Items = new tParameterBase[] {
                        new tParameterString { Name = "Name", MaxInputLen = 10, Default = "abc", TurnEmptyOrWhitespaceToNull = true, Titles = Titles("Name"), Hints = Titles("Hint"),
                            Proposals = new tParameterBaseProposals { AllowMultiSelect = true, Item = new tParameterBaseProposalsSQL { Command = new tParameterBaseProposalsSQLCommand {
                                Value = "select name as ParamValue from t where y = {#value Year}", TimeoutSeconds = 5, EscapeSequence = "#", DependsOnParameters = "Year" } } } },
                        new tParameterInt32 { Name = "Year", Nullable = true, IsUIVisible = false, ListBoxHeightFactor = 1.5, Default = 2020, DefaultSpecified = true,
                            Proposals = new tParameterBaseProposals { AllowEnterOtherValue = true, Item = new tParameterBaseProposalsConstants { Proposal = new[] {
                                new tParameterBaseProposalsConstantsProposal { ParamValue = "2020", DisplayNames = Titles("Twenty") } } } } },
                        new tParameterDate { Name = "Day", Default = new DateTime(2020, 1, 2), DefaultSpecified = true },
                        new tParameterDecimal { Name = "Amount", Default = 1.25m, DefaultSpecified = true } } },
                    ParameterValidation = new ProjectConfigDataProviderAssemblyDataProviderParameterValidation { ValidationCommand = Command("select 'bad'"),
                        ValueTranslations = new[] { new tValueTranslationsValueTranslation { Value = "bad", Text = Titles("Bad") } } },
                    TransactionSettings = new ProjectConfigDataProviderAssemblyDataProviderTransactionSettings { UseExplicitTransactions = true, IsolationLevel = tIsolationLevel.ReadCommitted, TimeoutSeconds = 60 },
                    ExtraSettings = new[] { new ProjectConfigDataProviderAssemblyDataProviderExtraSetting { Key = "ProgressCountAfterRows", Value = "10" } },
                    DataClasses = new ProjectConfigDataProviderAssemblyDataProviderDataClasses { Class = new[] { new tClass {
                        // The validated-document test expects these classes, in document order, to
                        // be written as ZeroOrMany for Master's Item1 and One for Detail's Item0.
                        Name = "Master", Multiplicity = tMultiplicity.Item1, Comment = "m",
                        SQL = new tClassSQL { Command = Command("select id, name from t"), Columns = new[] {
                            new tClassSQLColumn { Number = 0, Name = "id", CLRType = "System.Int32" }, new tClassSQLColumn { Number = 1, Name = "name", CLRType = "System.String", Nullable = true } } },
                        Properties = new object[] { new tClassDataProperty { Name = "Id", ColumnNumber = 0, PrimaryKey = true }, new tClassDataProperty { Name = "Name", ColumnNumber = 1, Nullable = true },
                            new tClassComputedProperty { Name = "NameText", BasedOn = "Name", ValueTranslations = new[] { new tValueTranslationsValueTranslation { Text = Titles("other") } } } },
                        Class = new[] { new tClass { Name = "Detail", Multiplicity = tMultiplicity.Item0,
                            SQL = new tClassSQL { ParameterMappings = new[] { new tClassSQLMapParentColumnToParameter { ColumnNumber = 0, ParameterName = "MasterId" } },
                                Command = Command("select x from d where id = :MasterId"), Columns = new[] { new tClassSQLColumn { Number = 0, Name = "x", CLRType = "System.Int64" } } },
                            Properties = new object[] { new tClassDataProperty { Name = "X", ColumnNumber = 0 } } } } } } } } } } },
            Reports = new[] { new ProjectConfigReportGroup { Comment = "g", Titles = Titles("Group"), Items = new tReportBase[] {
                new ProjectConfigReportGroupReportGrid { Id = Project.GuidToString4Xml(Guid.NewGuid()), DataProviderId = providerId, SaveParameterValues = true,
                    LimitAccessToUserRoles = "admin", Notes = "n", Titles = Titles("Grid"), Configuration = new[] {
                        new tReportBaseConfiguration { Key = "Data", UsageHint = "Grid Layout", Title = "German", Language = tLanguage.de, LanguageSpecified = true,
                            Any = Layout("<XtraSerializer version=\"1\"><Property name=\"Caption\">de</Property></XtraSerializer>") },
                        new tReportBaseConfiguration { Key = "Data", UsageHint = "Grid Layout", Title = "Neutral", ExtraInfo = "Bottom", Any = Layout("<XtraSerializer version=\"1\" />") } } },
                new ProjectConfigReportGroupReportPivotGrid { Id = Project.GuidToString4Xml(Guid.NewGuid()), DataProviderId = providerId, Titles = Titles("Pivot") },
                new ProjectConfigReportGroupReportRepx { Id = Project.GuidToString4Xml(Guid.NewGuid()), DataProviderId = providerId, Titles = Titles("Repx"),
                    Files = new ProjectConfigReportGroupReportRepxFiles { File = new[] { new tFileReference { Id = Project.GuidToString4Xml(Guid.NewGuid()), FileName = "r.repx",
                        Comment = "c", Language = tLanguage.en, LanguageSpecified = true, Enabled = true, LastModified = new DateTime(2021, 3, 4, 5, 6, 7) } } } } } } }
        };
        cfg.AvoidNullReferences();
        return cfg;
    }

    [Theory]
    [InlineData(Project.LoadMode.FromArchive)]
    [InlineData(Project.LoadMode.FromArchiveReadOnly)]
    [InlineData(Project.LoadMode.FromUnpackedProject)]
    public void ProjectWrittenAndOpenedAgainKeepsEveryPart(Project.LoadMode loadMode)
    {
        var cfg = BuildConfig();
        var writer = new TestProject(dir);
        // The expected XML is produced before any file is written, from the same configuration
        // object and with the same flags used for the comparison after loading.
        var expected = writer.ProjectConfigToXDocument(cfg, false, false);
        var fileReference = ((ProjectConfigReportGroupReportRepx)cfg.Reports[0].Items[2]).Files.File[0];

        string unpacked = Path.Combine(dir, "unpacked"), configFile = Path.Combine(unpacked, "ProjectConfig.xml"), archive = Path.Combine(dir, "project.q7x");
        Directory.CreateDirectory(Path.Combine(unpacked, "DataProviders", "Asm1"));
        Directory.CreateDirectory(Path.Combine(unpacked, "Reports"));
        // Any real assembly file serves as Asm1.dll, so the loaded project can find and load it at
        // its expected path.
        File.Copy(typeof(ProviderBase).Assembly.Location, Path.Combine(unpacked, "DataProviders", "Asm1", "Asm1.dll"));
        // The report file is named by GuidToString4FileName of the reference's Id, which is where
        // GetReportFileStream finds it after loading.
        File.WriteAllText(Path.Combine(unpacked, "Reports", Project.GuidToString4FileName(Guid.Parse(fileReference.Id))), "<Report />");
        using (var fs = File.Create(configFile)) writer.WriteProjectConfig(cfg, fs);
        // The secret is not written to the config file as plain text, although loading brings it
        // back.
        Assert.DoesNotContain(Secret, File.ReadAllText(configFile));
        // The archive is made from the unpacked folder, so both load sources hold the same files.
        using (var zip = new ZipFile()) { zip.AddDirectory(unpacked); zip.Save(archive); }

        string tempDirectory;
        using (var project = Project.LoadProject(loadMode == Project.LoadMode.FromUnpackedProject ? configFile : archive, Path.Combine(dir, "temp"), loadMode))
        {
            Assert.True(XNode.DeepEquals(expected, project.ProjectConfigToXDocument(project.ProjectConfig, false, false)));
            Assert.Equal(Secret, project.ProjectConfig.GetConnectionStringValue("Main", out _));
            Assert.True(project.GetAssemblyInformation(project.ProjectConfig.DataProviders[0]).IsLoaded);
            tempDirectory = project.TempProjectDirectory;
            // The report file is read only when the project was given a temp directory.
            if (tempDirectory != null)
                using (var reader = new StreamReader(project.GetReportFileStream(fileReference, false, true)))
                    Assert.Equal("<Report />", reader.ReadToEnd());
        }
        // Loading from an unpacked folder creates no temp directory; the archive modes create one,
        // which disposing the project deletes.
        Assert.True(tempDirectory == null ? loadMode == Project.LoadMode.FromUnpackedProject : !Directory.Exists(tempDirectory));
    }

    [Fact]
    public void ValidatedDocumentCarriesTheDefaultsTheProviderReadsAndTheSavedOneOmitsThem()
    {
        var project = new TestProject(dir);
        var cfg = BuildConfig();
        // With the first flag set and the second clear, the document is validated and carries the
        // schema defaults; setting the second flag as well leaves those defaults out.
        var full = project.ProjectConfigToXDocument(cfg, true, false);
        var name = full.Descendants(Ns + "ParameterString").Single();
        // The Name parameter set only TurnEmptyOrWhitespaceToNull among these, so Nullable,
        // IsUIVisible and ListBoxHeightFactor show their defaults.
        Assert.Equal(new[] { "false", "true", "1", "true" }, new[] { "Nullable", "IsUIVisible", "ListBoxHeightFactor", "TurnEmptyOrWhitespaceToNull" }.Select(a => (string)name.Attribute(a)));
        Assert.Equal("false", (string)full.Descendants(Ns + "DataProperty").Single(p => (string)p.Attribute("Name") == "Name").Attribute("PrimaryKey"));
        Assert.Equal(new[] { "ZeroOrMany", "One" }, full.Descendants(Ns + "Class").Select(c => (string)c.Attribute("Multiplicity")));

        var saved = project.ProjectConfigToXDocument(cfg, true, true).Descendants(Ns + "ParameterString").Single();
        // Only the attributes set explicitly remain, in this order.
        Assert.Equal(new[] { "Name", "MaxInputLen", "TurnEmptyOrWhitespaceToNull", "Default" }, saved.Attributes().Select(a => a.Name.LocalName));
    }

    [Theory]
    [InlineData(0, "Not both AllowEnterOtherValue and AllowMultiSelect")]
    [InlineData(1, "Default for string parameter is too long")]
    [InlineData(2, "Not both Nullable and PrimaryKey")]
    [InlineData(3, "Parameter names must be (case-insensitively) unique")]
    public void SettingsBreakingARuleAreRefused(int rule, string message)
    {
        var cfg = BuildConfig();
        var provider = cfg.DataProviders[0].DataProvider[0];
        var name = (tParameterString)provider.Parameters.Items[0];
        switch (rule)
        {
            // Name already allows multi-select, so turning on AllowEnterOtherValue breaks the rule
            // against having both.
            case 0: name.Proposals.AllowEnterOtherValue = true; break;
            // MaxInputLen is 10, so an eleven-character default is one too long.
            case 1: name.Default = new string('x', name.MaxInputLen + 1); break;
            // The first data property is Id, which is a primary key, so making it nullable breaks
            // the rule.
            case 2: provider.DataClasses.Class[0].Properties.OfType<tClassDataProperty>().First().Nullable = true; break;
            // "NAME" clashes with the existing "Name" when compared case-insensitively.
            case 3: provider.Parameters.Items[1].Name = "NAME"; break;
        }
        var ex = Assert.Throws<ApplicationException>(() => new TestProject(dir).ProjectConfigToXDocument(cfg, true, false));
        // StartsWith is used because the message may continue beyond the rule text.
        Assert.StartsWith(message, ex.Message);
    }

    [Fact]
    public void DocumentInAnotherNamespaceIsRefused()
    {
        var file = Path.Combine(dir, "ProjectConfig.xml");
        // Only the namespace URI is changed, so the load can fail only on the namespace.
        File.WriteAllText(file, new TestProject(dir).ProjectConfigToXDocument(BuildConfig(), false, false).ToString().Replace(Ns.NamespaceName, "urn:CalmetroProj_V2"));
        Assert.Throws<ApplicationException>(() => Project.LoadProject(file, dir, Project.LoadMode.FromUnpackedProject));
    }

    [Fact]
    public void ConnectionStringFollowsTheCurrentProfileAndLanguage()
    {
        var cfg = BuildConfig();
        // With no flags set, the Default profile's entry without a language is returned, and the
        // out parameter is the same ConnectionString object from the config.
        Assert.Equal(Secret, cfg.GetConnectionStringValue("Main", out var connectionString));
        Assert.Same(cfg.ConnectionStrings[0], connectionString);
        // Under the de flag, the language-specific value in Default wins. The Test profile has
        // only a neutral value, which is used even while de is still current.
        cfg.SetCurrentLanguageFlag(tLanguage.de);
        Assert.Equal("german", cfg.GetConnectionStringValue("Main", out _));
        cfg.SetCurrentConnectionProfileFlag("Test");
        Assert.Equal("test", cfg.GetConnectionStringValue("Main", out _));
    }

    [Fact]
    public void LayoutOfTheCurrentLanguageIsPreferredToTheNeutralOne()
    {
        var cfg = BuildConfig();
        var grid = cfg.Reports[0].Items[0];
        cfg.SetCurrentLanguageFlag(tLanguage.de);
        // Both layouts share the key "Data" and the hint "Grid Layout"; under de the German entry
        // is chosen over the neutral one.
        using (var stream = cfg.GetConfigurationElementByKeyAsMemoryStream(grid, "Data", "Grid Layout", out var language, out var title, out _))
        {
            Assert.Equal(tLanguage.de, language);
            Assert.Equal("de", XElement.Load(stream).Value);
        }
        // The titles come back in a map keyed by configuration key.
        Assert.Equal("German", cfg.GetReportBaseConfigTitlesByKeys(grid, "Grid Layout")["Data"]);
        cfg.SetCurrentLanguageFlag(tLanguage.en);
        // No English entry exists, so the neutral layout is returned with a null language, title
        // "Neutral" and extra info "Bottom".
        using (var stream = cfg.GetConfigurationElementByKeyAsMemoryStream(grid, "Data", "Grid Layout", out var language, out var title, out var extraInfo))
            Assert.Equal(new object[] { null, "Neutral", "Bottom" }, new object[] { language, title, extraInfo });
        // An unknown key yields a null stream rather than an exception.
        Assert.Null(cfg.GetConfigurationElementByKeyAsMemoryStream(grid, "Other", "Grid Layout", out _, out _, out _));
    }

    [Fact]
    public void ReportFileStreamIsCreatedWrittenAndRead()
    {
        using (var project = new TestProject(dir))
        {
            // Report files live in the temp project directory, so one is created before any stream
            // is requested.
            project.NewTempDirectory();
            var fileReference = new tFileReference { Id = Project.GuidToString4Xml(Guid.NewGuid()) };
            // For a file that doesn't exist, both flags false give null, and true with true is
            // refused with ArgumentException. True with false opens the file so it can be written,
            // and false with true then reads it back.
            Assert.Null(project.GetReportFileStream(fileReference, false, false));
            Assert.Throws<ArgumentException>(() => project.GetReportFileStream(fileReference, true, true));
            using (var writer = new StreamWriter(project.GetReportFileStream(fileReference, true, false)))
                writer.Write("<Report />");
            using (var reader = new StreamReader(project.GetReportFileStream(fileReference, false, true)))
                Assert.Equal("<Report />", reader.ReadToEnd());
        }
    }
}
