/*
 * Enumeration of RSSI reading kinds, with NONE as the zero default value.
 */
namespace PRiMAtool
{
    public enum EvohubRssiTypes
    {
        NONE,
        RSSI_BACKGROUND,
        RSSI_DEVICE,
        RSSI_UNREG_DEVICE
    }
}
