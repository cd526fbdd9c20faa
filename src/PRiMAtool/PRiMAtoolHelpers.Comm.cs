using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PRiMAtool
{
    /// <summary>
    /// Communication with the panel: transports, frames, handshake and transfers.
    /// </summary>
    public partial class PRiMAtoolHelpers
    {
        public enum CommandIDs
        {
            AC_LWL_BINDING = 1715,
            AC_LWL_BINDING_STATUS = 1716,
            AC_LWL_BINDING_RESPONSE = 1717
        }

        public class GuiEventArgs : EventArgs
        {
            public GuiEventType guiEventType;
            public string text;
        }

        public class LogEntryEventArgs : EventArgs
        {
            public int messageOrigin;
            public string logEntry;
        }

        public class WorkerStatusBroadcastArgs : EventArgs
        {
            public WorkerStatusBroadcastType workerStatusBroadcastType;
        }

        public class BatteryRssiEvtArgs : EventArgs
        {
            public BattRssiMessageTypes battRssiType;
            public string BattRssiBlob;
        }

        public class EvohubSignalEvtArgs : EventArgs
        {
            public string rssiValue;
            public EvohubRssiTypes rssiType;
        }

        public class LogMessageArgs : EventArgs
        {
            public LogMsgType logMsgType;
            public string logMsg;
        }

        public class CommProgressArgs : EventArgs
        {
            public int percent;
        }

        /// <summary>
        /// A panel dialling into the server; a handler sets accept to false to refuse it.
        /// </summary>
        public class IncomingIPConnectionArgs : EventArgs
        {
            public string remoteEndPoint;
            public bool accept = true;
        }

        public static event EventHandler GuiEvent;
        public static event EventHandler LogEntryEvent;
        public static event EventHandler TlvExecStatusEvent;
        public static event EventHandler WorkerStatusEvent;
        public static event EventHandler BatteryRssiEvent;
        public static event EventHandler EvohubRssiBroadcast;
        public static event EventHandler IncomingIPConnectionEvent;
        public static event EventHandler CommsAuthorizationOk;
        public static event EventHandler TroubleshootingConsoleRunOk;
        public static event EventHandler TroubleshootingConsoleRunFailed;
        public static event EventHandler LogMessageEvent;
        public static event EventHandler CommProgressEvent;

        public static SerialPort COMport = new SerialPort();
        public static bool ServerRunning;
        public static bool ServerRestart;
        public static BackgroundWorker downloadPanelBW = new BackgroundWorker();
        public static BackgroundWorker uploadPanelBW = new BackgroundWorker();
        public static Queue<string> remoteTrblshtConsoleTxQueue = new Queue<string>();
        public static int sendPeriodicPeriod;
        public static bool sendPeriodicChars;

        /// <summary>
        /// Number of TLVs asked for in one dump request.
        /// </summary>
        private const int dumpChunkSize = 32;
        private const string restartFrame = "{3b000010}";

        /// <summary>
        /// The open transport: the COM port's stream or the stream of the panel that dialled in.
        /// Every frame goes through it; null while no panel can be reached.
        /// </summary>
        private static Stream panelLink;
        private static TcpListener ipServer;
        private static TcpClient ipPanel;
        private static readonly object linkWriteLock = new object();
        private static readonly object exchangeLock = new object();
        private static readonly object replyLock = new object();
        private static Func<PanelFrame, bool> awaitedReply;
        private static PanelFrame lastReply;
        private static SynchronizationContext uiContext;
        private static int authRequestTick;
        private static string lastPanelWrite = "";
        private static int periodicSeconds;
        private static bool? downloadOutcome;
        private static bool? uploadOutcome;
        private static System.Threading.Timer periodicSendTimer;
        /// <summary>
        /// Initialising this field runs prepareWorkers once, when the static fields are set up, so
        /// each handler is attached only once.
        /// </summary>
        private static readonly bool workersReady = prepareWorkers();

        private static bool prepareWorkers()
        {
            downloadPanelBW.DoWork += panelWorkerDoWork;
            uploadPanelBW.DoWork += panelWorkerDoWork;
            // The outcome is read after panelWorkerDoWork has stored it. A null outcome raises no
            // WorkerStatusEvent.
            downloadPanelBW.RunWorkerCompleted += (s, e) => raiseWorkerStatus(downloadOutcome, WorkerStatusBroadcastType.DOWNLOAD_COMPLETED, WorkerStatusBroadcastType.DOWNLOAD_TIMEOUT);
            uploadPanelBW.RunWorkerCompleted += (s, e) => raiseWorkerStatus(uploadOutcome, WorkerStatusBroadcastType.UPLOAD_COMPLETED, WorkerStatusBroadcastType.UPLOAD_TIMEOUT);
            // Ticks every second after a first second; sendPeriodic counts these ticks as seconds.
            periodicSendTimer = new System.Threading.Timer(sendPeriodic, null, 1000, 1000);
            return true;
        }

        public void openComPort()
        {
            captureUiContext();
            try
            {
                COMport.PortName = primaToolProperties.SerialPortName;
                // Reads give up after 100 ms, so the reader rechecks panelLink at least that often
                // and notices a close.
                COMport.ReadTimeout = 100;
                COMport.Open();
            }
            catch (Exception ex)
            {
                LogSendMessage(LogMsgType.Error, ex.Message + "\n");
                showOnUiThread(Properties.Resources.PortNotAvailableMessagePart1 + primaToolProperties.SerialPortName + Properties.Resources.PortNotAvailableMessagePart2, Properties.Resources.PortNotAvailableTitle, MessageBoxIcon.Error);
                return;
            }
            // The link's reader owns the port from now on, so the GUI timer leaves its bytes alone.
            primaToolProperties.portBackgroundBusy = true;
            // On a serial port a zero-byte read is not a hang-up, so the reader keeps polling. TCP
            // passes false, because there zero bytes means the panel closed.
            attachLink(COMport.BaseStream, true);
            goneOnline();
            raiseGuiEvent(GuiEventType.GUI_EVENT_COM_OPEN_TIMER, "");
            // The handshake runs on a pool thread, and with askRetry false it never asks the user
            // to retry.
            ThreadPool.QueueUserWorkItem(o => handshake(PrimaToolState.OnlineIdle, false));
        }

        public void closeComPort()
        {
            raiseGuiEvent(GuiEventType.GUI_EVENT_COM_CLOSE_TIMER, "");
            // panelLink is cleared before Close, so the reader leaves its loop. Reads that fail on
            // the closed port count as empty reads.
            panelLink = null;
            try
            {
                COMport.Close();
            }
            catch (Exception ex)
            {
                LogSendMessage(LogMsgType.Error, ex.Message + "\n");
            }
            primaToolProperties.portBackgroundBusy = false;
            goneOffline();
        }

        public void openNetworkServer()
        {
            captureUiContext();
            try
            {
                // Listens on every local interface.
                ipServer = new TcpListener(IPAddress.Any, primaToolProperties.NetworkPort);
                ipServer.Start();
            }
            catch (SocketException ex)
            {
                ipServer = null;
                LogSendMessage(LogMsgType.Error, ex.Message + "\n");
                showOnUiThread(Properties.Resources.FailedToStartServerBody, Properties.Resources.FailedToStartServerTitle, MessageBoxIcon.Error);
                return;
            }
            ServerRunning = true;
            goneOnline();
            // The server thread only polls. Accepting and the first handshake happen on it.
            new Thread(runServer) { IsBackground = true, Name = "PRiMAtool server" }.Start();
        }

        public void closeNetworkServer()
        {
            closeServer();
        }

        /// <summary>
        /// Ends the panel's session (the panel restarts it) and takes the tool offline.
        /// </summary>
        public static void performRemoteDisconnect()
        {
            // The restart frame is written while the link is still open. The transport is closed
            // after it.
            linkWrite(restartFrame);
            if (primaToolProperties.connectionType == PRiMAtoolProperties.ConnectionType.Remote)
            {
                closeServer();
            }
            else if (primaToolProperties.connectionType == PRiMAtoolProperties.ConnectionType.RemoteCloud)
            {
                closeCloud();
            }
        }

        public static void RCdeInit()
        {
            cloudDeInit();
            stopServer();
            panelLink = null;
            try
            {
                COMport.Close();
            }
            catch { }
        }

        public static void panelWrite(string frame)
        {
            lastPanelWrite = frame;
            linkWrite(frame);
        }

        public static string composeTLV(int tag, string value)
        {
            return PanelFrame.composeTlv(tag, value);
        }

        /// <summary>
        /// Runs the handshake (identity, UID, authorisation) on a worker and then what State asks
        /// for: download, upload of all or of the changed settings, or a reset. Other states (a
        /// dialog's list reading) stop after the authorisation. Only a download or an upload reports
        /// through WorkerStatusEvent.
        /// </summary>
        public static void checkPanelResponding()
        {
            PrimaToolState job = primaToolProperties.State;
            bool upload = (job == PrimaToolState.UploadAttempt) || (job == PrimaToolState.DeltaUploadAttempt);
            bool transfer = upload || job == PrimaToolState.DownloadAttempt;
            runWorker(upload ? uploadPanelBW : downloadPanelBW, () =>
            {
                if (handshake(job, true) && carryOut(job))
                {
                    // Jobs other than transfers return null, so WorkerStatusEvent is not raised
                    // for them.
                    return transfer ? true : (bool?)null;
                }
                // If State is still this job's, the worker restores OnlineIdle and reports false.
                // If something else changed State (Stop, a declined question), it reports nothing.
                if (primaToolProperties.State == job || primaToolProperties.State == PrimaToolState.Downloading || primaToolProperties.State == PrimaToolState.Uploading)
                {
                    primaToolProperties.State = PrimaToolState.OnlineIdle;
                    return transfer ? false : (bool?)null;
                }
                return null;
            });
        }

        /// <summary>
        /// Sends the installer code; the panel's AUTH_OK raises CommsAuthorizationOk, its
        /// AUTH_ERROR (or no code at all) asks the GUI for the code.
        /// </summary>
        public static void requestAuthorization()
        {
            if (deviceProperties.InstallerCode == "")
            {
                promptInstallerCode();
                return;
            }
            // handshake measures its authorisation timeout from this tick, so a code sent after a
            // prompt restarts the wait.
            authRequestTick = Environment.TickCount;
            linkWrite(PanelFrame.composeText("AUTH", deviceProperties.InstallerCode));
        }

        public static void runPartialUpload()
        {
            List<int> marked = markedTlvs();
            PrimaToolState state = primaToolProperties.State;
            runWorker(uploadPanelBW, () => outcome(writeTlvs(marked, state), state));
        }

        /// <summary>
        /// Reads one TLV; its value reaches the dialogs as LogEntryEvent before the worker reports
        /// DOWNLOAD_COMPLETED.
        /// </summary>
        public static void requestDownloadTlv(int tag)
        {
            PrimaToolState state = primaToolProperties.State;
            runWorker(downloadPanelBW, () =>
            {
                PanelFrame end = dump(0, new int[] { tag }, new Dictionary<int, string>(), state);
                return outcome(end != null && end.name == "DUMP_COMPLETE", state);
            });
        }

        /// <summary>
        /// Reads every TLV marked TLV_not_yet_comm (see prepareUserMgmtDownloadList and
        /// prepareKeyfobsDownloadList); kind names the dump to the panel.
        /// </summary>
        public static void requestTlvDump(int kind)
        {
            List<int> marked = markedTlvs();
            PrimaToolState state = primaToolProperties.State;
            runWorker(downloadPanelBW, () => outcome(readTlvs(marked, kind, state), state));
        }

        public static void showDetector(int zone)
        {
            panelWrite(composeTLV(2029, zone.ToString("X2")));
        }

        public static void CommProgressBarSendMessage(int percent)
        {
            CommProgressEvent?.Invoke(null, new CommProgressArgs { percent = percent });
        }

        public static void LogSendMessage(LogMsgType logMsgType, string msg)
        {
            LogMessageEvent?.Invoke(null, new LogMessageArgs { logMsgType = logMsgType, logMsg = msg });
        }

        /// <summary>
        /// Takes the UI thread's context when called from it, so messages and the events whose
        /// handlers touch controls directly can be raised there.
        /// </summary>
        private static void captureUiContext()
        {
            // Called from a thread without a message loop, uiContext keeps its earlier value.
            if (Application.MessageLoop)
            {
                uiContext = SynchronizationContext.Current;
            }
        }

        private static void raiseOnUiThread(EventHandler handler, EventArgs e)
        {
            if (uiContext != null)
            {
                // Post returns at once; the handlers run later on the UI thread.
                uiContext.Post(o => handler?.Invoke(null, e), null);
            }
            else
            {
                handler?.Invoke(null, e);
            }
        }

        private static void showOnUiThread(string body, string title, MessageBoxIcon icon)
        {
            // Without a UI context no message box is shown.
            uiContext?.Post(o => MessageBox.Show(body, title, MessageBoxButtons.OK, icon), null);
        }

        private static bool askRetryOnUiThread(string body, string title)
        {
            DialogResult answer = DialogResult.Cancel;
            // Send blocks the worker until the user answers. Without a context the answer stays
            // Cancel.
            uiContext?.Send(o => answer = MessageBox.Show(body, title, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question), null);
            return answer == DialogResult.Retry;
        }

        private static void raiseGuiEvent(GuiEventType guiEventType, string text)
        {
            GuiEvent?.Invoke(null, new GuiEventArgs { guiEventType = guiEventType, text = text });
        }

        /// <summary>
        /// Raises a GUI event from a pool thread, so the link's reader never waits for a handler.
        /// </summary>
        private static void postGuiEvent(GuiEventType guiEventType, string text)
        {
            ThreadPool.QueueUserWorkItem(o => raiseGuiEvent(guiEventType, text));
        }

        /// <summary>
        /// A worker's outcome: true done, false the panel did not answer (or refused), null stopped
        /// from outside (Stop, a prompt or question declined, a dialog closed) or nothing to report.
        /// </summary>
        private static bool? outcome(bool done, PrimaToolState state)
        {
            // For example: done is true → true. Not done while State is still state → false (no
            // answer). Not done after State moved → null.
            return done || primaToolProperties.State == state ? done : (bool?)null;
        }

        private static void raiseWorkerStatus(bool? outcome, WorkerStatusBroadcastType completed, WorkerStatusBroadcastType timedOut)
        {
            if (outcome.HasValue)
            {
                WorkerStatusEvent?.Invoke(null, new WorkerStatusBroadcastArgs { workerStatusBroadcastType = outcome.Value ? completed : timedOut });
            }
        }

        private static void goneOnline()
        {
            primaToolProperties.State = PrimaToolState.OnlineIdle;
            primaToolProperties.handshakeProgress = HandshakeProgress.Initial;
            raiseGuiEvent(GuiEventType.GUI_EVENT_GUI_COM_OPEN, "");
        }

        private static void goneOffline()
        {
            primaToolProperties.State = PrimaToolState.Offline;
            primaToolProperties.handshakeProgress = HandshakeProgress.Initial;
            raiseGuiEvent(GuiEventType.GUI_EVENT_GUI_COM_CLOSE, "");
        }

        /// <summary>
        /// Accepts the panels that dial in while the server runs; ServerRestart re-opens the socket.
        /// </summary>
        private static void runServer()
        {
            TcpListener listener = ipServer;
            // The loop also ends once ipServer is replaced or cleared, so the thread of an older
            // listener stops by itself.
            while (ServerRunning && ipServer == listener)
            {
                try
                {
                    if (ServerRestart)
                    {
                        ServerRestart = false;
                        dropRemotePanel();
                        listener.Stop();
                        listener.Start();
                        LogSendMessage(LogMsgType.Normal, "Server restarted on port " + primaToolProperties.NetworkPort + "\n");
                    }
                    // Pending is polled instead of blocking in Accept, so ServerRunning and
                    // ServerRestart are seen within 100 ms.
                    if (listener.Pending())
                    {
                        // acceptPanel runs the whole handshake on this thread. No other panel is
                        // accepted or restart handled until it returns.
                        acceptPanel(listener.AcceptTcpClient());
                    }
                }
                catch (Exception ex)
                {
                    LogSendMessage(LogMsgType.Error, ex.Message + "\n");
                }
                Thread.Sleep(100);
            }
        }

        private static void acceptPanel(TcpClient client)
        {
            IncomingIPConnectionArgs args = new IncomingIPConnectionArgs { remoteEndPoint = client.Client.RemoteEndPoint.ToString() };
            LogSendMessage(LogMsgType.Normal, "Incoming connection from " + args.remoteEndPoint + "\n");
            // Handlers run synchronously here; the accept flag they leave decides.
            IncomingIPConnectionEvent?.Invoke(null, args);
            if (!args.accept)
            {
                client.Close();
                return;
            }
            // Only one panel is served at a time, so a new one replaces the previous one.
            dropRemotePanel();
            ipPanel = client;
            attachLink(client.GetStream(), false);
            handshake(PrimaToolState.OnlineIdle, false);
        }

        private static void dropRemotePanel()
        {
            TcpClient client = ipPanel;
            if (client != null)
            {
                ipPanel = null;
                // panelLink is cleared before Close, so the old reader exits without reporting a
                // disconnect.
                panelLink = null;
                client.Close();
            }
        }

        private static void closeServer()
        {
            stopServer();
            goneOffline();
        }

        private static void stopServer()
        {
            ServerRunning = false;
            dropRemotePanel();
            if (ipServer != null)
            {
                ipServer.Stop();
                ipServer = null;
            }
        }

        /// <summary>
        /// Makes a stream the link every frame goes through and starts its reader. A later
        /// transport (the cloud) plugs in here with its own stream.
        /// </summary>
        private static void attachLink(Stream link, bool keepOnEmptyRead)
        {
            panelLink = link;
            new Thread(() => readLink(link, keepOnEmptyRead)) { IsBackground = true, Name = "PRiMAtool link" }.Start();
        }

        private static void readLink(Stream link, bool keepOnEmptyRead)
        {
            byte[] buffer = new byte[2048];
            StringBuilder received = new StringBuilder();
            // The reader stops as soon as its stream is no longer the link, replaced or cleared.
            while (panelLink == link)
            {
                int count;
                try
                {
                    count = link.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // Any other read failure counts as an empty read: the serial link keeps
                    // polling, TCP ends.
                    count = 0;
                }
                if (count == 0)
                {
                    if (keepOnEmptyRead)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
                received.Append(Encoding.GetEncoding(primatoolCodepage).GetString(buffer, 0, count));
                StringBuilder dropped = new StringBuilder();
                foreach (string body in PanelFrame.split(received, dropped))
                {
                    // Each frame body is handled alone, so one that throws does not stop the rest
                    // of the read.
                    try
                    {
                        frameReceived(body);
                    }
                    catch (Exception ex)
                    {
                        LogSendMessage(LogMsgType.Error, ex.Message + "\n");
                    }
                }
                if (dropped.ToString().Trim().Length > 0)
                {
                    LogSendMessage(LogMsgType.Error, "Broken frame dropped: " + dropped + "\n");
                }
            }
            // A disconnect is reported only when this link ended by itself and a dialled-in panel
            // was on it.
            if (panelLink == link && ipPanel != null)
            {
                LogSendMessage(LogMsgType.Warning, "Panel disconnected\n");
                dropRemotePanel();
            }
            // Called for every link that ends, whatever its transport.
            cloudLinkEnded(link);
        }

        private static void linkWrite(string frame)
        {
            LogSendMessage(LogMsgType.Outgoing, frame + "\n");
            try
            {
                // Workers, the timer and the GUI all write, and the lock keeps their frames from
                // interleaving.
                lock (linkWriteLock)
                {
                    byte[] bytes = Encoding.GetEncoding(primatoolCodepage).GetBytes(frame);
                    panelLink.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                // With no link the write throws, and that is logged as not connected.
                LogSendMessage(LogMsgType.Error, (panelLink == null ? "Panel not connected" : ex.Message) + "\n");
            }
        }

        /// <summary>
        /// The parser's verdict on one received frame body.
        /// </summary>
        public static SpecialTLVType classifyFrame(PanelFrame frame)
        {
            SpecialTLVType type;
            if (frame == null)
            {
                return SpecialTLVType.STLV_TOOSHORT;
            }
            if (frame.isTlv)
            {
                return SpecialTLVType.STLV_STANDARD;
            }
            // Enum.TryParse is case-sensitive here. "AUTH_OK" gives STLV_AUTH_OK, while names with
            // no STLV_ member, such as the IDN, UID and EXEC frames handled below, give
            // STLV_UNKNOWN.
            return Enum.TryParse("STLV_" + frame.name, out type) ? type : SpecialTLVType.STLV_UNKNOWN;
        }

        /// <summary>
        /// Hands one received frame to the GUI (log, events, identity) and then to the worker
        /// waiting for it. An exec status that a worker waits for is not raised as
        /// TlvExecStatusEvent, so the dialogs see only the answers to what they sent.
        /// </summary>
        private static void frameReceived(string body)
        {
            LogSendMessage(LogMsgType.Incoming, PanelFrame.FrameStart + body + PanelFrame.FrameEnd + "\n");
            PanelFrame frame = PanelFrame.parse(body);
            // The waiting worker's test is asked once; the frame goes to that same waiter after the
            // GUI has had it.
            Func<PanelFrame, bool> waiter = null;
            lock (replyLock)
            {
                // The test runs once per frame on the reader thread. dump's test also stores TLVs,
                // so asking it twice would misbehave.
                if (frame != null && awaitedReply != null && awaitedReply(frame))
                {
                    waiter = awaitedReply;
                }
            }
            bool workerWaiting = waiter != null;
            switch (classifyFrame(frame))
            {
                case SpecialTLVType.STLV_TOOSHORT:
                    LogSendMessage(LogMsgType.Error, "Frame too short: " + body + "\n");
                    return;
                case SpecialTLVType.STLV_STANDARD:
                    // Tag 0x4B carries the panel's clock, which the handshake dumps last.
                    if (frame.tag == 0x4B)
                    {
                        deviceProperties.panelRtc = panelTime(frame.value);
                    }
                    systemTestReceived(frame);
                    LogEntryEvent?.Invoke(null, new LogEntryEventArgs { messageOrigin = frame.tag, logEntry = frame.value });
                    deviceReplyReceived(frame);
                    break;
                case SpecialTLVType.STLV_AUTH_OK:
                    primaToolProperties.handshakeProgress = HandshakeProgress.Completed;
                    primaToolProperties.awaitingAuthorization = false;
                    CommsAuthorizationOk?.Invoke(null, EventArgs.Empty);
                    break;
                case SpecialTLVType.STLV_AUTH_ERROR:
                    LogSendMessage(LogMsgType.Warning, "Installer code refused\n");
                    promptInstallerCode();
                    break;
                case SpecialTLVType.STLV_UNKNOWN:
                    if (frame.name == "IDN" || frame.name == "UID")
                    {
                        setIdentity(frame);
                        postGuiEvent(GuiEventType.GUI_EVENT_SIMPLE_STATUS, panelText());
                        postGuiEvent(GuiEventType.GUI_EVENT_UPDATE_TITLE, "");
                    }
                    else if (frame.name == "EXEC" && !workerWaiting)
                    {
                        string[] exec = frame.args.Split(',');
                        // Exec args are "tag,...,status": the first field is the tag, the last the
                        // status.
                        reportAppBindingFailure(PanelFrame.parseTag(exec[0]), exec[exec.Length - 1]);
                        TlvExecStatusEvent?.Invoke(null, new LogEntryEventArgs { messageOrigin = PanelFrame.parseTag(exec[0]), logEntry = exec[exec.Length - 1] });
                    }
                    break;
            }
            lock (replyLock)
            {
                // The waiter is woken only if its test is still the awaited one. After a timeout,
                // exchange may already wait for another reply.
                if (waiter != null && awaitedReply == waiter)
                {
                    lastReply = frame;
                    awaitedReply = null;
                    Monitor.PulseAll(replyLock);
                }
            }
        }

        /// <summary>
        /// The identity answer "IDN:PID,FSET,BUILD,LANG,DID,SID" and the UID answer "UID:0A1B2C3D".
        /// </summary>
        private static void setIdentity(PanelFrame frame)
        {
            DeviceProperties.PanelVersion version = deviceProperties.Version;
            string[] fields = frame.args.Split(',');
            if (frame.name == "UID")
            {
                version.UID = getDisplayStyleUID(frame.args, true);
                return;
            }
            version.PID = fields[0];
            version.panelType = getPanelTypeByPID(fields[0]);
            version.Featureset = int.Parse(fields[1]);
            version.Build = int.Parse(fields[2]);
            version.Lang = fields[3];
            version.Distrib = int.Parse(fields[4]);
            // int.Parse throws on a malformed field. readLink logs it, and the fields set before
            // it keep their new values.
            version.Special = int.Parse(fields[5]);
        }

        private static string panelText()
        {
            return deviceProperties.Version.PID + " " + deviceProperties.Version.UID;
        }

        private static void promptInstallerCode()
        {
            // Without a handler nobody can answer, and the waiting worker gives up after its timeout.
            primaToolProperties.awaitingAuthorization = GuiEvent != null;
            postGuiEvent(GuiEventType.GUI_EVENT_PROMPT_INST_CODE, "");
        }

        /// <summary>
        /// Sends one frame and waits up to commsTimeout until isReply accepts a received frame, or
        /// until State leaves the given state (Stop, a dialog closing) or the link goes. Null when no
        /// reply came.
        /// </summary>
        private static PanelFrame exchange(string frame, Func<PanelFrame, bool> isReply, PrimaToolState state)
        {
            Stream link = panelLink;
            // One exchange at a time, because there is only one awaitedReply slot.
            lock (exchangeLock)
            {
                lock (replyLock)
                {
                    // The test is set before the frame is written, so a fast reply cannot be
                    // missed.
                    awaitedReply = isReply;
                    lastReply = null;
                }
                linkWrite(frame);
                int start = Environment.TickCount;
                lock (replyLock)
                {
                    // The TickCount difference stays right when the counter wraps. Waiting in 50
                    // ms steps notices a State or link change even without a pulse.
                    while (lastReply == null && Environment.TickCount - start < commsTimeout && primaToolProperties.State == state && panelLink == link)
                    {
                        Monitor.Wait(replyLock, 50);
                    }
                    awaitedReply = null;
                    return lastReply;
                }
            }
        }

        /// <summary>
        /// Asks the panel for the given tags ("DUMP:kind,tag,tag..."); it sends each as a TLV and
        /// ends with DUMP_COMPLETE. Returns that end frame, ACCESS_DENY, or null on a timeout.
        /// </summary>
        private static PanelFrame dump(int kind, IEnumerable<int> tags, Dictionary<int, string> received, PrimaToolState state)
        {
            // kind becomes two hex digits, e.g. 3 → "03".
            string args = kind.ToString("x2");
            foreach (int tag in tags)
            {
                args += "," + PanelFrame.tagText(tag);
            }
            return exchange(PanelFrame.composeText("DUMP", args), f =>
            {
                if (f.isTlv)
                {
                    received[f.tag] = f.value;
                }
                // The TLVs arriving before the end frame are gathered into received.
                return f.name == "DUMP_COMPLETE" || f.name == "ACCESS_DENY";
            }, state);
        }

        private static void panelWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // A job that throws counts as false, so it is reported as a timeout.
            bool? jobOutcome = false;
            try
            {
                jobOutcome = ((Func<bool?>)e.Argument)();
            }
            catch (Exception ex)
            {
                LogSendMessage(LogMsgType.Error, ex.Message + "\n");
            }
            e.Result = jobOutcome == true;
            if (sender == downloadPanelBW)
            {
                downloadOutcome = jobOutcome;
            }
            else
            {
                uploadOutcome = jobOutcome;
            }
        }

        private static void runWorker(BackgroundWorker worker, Func<bool?> job)
        {
            // A request while the worker is busy is refused and only logged.
            if (worker.IsBusy)
            {
                LogSendMessage(LogMsgType.Warning, "Communication busy\n");
                return;
            }
            worker.RunWorkerAsync(job);
        }

        private static bool identifyPanel(PrimaToolState job)
        {
            primaToolProperties.handshakeProgress = HandshakeProgress.AwaitingIdnResponse;
            if (exchange("{IDN?}", f => f.name == "IDN", job) == null)
            {
                LogSendMessage(LogMsgType.Warning, Properties.Resources.PanelNotRespondingMessage + "\n");
                return false;
            }
            primaToolProperties.handshakeProgress = HandshakeProgress.AwaitingUidResponse;
            return exchange(PanelFrame.composeText("UID?", null), f => f.name == "UID", job) != null;
        }

        /// <summary>
        /// Identity, UID and authorisation, then the panel's clock; also run when a panel comes
        /// online, so that its identity is shown and direct commands (clock, restart) are taken.
        /// </summary>
        private static bool handshake(PrimaToolState job, bool askRetry)
        {
            Stream link = panelLink;
            while (!identifyPanel(job))
            {
                // A retry is offered only when asked for, while State is still the job's, and when
                // there is a UI thread to ask on.
                if (!askRetry || primaToolProperties.State != job || uiContext == null)
                {
                    return false;
                }
                if (!askRetryOnUiThread(Properties.Resources.PanelNotRespondingRetryMessage, Properties.Resources.PanelNotRespondingRetryTitle))
                {
                    // Declining sets OnlineIdle, so the job's outcome is null and nothing is
                    // reported.
                    primaToolProperties.State = PrimaToolState.OnlineIdle;
                    return false;
                }
            }
            primaToolProperties.handshakeProgress = HandshakeProgress.AwaitingAuthResponse;
            requestAuthorization();
            // While the code prompt is open (awaitingAuthorization), there is no timeout; the wait
            // ends on AUTH_OK, a State change or a lost link.
            while (primaToolProperties.State == job && primaToolProperties.handshakeProgress != HandshakeProgress.Completed && panelLink == link)
            {
                if (!primaToolProperties.awaitingAuthorization && Environment.TickCount - authRequestTick > commsTimeout)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            if (primaToolProperties.State != job || panelLink != link)
            {
                return false;
            }
            // When the panel comes online, the text names the data file kept for it (saved under
            // the name the save dialog suggests), for the main window to offer.
            postGuiEvent(GuiEventType.GUI_EVENT_COMM_AUTH_OK, job != PrimaToolState.OnlineIdle ? "" : Path.Combine(Properties.Settings.Default.PRiMAtoolDataPath,
                deviceProperties.Version.PID + "_" + deviceProperties.Version.UID.Replace(":", "") + ".xml"));
            // Its answer arrives as tag 0x4B and sets panelRtc in frameReceived. The dump's own
            // result is not checked.
            dump(0, new int[] { 0x4B }, new Dictionary<int, string>(), job);
            return primaToolProperties.State == job;
        }

        private static bool carryOut(PrimaToolState job)
        {
            switch (job)
            {
                case PrimaToolState.DownloadAttempt:
                    return downloadAll();
                case PrimaToolState.UploadAttempt:
                case PrimaToolState.DeltaUploadAttempt:
                    return uploadAll(job);
                case PrimaToolState.ResetFactoryDefaults:
                    return resetPanel("RESET_DEFAULTS", Properties.Resources.ResetConfirmBody, Properties.Resources.ResetConfirmTitle);
                case PrimaToolState.ResetFactoryUsercodes:
                    return resetPanel("RESET_USERCODES", Properties.Resources.ResetUsersConfirmBody, Properties.Resources.ResetUsersConfirmTitle);
                default:
                    return true;
            }
        }

        /// <summary>
        /// True when the template in use is the one for deviceProperties.Version (model, feature
        /// set and build).
        /// </summary>
        internal static bool templateFitsPanel()
        {
            DeviceProperties.PanelVersion fit = getTemplateVersionForPanelVersion(deviceProperties.Version);
            DeviceProperties.PanelVersion loaded = primaToolProperties.templateVersion;
            return fit.panelType == loaded.panelType && fit.Featureset == loaded.Featureset && fit.Build == loaded.Build;
        }

        private static bool downloadAll()
        {
            if (!templateFitsPanel())
            {
                // The main window loads the template of the panel's model before the values come in.
                raiseGuiEvent(GuiEventType.GUI_EVENT_UPDATE_FORMS, "");
            }
            primaToolProperties.State = PrimaToolState.Downloading;
            raiseGuiEvent(GuiEventType.GUI_EVENT_SIMPLE_STATUS, Properties.Resources.PrimatoolStateDownloading);
            List<int> all = tlvIndexes(t => t.actionFlag != TLVActionFlag.TLV_ignored && t.commStatus != TLVCommStatus.TLV_writeonly);
            // The retry budget is reset once per download, so it is shared by all chunks.
            primaToolProperties.retryAttempts = 0;
            if (!readTlvs(all, 0, PrimaToolState.Downloading))
            {
                return false;
            }
            tlvcopy = new string[tlv.Length];
            copyTlvArray();
            foreach (TLV t in tlv)
            {
                t.valChangedDB = false;
            }
            // The downloaded values are not yet in a file.
            primaToolProperties.UnsavedChanges = true;
            raiseGuiEvent(GuiEventType.GUI_EVENT_UPDATE_FORMS, "");
            primaToolProperties.State = PrimaToolState.OnlineIdle;
            raiseGuiEvent(GuiEventType.GUI_EVENT_UPDATE_TITLE, "");
            raiseGuiEvent(GuiEventType.GUI_EVENT_SIMPLE_STATUS, panelText());
            return true;
        }

        private static bool uploadAll(PrimaToolState job)
        {
            if (!templateFitsPanel())
            {
                // The main window asks; a No sets State to OnlineIdle.
                raiseGuiEvent(GuiEventType.GUI_EVENT_FORCE_DIFFVER_UPLOAD, "");
                // The event is raised synchronously on this worker, so the handler's answer is in
                // State when it returns.
                if (primaToolProperties.State != job)
                {
                    return false;
                }
            }
            primaToolProperties.State = PrimaToolState.Uploading;
            raiseGuiEvent(GuiEventType.GUI_EVENT_SIMPLE_STATUS, Properties.Resources.PrimatoolStateUploading);
            List<int> list = tlvIndexes(t => t.actionFlag != TLVActionFlag.TLV_ignored && t.commStatus != TLVCommStatus.TLV_readonly
                && (job == PrimaToolState.UploadAttempt || t.valChangedDB));
            if (!writeTlvs(list, PrimaToolState.Uploading))
            {
                return false;
            }
            copyTlvArray();
            primaToolProperties.State = PrimaToolState.OnlineIdle;
            if (templateFitsPanel())
            {
                raiseGuiEvent(GuiEventType.GUI_EVENT_UPDATE_FORMS, "");
            }
            raiseGuiEvent(GuiEventType.GUI_EVENT_SIMPLE_STATUS, panelText());
            return true;
        }

        private static bool resetPanel(string command, string doneBody, string doneTitle)
        {
            // The reply is matched by its exec tag, e.g. "RESET_DEFAULTS,...".
            PanelFrame ack = exchange(PanelFrame.composeText(command, null), f => (f.name == "EXEC" && f.args.StartsWith(command + ",")) || f.name == "ACCESS_DENY", primaToolProperties.State);
            // State goes back to OnlineIdle before the result is known, so a failure is not
            // reported.
            primaToolProperties.State = PrimaToolState.OnlineIdle;
            if (ack == null || !execSucceeded(ack))
            {
                return false;
            }
            showOnUiThread(doneBody, doneTitle, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// A time of the panel: seconds from 1970 as 8 hex digits (its clock, its log entries).
        /// </summary>
        private static DateTime panelTime(string hex)
        {
            // For example, "00000E10" is 3600 s, i.e. 1970-01-01 01:00:00, with an unspecified
            // DateTimeKind. More than 8 hex digits overflows.
            return new DateTime(1970, 1, 1).AddSeconds(Convert.ToUInt32(hex, 16));
        }

        private static bool execSucceeded(PanelFrame ack)
        {
            string[] exec = ack.args.Split(',');
            return ack.name == "EXEC" && execStatusOk(exec[exec.Length - 1]);
        }

        /// <summary>
        /// Bit 0 of an exec status (16 hex digits, little-endian) is the panel's success.
        /// </summary>
        private static bool execStatusOk(string status)
        {
            // The first two digits are the lowest byte: "0100000000000000" succeeds,
            // "0000000000000001" does not.
            return (Convert.ToByte(status.Substring(0, 2), 16) & 1) != 0;
        }

        private static List<int> markedTlvs()
        {
            return tlvIndexes(t => t.actionFlag == TLVActionFlag.TLV_not_yet_comm);
        }

        /// <summary>
        /// Indexes of the table's entries that keep passes, in table order.
        /// </summary>
        private static List<int> tlvIndexes(Func<TLV, bool> keep)
        {
            List<int> indexes = new List<int>();
            for (int i = 0; i < tlv.Length; i++)
            {
                if (keep(tlv[i]))
                {
                    indexes.Add(i);
                }
            }
            return indexes;
        }

        /// <summary>
        /// Reads the listed TLVs into tlv and tlvcopy in dumps of dumpChunkSize, retrying a dump
        /// that got no answer up to maxDownloadRetryAttempts times in all.
        /// </summary>
        private static bool readTlvs(List<int> list, int kind, PrimaToolState state)
        {
            for (int done = 0; done < list.Count;)
            {
                // For example, 70 entries are read in chunks of 32, 32 and 6.
                List<int> chunk = list.GetRange(done, Math.Min(dumpChunkSize, list.Count - done));
                Dictionary<int, string> received = new Dictionary<int, string>();
                PanelFrame end = dump(kind, chunk.ConvertAll(i => tlv[i].tField), received, state);
                if (primaToolProperties.State != state || (end != null && end.name == "ACCESS_DENY"))
                {
                    return false;
                }
                // done is not advanced, so the same chunk is asked for again.
                if (end == null)
                {
                    if (++primaToolProperties.retryAttempts > maxDownloadRetryAttempts)
                    {
                        return false;
                    }
                    continue;
                }
                // An entry missing from the dump keeps its old value but is still marked
                // TLV_comm_ok.
                foreach (int i in chunk)
                {
                    string value;
                    if (received.TryGetValue(tlv[i].tField, out value))
                    {
                        tlv[i].fieldvalue = value;
                        tlv[i].valChangedDB = false;
                        // tlvcopy may be shorter than tlv; entries beyond it are left out.
                        if (i < tlvcopy.Length)
                        {
                            tlvcopy[i] = value;
                        }
                    }
                    tlv[i].actionFlag = TLVActionFlag.TLV_comm_ok;
                }
                done += chunk.Count;
                // For example, 64 of 70 read gives 64 * 100 / 70 = 91 %.
                CommProgressBarSendMessage(done * 100 / list.Count);
            }
            return true;
        }

        /// <summary>
        /// Writes the listed TLVs one by one, each acknowledged by the panel's exec status. A value
        /// the panel refuses makes the result false; the others are still written.
        /// </summary>
        private static bool writeTlvs(List<int> list, PrimaToolState state)
        {
            bool allTaken = true;
            primaToolProperties.retryAttempts = 0;
            for (int n = 0; n < list.Count; n++)
            {
                TLV t = tlv[list[n]];
                string tag = PanelFrame.tagText(t.tField);
                // The tag is compared ignoring case, whatever hex case the panel replies in.
                PanelFrame ack = exchange(composeTLV(t.tField, t.fieldvalue), f => (f.name == "EXEC" && f.args.StartsWith(tag + ",", StringComparison.OrdinalIgnoreCase)) || f.name == "ACCESS_DENY", state);
                if (primaToolProperties.State != state || (ack != null && ack.name == "ACCESS_DENY"))
                {
                    return false;
                }
                if (ack == null)
                {
                    if (++primaToolProperties.retryAttempts > maxDownloadRetryAttempts)
                    {
                        return false;
                    }
                    // Undoes the loop's increment, so the same entry is sent again.
                    n--;
                    continue;
                }
                if (execSucceeded(ack))
                {
                    t.actionFlag = TLVActionFlag.TLV_comm_ok;
                    t.valChangedDB = false;
                }
                else
                {
                    allTaken = false;
                    LogSendMessage(LogMsgType.Warning, t.tEnum + " refused by the panel\n");
                }
                CommProgressBarSendMessage((n + 1) * 100 / list.Count);
            }
            return allTaken;
        }

        /// <summary>
        /// Diagnostics: while sendPeriodicChars is on, the last frame written through panelWrite is
        /// sent again every sendPeriodicPeriod seconds.
        /// </summary>
        private static void sendPeriodic(object state)
        {
            // The counter only advances while all earlier conditions hold. With period 5, every
            // fifth tick sends.
            if (sendPeriodicChars && sendPeriodicPeriod > 0 && lastPanelWrite != "" && panelLink != null && ++periodicSeconds >= sendPeriodicPeriod)
            {
                periodicSeconds = 0;
                // linkWrite, not panelWrite, so the repeated frame stays the same. This runs on
                // the timer's thread.
                linkWrite(lastPanelWrite);
            }
        }
    }
}
