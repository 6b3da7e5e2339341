/*
 * Defines the callback signatures that pass a ProviderBase sender with either a record count or
 * TraceArgs, plus a contract that exposes configuration values and turns a source value into a
 * string for a named property of a data object.
 */
using System;
using System.Collections.Generic;
using System.Transactions;

namespace SOLRALOR.Q7.Base
{
    public delegate void LoadProgressDelegate(ProviderBase sender, long recordCount);

    public delegate void TraceDelegate(ProviderBase sender, TraceArgs args);

    public interface ProviderContext
    {
        string[] TwoLetterISOLanguageNames
        {
            get;
        }

        string TranslateProperty(object dataObject, string targetPropertyName, object sourceValue);

        Dictionary<string, string> ExtraSettings
        {
            get;
        }

        string[] ConnectionStrings
        {
            get;
        }

        IFormatProvider FormatProvider
        {
            get;
        }
    }
}
