using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PRiMAtool.Properties;
using Xunit;
using static PRiMAtool.Tests.TestUi;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// A replacement of stubs/ (CloudRelay, SupportConsole, UpdateServer) run for one test, on a
    /// free port of 127.0.0.1; keeps what it prints.
    /// </summary>
    sealed class Replacement : StubProcess
    {
        /// <summary>
        /// Host and port as handed to the stub after --listen. Tests connect to it and look for it
        /// in the stub's output.
        /// </summary>
        public readonly string Address;

        /// <summary>
        /// FreePort chooses the port. Extra arguments in `more` are appended directly after the
        /// address, so they must begin with a space (" --root DIR").
        /// </summary>
        public Replacement(string name, string more = "") : this(name, "127.0.0.1:" + FreePort(), more)
        {
        }

        Replacement(string name, string address, string more) : base(name, "--listen " + address + more)
        {
            Address = address;
            // The stub counts as started once its output mentions the address. SupportConsole and
            // UpdateServer print it right after their listener starts, so connecting before this
            // could find no listener.
            Assert.True(Wait.Until(() => Count(Address) > 0), name + " did not start");
        }
    }

    /// <summary>
    /// The cloud connection, app binding, troubleshoot assistant and update check against the
    /// replacements in stubs/ and the panel stand-in registered with the cloud relay.
    /// </summary>
    [Collection("PRiMAtoolHelpers static state")]
    public class CloudTests : IDisposable
    {
        /// <summary>
        /// In the first test this code is typed in its dashed form "CLD-234-567". "CLD-234-999" is
        /// the wrong one.
        /// </summary>
        const string Pairing = "CLD234567";
        const string template = "<TEMPLATE>\n"
            + "<TLV><Code>1</Code><tlvName>ZONE_NAME_Z1</tlvName><defaultVal>Zone 1</defaultVal><dataType>TDT_STR</dataType><PRiMAtoolForm>MAIN</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "<TLV><Code>50</Code><tlvName>ENTRY_DELAY</tlvName><defaultVal>30</defaultVal><dataType>TDT_VALUE</dataType><PRiMAtoolForm>MAIN</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "<TLV><Code>87</Code><tlvName>CLOUD_ACCESS_KEY</tlvName><defaultVal>0</defaultVal><dataType>TDT_VALUE32</dataType><PRiMAtoolForm>READONLY</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "<TLV><Code>88</Code><tlvName>CLOUD_ACCESS_KEY_2</tlvName><defaultVal>0</defaultVal><dataType>TDT_VALUE32</dataType><PRiMAtoolForm>READONLY</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "<TLV><Code>162</Code><tlvName>APP_BINDING_CODE</tlvName><defaultVal></defaultVal><dataType>TDT_STR</dataType><PRiMAtoolForm>NONE</PRiMAtoolForm><menuDef></menuDef></TLV>\n"
            + "</TEMPLATE>\n";

        readonly PRiMAtoolHelpers helpers = new PRiMAtoolHelpers();
        readonly Recorder seen;
        readonly List<IDisposable> started = new List<IDisposable>();
        /// <summary>
        /// One folder per test process, so runs in separate processes do not overwrite each other's
        /// template.
        /// </summary>
        readonly string templates = Path.Combine(Path.GetTempPath(), "primatool-cloud-" + Process.GetCurrentProcess().Id);

        public CloudTests()
        {
            HelpersTests.useTable(
                tlv(1, "ZONE_NAME_Z1", "Zone 1", PRiMAtoolForm.MAIN, TLVCommStatus.TLV_standard, TLVActionFlag.TLV_not_yet_comm),
                tlv(50, "ENTRY_DELAY", "1E", PRiMAtoolForm.MAIN, TLVCommStatus.TLV_standard, TLVActionFlag.TLV_not_yet_comm),
                tlv(87, "CLOUD_ACCESS_KEY", "00000000", PRiMAtoolForm.READ_ONLY_TLV, TLVCommStatus.TLV_readonly, TLVActionFlag.TLV_not_yet_comm),
                tlv(88, "CLOUD_ACCESS_KEY_2", "00000000", PRiMAtoolForm.READ_ONLY_TLV, TLVCommStatus.TLV_readonly, TLVActionFlag.TLV_not_yet_comm),
                tlv(162, "APP_BINDING_CODE", "", PRiMAtoolForm.NONE, TLVCommStatus.TLV_direct, TLVActionFlag.TLV_ignored));
            // This is the same code typed into the dialog in goOnline and passed to BindViaCloud
            // as the right one.
            PRiMAtoolHelpers.deviceProperties = new DeviceProperties { InstallerCode = StandIn.Code };
            PRiMAtoolHelpers.primaToolProperties = new PRiMAtoolHelpers.PRiMAtoolProperties { connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.RemoteCloud };
            Directory.CreateDirectory(templates);
            File.WriteAllText(Path.Combine(templates, "P16G2_20001_en.xml"), template);
            seen = new Recorder();
        }

        public void Dispose()
        {
            // Teardown order: stop recording, close the RC link, then stop the processes newest
            // first (the panel before the relay it is registered with). Then drop changed settings
            // and the UI context, because the PRiMAtoolHelpers state is static and shared by the
            // collection.
            seen.Dispose();
            PRiMAtoolHelpers.RCdeInit();
            started.Reverse();
            started.ForEach(p => p.Dispose());
            settings.Reload();
            typeof(PRiMAtoolHelpers).GetField("uiContext", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        static PRiMAtoolHelpers.TLV tlv(int tag, string name, string value, PRiMAtoolForm form, TLVCommStatus commStatus, TLVActionFlag actionFlag)
        {
            return new PRiMAtoolHelpers.TLV { tField = tag, tEnum = name, fieldvalue = value, primatoolform = form, commStatus = commStatus, actionFlag = actionFlag };
        }

        T start<T>(T process) where T : IDisposable
        {
            // Everything passed through here is disposed by Dispose in reverse order.
            started.Add(process);
            return process;
        }

        /// <summary>
        /// A cloud relay and the panel stand-in registered with it, with the program's settings
        /// pointing at the relay and the RC link started.
        /// </summary>
        Replacement startCloud(out StandIn panel)
        {
            Replacement relay = start(new Replacement("CloudRelay"));
            settings["CloudServer"] = relay.Address;
            PRiMAtoolHelpers.primaToolProperties.rcInitStatus = PRiMAtoolHelpers.RCinit();
            // RCinit must return 0 here, or no cloud session can be opened later.
            Assert.Equal(0, PRiMAtoolHelpers.primaToolProperties.rcInitStatus);
            // The panel starts only after the relay is listening, because with --cloud it dials
            // the relay.
            panel = start(new StandIn("--cloud " + relay.Address, "--pairing", Pairing, "--templates", templates));
            Assert.True(panel.WaitFor("registered with the cloud"), panel.ToString());
            return relay;
        }

        /// <summary>
        /// What the main window's goOnline does for the Cloud type: PairingRemoteDownloading, and
        /// on OK openCloudCommunication; waits for the handshake.
        /// </summary>
        DialogResult goOnline(Action<Form> enter)
        {
            // The handler is registered before ShowDialog, because ShowDialog blocks until the
            // dialog closes.
            whenShown(f => f is PairingRemoteDownloading, d =>
            {
                control<TextBoxBase>(d, "textBoxInstCode").Text = StandIn.Code;
                enter(d);
                click(d, "buttonOK");
            });
            DialogResult result = new PairingRemoteDownloading().ShowDialog();
            if (result == DialogResult.OK)
            {
                // The count is taken first so that an AUTH_OK from an earlier session in the same
                // test does not satisfy the wait.
                int before = seen.Count("Gui:GUI_EVENT_COMM_AUTH_OK");
                helpers.openCloudCommunication();
                Assert.True(Wait.Until(() => seen.Count("Gui:GUI_EVENT_COMM_AUTH_OK") > before), seen.ToString());
            }
            return result;
        }

        string run(PrimaToolState state)
        {
            int before = seen.Count("Worker:");
            PRiMAtoolHelpers.primaToolProperties.State = state;
            PRiMAtoolHelpers.checkPanelResponding();
            // Messages are pumped while waiting, for up to 60 s.
            Assert.True(Wait.Pumping(() => seen.Count("Worker:") > before, 60000), seen.ToString());
            // The text after "Worker:" (7 characters): "Worker:DOWNLOAD_COMPLETED" gives
            // "DOWNLOAD_COMPLETED".
            return seen.Entries.FindLast(s => s.StartsWith("Worker:")).Substring(7);
        }

        static string value(int tag)
        {
            return PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(tag, PRiMAtoolHelpers.tlv)].fieldvalue;
        }

        [Fact]
        public void CloudPairsWithTheCodeDownloadsUploadsAndConnectsAgainWithTheStoredKey()
        {
            StandIn panel;
            Replacement relay = startCloud(out panel);

            Assert.Equal(DialogResult.OK, goOnline(d =>
            {
                control<TextBoxBase>(d, "textBoxPairingCodePrompt").Text = "CLD-234-999";
                // The wrong code makes the tool show the not-responding box. Once it is closed and
                // OK is enabled again, the right code is entered.
                whenShown(f => f.Text == Resources.PanelNotRespondingTitle, box =>
                {
                    box.Close();
                    when(() => control<Button>(d, "buttonOK").Enabled, () =>
                    {
                        control<TextBoxBase>(d, "textBoxPairingCodePrompt").Text = "CLD-234-567";
                        click(d, "buttonOK");
                    });
                });
            }));
            // The single wrong code is expected to produce three refusals at the relay.
            Assert.Equal(3, relay.Count("request refused: wrong pairing code"));
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
            Assert.Equal("0A:1B:2C:3D", PRiMAtoolHelpers.deviceProperties.Version.UID);

            PRiMAtoolHelpers.primaToolProperties.templateVersion = PRiMAtoolHelpers.getTemplateVersionForPanelVersion(PRiMAtoolHelpers.deviceProperties.Version);
            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
            // The 16 hex digits of the key the panel printed must be tags 87 and 88 concatenated,
            // each a TDT_VALUE32 of eight digits.
            string key = Regex.Match(panel.ToString(), "key ([0-9A-F]{16})").Groups[1].Value;
            Assert.Equal(key, value(87) + value(88));

            PRiMAtoolHelpers.TLV delay = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(50, PRiMAtoolHelpers.tlv)];
            delay.fieldvalue = "3C";
            delay.valChangedDB = true;
            Assert.Equal("UPLOAD_COMPLETED", run(PrimaToolState.DeltaUploadAttempt));
            Assert.True(panel.WaitFor("write ENTRY_DELAY = 3C"), panel.ToString());

            helpers.closeCloudCommunication();
            Assert.Equal(PrimaToolState.Offline, PRiMAtoolHelpers.primaToolProperties.State);
            // The panel registers a second time after the tool closes the session.
            Assert.True(panel.WaitFor("registered with the cloud", 2), panel.ToString());

            Assert.Equal(DialogResult.OK, goOnline(d => control<CheckBox>(d, "checkBoxConnectWithKey").Checked = true));
            // The session opened with the stored key is the relay's second one.
            Assert.Equal(2, relay.Count("session opened"));
            // The local value is put back to "1E", so reading 3C afterwards proves the panel kept
            // the uploaded value.
            delay.fieldvalue = "1E";
            Assert.Equal("DOWNLOAD_COMPLETED", run(PrimaToolState.DownloadAttempt));
            Assert.Equal("3C", value(50));
        }

        [Fact]
        public void RelayRefusesAWrongKeyAndThePanelAWrongInstallerCode()
        {
            StandIn panel;
            Replacement relay = startCloud(out panel);

            Assert.Equal(0, PRiMAtoolHelpers.ConnectToCloud("0123456789ABCDEF", StandIn.Code, 0x0A1B2C3D));
            Assert.True(Wait.Until(() => seen.Count("Log:Warning:Cloud: refused") == 1), seen.ToString());
            Assert.Equal(1, relay.Count("wrong key"));
            Assert.Equal(0, PRiMAtoolHelpers.BindViaCloud(Pairing, "4321"));
            Assert.True(Wait.Until(() => relay.Count("wrong installer code") == 1), relay.ToString());
            Assert.True(panel.WaitFor("wrong installer code 4321 refused"));
            Assert.True(Wait.Until(() => seen.Count("Log:Warning:Cloud: refused") == 2), seen.ToString());
            // Neither attempt succeeded, so no cloud status may have been shown.
            Assert.Equal(0, seen.Count("Gui:GUI_EVENT_SIMPLE_STATUS"));

            relay.Dispose();
            // With the relay gone, binding fails with a negative result.
            Assert.True(PRiMAtoolHelpers.BindViaCloud(Pairing, StandIn.Code) < 0);
        }

        [Fact]
        public void CloudSessionEndsWhenThePanelRestarts()
        {
            StandIn panel;
            startCloud(out panel);
            Assert.Equal(0, PRiMAtoolHelpers.BindViaCloud(Pairing, StandIn.Code));
            Assert.True(Wait.Until(() => seen.Count("Gui:GUI_EVENT_SIMPLE_STATUS:" + Resources.LabelCloud) == 1), seen.ToString());
            helpers.openCloudCommunication();
            Assert.True(Wait.Until(() => seen.Count("Gui:GUI_EVENT_COMM_AUTH_OK") == 1), seen.ToString());

            PRiMAtoolHelpers.performRemoteDisconnect();
            Assert.True(panel.WaitFor("restart: session ended"), panel.ToString());
            Assert.Equal(PrimaToolState.Offline, PRiMAtoolHelpers.primaToolProperties.State);
            Assert.Equal(1, seen.Count("Gui:GUI_EVENT_GUI_COM_CLOSE"));
        }

        /// <summary>
        /// Opens AppBindCloud, asks for a code and hands the dialog to check once a reply showed.
        /// </summary>
        void bindApp(Func<Form, bool> replied, Action<Form> check)
        {
            // The handler is registered before ShowDialog, because ShowDialog blocks. Closing the
            // dialog after check ends it.
            whenShown(f => f is AppBindCloud, d =>
            {
                click(d, "buttonBindNew");
                when(() => replied(d), () =>
                {
                    check(d);
                    d.Close();
                });
            });
            new AppBindCloud().ShowDialog();
        }

        [Fact]
        public void AppBindingShowsTheCodeThePanelMade()
        {
            StandIn panel;
            startCloud(out panel);
            Assert.Equal(DialogResult.OK, goOnline(d => control<TextBoxBase>(d, "textBoxPairingCodePrompt").Text = Pairing));

            string shownCode = null;
            // The test waits for the "XXX - XXX - XXX" form before reading the text box.
            bindApp(d => Regex.IsMatch(control<TextBox>(d, "textBox_HWID").Text, "^\\w{3} - \\w{3} - \\w{3}$"), d => shownCode = control<TextBox>(d, "textBox_HWID").Text);
            string made = Regex.Match(panel.ToString(), "app binding code (\\w{9})").Groups[1].Value;
            // The panel's nine characters are shown in groups of three: "123456789" as "123 - 456
            // - 789".
            Assert.Equal(made.Substring(0, 3) + " - " + made.Substring(3, 3) + " - " + made.Substring(6, 3), shownCode);
        }

        [Fact]
        public void AppBindingRefusedByAPanelOffTheCloudShowsTheFailure()
        {
            PRiMAtoolHelpers.primaToolProperties.connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote;
            PRiMAtoolHelpers.primaToolProperties.NetworkPort = StubProcess.FreePort();
            helpers.openNetworkServer();
            StandIn panel = start(new StandIn("--tcp 127.0.0.1:" + PRiMAtoolHelpers.primaToolProperties.NetworkPort, "--templates", templates));
            Assert.True(Wait.Until(() => seen.Count("Gui:GUI_EVENT_COMM_AUTH_OK") == 1), seen.ToString());

            string failure = null;
            bindApp(d => shown(f => f.Text == Resources.CloudConnFailedTitle) != null, d =>
            {
                Form box = shown(f => f.Text == Resources.CloudConnFailedTitle);
                failure = box.Text;
                box.Close();
            });
            Assert.Equal(Resources.CloudConnFailedTitle, failure);
            Assert.Equal(1, panel.Count("app binding refused: not on the cloud"));
        }

        [Fact]
        public void TroubleshootConsoleReceivesTheQueuedLinesAndADownConsoleFails()
        {
            Replacement console = start(new Replacement("SupportConsole"));
            // These start opposite to what the asserts expect, so the asserts fail if the handlers
            // never ran.
            bool buttonEnabledWhileRunning = true;
            bool idleAfterLog = false;
            settings["SupportConsoleServer"] = console.Address;
            whenShown(f => f is TroubleshootAssistant, d =>
            {
                click(d, "buttonRemoteConsole");
                when(() => seen.Count("ConsoleRunOk") > 0, () =>
                {
                    buttonEnabledWhileRunning = control<Button>(d, "buttonRemoteConsole").Enabled;
                    // The console shows each line the tool sends, with its direction and a tab
                    // before it.
                    PRiMAtoolHelpers.panelWrite("{IDN?}");
                    when(() => console.Count("Outgoing\t{IDN?}") > 0, () =>
                    {
                        click(d, "buttonCreateLog");
                        idleAfterLog = Wait.Pumping(() => control<Button>(d, "buttonRemoteConsole").Enabled && !control<PictureBox>(d, "pictureBoxSpinner").Visible);
                        d.Close();
                    });
                });
            });
            new TroubleshootAssistant().ShowDialog();
            Assert.False(buttonEnabledWhileRunning);
            Assert.True(idleAfterLog);
            // The tool reports itself as 2.0.0.0. The update test relies on the same version.
            Assert.Equal(1, console.Count("PRiMAtool 2.0.0.0"));
            Assert.True(Wait.Until(() => console.Count("ended") == 1), console.ToString());
            Assert.False(PRiMAtoolHelpers.primaToolProperties.assistanceRemoteConsoleActive);

            // Nothing listens on this free port, so starting the console must fail.
            settings["SupportConsoleServer"] = "127.0.0.1:" + StubProcess.FreePort();
            whenShown(f => f is TroubleshootAssistant, d =>
            {
                click(d, "buttonRemoteConsole");
                when(() => seen.Count("ConsoleRunFailed") > 0, () => d.Close());
            });
            new TroubleshootAssistant().ShowDialog();
            // seen is never reset, so these counts cover both dialogs.
            Assert.Equal(1, seen.Count("ConsoleRunOk"));
            Assert.Equal(2, seen.Count("ConsoleRunFailed"));
        }

        /// <summary>
        /// The menu's check (notifyNoUpdates true); returns the title of the box it showed.
        /// </summary>
        static string checkUpdates()
        {
            string title = null;
            whenShown(f => f.Text == Resources.PRiMAtoolUpdateAvailTitle || f.Text == Resources.UpdatesNotAvailableTitle, box =>
            {
                title = box.Text;
                box.Close();
            });
            // The check is a private nested type, reached by reflection. The static method is
            // invoked with true, so a box shows even when no update exists.
            Type check = typeof(PRiMAtoolMainWindow).GetNestedType("OnlineCheckUpdates", BindingFlags.NonPublic);
            check.GetMethod("checkUpdates").Invoke(null, new object[] { true });
            return title;
        }

        [Fact]
        public void UpdateCheckTellsOfANewerVersionAndOfNone()
        {
            string root = Path.Combine(templates, "www");
            Directory.CreateDirectory(Path.Combine(root, "PRiMAtool"));
            string versionFile = Path.Combine(root, "PRiMAtool", "PRiMAtoolVersion.txt");
            File.WriteAllText(versionFile, "x;2.1.0.0;Pairing with the stored key");
            // `more` starts with a space because Replacement appends it directly after the
            // address.
            Replacement server = start(new Replacement("UpdateServer", " --root " + root));
            settings["UpdateCheckUrl"] = "http://" + server.Address + "/PRiMAtool/PRiMAtoolVersion.txt";

            Assert.Equal(Resources.PRiMAtoolUpdateAvailTitle, checkUpdates());
            File.WriteAllText(versionFile, "x;2.0.0.0;Nothing new");
            Assert.Equal(Resources.UpdatesNotAvailableTitle, checkUpdates());
            // Both checks must have fetched the file successfully.
            Assert.Equal(2, server.Count("GET /PRiMAtool/PRiMAtoolVersion.txt 200"));
        }
    }
}
