/*
 * Wraps a generated provider for one DbConnection type so callers can build test commands without
 * producing report data. The constructor hands the base a single connection string and the current
 * culture, then marks the settings as a test instance and adds flags that depend on the connection
 * type. The IProviderStub members only forward to protected base methods, and the data-object
 * overrides throw NotSupportedException.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;

using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class ProviderStub<T> : ProviderGeneratedBase<T>, IProviderStub where T : DbConnection, new()
    {
        public ProviderStub(string connectionString, Dictionary<string, string> extraSettings, string[] twoLetterISOLanguageNames, System.IO.Stream providerConfigXml)
            : base(new string[] { connectionString }, extraSettings, CultureInfo.CurrentCulture, twoLetterISOLanguageNames, providerConfigXml)
        {
            ExtraSettings.Add("__IsTestInstance", "Yes");

            // The flag to skip unused command parameters is added only when T is the Devart Oracle
            // connection or a type it derives from.
            if (typeof(T).IsAssignableFrom(typeof(Devart.Data.Oracle.OracleConnection)))
            {
                ExtraSettings.Add("__DontProvideUnusedCommandParameters", "Yes");
            }

            // Every connection type other than SqlClient's SqlConnection, or a type it derives
            // from, gets the flag to avoid the newer date/time types.
            if (!typeof(T).IsAssignableFrom(typeof(System.Data.SqlClient.SqlConnection)))
            {
                ExtraSettings.Add("__DontUseNewDateTimeTypes", "Yes");
            }
        }

        /// <summary>
        /// A test instance cannot produce report data, so any call that reaches these three
        /// overrides throws.
        /// </summary>
        public override Type GetReportDataType()
        {
            throw new NotSupportedException();
        }

        protected override object CreateDataObject(string className, object masterObject, object[] properties)
        {
            throw new NotSupportedException();
        }

        protected override void AddDataObject(string className, object masterObject, object dataObject)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// These explicit implementations let holders of IProviderStub reach protected base methods
        /// without making them public on the class.
        /// </summary>
        object IProviderStub.TailorToDataClassTestCommand(string dataClassName)
        {
            return base.TailorToDataClassTestCommand(dataClassName);
        }

        object IProviderStub.TailorToParameterTestCommand(string parameterName)
        {
            return base.TailorToParameterTestCommand(parameterName);
        }

        object IProviderStub.TailorToParameterValidationTestCommand()
        {
            return base.TailorToParameterValidationTestCommand();
        }

        string IProviderStub.GetParameterValidationValueTranslationText(string value)
        {
            return base.GetParameterValidationValueTranslationText(value);
        }

        DbCommand IProviderStub.CreateTestCommand(object handle, string overrideCommandText)
        {
            return base.CreateTestCommand(handle, overrideCommandText);
        }

        /// <summary>
        /// Returns the same object, typed as its ProviderBase.
        /// </summary>
        ProviderBase IProviderStub.GetProviderBase()
        {
            return this;
        }
    }
}
