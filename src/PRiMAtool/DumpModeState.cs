/*
 * Three states in order, from awaiting a dump start to dump complete.
 */
namespace PRiMAtool
{
    public enum DumpModeState
    {
        AwaitingDumpStart,
        AwaitingComplete,
        DumpComplete
    }
}
