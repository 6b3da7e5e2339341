/*
 * Supplies the ProviderBase behind a data provider and builds test DbCommands. The Tailor methods
 * return untyped objects, the same type as the handle parameter of CreateTestCommand.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using SOLRALOR.Q7.Base;
    using System.Data.Common;

    internal interface IProviderStub
    {
        DbCommand CreateTestCommand(object handle, string overrideCommandText);
        ProviderBase GetProviderBase();
        string GetParameterValidationValueTranslationText(string value);
        object TailorToDataClassTestCommand(string dataClassName);
        object TailorToParameterTestCommand(string parameterName);
        object TailorToParameterValidationTestCommand();
    }
}
