/*
 * Callback that gets a message and reports acceptance through its out parameter.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    internal delegate void ConfirmActionDelegate(string message, out bool accept);
}
