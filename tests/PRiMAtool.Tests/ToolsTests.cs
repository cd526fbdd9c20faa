using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PRiMAtool.Properties;
using Xunit;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// The tools windows (event log, online view, firmware update) against the panel stand-in on
    /// a serial line, opened as the main window opens them.
    /// </summary>
    [Collection("PRiMAtoolHelpers static state")]
    public class ToolsTests : IDisposable
    {
        readonly PRiMAtoolHelpers helpers = new PRiMAtoolHelpers();
        readonly int savedTimeout = PRiMAtoolHelpers.commsTimeout;
        PtyPair pty;
        StandIn standIn;

        public ToolsTests()
        {
            PRiMAtoolHelpers.commsTimeout = 1500;
            PRiMAtoolHelpers.tlv = StandIn.Table();
            PRiMAtoolHelpers.tlvcopy = new string[PRiMAtoolHelpers.tlv.Length];
            PRiMAtoolHelpers.deviceProperties = new DeviceProperties { InstallerCode = StandIn.Code, FullLogCount = 850, MandatoryLogCount = 250 };
            PRiMAtoolHelpers.primaToolProperties = new PRiMAtoolHelpers.PRiMAtoolProperties();
            PRiMAtoolHelpers.eventLog.Clear();
        }

        public void Dispose()
        {
            PRiMAtoolHelpers.RCdeInit();
            standIn?.Dispose();
            pty?.Dispose();
            PRiMAtoolHelpers.commsTimeout = savedTimeout;
            PRiMAtoolHelpers.eventLog.Clear();
        }

        /// <summary>
        /// The local COM port to the stand-in, once its handshake is done.
        /// </summary>
        void goOnline(params string[] standInArgs)
        {
            pty = new PtyPair();
            standIn = new StandIn("--serial " + pty.B, standInArgs);
            Assert.True(standIn.WaitFor("listening on"), standIn.ToString());
            PRiMAtoolHelpers.primaToolProperties.connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Local;
            PRiMAtoolHelpers.primaToolProperties.SerialPortName = pty.A;
            helpers.openComPort();
            Assert.True(standIn.WaitFor("installer code accepted"), standIn.ToString());
            Assert.True(Wait.Until(() => PRiMAtoolHelpers.deviceProperties.panelRtc.Year > 2000), standIn.ToString());
        }

        /// <summary>
        /// Runs act on the UI thread once a shown form matches (a message box is a form here).
        /// </summary>
        static Timer whenShown(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }

        static bool pumpUntil(Func<bool> condition)
        {
            return Wait.Until(() =>
            {
                Application.DoEvents();
                return condition();
            }, 15000);
        }

        static T control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static string[] column(DataGridView grid, int index)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[index].Value).ToArray();
        }

        [Fact]
        public void EventLogIsReadFromThePanelAndShown()
        {
            goOnline("--event", "Door opened", "--arm", "away");
            EventLog window = new EventLog();
            window.Show();
            bool asked = false;
            string done = null;
            whenShown(f => f.Text == Resources.DownloadEventsTitle && f != window, box =>
            {
                asked = true;
                box.DialogResult = DialogResult.Yes;
                whenShown(f => f.Text == Resources.LogReadCompleteTitle && f != window && f != box, end =>
                {
                    done = end.Text;
                    end.Close();
                });
            });
            control<Button>(window, "buttonRead").PerformClick();
            Assert.True(pumpUntil(() => done != null), standIn.ToString());

            Assert.True(asked);
            DataGridView grid = control<DataGridView>(window, "eventLogGridView");
            Assert.Equal(new[] { "Installer session started", "Installer session started", "Armed away", "Door opened", Resources.LogEndOfEventLog }, column(grid, 1));
            Assert.Equal("EMPTY", column(grid, 2)[0]);
            Assert.Equal(5, PRiMAtoolHelpers.eventLog.Count);
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
            Assert.True(standIn.WaitFor("mandatory log sent to its end"));
            window.Close();
        }

        /// <summary>
        /// A log that lost events keeps the older mandatory ones after a gap marker.
        /// </summary>
        [Fact]
        public void MandatoryEventsOlderThanTheLogFollowAGap()
        {
            goOnline("--log-size", "2", "--arm", "stay", "--event", "Door opened");
            Assert.True(PRiMAtoolHelpers.readEventLog());
            Assert.Equal(new[] { "Installer session started", "Installer session started", Resources.LogDiscontinuity, "Armed stay", Resources.LogEndOfEventLog },
                PRiMAtoolHelpers.eventLog.Select(e => e.eventDescr));

            PRiMAtoolHelpers.deviceProperties.FullLogCount = 1;
            PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = 0;
            Assert.True(PRiMAtoolHelpers.readEventLog());
            Assert.Equal(new[] { "Installer session started", Resources.LogEndOfEventLog }, PRiMAtoolHelpers.eventLog.Select(e => e.eventDescr));
        }

        [Fact]
        public void OnlineViewShowsTheArmedStateAndAViolatedZone()
        {
            goOnline("--arm", "away", "--violate", "1");
            OnlineView view = new OnlineView();
            view.Show();
            Assert.Equal(PrimaToolState.OnLineView, PRiMAtoolHelpers.primaToolProperties.State);
            Label state = control<Label>(view, "labelPanelStatus");
            ListView zones = control<ListView>(view, "zonesListView");
            Assert.True(pumpUntil(() => state.Text == Resources.SA_AWAY_ARM_Text && zones.Items.Count == 1), standIn.ToString());
            Assert.Equal("zone_viol", zones.Items[0].ImageKey);
            Assert.Equal("Z1 Zone 1", zones.Items[0].Text);

            view.Close();
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);
        }

        /// <summary>
        /// An image file as described at PRiMAtoolHelpers.updateFirmware.
        /// </summary>
        static string image(FlashUpdateDevicetype device, int length, int blocksInHeader)
        {
            byte[] bytes = new byte[length];
            new byte[] { (byte)'P', (byte)'T', (byte)'F', (byte)'W', (byte)device, (byte)blocksInHeader, 0 }.CopyTo(bytes, 0);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, bytes);
            return file;
        }

        /// <summary>
        /// Chooses the device and the file in the firmware window as the user does, clicks Update
        /// and gives back the status at the end, or the title of the message that refused it.
        /// </summary>
        static string flash(string deviceText, string file)
        {
            string result = null;
            whenShown(f => f is FirmwareUpdateWindow, w =>
            {
                Timer refusal = whenShown(f => f.Modal && !(f is FirmwareUpdateWindow), box =>
                {
                    result = box.Text;
                    box.Close();
                });
                control<ComboBox>(w, "comboBoxDevice").SelectedItem = deviceText;
                control<TextBox>(w, "textBoxFile").Text = file;
                control<Button>(w, "buttonUpdate").PerformClick();
                Timer wait = new Timer { Interval = 50 };
                wait.Tick += (s, e) =>
                {
                    string status = control<Label>(w, "labelStatus").Text;
                    if (result != null || status == Resources.FirmwareUpdateProcessStatusMCUUpdateOK || status == Resources.FirmwareUpdateProcessStatusMCUUpdateFail)
                    {
                        wait.Stop();
                        refusal.Dispose();
                        result = result ?? status;
                        w.Close();
                    }
                };
                wait.Start();
            });
            new FirmwareUpdateWindow().ShowDialog();
            return result;
        }

        [Fact]
        public void FirmwareImageGoesToTheBootloaderAndThePortClosesAfterTheRestart()
        {
            goOnline();
            Assert.Equal(Resources.FirmwareUpdateProcessStatusMCUUpdateOK, flash(Resources.FlashDevice_PRiMA16, image(FlashUpdateDevicetype.PRiMA16, 1000, 8)));
            Assert.True(standIn.WaitFor("bootloader: 8 of 8 blocks, firmware updated"), standIn.ToString());
            Assert.False(PRiMAtoolHelpers.COMport.IsOpen);
            Assert.Equal(PrimaToolState.Offline, PRiMAtoolHelpers.primaToolProperties.State);
        }

        [Fact]
        public void FirmwareForAnotherDeviceOrNotAnImageIsRefused()
        {
            goOnline();
            Assert.Equal(Resources.FirmwareUpdateWrongFileTitle, flash(Resources.FlashDevice_PRiMA16, Path.GetTempFileName()));
            Assert.Equal(Resources.FirmwareUpdateWrongFileTitle, flash(Resources.FlashDevice_PRiMA6, image(FlashUpdateDevicetype.PRiMA16, 300, 3)));
            Assert.Equal(0, standIn.Count("bootloader"));
            Assert.True(PRiMAtoolHelpers.COMport.IsOpen);
            Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);

            Assert.Equal(Resources.FirmwareUpdateProcessStatusMCUUpdateFail, flash(Resources.FlashDevice_PRiMA64, image(FlashUpdateDevicetype.PRiMA64, 300, 3)));
            Assert.True(standIn.WaitFor("bootloader: image for PRiMA64, this panel is PRiMA16, update failed"), standIn.ToString());
        }
    }
}
