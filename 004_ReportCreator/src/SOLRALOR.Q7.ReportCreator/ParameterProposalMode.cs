namespace SOLRALOR.Q7.ReportCreator
{
    /// <summary>
    /// Three modes: no proposal, constants, or SQL.
    /// </summary>
    internal enum ParameterProposalMode
    {
        None,
        Constants,
        SQL
    }
}
