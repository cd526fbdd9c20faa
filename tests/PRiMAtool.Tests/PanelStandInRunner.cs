using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PRiMAtool;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// A program of stubs/ run under Mono for one test; keeps what it prints.
    /// </summary>
    class StubProcess : IDisposable
    {
        readonly Process process;
        readonly List<string> lines = new List<string>();

        protected StubProcess(string name, string args)
        {
            // Picks the stub build that matches this test build: a base directory path containing
            // "/Debug/" means Debug, and anything else means Release.
            string config = AppDomain.CurrentDomain.BaseDirectory.Contains("/Debug/") ? "Debug" : "Release";
            string exe = Path.Combine(Root(), "stubs", name, "bin", config, "net48", name + ".exe");
            // The exe path is quoted so a path with spaces reaches mono as one argument.
            // UseShellExecute must be false for standard output to be redirected.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            process.OutputDataReceived += (s, e) =>
            {
                lock (lines)
                {
                    // Data is null once the stream ends, so that event adds no line.
                    if (e.Data != null) lines.Add(e.Data);
                }
            };
            // Reading asynchronously keeps the pipe drained, so the stub never blocks on a full
            // output pipe. The handler must be attached before this call.
            process.BeginOutputReadLine();
        }

        public static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                // BaseDirectory ends with '/'. Without the trim, GetDirectoryName would return the
                // same directory and the loop would never move up. If no "stubs" is found up to
                // the root, dir becomes null and Path.Combine throws.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>
        /// A port of 127.0.0.1 that is free now, for a stub or the tool's server to listen on.
        /// </summary>
        public static int FreePort()
        {
            // Port 0 lets the system choose a port. Stopping the listener releases it, so it is
            // only known to be free at this moment.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public int Count(string text)
        {
            lock (lines)
            {
                // Counts lines that contain the text anywhere, so a repeated line counts once for
                // each time it appears.
                return lines.FindAll(l => l.Contains(text)).Count;
            }
        }

        public bool WaitFor(string text, int count = 1)
        {
            // Returns false after Wait.Until's default 30 s instead of throwing; callers assert on
            // the result.
            return Wait.Until(() => Count(text) >= count);
        }

        public override string ToString()
        {
            lock (lines)
            {
                return string.Join("\n", lines);
            }
        }

        public void Dispose()
        {
            // Kill throws if the process has already exited.
            if (!process.HasExited)
            {
                process.Kill();
            }
            // Bounded, so a stub that does not die cannot hang the test run.
            process.WaitForExit(3000);
        }
    }

    /// <summary>
    /// Runs the panel stand-in (stubs/PanelStandIn) for one test, on a small template of its own.
    /// </summary>
    sealed class StandIn : StubProcess
    {
        public const string Code = "1234";
        const string template = "<TEMPLATE>\n"
            + "<TLV><Code>1</Code><tlvName>ZONE_NAME_Z1</tlvName><defaultVal>Zone 1</defaultVal><dataType>TDT_STR</dataType><PRiMAtoolForm>MAIN</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "<TLV><Code>50</Code><tlvName>ENTRY_DELAY</tlvName><defaultVal>30</defaultVal><dataType>TDT_VALUE</dataType><PRiMAtoolForm>MAIN</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "<TLV><Code>60</Code><tlvName>OPTIONS32</tlvName><defaultVal>0x01,0x02</defaultVal><dataType>TDT_BITMASK32</dataType><PRiMAtoolForm>MAIN</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "<TLV><Code>120</Code><tlvName>CODE_USER_1</tlvName><defaultVal>1111</defaultVal><dataType>TDT_STR</dataType><PRiMAtoolForm>USERS_MGMT</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "<TLV><Code>900</Code><tlvName>INTERNAL_COUNTER</tlvName><defaultVal>7</defaultVal><dataType>TDT_VALUE</dataType><PRiMAtoolForm>INTERNAL</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "</TEMPLATE>\n";

        /// <summary>
        /// The tool's table for that template, as its template reader makes it.
        /// </summary>
        public static PRiMAtoolHelpers.TLV[] Table()
        {
            // Must match the template above as the reader converts it. ENTRY_DELAY 30 becomes hex
            // "1E". OPTIONS32 0x01,0x02 becomes "00000201", with the first listed byte as the
            // lowest. The USERS_MGMT entry is read-only. The INTERNAL entry gets form NONE, the
            // ignored flag and "07".
            return new[]
            {
                tlv(1, "ZONE_NAME_Z1", "Zone 1", TLVCommStatus.TLV_standard),
                tlv(50, "ENTRY_DELAY", "1E", TLVCommStatus.TLV_standard),
                tlv(60, "OPTIONS32", "00000201", TLVCommStatus.TLV_standard),
                tlv(120, "CODE_USER_1", "1111", TLVCommStatus.TLV_readonly),
                new PRiMAtoolHelpers.TLV { tField = 900, tEnum = "INTERNAL_COUNTER", fieldvalue = "07", primatoolform = PRiMAtoolForm.NONE, actionFlag = TLVActionFlag.TLV_ignored }
            };
        }

        static PRiMAtoolHelpers.TLV tlv(int tag, string name, string value, TLVCommStatus commStatus)
        {
            return new PRiMAtoolHelpers.TLV { tField = tag, tEnum = name, fieldvalue = value, primatoolform = PRiMAtoolForm.MAIN, commStatus = commStatus, actionFlag = TLVActionFlag.TLV_not_yet_comm };
        }

        /// <summary>
        /// Example: StandIn("--serial X", "--event", "Door opened") passes --serial X --templates
        /// "dir" --code 1234 "--event" "Door opened". Each extra argument is quoted so its spaces
        /// survive.
        /// </summary>
        public StandIn(string transport, params string[] more)
            : base("PanelStandIn", transport + " --templates \"" + templates() + "\" --code " + Code + string.Concat(more.Select(s => " \"" + s + "\"")))
        {
        }

        static string templates()
        {
            // One directory per test process. Every StandIn rewrites the same file and nothing
            // deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "primatool-standin-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "P16G2_20001_en.xml"), template);
            return dir;
        }
    }

    /// <summary>
    /// A socat pty pair under /tmp: the tool opens A through SerialPort, the stand-in B.
    /// </summary>
    sealed class PtyPair : IDisposable
    {
        public readonly string A;
        public readonly string B;
        readonly Process socat;

        public PtyPair()
        {
            // The link names depend only on the process id, so two pairs alive at once in one
            // process would clash.
            string stem = Path.Combine(Path.GetTempPath(), "primatool-pty-" + Process.GetCurrentProcess().Id);
            A = stem + "A";
            B = stem + "B";
            // raw and echo=0 make bytes pass through unchanged and stop anything echoing back to
            // the sender.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + A + " pty,raw,echo=0,link=" + B) { UseShellExecute = false });
            // socat creates the links asynchronously. Neither side may open them before both
            // exist.
            Wait.Until(() => File.Exists(A) && File.Exists(B));
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit(3000);
        }
    }

    /// <summary>
    /// A panel that dials in and answers with whatever the test gives it, for the error paths the
    /// stand-in does not take (silence, broken frames).
    /// </summary>
    sealed class FakePanel : IDisposable
    {
        readonly TcpClient client;

        public FakePanel(int port, Func<string, string> answer)
        {
            // Dials the tool's own listening port, as a panel would.
            client = new TcpClient("127.0.0.1", port);
            NetworkStream stream = client.GetStream();
            new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                StringBuilder received = new StringBuilder();
                int count;
                try
                {
                    // Read returns 0 when the tool closes the connection, which ends the loop.
                    // Each body split from what has arrived gets exactly one reply, written on the
                    // same stream.
                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        received.Append(Encoding.ASCII.GetString(buffer, 0, count));
                        foreach (string body in PanelFrame.split(received, new StringBuilder()))
                        {
                            byte[] reply = Encoding.ASCII.GetBytes(answer(body));
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            client.Close();
        }
    }

    static class Wait
    {
        /// <summary>
        /// Checks the condition before any timeout test, so a condition that is already true
        /// returns at once. A false one is rechecked every 20 ms until the time is exceeded.
        /// </summary>
        public static bool Until(Func<bool> condition, int milliseconds = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Until, with the UI thread's messages pumped meanwhile, so forms and their timers run.
        /// </summary>
        public static bool Pumping(Func<bool> condition, int milliseconds = 30000)
        {
            return Until(() =>
            {
                // Messages are pumped before each check, so the condition sees what the handlers
                // have just changed.
                Application.DoEvents();
                return condition();
            }, milliseconds);
        }
    }

    /// <summary>
    /// Records, in order, what PRiMAtoolHelpers raises: one entry an event, "Gui:type:text",
    /// "Worker:status", "Log:type:message", "Entry:tag=value", "Exec:tag=value", "AuthOk",
    /// "Incoming", "ConsoleRunOk" or "ConsoleRunFailed".
    /// </summary>
    sealed class Recorder : IDisposable
    {
        readonly List<string> seen = new List<string>();

        public Recorder()
        {
            // The events are static. A Recorder that is not disposed keeps recording in later
            // tests, so Dispose removes exactly this list.
            PRiMAtoolHelpers.GuiEvent += onGuiEvent;
            PRiMAtoolHelpers.WorkerStatusEvent += onWorkerStatus;
            PRiMAtoolHelpers.LogEntryEvent += onLogEntry;
            PRiMAtoolHelpers.TlvExecStatusEvent += onExecStatus;
            PRiMAtoolHelpers.CommsAuthorizationOk += onAuthorizationOk;
            PRiMAtoolHelpers.IncomingIPConnectionEvent += onIncoming;
            PRiMAtoolHelpers.LogMessageEvent += onLogMessage;
            PRiMAtoolHelpers.TroubleshootingConsoleRunOk += onConsoleRunOk;
            PRiMAtoolHelpers.TroubleshootingConsoleRunFailed += onConsoleRunFailed;
        }

        public void Dispose()
        {
            PRiMAtoolHelpers.GuiEvent -= onGuiEvent;
            PRiMAtoolHelpers.WorkerStatusEvent -= onWorkerStatus;
            PRiMAtoolHelpers.LogEntryEvent -= onLogEntry;
            PRiMAtoolHelpers.TlvExecStatusEvent -= onExecStatus;
            PRiMAtoolHelpers.CommsAuthorizationOk -= onAuthorizationOk;
            PRiMAtoolHelpers.IncomingIPConnectionEvent -= onIncoming;
            PRiMAtoolHelpers.LogMessageEvent -= onLogMessage;
            PRiMAtoolHelpers.TroubleshootingConsoleRunOk -= onConsoleRunOk;
            PRiMAtoolHelpers.TroubleshootingConsoleRunFailed -= onConsoleRunFailed;
        }

        /// <summary>
        /// A copy of the entries so far.
        /// </summary>
        public List<string> Entries
        {
            get
            {
                lock (seen)
                {
                    // The copy is taken under the lock because events arrive on other threads
                    // while callers enumerate.
                    return new List<string>(seen);
                }
            }
        }

        public int Count(string prefix)
        {
            return Entries.FindAll(s => s.StartsWith(prefix)).Count;
        }

        public int IndexOf(string prefix)
        {
            // Returns -1 if no entry matches. Tests compare indexes to check order.
            return Entries.FindIndex(s => s.StartsWith(prefix));
        }

        public override string ToString()
        {
            return string.Join("\n", Entries);
        }

        void record(string what)
        {
            lock (seen)
            {
                seen.Add(what);
            }
        }

        void onGuiEvent(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.GuiEventArgs args = (PRiMAtoolHelpers.GuiEventArgs)e;
            record("Gui:" + args.guiEventType + ":" + args.text);
        }

        void onWorkerStatus(object sender, EventArgs e)
        {
            record("Worker:" + ((PRiMAtoolHelpers.WorkerStatusBroadcastArgs)e).workerStatusBroadcastType);
        }

        void onLogEntry(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.LogEntryEventArgs args = (PRiMAtoolHelpers.LogEntryEventArgs)e;
            record("Entry:" + args.messageOrigin + "=" + args.logEntry);
        }

        void onExecStatus(object sender, EventArgs e)
        {
            // This event carries LogEntryEventArgs too, so it is recorded in the same form with an
            // "Exec" prefix.
            PRiMAtoolHelpers.LogEntryEventArgs args = (PRiMAtoolHelpers.LogEntryEventArgs)e;
            record("Exec:" + args.messageOrigin + "=" + args.logEntry);
        }

        void onAuthorizationOk(object sender, EventArgs e)
        {
            record("AuthOk");
        }

        void onIncoming(object sender, EventArgs e)
        {
            record("Incoming");
        }

        void onLogMessage(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.LogMessageArgs args = (PRiMAtoolHelpers.LogMessageArgs)e;
            record("Log:" + args.logMsgType + ":" + args.logMsg);
        }

        void onConsoleRunOk(object sender, EventArgs e)
        {
            record("ConsoleRunOk");
        }

        void onConsoleRunFailed(object sender, EventArgs e)
        {
            record("ConsoleRunFailed");
        }
    }
}
