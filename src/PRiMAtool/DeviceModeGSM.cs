/*
 * Enumeration of device modes, GSM or PICO, with UNDEFINED as the zero default.
 */
namespace PRiMAtool
{
    public enum DeviceModeGSM
    {
        UNDEFINED,
        MODE_GSM,
        MODE_PICO
    }
}
