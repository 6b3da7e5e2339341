/*
 * Eight value types that a data provider parameter can take.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using System;

    internal enum DataProviderParameterType
    {
        String,
        Int32,
        Int64,
        Date,
        DateTime,
        Guid,
        Decimal,
        Boolean
    }
}
