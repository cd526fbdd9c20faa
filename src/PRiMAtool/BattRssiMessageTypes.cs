/*
 * Enumeration of message kinds, RSSI or battery, with UNKNOWN as zero default.
 */
namespace PRiMAtool
{
    public enum BattRssiMessageTypes
    {
        UNKNOWN,
        MESSAGE_RSSI,
        MESSAGE_BATTERY
    }
}
