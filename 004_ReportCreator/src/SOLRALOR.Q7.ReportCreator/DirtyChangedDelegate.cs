/*
 * Callback signature that receives the ProjectController sender and returns nothing.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    internal delegate void DirtyChangedDelegate(ProjectController sender);
}
