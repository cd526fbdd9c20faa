// Stand-in for the cloud relay through which PRiMAtool reaches a panel over the internet: panels register with it (UID, pairing code, key), the tool asks for one by pairing code or by UID and key, the panel itself checks the installer code, and the relay then passes the frames (PanelFrame) both ways.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PRiMAtool;

namespace CloudRelay
{
    /// <summary>
    /// A panel registered with the relay: its line and what the tool must name to reach it.
    /// </summary>
    class Registration
    {
        public string uid;
        public string pairingCode;
        public string key;
        public TcpClient line;
    }

    /// <summary>
    /// The first frame on a line says who calls: "REGISTER:uid,pairingcode,key" (a panel, answered
    /// with REGISTERED), "BIND:pairingcode,installercode" or "CONNECT:key,installercode,uid" (the
    /// tool). The relay sends the installer code to that panel as "AUTH:code"; on its AUTH_OK the
    /// tool gets "PAIRED:uid" and the two lines are joined until one of them ends, otherwise the
    /// tool gets "CLOUD_DENY:what was wrong" and its line is closed.
    /// </summary>
    static class Program
    {
        static readonly List<Registration> panels = new List<Registration>();

        static int Main(string[] args)
        {
            if (args.Length != 2 || args[0] != "--listen")
            {
                Console.Error.WriteLine("CloudRelay.exe --listen HOST:PORT");
                return 2;
            }
            string[] address = args[1].Split(':');
            TcpListener listener = new TcpListener(IPAddress.Parse(address[0]), int.Parse(address[1]));
            listener.Start();
            Console.WriteLine("cloud relay listening on " + args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => welcome(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Reads one frame byte by byte, so that what follows stays on the line; null when the line
        /// ends (or times out) first.
        /// </summary>
        static PanelFrame readFrame(TcpClient client)
        {
            StringBuilder received = new StringBuilder();
            try
            {
                int b;
                while ((b = client.GetStream().ReadByte()) >= 0)
                {
                    received.Append((char)b);
                    foreach (string body in PanelFrame.split(received, new StringBuilder()))
                    {
                        return PanelFrame.parse(body);
                    }
                }
            }
            catch (IOException)
            {
            }
            return null;
        }

        static void send(TcpClient client, string frame)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(frame);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        static void welcome(TcpClient client)
        {
            try
            {
                PanelFrame first = readFrame(client) ?? new PanelFrame();
                string[] fields = first.args.Split(',');
                if (first.name == "REGISTER" && fields.Length == 3)
                {
                    register(new Registration { uid = fields[0].ToUpper(), pairingCode = fields[1], key = fields[2], line = client });
                }
                else if ((first.name == "BIND" && fields.Length == 2) || (first.name == "CONNECT" && fields.Length == 3))
                {
                    pair(client, first.name == "BIND", fields);
                }
                else
                {
                    Console.WriteLine("unknown request {" + first.name + "} refused");
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("line lost: " + ex.Message);
                client.Close();
            }
        }

        static void register(Registration panel)
        {
            lock (panels)
            {
                foreach (Registration old in panels.FindAll(r => r.uid == panel.uid))
                {
                    old.line.Close();
                    panels.Remove(old);
                }
                panels.Add(panel);
            }
            send(panel.line, PanelFrame.composeText("REGISTERED", null));
            Console.WriteLine("panel " + panel.uid + " registered, pairing code " + panel.pairingCode);
        }

        /// <summary>
        /// Finds the panel the tool names and takes it out of the list for the session; the panel
        /// decides the installer code.
        /// </summary>
        static void pair(TcpClient tool, bool byPairingCode, string[] fields)
        {
            Registration panel;
            string wrong;
            lock (panels)
            {
                if (byPairingCode)
                {
                    panel = panels.Find(r => r.pairingCode == fields[0]);
                    wrong = "pairing code";
                }
                else
                {
                    panel = panels.Find(r => r.uid == fields[2].ToUpper());
                    wrong = panel == null ? "UID, no such panel registered" : "key";
                    if (panel != null && (panel.key == "" || panel.key != fields[0]))
                    {
                        panel = null;
                    }
                }
                panels.Remove(panel);
            }
            if (panel == null)
            {
                refuse(tool, wrong);
                return;
            }
            panel.line.GetStream().ReadTimeout = 5000;
            send(panel.line, PanelFrame.composeText("AUTH", fields[1]));
            PanelFrame verdict = readFrame(panel.line);
            if (verdict == null || verdict.name != "AUTH_OK")
            {
                refuse(tool, "installer code");
                if (verdict == null)
                {
                    panel.line.Close();
                    return;
                }
                lock (panels)
                {
                    panels.Add(panel);
                }
                return;
            }
            panel.line.GetStream().ReadTimeout = Timeout.Infinite;
            send(tool, PanelFrame.composeText("PAIRED", panel.uid));
            Console.WriteLine("session opened: tool " + tool.Client.RemoteEndPoint + " with panel " + panel.uid);
            Thread back = new Thread(() => copy(panel.line, tool)) { IsBackground = true };
            back.Start();
            copy(tool, panel.line);
            back.Join();
            Console.WriteLine("session with panel " + panel.uid + " ended");
        }

        static void refuse(TcpClient tool, string wrong)
        {
            Console.WriteLine("request refused: wrong " + wrong);
            send(tool, PanelFrame.composeText("CLOUD_DENY", wrong));
            tool.Close();
        }

        /// <summary>
        /// Passes what comes in on one line to the other until either ends, then closes both.
        /// </summary>
        static void copy(TcpClient from, TcpClient to)
        {
            byte[] buffer = new byte[4096];
            try
            {
                int count;
                while ((count = from.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    to.GetStream().Write(buffer, 0, count);
                }
            }
            catch (Exception)
            {
            }
            from.Close();
            to.Close();
        }
    }
}
