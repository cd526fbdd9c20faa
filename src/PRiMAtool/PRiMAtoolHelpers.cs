using System;
using System.Collections.Generic;
using System.Drawing;

namespace PRiMAtoolHelpers
{
}

namespace PRiMAtool
{
    /// <summary>
    /// Identity and state of the panel that is connected or whose file is open.
    /// </summary>
    public class DeviceProperties
    {
        /// <summary>
        /// Identity of a panel or of a template: model, UID and firmware version.
        /// </summary>
        public class PanelVersion
        {
            public string PID = "";
            public string UID = "";
            public int Featureset;
            public int Build;
            public string Lang = "";
            public int Distrib;
            public int Special;
            public PanelType panelType = PanelType.unknown;
        }

        public PanelVersion Version = new PanelVersion();
        public bool TrackChanges;
        public int DownloadTLVCount;
        public int FullLogCount;
        public int MandatoryLogCount;
        public string InstallerCode = "";
        public int MaxZones;
        public DateTime panelRtc;
        public int[] RssiArray = new int[80];
        public int[] BattArray = new int[80];
        public string customerName = "";
        public string customerAddress = "";
        public string customerNotes = "";
    }

    /// <summary>
    /// Line termination values of a zone that the wireless binding writes.
    /// </summary>
    public enum LineTermination
    {
        EOLRES = 5,
        EOLRES_ROLL = 6
    }

    /// <summary>
    /// The core of PRiMAtool: the settings table of the panel, its lists, and the helpers every
    /// form uses to read and change it.
    /// </summary>
    public partial class PRiMAtoolHelpers
    {
        /// <summary>
        /// One setting of the panel: its tag, name, value and how it is shown and sent.
        /// </summary>
        public class TLV
        {
            public int tField;
            public string tEnum;
            public string fieldvalue;
            public TlvDataType fieldtype;
            public PRiMAtoolForm primatoolform;
            public TLVCommStatus commStatus;
            public TLVActionFlag actionFlag;
            public bool valChangedDB;
            public string listreference;
        }

        /// <summary>
        /// A file of the tool: its full path and the name shown to the user.
        /// </summary>
        public class FileRecord
        {
            public string Name = "";
            public string ShortName = "";
        }

        /// <summary>
        /// State of the tool itself.
        /// </summary>
        public class PRiMAtoolProperties
        {
            public enum ConnectionType
            {
                Local,
                Remote,
                RemoteCloud
            }

            public ConnectionType connectionType = ConnectionType.Local;
            public PrimaToolState State = PrimaToolState.Offline;
            public DeviceProperties.PanelVersion templateVersion = new DeviceProperties.PanelVersion();
            public string SerialPortName = "";
            public int NetworkPort;
            public bool DataValidation;
            public bool UnsavedChanges;
            public bool debugLogWriteToFile;
            public string debugLogFileName = "";
            public string keyAllMight = "";
            public bool keyAllMightAlwaysUpdate;
            public bool portBackgroundBusy;
            public int rcInitStatus = -1;
            public int retryAttempts;
            public HandshakeProgress handshakeProgress = HandshakeProgress.Initial;
            public bool awaitingAuthorization;
            public bool assistanceRemoteConsoleActive;
            public string Version = "";
        }

        public class EventLogEntry
        {
            public class CommsReport
            {
                public OPERATION_STATUS S1report;
                public OPERATION_STATUS S2report;
                public OPERATION_STATUS SMSnotif;
                public OPERATION_STATUS VoiceNotif;
            }

            public DateTime eventTimeStamp;
            public string eventDescr = "";
            public CommsReport commsReport = new CommsReport();
        }

        public class Keyfob
        {
            public UInt32 keyfobSlot;
            public UInt32 serialNo;
            public UsersManagement.User keyfobUser;
            public int buttonAfunc;
            public int buttonBfunc;
            public int buttonCfunc;
            public int buttonDfunc;
        }

        public enum btnSinglePressType
        {
            NONE = 0,
            DISARM_ALL = 1,
            PGM1 = 3
        }

        public class WirelessDevice
        {
            public int wlDevSlot;
            public string wlDevName;
            public string wlUID;
            public WlDevType wlDevType;
            public WlDevClass wlDevClass;
            public int wlDevRssi;
            public int wlDevBatt;
        }

        public enum WlEolConstants
        {
            WL_NOT_USED_EOL = 6
        }

        public class CustomCID
        {
            public int eventCode;
            public int part;
            public int zone;
        }

        public static TLV[] tlv = new TLV[0];
        public static string[] tlvcopy = new string[0];

        public static List<string> zoneNameEnumList = new List<string>();
        public static List<string> zoneEolEnumList = new List<string>();
        public static List<string> zoneAttribEnumList = new List<string>();
        public static List<string> zoneFunctionEnumList = new List<string>();
        public static List<string> zoneWirelessUidEnumList = new List<string>();
        public static List<string> zoneWirelessSensitivEnumList = new List<string>();
        public static List<string> outputFunctionEnumList = new List<string>();
        public static List<string> outputCutoffTimerEnumList = new List<string>();
        public static List<string> outputDelayEnumList = new List<string>();
        public static List<string> outputAttribsEnumList = new List<string>();
        public static List<string> outputTriggeringPartEnumList = new List<string>();
        public static List<string> outputTriggeringZonesEnumList = new List<string>();
        public static List<string> outputNameEnumList = new List<string>();
        public static List<string> phoneNumberEnumList = new List<string>();
        public static List<string> smsEventsEnumList = new List<string>();
        public static List<string> voiceEventsEnumList = new List<string>();
        public static List<string> telPartAssignEnumList = new List<string>();
        public static List<string> remoteControlRightsEnumList = new List<string>();
        public static List<string> smsCommandEnumList = new List<string>();
        public static List<string> customSmsTextViolationEnumList = new List<string>();
        public static List<string> customSmsTextRestoreEnumList = new List<string>();
        public static List<string> customCidCodeViolationEnumList = new List<string>();
        public static List<string> customCidPartViolationEnumList = new List<string>();
        public static List<string> customCidZoneViolationEnumList = new List<string>();
        public static List<string> customCidCodeRestoreEnumList = new List<string>();
        public static List<string> customCidPartRestoreEnumList = new List<string>();
        public static List<string> customCidZoneRestoreEnumList = new List<string>();

        public static string[] outputsList = new string[0];
        public static List<string> userRightsList = new List<string>();
        public static List<string> remoteCtrlRightsList = new List<string>();
        public static List<string> keyfobButtonFunctionsList = new List<string>();
        public static string[] homeControlButtonFunctionEnum = { "HOME_CTRL_F2_FUNCTION_", "HOME_CTRL_F3_FUNCTION_", "HOME_CTRL_F5_FUNCTION_", "HOME_CTRL_F6_FUNCTION_" };
        public static string[] homeControlButtonIconEnum = { "HOME_CTRL_F2_ICON_", "HOME_CTRL_F3_ICON_", "HOME_CTRL_F5_ICON_", "HOME_CTRL_F6_ICON_" };
        public static string[] homeControlButtonOutputEnum = { "HOME_CTRL_F2_OUTPUT_", "HOME_CTRL_F3_OUTPUT_", "HOME_CTRL_F5_OUTPUT_", "HOME_CTRL_F6_OUTPUT_" };
        public static List<Keyfob> keyfobsList = new List<Keyfob>();
        public static List<WirelessDevice> wlDevList = new List<WirelessDevice>();
        public static List<EventLogEntry> eventLog = new List<EventLogEntry>();

        public static DeviceProperties deviceProperties = new DeviceProperties();
        public static PRiMAtoolProperties primaToolProperties = new PRiMAtoolProperties();
        public static FileRecord workFile = new FileRecord();
        public static FileRecord logFile = new FileRecord();
        public static FileRecord templateFile = new FileRecord();
        public static int commsTimeout = 3000;
        public static int maxDownloadRetryAttempts = 3;
        public static string primatoolCodepage = "windows-1250";
        public static Color highlightColor = Color.Violet;
        public static int MaxPartitionNo = 4;
        public static int indexOfInstallerPhoneNo;

        public PRiMAtoolHelpers()
        {
        }

        public static void copyTlvArray()
        {
            for (int i = 0; i < tlv.Length && i < tlvcopy.Length; i++)
            {
                tlvcopy[i] = tlv[i].fieldvalue;
            }
        }

        public static int findTLV(int tField, TLV[] table)
        {
            return Array.FindIndex(table, t => t.tField == tField);
        }

        public static int findTLVbyName(string name, TLV[] table)
        {
            return Array.FindIndex(table, t => t.tEnum == name);
        }

        public static bool tlvNameStartsWith(string name, string prefix)
        {
            return name != null && name.StartsWith(prefix, StringComparison.Ordinal);
        }

        public static bool tlvNameContainsSubStr(string name, string subStr)
        {
            return name != null && name.Contains(subStr);
        }

        public static int extractTlvRowIndex(string tEnum, string baseName)
        {
            return -1;
        }

        public static int extractTlvRowIndex(string tEnum, List<string> list)
        {
            return list.IndexOf(tEnum) + 1;
        }

        public static int extractTelephoneIndex(string tEnum, string prefix)
        {
            return 0;
        }

        public static string getSmsCommandDescr(string tEnum)
        {
            return tEnum;
        }

        public static bool getBitValueFromHexString(string hex, int bit)
        {
            return false;
        }

        public static bool getBitmaskBitStatus(TLV t, int bit)
        {
            return getBitValueFromHexString(t.fieldvalue, bit);
        }

        public static void setTlvBitmaskBit(int tlvIndex, bool value, int bit)
        {
        }

        public static byte[] hexStringToByteArray(string hex)
        {
            return new byte[0];
        }

        public static class Crc8
        {
            public static byte calculateCRC8Checksum(byte[] data)
            {
                return 0;
            }
        }

        public static Color zebraStripesBackColor(bool alternateRow, bool changed)
        {
            return changed ? highlightColor : (alternateRow ? Color.Lavender : Color.Ivory);
        }

        public static Color getColorForPercentage(int percent)
        {
            return Color.White;
        }

        public static string getPIDbyPanelType(PanelType panelType)
        {
            return panelType.ToString();
        }

        public static DeviceProperties.PanelVersion getTemplateVersionForPanelVersion(DeviceProperties.PanelVersion panelVersion)
        {
            return new DeviceProperties.PanelVersion { panelType = panelVersion.panelType };
        }

        public static void loadPanelConfigFile(string path, bool templateMode)
        {
        }

        public static void loadLogFile(string path)
        {
        }

        public static void saveLogFile(string path)
        {
        }

        public static string checkStatus(OPERATION_STATUS status)
        {
            return status.ToString();
        }

        public static UInt32 keyfobExists(string rcTxDevHex)
        {
            return 0;
        }

        public static UInt32 findAvailableKeyfobSlot()
        {
            return 0;
        }

        public static void prepareKeyfobsDownloadList()
        {
        }

        public static int prepareUserMgmtDownloadList(UInt32 activeUsersBitmask)
        {
            return 0;
        }

        public static bool wirelessBindExists(int slot)
        {
            return false;
        }

        public static string getWlDevNameBySlotNo(int slot)
        {
            return "";
        }

        public static string getDisplayStyleUID(string hex, bool keepOrder)
        {
            return hex;
        }

        public static string getDevTypeByUID(string displayUid)
        {
            return "";
        }

        public static WlDevType getDevTypeEnumByUID(string displayUid)
        {
            return WlDevType.UNDEF;
        }

        public static int[] decodeRssiBattArray(string blob)
        {
            return new int[80];
        }

        public static CustomCID buildCustomCid(string codeTlv, string partTlv, string zoneTlv, bool fromCopy)
        {
            return null;
        }

        public static bool isCustomCidChanged(string codeTlv, string partTlv, string zoneTlv)
        {
            return false;
        }

        public static string buildRemoteCtrlRightsDescr(UInt32 rights)
        {
            return "";
        }

        public static string sanityCheckName(string name, int maxLength)
        {
            return name;
        }

        public static bool validateCode(string code, CodeTypes codeType)
        {
            return false;
        }

        public bool panelDataChanged()
        {
            return Array.Exists(tlv, t => t.valChangedDB);
        }

        public static void uploadSingleTlv(TLV t)
        {
        }
    }
}
