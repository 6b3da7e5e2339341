/*
 * Three states: not loaded, loaded, or loaded but needing recompilation.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    internal enum AssemblyStatus
    {
        NotLoaded,
        Loaded,
        LoadedNeedRecompile
    }
}
