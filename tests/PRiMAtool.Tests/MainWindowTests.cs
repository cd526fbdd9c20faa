using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PRiMAtool;
using Xunit;
using static PRiMAtool.Tests.TestUi;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// The offline jobs through the main window itself (Xvfb). Each test builds its own window on
    /// its own thread; the static tables of PRiMAtoolHelpers are shared with HelpersTests, hence
    /// the collection. Message boxes and dialogs are answered from a timer, as a user would.
    /// </summary>
    [Collection("PRiMAtoolHelpers static state")]
    public class MainWindowTests
    {
        private static readonly string folder = Path.Combine(Path.GetTempPath(), "PRiMAtoolMainWindowTests");

        static MainWindowTests()
        {
            // Relative paths the window resolves then point beside the test assembly, not wherever
            // the runner was started.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(new Uri(typeof(MainWindowTests).Assembly.CodeBase).LocalPath));
            Directory.CreateDirectory(folder);
            quietStart();
            // The static constructor runs once, so these settings hold for every test and are in
            // place before the first window is built. Saves go to the temp folder.
            settings["PRiMAtoolAdvancedMode"] = false;
            settings["PRiMAtoolAlwaysUploadAll"] = false;
            settings["PRiMAtoolDataPath"] = folder;
            settings["defaultDevice"] = "";
            settings["Language"] = "en";
        }

        private static PRiMAtoolMainWindow open()
        {
            // With no password the constructor asks nothing; the start test sets one to get the
            // prompt.
            settings["PRiMAtoolPassword"] = "";
            PRiMAtoolMainWindow w = new PRiMAtoolMainWindow();
            w.Show();
            // Lets the Load and Shown handlers run before the test touches controls.
            Application.DoEvents();
            return w;
        }

        /// <summary>
        /// Runs act on the next modal window (message box or dialog) once it is open.
        /// </summary>
        private static List<Form> answer(Action<Form> act)
        {
            List<Form> seen = new List<Form>();
            // The list is empty on return and filled when the modal opens, so callers can check
            // how many boxes and dialogs appeared.
            whenShown(f => f.Modal, f =>
            {
                seen.Add(f);
                act(f);
            });
            return seen;
        }

        private static void newFile(PRiMAtoolMainWindow w, string menuItem)
        {
            // Yes discards the current configuration. Single() asserts exactly one confirmation
            // was asked.
            List<Form> boxes = answer(box => box.DialogResult = DialogResult.Yes);
            item(w, menuItem).PerformClick();
            Assert.Equal(Properties.Resources.NewFileConfirmTitle, boxes.Single().Text);
        }

        /// <summary>
        /// Edits a grid cell as the user does: text and choices through the cell's editing
        /// control, a check box by toggling its value.
        /// </summary>
        private static void userEdit(DataGridView g, int row, string column, object value)
        {
            g.CurrentCell = g.Rows[row].Cells[column];
            // A read-only cell would mean the test edits something the user cannot.
            Assert.False(g.CurrentCell.ReadOnly);
            if (g.CurrentCell is DataGridViewCheckBoxCell check)
            {
                // A check box commits on its value, with no editing control.
                check.Value = value;
                return;
            }
            // False if the cell cannot enter edit mode.
            Assert.True(g.BeginEdit(false));
            if (g.EditingControl is ComboBox combo)
                combo.SelectedIndex = (int)value;
            else
                g.EditingControl.Text = (string)value;
            // Committing the edit is what runs the grid's change handlers.
            Assert.True(g.EndEdit());
        }

        /// <summary>
        /// Right-click on a control: the system sends it WM_CONTEXTMENU.
        /// </summary>
        private static void rightClick(Control c)
        {
            // 0x007B is WM_CONTEXTMENU. An lParam of -1 marks a keyboard-invoked menu with no
            // mouse position. The menu then knows its source control, and that is how Select all
            // picks the group of the clicked box.
            Message m = Message.Create(c.Handle, 0x007B, c.Handle, new IntPtr(-1));
            // WndProc is protected, hence the reflection.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { m });
        }

        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        /// <summary>
        /// Gives the window the keyboard focus, as a window manager does (Xvfb runs none).
        /// </summary>
        private static void focusWindow(Form w)
        {
            Assembly forms = typeof(Control).Assembly;
            // The Mono X11 backend keeps its display connection and window table internal, so both
            // are reached by reflection. WholeWindow is the outer X window of the form. revertTo 1
            // is RevertToPointerRoot, and a zero time is CurrentTime.
            IntPtr display = (IntPtr)forms.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Type hwnd = forms.GetType("System.Windows.Forms.Hwnd");
            object window = hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { w.Handle });
            XSetInputFocus(display, (IntPtr)hwnd.GetProperty("WholeWindow").GetValue(window), 1, IntPtr.Zero);
            // Focus arrives as an X event, so this waits up to 20 × 20 ms = 400 ms for it to be
            // processed before asserting.
            for (int i = 0; i < 20 && Form.ActiveForm != w; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Same(w, Form.ActiveForm);
        }

        private static int tlvByName(string name)
        {
            return PRiMAtoolHelpers.findTLVbyName(name, PRiMAtoolHelpers.tlv);
        }

        [Fact]
        public void StartClosesTheSplashAsksThePasswordAndOpensAPrima16Gen2ConfigurationWithEveryTabFilled()
        {
            Splash splash = new Splash();
            splash.Show();
            settings["PRiMAtoolPassword"] = "4321";
            List<Form> prompts = answer(prompt =>
            {
                control<TextBox>(prompt, "passwordBox").Text = "4321";
                click(prompt, "buttonOK");
            });
            using (PRiMAtoolMainWindow w = new PRiMAtoolMainWindow())
            {
                w.Show();
                Application.DoEvents();
                // Cleared right after construction so later windows open without a prompt.
                settings["PRiMAtoolPassword"] = "";

                Assert.IsType<passwordPrompt>(prompts.Single());
                // Building the main window closes the splash.
                Assert.True(splash.IsDisposed);
                Assert.True(w.Visible);
                Assert.StartsWith(Properties.Resources.DefaultFilename + " [PRiMA16]", w.Text);
                Assert.DoesNotContain("*", w.Text);
                Assert.Equal(new[] { "general", "partitions", "zones", "outputs", "reporting", "notification", "remoteAccess", "customMessages", "schedulers", "gsm", "homeControl" },
                    control<TabControl>(w, "tabControlMainTabs").TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Equal(16, control<DataGridView>(w, "zonesGridView").Rows.Count);
                Assert.Equal(4, control<DataGridView>(w, "outputsGridView").Rows.Count);
                Assert.Equal(9, control<DataGridView>(w, "numbersGridView").Rows.Count);
                Assert.Equal(Properties.Resources.TelNoDescrInst, control<DataGridView>(w, "numbersGridView").Rows[0].Cells[0].Value);
                Assert.Equal(8, control<DataGridView>(w, "remoteCtrlRightsGridView").Rows.Count);
                Assert.Equal(4, control<DataGridView>(w, "customMsgGridView").Rows.Count);
                Assert.Equal(2, control<DataGridView>(w, "homeControlGridView").Rows.Count);
                Assert.True(control<DataGridView>(w, "smsControlGridView").Rows.Count > 0);
                Assert.Equal("Zone 1", control<DataGridView>(w, "zonesGridView").Rows[0].Cells["zoneName"].Value);
                Assert.True(control<ComboBox>(w, "comboBox_139").Enabled);
                Assert.Equal(15, control<NumericUpDown>(w, "numericUpDown_138").Value);
                Assert.Equal("internet", control<MaskedTextBox>(w, "textBox_182").Text);
                Assert.True(control<CheckBox>(w, "checkBox_131_0").Checked);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Modal);
            }
        }

        [Fact]
        public void NewConfigurationOfEachModelBringsItsTabsAndRows()
        {
            using (PRiMAtoolMainWindow w = open())
            {
                TabControl tabs = control<TabControl>(w, "tabControlMainTabs");
                var models = new[] { ("pRiMA6ToolStripMenuItem", "[PRiMA6]", 6, 2), ("pRiMA12ToolStripMenuItem", "[PRiMA12]", 12, 3),
                                     ("pRiMA64ToolStripMenuItem", "[PRiMA64]", 64, 8), ("Gsm8ToolStripMenuItem", "[GSM-8]", 8, 4),
                                     ("PRiMA16ToolStripMenuItem", "[PRiMA16]", 16, 4) };
                foreach (var (menuItem, title, zones, outputs) in models)
                {
                    newFile(w, menuItem);
                    DataGridView zoneGrid = control<DataGridView>(w, "zonesGridView");
                    // One tuple per model, so a failure prints every mismatch at once. The title
                    // is replaced by the whole window text when the tag is missing. Only the
                    // 64-zone model has partitions64, wlDevices and the StayArm/Part1 columns.
                    // GSM-8 has gsm without homeControl. Only models other than 64 and GSM-8 have
                    // partitions. No model has diagnostics.
                    Assert.Equal((title, zones, outputs, zones == 64, zones == 64, zones != 64 && zones != 8, zones == 64, zones == 64, zones == 8, false),
                        (w.Text.Contains(title) ? title : w.Text, zoneGrid.Rows.Count, control<DataGridView>(w, "outputsGridView").Rows.Count,
                         tabs.TabPages.ContainsKey("partitions64"), tabs.TabPages.ContainsKey("wlDevices"), tabs.TabPages.ContainsKey("partitions"),
                         zoneGrid.Columns["StayArm"].Visible, zoneGrid.Columns["Part1"].Visible, tabs.TabPages.ContainsKey("gsm") && !tabs.TabPages.ContainsKey("homeControl"),
                         tabs.TabPages.ContainsKey("diagnostics")));
                }
                // After five new configurations there is still one custom SMS entry per
                // USER_DEFINED_ACTION_ field, so building a configuration does not append
                // duplicates.
                Assert.Equal(PRiMAtoolHelpers.tlv.Count(t => t.tEnum.StartsWith("USER_DEFINED_ACTION_")), PRiMAtoolHelpers.customSmsTextViolationEnumList.Count);

                // No keeps the current PRiMA16 configuration, so the grid still has 16 rows.
                List<Form> boxes = answer(box => box.DialogResult = DialogResult.No);
                item(w, "pRiMA6ToolStripMenuItem").PerformClick();
                Assert.Single(boxes);
                Assert.Equal(16, control<DataGridView>(w, "zonesGridView").Rows.Count);
            }
        }

        [Fact]
        public void EditsInEveryKindOfControlAreHighlightedAndMarkTheTitle()
        {
            using (PRiMAtoolMainWindow w = open())
            {
                Color changed = PRiMAtoolHelpers.highlightColor;
                DataGridView zones = control<DataGridView>(w, "zonesGridView");
                DataGridView outputs = control<DataGridView>(w, "outputsGridView");
                DataGridView numbers = control<DataGridView>(w, "numbersGridView");

                userEdit(zones, 2, "zoneName", "Kitchen");
                // The star after the model tag marks unsaved changes.
                Assert.EndsWith("]* - " + PRiMAtoolHelpers.primaToolProperties.Version, w.Text);
                Assert.Equal("Kitchen", PRiMAtoolHelpers.tlv[tlvByName("ZONE_NAME_Z3")].fieldvalue);
                Assert.Equal(changed, zones.Rows[2].Cells["zoneName"].Style.BackColor);

                userEdit(zones, 0, "zoneFunction", 3);
                Assert.Equal("03", PRiMAtoolHelpers.tlv[tlvByName("ZONE_FUNCTION_Z1")].fieldvalue);
                Assert.Equal(changed, zones.Rows[0].Cells["zoneFunction"].Style.BackColor);

                userEdit(outputs, 1, "outputAttribBit2", true);
                Assert.True(PRiMAtoolHelpers.getBitValueFromHexString(PRiMAtoolHelpers.tlv[tlvByName("OUTPUT_ATTRIBUTES_OUT2")].fieldvalue, 2));
                Assert.Equal(changed, outputs.Rows[1].Cells["outputAttribBit2"].Style.BackColor);

                userEdit(numbers, 1, "TelNumber", "+4412ab34");
                // Characters other than + and digits are removed as the number is entered.
                Assert.Equal("+441234", numbers.Rows[1].Cells["TelNumber"].Value);
                Assert.Equal("+441234", PRiMAtoolHelpers.tlv[tlvByName("TELEPHONE_NUMBER_1")].fieldvalue);
                Assert.Equal(changed, numbers.Rows[1].Cells["TelNumber"].Style.BackColor);
                Assert.Equal(Properties.Resources.TelNoDescrStandard + " 1 (+441234)", control<DataGridView>(w, "remoteCtrlRightsGridView").Rows[0].Cells["PhoneIndex"].Value);

                numbers.CurrentCell = numbers.Rows[0].Cells["TelNumber"];
                control<BitmaskCtrl.BitmaskCtrl>(w, "telephonePartsSelector").Value = 3;
                Assert.Equal(Properties.Resources.TelNoDescrInst, control<Label>(w, "selectionTelephoneName").Text);
                // Partitions 1 and 2 as a bitmask give 3, stored as two hex digits. Row 0 is the
                // installer number.
                Assert.Equal("03", PRiMAtoolHelpers.tlv[tlvByName(PRiMAtoolHelpers.telPartAssignEnumList[0])].fieldvalue);
                Assert.Equal(changed, control<Panel>(w, "panelTelPartitions").BackColor);

                CheckBox reported = control<CheckBox>(w, "checkBox_721_3");
                reported.Checked = true;
                // Bit 3 alone is 0x08. This relies on the other bits of field 721 being clear in a
                // new configuration.
                Assert.Equal("08", PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(721, PRiMAtoolHelpers.tlv)].fieldvalue);
                Assert.Equal(changed, reported.BackColor);

                DateTimePicker time = control<DateTimePicker>(w, "dateTime_411");
                time.Checked = true;
                time.Value = new DateTime(2020, 1, 1, 7, 45, 0);
                Assert.Equal(changed, control<Panel>(w, "panelDateTime_411").BackColor);
            }

            // A bit count that does not fill its lines, on a narrow control: it paints, and the
            // mouse reaches every bit inside the control.
            foreach (var (bits, width) in new[] { (12, 5), (10, 52) })
            {
                using (BitmaskCtrl.BitmaskCtrl mask = new BitmaskCtrl.BitmaskCtrl { Size = new Size(width, 42), BitCount = bits })
                using (Bitmap shot = new Bitmap(width, 42))
                using (Graphics g = Graphics.FromImage(shot))
                {
                    MethodInfo on(string name) => typeof(BitmaskCtrl.BitmaskCtrl).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
                    // Painting goes straight to a bitmap, so the control needs no handle; an
                    // exception here fails the test.
                    on("OnPaint").Invoke(mask, new object[] { new PaintEventArgs(g, mask.ClientRectangle) });
                    HashSet<int> reached = new HashSet<int>();
                    // A one-pixel border is skipped on every side. At width 5 only three columns
                    // remain, yet all 12 bits must still be reachable on their lines.
                    for (int x = 1; x < width - 1; x++)
                    {
                        for (int y = 1; y < 41; y++)
                        {
                            on("OnMouseMove").Invoke(mask, new object[] { new MouseEventArgs(MouseButtons.None, 0, x, y, 0) });
                            reached.Add(mask.SelectedIndex);
                        }
                    }
                    // Exactly `bits` distinct indices must be seen across the inside of the
                    // control.
                    Assert.Equal(bits, reached.Count);
                }
            }
        }

        [Fact]
        public void DialogsEditCustomSmsTextsContactIdCodesAndRemoteControlRights()
        {
            using (PRiMAtoolMainWindow w = open())
            {
                control<TabControl>(w, "tabControlMainTabs").SelectedTab = control<TabPage>(w, "reporting");
                control<ComboBox>(w, "comboBox_712").SelectedIndex = 2;
                Button customSms = control<Button>(w, "buttonCustomSmsConfig");
                Assert.True(customSms.Visible);
                List<Form> dialogs = answer(d =>
                {
                    // Typed one character at a time so the change handlers see each keystroke. The
                    // box starts as "Alarm".
                    foreach (char typed in " at home")
                        control<MaskedTextBox>(d, "textBox_751").Text += typed;
                    click(d, "buttonOK");
                });
                // Cleared first so the assertion below proves the dialog itself marked the change.
                PRiMAtoolHelpers.primaToolProperties.UnsavedChanges = false;
                customSms.PerformClick();
                Assert.IsType<CustomSMSConfig>(dialogs.Single());
                Assert.True(PRiMAtoolHelpers.primaToolProperties.UnsavedChanges);
                Assert.Equal("Alarm at home", PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(751, PRiMAtoolHelpers.tlv)].fieldvalue);

                DataGridView messages = control<DataGridView>(w, "customMsgGridView");
                MethodInfo cellClick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
                dialogs = answer(d =>
                {
                    control<MaskedTextBox>(d, "textBoxEvtCode").Text = "1130";
                    control<NumericUpDown>(d, "numericUpDownPart").Value = 2;
                    control<NumericUpDown>(d, "numericUpDownZone").Value = 7;
                    click(d, "buttonOK");
                });
                PRiMAtoolHelpers.primaToolProperties.UnsavedChanges = false;
                // Grid rows are 0-based and field numbers 1-based: row 1 edits CID_CODE_2, just as
                // rights row 2 edits TELEPHONE_3.
                cellClick.Invoke(messages, new object[] { new DataGridViewCellEventArgs(messages.Columns["cidViolationEdit"].Index, 1) });
                Assert.IsType<CID_wizard>(dialogs.Single());
                Assert.True(PRiMAtoolHelpers.primaToolProperties.UnsavedChanges);
                // 1130 decimal is 0x46A, stored in eight hex digits. The view shows the partition
                // padded to two digits and the zone to three.
                Assert.Equal("0000046A", PRiMAtoolHelpers.tlv[tlvByName("USER_DEFINED_ACTION_CID_CODE_2")].fieldvalue);
                Assert.Equal("1130 - 02 - 007", messages.Rows[1].Cells["cidViolationView"].Value);
                Assert.Equal(PRiMAtoolHelpers.highlightColor, messages.Rows[1].Cells["cidViolationView"].Style.BackColor);

                DataGridView rights = control<DataGridView>(w, "remoteCtrlRightsGridView");
                MethodInfo contentClick = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
                dialogs = answer(d =>
                {
                    DataGridView grid = control<DataGridView>(d, "editRightsGridView");
                    userEdit(grid, 1, "ColumnAllow", true);
                    click(d, "buttonOk");
                });
                PRiMAtoolHelpers.primaToolProperties.UnsavedChanges = false;
                // The rights button is a content click, while the CID edit column above reacts to
                // a plain cell click.
                contentClick.Invoke(rights, new object[] { new DataGridViewCellEventArgs(rights.Columns["editRights"].Index, 2) });
                Assert.IsType<EditRemoteCtrlRights>(dialogs.Single());
                Assert.True(PRiMAtoolHelpers.primaToolProperties.UnsavedChanges);
                Assert.True(PRiMAtoolHelpers.getBitValueFromHexString(PRiMAtoolHelpers.tlv[tlvByName("REMOTE_CTRL_OPTIONS_TELEPHONE_3")].fieldvalue, 1));
                Assert.Equal(PRiMAtoolHelpers.remoteCtrlRightsList[1], rights.Rows[2].Cells["RightsDescr"].Value);
            }
        }

        [Fact]
        public void ReportingBoxesAreSelectedAndDeselectedAllFromTheirMenu()
        {
            using (PRiMAtoolMainWindow w = open())
            {
                ContextMenuStrip menu = control<CheckBox>(w, "checkBox_741_0").ContextMenuStrip;
                // Fields 741 to 745, bits 0 to 7: 40 boxes.
                string[] channel2 = Enumerable.Range(741, 5).SelectMany(f => Enumerable.Range(0, 8).Select(b => "checkBox_" + f + "_" + b)).ToArray();
                control<ComboBox>(w, "comboBox_791").SelectedIndex = 2;
                control<TabControl>(w, "tabControlMainTabs").SelectedTab = control<TabPage>(w, "reporting");

                // A box in the middle of the group; Select all must still cover the whole group
                // and leave field 721 alone.
                rightClick(control<CheckBox>(w, "checkBox_743_5"));
                menu.Items["toolStripMenuItemSelectAll"].PerformClick();
                Assert.All(channel2, n => Assert.True(control<CheckBox>(w, n).Checked, n));
                Assert.False(control<CheckBox>(w, "checkBox_721_0").Checked);
                // All eight bits set.
                Assert.Equal("FF", PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(745, PRiMAtoolHelpers.tlv)].fieldvalue);

                rightClick(control<CheckBox>(w, "checkBox_741_0"));
                menu.Items["toolStripMenuItemDeselectAll"].PerformClick();
                Assert.All(channel2, n => Assert.False(control<CheckBox>(w, n).Checked, n));
                Assert.Contains("*", w.Text);
            }
        }

        [Fact]
        public void CutCopyAndPasteActOnTheFocusedText()
        {
            using (PRiMAtoolMainWindow w = open())
            {
                TextBox name = control<TextBox>(w, "auxCustomerName");
                TextBox notes = control<TextBox>(w, "auxCustomerNotes");
                // Clipboard buttons act on the focused control, and without a window manager no
                // window becomes active by itself.
                focusWindow(w);
                name.Text = "Smith";
                name.Focus();
                name.SelectAll();
                item(w, "copyToolStripButton").PerformClick();
                Application.DoEvents();
                notes.Focus();
                // Selecting the target makes the paste replace its text.
                notes.SelectAll();
                item(w, "pasteToolStripButton").PerformClick();
                Application.DoEvents();
                Assert.Equal("Smith", notes.Text);

                name.Focus();
                name.SelectAll();
                item(w, "cutToolStripButton").PerformClick();
                Application.DoEvents();
                Assert.Equal("", name.Text);
            }
        }

        [Fact]
        public void SavedFileAndItsEventLogComeBackAfterNewAndOpen()
        {
            string file = Path.Combine(folder, "site.xml");
            // Leftovers from an earlier run are removed so File.Exists proves this save.
            File.Delete(file);
            File.Delete(Path.ChangeExtension(file, ".log"));
            using (PRiMAtoolMainWindow w = open())
            {
                userEdit(control<DataGridView>(w, "zonesGridView"), 4, "zoneName", "Garage");
                control<CheckBox>(w, "checkBox_132_6").Checked = true;
                control<DateTimePicker>(w, "dateTime_421").Checked = true;
                control<DateTimePicker>(w, "dateTime_421").Value = new DateTime(2020, 1, 1, 22, 15, 0);
                PRiMAtoolHelpers.eventLog.Add(new PRiMAtoolHelpers.EventLogEntry { eventTimeStamp = new DateTime(2024, 5, 6, 7, 8, 9), eventDescr = "Zone 5 alarm" });
                // With the work file set, Save writes straight to it; no file dialog is answered
                // here.
                PRiMAtoolHelpers.workFile.Name = file;
                PRiMAtoolHelpers.workFile.ShortName = "site.xml";
                item(w, "saveToolStripMenuItem").PerformClick();
                Assert.True(File.Exists(file));
                Assert.Contains("Zone 5 alarm", File.ReadAllText(Path.ChangeExtension(file, ".log")));
                Assert.StartsWith("site.xml [PRiMA16]", w.Text);
                Assert.DoesNotContain("*", w.Text);

                // A new configuration empties the event log and restores default zone names.
                newFile(w, "pRiMA64ToolStripMenuItem");
                Assert.Empty(PRiMAtoolHelpers.eventLog);
                Assert.Equal("Zone 5", control<DataGridView>(w, "zonesGridView").Rows[4].Cells["zoneName"].Value);

                PRiMAtoolHelpers.workFile.Name = file;
                PRiMAtoolHelpers.workFile.ShortName = "site.xml";
                // Invoked directly to bypass the open-file dialog.
                typeof(PRiMAtoolMainWindow).GetMethod("loadPanelConfigFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, new object[] { false });
                // No closing bracket: the title may carry more after the model.
                Assert.StartsWith("site.xml [PRiMA16", w.Text);
                Assert.DoesNotContain("*", w.Text);
                Assert.Equal(16, control<DataGridView>(w, "zonesGridView").Rows.Count);
                Assert.Equal("Garage", control<DataGridView>(w, "zonesGridView").Rows[4].Cells["zoneName"].Value);
                Assert.True(control<CheckBox>(w, "checkBox_132_6").Checked);
                Assert.True(control<DateTimePicker>(w, "dateTime_421").Checked);
                // Only the time of day is compared.
                Assert.Equal("22:15", control<DateTimePicker>(w, "dateTime_421").Value.ToString("HH:mm"));
                Assert.Equal("Zone 5 alarm", PRiMAtoolHelpers.eventLog.Single().eventDescr);
            }
        }

        [Fact]
        public void ExitAsksFirstAndWarnsOfUnsavedChanges()
        {
            using (PRiMAtoolMainWindow w = open())
            {
                List<Form> boxes = answer(box => box.DialogResult = DialogResult.No);
                item(w, "exitToolStripMenuItem").PerformClick();
                Assert.Equal(Properties.Resources.ApplicationExitConfirmMessage, boxText(boxes.Single()));

                control<CheckBox>(w, "checkBox_050_1").Checked = true;
                boxes = answer(box => box.DialogResult = DialogResult.No);
                // Closing goes through the same confirmation, and No keeps the window open and
                // undisposed.
                w.Close();
                Assert.Equal(Properties.Resources.ApplicationExitConfirmMessageUnsaved, boxText(boxes.Single()));
                Assert.False(w.IsDisposed);
                Assert.True(w.Visible);
            }
        }

        [Fact]
        public void ValidateEntryFiltersAndLimitsEachKindOfField()
        {
            using (PRiMAtoolMainWindow w = open())
            {
                ErrorProvider errors = (ErrorProvider)typeof(PRiMAtoolMainWindow).GetField("userEntryError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
                MaskedTextBox text(string n) => control<MaskedTextBox>(w, "textBox_" + n);

                text("711").Text = "ab-12 cd9";
                // Only letters and digits are kept and upper-cased, and the length stops at six,
                // so the trailing 9 is dropped.
                Assert.Equal("AB12CD", text("711").Text);
                text("152").Text = "+44 (0)20 7946 0000 999";
                // Everything but + and digits is dropped, and the result stops at 16 characters:
                // 17 remain, so the last 9 goes.
                Assert.Equal("+440207946000099", text("152").Text);
                text("718").Text = "1,5 GB";
                // A decimal comma becomes a point, and spaces are dropped.
                Assert.Equal("1.5GB", text("718").Text);
                text("719").Text = "12a34567";
                // Digits only, at most five.
                Assert.Equal("12345", text("719").Text);

                text("151").Text = "1a2";
                // Two digits are too short for a PIN, so the error shows. Four digits clear it,
                // and an empty box counts as no PIN rather than a wrong one.
                Assert.Equal("12", text("151").Text);
                Assert.Equal(Properties.Resources.ErrorEnterValidPIN, errors.GetError(text("151")));
                text("151").Text = "1234";
                Assert.Equal("", errors.GetError(text("151")));
                text("151").Text = "";
                Assert.Equal("", errors.GetError(text("151")));

                Assert.Equal("AB12CD", PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(711, PRiMAtoolHelpers.tlv)].fieldvalue);
                Assert.Equal("12345", PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(719, PRiMAtoolHelpers.tlv)].fieldvalue);
            }
        }
    }
}
