using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

namespace PRiMAtool
{
	/// <summary>
	/// Those are messages that PRiMAtool sends to its GUI or to comm thread.
	/// This enum is used as a signalling mechanism between threads.
    /// </summary>
    public enum GuiEventType
    {
        /// <summary>
        /// Values are fixed explicitly because both the GUI and the comm thread match on them;
        /// renumbering changes what each side reacts to.
        /// </summary>
        GUI_EVENT_WAITING_FOR_AUTH = 0,
        GUI_EVENT_UPDATE_FORMS = 1,
        GUI_EVENT_COM_CLOSE_TIMER = 2,
        GUI_EVENT_COM_OPEN_TIMER = 3,
        GUI_EVENT_GUI_COM_CLOSE = 4,
        GUI_EVENT_GUI_COM_OPEN = 5,
        GUI_EVENT_FORCE_DIFFVER_UPLOAD = 6,
        GUI_EVENT_PROMPT_INST_CODE = 7,
        GUI_EVENT_COMM_AUTH_OK = 8,
        GUI_EVENT_UPDATE_PANEL_STATUS = 9,
        GUI_EVENT_SIMPLE_STATUS = 10,
        GUI_EVENT_SELECT_GSM_MODE = 11,
        GUI_EVENT_UPDATE_TITLE = 12,
        GUI_EVENT_UPDATE_BATTRSSI = 13,
    }
    /// <summary>
    /// The steps run in numeric order from Initial to Completed, so a range check such as "&lt;
    /// Completed" means the handshake is still in progress.
    /// </summary>
    public enum HandshakeProgress
    {
        Initial = 0,
        AwaitingIdnResponse = 1,
        AwaitingUidResponse = 2,
        AwaitingAuthResponse = 3,
        Completed = 4
    }

    /// <summary>
    /// error codes returned by PRiMA panel
    /// </summary>
    public enum OPERATION_STATUS {
        /// <summary>
        /// Several names share one numeric value, so a switch cannot list both S_ERROR and S_FAIL,
        /// and ToString on a value returns only one of the aliases.
        /// </summary>
        S_ERROR = 0x00,                            
        S_FAIL = 0x00,
        S_FALSE = 0x00,
        S_DIFF = 0x00,

        /// <summary>
        /// Success and its aliases are all 1, so checking "== S_OK" also accepts S_TRUE or S_EQUAL.
        /// </summary>
        S_SUCCESS = 0x01,
        S_OK = 0x01,
        S_READY = 0x01,
        S_ACTIVE = 0x01,
        S_TRUE = 0x01,
        S_EQUAL = 0x01,

        S_FULL = 0x02,
        S_EMPTY = 0x03,
        S_NOT_FOUND = 0x04,

        S_BUSY = 0x05,
        S_PHONE_BUSY = 0x06,
        S_PHONE_ALREADY_CONNECTED = 0x07,
        S_FREE = 0x08,
        S_EXIT = 0x09,
        S_WAIT = 0x0A,
        S_TIMEOUT = 0x0B,
        /// <summary>
        /// A wrong PIN and a syntax error both arrive as 0x0C; the code alone cannot tell them
        /// apart.
        /// </summary>
        S_WRONG_PIN = 0x0C,
        S_SYNTAX_ERROR = 0x0C,
        S_LOGIN_FAILED = 0x0D,
        S_LOGIN_SUCCESSFULL = 0x0E,
        S_ARM_FAIL = 0x0F,
        S_DISARM_FAIL = 0x10,
        S_DISARM_WITH_ISSUES = 0x11,
        S_TAMPER = 0x12,
        S_VIOLATION = 0x13,
        S_SERVICE_ACCESS_DISABLED = 0x14,
        S_KBD_LOCK = 0x15,
        S_NOT_SUPPORTED = 0x16,
        S_WRONG_HW_VER = 0x17,
        S_SBI_ERROR = 0x18,
        S_LOGOUT = 0x19,
        S_ACCESS_DENY = 0x1A,
        S_FATAL_ERROR = 0x1B,

        /// <summary>
        /// A missing SIM card and a wrong token share 0x1C, so the meaning depends on the request
        /// that was sent.
        /// </summary>
        S_GSM_NO_SIM_CARD = 0x1C,
        S_WRONG_TOKEN = 0x1C,
        S_GSM_ERROR = 0x1D,
        S_GSM_LOST_SIGNAL = 0x1E,
        /// <summary>
        /// Unknown TLV, message and device all map to 0x1F.
        /// </summary>
        S_UNKNOWN_TLV = 0x1F,
        S_UNKNOWN_MSG = 0x1F,
        S_UNKNOWN_DEV = 0x1F,
        S_GSM_GPRS_TCP_CLOSED = 0x20,
        S_GSM_GPRS_ERROR = 0x21,
        S_GSM_GPRS_CONNECTION_FAILED = 0x22,

        S_REPEAT = 0x23,
        S_INSUFFICIENT_PERMISSIONS = 0x24,
        S_NOT_ALL_DISARMED = 0x25,
        S_ARM_TEST_FAIL = 0x26,
        S_ARM_TEST_OK = 0x27,

        /// <summary>
        /// Wrong key and wrong address share 0x28.
        /// </summary>
        S_WRONG_KEY = 0x28,
        S_WRONG_ADDR = 0x28,

        /// <summary>
        /// Keep this one above the highest real code; any new status goes before it and this value
        /// moves up by one.
        /// </summary>
        S_LAST_STATUS_CODE = 0x29
    }
    /// <summary>
    /// forms of PRiMAtool
    /// </summary>
    public enum PRiMAtoolForm {
        /// <summary>
        /// Members after UNDEF are numbered implicitly from 1, so inserting a new form shifts every
        /// later value.
        /// </summary>
        UNDEF = 0x00,
        NONE,
        MAIN,
        DIRECT,
        MODULES_ASSIGN,
        OUTPUT_TRIG,
        WL_HWID,
        KEYFOBS,
        CUSTOM_SMS,
        SCHEDULERS,
        USERS_MGMT,
        USERS_BACKUP,
        READ_ONLY_TLV,
        WRITE_ONLY_TLV
    }
    /// <summary>
    /// enum to denote panel type.
    /// It changes, after panel is actually connected
    /// </summary>
    public enum PanelType { 
        /// <summary>
        /// Values are implicit, so new models must be appended before bootloader; inserting one
        /// earlier renumbers every later model and any stored number.
        /// </summary>
        unknown = 0x00,
        PRiMA16,
        PRiMA64,
        PRiMA6,
        PRiMA12,
        GSM8,
        GSM8_GEN2,
        PICO8,
        PRiMA16_GEN2,
        PRiMA6_GEN2,
        PRiMA12_GEN2,
        PRiMA64_GEN2,
        ZMN32,
        BOX64,
        BIGBOX64,
        BIGBOX64LTE,
        PRIMA64LTEWL,
        PRIMA64LTEWL_GEN3,
        PRIMA64LTE_GEN3,
        PRIMA5LTE_GEN3,
        PICOPRO,
        GSMPRO,
        ATXLTE8P,
        ATXLTE8,
        ATXLTE4,
        bootloader
    };
    /// <summary>
    /// PRiMA status codes 
    /// (secondary codes which usually provide more complete information for GUI)
    /// </summary>
    public enum PanelStatusType {
        /// <summary>
        /// SA_LAST_CODE marks the end of the range; real states must stay below it.
        /// </summary>
        SA_ERROR = 0x00,
        SA_DISARM,
        SA_STAY_ARM,
        SA_AWAY_ARM,
        SA_STAY_ARMING,
        SA_AWAY_ARMING,
        SA_STAY_DISARMING,
        SA_AWAY_DISARMING,
        SA_INSTALLER,
        SA_LAST_CODE
    }
    /// <summary>
    /// Default sub-state of main PRiMAtool state machine. Denotes event type.
    /// 
    /// Event comes in, event associated with one of these states comes in, previous state gets replaced with new one.
    /// </summary>
    public enum PrimaToolState {
        /// <summary>
        /// Undef is 0, so a newly created field of this type reads as Undef until a state is set.
        /// </summary>
        Undef,
        Offline,
        OnlineIdle,
        DownloadAttempt,
        Downloading,
        DeltaUploadAttempt,
        UploadAttempt,
        Uploading,
        FlashWaitingForBootloader,
        Flashing,
        EventLogReading,
        FaultListReading,
        DevLogListReading,
        ResetFactoryDefaults,
        UserListReading,
        OnLineView,
        WirelessBinding,
        ResetFactoryUsercodes,
        AuthError
    }
    /// <summary>
    /// enum to report general action that was taken on panel
    /// </summary>
    public enum WorkerStatusBroadcastType {
        DOWNLOAD_COMPLETED = 0x00,
        DOWNLOAD_TIMEOUT,
        UPLOAD_COMPLETED,
        UPLOAD_TIMEOUT
    };
    /// <summary>
    /// type of frame to be sent to PRiMA
    /// </summary>
    enum firmwareBlock{
        /// <summary>
        /// First and Next tell the panel whether a firmware frame starts the image or continues it.
        /// </summary>
        First,
        Next
    }
    enum onChangeEvent{
        Subscribe,
        Unsubscribe
    }
}
