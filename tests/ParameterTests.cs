/*
 * Unit tests for the typed parameter classes and for how a generated-style provider builds them
 * from configuration XML. TestProvider supplies only a parameter section, with no data classes, so
 * these tests run without a database. Its indexer finds a parameter by name through
 * ProvideParameters. The tests cover text and object conversion with SQL literals, null rules, and
 * defaults, titles and proposals read under a de-DE provider culture. They also round-trip saved
 * values through SerializeParameterValues and ApplySerializedParameterValues.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using SOLRALOR.Q7.Base;
using Xunit;

public class ParameterTests
{
    // A generated-style provider over the parameter part of a provider configuration (no data classes, no database access)
    class TestProvider : ProviderGeneratedBase<SqlConnection>
    {
        /// <summary>
        /// Rate allows only its two constant proposals, and Region allows several to be selected.
        /// Code and Memo differ only in nullability and in whether blank input turns to NULL.
        /// </summary>
        const string Xml = @"<DataProvider Id='T'><Parameters ParameterDbPrefix='@'>
  <ParameterDecimal Name='Rate' Nullable='false' IsUIVisible='true' Default='1.5'><Titles><Title Language='en' Text='Rate'/><Title Language='de' Text='Satz'/></Titles>
    <Proposals AllowEnterOtherValue='false' AllowMultiSelect='false'><Constants>
      <Proposal ParamValue='0.5'><DisplayNames><DisplayName Language='en' Text='half'/></DisplayNames></Proposal>
      <Proposal ParamValue='1.5'><DisplayNames><DisplayName Language='en' Text='one and a half'/></DisplayNames></Proposal></Constants></Proposals></ParameterDecimal>
  <ParameterInt32 Name='Region' Nullable='true' IsUIVisible='true'>
    <Proposals AllowEnterOtherValue='false' AllowMultiSelect='true'><Constants>
      <Proposal ParamValue='1'><DisplayNames><DisplayName Language='en' Text='North'/></DisplayNames></Proposal>
      <Proposal ParamValue='2'><DisplayNames><DisplayName Language='en' Text='South'/></DisplayNames></Proposal>
      <Proposal ParamValue='3'><DisplayNames><DisplayName Language='en' Text='West'/></DisplayNames></Proposal></Constants></Proposals></ParameterInt32>
  <ParameterString Name='Code' Nullable='true' IsUIVisible='true' MaxInputLen='10' TurnEmptyOrWhitespaceToNull='true'/>
  <ParameterString Name='Memo' Nullable='false' IsUIVisible='true' MaxInputLen='10' TurnEmptyOrWhitespaceToNull='false'/>
  <ParameterDate Name='From' Nullable='false' IsUIVisible='true' Default='2020-01-31'/>
</Parameters></DataProvider>";

        /// <summary>
        /// The provider culture is de-DE and the languages are de, then en. So Rate's title
        /// resolves to its German text, while proposals that have only English display names still
        /// show. The connection string is never opened here.
        /// </summary>
        public TestProvider() : base(new[] { "Server=none" }, null, new CultureInfo("de-DE"), new[] { "de", "en" }, new MemoryStream(Encoding.UTF8.GetBytes(Xml))) { }
        public override Type GetReportDataType() => typeof(object);
        /// <summary>
        /// Stubs for the abstract members that build the data tree; these tests read parameters
        /// only.
        /// </summary>
        protected override object CreateDataObject(string className, object masterObject, object[] propertyValues) => null;
        protected override void AddDataObject(string className, object masterObject, object dataObject) { }
        /// <summary>
        /// Single throws when no parameter, or more than one, has the name.
        /// </summary>
        public ParameterBase this[string name] => ProvideParameters().Single(p => p.Name == name);
    }

    /// <summary>
    /// Each row holds a parameter, text input, the SQL literal expected for that text, an object of
    /// a different type and the typed value expected from it. Strings double embedded quotes, and
    /// Booleans render as 1 and 0. An Int32 parameter accepts a long (42L becomes 42). The nullable
    /// date parameter drops the time, both from the text's literal and from the 05:00 in the
    /// object.
    /// </summary>
    public static IEnumerable<object[]> Conversions()
    {
        var fp = CultureInfo.InvariantCulture;
        var g = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";
        // parameter, text and its SQL literal, an object (as a reader or a caller gives it) and its typed value
        yield return new object[] { new ParameterString("S", fp), "O'Brien", "'O''Brien'", 12, "12" };
        yield return new object[] { new ParameterInt32("I", fp), "42", "42", 42L, 42 };
        yield return new object[] { new ParameterInt32Nullable("I", fp), "-7", "-7", (short)3, 3 };
        yield return new object[] { new ParameterInt64("L", fp), "9000000000", "9000000000", 5, 5L };
        yield return new object[] { new ParameterInt64Nullable("L", fp), "1", "1", 2m, 2L };
        yield return new object[] { new ParameterGuid("G", fp), g, "'" + g + "'", new Guid(g), new Guid(g) };
        yield return new object[] { new ParameterGuidNullable("G", fp), "{" + g + "}", "'" + g + "'", new Guid(g), new Guid(g) };
        yield return new object[] { new ParameterBoolean("B", fp), "True", "1", 0, false };
        yield return new object[] { new ParameterBooleanNullable("B", fp), "false", "0", 1, true };
        yield return new object[] { new ParameterDecimal("D", fp), "1.25", "1.25", 2.5m, 2.5m };
        yield return new object[] { new ParameterDateTime("T", fp), "2020-01-31T10:20:30", "'2020-01-31 10:20:30.000'", new DateTime(2020, 1, 31), new DateTime(2020, 1, 31) };
        yield return new object[] { new ParameterDateNullable("T", fp), "2020-01-31T10:20:30", "'2020-01-31'", new DateTime(2020, 1, 31, 5, 0, 0), new DateTime(2020, 1, 31) };
    }

    [Theory, MemberData(nameof(Conversions))]
    public void ConvertsTextAndObjectsToTypedValues(ParameterBase p, string text, string literal, object obj, object typed)
    {
        var saved = CultureInfo.CurrentCulture;
        // In de-DE the decimal separator is a comma, so "1.25" parsed in the current culture would
        // give the wrong value; it must be read in the invariant culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");   // text is read in the invariant culture, as the configuration stores it
        try
        {
            p.ValueObject = text;
            Assert.Equal(literal, p.GetCurrentValueAsSqlLiteral(true));
            // Assigning through ValueObject marks the value as changed.
            Assert.True(p.ValueChangeTracked);
            Assert.Equal(typed, p.ConvertToValueObject(obj, CultureInfo.InvariantCulture));
        }
        finally
        {
            CultureInfo.CurrentCulture = saved;
        }
    }

    [Fact]
    public void NullHandling()
    {
        var n = new ParameterInt32Nullable("N", CultureInfo.InvariantCulture);
        // For a nullable integer, empty text becomes null, and that null is rendered as an
        // unquoted NULL literal.
        n.ValueObject = "";
        Assert.True(n.IsNull);
        Assert.Equal("NULL", n.GetCurrentValueAsSqlLiteral(true));
        var s = new ParameterString("S", CultureInfo.InvariantCulture) { Nullable = true, TurnEmptyOrWhitespaceToNull = true, ValueObject = "  " };
        Assert.True(s.IsNull);
        // a String parameter that is not nullable holds the empty string instead of NULL
        var e = new ParameterString("E", CultureInfo.InvariantCulture) { TurnEmptyOrWhitespaceToNull = true, ValueObject = "  " };
        Assert.False(e.IsNull);
        Assert.Equal("''", e.GetCurrentValueAsSqlLiteral(true));
        // SetNull is refused on a parameter that isn't nullable; a Decimal is not nullable by
        // default, and assigning null throws ArgumentNullException rather than
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => e.SetNull());
        var d = new ParameterDecimal("D", CultureInfo.InvariantCulture);
        Assert.False(d.IsNull);
        Assert.Throws<InvalidOperationException>(() => d.SetNull());
        Assert.Throws<ArgumentNullException>(() => d.ValueObject = null);
    }

    [Fact]
    public void ProviderBuildsParametersFromConfiguration()
    {
        var tp = new TestProvider();
        var rate = tp["Rate"];
        Assert.Equal(1.5m, rate.ValueObject);                 // default text, not parsed in the provider's de-DE culture
        Assert.Equal("Satz", rate.Title);
        // The constant proposal texts are parsed into decimals, in config order.
        Assert.Equal(new object[] { 0.5m, 1.5m }, rate.ValueProposalValues);
        Assert.False(rate.AllowEnterOtherValue);
        var region = tp["Region"];
        Assert.Equal(new[] { "North", "South", "West" }, region.ValueProposalDisplayNames);
        // Region has no Default, so as a nullable parameter it starts out null.
        Assert.True(region.AllowMultiselectFromProposals && region.Nullable && region.IsNull);
        Assert.Equal(10, tp["Code"].MaxInputLen);
        // The Default text 2020-01-31 is read as a date with no time.
        Assert.Equal(new DateTime(2020, 1, 31), tp["From"].ValueObject);
    }

    [Fact]
    public void SavedValuesRestoreSelectionsAndProposalValues()
    {
        var tp = new TestProvider();
        // Indexes 2 and 0 select West (3) and North (1). ValueObject then reports 1, the first
        // selected value in proposal order, and the literal lists "1,3" in that order, not in the
        // order the indexes were given.
        tp["Region"].ProposalMultiSelection = new[] { 2, 0 };
        tp["Code"].ValueObject = "x'y";
        Assert.Equal(1, tp["Region"].ValueObject);
        Assert.Equal("1,3", tp["Region"].GetCurrentValueAsSqlLiteral(true));
        // A multi-selection is saved as one Parameter element per selected value, so Region
        // appears twice.
        var doc = tp.SerializeParameterValues(false);
        Assert.Equal(new[] { "1", "3" }, doc.Root.Elements().Where(e => (string)e.Attribute("Name") == "Region").Select(e => e.Value));

        var restored = new TestProvider();
        // The parameters are built before the saved values are applied to them.
        restored.ProvideParameters();
        restored.ApplySerializedParameterValues(doc);
        // The selection comes back as sorted proposal indexes, not in the order first assigned.
        Assert.Equal(new[] { 0, 2 }, restored["Region"].ProposalMultiSelection);
        Assert.Equal("x'y", restored["Code"].ValueObject);
        Assert.Equal("", restored["Memo"].ValueObject);         // left empty, it is saved and loaded back as the empty string

        // a single selection restores the proposal's value, not the saved text
        restored.ApplySerializedParameterValues(XDocument.Parse("<Parameters><Parameter Name='Rate'>0.50</Parameter><Parameter Name='Region' SetNull='true'/></Parameters>"));
        // The saved "0.50" matches the 0.5 proposal, and the value is taken from that proposal, so
        // it prints as 0.5.
        Assert.Equal("0.5", Convert.ToString(restored["Rate"].ValueObject, CultureInfo.InvariantCulture));
        Assert.True(restored["Region"].IsNull);
        // A null value is saved as a SetNull="true" attribute rather than as an empty element.
        Assert.Equal("true", restored.SerializeParameterValues(false).Root.Elements().Single(e => (string)e.Attribute("Name") == "Region").Attribute("SetNull").Value);

        // A value outside the proposals, when other values aren't allowed, throws
        // ApplicationException wrapping an ArgumentException. SetNull on a non-nullable parameter,
        // and an unknown parameter name, throw ArgumentException directly.
        var notProposed = Assert.Throws<ApplicationException>(() => restored.ApplySerializedParameterValues(XDocument.Parse("<Parameters><Parameter Name='Rate'>2</Parameter></Parameters>")));
        Assert.IsType<ArgumentException>(notProposed.InnerException);
        Assert.Throws<ArgumentException>(() => restored.ApplySerializedParameterValues(XDocument.Parse("<Parameters><Parameter Name='Rate' SetNull='true'/></Parameters>")));
        Assert.Throws<ArgumentException>(() => restored.ApplySerializedParameterValues(XDocument.Parse("<Parameters><Parameter Name='Nope'/></Parameters>")));
    }
}
