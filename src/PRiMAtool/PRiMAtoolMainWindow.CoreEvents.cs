using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        private PRiMAtoolHelpers helpers = new PRiMAtoolHelpers();

        /// <summary>
        /// Icons of the home-control keypad preview, by the index of the template's icon list; made
        /// once, on the first preview.
        /// </summary>
        private Image[] homeControlIcons;

        private Color[] LogMsgTypeColor = { Color.Blue, Color.Green, Color.Black, Color.Orange, Color.Red, Color.Purple };

        /// <summary>
        /// Builds the window, joins it to the events of the core class and opens a new
        /// configuration of the default model, offline.
        /// </summary>
        public PRiMAtoolMainWindow()
        {
            InitializeComponent();
            PRiMAtoolHelpers.LogMessageEvent -= new EventHandler(logEventHandler);
            PRiMAtoolHelpers.LogMessageEvent += new EventHandler(logEventHandler);
            PRiMAtoolHelpers.GuiEvent -= new EventHandler(guiEventHandler);
            PRiMAtoolHelpers.GuiEvent += new EventHandler(guiEventHandler);
            PRiMAtoolHelpers.WorkerStatusEvent -= new EventHandler(workerStatusEventHandler);
            PRiMAtoolHelpers.WorkerStatusEvent += new EventHandler(workerStatusEventHandler);
            PRiMAtoolHelpers.CommProgressEvent -= new EventHandler(commProgressEventHandler);
            PRiMAtoolHelpers.CommProgressEvent += new EventHandler(commProgressEventHandler);
            PRiMAtoolHelpers.IncomingIPConnectionEvent -= new EventHandler(incomingIPConnectionEventHandler);
            PRiMAtoolHelpers.IncomingIPConnectionEvent += new EventHandler(incomingIPConnectionEventHandler);
            Disposed += new EventHandler(leaveCoreEvents);
            initPRiMAtool();
            setGuiComClose();
        }

        /// <summary>
        /// The core class's events are static, so a disposed window leaves them.
        /// </summary>
        private void leaveCoreEvents(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.LogMessageEvent -= new EventHandler(logEventHandler);
            PRiMAtoolHelpers.GuiEvent -= new EventHandler(guiEventHandler);
            PRiMAtoolHelpers.WorkerStatusEvent -= new EventHandler(workerStatusEventHandler);
            PRiMAtoolHelpers.CommProgressEvent -= new EventHandler(commProgressEventHandler);
            PRiMAtoolHelpers.IncomingIPConnectionEvent -= new EventHandler(incomingIPConnectionEventHandler);
        }

        /// <summary>
        /// A panel dialling into the server is taken only when the installer accepts it.
        /// </summary>
        private void incomingIPConnectionEventHandler(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.IncomingIPConnectionArgs args = (PRiMAtoolHelpers.IncomingIPConnectionArgs)e;
            invokeOnFormThread(delegate
            {
                args.accept = MessageBox.Show(this, Properties.Resources.IpIncomingConnectionMessage + " " + args.remoteEndPoint + "\n"
                    + Properties.Resources.IpIncomingConnectionMessageQuestion, Properties.Resources.IpIncomingConnectionTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            });
        }

        /// <summary>
        /// The splash stays up while the window is built. The start-up password is asked here,
        /// inside the message loop, because a wrong or cancelled entry ends the application.
        /// </summary>
        private void PRiMAtoolMainWindow_Shown(object sender, EventArgs e)
        {
            // Disposed rather than closed: under Mono a Close is not acted on while the update
            // check's message box is up on its own thread.
            foreach (Splash splash in Application.OpenForms.OfType<Splash>().ToList())
            {
                splash.Dispose();
            }
            if (Properties.Settings.Default.PRiMAtoolPassword != "")
            {
                new passwordPrompt().ShowDialog(this);
            }
        }

        /// <summary>
        /// Messages the core class sends to its GUI, possibly from a worker thread.
        /// </summary>
        private void guiEventHandler(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.GuiEventArgs args = (PRiMAtoolHelpers.GuiEventArgs)e;
            switch (args.guiEventType)
            {
                case GuiEventType.GUI_EVENT_UPDATE_FORMS:
                    invokeOnFormThread(delegate
                    {
                        // A file or a panel of another model first gets its own template, which
                        // resets the table to that template's defaults and fills the forms.
                        if (!PRiMAtoolHelpers.templateFitsPanel())
                        {
                            PanelType panelType = PRiMAtoolHelpers.deviceProperties.Version.panelType;
                            setUpTabs(PanelType.unknown);
                            assignChangeNotificationEvents(onChangeEvent.Unsubscribe);
                            PRiMAtoolHelpers.primaToolProperties.DataValidation = false;
                            loadTemplate(panelType);
                            setUpTabs(panelType);
                        }
                        else
                        {
                            PRiMAtoolHelpers.primaToolProperties.DataValidation = false;
                            updateForms();
                            PRiMAtoolHelpers.primaToolProperties.DataValidation = true;
                        }
                    });
                    break;
                case GuiEventType.GUI_EVENT_COM_OPEN_TIMER:
                    invokeOnFormThread(new MethodInvoker(setTimerComOpen));
                    break;
                case GuiEventType.GUI_EVENT_COM_CLOSE_TIMER:
                    invokeOnFormThread(new MethodInvoker(setTimerComClose));
                    break;
                case GuiEventType.GUI_EVENT_GUI_COM_OPEN:
                    invokeOnFormThread(new MethodInvoker(setGuiComOpen));
                    break;
                case GuiEventType.GUI_EVENT_GUI_COM_CLOSE:
                    setGuiComClose();
                    break;
                case GuiEventType.GUI_EVENT_UPDATE_TITLE:
                    updateTitleBar(PRiMAtoolHelpers.primaToolProperties.UnsavedChanges);
                    break;
                case GuiEventType.GUI_EVENT_UPDATE_BATTRSSI:
                    updateBattRssi();
                    break;
                case GuiEventType.GUI_EVENT_PROMPT_INST_CODE:
                    invokeOnFormThread(delegate { new installerCodePrompt().ShowDialog(this); });
                    break;
                case GuiEventType.GUI_EVENT_FORCE_DIFFVER_UPLOAD:
                    // The answer goes back through the state: No drops the upload.
                    invokeOnFormThread(delegate
                    {
                        if (MessageBox.Show(this, Properties.Resources.ForceWrongVerUploadBody, Properties.Resources.ForceWrongVerUploadTitle,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
                        }
                    });
                    break;
                case GuiEventType.GUI_EVENT_COMM_AUTH_OK:
                    // After authorisation the text names the data file kept for this panel, if any.
                    if (!string.IsNullOrEmpty(args.text) && File.Exists(args.text))
                    {
                        dataFileFound(args.text);
                    }
                    break;
                default:
                    invokeOnFormThread(delegate { statusLabel.Text = args.text; });
                    break;
            }
        }

        /// <summary>
        /// Completion of a whole download or upload. Dialogs that wait for a transfer of their
        /// own are modal, so no message is shown while one is open.
        /// </summary>
        private void workerStatusEventHandler(object sender, EventArgs e)
        {
            invokeOnFormThread(delegate
            {
                if (Application.OpenForms.Cast<Form>().Any(f => f.Modal))
                {
                    return;
                }
                switch (((PRiMAtoolHelpers.WorkerStatusBroadcastArgs)e).workerStatusBroadcastType)
                {
                    case WorkerStatusBroadcastType.DOWNLOAD_COMPLETED:
                        MessageBox.Show(this, Properties.Resources.DownloadCompleteBody, Properties.Resources.DownloadCompleteTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case WorkerStatusBroadcastType.UPLOAD_COMPLETED:
                        MessageBox.Show(this, Properties.Resources.UploadCompleteBody, Properties.Resources.UploadCompleteTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    default:
                        MessageBox.Show(this, Properties.Resources.PanelNotRespondingMessage, Properties.Resources.PanelNotRespondingTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            });
        }

        private void commProgressEventHandler(object sender, EventArgs e)
        {
            invokeOnFormThread(delegate
            {
                commProgressBar.Value = Math.Max(commProgressBar.Minimum, Math.Min(commProgressBar.Maximum, ((PRiMAtoolHelpers.CommProgressArgs)e).percent));
            });
        }

        /// <summary>
        /// The values of the settings table, taken before a dialog that writes the table itself.
        /// </summary>
        private string[] tlvValues()
        {
            return PRiMAtoolHelpers.tlv.Select(t => t.fieldvalue).ToArray();
        }

        /// <summary>
        /// The custom SMS, Contact-ID and remote-control rights dialogs change the table without
        /// telling the window; a value they changed marks the file unsaved.
        /// </summary>
        private void notifyUnsavedChangesOf(string[] before)
        {
            if (!before.SequenceEqual(tlvValues()))
            {
                notifyUnsavedChanges(true);
            }
        }

        /// <summary>
        /// Shows the tab pages, group boxes and grid columns of the model whose template is
        /// loaded. unknown shows all of them, because the template load finds its controls by
        /// name and cannot see those on removed pages.
        /// </summary>
        private void setUpTabs(PanelType panelType)
        {
            bool all = (panelType == PanelType.unknown);
            bool p64 = all || tlvPresent(1201, 1202, 1203, 1204, 1291);
            TabPage[] pages = { general, partitions, partitions64, zones, outputs, reporting, notification, remoteAccess,
                                customMessages, schedulers, gsm, homeControl, wlDevices, diagnostics };
            bool[] shown = { true,
                             all || tlvPresent(202, 211, 221),
                             p64,
                             all || zonesGridView.Rows.Count > 0,
                             all || outputsGridView.Rows.Count > 0,
                             all || tlvPresent(711, 712, 721, 731, 732, 741, 791),
                             all || numbersGridView.Rows.Count > 0,
                             all || remoteCtrlRightsGridView.Rows.Count > 0 || smsControlGridView.Rows.Count > 0 || tlvPresent(104, 113),
                             all || customMsgGridView.Rows.Count > 0,
                             all || tlvPresent(410, 420, 430, 440, 450, 460, 470, 480),
                             all || tlvPresent(151, 152, 181, 182, 191, 2035),
                             all || homeControlGridView.Rows.Count > 0,
                             all || PRiMAtoolHelpers.zoneWirelessUidEnumList.Count > 0,
                             Properties.Settings.Default.PRiMAtoolAdvancedMode };
            int index = 0;
            for (int i = 0; i < pages.Length; i++)
            {
                if (shown[i])
                {
                    if (!tabControlMainTabs.TabPages.Contains(pages[i]))
                    {
                        tabControlMainTabs.TabPages.Insert(index, pages[i]);
                    }
                    index++;
                }
                else
                {
                    tabControlMainTabs.TabPages.Remove(pages[i]);
                }
            }
            outputTriggeringGroup.Visible = TriggerDesc.Visible = p64;
            StayArm.Visible = all || PRiMAtoolHelpers.findTLVbyName("ZONES_BYPASSED_FOR_STAY_ARM", PRiMAtoolHelpers.tlv) >= 0;
            CommonOR.Visible = all || PRiMAtoolHelpers.findTLVbyName("ALARM_4_VIOL_SHARED_ZONES", PRiMAtoolHelpers.tlv) >= 0;
            Part1.Visible = Part2.Visible = Part3.Visible = Part4.Visible = p64;
            zoneWirelessSensit.Visible = all || PRiMAtoolHelpers.zoneWirelessSensitivEnumList.Count > 0;
            panelReportingPartsPrimary.Visible = all || tlvPresent(722);
            panelReportingPartsSecondary.Visible = all || tlvPresent(742);
            groupBoxGsmproOptions.Visible = all || tlvPresent(2033, 2034, 2035, 415, 416);
            bool zoneNamePanel = all || panelType == PanelType.PRiMA6 || panelType == PanelType.PRiMA12 || panelType == PanelType.PRiMA16;
            for (int i = 1; i <= 16; i++)
            {
                Controls.Find("label_name_Z" + i, true)[0].Visible = zoneNamePanel;
            }
        }

        private bool tlvPresent(params int[] tFields)
        {
            return tFields.Any(tField => PRiMAtoolHelpers.findTLV(tField, PRiMAtoolHelpers.tlv) >= 0);
        }

        private string generateInputName(int zoneNo)
        {
            return "Z" + zoneNo;
        }

        private string generateOutputName(int outNo)
        {
            return "OUT" + outNo;
        }

        /// <summary>
        /// Index 0 is the installer's number (the "_INST" entry), the others are numbered from 1.
        /// </summary>
        private string generatePhoneName(int phoneIdx)
        {
            if (phoneIdx == 0)
            {
                return Properties.Resources.TelNoDescrInst;
            }
            return Properties.Resources.TelNoDescrStandard + " " + phoneIdx;
        }

        private string generateMessageName(int msgNo)
        {
            return msgNo.ToString();
        }

        /// <summary>
        /// Commits check box and combo box edits at once, so CellValueChanged follows the click.
        /// </summary>
        private void dataGridViewDirtyStateChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).IsCurrentCellDirty)
            {
                ((DataGridView)sender).CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Loads the trigger selectors with the partitions and zones of the output entered.
        /// </summary>
        private void outputRowSelected(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            int outNo = e.RowIndex + 1;
            byte parts = 0;
            ulong zones = 0;
            triggerBoxOutputName.Text = generateOutputName(outNo);
            doNotUpdateOutputTriggers = true;
            int partIdx = PRiMAtoolHelpers.findTLVbyName("OUTPUT_TRIGGER_PARTITION_OUT" + outNo, PRiMAtoolHelpers.tlv);
            int zonesIdx = PRiMAtoolHelpers.findTLVbyName("OUTPUT_TRIGGER_ZONES_OUT" + outNo, PRiMAtoolHelpers.tlv);
            outputTriggeringGroup.Enabled = (partIdx >= 0 && zonesIdx >= 0);
            if (partIdx >= 0)
            {
                byte.TryParse(PRiMAtoolHelpers.tlv[partIdx].fieldvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parts);
                panelOutputTriggerPartitions.BackColor = PRiMAtoolHelpers.tlv[partIdx].valChangedDB ? PRiMAtoolHelpers.highlightColor : Color.Transparent;
            }
            if (zonesIdx >= 0)
            {
                ulong.TryParse(PRiMAtoolHelpers.tlv[zonesIdx].fieldvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out zones);
                panelOutputTriggerZones.BackColor = PRiMAtoolHelpers.tlv[zonesIdx].valChangedDB ? PRiMAtoolHelpers.highlightColor : Color.Transparent;
            }
            outputTriggerPartitions.Value = parts;
            outputTriggerZones.Value = zones;
            DataGridViewComboBoxCell function = (DataGridViewComboBoxCell)outputsGridView.Rows[e.RowIndex].Cells[outputsGridView.Columns.IndexOf(outputFunction)];
            int functionIdx = function.Items.IndexOf(function.Value);
            labelTriggerSource.Text = (functionIdx == indexOfLogicalAND || functionIdx == indexOfLogicalOR)
                ? Properties.Resources.OutputTriggeringSourceOutputs : Properties.Resources.OutputTriggeringSourceZones;
            doNotUpdateOutputTriggers = false;
            updateTriggersColumn(e.RowIndex);
        }

        /// <summary>
        /// Loads the partition selector with the partitions of the telephone number entered.
        /// </summary>
        private void telephoneNumberSelected(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= PRiMAtoolHelpers.phoneNumberEnumList.Count)
            {
                return;
            }
            byte parts = 0;
            selectionTelephoneName.Text = generatePhoneName(PRiMAtoolHelpers.extractTelephoneIndex(PRiMAtoolHelpers.phoneNumberEnumList[e.RowIndex], "TELEPHONE_NUMBER_"));
            doNotUpdateTelephonePartitions = true;
            int tlvIdx = (e.RowIndex < PRiMAtoolHelpers.telPartAssignEnumList.Count)
                ? PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.telPartAssignEnumList[e.RowIndex], PRiMAtoolHelpers.tlv) : -1;
            NotificationPartSelectGroup.Enabled = (tlvIdx >= 0);
            if (tlvIdx >= 0)
            {
                byte.TryParse(PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parts);
                panelTelPartitions.BackColor = PRiMAtoolHelpers.tlv[tlvIdx].valChangedDB ? PRiMAtoolHelpers.highlightColor : Color.Transparent;
            }
            telephonePartsSelector.Value = parts;
            doNotUpdateTelephonePartitions = false;
            updateTelPartsAssignemntColumn(e.RowIndex);
        }

        private void homeControlRowSelected(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                prepareHomeControlButtonConfig(e.RowIndex + 1, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Draws the keypad preview of one home-control menu (rowIndex is 1-based): its title, and
        /// for each of F2, F3, F5 and F6 the chosen function and icon (the template's icon list
        /// starts with "none"). The pointer marks the key whose columns hold the current cell.
        /// </summary>
        private void prepareHomeControlButtonConfig(int rowIndex, int columnIndex)
        {
            DataGridViewRow row = homeControlGridView.Rows[rowIndex - 1];
            DataGridViewColumn[] functions = { columnF2Function, columnF3Function, columnF5Function, columnF6Function };
            DataGridViewColumn[] icons = { columnF2Icon, columnF3Icon, columnF5Icon, columnF6Icon };
            Label[] labels = { labelButtonF2, labelButtonF3, labelButtonF5, labelButtonF6 };
            PictureBox[] iconBoxes = { pictureBoxButtonIconF2, pictureBoxButtonIconF3, pictureBoxButtonIconF5, pictureBoxButtonIconF6 };
            PictureBox[] pointers = { pictureBoxPointerF2, pictureBoxPointerF3, pictureBoxPointerF5, pictureBoxPointerF6 };
            homeControlIcons = homeControlIcons ?? new Image[] { null, Properties.Resources.icon_control_on, Properties.Resources.icon_control_off,
                                                                 Properties.Resources.icon_control_lights_on, Properties.Resources.icon_control_lights_off,
                                                                 Properties.Resources.icon_control_gate_open, Properties.Resources.icon_control_gate_close,
                                                                 Properties.Resources.icon_control_garage_open, Properties.Resources.icon_control_garage_close,
                                                                 Properties.Resources.icon_control_roller_up, Properties.Resources.icon_control_roller_down,
                                                                 Properties.Resources.icon_control_heating_on, Properties.Resources.icon_control_heating_off,
                                                                 Properties.Resources.icon_control_sprinkler_on, Properties.Resources.icon_control_sprinkler_off,
                                                                 Properties.Resources.icon_control_ventillation_on, Properties.Resources.icon_control_ventillation_off };
            labelMenuTitle.Text = (string)row.Cells[homeControlGridView.Columns.IndexOf(columnTitle)].Value;
            for (int k = 0; k < functions.Length; k++)
            {
                DataGridViewComboBoxCell function = (DataGridViewComboBoxCell)row.Cells[homeControlGridView.Columns.IndexOf(functions[k])];
                DataGridViewComboBoxCell icon = (DataGridViewComboBoxCell)row.Cells[homeControlGridView.Columns.IndexOf(icons[k])];
                int iconIdx = icon.Items.IndexOf(icon.Value);
                labels[k].Text = (function.Value == null) ? Properties.Resources.buttonLabelNotAssigned : function.Value.ToString();
                iconBoxes[k].Image = (iconIdx >= 0 && iconIdx < homeControlIcons.Length) ? homeControlIcons[iconIdx] : null;
                pointers[k].Visible = (columnIndex >= homeControlGridView.Columns.IndexOf(functions[k]) && columnIndex <= homeControlGridView.Columns.IndexOf(icons[k]));
            }
        }
    }
}
