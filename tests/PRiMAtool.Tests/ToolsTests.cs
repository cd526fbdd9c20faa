using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRiMAtool.Properties;
using Xunit;
using static PRiMAtool.Tests.TestUi;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// The tools windows (event log, online view, firmware update) opened from the main window's
    /// menus, against the panel stand-in on a serial line. Message boxes and dialogs are answered
    /// from a timer, as a user would.
    /// </summary>
    [Collection("PRiMAtoolHelpers static state")]
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in this class; files written here are overwritten from run to run.
        /// </summary>
        static readonly string folder = Path.Combine(Path.GetTempPath(), "PRiMAtoolToolsTests");
        PtyPair pty;
        StandIn standIn;
        PRiMAtoolMainWindow window;
        string filter;

        public ToolsTests()
        {
            // Relative paths used by the program resolve against the test assembly's folder.
            // CodeBase is a URI, so LocalPath turns it into a path.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(new Uri(typeof(ToolsTests).Assembly.CodeBase).LocalPath));
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // PRiMAtoolHelpers state is static and outlives each test, so it is reset here. The
            // event log is cleared for the same reason.
            window?.Dispose();
            PRiMAtoolHelpers.RCdeInit();
            standIn?.Dispose();
            pty?.Dispose();
            PRiMAtoolHelpers.eventLog.Clear();
        }

        /// <summary>
        /// The program started with the stand-in's serial line as its COM port, then Online; the
        /// installer code is the one the installer would type at the prompt. The handshake ends
        /// with the panel clock.
        /// </summary>
        void goOnline(params string[] standInArgs)
        {
            pty = new PtyPair();
            standIn = new StandIn("--serial " + pty.B, standInArgs);
            Assert.True(standIn.WaitFor("listening on"), standIn.ToString());
            quietStart();
            settings["PRiMAtoolDataPath"] = folder;
            settings["defaultDevice"] = "";
            settings["SelectedCOMportName"] = pty.A;
            window = new PRiMAtoolMainWindow();
            window.Show();
            Application.DoEvents();
            PRiMAtoolHelpers.deviceProperties.InstallerCode = StandIn.Code;
            // Reset to year 1, so the wait below passes only when this handshake sets the clock,
            // not a value left by an earlier test.
            PRiMAtoolHelpers.deviceProperties.panelRtc = default(DateTime);
            item(window, "openCOMPortActionMenuItem").PerformClick();
            Assert.True(Wait.Pumping(() => PRiMAtoolHelpers.deviceProperties.panelRtc.Year > 2000), standIn.ToString());
        }

        /// <summary>
        /// Types the file name into Mono's file dialog once it is shown, then OK.
        /// </summary>
        static void whenFileDialogShown(FileDialog dialog, string fileName)
        {
            // Reads private fields of Mono's FileDialog by name; if any of those names change,
            // this throws.
            Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            whenShown(f => f == part("form"), f =>
            {
                ((ComboBox)part("fileNameComboBox")).Text = fileName;
                ((Button)part("openSaveButton")).PerformClick();
            });
        }

        /// <summary>
        /// Reads the log on a worker, as the event log window does, while the window's thread runs.
        /// </summary>
        static bool? readEventLog()
        {
            // The read blocks, so it runs off the UI thread while this thread pumps messages for
            // the windows.
            System.Threading.Tasks.Task<bool?> reading = System.Threading.Tasks.Task.Run(() => PRiMAtoolHelpers.readEventLog());
            Assert.True(Wait.Pumping(() => reading.IsCompleted));
            return reading.Result;
        }

        static string[] column(DataGridView grid, int index)
        {
            // Each cell value must be a string or null; any other type throws here.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[index].Value).ToArray();
        }

        [Fact]
        public void EventLogIsReadShownExportedAndSavedWithTheConfiguration()
        {
            goOnline("--event", "Door opened", "--arm", "away");
            item(window, "eventLogMenuItem").PerformClick();
            EventLog log = Application.OpenForms.OfType<EventLog>().Single();
            string asked = null;
            string done = null;
            // The first modal box is the download question. The watcher for the completion box is
            // registered only after that, and it excludes the first box, so the two are never
            // confused.
            whenShown(f => f.Modal, box =>
            {
                asked = boxText(box);
                box.DialogResult = DialogResult.Yes;
                whenShown(f => f.Modal && f != box, end =>
                {
                    done = boxText(end);
                    end.Close();
                });
            });
            click(log, "buttonRead");
            Assert.True(Wait.Pumping(() => done != null), standIn.ToString());

            Assert.Equal(Resources.DownloadEventsBody, asked);
            Assert.Equal(Resources.LogReadCompleteBody, done);
            string[] events = { "Installer session started", "Installer session started", "Armed away", "Door opened", Resources.LogEndOfEventLog };
            DataGridView grid = control<DataGridView>(log, "eventLogGridView");
            Assert.Equal(events, column(grid, 1));
            Assert.Equal("EMPTY", column(grid, 2)[0]);
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
            Assert.True(standIn.WaitFor("mandatory log sent to its end"));

            string csv = Path.Combine(folder, "events.csv");
            // Removes a file left by an earlier run, so only this export can satisfy the read
            // below. Deleting a missing file does not throw.
            File.Delete(csv);
            // Export uses the main window's save dialog, not one on the log window.
            whenFileDialogShown((SaveFileDialog)typeof(PRiMAtoolMainWindow).GetField("saveFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window), csv);
            whenShown(f => f.Text == Resources.EventsExportSuccessTitle, box => box.Close());
            click(log, "buttonExport");
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(string.Join(",", Resources.CsvTitleTimeStamp, Resources.CsvTitleDescr, Resources.CsvTitleS1status, Resources.CsvTitleS2status, Resources.CsvTitleSMSstatus, Resources.CsvTitleVoiceStatus), lines[0]);
            // The second CSV column holds the descriptions, in the same order as the grid.
            Assert.Equal(events, lines.Skip(1).Select(l => l.Split(',')[1]));

            string file = Path.Combine(folder, "site.xml");
            PRiMAtoolHelpers.workFile.Name = file;
            PRiMAtoolHelpers.workFile.ShortName = "site.xml";
            item(window, "saveToolStripMenuItem").PerformClick();
            // The log is saved beside the configuration, under the same name with a .log
            // extension.
            Assert.Contains("\tDoor opened", File.ReadAllText(Path.ChangeExtension(file, ".log")));
            log.Close();

            // Offline, the window shows the log loaded with the configuration.
            item(window, "closeCOMPortActionMenuItem").PerformClick();
            // Cleared, so the grid below can only show what loading the file reads back.
            PRiMAtoolHelpers.eventLog.Clear();
            typeof(PRiMAtoolMainWindow).GetMethod("loadPanelConfigFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { false });
            item(window, "toolStripEventLog").PerformClick();
            log = Application.OpenForms.OfType<EventLog>().Single();
            Assert.Equal(events, column(control<DataGridView>(log, "eventLogGridView"), 1));
            log.Close();
        }

        /// <summary>
        /// Mandatory events that the log lost come after a gap marker; the log's capacity bounds
        /// what is asked for.
        /// </summary>
        [Fact]
        public void MandatoryEventsTheLogLostFollowAGap()
        {
            // With a log size of 2, the full log gives the two session entries. The gap marker and
            // "Armed stay" follow, and "Door opened" does not appear.
            goOnline("--arm", "stay", "--event", "Door opened", "--log-size", "2");
            Assert.True(readEventLog());
            Assert.Equal(new[] { "Installer session started", "Installer session started", Resources.LogDiscontinuity, "Armed stay", Resources.LogEndOfEventLog },
                PRiMAtoolHelpers.eventLog.Select(e => e.eventDescr));

            // Limits the next read to one full-log entry with no mandatory part, so neither the
            // gap marker nor "Armed stay" appears.
            PRiMAtoolHelpers.deviceProperties.FullLogCount = 1;
            PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = 0;
            Assert.True(readEventLog());
            Assert.Equal(new[] { "Installer session started", Resources.LogEndOfEventLog }, PRiMAtoolHelpers.eventLog.Select(e => e.eventDescr));
        }

        /// <summary>
        /// A model without a log size of its own reads its log and its mandatory log to the
        /// panel's end markers, also after a configuration of a model with sizes.
        /// </summary>
        [Fact]
        public void LogOfAModelWithoutASizeIsReadToItsEnd()
        {
            // Uses the real templates. The two model switches leave a model with log sizes
            // configured before the GSM8G2 log is read.
            goOnline("--templates", Path.Combine(StandIn.Root(), "src/PRiMAtool/Templates"), "--model", "GSM8G2", "--event", "Door opened", "--arm", "away");
            foreach (string model in new[] { "pRiMA6ToolStripMenuItem", "Gsm8ToolStripMenuItem" })
            {
                // Each model click asks its own confirmation, so a watcher is registered before
                // every click.
                whenShown(f => f.Text == Resources.NewFileConfirmTitle, box => box.DialogResult = DialogResult.Yes);
                item(window, model).PerformClick();
            }
            Assert.True(readEventLog());
            Assert.Equal(new[] { "Installer session started", "Installer session started", "Armed away", "Door opened", Resources.LogEndOfEventLog },
                PRiMAtoolHelpers.eventLog.Select(e => e.eventDescr));
            Assert.True(standIn.WaitFor("mandatory log sent to its end"), standIn.ToString());
        }

        [Fact]
        public void OnlineViewShowsTheArmedStateAndAViolatedZone()
        {
            goOnline("--arm", "away", "--violate", "1");
            FieldInfo guiEvent = typeof(PRiMAtoolHelpers).GetField("GuiEvent", BindingFlags.NonPublic | BindingFlags.Static);
            // The view's GuiEvent handlers are counted so the check after Close proves the view
            // removed every handler it added.
            int handlers = ((Delegate)guiEvent.GetValue(null)).GetInvocationList().Length;
            item(window, "toolStripOnlineView").PerformClick();
            OnlineView view = Application.OpenForms.OfType<OnlineView>().Single();
            Assert.Equal(PrimaToolState.OnLineView, PRiMAtoolHelpers.primaToolProperties.State);
            Label state = control<Label>(view, "labelPanelStatus");
            ListView zones = control<ListView>(view, "zonesListView");
            Assert.True(Wait.Pumping(() => state.Text == Resources.SA_AWAY_ARM_Text && zones.Items.Count == 1), standIn.ToString());
            Assert.Equal("zone_viol", zones.Items[0].ImageKey);
            Assert.Equal("Z1 Zone 1", zones.Items[0].Text);

            view.Close();
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
            Assert.Equal(handlers, ((Delegate)guiEvent.GetValue(null)).GetInvocationList().Length);
        }

        /// <summary>
        /// An image file as described at PRiMAtoolHelpers.updateFirmware.
        /// </summary>
        static string image(string name, FlashUpdateDevicetype device, int length, int blocksInHeader)
        {
            byte[] bytes = new byte[length];
            // Seven header bytes; the rest of the file stays zero. Example: length 1000 with 8
            // header blocks, matched later by "8 of 8 blocks".
            new byte[] { (byte)'P', (byte)'T', (byte)'F', (byte)'W', (byte)device, (byte)blocksInHeader, 0 }.CopyTo(bytes, 0);
            string file = Path.Combine(folder, name);
            File.WriteAllBytes(file, bytes);
            return file;
        }

        /// <summary>
        /// Opens the firmware window from the menu, chooses the device and the file as the user
        /// does and clicks Update; gives back the text of the message that refused it, or the
        /// status at the end.
        /// </summary>
        string flash(string deviceText, string file)
        {
            string result = null;
            // Reset on every call so the value checked reflects this call only.
            filter = null;
            whenShown(f => f is FirmwareUpdateWindow, w =>
            {
                control<ComboBox>(w, "comboBoxDevice").SelectedItem = deviceText;
                OpenFileDialog dialog = (OpenFileDialog)w.GetType().GetField("openFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
                whenFileDialogShown(dialog, file);
                click(w, "buttonBrowse");
                filter = dialog.Filter + " in " + dialog.InitialDirectory;
                // Kept so it can be stopped once the outcome is known and cannot catch a later
                // box.
                Timer refusal = whenShown(f => f.Modal && !(f is FirmwareUpdateWindow), box =>
                {
                    result = boxText(box);
                    box.Close();
                });
                click(w, "buttonUpdate");
                Func<string> status = () => control<Label>(w, "labelStatus").Text;
                when(() => result != null || status() == Resources.FirmwareUpdateProcessStatusMCUUpdateOK || status() == Resources.FirmwareUpdateProcessStatusMCUUpdateFail, () =>
                {
                    refusal.Dispose();
                    // A refusal message takes precedence over the status label.
                    result = result ?? status();
                    w.Close();
                });
            });
            item(window, "firmwareUpdateToolStripMenuItem").PerformClick();
            return result;
        }

        [Fact]
        public void FirmwareImageGoesToTheBootloaderAndThePortClosesAfterTheRestart()
        {
            goOnline();
            Assert.Equal(Resources.FirmwareUpdateProcessStatusMCUUpdateOK, flash(Resources.FlashDevice_PRiMA16, image("p16.bin", FlashUpdateDevicetype.PRiMA16, 1000, 8)));
            // The initial directory is the data path that goOnline set to folder.
            Assert.Equal(Resources.FirmwareImageFilterPRiMA16 + " in " + folder, filter);
            Assert.True(standIn.WaitFor("bootloader: 8 of 8 blocks, firmware updated"), standIn.ToString());
            // After the bootloader restart the tool closes the port and goes Offline.
            Assert.False(PRiMAtoolHelpers.COMport.IsOpen);
            Assert.Equal(PrimaToolState.Offline, PRiMAtoolHelpers.primaToolProperties.State);
        }

        [Fact]
        public void FirmwareThatIsNoImageOrForAnotherDeviceIsRefused()
        {
            goOnline();
            string notes = Path.Combine(folder, "notes.bin");
            File.WriteAllText(notes, "not an image");
            Assert.Equal(Resources.FirmwareUpdateWrongFileBody, flash(Resources.FlashDevice_PRiMA16, notes));
            Assert.Equal(Resources.FirmwareUpdateProcessStatusWrongDev, flash(Resources.FlashDevice_PRiMA6, image("p16.bin", FlashUpdateDevicetype.PRiMA16, 300, 3)));
            Assert.Equal(0, standIn.Count("bootloader"));
            Assert.True(PRiMAtoolHelpers.COMport.IsOpen);
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);

            Assert.Equal(Resources.FirmwareUpdateProcessStatusMCUUpdateFail, flash(Resources.FlashDevice_PRiMA64, image("p64.bin", FlashUpdateDevicetype.PRiMA64, 300, 3)));
            Assert.True(standIn.WaitFor("bootloader: image for PRiMA64, this panel is PRiMA16, update failed"), standIn.ToString());
        }
    }
}
