using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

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
            public string Version = "PRiMAtool " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// One event of the panel's event log, with the result of each way it was reported.
        /// </summary>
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

        /// <summary>
        /// A keyfob slot (1..32) as the Keyfobs and AddKeyfob forms show and edit it.
        /// </summary>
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

        /// <summary>
        /// Keyfob button functions, as indexes into keyfobButtonFunctionsList.
        /// </summary>
        public enum btnSinglePressType
        {
            NONE = 0,
            DISARM_ALL = 1,
            PGM1 = 3
        }

        /// <summary>
        /// One bound wireless device of the wireless tab (slot 1..80).
        /// </summary>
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

        /// <summary>
        /// Line termination index of a zone that holds a wireless detector.
        /// </summary>
        public enum WlEolConstants
        {
            WL_NOT_USED_EOL = 6
        }

        /// <summary>
        /// A custom Contact-ID message: event code as decimal digits (1130 = "1-130"), partition
        /// and zone.
        /// </summary>
        public class CustomCID
        {
            public int eventCode;
            public int part;
            public int zone;
        }

        /// <summary>
        /// The settings of the panel, in template order.
        /// </summary>
        public static TLV[] tlv = new TLV[0];
        /// <summary>
        /// The last values read from the panel or a file (same order as tlv); edits are compared
        /// with them.
        /// </summary>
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

        /// <summary>
        /// Output functions a wireless siren or relay can take; the value of WL_OUTn indexes it.
        /// </summary>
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

        /// <summary>
        /// Holds no state of its own: every table and setting is static.
        /// </summary>
        public PRiMAtoolHelpers()
        {
        }

        /// <summary>
        /// Copies every value of tlv into tlvcopy, the reference that edits are compared with.
        /// The caller allocates tlvcopy.
        /// </summary>
        public static void copyTlvArray()
        {
            for (int i = 0; i < tlv.Length && i < tlvcopy.Length; i++)
            {
                tlvcopy[i] = tlv[i].fieldvalue;
            }
        }

        /// <summary>
        /// Index of the entry with the tag tField, or -1.
        /// </summary>
        public static int findTLV(int tField, TLV[] table)
        {
            return Array.FindIndex(table, t => t.tField == tField);
        }

        /// <summary>
        /// Index of the entry with exactly this name, or -1.
        /// </summary>
        public static int findTLVbyName(string name, TLV[] table)
        {
            return Array.FindIndex(table, t => t.tEnum == name);
        }

        /// <summary>
        /// True if the name starts with the prefix; false for a null name.
        /// </summary>
        public static bool tlvNameStartsWith(string name, string prefix)
        {
            return name != null && name.StartsWith(prefix, StringComparison.Ordinal);
        }

        /// <summary>
        /// True if the name contains subStr; false for a null name.
        /// </summary>
        public static bool tlvNameContainsSubStr(string name, string subStr)
        {
            return name != null && name.Contains(subStr);
        }

        /// <summary>
        /// The 1-based row number that follows baseName in tEnum ("ZONE_NAME_Z12" gives 12). Gives
        /// -1 when tEnum is null, does not start with baseName or is not followed by digits only,
        /// so "USER_DEFINED_ACTION_CID_PART_3" gives -1 against "USER_DEFINED_ACTION_".
        /// </summary>
        public static int extractTlvRowIndex(string tEnum, string baseName)
        {
            int row;
            if (!tlvNameStartsWith(tEnum, baseName))
            {
                return -1;
            }
            string rest = tEnum.Substring(baseName.Length);
            if (rest.Length == 0 || !rest.All(c => c >= '0' && c <= '9') || !int.TryParse(rest, out row))
            {
                return -1;
            }
            return row;
        }

        /// <summary>
        /// The 1-based position of tEnum in list (the grid row that shows it), or 0 if absent.
        /// </summary>
        public static int extractTlvRowIndex(string tEnum, List<string> list)
        {
            return list.IndexOf(tEnum) + 1;
        }

        /// <summary>
        /// The number after prefix in a telephone name, or 0 when there is none (the "_INST" rows).
        /// </summary>
        public static int extractTelephoneIndex(string tEnum, string prefix)
        {
            return Math.Max(0, extractTlvRowIndex(tEnum, prefix));
        }

        /// <summary>
        /// Row label of SMS_COMMAND_n: the resource smsCommandDescrN, or the name itself if none.
        /// </summary>
        public static string getSmsCommandDescr(string tEnum)
        {
            int n = extractTlvRowIndex(tEnum, "SMS_COMMAND_");
            string descr = (n > 0) ? Properties.Resources.ResourceManager.GetString("smsCommandDescr" + n, Properties.Resources.Culture) : null;
            return descr ?? tEnum;
        }

        /// <summary>
        /// Bit number bit (0 = least significant) of hex read as a number (big-endian text).
        /// False for text that is not hex.
        /// </summary>
        public static bool getBitValueFromHexString(string hex, int bit)
        {
            ulong value;
            return bit >= 0 && bit < 64 && ulong.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) && ((value >> bit) & 1) != 0;
        }

        /// <summary>
        /// Bit number bit of the entry's value, as getBitValueFromHexString reads it.
        /// </summary>
        public static bool getBitmaskBitStatus(TLV t, int bit)
        {
            return getBitValueFromHexString(t.fieldvalue, bit);
        }

        /// <summary>
        /// Sets or clears bit number bit of tlv[tlvIndex]'s value and keeps the number of hex
        /// digits. valChangedDB is left to the caller.
        /// </summary>
        public static void setTlvBitmaskBit(int tlvIndex, bool value, int bit)
        {
            string hex = tlv[tlvIndex].fieldvalue ?? "";
            ulong number;
            if (bit < 0 || bit > 63)
            {
                return;
            }
            ulong.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number);
            number = value ? (number | (1UL << bit)) : (number & ~(1UL << bit));
            tlv[tlvIndex].fieldvalue = number.ToString("X" + Math.Max(hex.Length, 2));
        }

        /// <summary>
        /// The bytes of hex pairs in text order: "0100" gives { 1, 0 }.
        /// </summary>
        public static byte[] hexStringToByteArray(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// CRC-8 with polynomial 0x07 and initial value 0.
        /// </summary>
        public static class Crc8
        {
            public static byte calculateCRC8Checksum(byte[] data)
            {
                byte crc = 0;
                foreach (byte b in data)
                {
                    crc ^= b;
                    for (int i = 0; i < 8; i++)
                    {
                        crc = (byte)(((crc & 0x80) != 0) ? ((crc << 1) ^ 0x07) : (crc << 1));
                    }
                }
                return crc;
            }
        }

        /// <summary>
        /// Background of a grid cell: the highlight colour for a changed value, otherwise the row's
        /// stripe.
        /// </summary>
        public static Color zebraStripesBackColor(bool alternateRow, bool changed)
        {
            return changed ? highlightColor : (alternateRow ? Color.Lavender : Color.Ivory);
        }

        /// <summary>
        /// Background of a battery or signal cell: red below 25 %, yellow below 50 %, else green.
        /// </summary>
        public static Color getColorForPercentage(int percent)
        {
            return (percent < 25) ? Color.LightCoral : ((percent < 50) ? Color.Khaki : Color.LightGreen);
        }

        /// <summary>
        /// PID of a model: "P6", "P12", "P16", "P64", the GEN2 models with "G2" ("P16G2"), "GSM8",
        /// "GSM8G2", any other model its name in upper case. It names the template file and the
        /// model in a saved configuration.
        /// </summary>
        public static string getPIDbyPanelType(PanelType panelType)
        {
            switch (panelType)
            {
                case PanelType.PRiMA6: return "P6";
                case PanelType.PRiMA12: return "P12";
                case PanelType.PRiMA16: return "P16";
                case PanelType.PRiMA64: return "P64";
                case PanelType.PRiMA6_GEN2: return "P6G2";
                case PanelType.PRiMA12_GEN2: return "P12G2";
                case PanelType.PRiMA16_GEN2: return "P16G2";
                case PanelType.PRiMA64_GEN2: return "P64G2";
                case PanelType.GSM8_GEN2: return "GSM8G2";
                default: return panelType.ToString().ToUpper();
            }
        }

        /// <summary>
        /// The model whose PID is pid (any case), or unknown.
        /// </summary>
        private static PanelType getPanelTypeByPID(string pid)
        {
            foreach (PanelType panelType in Enum.GetValues(typeof(PanelType)))
            {
                if (panelType != PanelType.unknown && panelType != PanelType.bootloader && string.Equals(getPIDbyPanelType(panelType), pid.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return panelType;
                }
            }
            return PanelType.unknown;
        }

        /// <summary>
        /// The template that serves a panel version: every version of a model uses the one
        /// template of that model, Featureset 2, Build 1.
        /// </summary>
        public static DeviceProperties.PanelVersion getTemplateVersionForPanelVersion(DeviceProperties.PanelVersion panelVersion)
        {
            return new DeviceProperties.PanelVersion { panelType = panelVersion.panelType, Featureset = 2, Build = 1 };
        }

        /// <summary>
        /// Loads a configuration file as savePanelConfigFile writes it: DATA/HEADER (UID, PID,
        /// FSET, BUILD, LANG, DID, SID, PTVER, NAME, ADDRESS, NOTES) and one DATA/RECORD per entry
        /// (T = tag in hex, V = value, D = "1" if changed). If the file's model needs another
        /// template, the forms update is requested first so the main window switches the template;
        /// the values are then filled in by tag and the forms update is requested again. A value
        /// with D = 0 becomes the reference in tlvcopy; with D = 1 tlvcopy keeps the reference it
        /// had. In templateMode the file is a template for cloning: its values are taken, the
        /// identity of the panel to program (deviceProperties.Version, but for the model and
        /// version of a file of another model) and the customer notes stay, tlvcopy stays that
        /// panel's reference and valChangedDB marks each value that differs from it, so an upload
        /// writes them. A file that cannot be read shows ErrorLoadingFile and changes nothing.
        /// </summary>
        public static void loadPanelConfigFile(string path, bool templateMode)
        {
            DeviceProperties.PanelVersion fileVersion = new DeviceProperties.PanelVersion();
            string[] customer = new string[3];
            List<Tuple<int, string, bool>> records = new List<Tuple<int, string, bool>>();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
                XmlNode header = xmlDoc.SelectSingleNode("/DATA/HEADER");
                fileVersion.UID = header["UID"].InnerText;
                fileVersion.PID = header["PID"].InnerText;
                fileVersion.Featureset = int.Parse(header["FSET"].InnerText);
                fileVersion.Build = int.Parse(header["BUILD"].InnerText);
                fileVersion.Lang = header["LANG"].InnerText;
                fileVersion.Distrib = int.Parse(header["DID"].InnerText);
                fileVersion.Special = int.Parse(header["SID"].InnerText);
                fileVersion.panelType = getPanelTypeByPID(fileVersion.PID);
                customer[0] = header["NAME"].InnerText;
                customer[1] = header["ADDRESS"].InnerText;
                customer[2] = header["NOTES"].InnerText;
                if (fileVersion.panelType == PanelType.unknown)
                {
                    throw new FormatException(fileVersion.PID);
                }
                foreach (XmlNode record in xmlDoc.SelectNodes("/DATA/RECORD"))
                {
                    records.Add(Tuple.Create(Convert.ToInt32(record["T"].InnerText, 16), record["V"].InnerText, record["D"].InnerText == "1"));
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.ErrorLoadingFileBody + " " + path, Properties.Resources.ErrorLoadingFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (templateMode)
            {
                fileVersion.UID = deviceProperties.Version.UID;
                if (fileVersion.panelType == deviceProperties.Version.panelType)
                {
                    fileVersion = deviceProperties.Version;
                }
            }
            else
            {
                deviceProperties.customerName = customer[0];
                deviceProperties.customerAddress = customer[1];
                deviceProperties.customerNotes = customer[2];
            }
            deviceProperties.Version = fileVersion;
            // GUI_EVENT_UPDATE_FORMS: the main window loads the template of the file's model if it
            // is not the one in use.
            if (!templateFitsPanel())
            {
                raiseGuiEvent(GuiEventType.GUI_EVENT_UPDATE_FORMS, "");
            }

            foreach (Tuple<int, string, bool> record in records)
            {
                int i = findTLV(record.Item1, tlv);
                if (i >= 0)
                {
                    tlv[i].fieldvalue = record.Item2;
                    if (templateMode)
                    {
                        tlv[i].valChangedDB = string.Compare(record.Item2, tlvcopy[i], tlv[i].fieldtype != TlvDataType.STRING) != 0;
                    }
                    else
                    {
                        tlv[i].valChangedDB = record.Item3;
                        if (!record.Item3)
                        {
                            tlvcopy[i] = record.Item2;
                        }
                    }
                }
            }
            if (!templateMode)
            {
                primaToolProperties.UnsavedChanges = false;
            }
            raiseGuiEvent(GuiEventType.GUI_EVENT_UPDATE_FORMS, "");
        }

        /// <summary>
        /// Reads an event log written by saveLogFile into eventLog. A file that cannot be read
        /// leaves eventLog empty and shows ErrorLoadingFile.
        /// </summary>
        public static void loadLogFile(string path)
        {
            eventLog.Clear();
            try
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] fields = line.Split(new[] { '\t' }, 6);
                    EventLogEntry entry = new EventLogEntry();
                    entry.eventTimeStamp = DateTime.Parse(fields[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                    entry.commsReport.S1report = (OPERATION_STATUS)int.Parse(fields[1]);
                    entry.commsReport.S2report = (OPERATION_STATUS)int.Parse(fields[2]);
                    entry.commsReport.SMSnotif = (OPERATION_STATUS)int.Parse(fields[3]);
                    entry.commsReport.VoiceNotif = (OPERATION_STATUS)int.Parse(fields[4]);
                    entry.eventDescr = fields[5];
                    eventLog.Add(entry);
                }
            }
            catch (Exception)
            {
                eventLog.Clear();
                MessageBox.Show(Properties.Resources.ErrorLoadingFileBody + " " + path, Properties.Resources.ErrorLoadingFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes eventLog to path, one event a line: time stamp (round-trip format), the four
        /// report codes and the description, separated by tabs. A failure shows ErrorSavingFile.
        /// </summary>
        public static void saveLogFile(string path)
        {
            try
            {
                File.WriteAllLines(path, eventLog.Select(entry => string.Join("\t",
                    entry.eventTimeStamp.ToString("o", CultureInfo.InvariantCulture),
                    (int)entry.commsReport.S1report, (int)entry.commsReport.S2report,
                    (int)entry.commsReport.SMSnotif, (int)entry.commsReport.VoiceNotif,
                    entry.eventDescr)));
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.ErrorSavingFileBody + " " + path, Properties.Resources.ErrorSavingFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CSV text of a report result: "OK", "FAIL", or the status name without its "S_".
        /// </summary>
        public static string checkStatus(OPERATION_STATUS status)
        {
            switch (status)
            {
                case OPERATION_STATUS.S_OK: return "OK";
                case OPERATION_STATUS.S_FAIL: return "FAIL";
                default: return (Enum.GetName(typeof(OPERATION_STATUS), status) ?? "S_" + (int)status).Substring(2);
            }
        }

        /// <summary>
        /// Serial number of the keyfob in a slot from its RC_TX_DEV_n value (hex); 0 = slot empty.
        /// </summary>
        public static UInt32 keyfobExists(string rcTxDevHex)
        {
            UInt32 serialNo;
            return UInt32.TryParse(rcTxDevHex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out serialNo) ? serialNo : 0;
        }

        /// <summary>
        /// First keyfob slot 1..32 whose RC_TX_DEV_n exists and is empty; 0 if none is free.
        /// </summary>
        public static UInt32 findAvailableKeyfobSlot()
        {
            for (UInt32 slot = 1; slot <= 32; slot++)
            {
                int i = findTLVbyName("RC_TX_DEV_" + slot, tlv);
                if (i >= 0 && keyfobExists(tlv[i].fieldvalue) == 0)
                {
                    return slot;
                }
            }
            return 0;
        }

        /// <summary>
        /// Marks the entries a partial transfer (requestTlvDump, runPartialUpload) works on. The
        /// convention shared with the communication part: such a transfer takes exactly the
        /// entries whose actionFlag is TLV_not_yet_comm and sets each to TLV_comm_ok when done.
        /// Entries not to transfer keep TLV_ignored if the template ignores them and get
        /// TLV_comm_ok otherwise, so the file save and a full transfer, which take every entry
        /// that is not TLV_ignored, still see them. Returns the number of entries marked.
        /// </summary>
        private static int markForTransfer(HashSet<string> names)
        {
            int marked = 0;
            foreach (TLV t in tlv)
            {
                if (names.Contains(t.tEnum))
                {
                    t.actionFlag = TLVActionFlag.TLV_not_yet_comm;
                    marked++;
                }
                else if (t.actionFlag != TLVActionFlag.TLV_ignored)
                {
                    t.actionFlag = TLVActionFlag.TLV_comm_ok;
                }
            }
            return marked;
        }

        /// <summary>
        /// Marks RC_TX_DEV_n, USER_RC_TX_DEV_n and RC_TX_DEV_BUTTON_A..D_n (n = 1..32), and only
        /// them, for the keyfob dump (see markForTransfer).
        /// </summary>
        public static void prepareKeyfobsDownloadList()
        {
            HashSet<string> names = new HashSet<string>();
            for (int n = 1; n <= 32; n++)
            {
                foreach (string prefix in new[] { "RC_TX_DEV_", "USER_RC_TX_DEV_", "RC_TX_DEV_BUTTON_A_", "RC_TX_DEV_BUTTON_B_", "RC_TX_DEV_BUTTON_C_", "RC_TX_DEV_BUTTON_D_" })
                {
                    names.Add(prefix + n);
                }
            }
            markForTransfer(names);
        }

        /// <summary>
        /// Marks NAME_OF_USER_n and PRIVIL_OF_USER_n for every set bit k of the active users
        /// bitmask (n = k + 1), and only them, for the users dump (see markForTransfer). Returns
        /// the number of entries marked.
        /// </summary>
        public static int prepareUserMgmtDownloadList(UInt32 activeUsersBitmask)
        {
            HashSet<string> names = new HashSet<string>();
            for (int k = 0; k < 32; k++)
            {
                if (((activeUsersBitmask >> k) & 1) != 0)
                {
                    names.Add("NAME_OF_USER_" + (k + 1));
                    names.Add("PRIVIL_OF_USER_" + (k + 1));
                }
            }
            return markForTransfer(names);
        }

        /// <summary>
        /// True if wireless slot 1..80 holds a device: WL_HWID_Z&lt;slot&gt; exists and is not
        /// empty, 00000000 or FFFFFFFF.
        /// </summary>
        public static bool wirelessBindExists(int slot)
        {
            int i = findTLVbyName("WL_HWID_Z" + slot, tlv);
            if (i < 0)
            {
                return false;
            }
            string uid = (tlv[i].fieldvalue ?? "").ToUpper();
            return uid != "" && uid != "00000000" && uid != "FFFFFFFF";
        }

        /// <summary>
        /// Name of a wireless slot: the zone name for 1..64, "EvoKPD" for the keypads 65..68,
        /// "EvoSOUND" for the sirens 69..70 and "EvoSWITCH" for the relays 71..80.
        /// </summary>
        public static string getWlDevNameBySlotNo(int slot)
        {
            if (slot > 80)
            {
                return "";
            }
            if (slot >= 71)
            {
                return "EvoSWITCH";
            }
            if (slot >= 69)
            {
                return "EvoSOUND";
            }
            if (slot >= 65)
            {
                return "EvoKPD";
            }
            int i = findTLVbyName("ZONE_NAME_Z" + slot, tlv);
            return (i >= 0) ? tlv[i].fieldvalue : "";
        }

        /// <summary>
        /// A UID in display form "AA:BB:CC:DD" (upper case). keepOrder = true keeps the byte order
        /// of hex (a stored WL_HWID or VAL_HWID value); false reverses it, for a UID as the panel
        /// sends it (little-endian bytes).
        /// </summary>
        public static string getDisplayStyleUID(string hex, bool keepOrder)
        {
            List<string> bytes = new List<string>();
            for (int i = 0; hex != null && i + 1 < hex.Length; i += 2)
            {
                bytes.Add(hex.Substring(i, 2).ToUpper());
            }
            if (!keepOrder)
            {
                bytes.Reverse();
            }
            return string.Join(":", bytes);
        }

        /// <summary>
        /// Device type text of a wireless UID in display form (see getDevTypeEnumByUID).
        /// </summary>
        public static string getDevTypeByUID(string displayUid)
        {
            return getDevTypeEnumByUID(displayUid).ToString();
        }

        /// <summary>
        /// Device type of a wireless UID in display form: its first byte (the most significant
        /// byte of the UID, the last byte the panel sends) is the WlDevType value, so "05:12:34:56"
        /// is an EVOKPD. UNDEF for any other value.
        /// </summary>
        public static WlDevType getDevTypeEnumByUID(string displayUid)
        {
            byte devType;
            if (displayUid != null && displayUid.Length >= 2 && byte.TryParse(displayUid.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out devType) && Enum.IsDefined(typeof(WlDevType), (int)devType))
            {
                return (WlDevType)devType;
            }
            return WlDevType.UNDEF;
        }

        /// <summary>
        /// Percentages of an RSSI or battery reply: one hex byte per wireless slot, slot n at
        /// [n - 1]; at least 80 entries.
        /// </summary>
        public static int[] decodeRssiBattArray(string blob)
        {
            byte[] bytes = hexStringToByteArray(blob);
            int[] percentages = new int[Math.Max(80, bytes.Length)];
            for (int i = 0; i < bytes.Length; i++)
            {
                percentages[i] = bytes[i];
            }
            return percentages;
        }

        /// <summary>
        /// The custom CID held in the three named entries, read from tlv, or from tlvcopy when
        /// fromCopy is set. The event code is stored as the hex of its decimal digits ("0000046A"
        /// = 1130 = "1-130"), partition and zone as hex. Null if an entry is missing or not hex.
        /// </summary>
        public static CustomCID buildCustomCid(string codeTlv, string partTlv, string zoneTlv, bool fromCopy)
        {
            int[] values = new int[3];
            string[] names = { codeTlv, partTlv, zoneTlv };
            for (int k = 0; k < 3; k++)
            {
                int i = findTLVbyName(names[k], tlv);
                if (i < 0 || !int.TryParse(fromCopy ? tlvcopy[i] : tlv[i].fieldvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out values[k]))
                {
                    return null;
                }
            }
            return new CustomCID { eventCode = values[0], part = values[1], zone = values[2] };
        }

        /// <summary>
        /// True if any of the three named entries is marked changed or differs from tlvcopy.
        /// </summary>
        public static bool isCustomCidChanged(string codeTlv, string partTlv, string zoneTlv)
        {
            foreach (string name in new[] { codeTlv, partTlv, zoneTlv })
            {
                int i = findTLVbyName(name, tlv);
                if (i >= 0 && (tlv[i].valChangedDB || !string.Equals(tlv[i].fieldvalue, tlvcopy[i], StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The remote-control rights a telephone has: remoteCtrlRightsList[i] for each set bit i,
        /// joined by ", ".
        /// </summary>
        public static string buildRemoteCtrlRightsDescr(UInt32 rights)
        {
            return string.Join(", ", remoteCtrlRightsList.Where((right, i) => i < 32 && ((rights >> i) & 1) != 0));
        }

        /// <summary>
        /// A name the panel can store: control characters and characters the panel's codepage
        /// cannot hold are dropped, the rest is trimmed and cut to maxLength. Null gives "".
        /// </summary>
        public static string sanityCheckName(string name, int maxLength)
        {
            Encoding codepage = Encoding.GetEncoding(primatoolCodepage);
            StringBuilder fixedName = new StringBuilder();
            foreach (char c in name ?? "")
            {
                if (!char.IsControl(c) && codepage.GetString(codepage.GetBytes(c.ToString())) == c.ToString())
                {
                    fixedName.Append(c);
                }
            }
            string result = fixedName.ToString().Trim();
            return (result.Length > maxLength) ? result.Substring(0, maxLength).TrimEnd() : result;
        }

        /// <summary>
        /// True for a valid code: user and installer codes are 4 to 8 digits, a pairing code (its
        /// dashes removed) is 9 letters or digits.
        /// </summary>
        public static bool validateCode(string code, CodeTypes codeType)
        {
            if (code == null)
            {
                return false;
            }
            switch (codeType)
            {
                case CodeTypes.USER:
                case CodeTypes.INSTALLER:
                    return code.Length >= 4 && code.Length <= 8 && code.All(c => c >= '0' && c <= '9');
                case CodeTypes.PAIRING:
                    return code.Length == 9 && code.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'));
                default:
                    return false;
            }
        }

        /// <summary>
        /// True if any value has an edit that the panel has not received (valChangedDB).
        /// </summary>
        public bool panelDataChanged()
        {
            return Array.Exists(tlv, t => t.valChangedDB);
        }

        /// <summary>
        /// Marks one entry for the partial upload that runPartialUpload runs next
        /// (actionFlag = TLV_not_yet_comm, see markForTransfer); it sends nothing.
        /// </summary>
        public static void uploadSingleTlv(TLV t)
        {
            t.actionFlag = TLVActionFlag.TLV_not_yet_comm;
        }
    }
}
