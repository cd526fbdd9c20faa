using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PRiMAtool;

namespace PanelStandIn
{
    /// <summary>
    /// The panel's cloud side: it registers with the cloud relay (stubs/CloudRelay) under its UID,
    /// pairing code and key (settings 87 and 88, made at the first registration when both are 0),
    /// answers what the relay passes on, and while registered makes a code for binding the mobile
    /// app (161 answered by 162).
    /// </summary>
    partial class Panel
    {
        const string noKey = "00000000";
        static readonly Random random = new Random();
        bool onCloud;

        void addCloudHandlers()
        {
            open.Add("REGISTERED");
            handlers["REGISTERED"] = a =>
            {
                onCloud = true;
                Console.WriteLine("registered with the cloud");
                return "";
            };
            handlers[PanelFrame.tagText(161)] = bindApp;
        }

        static string makeCode(int length)
        {
            const string symbols = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            StringBuilder code = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                code.Append(symbols[random.Next(symbols.Length)]);
            }
            return code.ToString();
        }

        string cloudKey()
        {
            Setting high, low;
            if (!table.TryGetValue(87, out high) || !table.TryGetValue(88, out low))
            {
                return "";
            }
            if (high.value == noKey && low.value == noKey)
            {
                high.value = random.Next().ToString("X8");
                low.value = random.Next().ToString("X8");
            }
            return high.value + low.value;
        }

        /// <summary>
        /// Status 01, three bytes 0, the nine characters of the code as hex, three bytes 0; refused
        /// while the panel is not on the cloud.
        /// </summary>
        string bindApp(string value)
        {
            if (!onCloud)
            {
                Console.WriteLine("app binding refused: not on the cloud");
                return exec(PanelFrame.tagText(161), (ulong)OPERATION_STATUS.S_ERROR);
            }
            string code = makeCode(9);
            Setting s;
            if (table.TryGetValue(162, out s))
            {
                s.value = code;
            }
            Console.WriteLine("app binding code " + code);
            return PanelFrame.composeTlv(162, "01000000" + toHex(Encoding.ASCII.GetBytes(code)) + "000000");
        }

        /// <summary>
        /// Registers with the relay and answers what it passes on; after each session (the relay
        /// closes the line) or a restart it registers again, unauthorised.
        /// </summary>
        public int serveCloud(string relay, string pairingCode, Encoding codepage)
        {
            string[] server = relay.Split(':');
            pairingCode = pairingCode ?? makeCode(9);
            bool dialFailed = false;
            while (true)
            {
                try
                {
                    using (TcpClient client = new TcpClient(server[0], int.Parse(server[1])))
                    {
                        string key = cloudKey();
                        Console.WriteLine("registering with the cloud relay " + relay + ": pairing code " + pairingCode + ", key " + key);
                        dialFailed = false;
                        authorised = false;
                        sessionEnded = () => client.Client.Shutdown(SocketShutdown.Both);
                        send(client.GetStream(), codepage, PanelFrame.composeText("REGISTER", uid + "," + pairingCode + "," + key));
                        serve(client.GetStream(), codepage);
                    }
                    Console.WriteLine("cloud connection closed");
                }
                catch (Exception ex)
                {
                    if (!dialFailed)
                    {
                        Console.WriteLine("cannot reach the cloud relay " + relay + " (" + ex.Message + "), trying again every second");
                    }
                    dialFailed = true;
                }
                onCloud = false;
                Thread.Sleep(1000);
            }
        }
    }
}
