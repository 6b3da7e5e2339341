/*
 * Callback signature that receives the UIAssemblyBase sender and returns nothing.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    internal delegate void AssemblyStatusChangedDelegate(UIAssemblyBase sender);
}
