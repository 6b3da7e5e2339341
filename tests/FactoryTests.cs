/*
 * Integration tests for the provider factory. The theory generates and compiles a provider
 * assembly from an inline project configuration, once against a MySQL-type server and once against
 * a Firebird server. It then exercises parameter proposals, validation, the master/detail data
 * tree and a query on a missing table. The tables are dropped before seeding and again in finally,
 * so leftovers from an aborted run don't break CREATE TABLE. The second test builds a shipped
 * sample provider the way a host would and reads Firebird's employee sample database.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using SOLRALOR.Q7;
using SOLRALOR.Q7.Factory;
using Xunit;
using static Driver;

public class FactoryTests
{
    /// <summary>
    /// Ids of the two providers in Config; there they are written with doubled braces, which
    /// string.Format turns back into these single-brace forms.
    /// </summary>
    const string ShopsId = "{5B0E8C1A-2F4D-4E6B-9A7C-3D1F0E2B4A68}", BadId = "{9C2D4E6F-8A1B-4C3D-8E5F-7A9B1C3D5E70}";

    // A project with one generated assembly: "Shops" (parameters with dependent SQL proposals, validation,
    // master class with a child mapped to a parent column, a computed property on each) and "Bad" (SQL on a missing table).
    const string Config = @"<ProjectConfig Version='1' xmlns='urn:CalmetroProj_V1'>
<Languages><Language Id='en' ProjectTitle='Factory test' /></Languages>
<ConnectionProfiles><ConnectionProfile Name='Default' /></ConnectionProfiles>
<ConnectionStrings><ConnectionString Name='Db' Type='{0}'><Value Profile='Default'>{1}</Value></ConnectionString></ConnectionStrings>
<DataProviders><DataProviderAssembly InternalName='Shops' AssemblyName='Shops.dll' AssemblyType='Generated'>
 <ConnectionStringReferences><ConnectionStringReference ConnectionStringName='Db' /></ConnectionStringReferences>
 <DataProvider Id='{{5B0E8C1A-2F4D-4E6B-9A7C-3D1F0E2B4A68}}' Comment='Shops'>
  <Parameters ParameterDbPrefix='@'>
   <ParameterInt32 Name='Grp' Nullable='false' Default='1'><Proposals AllowMultiSelect='false' AllowEnterOtherValue='true'><SQL>
    <Command TimeoutSeconds='30' EscapeSequence='$'>SELECT DISTINCT GRP AS ParamValue FROM Q7F_SHOP ORDER BY GRP</Command></SQL></Proposals></ParameterInt32>
   <ParameterInt32 Name='Shop' Nullable='true'><Proposals AllowMultiSelect='false' AllowEnterOtherValue='false'><SQL>
    <Command TimeoutSeconds='30' EscapeSequence='$' DependsOnParameters='Grp'>SELECT ID AS ParamValue, NAME AS DisplayName FROM Q7F_SHOP WHERE GRP = @Grp ORDER BY ID</Command></SQL></Proposals></ParameterInt32>
  </Parameters>
  <ParameterValidation>
   <ValidationCommand TimeoutSeconds='30' EscapeSequence='$'>SELECT CASE WHEN COUNT(*) = 0 THEN 'E1' END FROM Q7F_SHOP WHERE GRP = @Grp</ValidationCommand>
   <ValueTranslations><ValueTranslation Value='E1'><Text Language='en' Text='No shop in this group' /></ValueTranslation></ValueTranslations>
  </ParameterValidation>
  <DataClasses><Class Name='Shop' Multiplicity='ZeroOrMany'>
   <SQL><Command TimeoutSeconds='30' EscapeSequence='$'>SELECT ID, NAME, STATE FROM Q7F_SHOP WHERE GRP = @Grp ORDER BY ID</Command>
    <Columns><Column Number='0' Name='ID' CLRType='System.Int32' Nullable='false' /><Column Number='1' Name='NAME' CLRType='System.String' Nullable='true' />
     <Column Number='2' Name='STATE' CLRType='System.Int32' Nullable='false' /></Columns></SQL>
   <Properties><DataProperty Name='Id' ColumnNumber='0' Nullable='false' PrimaryKey='true' /><DataProperty Name='Name' ColumnNumber='1' Nullable='true' />
    <DataProperty Name='State' ColumnNumber='2' Nullable='false' />
    <ComputedProperty Name='StateText' BasedOn='State'><ValueTranslations><ValueTranslation Value='1'><Text Language='en' Text='open' /></ValueTranslation>
     <ValueTranslation><Text Language='en' Text='closed' /></ValueTranslation></ValueTranslations></ComputedProperty></Properties>
   <Class Name='Sale' Multiplicity='ZeroOrMany'>
    <SQL><ParameterMappings><MapParentColumnToParameter ColumnNumber='0' ParameterName='ShopId' /></ParameterMappings>
     <Command TimeoutSeconds='30' EscapeSequence='$'>SELECT POS, AMOUNT FROM Q7F_SALE WHERE SHOP_ID = @ShopId ORDER BY POS</Command>
     <Columns><Column Number='0' Name='POS' CLRType='System.Int32' Nullable='false' /><Column Number='1' Name='AMOUNT' CLRType='System.Decimal' Nullable='false' /></Columns></SQL>
    <Properties><DataProperty Name='Pos' ColumnNumber='0' Nullable='false' /><DataProperty Name='Amount' ColumnNumber='1' Nullable='false' />
     <ComputedProperty Name='PosText' BasedOn='Pos'><ValueTranslations><ValueTranslation Value='1'><Text Language='en' Text='first' /></ValueTranslation></ValueTranslations></ComputedProperty></Properties>
   </Class></Class></DataClasses>
 </DataProvider>
 <DataProvider Id='{{9C2D4E6F-8A1B-4C3D-8E5F-7A9B1C3D5E70}}' Comment='Bad'>
  <DataClasses><Class Name='Missing' Multiplicity='ZeroOrMany'><SQL><Command TimeoutSeconds='30' EscapeSequence='$'>SELECT X FROM Q7F_MISSING</Command>
   <Columns><Column Number='0' Name='X' CLRType='System.Int32' Nullable='false' /></Columns></SQL>
   <Properties><DataProperty Name='X' ColumnNumber='0' Nullable='false' /></Properties></Class></DataClasses>
 </DataProvider>
</DataProviderAssembly></DataProviders>
</ProjectConfig>";

    /// <summary>
    /// Seed data: group 1 holds shops 1 (Alpha, state 1) and 2 (Beta, state 2), and group 2 holds
    /// shop 3 (Gamma). Shop 1 has two sales, shop 3 has one and shop 2 has none. Every expected
    /// value below follows from these rows.
    /// </summary>
    static readonly string[] Setup = {
        "CREATE TABLE Q7F_SHOP (ID INT NOT NULL PRIMARY KEY, GRP INT NOT NULL, NAME VARCHAR(20), STATE INT NOT NULL)",
        "CREATE TABLE Q7F_SALE (SHOP_ID INT NOT NULL, POS INT NOT NULL, AMOUNT DECIMAL(10,2) NOT NULL)",
        "INSERT INTO Q7F_SHOP VALUES (1, 1, 'Alpha', 1)", "INSERT INTO Q7F_SHOP VALUES (2, 1, 'Beta', 2)", "INSERT INTO Q7F_SHOP VALUES (3, 2, 'Gamma', 1)",
        "INSERT INTO Q7F_SALE VALUES (1, 1, 10.50)", "INSERT INTO Q7F_SALE VALUES (1, 2, 20)", "INSERT INTO Q7F_SALE VALUES (3, 1, 5.25)" };

    [Theory]
    [InlineData(tConnectionStringType.MySQL, Maria)]
    [InlineData(tConnectionStringType.Firebird, Fire)]
    public void GeneratedProviderServesParametersValidationAndDataTree(tConnectionStringType type, string connectionString)
    {
        // As the programs do: the compiler finds ReportDataProviderBase.dll and the DB client in the current directory.
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        // A unique temp directory per run holds the written config and the compiled assembly, and
        // is removed in finally.
        var dir = Path.Combine(Path.GetTempPath(), "q7factory-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // The connection class is created from the type name the factory maps to this connection
        // string type; Type.GetType with throwOnError true fails at once if the client library
        // can't be loaded.
        using (var db = (DbConnection)Activator.CreateInstance(Type.GetType(Factory.GetDbConnectionTypeName(type, true), true)))
        {
            db.ConnectionString = connectionString;
            db.Open();
            // Tables are dropped before setup as well as afterwards; at this point they may not
            // exist, which these drops are called to tolerate.
            Execute(db, "DROP TABLE Q7F_SALE", true);
            Execute(db, "DROP TABLE Q7F_SHOP", true);
            try
            {
                foreach (var sql in Setup)
                    Execute(db, sql);
                // string.Format fills {0} with the enum member's name as the connection string
                // Type and {1} with the connection string itself; every other brace in Config is
                // doubled so that it survives this call.
                File.WriteAllText(Path.Combine(dir, "ProjectConfig.xml"), string.Format(Config, type, connectionString));
                using (var project = Project.LoadProject(Path.Combine(dir, "ProjectConfig.xml"), dir, Project.LoadMode.FromUnpackedProject))
                {
                    // The configuration has exactly one DataProviderAssembly, "Shops", and both
                    // providers live in it.
                    var ai = project.GetAssemblyInformation(project.ProjectConfig.DataProviders[0]);
                    ai.EnsureAssemblyDirectoryExists();
                    // Compiler errors are joined into the assertion message, so a failed build
                    // reports its diagnostics instead of a bare false.
                    var results = new Factory().GenerateProviderAssembly(project, project.ProjectConfig.DataProviders[0], ai.AssemblyDirectory);
                    Assert.False(results.Errors.HasErrors, string.Join("\n", results.Errors.Cast<CompilerError>()));
                    // Attaching the compiled assembly is what lets CreateProviderBaseInstance find
                    // the provider classes in it by Id.
                    ai.SetAssembly(results.CompiledAssembly);

                    using (var provider = project.CreateProviderBaseInstance(ai, ShopsId, CultureInfo.InvariantCulture))
                    {
                        var ps = provider.ProvideParameters();
                        Assert.Equal(new[] { "Grp", "Shop" }, ps.Select(p => p.Name));
                        // The Grp proposals come from SELECT DISTINCT GRP, giving groups 1 and 2
                        // as boxed ints.
                        Assert.Equal(new object[] { 1, 2 }, ps[0].ValueProposalValues);
                        // The Shop proposals depend on Grp, which defaults to 1, so they list
                        // Alpha and Beta; Gamma belongs to group 2.
                        Assert.Equal(new[] { "Alpha", "Beta" }, ps[1].ValueProposalDisplayNames);

                        // The data classes are generated at runtime, so the tree is walked through
                        // dynamic: Shop is a collection, and each shop carries its own Sale
                        // collection.
                        dynamic data = provider.ProvideReportData(null);
                        // With Grp 1, Alpha has state 1, which the computed property translates to
                        // "open". Its sale at position 1 translates to "first" with 10.50.
                        // Position 2 has no translation entry, so PosText yields "2" with 20.00.
                        // Beta has state 2, which reaches the translation without a Value
                        // ("closed"), and it has no sales.
                        Assert.Equal(new[] { "Alpha open first:10.50 2:20.00", "Beta closed" }, ((IEnumerable)data.Shop).Cast<dynamic>().Select(s => (string)(s.Name + " " + s.StateText
                            + string.Concat(((IEnumerable)s.Sale).Cast<dynamic>().Select(x => " " + x.PosText + ":" + ((decimal)x.Amount).ToString("0.00", CultureInfo.InvariantCulture))))));

                        string message;
                        // No shop is in group 9, so the validation query's CASE returns 'E1',
                        // which the ValueTranslation maps to the English text.
                        ps[0].ValueObject = 9;
                        Assert.False(provider.ValidateParameters(out message));
                        Assert.Equal("No shop in this group", message);
                        // Group 2 contains Gamma, so the CASE yields NULL: validation passes with
                        // a null message. The dependent Shop proposals are re-queried with the new
                        // Grp and list only Gamma.
                        ps[0].ValueObject = 2;
                        Assert.True(provider.ValidateParameters(out message));
                        Assert.Null(message);
                        Assert.Equal(new[] { "Gamma" }, ps[1].ValueProposalDisplayNames);
                    }
                    using (var bad = project.CreateProviderBaseInstance(ai, BadId, CultureInfo.InvariantCulture))
                    {
                        // The Bad provider selects from a table that was never created, so the
                        // server's DbException surfaces from ProvideReportData. The message is
                        // upper-cased because the servers may report the table name in either
                        // case.
                        var ex = Assert.ThrowsAny<DbException>(() => bad.ProvideReportData(null));
                        Assert.Contains("Q7F_MISSING", ex.Message.ToUpperInvariant());
                    }
                }
            }
            finally
            {
                // The cleanup mirrors the setup drops, so the next run, on either server, starts
                // from empty tables.
                Execute(db, "DROP TABLE Q7F_SALE", true);
                Execute(db, "DROP TABLE Q7F_SHOP", true);
                Directory.Delete(dir, true);
            }
        }
    }

    // the 002 sample provider on Firebird's employee sample database (.ci/run creates it), created as a host creates a provider
    [Fact]
    public void SampleProviderReadsProjectsWithTheirDepartmentsAndTeams()
    {
        // Connection string for the sample database that the CI script prepares; pooling is
        // switched off in it.
        const string employee = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/employee.fdb;User=Q7TEST;Password=q7test;Pooling=false";
        var type = typeof(BrabeDor.Provider1.Provider1);
        // The provider is built with the four constructor arguments a host passes: the connection
        // strings, an empty dictionary, the culture and the language list.
        using (var provider = (SOLRALOR.Q7.Base.ProviderBase)Activator.CreateInstance(type, new[] { employee }, new Dictionary<string, string>(), CultureInfo.InvariantCulture, new[] { "en" }))
        {
            var projects = ((BrabeDor.Provider1.Provider1.Data)provider.ProvideReportData(null)).Project;
            // These counts are the sample database's contents: six projects, DigiPizza's team of
            // three matching its TeamCount row, and two department rows on AutoMap.
            Assert.Equal(6, projects.Count);
            var pizza = projects.Single(p => p.PROJ_ID == "DGPII");
            Assert.Equal(("DigiPizza", "Fisher, Pete", 3, 3), (pizza.PROJ_NAME, pizza.TEAMLEADER, pizza.TeamCount.Single().COUNT_TEAM, pizza.ProjectTeam.Count));
            Assert.Equal(2, projects.Single(p => p.PROJ_NAME == "AutoMap").Department.Count);
        }
    }
}
