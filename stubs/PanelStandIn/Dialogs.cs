// Stand-in for the alarm panel: what the panel-side dialogs ask of it (users, keyfobs, expansion modules, wireless devices and their binding, installer code, keypad, EvoHUB signal stream), computed from its settings table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using PRiMAtool;

namespace PanelStandIn
{
    partial class Panel
    {
        const int tagBinding = 1715;
        const int tagBindingStatus = 1716;
        const int tagBindingResponse = 1717;
        const int tagRssi = 1718;
        const int tagBattery = 1719;
        const int tagEvohubStream = 1713;
        const int pressDelayMs = 1500;
        const string wirelessLineTermination = "06";

        /// <summary>
        /// Frames the panel sends by itself go through this while a link is served.
        /// </summary>
        Action<string> push = frames => { };
        string armState = "disarmed";
        int bindingLine = -1;
        int bindingStart;
        int boundCount;
        bool extenderRegistered;
        Timer evohubStream;
        int evohubSample;

        void registerDialogs()
        {
            computed[2025] = () => activeUsers().ToString("X8");
            handlers[PanelFrame.tagText(12)] = code => keypad(12, code, "armed away");
            handlers[PanelFrame.tagText(13)] = code => keypad(13, code, "armed stay");
            handlers[PanelFrame.tagText(14)] = a => quickArm(14, "armed away");
            // Tag 15 with a code adds a user; empty, it is the keypad's quick arm stay.
            handlers[PanelFrame.tagText(15)] = code => code == "" ? quickArm(15, "armed stay") : addUser(code);
            handlers[PanelFrame.tagText(16)] = removeUser;
            handlers[PanelFrame.tagText(101)] = setInstallerCode;
            handlers[PanelFrame.tagText(0x3E)] = extenderPool;
            handlers[PanelFrame.tagText(0x7C)] = registerModules;
            handlers[PanelFrame.tagText(tagBinding)] = startBinding;
            handlers[PanelFrame.tagText(tagBindingStatus)] = bindingStatus;
            handlers[PanelFrame.tagText(tagRssi)] = a => levels(tagRssi, rssiOf);
            handlers[PanelFrame.tagText(tagBattery)] = a => levels(tagBattery, batteryOf);
            handlers[PanelFrame.tagText(tagEvohubStream)] = startEvohubStream;
            handlers[PanelFrame.tagText(1714)] = stopEvohubStream;
            handlers[PanelFrame.tagText(2029)] = zone =>
            {
                Console.WriteLine("wireless zone " + Convert.ToInt32(zone, 16) + ": detector shows itself");
                return "";
            };
        }

        Setting named(string name)
        {
            foreach (Setting s in table.Values)
            {
                if (s.name == name)
                {
                    return s;
                }
            }
            return null;
        }

        /// <summary>
        /// A value sent as little-endian bytes in hex ("05000000" = 5).
        /// </summary>
        static ulong littleEndian(string hex)
        {
            ulong value = 0;
            for (int i = 0; i + 1 < hex.Length && i < 16; i += 2)
            {
                value |= (ulong)Convert.ToByte(hex.Substring(i, 2), 16) << (4 * i);
            }
            return value;
        }

        static string littleEndianHex(uint value)
        {
            return toHex(BitConverter.GetBytes(value));
        }

        static bool validCode(string code)
        {
            return code.Length >= 4 && code.Length <= 8 && Array.TrueForAll(code.ToCharArray(), char.IsDigit);
        }

        /// <summary>
        /// Bit n-1 for each user n whose code is set.
        /// </summary>
        uint activeUsers()
        {
            uint mask = 0;
            Setting code;
            for (int n = 1; n <= 32 && (code = named("CODE_USER_" + n)) != null; n++)
            {
                mask |= code.value != "" ? 1u << (n - 1) : 0;
            }
            return mask;
        }

        bool codeInUse(string code)
        {
            Setting s;
            for (int n = 1; (s = named("CODE_USER_" + n)) != null; n++)
            {
                if (s.value == code)
                {
                    return true;
                }
            }
            return code == installerCode;
        }

        /// <summary>
        /// The code goes to the first user without one; the exec status carries that user's
        /// internal index (user n = n + 3) in bits 6..13.
        /// </summary>
        string addUser(string code)
        {
            if (!validCode(code) || codeInUse(code))
            {
                Console.WriteLine("new user code " + code + " refused");
                return exec(PanelFrame.tagText(15), (ulong)OPERATION_STATUS.S_WRONG_PIN);
            }
            Setting s;
            for (int n = 1; (s = named("CODE_USER_" + n)) != null; n++)
            {
                if (s.value == "")
                {
                    s.value = code;
                    Console.WriteLine("user " + n + " added");
                    return exec(PanelFrame.tagText(15), (ulong)OPERATION_STATUS.S_OK | (ulong)(n + 3) << 6);
                }
            }
            Console.WriteLine("no free user left");
            return exec(PanelFrame.tagText(15), (ulong)OPERATION_STATUS.S_FULL);
        }

        string removeUser(string index)
        {
            int n = (int)littleEndian(index) - 3;
            Setting code = named("CODE_USER_" + n);
            if (n < 1 || code == null || code.value == "")
            {
                Console.WriteLine("remove user: no user " + n);
                return exec(PanelFrame.tagText(16), (ulong)OPERATION_STATUS.S_NOT_FOUND);
            }
            foreach (string prefix in new[] { "CODE_USER_", "NAME_OF_USER_", "PRIVIL_OF_USER_" })
            {
                Setting s = named(prefix + n);
                if (s != null)
                {
                    s.value = s.factory;
                }
            }
            Console.WriteLine("user " + n + " removed");
            return exec(PanelFrame.tagText(16), (ulong)OPERATION_STATUS.S_OK);
        }

        string setInstallerCode(string code)
        {
            if (!validCode(code))
            {
                Console.WriteLine("installer code " + code + " refused");
                return exec(PanelFrame.tagText(101), (ulong)OPERATION_STATUS.S_WRONG_PIN);
            }
            installerCode = code;
            Console.WriteLine("installer code changed to " + code);
            return exec(PanelFrame.tagText(101), (ulong)OPERATION_STATUS.S_OK);
        }

        /// <summary>
        /// A user's code (then # or *) arms when disarmed, and disarms when armed.
        /// </summary>
        string keypad(int tag, string code, string arming)
        {
            if (!validCode(code) || code == installerCode || !codeInUse(code))
            {
                Console.WriteLine("keypad: wrong code " + code);
                return exec(PanelFrame.tagText(tag), (ulong)OPERATION_STATUS.S_WRONG_PIN);
            }
            setArmState(armState == "disarmed" ? arming : "disarmed");
            Console.WriteLine("keypad: " + armState);
            return exec(PanelFrame.tagText(tag), (ulong)OPERATION_STATUS.S_OK);
        }

        string quickArm(int tag, string arming)
        {
            if (armState == "disarmed")
            {
                setArmState(arming);
            }
            Console.WriteLine("keypad quick arm: " + armState);
            return exec(PanelFrame.tagText(tag), (ulong)OPERATION_STATUS.S_OK);
        }

        /// <summary>
        /// The panel itself, its keypad, an EvoHUB where the model takes wireless devices, and a
        /// zone extender that is registered only after the register command. Type (12 characters),
        /// UID (11) and version (12).
        /// </summary>
        List<string> modules()
        {
            uint panelUid = uint.Parse(uid, NumberStyles.HexNumber);
            List<string> list = new List<string>();
            list.Add(moduleText(pid.StartsWith("P") ? "PRIMA" + pid.Substring(1).Replace("G2", "") : pid, panelUid, version));
            list.Add(moduleText("LCD", panelUid + 1, "1.4"));
            if (named("WL_HWID_Z1") != null)
            {
                list.Add(moduleText("EVOHUB", panelUid + 2, "2.0"));
            }
            list.Add(moduleText("EXTZ8", extenderUid(), "1.2"));
            return list;
        }

        uint extenderUid()
        {
            return uint.Parse(uid, NumberStyles.HexNumber) + 3;
        }

        static string moduleText(string type, uint moduleUid, string moduleVersion)
        {
            return type.PadRight(12) + displayUid(moduleUid.ToString("X8")) + moduleVersion.PadRight(12);
        }

        static string displayUid(string hex)
        {
            return hex.Substring(0, 2) + ":" + hex.Substring(2, 2) + ":" + hex.Substring(4, 2) + ":" + hex.Substring(6, 2);
        }

        /// <summary>
        /// Request: index &lt;&lt; 12 | 1 (first) or 3 (next) | 0x100. Reply 0x31: control word
        /// (bit 0 = an entry follows, bits 1..12 = the next index, registration status at bit 17
        /// on the GEN2 and 64-zone models, else bit 16), then the entry's text in hex. Past the
        /// last entry bit 0 is clear.
        /// </summary>
        string moduleEntry(ulong request)
        {
            int index = (int)(request >> 12) & 0xFFF;
            List<string> list = modules();
            if (index >= list.Count)
            {
                Console.WriteLine("module list: " + list.Count + " modules sent");
                return PanelFrame.composeTlv(0x31, "00000000");
            }
            int statusBit = (pid.EndsWith("G2") && pid != "GSM8G2") || pid == "P64" ? 17 : 16;
            bool registered = index < list.Count - 1 || extenderRegistered;
            uint control = 1u | (uint)(index + 1) << 1 | (registered ? 1u << statusBit : 0);
            return PanelFrame.composeTlv(0x31, littleEndianHex(control) + toHex(Encoding.ASCII.GetBytes(list[index])));
        }

        /// <summary>
        /// Reply 0x4D: the zone extenders not yet given a zone range (VAL_HWID_EXTn), seven UIDs
        /// of four little-endian bytes, 00000000 for none.
        /// </summary>
        string extenderPool(string length)
        {
            StringBuilder pool = new StringBuilder();
            bool assigned = false;
            Setting s;
            for (int n = 1; (s = named("VAL_HWID_EXT" + n)) != null; n++)
            {
                assigned |= s.value.ToUpper() == extenderUid().ToString("X8");
            }
            pool.Append(assigned ? "00000000" : littleEndianHex(extenderUid()));
            while (pool.Length < 56)
            {
                pool.Append("00000000");
            }
            return PanelFrame.composeTlv(0x4D, pool.ToString());
        }

        string registerModules(string value)
        {
            extenderRegistered = true;
            Console.WriteLine("modules registered");
            return exec(PanelFrame.tagText(0x7C), (ulong)OPERATION_STATUS.S_OK);
        }

        /// <summary>
        /// Binding start (bit 0 set) or stop for the line whose tag is in bits 4..15: a wireless
        /// zone (LINE_TERMINATION_Zn), keypad (WL_LCDn), siren or relay (WL_OUTn), or a keyfob
        /// slot (RC_TX_DEV_n).
        /// </summary>
        string startBinding(string value)
        {
            ulong request = littleEndian(value);
            int line = (int)(request >> 4) & 0xFFF;
            Setting s;
            if ((request & 1) == 0)
            {
                bindingLine = -1;
                Console.WriteLine("binding stopped");
                return exec(PanelFrame.tagText(tagBinding), (ulong)OPERATION_STATUS.S_OK);
            }
            if (!table.TryGetValue(line, out s) || slotOf(s.name) == null)
            {
                Console.WriteLine("binding refused: no wireless line " + line);
                return exec(PanelFrame.tagText(tagBinding), (ulong)OPERATION_STATUS.S_NOT_FOUND);
            }
            bindingLine = line;
            bindingStart = Environment.TickCount;
            Console.WriteLine("binding " + s.name + ": waiting for the device");
            return exec(PanelFrame.tagText(tagBinding), (ulong)OPERATION_STATUS.S_OK);
        }

        /// <summary>
        /// The setting that holds the bound UID for a binding line, and the device type (first
        /// UID byte, WlDevType) the stand-in's device there has.
        /// </summary>
        Tuple<string, uint> slotOf(string line)
        {
            int n;
            if (line.StartsWith("LINE_TERMINATION_Z") && int.TryParse(line.Substring(18), out n))
            {
                return Tuple.Create("WL_HWID_Z" + n, (uint)WlDevType.EVOPIR);
            }
            if (line.StartsWith("WL_LCD") && int.TryParse(line.Substring(6), out n))
            {
                return Tuple.Create("WL_HWID_Z" + (64 + n), (uint)WlDevType.EVOKPD);
            }
            if (line.StartsWith("WL_OUT") && int.TryParse(line.Substring(6), out n))
            {
                return Tuple.Create("WL_HWID_Z" + (68 + n), (uint)(n <= 2 ? WlDevType.EVOSOUND : WlDevType.EVOSWITCH));
            }
            return line.StartsWith("RC_TX_DEV_") && !line.StartsWith("RC_TX_DEV_BUTTON") ? Tuple.Create(line, 0u) : null;
        }

        /// <summary>
        /// Reply 1717: status 00 (no binding), 0A (waiting for the device) or 01 (bound), three
        /// bytes 00, then the UID as little-endian bytes. The device is "pressed" pressDelayMs
        /// after the start; the panel then keeps its UID in the line's slot.
        /// </summary>
        string bindingStatus(string value)
        {
            string status = "00";
            uint bound = 0;
            if (bindingLine >= 0 && Environment.TickCount - bindingStart < pressDelayMs)
            {
                status = "0A";
            }
            else if (bindingLine >= 0)
            {
                Setting line = table[bindingLine];
                Tuple<string, uint> slot = slotOf(line.name);
                bound = slot.Item2 << 24 | (uint.Parse(uid, NumberStyles.HexNumber) + 0x10101u * (uint)++boundCount) & 0xFFFFFF;
                Setting s = named(slot.Item1);
                if (s != null)
                {
                    s.value = bound.ToString("X8");
                }
                if (line.name.StartsWith("LINE_TERMINATION_Z"))
                {
                    line.value = wirelessLineTermination;
                }
                Console.WriteLine(line.name + ": device " + bound.ToString("X8") + " bound");
                bindingLine = -1;
                status = "01";
            }
            return PanelFrame.composeTlv(tagBindingResponse, status + "000000" + littleEndianHex(bound));
        }

        uint boundUid(int slot)
        {
            Setting s = named("WL_HWID_Z" + slot);
            uint id;
            return s != null && uint.TryParse(s.value, NumberStyles.HexNumber, null, out id) && id != 0xFFFFFFFF ? id : 0;
        }

        static int rssiOf(uint id)
        {
            return (int)(35 + id % 61);
        }

        static int batteryOf(uint id)
        {
            return (int)(100 - (id >> 8) % 41);
        }

        /// <summary>
        /// Signal or battery of the 80 wireless slots, one byte (a percentage) each; 0 where
        /// nothing is bound.
        /// </summary>
        string levels(int tag, Func<uint, int> level)
        {
            StringBuilder levels = new StringBuilder();
            for (int slot = 1; slot <= 80; slot++)
            {
                uint id = boundUid(slot);
                levels.Append((id == 0 ? 0 : level(id)).ToString("X2"));
            }
            return PanelFrame.composeTlv(tag, levels.ToString());
        }

        /// <summary>
        /// Every second a 1713 frame: the EvohubRssiTypes byte, then the raw level (raw / 2 - 134
        /// = dBm); the background noise, then in turn the signal of each bound device.
        /// </summary>
        string startEvohubStream(string value)
        {
            if (evohubStream == null)
            {
                evohubStream = new Timer(sendEvohubSample, null, 0, 1000);
                Console.WriteLine("EvoHUB signal stream started");
            }
            return "";
        }

        string stopEvohubStream(string value)
        {
            if (evohubStream != null)
            {
                evohubStream.Dispose();
                evohubStream = null;
                Console.WriteLine("EvoHUB signal stream stopped");
            }
            return "";
        }

        void sendEvohubSample(object state)
        {
            List<uint> devices = new List<uint>();
            for (int slot = 1; slot <= 80; slot++)
            {
                uint id = boundUid(slot);
                if (id != 0)
                {
                    devices.Add(id);
                }
            }
            int sample = evohubSample++;
            string frame = sample % 2 == 0 || devices.Count == 0
                ? PanelFrame.composeTlv(tagEvohubStream, ((int)EvohubRssiTypes.RSSI_BACKGROUND).ToString("X2") + "44")
                : PanelFrame.composeTlv(tagEvohubStream, ((int)EvohubRssiTypes.RSSI_DEVICE).ToString("X2") + (68 + rssiOf(devices[sample / 2 % devices.Count])).ToString("X2"));
            try
            {
                push(frame);
            }
            catch (Exception)
            {
                stopEvohubStream("");
            }
        }
    }
}
