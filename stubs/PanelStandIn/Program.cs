// Stand-in for the alarm panel (a device): it keeps the panel's settings as a table of tags and values loaded from the template of its model, and answers PRiMAtool's frames (PanelFrame) from that table and what it is sent, over a serial line (a pty) or by dialling into the tool's TCP server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using PRiMAtool;

namespace PanelStandIn
{
    /// <summary>
    /// One setting of the panel: its name, its factory value and its value now.
    /// </summary>
    class Setting
    {
        public string name;
        public string factory;
        public string value;
    }

    /// <summary>
    /// The panel: a table of settings, its identity and session, and one small handler per command
    /// or special tag. Any other tag written is stored in the table; any other text command (the
    /// diagnostics ones) is acknowledged.
    /// </summary>
    partial class Panel
    {
        public string pid = "P16G2";
        public string version = "2.1";
        public string lang = "en";
        public string uid = "0A1B2C3D";
        public string installerCode = "";
        public Action sessionEnded = () => { };

        readonly Dictionary<int, Setting> table = new Dictionary<int, Setting>();
        readonly Dictionary<string, Func<string, string>> handlers = new Dictionary<string, Func<string, string>>();
        readonly Dictionary<int, Func<string>> computed = new Dictionary<int, Func<string>>();
        readonly HashSet<string> open = new HashSet<string> { "IDN?", "UID?", "AUTH", PanelFrame.tagText(0x3B) };
        bool authorised;
        long clockOffset;

        public Panel()
        {
            handlers["IDN?"] = a => PanelFrame.composeText("IDN", pid + "," + version.Replace('.', ',') + "," + lang + ",0,0");
            handlers["UID?"] = a => PanelFrame.composeText("UID", uid);
            handlers["AUTH"] = authorise;
            handlers["DUMP"] = dump;
            handlers["RESET_DEFAULTS"] = a => reset("RESET_DEFAULTS", "");
            handlers["RESET_USERCODES"] = a => reset("RESET_USERCODES", "CODE_USER_");
            handlers[PanelFrame.tagText(0x3B)] = restart;
            handlers[PanelFrame.tagText(0x4B)] = setClock;
            computed[0x4B] = () => ((uint)(localSeconds() + clockOffset)).ToString("X8");
            registerTools();
            registerDialogs();
            addCloudHandlers();
        }

        public void load(string templateFile)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(templateFile);
            XmlNodeList codes = xml.GetElementsByTagName("Code");
            XmlNodeList names = xml.GetElementsByTagName("tlvName");
            XmlNodeList defaults = xml.GetElementsByTagName("defaultVal");
            XmlNodeList types = xml.GetElementsByTagName("dataType");
            for (int i = 0; i < codes.Count; i++)
            {
                string value = wireValue(types[i].InnerText, defaults[i].InnerText);
                table[int.Parse(codes[i].InnerText)] = new Setting { name = names[i].InnerText, factory = value, value = value };
            }
            Console.WriteLine("panel " + pid + " " + version + " UID " + uid + ": " + table.Count + " settings from " + templateFile);
        }

        /// <summary>
        /// The template's default in the form the tool keeps and sends values (as its template
        /// reader makes them): small numbers as hex, 32-bit masks with the bytes reversed, 64-bit
        /// masks in order, scheduler times as hour*256+minute, text as it is.
        /// </summary>
        static string wireValue(string type, string text)
        {
            string[] bytes = text.Replace("0x", "").Split(',');
            switch (type)
            {
                case "TDT_LIST":
                case "TDT_VALUE":
                case "TDT_BITMASK":
                    short number;
                    return short.TryParse(text, out number) ? number.ToString("X2") : "";
                case "TDT_BITMASK32":
                case "TDT_VALUE32":
                case "TDT_BITMASK64":
                    int size = type == "TDT_BITMASK64" ? 8 : 4;
                    string[] hex = new string[size];
                    for (int j = 0; j < size; j++)
                    {
                        byte b = 0;
                        if (j < bytes.Length)
                        {
                            byte.TryParse(bytes[j], System.Globalization.NumberStyles.HexNumber, null, out b);
                        }
                        hex[size == 8 ? j : size - 1 - j] = b.ToString("X2");
                    }
                    return string.Concat(hex);
                case "TDT_ARRAY":
                    return bytes.Length == 2 ? (Convert.ToInt32(bytes[0], 16) * 256 + Convert.ToInt32(bytes[1], 16)).ToString("X4") : "";
                default:
                    return text;
            }
        }

        public bool set(string nameAndValue)
        {
            int eq = nameAndValue.IndexOf('=');
            Setting s = eq > 0 ? named(nameAndValue.Substring(0, eq)) : null;
            if (s == null)
            {
                return false;
            }
            s.value = nameAndValue.Substring(eq + 1);
            return true;
        }

        /// <summary>
        /// The frames that answer one received frame body.
        /// </summary>
        public string answer(string body)
        {
            PanelFrame frame = PanelFrame.parse(body);
            if (frame == null)
            {
                Console.WriteLine("broken frame {" + body + "} ignored");
                return "";
            }
            string key = frame.isTlv ? PanelFrame.tagText(frame.tag) : frame.name;
            Func<string, string> handler;
            bool known = handlers.TryGetValue(key, out handler);
            if (!authorised && (known || frame.isTlv) && !open.Contains(key))
            {
                Console.WriteLine("refused " + key + ": not authorised");
                return PanelFrame.composeText("ACCESS_DENY", null);
            }
            if (known)
            {
                return handler(frame.isTlv ? frame.value : frame.args);
            }
            if (frame.isTlv)
            {
                return write(frame.tag, frame.value);
            }
            Console.WriteLine("command " + frame.name + (frame.args == "" ? "" : " " + frame.args));
            return exec(frame.name, (ulong)OPERATION_STATUS.S_OK);
        }

        static string exec(string key, ulong status)
        {
            return PanelFrame.composeText("EXEC", key + "," + toHex(BitConverter.GetBytes(status)));
        }

        string write(int tag, string value)
        {
            Setting s;
            if (!table.TryGetValue(tag, out s))
            {
                Console.WriteLine("write of unknown tag " + tag + " refused");
                return exec(PanelFrame.tagText(tag), (ulong)OPERATION_STATUS.S_UNKNOWN_TLV << 32);
            }
            s.value = value;
            Console.WriteLine("write " + s.name + " = " + value);
            settingWritten();
            return exec(PanelFrame.tagText(tag), (ulong)OPERATION_STATUS.S_OK);
        }

        string authorise(string code)
        {
            authorised = code == installerCode;
            Console.WriteLine(authorised ? "installer code accepted" : "wrong installer code " + code + " refused");
            sessionStarted();
            return PanelFrame.composeText(authorised ? "AUTH_OK" : "AUTH_ERROR", null);
        }

        /// <summary>
        /// "kind,tag,tag...": each tag's value as a TLV (an unknown tag gets a failed exec status),
        /// then DUMP_COMPLETE.
        /// </summary>
        string dump(string args)
        {
            string[] fields = args.Split(',');
            StringBuilder reply = new StringBuilder();
            for (int i = 1; i < fields.Length; i++)
            {
                int tag = PanelFrame.parseTag(fields[i]);
                Setting s;
                Func<string> value;
                if (computed.TryGetValue(tag, out value))
                {
                    reply.Append(PanelFrame.composeTlv(tag, value()));
                }
                else if (table.TryGetValue(tag, out s))
                {
                    reply.Append(PanelFrame.composeTlv(tag, s.value));
                }
                else
                {
                    reply.Append(exec(fields[i], (ulong)OPERATION_STATUS.S_UNKNOWN_TLV << 32));
                }
            }
            Console.WriteLine("dump " + fields[0] + ": " + (fields.Length - 1) + " settings sent");
            return reply.Append(PanelFrame.composeText("DUMP_COMPLETE", null)).ToString();
        }

        string reset(string command, string namePrefix)
        {
            int count = 0;
            foreach (Setting s in table.Values)
            {
                if (s.name.StartsWith(namePrefix, StringComparison.Ordinal))
                {
                    s.value = s.factory;
                    count++;
                }
            }
            Console.WriteLine((namePrefix == "" ? "reset to factory defaults: " : "user codes reset: ") + count + " settings");
            logEvent(namePrefix == "" ? "Factory defaults restored" : "User codes reset", false);
            return exec(command, (ulong)OPERATION_STATUS.S_OK);
        }

        string restart(string value)
        {
            authorised = false;
            Console.WriteLine("restart: session ended");
            sessionEnded();
            return "";
        }

        static long localSeconds()
        {
            return (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        string setClock(string value)
        {
            uint seconds;
            if (!uint.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out seconds))
            {
                Console.WriteLine("clock value " + value + " refused");
                return exec(PanelFrame.tagText(0x4B), (ulong)OPERATION_STATUS.S_SYNTAX_ERROR);
            }
            clockOffset = seconds - localSeconds();
            Console.WriteLine("clock set to " + new DateTime(1970, 1, 1).AddSeconds(seconds).ToString("yyyy-MM-dd HH:mm:ss"));
            return exec(PanelFrame.tagText(0x4B), (ulong)OPERATION_STATUS.S_OK);
        }

        /// <summary>
        /// Answers the frames coming in on the stream until it ends.
        /// </summary>
        public void serve(Stream link, Encoding codepage)
        {
            byte[] buffer = new byte[2048];
            StringBuilder received = new StringBuilder();
            push = text => send(link, codepage, text);
            try
            {
                int count;
                while ((count = link.Read(buffer, 0, buffer.Length)) > 0)
                {
                    received.Append(codepage.GetString(buffer, 0, count));
                    StringBuilder reply = new StringBuilder();
                    StringBuilder dropped = new StringBuilder();
                    foreach (string body in PanelFrame.split(received, dropped))
                    {
                        reply.Append(answer(body));
                    }
                    if (dropped.Length > 0)
                    {
                        Console.WriteLine("broken frame dropped: " + dropped);
                    }
                    send(link, codepage, reply.ToString());
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Writes frames on the link; the answers and the frames the panel sends by itself (a
        /// stream) may come from two threads.
        /// </summary>
        static void send(Stream link, Encoding codepage, string frames)
        {
            byte[] bytes = codepage.GetBytes(frames);
            lock (link)
            {
                link.Write(bytes, 0, bytes.Length);
                link.Flush();
            }
        }
    }

    static class Program
    {
        const string usage = "PanelStandIn.exe (--serial DEVICE | --tcp HOST:PORT | --cloud HOST:PORT [--pairing CODE9]) --templates DIR [--model PID] [--version FSET.BUILD] [--uid HEX8] [--code INSTALLERCODE] [--lang en] [--codepage windows-1250] [--set NAME=VALUE]...";

        static int Main(string[] args)
        {
            Panel panel = new Panel();
            Dictionary<string, string> options = new Dictionary<string, string> { { "--templates", "." }, { "--codepage", "windows-1250" } };
            List<string> sets = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i].StartsWith("--"))
                {
                    panel.operate(args[i].Substring(2) + " " + args[i + 1]);
                }
                if (args[i] == "--set")
                {
                    sets.Add(args[i + 1]);
                }
                else
                {
                    options[args[i]] = args[i + 1];
                }
            }
            panel.readConsole();
            string value;
            if (options.TryGetValue("--model", out value)) panel.pid = value;
            if (options.TryGetValue("--version", out value)) panel.version = value;
            if (options.TryGetValue("--uid", out value)) panel.uid = value;
            if (options.TryGetValue("--code", out value)) panel.installerCode = value;
            if (options.TryGetValue("--lang", out value)) panel.lang = value;
            if (!options.ContainsKey("--serial") && !options.ContainsKey("--tcp") && !options.ContainsKey("--cloud"))
            {
                Console.Error.WriteLine(usage);
                return 2;
            }
            panel.load(Path.Combine(options["--templates"], panel.pid + "_20001_en.xml"));
            foreach (string s in sets)
            {
                Console.WriteLine((panel.set(s) ? "set " : "no setting for ") + s);
            }
            Encoding codepage = Encoding.GetEncoding(options["--codepage"]);
            if (options.TryGetValue("--cloud", out value))
            {
                return panel.serveCloud(value, options.ContainsKey("--pairing") ? options["--pairing"] : null, codepage);
            }
            if (options.TryGetValue("--serial", out value))
            {
                Console.WriteLine("listening on " + value);
                using (FileStream line = new FileStream(value, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                {
                    panel.serve(line, codepage);
                }
                return 0;
            }
            string[] server = options["--tcp"].Split(':');
            bool dialFailed = false;
            while (true)
            {
                try
                {
                    using (TcpClient client = new TcpClient(server[0], int.Parse(server[1])))
                    {
                        Console.WriteLine("connected to " + options["--tcp"]);
                        dialFailed = false;
                        panel.sessionEnded = () => client.Client.Shutdown(SocketShutdown.Both);
                        panel.serve(client.GetStream(), codepage);
                    }
                    Console.WriteLine("connection closed");
                }
                catch (Exception ex)
                {
                    if (!dialFailed)
                    {
                        Console.WriteLine("cannot reach " + options["--tcp"] + " (" + ex.Message + "), dialling again every 2 s");
                    }
                    dialFailed = true;
                }
                Thread.Sleep(2000);
            }
        }
    }
}
