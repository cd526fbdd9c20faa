/*
 * Enumeration of request attributes, with DLRA_NONE as the zero default value.
 */
namespace PRiMAtool
{
    public enum DYN_LIST_REQ_ATTRIBS
    {
        DLRA_NONE,
        DLRA_DETAILS,
        DLRA_ALARM_RESTORE,
        DLRA_ARM_FAIL_REASON,
        DLRA_REMOTE_REQ
    }
}
