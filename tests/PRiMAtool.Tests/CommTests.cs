using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PRiMAtool;
using Xunit;
using static PRiMAtool.Tests.TestUi;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// The communication half of PRiMAtoolHelpers against the panel stand-in: transports, codec,
    /// handshake, transfers and the main window's commands that send.
    /// </summary>
    [Collection("PRiMAtoolHelpers static state")]
    public class CommTests : IDisposable
    {
        readonly PRiMAtoolHelpers helpers = new PRiMAtoolHelpers();
        readonly Recorder seen;
        readonly int port;
        StandIn standIn;

        public CommTests()
        {
            HelpersTests.useTable(StandIn.Table());
            PRiMAtoolHelpers.deviceProperties = new DeviceProperties { InstallerCode = StandIn.Code };
            PRiMAtoolHelpers.primaToolProperties = new PRiMAtoolHelpers.PRiMAtoolProperties();
            // Each test gets its own free port, so it never dials a server left open by another
            // test.
            port = StubProcess.FreePort();
            PRiMAtoolHelpers.primaToolProperties.NetworkPort = port;
            seen = new Recorder();
        }

        public void Dispose()
        {
            seen.Dispose();
            // The periodic sends a test may start are switched off before RCdeInit, so they cannot
            // run on into the next test of the collection, which shares this static state.
            PRiMAtoolHelpers.sendPeriodicChars = false;
            PRiMAtoolHelpers.RCdeInit();
            standIn?.Dispose();
        }

        /// <summary>
        /// Remote TCP/IP: the tool's server listens and the stand-in dials in; the loaded template
        /// is the one of the stand-in's model.
        /// </summary>
        void goOnlineRemote(params string[] standInArgs)
        {
            PRiMAtoolHelpers.primaToolProperties.connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote;
            helpers.openNetworkServer();
            standIn = new StandIn("--tcp 127.0.0.1:" + port, standInArgs);
            Assert.True(Wait.Until(() => PRiMAtoolHelpers.deviceProperties.Version.UID == "0A:1B:2C:3D"), standIn.ToString());
            Assert.True(Wait.Until(() => seen.Count("Gui:GUI_EVENT_COMM_AUTH_OK:") + seen.Count("Gui:GUI_EVENT_PROMPT_INST_CODE") > 0), standIn.ToString());
            // Downloads and uploads work against this template version, so it must match the
            // connected model before run is called.
            PRiMAtoolHelpers.primaToolProperties.templateVersion = PRiMAtoolHelpers.getTemplateVersionForPanelVersion(PRiMAtoolHelpers.deviceProperties.Version);
        }

        /// <summary>
        /// What the main window does for a command that goes through checkPanelResponding; returns
        /// the worker's report, "none" when it made none.
        /// </summary>
        string run(PrimaToolState state)
        {
            // Only reports recorded after this count belong to this command.
            int before = seen.Count("Worker:");
            PRiMAtoolHelpers.primaToolProperties.State = state;
            PRiMAtoolHelpers.checkPanelResponding();
            // Upload states run on uploadPanelBW. Every other state, the resets included, runs on
            // downloadPanelBW.
            return finished(state == PrimaToolState.UploadAttempt || state == PrimaToolState.DeltaUploadAttempt ? PRiMAtoolHelpers.uploadPanelBW : PRiMAtoolHelpers.downloadPanelBW, before);
        }

        string finished(System.ComponentModel.BackgroundWorker worker, int before)
        {
            Assert.True(Wait.Until(() => !worker.IsBusy, 60000), standIn?.ToString());
            // The report can be recorded just after IsBusy clears, so wait briefly for it. No
            // report within 2 s counts as no report, not as a failure.
            Wait.Until(() => seen.Count("Worker:") > before, 2000);
            List<string> entries = seen.Entries;
            // Substring(7) strips the 7 characters of "Worker:", so "Worker:DOWNLOAD_COMPLETED"
            // gives "DOWNLOAD_COMPLETED".
            return entries.Count(s => s.StartsWith("Worker:")) > before ? entries.FindLast(s => s.StartsWith("Worker:")).Substring(7) : "none";
        }

        static string value(string name)
        {
            return PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLVbyName(name, PRiMAtoolHelpers.tlv)].fieldvalue;
        }

        static void change(string name, string newValue)
        {
            PRiMAtoolHelpers.TLV t = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLVbyName(name, PRiMAtoolHelpers.tlv)];
            t.fieldvalue = newValue;
            // valChangedDB marks the setting for a delta upload; the upload clears the mark.
            t.valChangedDB = true;
        }

        [Fact]
        public void CodecKeepsTheLiteralsOfTheCodeAndSplitsTheStream()
        {
            // The tag goes out as two bytes, low byte first, in lower-case hex, and the value as
            // given: 0x3B gives "3b00", 2025 (0x07E9) gives "e907", and "0A" keeps its upper case.
            Assert.Equal("{3b000010}", PRiMAtoolHelpers.composeTLV(0x3B, "0010"));
            Assert.Equal("{e9070A}", PRiMAtoolHelpers.composeTLV(2025, "0A"));
            PanelFrame restart = PanelFrame.parse("3b000010");
            Assert.Equal(0x3B, restart.tag);
            Assert.Equal("0010", restart.value);
            // Parsing also takes upper-case hex, so "E907" reads back as tag 2025.
            Assert.Equal(2025, PanelFrame.parse("E9071234").tag);
            Assert.Equal("IDN?", PanelFrame.parse("IDN?").name);
            PanelFrame exec = PanelFrame.parse("EXEC:4b00,0100000000000000");
            Assert.Equal("EXEC", exec.name);
            Assert.Equal("4b00,0100000000000000", exec.args);
            foreach (string text in new[] { "RFCW0", "RFFSKGEN1", "RFTXCH0", "PHONE_LOG_ON", "CONSOLE_ON" })
            {
                Assert.False(PanelFrame.parse(text).isTlv, text);
            }
            Assert.Equal(SpecialTLVType.STLV_STANDARD, PRiMAtoolHelpers.classifyFrame(PanelFrame.parse("4b005F0E1B05")));
            Assert.Equal(SpecialTLVType.STLV_AUTH_ERROR, PRiMAtoolHelpers.classifyFrame(PanelFrame.parse("AUTH_ERROR")));
            Assert.Equal(SpecialTLVType.STLV_DUMP_COMPLETE, PRiMAtoolHelpers.classifyFrame(PanelFrame.parse("DUMP_COMPLETE")));
            Assert.Equal(SpecialTLVType.STLV_READY_FOR_FIRMWARE, PRiMAtoolHelpers.classifyFrame(PanelFrame.parse("READY_FOR_FIRMWARE")));
            // "3b" holds one byte where a tag needs two, so it is classed as too short.
            Assert.Equal(SpecialTLVType.STLV_TOOSHORT, PRiMAtoolHelpers.classifyFrame(PanelFrame.parse("3b")));

            // The stream holds junk, an IDN frame cut off by the next opening brace, one whole UID
            // frame and an unfinished one. split returns only "UID:0A1B2C3D", moves
            // "noise{IDN:P16G2,2" to dropped and leaves "{4b00" in received for the next read to
            // complete.
            StringBuilder received = new StringBuilder("noise{IDN:P16G2,2{UID:0A1B2C3D}{4b00");
            StringBuilder dropped = new StringBuilder();
            Assert.Equal(new[] { "UID:0A1B2C3D" }, PanelFrame.split(received, dropped));
            Assert.Equal("noise{IDN:P16G2,2", dropped.ToString());
            Assert.Equal("{4b00", received.ToString());
        }

        [Fact]
        public void LocalComPortGoesOnlineDownloadsAndGoesOffline()
        {
            using (PtyPair pty = new PtyPair())
            {
                standIn = new StandIn("--serial " + pty.B, "--set", "ENTRY_DELAY=2D");
                Assert.True(standIn.WaitFor("listening on"), standIn.ToString());
                PRiMAtoolHelpers.primaToolProperties.connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Local;
                PRiMAtoolHelpers.primaToolProperties.SerialPortName = pty.A;
                PRiMAtoolHelpers.COMport.WriteBufferSize = 2;

                helpers.openComPort();
                Assert.True(PRiMAtoolHelpers.COMport.IsOpen, seen.ToString());
                Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
                Assert.True(PRiMAtoolHelpers.primaToolProperties.portBackgroundBusy);
                Assert.True(Wait.Until(() => seen.Count("Gui:GUI_EVENT_SIMPLE_STATUS:P16G2 0A:1B:2C:3D") > 0), seen.ToString());
                // Opening raises the window's open event before the open timer's. Closing, checked
                // below, stops the timer before the window's close event.
                Assert.True(seen.IndexOf("Gui:GUI_EVENT_GUI_COM_OPEN") < seen.IndexOf("Gui:GUI_EVENT_COM_OPEN_TIMER"));
                Assert.Equal("P16G2", PRiMAtoolHelpers.deviceProperties.Version.PID);
                Assert.Equal(2, PRiMAtoolHelpers.deviceProperties.Version.Featureset);

                PRiMAtoolHelpers.primaToolProperties.templateVersion = PRiMAtoolHelpers.getTemplateVersionForPanelVersion(PRiMAtoolHelpers.deviceProperties.Version);
                Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
                Assert.Equal("2D", value("ENTRY_DELAY"));

                helpers.closeComPort();
                Assert.False(PRiMAtoolHelpers.COMport.IsOpen);
                Assert.Equal(PrimaToolState.Offline, PRiMAtoolHelpers.primaToolProperties.State);
                Assert.True(seen.IndexOf("Gui:GUI_EVENT_COM_CLOSE_TIMER") < seen.IndexOf("Gui:GUI_EVENT_GUI_COM_CLOSE"));
            }
        }

        [Fact]
        public void RemoteDownloadShowsTheStandInsValuesAndTakesTheCopy()
        {
            goOnlineRemote("--set", "ENTRY_DELAY=2D", "--set", "ZONE_NAME_Z1=Front door");
            Assert.Equal(1, seen.Count("Incoming"));
            Assert.Equal(1, seen.Count("Gui:GUI_EVENT_GUI_COM_OPEN"));

            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));

            Assert.Equal("Front door", value("ZONE_NAME_Z1"));
            Assert.Equal("2D", value("ENTRY_DELAY"));
            Assert.Equal("00000201", value("OPTIONS32"));
            Assert.Equal("1111", value("CODE_USER_1"));
            // After a download, tlvcopy holds exactly the values of tlv, and no setting is left
            // marked as changed.
            Assert.Equal(Array.ConvertAll(PRiMAtoolHelpers.tlv, t => t.fieldvalue), PRiMAtoolHelpers.tlvcopy);
            Assert.DoesNotContain(PRiMAtoolHelpers.tlv, t => t.valChangedDB);
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
            // A completed download leaves the configuration marked as unsaved.
            Assert.True(PRiMAtoolHelpers.primaToolProperties.UnsavedChanges);
            // There are two authorisations: one on going online, one in the download's own
            // handshake. Only one of the resulting AUTH_OK events names the file
            // P16G2_0A1B2C3D.xml, built from model and UID.
            Assert.Equal(2, seen.Count("AuthOk"));
            Assert.Equal(1, seen.Count("Gui:GUI_EVENT_UPDATE_FORMS"));
            // The forms are refreshed before the worker reports completion.
            Assert.True(seen.IndexOf("Gui:GUI_EVENT_UPDATE_FORMS") < seen.IndexOf("Worker:DOWNLOAD_COMPLETED"));
            Assert.Equal(HandshakeProgress.Completed, PRiMAtoolHelpers.primaToolProperties.handshakeProgress);
            Assert.True(Wait.Until(() => seen.Count("Gui:GUI_EVENT_COMM_AUTH_OK:") == 2), seen.ToString());
            Assert.Single(seen.Entries, s => s.StartsWith("Gui:GUI_EVENT_COMM_AUTH_OK:") && s.EndsWith("P16G2_0A1B2C3D.xml"));
        }

        [Fact]
        public void UploadOfChangedAndOfAllSettingsIsKeptByTheStandIn()
        {
            goOnlineRemote();
            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
            change("ENTRY_DELAY", "3C");
            change("ZONE_NAME_Z1", "Back door");

            Assert.Equal("UPLOAD_COMPLETED", run(PrimaToolState.DeltaUploadAttempt));
            // The delta upload writes the two changed settings and nothing else. It then clears
            // their marks and copies the new values to tlvcopy.
            Assert.Equal(2, standIn.Count("write "));
            Assert.Equal(1, standIn.Count("write ENTRY_DELAY = 3C"));
            Assert.DoesNotContain(PRiMAtoolHelpers.tlv, t => t.valChangedDB);
            Assert.Equal("3C", PRiMAtoolHelpers.tlvcopy[PRiMAtoolHelpers.findTLVbyName("ENTRY_DELAY", PRiMAtoolHelpers.tlv)]);

            Assert.Equal("UPLOAD_COMPLETED", run(PrimaToolState.UploadAttempt));
            // The full upload adds three writes, 5 in all, and even then never writes CODE_USER_1.
            Assert.Equal(5, standIn.Count("write "));
            Assert.Equal(0, standIn.Count("write CODE_USER_1"));

            PRiMAtoolHelpers.tlv = StandIn.Table();
            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
            Assert.Equal("3C", value("ENTRY_DELAY"));
            Assert.Equal("Back door", value("ZONE_NAME_Z1"));
        }

        /// <summary>
        /// Online with the installer code 9999, which the stand-in refuses, then a download;
        /// answer runs at the tool's prompt for the code.
        /// </summary>
        string downloadWithWrongCode(Action answer)
        {
            PRiMAtoolHelpers.deviceProperties.InstallerCode = "9999";
            EventHandler prompt = (s, e) =>
            {
                if (((PRiMAtoolHelpers.GuiEventArgs)e).guiEventType == GuiEventType.GUI_EVENT_PROMPT_INST_CODE)
                {
                    answer();
                }
            };
            PRiMAtoolHelpers.GuiEvent += prompt;
            try
            {
                goOnlineRemote("--set", "ENTRY_DELAY=2D");
                return run(PrimaToolState.DownloadAttempt);
            }
            finally
            {
                // GuiEvent is static, so the handler is removed even when the test fails;
                // otherwise it would answer prompts in later tests.
                PRiMAtoolHelpers.GuiEvent -= prompt;
            }
        }

        [Fact]
        public void WrongInstallerCodeAsksForTheCodeAndTheRightOneGoesThrough()
        {
            Assert.Equal("DOWNLOAD_COMPLETED", downloadWithWrongCode(() =>
            {
                PRiMAtoolHelpers.deviceProperties.InstallerCode = StandIn.Code;
                // This answers the prompt: the right code is set, the waiting flag is cleared,
                // then a new authorisation is requested.
                PRiMAtoolHelpers.primaToolProperties.awaitingAuthorization = false;
                PRiMAtoolHelpers.requestAuthorization();
            }));
            Assert.Equal(1, seen.Count("Gui:GUI_EVENT_PROMPT_INST_CODE"));
            Assert.Equal(1, standIn.Count("wrong installer code 9999 refused"));
            Assert.Equal("2D", value("ENTRY_DELAY"));
        }

        [Fact]
        public void RefusedCodeThatIsNotCorrectedEndsTheDownload()
        {
            Assert.Equal("none", downloadWithWrongCode(() =>
            {
                PRiMAtoolHelpers.primaToolProperties.awaitingAuthorization = false;
                // Declining the prompt sets the state back to OnlineIdle. The download then ends
                // with no worker report and no dump request, so ENTRY_DELAY keeps its template
                // value 1E.
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
            }));
            Assert.Equal("1E", value("ENTRY_DELAY"));
            Assert.Equal(0, standIn.Count("dump 00: 4"));
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
        }

        /// <summary>
        /// The tool's server open and a FakePanel that answers so dialled into it.
        /// </summary>
        FakePanel dialIn(Func<string, string> answer)
        {
            helpers.openNetworkServer();
            FakePanel panel = new FakePanel(port, answer);
            // Waiting for the one accepted connection makes sure the panel is attached before any
            // command runs.
            Assert.True(Wait.Until(() => seen.Count("Incoming") == 1));
            return panel;
        }

        [Fact]
        public void SilentPanelTimesOutTheHandshake()
        {
            // A panel that never answers makes the download time out. The tool returns to
            // OnlineIdle without completing the handshake and keeps the template values.
            using (dialIn(body => ""))
            {
                Assert.Equal("DOWNLOAD_TIMEOUT", run(PrimaToolState.DownloadAttempt));
            }
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
            Assert.Equal("1E", value("ENTRY_DELAY"));
            Assert.NotEqual(HandshakeProgress.Completed, PRiMAtoolHelpers.primaToolProperties.handshakeProgress);
        }

        [Fact]
        public void BrokenFrameIsDroppedAndNotTakenAsTheAnswer()
        {
            // The IDN answer is cut off by a new opening brace and "{3b}" is too short, so both
            // are logged and dropped, and the model stays empty.
            using (dialIn(body => body == "IDN?" ? "{IDN:P16G2{3b}" : ""))
            {
                Assert.Equal("DOWNLOAD_TIMEOUT", run(PrimaToolState.DownloadAttempt));
            }
            Assert.True(seen.Count("Log:Error:Broken frame dropped: {IDN:P16G2") > 0, seen.ToString());
            Assert.True(seen.Count("Log:Error:Frame too short: 3b") > 0);
            Assert.Equal("", PRiMAtoolHelpers.deviceProperties.Version.PID);
        }

        [Fact]
        public void StopEndsARunningDownload()
        {
            // Handshake frames are answered but no dump is, so the download stays in Downloading
            // until stopped.
            using (dialIn(body => body == "IDN?" ? "{IDN:P16G2,2,1,en,0,0}" : body == "UID?" ? "{UID:0A1B2C3D}" : body.StartsWith("AUTH") ? "{AUTH_OK}" : ""))
            {
                PRiMAtoolHelpers.primaToolProperties.templateVersion = PRiMAtoolHelpers.getTemplateVersionForPanelVersion(PRiMAtoolHelpers.deviceProperties.Version);
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.DownloadAttempt;
                PRiMAtoolHelpers.checkPanelResponding();
                Assert.True(Wait.Until(() => PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.Downloading));

                Stopwatch watch = Stopwatch.StartNew();
                // Stopping means setting the state back to OnlineIdle and the handshake to
                // Initial. The worker must notice and end well inside commsTimeout, and a stopped
                // download makes no report.
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
                PRiMAtoolHelpers.primaToolProperties.handshakeProgress = HandshakeProgress.Initial;
                Assert.True(Wait.Until(() => !PRiMAtoolHelpers.downloadPanelBW.IsBusy));
                Assert.True(watch.ElapsedMilliseconds < PRiMAtoolHelpers.commsTimeout, watch.ElapsedMilliseconds.ToString());
            }
            Assert.Equal(0, seen.Count("Worker:"));
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
        }

        [Fact]
        public void ClockIsSetOnTheStandInAndReadBack()
        {
            goOnlineRemote();
            DateTime time = new DateTime(2020, 1, 2, 3, 4, 5);
            // The clock frame is tag 0x4B with the seconds since 1970 as eight hex digits.
            // 2020-01-02 03:04:05 is 1577934245 seconds, so "{4b005E0D5DA5}" is sent. The DateTime
            // has no kind set, so no time zone shift applies.
            PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(0x4B, ((UInt32)(time - new DateTime(1970, 1, 1)).TotalSeconds).ToString("X8")));
            Assert.True(standIn.WaitFor("clock set to 2020-01-02 03:04:05"), standIn.ToString());

            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
            Assert.InRange(PRiMAtoolHelpers.deviceProperties.panelRtc, time, time.AddMinutes(1));
        }

        [Fact]
        public void ResetsOfUserCodesAndOfFactoryDefaultsRestoreTheTemplateValues()
        {
            goOnlineRemote("--set", "ENTRY_DELAY=2D", "--set", "CODE_USER_1=5678");

            Assert.Equal("none", run(PrimaToolState.ResetFactoryUsercodes));
            Assert.True(standIn.WaitFor("user codes reset: 1 settings"), standIn.ToString());
            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
            Assert.Equal("1111", value("CODE_USER_1"));
            Assert.Equal("2D", value("ENTRY_DELAY"));

            Assert.Equal("none", run(PrimaToolState.ResetFactoryDefaults));
            Assert.True(standIn.WaitFor("reset to factory defaults"));
            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
            Assert.Equal("1E", value("ENTRY_DELAY"));
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
        }

        [Fact]
        public void RestartEndsTheSessionAndRemoteDisconnectGoesOffline()
        {
            goOnlineRemote();
            PRiMAtoolHelpers.panelWrite("{3b000010}");
            Assert.True(standIn.WaitFor("restart: session ended"), standIn.ToString());
            Assert.True(Wait.Until(() => seen.Count("Incoming") == 2), standIn.ToString());

            PRiMAtoolHelpers.ServerRestart = true;
            Assert.True(Wait.Until(() => seen.Count("Incoming") == 3), standIn.ToString());

            PRiMAtoolHelpers.performRemoteDisconnect();
            Assert.True(standIn.WaitFor("restart: session ended", 2));
            Assert.Equal(PrimaToolState.Offline, PRiMAtoolHelpers.primaToolProperties.State);
            Assert.Equal(1, seen.Count("Gui:GUI_EVENT_GUI_COM_CLOSE"));
        }

        [Fact]
        public void PartialTransfersMoveOnlyTheMarkedSettingsInOrder()
        {
            goOnlineRemote("--set", "ENTRY_DELAY=2D");
            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
            int entryDelay = PRiMAtoolHelpers.findTLVbyName("ENTRY_DELAY", PRiMAtoolHelpers.tlv);
            PRiMAtoolHelpers.tlv[entryDelay].fieldvalue = "00";
            // TLV_not_yet_comm marks a setting for a partial transfer, and the local 00 must be
            // replaced by the panel's 2D.
            PRiMAtoolHelpers.tlv[entryDelay].actionFlag = TLVActionFlag.TLV_not_yet_comm;

            int before = seen.Count("Worker:");
            // The dump of group 0x30 sends one setting, ENTRY_DELAY, and both tlv and tlvcopy take
            // its value.
            PRiMAtoolHelpers.requestTlvDump(0x30);
            Assert.Equal("DOWNLOAD_COMPLETED", finished(PRiMAtoolHelpers.downloadPanelBW, before));
            Assert.True(standIn.WaitFor("dump 30: 1 settings sent"), standIn.ToString());
            Assert.Equal("2D", value("ENTRY_DELAY"));
            Assert.Equal("2D", PRiMAtoolHelpers.tlvcopy[entryDelay]);

            before = seen.Count("Worker:");
            // Entry 50 is reported before the worker's completion report.
            PRiMAtoolHelpers.requestDownloadTlv(50);
            Assert.Equal("DOWNLOAD_COMPLETED", finished(PRiMAtoolHelpers.downloadPanelBW, before));
            List<string> entries = seen.Entries;
            Assert.True(entries.LastIndexOf("Entry:50=2D") < entries.LastIndexOf("Worker:DOWNLOAD_COMPLETED"));

            bool? result = null;
            // A partial upload reports success as a bool in the worker's result. The handler is
            // removed in finally because the worker is static.
            System.ComponentModel.RunWorkerCompletedEventHandler completed = (s, e) => result = (bool)e.Result;
            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted += completed;
            try
            {
                PRiMAtoolHelpers.tlv[0].fieldvalue = "Hall";
                PRiMAtoolHelpers.tlv[0].actionFlag = TLVActionFlag.TLV_not_yet_comm;
                PRiMAtoolHelpers.runPartialUpload();
                Assert.True(Wait.Until(() => result.HasValue));
            }
            finally
            {
                PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted -= completed;
            }
            Assert.True(result.Value);
            Assert.Equal(1, standIn.Count("write "));
            Assert.Equal(1, standIn.Count("write ZONE_NAME_Z1 = Hall"));
            Assert.Equal(0, seen.Count("Exec:"));
        }

        [Fact]
        public void DiagnosticsSendsReachTheStandInAndRepeat()
        {
            // The advanced mode setting is app-wide; it is saved here and put back after the
            // window closes.
            object advancedMode = settings["PRiMAtoolAdvancedMode"];
            quietStart();
            settings["PRiMAtoolAdvancedMode"] = true;
            using (PRiMAtoolMainWindow window = new PRiMAtoolMainWindow())
            {
                window.Show();
                Assert.True(onlineRemote(window, out standIn), standIn.ToString());
                control<TabControl>(window, "tabControlMainTabs").SelectedTab = control<TabPage>(window, "diagnostics");
                control<TextBox>(window, "textBoxCommand").Text = "{RFCW0}";
                click(window, "buttonDiagSend");
                Assert.True(Wait.Pumping(() => seen.Count("Exec:-1=0100000000000000") == 1), standIn.ToString());
                Assert.Equal(2, control<RichTextBox>(window, "rtfTerminal").Text.Split(new[] { "{RFCW0}" }, StringSplitOptions.None).Length);
            }
            settings["PRiMAtoolAdvancedMode"] = advancedMode;
            // Sending still works after the window is gone, and CONSOLE_ON gets the same reply,
            // the second Exec.
            PRiMAtoolHelpers.panelWrite("{CONSOLE_ON}");
            Assert.True(standIn.WaitFor("command RFCW0"), standIn.ToString());
            Assert.True(standIn.WaitFor("command CONSOLE_ON"));
            Assert.True(Wait.Until(() => seen.Count("Exec:-1=0100000000000000") == 2));
            Assert.True(seen.Count("Log:Outgoing:{RFCW0}") > 0);

            PRiMAtoolHelpers.sendPeriodicPeriod = 1;
            PRiMAtoolHelpers.sendPeriodicChars = true;
            Assert.True(standIn.WaitFor("command CONSOLE_ON", 3), standIn.ToString());
        }

        [Fact]
        public void PanelOfAnotherModelSwitchesTheTemplateAndAForcedUploadCanBeDeclined()
        {
            goOnlineRemote("--set", "ENTRY_DELAY=2D");
            // This sets a template of another model with an empty table. The handler below plays
            // the main window and loads the panel's template and table on the first form update.
            DeviceProperties.PanelVersion other = new DeviceProperties.PanelVersion { panelType = PanelType.PRiMA64_GEN2, Featureset = 9 };
            PRiMAtoolHelpers.primaToolProperties.templateVersion = other;
            PRiMAtoolHelpers.tlv = new PRiMAtoolHelpers.TLV[0];
            EventHandler mainWindow = (s, e) =>
            {
                GuiEventType type = ((PRiMAtoolHelpers.GuiEventArgs)e).guiEventType;
                if (type == GuiEventType.GUI_EVENT_UPDATE_FORMS && PRiMAtoolHelpers.primaToolProperties.templateVersion == other)
                {
                    PRiMAtoolHelpers.primaToolProperties.templateVersion = PRiMAtoolHelpers.getTemplateVersionForPanelVersion(PRiMAtoolHelpers.deviceProperties.Version);
                    PRiMAtoolHelpers.tlv = StandIn.Table();
                }
                if (type == GuiEventType.GUI_EVENT_FORCE_DIFFVER_UPLOAD)
                {
                    PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
                }
            };
            PRiMAtoolHelpers.GuiEvent += mainWindow;
            try
            {
                Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
                Assert.Equal("2D", value("ENTRY_DELAY"));
                // There are two form updates: one for the template switch and one for the
                // download.
                Assert.Equal(2, seen.Count("Gui:GUI_EVENT_UPDATE_FORMS"));

                PRiMAtoolHelpers.primaToolProperties.templateVersion = other;
                // The forced upload for a different template is declined by going back to
                // OnlineIdle, so nothing is written.
                Assert.Equal("none", run(PrimaToolState.UploadAttempt));
            }
            finally
            {
                PRiMAtoolHelpers.GuiEvent -= mainWindow;
            }
            Assert.Equal(1, seen.Count("Gui:GUI_EVENT_FORCE_DIFFVER_UPLOAD"));
            Assert.Equal(0, standIn.Count("write "));
        }
    }
}
