/*
 * Tests SqlHelper.ResolveConditionals, which expands {$if}, {$else}, {$endif} and {$value} markers
 * in SQL text against parameters or a dictionary. Parameters builds three inputs: Region, a
 * nullable int whose proposals R1 to R3 map to 1 to 3, with indices 0 and 2 selected. Code is the
 * string O'B, and Since is a nullable date left unset. The theories show which branches survive
 * and how values are written, and the failure cases pin the exact ArgumentException messages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SOLRALOR.Q7.Base;
using Xunit;

public class SqlHelperTests
{
    static ParameterBase[] Parameters()
    {
        var region = new ParameterInt32Nullable("Region", CultureInfo.InvariantCulture);
        region.SetProposalModeProperties(false, true);
        var proposals = region.CreateValueProposalsList();
        foreach (var v in new[] { 1, 2, 3 })
            proposals.AddObjects("R" + v, v);
        region.UpdateValueProposalsList(proposals);
        region.ProposalMultiSelection = new[] { 0, 2 };
        var code = new ParameterString("Code", CultureInfo.InvariantCulture) { Nullable = true, ValueObject = "O'B" };
        return new ParameterBase[] { region, code, new ParameterDateNullable("Since", CultureInfo.InvariantCulture) };
    }

    /// <summary>
    /// Token names match regardless of case. Since is unset, so it tests false and its value prints
    /// NULL. Region prints its selected values as 1,3, and Code is quoted with its apostrophe
    /// doubled. In the last row, Code || Since &amp;&amp; Region &amp;&amp; Since gives y only if
    /// &amp;&amp; binds tighter than ||, since (Code || Since) &amp;&amp; Region &amp;&amp; Since
    /// would be false.
    /// </summary>
    [Theory]
    [InlineData("a{$if Region} IN ({$value region}){$endif}", "a IN (1,3)")]
    [InlineData("{$if Since}s{$else}{$if code && !since}c={$value Code}{$else}x{$endif}{$endif}", "c='O''B'")]
    [InlineData("{$if (Since || Code) && !(Region && Since)}y{$else}n{$endif};{$value Since}", "y;NULL")]
    [InlineData("{$if Since}s{$endif}{$if Region}r{$else}e{$endif}", "r")]
    [InlineData("{$if Code || Since && Region && Since}y{$else}n{$endif}", "y")]
    public void ResolvesConditionalsAndValues(string sql, string expected)
    {
        Assert.Equal(expected, SqlHelper.ResolveConditionals(sql, false, Parameters()));
    }

    [Fact]
    public void EscapeSequenceIsConfigurable()
    {
        // With "#" as the escape sequence only {#...} markers are resolved; the {$if Code} marker
        // is left in the output as plain text.
        Assert.Equal("x=1,3 {$if Code}", SqlHelper.ResolveConditionals("{#if Region}x={#value Region}{#endif} {$if Code}", false, Parameters(), "#"));
    }

    [Theory]
    [InlineData("{$else}", "else without if")]
    [InlineData("{$endif}", "endif without if")]
    [InlineData("{$if Code}", "endif missing")]
    [InlineData("{$if Code}a{$else}b{$else}c{$endif}", "multiple else after if")]
    [InlineData("{$if Code", "Curly bracket not closed in if-condition")]
    [InlineData("{$value Code", "Curly bracket not closed in value expression")]
    [InlineData("{$value Other}", "Token undefined: Other")]
    [InlineData("{$if Code Region}a{$endif}", "Invalid expression: Code Region")]
    public void RejectsMalformedTemplates(string sql, string message)
    {
        Assert.Equal(message, Assert.Throws<ArgumentException>(() => SqlHelper.ResolveConditionals(sql, false, Parameters())).Message);
    }

    [Fact]
    public void LowercaseLookupNeedsLowercaseKeys()
    {
        var values = new Dictionary<string, object> { { "*", 5 } };
        // The "*" key answers any token name, here both anything and any, so the condition holds
        // and the value printed is 5.
        Assert.Equal("5", SqlHelper.ResolveConditionals("{$if anything}{$value any}{$endif}", true, values, true));
        values.Add("Upper", 1);
        // A key with an uppercase letter is rejected even for an empty template, so the keys are
        // checked before any marker is read.
        Assert.Throws<ArgumentException>(() => SqlHelper.ResolveConditionals("", true, values, true));
    }
}
