// Part of the panel stand-in (stubs/PanelStandIn): its event log, its arming and zone states for the online view, and its bootloader for the firmware update.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using PRiMAtool;

namespace PanelStandIn
{
    /// <summary>
    /// One event of the panel's log; the mandatory ones (arming, zones) are also kept in the
    /// mandatory log.
    /// </summary>
    class LogEvent
    {
        public DateTime time;
        public string text;
        public bool mandatory;
    }

    partial class Panel
    {
        const int mandatoryLogSize = 250;
        /// <summary>
        /// The stand-in reports nowhere (it has no line and no receiver), so each reporting result
        /// of an event is S_EMPTY.
        /// </summary>
        static readonly string noReporting = string.Concat(Enumerable.Repeat(((int)OPERATION_STATUS.S_EMPTY).ToString("X2"), 4));

        readonly List<LogEvent> events = new List<LogEvent>();
        readonly Dictionary<int, OPERATION_STATUS> zoneStates = new Dictionary<int, OPERATION_STATUS>();
        Encoding logCodepage = Encoding.GetEncoding("windows-1250");
        int logSize = 250;
        bool settingsWrittenLogged;
        bool inBootloader;
        int imageBlocks;
        int receivedBlocks;

        /// <summary>
        /// Registers the handlers of the tools windows.
        /// </summary>
        void registerTools()
        {
            handlers[PanelFrame.tagText(0x30)] = logRequest;
            handlers[PanelFrame.tagText(0x34)] = systemTest;
            handlers["REBOOT"] = reboot;
            handlers["FIRMWARE"] = takeFirmwareBlock;
            handlers["FIRMWARE_END"] = firmwareEnd;
            open.Add("FIRMWARE");
            open.Add("FIRMWARE_END");
        }

        /// <summary>
        /// From now on carries out the lines on standard input ("violate 3", "arm away", "disarm",
        /// "event Door opened"); Main starts it once it has handed each command-line option to
        /// operate.
        /// </summary>
        public void readConsole()
        {
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (!operate(line))
                    {
                        Console.WriteLine("unknown: " + line + " (violate N, tamper N, restore N, arm away, arm stay, disarm, event TEXT)");
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// One line of standard input or one command-line option without its "--", in the order
        /// given: log-size N, codepage NAME, event TEXT, arm away|stay, disarm, violate N, tamper N,
        /// restore N; anything else is not carried out (false).
        /// </summary>
        public bool operate(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            string arg = words.Length > 1 ? words[1] : "";
            int number;
            int.TryParse(arg, out number);
            switch (words[0])
            {
                case "log-size":
                    logSize = number;
                    return true;
                case "codepage":
                    logCodepage = Encoding.GetEncoding(arg);
                    return true;
                case "event":
                    logEvent(arg, false);
                    return true;
                case "arm":
                    return setArmState(arg == "stay" ? "armed stay" : "armed away");
                case "disarm":
                    return setArmState("disarmed");
                case "violate":
                    return setZone(number, OPERATION_STATUS.S_VIOLATION, "violated");
                case "tamper":
                    return setZone(number, OPERATION_STATUS.S_TAMPER, "tamper");
                case "restore":
                    return setZone(number, OPERATION_STATUS.S_OK, "restored");
                default:
                    return false;
            }
        }

        void logEvent(string text, bool mandatory)
        {
            lock (events)
            {
                events.Add(new LogEvent { time = new DateTime(1970, 1, 1).AddSeconds(localSeconds() + clockOffset), text = text, mandatory = mandatory });
            }
            Console.WriteLine("event log: " + text);
        }

        /// <summary>
        /// The arming state the keypad also sets (Dialogs.cs), as a mandatory event.
        /// </summary>
        bool setArmState(string state)
        {
            armState = state;
            logEvent(char.ToUpper(state[0]) + state.Substring(1), true);
            return true;
        }

        bool setZone(int zone, OPERATION_STATUS state, string text)
        {
            if (zone < 1)
            {
                return false;
            }
            lock (zoneStates)
            {
                zoneStates[zone] = state;
            }
            logEvent("Zone " + zone + " " + text, true);
            return true;
        }

        void sessionStarted()
        {
            settingsWrittenLogged = false;
            logEvent(authorised ? "Installer session started" : "Wrong installer code", false);
        }

        void settingWritten()
        {
            if (!settingsWrittenLogged)
            {
                settingsWrittenLogged = true;
                logEvent("Settings written", false);
            }
        }

        static byte[] fromHex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        static string toHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// An event log request (see PRiMAtoolHelpers.logRequestTag): GET_FIRST gives the newest
        /// entry of the log, MAN_GET_FIRST of the mandatory log, the others the entry at the index
        /// given; each comes with the index of the next older one, and past the oldest comes the
        /// end marker. The log holds the last logSize events, the mandatory log the last
        /// mandatoryLogSize mandatory ones. A request with bit 8 set asks for the device list
        /// instead (moduleEntry, Dialogs.cs).
        /// </summary>
        string logRequest(string value)
        {
            ulong request = littleEndian(value);
            if ((request & 0x100) != 0)
            {
                return moduleEntry(request);
            }
            TLV_LOG_REQ_TYPE type = (TLV_LOG_REQ_TYPE)(request & 0xFF);
            bool mandatory = type >= TLV_LOG_REQ_TYPE.TLV_LOG_RT_MAN_GET_FIRST && type <= TLV_LOG_REQ_TYPE.TLV_LOG_RT_MAN_GET_PREV;
            LogEvent entry = null;
            int next = 0;
            lock (events)
            {
                List<int> section = Enumerable.Range(0, events.Count).Where(i => !mandatory || events[i].mandatory).ToList();
                section = section.Skip(Math.Max(0, section.Count - (mandatory ? mandatoryLogSize : logSize))).ToList();
                int at = (type == TLV_LOG_REQ_TYPE.TLV_LOG_RT_GET_FIRST || type == TLV_LOG_REQ_TYPE.TLV_LOG_RT_MAN_GET_FIRST)
                    ? section.Count - 1 : section.FindIndex(i => (i & 0xFFF) == (int)((request >> 12) & 0xFFF));
                if (at >= 0)
                {
                    entry = events[section[at]];
                    next = (at > 0 ? section[at - 1] : section[0] - 1) & 0xFFF;
                }
            }
            if (entry == null)
            {
                Console.WriteLine((mandatory ? "mandatory log" : "event log") + " sent to its end");
                return PanelFrame.composeTlv(0x31, "00000000");
            }
            uint seconds = (uint)(entry.time - new DateTime(1970, 1, 1)).TotalSeconds;
            return PanelFrame.composeTlv(0x31, toHex(BitConverter.GetBytes(1u | (uint)next << 1)) + seconds.ToString("X8") + noReporting + toHex(logCodepage.GetBytes(entry.text)));
        }

        /// <summary>
        /// A system test: a view-inputs request is answered with the arming state and one state per
        /// zone (the ZONE_NAME_Z settings count the zones); the other tests are not supported.
        /// </summary>
        string systemTest(string value)
        {
            TLV_SYSTEM_TESTS_TYPE test = (TLV_SYSTEM_TESTS_TYPE)Convert.ToByte(value, 16);
            if (test != TLV_SYSTEM_TESTS_TYPE.TST_VIEW_INPUTS_INIT && test != TLV_SYSTEM_TESTS_TYPE.TST_VIEW_INPUTS)
            {
                return exec(PanelFrame.tagText(0x34), (ulong)OPERATION_STATUS.S_NOT_SUPPORTED << 32);
            }
            PanelStatusType status = armState == "armed away" ? PanelStatusType.SA_AWAY_ARM : armState == "armed stay" ? PanelStatusType.SA_STAY_ARM : PanelStatusType.SA_DISARM;
            StringBuilder answer = new StringBuilder(((int)test).ToString("X2") + ((int)status).ToString("X2"));
            int zones = table.Values.Count(s => s.name.StartsWith("ZONE_NAME_Z", StringComparison.Ordinal));
            lock (zoneStates)
            {
                for (int zone = 1; zone <= zones; zone++)
                {
                    OPERATION_STATUS state;
                    answer.Append(((int)(zoneStates.TryGetValue(zone, out state) ? state : OPERATION_STATUS.S_OK)).ToString("X2"));
                }
            }
            if (test == TLV_SYSTEM_TESTS_TYPE.TST_VIEW_INPUTS_INIT)
            {
                Console.WriteLine("view inputs: " + status + ", " + zones + " zones");
            }
            return PanelFrame.composeTlv(0x35, answer.ToString());
        }

        /// <summary>
        /// "REBOOT:BOOTLOADER": the session ends and the bootloader announces itself.
        /// </summary>
        string reboot(string args)
        {
            authorised = false;
            inBootloader = true;
            imageBlocks = receivedBlocks = 0;
            Console.WriteLine("restart into the bootloader");
            return PanelFrame.composeText("BOOTLOADER", null) + PanelFrame.composeText("READY_FOR_FIRMWARE", null);
        }

        /// <summary>
        /// The device type of the panel's own firmware: P16G2 is a PRiMA16, GSM8G2 a GSM8.
        /// </summary>
        FlashUpdateDevicetype ownDevice()
        {
            FlashUpdateDevicetype device;
            return Enum.TryParse(pid.Replace("G2", "").Replace("P", "PRiMA"), out device) ? device : FlashUpdateDevicetype.OTHER;
        }

        /// <summary>
        /// "FIRMWARE:FIRST,hex" or "FIRMWARE:NEXT,hex" (the image file described at
        /// PRiMAtoolHelpers.updateFirmware): the first block's header must name this panel's
        /// device; each block is answered with NEXT_BLOCK.
        /// </summary>
        string takeFirmwareBlock(string args)
        {
            if (!inBootloader)
            {
                Console.WriteLine("firmware block outside the bootloader ignored");
                return "";
            }
            string[] fields = args.Split(',');
            byte[] block = fromHex(fields[fields.Length - 1]);
            if (fields[0] == "FIRST")
            {
                FlashUpdateDevicetype device = block.Length > 6 ? (FlashUpdateDevicetype)block[4] : FlashUpdateDevicetype.OTHER;
                imageBlocks = block.Length > 6 ? block[5] | block[6] << 8 : 0;
                receivedBlocks = 0;
                if (block.Length < 7 || Encoding.ASCII.GetString(block, 0, 4) != "PTFW" || device != ownDevice())
                {
                    return bootloaderDone(false, "image for " + device + ", this panel is " + ownDevice());
                }
            }
            receivedBlocks++;
            return PanelFrame.composeText("NEXT_BLOCK", null);
        }

        string firmwareEnd(string args)
        {
            if (!inBootloader)
            {
                return "";
            }
            return bootloaderDone(imageBlocks > 0 && receivedBlocks == imageBlocks, receivedBlocks + " of " + imageBlocks + " blocks");
        }

        /// <summary>
        /// The bootloader's result; then it restarts as the panel.
        /// </summary>
        string bootloaderDone(bool updated, string what)
        {
            inBootloader = false;
            Console.WriteLine("bootloader: " + what + (updated ? ", firmware updated" : ", update failed") + "; restart as the panel");
            logEvent(updated ? "Firmware updated" : "Firmware update failed", false);
            return PanelFrame.composeText(updated ? "UPDATE_OK" : "UPDATE_FAIL", null);
        }
    }
}
