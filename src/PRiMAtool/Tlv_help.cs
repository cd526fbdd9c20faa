using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PRiMAtool
{
    /// <summary>
    /// type of data stored in TLV (in TLV class)
    /// </summary>
    public enum TlvDataType
    {
        /// <summary>
        /// undefined type, then display and data should be converted in following ways:<br />
        /// on display, convert to hexa-charspace.<br />
        /// when user is done editing, need to determine type of edit box, based on lenght and use Decimal.TryParse<br />
        /// or .Parse with decimal.<br />
        /// byte[] arrays, need to be created from char arrays.
        /// </summary>
        UNDEF = 0x00,
        /// <summary>
        /// List box should be used
        /// </summary>
        LIST,
        /// <summary>
        /// When display and data should be converted using ascii rules.
        /// </summary>
        STRING,
        /// <summary>
        /// 8/16/32 bit value to be displayed on screen
        /// </summary>
        NUMBER,
        /// <summary>
        /// Checkbox(es) area to be drawn
        /// </summary>
        BITMASK,

        /// <summary>
        /// RADIO and ARRAY take the values between BITMASK and BITMASK32 in declaration order.
        /// </summary>
        RADIO,

        ARRAY,
        /// <summary>
        /// Like BITMASK, but bigger datatype
        /// </summary>
        BITMASK32,
        /// <summary>
        /// BITMASK64 follows BITMASK32 as the 64-bit variant of the bitmask types.
        /// </summary>
        BITMASK64,
        /// <summary>
        /// Widly used in programmable text messages. Can have min/max values attached.
        /// Visible in GUI as always numbers (not hexables)
        /// </summary>
        VALUE32
    };

    public enum TLVCommStatus
    {
        /// <summary>
        /// Explicit values keep these codes stable if members are reordered.
        /// </summary>
        TLV_direct      = 0x00,
        TLV_standard    = 0x01,
        TLV_readonly    = 0x02,
        TLV_writeonly   = 0x03
    };

    public enum TLVActionFlag
    {
        /// <summary>
        /// The flags are explicit numbers; TLV_readonly_not_yet_comm is 4 and sits outside the 1 to
        /// 3 run of standard progress states.
        /// </summary>
        TLV_ignored = 0x00,
        TLV_not_yet_comm = 0x01,
        TLV_pending_reply = 0x02,
        TLV_comm_ok = 0x03,
        TLV_readonly_not_yet_comm = 0x04
    };

    public enum TLV_SYSTEM_TESTS_TYPE
    {
        TST_INVALID = 0x00,
        TST_NOTIFY,
        TST_NOTIFY_STATUS_REQ,
        TST_REPORTING,
        TST_REPORTING_STATUS_REQ,
        TST_VIEW_INPUTS_INIT,
        TST_VIEW_INPUTS,
        TST_ZONES_TEST_INIT,
        TST_ZONES_TEST,
        TST_NOTIFY_REPORTING_TEST_KILL,
        TST_PREPAID_STATUS_REQ
    }

    public enum RemoteSmsCommandColumn
    {
        ENUM = 0x00,
        FriendlyName
    }

    public enum TLV_LOG_REQ_TYPE
    {
        TLV_LOG_RT_NONE         = 0x00,
        TLV_LOG_RT_GET_FIRST    = 0x01,
        TLV_LOG_RT_GET_NEXT     = 0x02,
        TLV_LOG_RT_GET_PREV     = 0x03,
        TLV_LOG_RT_MAN_GET_FIRST= 0x04,
        TLV_LOG_RT_MAN_GET_NEXT = 0x05,
        TLV_LOG_RT_MAN_GET_PREV = 0x06,
        
        /// <summary>
        /// The binary variants repeat the text requests shifted by 6, for example GET_FIRST 0x01
        /// becomes BIN_GET_FIRST 0x07.
        /// </summary>
        TLV_LOG_RT_BIN_GET_FIRST    = 0x07,
        TLV_LOG_RT_BIN_GET_NEXT     = 0x08,
        TLV_LOG_RT_BIN_GET_PREV     = 0x09,
        TLV_LOG_RT_BIN_MAN_GET_FIRST= 0x0A,
        TLV_LOG_RT_BIN_MAN_GET_NEXT = 0x0B,
        TLV_LOG_RT_BIN_MAN_GET_PREV = 0x0C,

        /// <summary>
        /// The dynamic menu reuses the log request codes 1 to 3, so a value of 2 reads as
        /// TLV_LOG_RT_GET_NEXT and can't be told apart from TLV_DYN_MENU_GET_NEXT.
        /// </summary>
        TLV_DYN_MENU_GET_FIRST      = TLV_LOG_RT_GET_FIRST,
        TLV_DYN_MENU_GET_NEXT       = TLV_LOG_RT_GET_NEXT,
        TLV_DYN_MENU_GET_PREV       = TLV_LOG_RT_GET_PREV
    }

    public enum SpecialTLVType
    {
        /// <summary>
        /// STLV_UNKNOWN is 0, so a value that was never set reads as unknown rather than standard.
        /// </summary>
        STLV_UNKNOWN = 0x00,
        STLV_STANDARD,
        STLV_TOOSHORT,
        STLV_ERROR,
        STLV_BOOTLOADER,
        STLV_READY_FOR_FIRMWARE,
        STLV_UPDATE_OK,
        STLV_UPDATE_FAIL,
        STLV_AUTH_ERROR,
        STLV_AUTH_OK,

        STLV_ACCESS_DENY,
        STLV_NEXT_BLOCK,
        STLV_DUMP_COMPLETE
    }
}
