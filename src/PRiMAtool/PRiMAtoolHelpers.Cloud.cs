using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PRiMAtool
{
    /// <summary>
    /// The cloud connection (the "RC" link through the cloud relay), the app binding's failure
    /// report and the troubleshoot assistant's remote-support console.
    /// </summary>
    public partial class PRiMAtoolHelpers
    {
        private const int appBindingRequestTag = 161;
        private const int appBindingFailedOrigin = 9999;

        /// <summary>
        /// The relay session that a pairing request opened; once paired, its stream is the link.
        /// </summary>
        private static TcpClient cloudClient;
        private static Stream cloudStream;
        private static bool cloudPaired;
        private static TcpClient consoleClient;
        /// <summary>
        /// Starts the cloud link: 0 when the relay's address (setting CloudServer, "host:port") can
        /// be used, -1 otherwise, for primaToolProperties.rcInitStatus.
        /// </summary>
        public static int RCinit()
        {
            int port;
            string[] address = Properties.Settings.Default.CloudServer.Split(':');
            return address.Length == 2 && int.TryParse(address[1], out port) ? 0 : -1;
        }

        /// <summary>
        /// Asks the relay for the panel registered with this pairing code; the panel checks the
        /// installer code. Success comes as GuiEvent GUI_EVENT_SIMPLE_STATUS; a refusal only goes
        /// to the log, so the caller's retries end in its own message. Negative when the relay
        /// cannot be reached.
        /// </summary>
        public static int BindViaCloud(string pairingCode, string installerCode)
        {
            return requestCloudSession(PanelFrame.composeText("BIND", pairingCode + "," + installerCode));
        }

        /// <summary>
        /// As BindViaCloud, for the panel with this UID and the key stored in its settings.
        /// </summary>
        public static int ConnectToCloud(string key, string installerCode, UInt32 uid)
        {
            return requestCloudSession(PanelFrame.composeText("CONNECT", key + "," + installerCode + "," + uid.ToString("X8")));
        }

        /// <summary>
        /// The paired relay session becomes the link; then the same handshake as when a panel comes
        /// online over the other transports.
        /// </summary>
        public void openCloudCommunication()
        {
            captureUiContext();
            if (!cloudPaired)
            {
                return;
            }
            attachLink(cloudStream, false);
            goneOnline();
            ThreadPool.QueueUserWorkItem(o => handshake(PrimaToolState.OnlineIdle, false));
        }

        public void closeCloudCommunication()
        {
            closeCloud();
        }

        private static int requestCloudSession(string request)
        {
            if (primaToolProperties.rcInitStatus < 0)
            {
                return -1;
            }
            if (cloudPaired)
            {
                return 0;
            }
            dropCloud();
            string[] address = Properties.Settings.Default.CloudServer.Split(':');
            TcpClient client;
            LogSendMessage(LogMsgType.Outgoing, request + "\n");
            try
            {
                client = new TcpClient(address[0], int.Parse(address[1]));
                byte[] bytes = Encoding.ASCII.GetBytes(request);
                client.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                LogSendMessage(LogMsgType.Error, ex.Message + "\n");
                return -1;
            }
            cloudClient = client;
            cloudStream = client.GetStream();
            new Thread(() => awaitPairing(client)) { IsBackground = true, Name = "PRiMAtool cloud" }.Start();
            return 0;
        }

        /// <summary>
        /// Reads the relay's one answer to a pairing request, byte by byte, so that nothing after
        /// it is taken from the link's reader: PAIRED, or CLOUD_DENY with what was wrong.
        /// </summary>
        private static void awaitPairing(TcpClient client)
        {
            StringBuilder received = new StringBuilder();
            string answer = null;
            try
            {
                int b;
                while (answer == null && (b = client.GetStream().ReadByte()) >= 0)
                {
                    received.Append((char)b);
                    foreach (string body in PanelFrame.split(received, new StringBuilder()))
                    {
                        answer = body;
                    }
                }
            }
            catch (Exception)
            {
            }
            if (answer != null)
            {
                LogSendMessage(LogMsgType.Incoming, PanelFrame.FrameStart + answer + PanelFrame.FrameEnd + "\n");
            }
            if (answer == null || PanelFrame.parse(answer).name != "PAIRED" || cloudClient != client)
            {
                if (Interlocked.CompareExchange(ref cloudClient, null, client) == client && answer != null)
                {
                    LogSendMessage(LogMsgType.Warning, "Cloud: refused\n");
                }
                client.Close();
                return;
            }
            cloudPaired = true;
            raiseGuiEvent(GuiEventType.GUI_EVENT_SIMPLE_STATUS, Properties.Resources.LabelCloud + " " + Properties.Resources.LabelCloudPaired);
        }

        private static void dropCloud()
        {
            TcpClient client = cloudClient;
            cloudPaired = false;
            if (client != null)
            {
                cloudClient = null;
                if (panelLink == cloudStream)
                {
                    panelLink = null;
                }
                client.Close();
            }
        }

        private static void closeCloud()
        {
            dropCloud();
            goneOffline();
        }

        /// <summary>
        /// The relay ended the session (the panel restarted or went away): the tool goes offline.
        /// </summary>
        private static void cloudLinkEnded(Stream link)
        {
            if (panelLink == link && link == cloudStream)
            {
                LogSendMessage(LogMsgType.Warning, "Cloud session ended\n");
                closeCloud();
            }
        }

        /// <summary>
        /// Stops the cloud link and the console session (on exit).
        /// </summary>
        private static void cloudDeInit()
        {
            dropCloud();
            troubleshootConsoleDisconnect();
            primaToolProperties.rcInitStatus = -1;
        }

        /// <summary>
        /// A panel that refuses the app-binding request (a failed exec status for tag 161) is
        /// reported to AppBindCloud with the failure origin 9999.
        /// </summary>
        private static void reportAppBindingFailure(int origin, string status)
        {
            if (origin == appBindingRequestTag && !execStatusOk(status))
            {
                LogEntryEvent?.Invoke(null, new LogEntryEventArgs { messageOrigin = appBindingFailedOrigin, logEntry = status });
            }
        }

        /// <summary>
        /// Opens a session with the remote-support console (setting SupportConsoleServer); while
        /// it runs, every line of the communication log is queued in remoteTrblshtConsoleTxQueue
        /// and sent to it. TroubleshootingConsoleRunOk or RunFailed tells the outcome, on the UI
        /// thread; RunFailed also when the session ends or the console goes away.
        /// </summary>
        public static void troubleshootConsoleConnect()
        {
            captureUiContext();
            troubleshootConsoleDisconnect();
            new Thread(() =>
            {
                string[] address = Properties.Settings.Default.SupportConsoleServer.Split(':');
                TcpClient client;
                try
                {
                    client = new TcpClient(address[0], int.Parse(address[1]));
                }
                catch (Exception ex)
                {
                    LogSendMessage(LogMsgType.Error, ex.Message + "\n");
                    primaToolProperties.assistanceRemoteConsoleActive = false;
                    raiseOnUiThread(TroubleshootingConsoleRunFailed, EventArgs.Empty);
                    return;
                }
                if (!primaToolProperties.assistanceRemoteConsoleActive)
                {
                    client.Close();
                    return;
                }
                consoleClient = client;
                queueForConsole(null, new LogMessageArgs { logMsgType = LogMsgType.Normal, logMsg = primaToolProperties.Version + " " + panelText() + "\n" });
                LogMessageEvent += queueForConsole;
                raiseOnUiThread(TroubleshootingConsoleRunOk, EventArgs.Empty);
                runConsole(client);
            }) { IsBackground = true, Name = "PRiMAtool console" }.Start();
        }

        public static void troubleshootConsoleDisconnect()
        {
            LogMessageEvent -= queueForConsole;
            consoleClient = null;
            lock (remoteTrblshtConsoleTxQueue)
            {
                Monitor.PulseAll(remoteTrblshtConsoleTxQueue);
            }
        }

        private static void queueForConsole(object sender, EventArgs e)
        {
            LogMessageArgs message = (LogMessageArgs)e;
            if (primaToolProperties.assistanceRemoteConsoleActive)
            {
                lock (remoteTrblshtConsoleTxQueue)
                {
                    remoteTrblshtConsoleTxQueue.Enqueue(message.logMsgType + "\t" + message.logMsg.TrimEnd('\n'));
                    Monitor.PulseAll(remoteTrblshtConsoleTxQueue);
                }
            }
        }

        /// <summary>
        /// Sends the queued lines until the session is ended (what is queued by then still goes)
        /// or the console goes away.
        /// </summary>
        private static void runConsole(TcpClient client)
        {
            try
            {
                bool running = true;
                while (running)
                {
                    StringBuilder lines = new StringBuilder();
                    lock (remoteTrblshtConsoleTxQueue)
                    {
                        if (remoteTrblshtConsoleTxQueue.Count == 0)
                        {
                            Monitor.Wait(remoteTrblshtConsoleTxQueue, 500);
                        }
                        running = consoleClient == client;
                        if (client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
                        {
                            throw new IOException("console closed");
                        }
                        while (remoteTrblshtConsoleTxQueue.Count > 0)
                        {
                            lines.Append(remoteTrblshtConsoleTxQueue.Dequeue()).Append('\n');
                        }
                    }
                    if (lines.Length > 0)
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(lines.ToString());
                        client.GetStream().Write(bytes, 0, bytes.Length);
                    }
                }
                raiseOnUiThread(TroubleshootingConsoleRunFailed, EventArgs.Empty);
            }
            catch (Exception)
            {
                if (consoleClient == client)
                {
                    troubleshootConsoleDisconnect();
                    primaToolProperties.assistanceRemoteConsoleActive = false;
                    LogSendMessage(LogMsgType.Error, "Remote console session lost\n");
                    raiseOnUiThread(TroubleshootingConsoleRunFailed, EventArgs.Empty);
                }
            }
            client.Close();
        }
    }
}
