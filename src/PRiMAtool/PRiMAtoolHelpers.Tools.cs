using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PRiMAtool
{
    /// <summary>
    /// Communication of the tools windows: the event log, the online view and the firmware update.
    /// </summary>
    public partial class PRiMAtoolHelpers
    {
        /// <summary>
        /// Event log request: 16 hex digits, a little-endian uint64 with the entry index from bit 12
        /// up and the TLV_LOG_REQ_TYPE in the low bits; bit 8 asks for the device list instead
        /// (DevicesManager).
        /// </summary>
        private const int logRequestTag = 0x30;

        /// <summary>
        /// Event log reply: 8 hex digits of a little-endian uint32 (bit 0 = an entry follows, bits
        /// 1..12 = the index of the next older one), then the entry: its time as 8 hex digits
        /// (seconds from 1970, as the panel clock 0x4B), the results of S1, S2, SMS and voice
        /// reporting (OPERATION_STATUS, 2 hex digits each) and the description as hex of its
        /// codepage characters. A reply with bit 0 clear is the end marker and holds no entry.
        /// </summary>
        private const int logReplyTag = 0x31;

        /// <summary>
        /// System tests request: the TLV_SYSTEM_TESTS_TYPE as 2 hex digits.
        /// </summary>
        private const int systemTestsTag = 0x34;

        /// <summary>
        /// Answer to a view-inputs request: the test it answers, the PanelStatusType, then one
        /// OPERATION_STATUS per zone (S_OK, S_VIOLATION or S_TAMPER), 2 hex digits each.
        /// </summary>
        private const int systemTestsReplyTag = 0x35;

        /// <summary>
        /// Bytes of a firmware image sent in one block.
        /// </summary>
        public const int firmwareBlockSize = 128;

        /// <summary>
        /// The panel's state and its zones' states (zone n at n-1) as its last view-inputs answer
        /// gave them.
        /// </summary>
        public static PanelStatusType panelStatus = PanelStatusType.SA_ERROR;
        public static List<OPERATION_STATUS> zoneStatus = new List<OPERATION_STATUS>();

        /// <summary>
        /// Reads the panel's event log into eventLog, newest first, on the calling thread: the
        /// handshake, the log (at most FullLogCount entries), then the mandatory log (at most
        /// MandatoryLogCount). Mandatory entries that the log no longer holds follow a
        /// LogDiscontinuity row, as the events between them are lost; a LogEndOfEventLog row ends
        /// the list. False, with eventLog as it was, when the panel did not answer or refused; null
        /// when the reading was stopped from outside (Stop, the window closed).
        /// </summary>
        public static bool? readEventLog()
        {
            primaToolProperties.State = PrimaToolState.EventLogReading;
            raiseGuiEvent(GuiEventType.GUI_EVENT_SIMPLE_STATUS, Properties.Resources.PrimatoolStateEventLogReading);
            List<EventLogEntry> entries = new List<EventLogEntry>();
            List<EventLogEntry> mandatory = new List<EventLogEntry>();
            bool done = handshake(PrimaToolState.EventLogReading, true)
                && readLogSection(TLV_LOG_REQ_TYPE.TLV_LOG_RT_GET_FIRST, TLV_LOG_REQ_TYPE.TLV_LOG_RT_GET_PREV, deviceProperties.FullLogCount, entries)
                && readLogSection(TLV_LOG_REQ_TYPE.TLV_LOG_RT_MAN_GET_FIRST, TLV_LOG_REQ_TYPE.TLV_LOG_RT_MAN_GET_PREV, deviceProperties.MandatoryLogCount, mandatory);
            bool? result = outcome(done, PrimaToolState.EventLogReading);
            if (primaToolProperties.State == PrimaToolState.EventLogReading)
            {
                primaToolProperties.State = PrimaToolState.OnlineIdle;
            }
            if (!done)
            {
                return result;
            }
            List<EventLogEntry> lost = mandatory.FindAll(m => !entries.Exists(e => e.eventTimeStamp == m.eventTimeStamp && e.eventDescr == m.eventDescr));
            if (lost.Count > 0)
            {
                entries.Add(logMarker(Properties.Resources.LogDiscontinuity, entries));
                entries.AddRange(lost);
            }
            entries.Add(logMarker(Properties.Resources.LogEndOfEventLog, entries));
            eventLog.Clear();
            eventLog.AddRange(entries);
            CommProgressBarSendMessage(100);
            primaToolProperties.UnsavedChanges = true;
            raiseGuiEvent(GuiEventType.GUI_EVENT_UPDATE_TITLE, "");
            raiseGuiEvent(GuiEventType.GUI_EVENT_SIMPLE_STATUS, panelText());
            return true;
        }

        /// <summary>
        /// Asks for the first entry of one part of the log and then for each older one, until the
        /// end marker or capacity entries.
        /// </summary>
        private static bool readLogSection(TLV_LOG_REQ_TYPE first, TLV_LOG_REQ_TYPE prev, int capacity, List<EventLogEntry> entries)
        {
            TLV_LOG_REQ_TYPE request = first;
            ulong index = 0;
            for (int n = 0; n < capacity; n++)
            {
                string requestBits = BitConverter.ToString(BitConverter.GetBytes((index << 12) | (ulong)request)).Replace("-", "");
                PanelFrame reply = exchange(composeTLV(logRequestTag, requestBits), f => f.tag == logReplyTag || f.name == "ACCESS_DENY", PrimaToolState.EventLogReading);
                if (reply == null || !reply.isTlv)
                {
                    return false;
                }
                uint control = BitConverter.ToUInt32(hexStringToByteArray(reply.value.Substring(0, 8)), 0);
                if ((control & 1) == 0)
                {
                    break;
                }
                byte[] entry = hexStringToByteArray(reply.value.Substring(8));
                EventLogEntry logEntry = new EventLogEntry();
                logEntry.eventTimeStamp = panelTime(reply.value.Substring(8, 8));
                logEntry.commsReport.S1report = (OPERATION_STATUS)entry[4];
                logEntry.commsReport.S2report = (OPERATION_STATUS)entry[5];
                logEntry.commsReport.SMSnotif = (OPERATION_STATUS)entry[6];
                logEntry.commsReport.VoiceNotif = (OPERATION_STATUS)entry[7];
                logEntry.eventDescr = Encoding.GetEncoding(primatoolCodepage).GetString(entry, 8, entry.Length - 8);
                entries.Add(logEntry);
                index = (control >> 1) & 0xFFF;
                request = prev;
                CommProgressBarSendMessage((n + 1) * 100 / capacity);
            }
            return true;
        }

        /// <summary>
        /// A row the tool adds to the log, with the time of the entry above it (the panel clock
        /// when there is none) and no reporting.
        /// </summary>
        private static EventLogEntry logMarker(string text, List<EventLogEntry> above)
        {
            EventLogEntry marker = new EventLogEntry { eventTimeStamp = above.Count > 0 ? above[above.Count - 1].eventTimeStamp : deviceProperties.panelRtc, eventDescr = text };
            marker.commsReport.S1report = marker.commsReport.S2report = marker.commsReport.SMSnotif = marker.commsReport.VoiceNotif = OPERATION_STATUS.S_EMPTY;
            return marker;
        }

        /// <summary>
        /// Asks the panel for a system test; a view-inputs answer updates panelStatus and
        /// zoneStatus.
        /// </summary>
        public static void requestSystemTest(TLV_SYSTEM_TESTS_TYPE test)
        {
            panelWrite(composeTLV(systemTestsTag, ((int)test).ToString("X2")));
        }

        /// <summary>
        /// The text of a panel state, SA_ERROR's for a state without one.
        /// </summary>
        public static string panelStatusText(PanelStatusType status)
        {
            return Properties.Resources.ResourceManager.GetString(status + "_Text", Properties.Resources.Culture) ?? Properties.Resources.SA_ERROR_Text;
        }

        /// <summary>
        /// Takes a view-inputs answer (see systemTestsReplyTag) and shows it through
        /// GUI_EVENT_UPDATE_PANEL_STATUS with the state's text.
        /// </summary>
        private static void systemTestReceived(PanelFrame frame)
        {
            if (frame.tag != systemTestsReplyTag || frame.value.Length < 4)
            {
                return;
            }
            byte[] answer = hexStringToByteArray(frame.value);
            panelStatus = (PanelStatusType)answer[1];
            zoneStatus = answer.Skip(2).Select(b => (OPERATION_STATUS)b).ToList();
            postGuiEvent(GuiEventType.GUI_EVENT_UPDATE_PANEL_STATUS, panelStatusText(panelStatus));
        }

        /// <summary>
        /// Sends a firmware image to the panel's bootloader over the local COM port, on the calling
        /// thread. The image file: the 4 ASCII bytes "PTFW", one byte with the FlashUpdateDevicetype
        /// it is for, the number of firmwareBlockSize blocks of the whole file (uint16,
        /// little-endian), then the firmware. The panel restarts into its bootloader ("REBOOT:
        /// BOOTLOADER"), which announces itself (BOOTLOADER, READY_FOR_FIRMWARE); each block goes
        /// as "FIRMWARE:FIRST,hex" or "FIRMWARE:NEXT,hex" and is answered with NEXT_BLOCK, and
        /// FIRMWARE_END asks for the result: UPDATE_OK, or UPDATE_FAIL when the image is not for
        /// the device or its block count does not match. The bootloader then restarts as the panel.
        /// Each step up to the end of the upload goes to progress with the percentage of blocks
        /// sent. True on UPDATE_OK.
        /// </summary>
        public static bool updateFirmware(byte[] image, Action<FlashUpdateProgress, int> progress)
        {
            primaToolProperties.State = PrimaToolState.FlashWaitingForBootloader;
            if (!handshake(PrimaToolState.FlashWaitingForBootloader, true))
            {
                return false;
            }
            progress(FlashUpdateProgress.Flash_RequestReboot, 0);
            PanelFrame reply = exchange(PanelFrame.composeText("REBOOT", "BOOTLOADER"), f =>
            {
                if (f.name == "BOOTLOADER")
                {
                    progress(FlashUpdateProgress.Flash_BootloaderInit, 0);
                }
                return f.name == "READY_FOR_FIRMWARE" || f.name == "ACCESS_DENY";
            }, PrimaToolState.FlashWaitingForBootloader);
            if (reply == null || reply.name != "READY_FOR_FIRMWARE")
            {
                return false;
            }
            primaToolProperties.State = PrimaToolState.Flashing;
            progress(FlashUpdateProgress.Flash_ReadyForUpload, 0);
            int blocks = (image.Length + firmwareBlockSize - 1) / firmwareBlockSize;
            for (int n = 0; n < blocks; n++)
            {
                string data = BitConverter.ToString(image, n * firmwareBlockSize, Math.Min(firmwareBlockSize, image.Length - n * firmwareBlockSize)).Replace("-", "");
                reply = exchange(PanelFrame.composeText("FIRMWARE", (n == 0 ? firmwareBlock.First : firmwareBlock.Next).ToString().ToUpper() + "," + data),
                    f => f.name == "NEXT_BLOCK" || f.name == "UPDATE_FAIL", PrimaToolState.Flashing);
                if (reply == null || reply.name != "NEXT_BLOCK")
                {
                    return false;
                }
                progress(FlashUpdateProgress.Flash_NextBlockRequest, (n + 1) * 100 / blocks);
            }
            progress(FlashUpdateProgress.Flash_UploadCompleted, 100);
            reply = exchange(PanelFrame.composeText("FIRMWARE_END", null), f => f.name == "UPDATE_OK" || f.name == "UPDATE_FAIL", PrimaToolState.Flashing);
            return reply != null && reply.name == "UPDATE_OK";
        }
    }
}
