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
    /// The panel-side dialogs as the main window opens them, online with the panel stand-in
    /// (model P64G2, real templates) dialling into the tool's server.
    /// </summary>
    [Collection("PRiMAtoolHelpers static state")]
    public class DialogsTests : IDisposable
    {
        /// <summary>
        /// This is read when the test object is created, before the constructor changes it, and
        /// restored in Dispose.
        /// </summary>
        private readonly object savedDevice = settings["defaultDevice"];
        private StandIn standIn;
        private PRiMAtoolMainWindow window;
        private Exception failure;

        public DialogsTests()
        {
            // Relative paths then resolve against the test output folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            quietStart();
            settings["defaultDevice"] = Resources.FriendlyNamePRIMA64;
            PRiMAtoolHelpers.deviceProperties = new DeviceProperties { InstallerCode = StandIn.Code };
            PRiMAtoolHelpers.primaToolProperties = new PRiMAtoolHelpers.PRiMAtoolProperties();
        }

        public void Dispose()
        {
            PRiMAtoolHelpers.RCdeInit();
            standIn?.Dispose();
            window?.Dispose();
            settings["defaultDevice"] = savedDevice;
        }

        /// <summary>
        /// Runs the test inside a message loop, as the program runs, so the core class takes the
        /// UI thread's context when it goes online.
        /// </summary>
        private void inMessageLoop(Action test)
        {
            Form host = new Form { ShowInTaskbar = false };
            host.Shown += (s, e) =>
            {
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    // The first failure is kept; later ones do not replace it.
                    failure = failure ?? ex;
                }
                host.Close();
            };
            host.ShowDialog();
            if (failure != null)
            {
                throw new Exception(failure.Message + "\n" + standIn, failure);
            }
        }

        /// <summary>
        /// Runs act once a shown form matches; set up before the call that opens the form, which
        /// blocks. A failure closes the form and is thrown by inMessageLoop.
        /// </summary>
        private void whenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A failure inside act is kept for inMessageLoop and the form is closed, so the
            // blocking call that opened it returns.
            TestUi.whenShown(match, form =>
            {
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    form.Close();
                }
            }, last: true);
        }

        private void whenMessage(string title, DialogResult answer = DialogResult.OK)
        {
            // The button text minus its mnemonic marks is compared to the answer's name, so "&Yes"
            // matches DialogResult.Yes.
            whenShown(f => f.Text == title, m => m.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer.ToString()).PerformClick());
        }

        private static void pumpUntil(Func<bool> condition, string what)
        {
            Assert.True(Wait.Pumping(condition), what);
        }

        private object field(string name)
        {
            // The main window's controls are private fields, read by reflection.
            return typeof(PRiMAtoolMainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        }

        private void menu(string name)
        {
            item(window, name).PerformClick();
        }

        private int written(string text)
        {
            return standIn.Count(text);
        }

        private void waitWritten(string text, int count = 1)
        {
            pumpUntil(() => written(text) >= count, "stand-in: " + text);
        }

        private static void select(DataGridView grid, int row)
        {
            // Setting the current cell selects its row.
            grid.CurrentCell = grid.Rows[row].Cells[1];
        }

        /// <summary>
        /// The main window with a new P64G2 configuration goes online over remote TCP/IP; the
        /// stand-in dials in and the handshake ends with the installer code accepted.
        /// </summary>
        private void online(params string[] standInArgs)
        {
            window = window ?? new PRiMAtoolMainWindow();
            window.Show();
            Assert.True(onlineRemote(window, out standIn, new[] { "--templates", Path.Combine(StandIn.Root(), "src/PRiMAtool/Templates"), "--model", "P64G2" }.Concat(standInArgs).ToArray()), "online");
        }

        /// <summary>
        /// Binds a keyfob in an open AddKeyfob: the stand-in "presses" it after a moment.
        /// </summary>
        private static void bindKeyfob(Form addKeyfob)
        {
            click(addKeyfob, "buttonBind");
            // Until the keyfob is pressed, the status asks for two presses and OK stays disabled.
            Assert.Equal(Resources.KeyfobBindingPressTwiceToBind, control<Label>(addKeyfob, "labelBindingStatus").Text);
            Assert.False(control<Button>(addKeyfob, "buttonOK").Enabled);
            pumpUntil(() => control<Label>(addKeyfob, "labelBindingStatus").Text == Resources.KeyfobBindingSuccessful, "keyfob bound");
        }

        /// <summary>
        /// Waits until UsersManagement has read its list again: count users, the last one named so.
        /// </summary>
        private static void listed(Form usersManagement, int count, string lastName)
        {
            DataGridView grid = control<DataGridView>(usersManagement, "dataGridViewUsers");
            // An enabled Add button marks the end of the read; the row count and the last name
            // show that the new list has arrived.
            pumpUntil(() => control<Button>(usersManagement, "buttonAdd").Enabled && grid.Rows.Count == count && (string)grid.Rows[count - 1].Cells[1].Value == lastName, count + " users, the last " + lastName);
        }

        [Fact]
        public void UsersManagementListsAddsEditsAndRemovesUsersAndAddsAKeyfobForOne()
        {
            inMessageLoop(() =>
            {
                online("--set", "CODE_USER_1=1111", "--set", "NAME_OF_USER_1=Anna");
                whenShown(f => f is UsersManagement, u =>
                {
                    DataGridView grid = control<DataGridView>(u, "dataGridViewUsers");
                    listed(u, 1, "Anna");

                    whenShown(f => f is AddUserForm, a =>
                    {
                        control<TextBox>(a, "textBoxUsername").Text = "Bob";
                        control<MaskedTextBox>(a, "maskedTextBoxCode").Text = "2222";
                        // Read for a while: the name and rights still reach the panel meanwhile.
                        whenShown(f => f.Text == Resources.UserAddedSuccessfullyTitle, m =>
                        {
                            DateTime shownAt = DateTime.Now;
                            when(() => DateTime.Now - shownAt > TimeSpan.FromSeconds(12), () => m.Controls.OfType<Button>().First().PerformClick());
                        });
                        click(a, "buttonAdd");
                    });
                    click(u, "buttonAdd");
                    // The add dialog blocks until it is done, so user 2 is already added. The name
                    // and rights are written afterwards and must be waited for.
                    Assert.Equal(1, written("user 2 added"));
                    waitWritten("write PRIVIL_OF_USER_2");
                    waitWritten("write NAME_OF_USER_2 = Bob");
                    click(u, "buttonRefresh");
                    listed(u, 2, "Bob");

                    select(grid, 1);
                    whenShown(f => f is AddUserForm, a =>
                    {
                        Assert.Equal(Resources.EditUserAltTitle, a.Text);
                        // The dialog refuses a two-digit code. An empty code then keeps the old
                        // one, so CODE_USER_2 is never written with 12.
                        control<MaskedTextBox>(a, "maskedTextBoxCode").Text = "12";
                        whenMessage(Resources.UserAddInvalidCodeTitle);
                        click(a, "buttonAdd");
                        control<MaskedTextBox>(a, "maskedTextBoxCode").Text = "";
                        control<TextBox>(a, "textBoxUsername").Text = "Bobby";
                        CheckedListBox rights = control<CheckedListBox>(a, "checkedListBoxRights");
                        for (int i = 0; i < rights.Items.Count; i++)
                        {
                            // With only the first right checked, the rights are written as
                            // 00000001.
                            rights.SetItemChecked(i, i == 0);
                        }
                        click(a, "buttonAdd");
                    });
                    click(u, "buttonEditUser");
                    waitWritten("write NAME_OF_USER_2 = Bobby");
                    waitWritten("write PRIVIL_OF_USER_2 = 00000001");
                    listed(u, 2, "Bobby");
                    Assert.Equal(0, written("write CODE_USER_2 = 12"));

                    select(grid, 0);
                    whenShown(f => f is AddKeyfob, k =>
                    {
                        // The dialog opens for the selected user, user 1.
                        Assert.Equal("1: Anna", control<ComboBox>(k, "comboBoxUser").Text);
                        bindKeyfob(k);
                        click(k, "buttonOK");
                    });
                    click(u, "buttonAddKeyfob");
                    waitWritten("write USER_RC_TX_DEV_1 = 04");
                    Assert.Equal(1, written("RC_TX_DEV_1: device "));

                    select(grid, 1);
                    whenMessage(Resources.UserMgmtRemoveUserConfirmTitle, DialogResult.Yes);
                    click(u, "buttonRemove");
                    waitWritten("user 2 removed");
                    listed(u, 1, "Anna");

                    select(grid, 0);
                    whenMessage(Resources.UserMgmtRemoveUserConfirmTitle, DialogResult.Yes);
                    click(u, "buttonRemove");
                    waitWritten("user 1 removed");
                    pumpUntil(() => control<Button>(u, "buttonAdd").Enabled && grid.Rows.Count == 0, "no users listed");
                    u.Close();
                });
                menu("usersManagementToolStripMenuItem");
            });
        }

        [Fact]
        public void KeyfobsAddsABoundKeyfobEditsItsButtonsAndRemovesIt()
        {
            inMessageLoop(() =>
            {
                window = new PRiMAtoolMainWindow();
                window.Show();
                // Offline, a keyfob with a serial but no user is listed as undefined, and opening
                // the list does not go online.
                PRiMAtoolHelpers.TLV serial = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLVbyName("RC_TX_DEV_2", PRiMAtoolHelpers.tlv)];
                serial.fieldvalue = "0A1B2C3D";
                PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLVbyName("USER_RC_TX_DEV_2", PRiMAtoolHelpers.tlv)].fieldvalue = "";
                whenShown(f => f is Keyfobs, w =>
                {
                    Assert.Equal(Resources.UsernameDefaultUndef, control<DataGridView>(w, "dataGridViewKeyfobs").Rows[0].Cells[2].Value);
                    w.Close();
                });
                menu("keyfobsToolStripMenuItem");
                Assert.Equal(PrimaToolState.Offline, PRiMAtoolHelpers.primaToolProperties.State);
                serial.fieldvalue = "0";

                online("--set", "CODE_USER_1=1111");
                whenShown(f => f is Keyfobs, w =>
                {
                    DataGridView grid = control<DataGridView>(w, "dataGridViewKeyfobs");
                    pumpUntil(() => grid.Rows.Count == 1 && control<Button>(w, "buttonAddKeyfob").Enabled, "keyfobs read");
                    Assert.Equal(Resources.NoKeyfobsFound, grid.Rows[0].Cells[2].Value);

                    whenShown(f => f is AddKeyfob, k =>
                    {
                        Assert.Equal(Resources.UsernameDefaultUndef, control<ComboBox>(k, "comboBoxUser").Text);
                        bindKeyfob(k);
                        // Index 1 of the user list is user 1, shown as "User 1".
                        control<ComboBox>(k, "comboBoxUser").SelectedIndex = 1;
                        click(k, "buttonOK");
                    });
                    click(w, "buttonAddKeyfob");
                    string serial = standIn.ToString().Split('\n').Single(l => l.StartsWith("RC_TX_DEV_1: device ")).Substring(20, 8);
                    Assert.Equal(1, written("write RC_TX_DEV_1 = " + serial));
                    Assert.Equal(1, written("write USER_RC_TX_DEV_1 = 04"));
                    Assert.Equal(1, written("write RC_TX_DEV_BUTTON_B_1 = 03"));
                    Assert.Equal(Convert.ToUInt32(serial, 16).ToString(), grid.Rows[0].Cells[1].Value);
                    Assert.Equal("User 1", grid.Rows[0].Cells[2].Value);

                    select(grid, 0);
                    whenShown(f => f is AddKeyfob, k =>
                    {
                        Assert.Equal(Resources.EditKeyfobsAltTitle, k.Text);
                        Assert.Equal(Convert.ToUInt32(serial, 16).ToString(), control<TextBox>(k, "textBoxSerial").Text);
                        control<ComboBox>(k, "comboBoxButtonC").SelectedIndex = 2;
                        click(k, "buttonOK");
                    });
                    click(w, "buttonEditKeyfob");
                    Assert.Equal(1, written("write RC_TX_DEV_BUTTON_C_1 = 02"));
                    // Editing writes the keyfob's user again, the second such write.
                    Assert.Equal(2, written("write USER_RC_TX_DEV_1 = 04"));
                    Assert.Contains(PRiMAtoolHelpers.keyfobButtonFunctionsList[2], (string)grid.Rows[0].Cells[3].Value);

                    whenMessage(Resources.KeyfobsRemoveKeyfobConfirmTitle, DialogResult.Yes);
                    click(w, "buttonRemoveKeyfob");
                    // Removing a keyfob clears its serial to 00000000.
                    waitWritten("write RC_TX_DEV_1 = 00000000");
                    pumpUntil(() => (string)grid.Rows[0].Cells[2].Value == Resources.NoKeyfobsFound, "keyfob removed from the list");
                    w.Close();
                });
                menu("keyfobsToolStripMenuItem");
            });
        }

        [Fact]
        public void DevicesManagerListsTheModulesAndRegistersTheNewOne()
        {
            inMessageLoop(() =>
            {
                online();
                whenShown(f => f is DevicesManager, d =>
                {
                    DataGridView list = control<DataGridView>(d, "dataGridDevList");
                    pumpUntil(() => list.Rows.Count == 4 && control<Button>(d, "buttonRegister").Enabled, "module list read");
                    // The panel, keypad, hub and zone extender are listed. Only the extender is
                    // unregistered, and it also sits in the extender pool.
                    Assert.Equal(new object[] { Resources.FriendlyNamePRIMA64, Resources.FriendlyNamePRIMALCD, Resources.FriendlyNameEVOHUB, Resources.FriendlyNamePRIMAEXTZ8 }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                    Assert.Equal("0A:1B:2C:3D", list.Rows[0].Cells[1].Value);
                    Assert.Equal(new object[] { true, true, true, false }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
                    DataGridView pool = control<DataGridView>(d, "extPoolGridView");
                    pumpUntil(() => pool.Rows.Count == 1, "extender pool read");
                    Assert.Equal(list.Rows[3].Cells[1].Value, pool.Rows[0].Cells[0].Value);

                    whenMessage(Resources.RegisterModulesQuestionTitle, DialogResult.Yes);
                    click(d, "buttonRegister");
                    waitWritten("modules registered");
                    // Registering marks the extender as registered without changing the length of
                    // the list.
                    pumpUntil(() => list.Rows.Count == 4 && (bool)list.Rows[3].Cells[3].Value, "new module registered");
                    d.Close();
                });
                menu("devicesManagerToolStripMenuItem");
            });
        }

        /// <summary>
        /// Binds the device an add button (or a zone's line type) opens WirelessBinding for.
        /// </summary>
        private void bindWireless(Action open)
        {
            whenShown(f => f is WirelessBinding, b =>
            {
                click(b, "buttonBindNew");
                pumpUntil(() => control<Label>(b, "labelBindingStatus").Text == Resources.EvolinkBindingSuccessfulClickToRepeat, "device bound");
                click(b, "buttonClose");
            });
            open();
        }

        [Fact]
        public void WirelessTabBindsEditsAndRemovesDevicesAndShowsTheirLevels()
        {
            inMessageLoop(() =>
            {
                window = new PRiMAtoolMainWindow();
                window.Show();
                TabControl tabs = (TabControl)field("tabControlMainTabs");
                tabs.SelectedTab = (TabPage)field("wlDevices");
                // Offline, the add button still opens WirelessBinding but does not go online.
                whenShown(f => f is WirelessBinding, b => click(b, "buttonClose"));
                click(window, "buttonAddDetector");
                Assert.Equal(PrimaToolState.Offline, PRiMAtoolHelpers.primaToolProperties.State);

                online();
                DataGridView grid = (DataGridView)field("dataGridViewWireless");
                foreach (string add in new[] { "buttonAddDetector", "buttonAddOut", "buttonAddRelay", "buttonAddKpd" })
                {
                    bindWireless(() => click(window, add));
                }
                Assert.Equal(new object[] { "W9", "W65", "W69", "W71" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal(new object[] { "EVOPIR", "EVOKPD", "EVOSOUND", "EVOSWITCH" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
                Assert.Equal("06", PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLVbyName("LINE_TERMINATION_Z9", PRiMAtoolHelpers.tlv)].fieldvalue);
                string detectorUid = ((string)grid.Rows[0].Cells[4].Value).Replace(":", "");
                Assert.Equal(1, written("LINE_TERMINATION_Z9: device " + detectorUid + " bound"));

                click(window, "buttonWlRefresh");
                // Zone numbers start at 1 and the arrays at 0, so W71's battery is BattArray[70]
                // and W9's signal is RssiArray[8]. Zone 1 has no wireless device, so RssiArray[0]
                // stays 0.
                pumpUntil(() => PRiMAtoolHelpers.deviceProperties.BattArray[70] > 0 && (string)grid.Rows[3].Cells[6].Value != "0%", "levels read");
                Assert.Equal(PRiMAtoolHelpers.deviceProperties.RssiArray[8] + "%", grid.Rows[0].Cells[5].Value);
                Assert.NotEqual("0%", grid.Rows[0].Cells[5].Value);
                Assert.Equal(0, PRiMAtoolHelpers.deviceProperties.RssiArray[0]);

                whenShown(f => f is BattRSSI, r =>
                {
                    DataGridView levels = control<DataGridView>(r, "BattRSSIGridView");
                    pumpUntil(() => levels.Rows.Count == 4 && (string)levels.Rows[0].Cells[0].Value == "Z9", "BattRSSI lists the devices");
                    Assert.Equal(grid.Rows[0].Cells[5].Value, levels.Rows[0].Cells[2].Value);
                    levels.CurrentCell = levels.Rows[0].Cells[5];
                    // The content click is raised through the protected OnCellContentClick, since
                    // no public DataGridView member raises it. Cell 5 of row 0 asks the zone 9
                    // detector to show itself.
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(levels, new object[] { new DataGridViewCellEventArgs(5, 0) });
                    waitWritten("wireless zone 9: detector shows itself");
                    r.Close();
                });
                click(window, "buttonWlBattRssi");
                Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);

                select(grid, 2);
                whenShown(f => f is WirelessBinding, b =>
                {
                    // Output A set to index 3 is written as WL_OUT1 = 03.
                    control<ComboBox>(b, "comboBoxOutAconfig").SelectedIndex = 3;
                    click(b, "buttonClose");
                });
                click(window, "buttonEdit");
                waitWritten("write WL_OUT1 = 03");

                select(grid, 3);
                whenMessage(Resources.WlDevRemoveConfirmTitle, DialogResult.Yes);
                click(window, "buttonRemove");
                // Removing a device clears its hardware ID to 00000000 and drops its row.
                waitWritten("write WL_HWID_Z71 = 00000000");
                Assert.Equal(3, grid.Rows.Count);

                DataGridView zones = (DataGridView)field("zonesGridView");
                DataGridViewComboBoxCell eol = (DataGridViewComboBoxCell)zones.Rows[1].Cells[zones.Columns.IndexOf((DataGridViewColumn)field("zoneEOL"))];
                // Picking this EOL type for zone 2 opens WirelessBinding, and the bound zone takes
                // line termination 06, as zone 9 did.
                bindWireless(() => eol.Value = eol.Items[(int)PRiMAtoolHelpers.WlEolConstants.WL_NOT_USED_EOL]);
                Assert.Equal(1, written("LINE_TERMINATION_Z2: device "));
                Assert.True(PRiMAtoolHelpers.wirelessBindExists(2));
                Assert.Equal("06", PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLVbyName("LINE_TERMINATION_Z2", PRiMAtoolHelpers.tlv)].fieldvalue);
            });
        }

        [Fact]
        public void SetInstallerCodeChangesThePanelsCodeAndTheNextAuthorisationUsesIt()
        {
            inMessageLoop(() =>
            {
                online();
                whenShown(f => f is SetInstCode, s =>
                {
                    control<MaskedTextBox>(s, "maskedTextBoxInstCode").Text = "5678";
                    control<MaskedTextBox>(s, "maskedTextBoxInstCodeVerify").Text = "5678";
                    whenMessage(Resources.InstCodeChangeSuccessfullTitle);
                    click(s, "buttonSetCode");
                });
                menu("setInstallerCodeToolStripMenuItem");
                Assert.Equal(1, written("installer code changed to 5678"));
                Assert.Equal("5678", PRiMAtoolHelpers.deviceProperties.InstallerCode);
                Assert.Equal(PrimaToolState.OnlineIdle, PRiMAtoolHelpers.primaToolProperties.State);

                int accepted = written("installer code accepted");
                PRiMAtoolHelpers.requestAuthorization();
                waitWritten("installer code accepted", accepted + 1);
                Assert.Equal(0, written("wrong installer code"));
            });
        }

        /// <summary>
        /// A panel that leaves the first code change unanswered: after the timeout, Set sends the
        /// code again once authorised.
        /// </summary>
        [Fact]
        public void SetInstallerCodeSendsTheCodeAgainAfterATimeout()
        {
            // This test uses its own port and a FakePanel. sent counts the code frames, and only
            // the second one is answered with an EXEC reply.
            int port = StubProcess.FreePort();
            string code = PanelFrame.tagText(101);
            int sent = 0;
            PRiMAtoolHelpers.primaToolProperties.NetworkPort = port;
            inMessageLoop(() =>
            {
                new PRiMAtoolHelpers().openNetworkServer();
                // DUMP is answered as complete at once, so going online finishes.
                using (new FakePanel(port, body => body == "IDN?" ? "{IDN:P64G2,2,1,en,0,0}" : body == "UID?" ? "{UID:0A1B2C3D}" : body.StartsWith("AUTH") ? "{AUTH_OK}"
                    : body.StartsWith("DUMP") ? "{DUMP_COMPLETE}" : body.StartsWith(code) && ++sent == 2 ? PanelFrame.composeText("EXEC", code + ",0100000000000000") : ""))
                {
                    pumpUntil(() => PRiMAtoolHelpers.primaToolProperties.handshakeProgress == HandshakeProgress.Completed, "online");
                    whenShown(f => f is SetInstCode, s =>
                    {
                        control<MaskedTextBox>(s, "maskedTextBoxInstCode").Text = "5678";
                        control<MaskedTextBox>(s, "maskedTextBoxInstCodeVerify").Text = "5678";
                        bool timedOut = false;
                        // The first Set goes unanswered and ends in the not-responding message.
                        // The second Set sends the code again and is acknowledged.
                        whenShown(f => f.Text == Resources.PanelNotRespondingTitle, m => { timedOut = true; m.Close(); });
                        click(s, "buttonSetCode");
                        pumpUntil(() => timedOut, "no answer times out");
                        whenMessage(Resources.InstCodeChangeSuccessfullTitle);
                        click(s, "buttonSetCode");
                        pumpUntil(() => sent == 2, "the code is sent again");
                    });
                    // The dialog is opened directly and blocks; the panel's answers and the dialog
                    // steps are set up above.
                    new SetInstCode().ShowDialog();
                }
                Assert.Equal("5678", PRiMAtoolHelpers.deviceProperties.InstallerCode);
            });
        }

        [Fact]
        public void VirtualKeypadArmsAndDisarmsWithAUserCode()
        {
            inMessageLoop(() =>
            {
                online("--set", "CODE_USER_1=1379");
                whenShown(f => f is VirtualKeypad, k =>
                {
                    // The user code followed by # arms away; the code followed by * disarms.
                    foreach (char digit in "1379")
                    {
                        click(k, "key" + digit);
                    }
                    click(k, "keySHARP");
                    waitWritten("keypad: armed away");
                    foreach (char digit in "1379")
                    {
                        click(k, "key" + digit);
                    }
                    click(k, "keyASTRX");
                    waitWritten("keypad: disarmed");
                    click(k, "buttonQuickArmStay");
                    waitWritten("keypad quick arm: armed stay");
                    k.Close();
                });
                menu("virtualKeypadToolStripMenuItem");
                // Using the keypad adds no user.
                Assert.Equal(0, written("user 2 added"));
            });
        }

        [Fact]
        public void EvolinkAnalyzerShowsTheSignalStream()
        {
            inMessageLoop(() =>
            {
                online();
                whenShown(f => f is EvolinkAnalyzer, a =>
                {
                    StatusStrip strip = control<StatusStrip>(a, "statusStrip1");
                    pumpUntil(() => strip.Items["bgRssiValueLabel"].Text == "-100dBm", "background level shown");
                    a.Close();
                });
                menu("evolinkAnalyzerToolStripMenuItem");
                waitWritten("EvoHUB signal stream stopped");
            });
        }

        [Fact]
        public void CodesTheDialogOrThePanelRefuseChangeNothing()
        {
            inMessageLoop(() =>
            {
                online("--set", "CODE_USER_1=1111");
                whenShown(f => f is UsersManagement, u =>
                {
                    pumpUntil(() => control<Button>(u, "buttonAdd").Enabled, "users listed");
                    whenShown(f => f is AddUserForm, a =>
                    {
                        control<MaskedTextBox>(a, "maskedTextBoxCode").Text = "123";
                        whenMessage(Resources.UserAddInvalidCodeTitle);
                        click(a, "buttonAdd");
                        control<MaskedTextBox>(a, "maskedTextBoxCode").Text = "1111";
                        whenMessage(Resources.UserAddFailedTitle);
                        click(a, "buttonAdd");
                    });
                    click(u, "buttonAdd");
                    u.Close();
                });
                menu("usersManagementToolStripMenuItem");
                Assert.Equal(0, written("new user code 123 "));
                Assert.Equal(1, written("new user code 1111 refused"));
                Assert.Equal(0, written("added"));

                whenShown(f => f is SetInstCode, s =>
                {
                    control<MaskedTextBox>(s, "maskedTextBoxInstCode").Text = "5678";
                    control<MaskedTextBox>(s, "maskedTextBoxInstCodeVerify").Text = "5679";
                    whenMessage(Resources.VerifyInstCodeTitle);
                    click(s, "buttonSetCode");
                    s.Close();
                });
                menu("setInstallerCodeToolStripMenuItem");
                Assert.Equal(0, written("installer code changed"));
                Assert.Equal(StandIn.Code, PRiMAtoolHelpers.deviceProperties.InstallerCode);
            });
        }

        /// <summary>
        /// Template programming: a configuration opened as a template is cloned into the panel,
        /// which takes the values that differ from its own.
        /// </summary>
        [Fact]
        public void OpenedTemplateIsClonedIntoThePanel()
        {
            string file = Path.Combine(Path.GetTempPath(), "primatool-clone-template.xml");
            // Template programming mode is switched off and the file deleted even when the test
            // fails.
            settings["PRiMAtoolTemplateProgrammingMode"] = true;
            try
            {
                inMessageLoop(() =>
                {
                    online();
                    DataGridView zones = (DataGridView)field("zonesGridView");
                    // Row 2 is zone 3, written as ZONE_NAME_Z3.
                    zones.Rows[2].Cells["zoneName"].Value = "Cloned zone";
                    PRiMAtoolHelpers.workFile.Name = file;
                    PRiMAtoolHelpers.workFile.ShortName = Path.GetFileName(file);
                    menu("saveToolStripMenuItem");
                    PRiMAtoolHelpers.templateFile.Name = file;
                    // loadPanelConfigFile(true) loads the saved file as the template.
                    typeof(PRiMAtoolMainWindow).GetMethod("loadPanelConfigFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { true });
                    // A Recorder of its own counts only the clone's upload.
                    using (Recorder seen = new Recorder())
                    {
                        menu("toolStripButtonClone");
                        pumpUntil(() => seen.Count("Worker:UPLOAD_COMPLETED") == 1, "upload completed");
                    }
                    waitWritten("write ZONE_NAME_Z3 = Cloned zone");
                    // Zone 4 already matches the panel, so it is not written.
                    Assert.Equal(0, written("write ZONE_NAME_Z4"));
                });
            }
            finally
            {
                settings["PRiMAtoolTemplateProgrammingMode"] = false;
                File.Delete(file);
            }
        }
    }
}
