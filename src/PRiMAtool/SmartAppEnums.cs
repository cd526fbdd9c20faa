/*
 * Two enumerations with explicit numbers: device types for a flash update, and the progress steps
 * of one. Because every value is written out, each name keeps its number if members are added or
 * reordered, and OTHER and Flash_RequestReboot, both zero, are the defaults.
 */
namespace PRiMAtool
{
    public enum FlashUpdateDevicetype
    {
        OTHER = 0,
        PRiMA6 = 1,
        PRiMA16 = 2,
        PRiMA64 = 3,
        PRiMA12 = 4,
        PRIMALCD = 5,
        PRIMA6LCD = 6,
        PRIMAEXTZ8 = 7,
        GSM8 = 8,
        PRIMAEXTPGM = 9,
        EVOHUB = 10,
        EVOPIR = 11,
        EVODOOR = 12,
        CLCDSL = 13,
        PRIMA64LTEWL = 14,
        PRIMA64LTEWL_GEN3 = 15,
        PRIMA64LTE_GEN3 = 16,
        PRIMA5LTE_GEN3 = 17
    }

    public enum FlashUpdateProgress
    {
        Flash_RequestReboot = 0,
        Flash_BootloaderInit = 1,
        Flash_ReadyForUpload = 2,
        Flash_UploadCompleted = 3,
        Flash_NextBlockRequest = 4,
        Flash_OK = 5,
        Flash_Fail = 6,
        Flash_WrongVer = 7
    }
}
