/*
 * These are the main window's menu, toolbar and button handlers, plus the builder for the
 * wireless-devices grid. Most handlers open a modal dialog, and many open it only while
 * `PRiMAtoolHelpers.primaToolProperties.State` is `OnlineIdle`; otherwise they show the
 * must-be-online message. `goOnline` and `goOffline` both branch on the shared `connectionType`,
 * which the connection-type menu items set without opening anything. Panel commands go out through
 * `PRiMAtoolHelpers.panelWrite`, either as fixed brace-wrapped text or as `composeTLV` output. The
 * wireless tab derives its rows from the shared `tlv` table, `wlDevList` and the RSSI/battery
 * arrays in `deviceProperties`.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Linq;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        #region UserDefined_FormEvents


        /// <summary>
        /// Enables the two group boxes from `comboBox_791`'s index, not from the sender. Index 0
        /// enables only `groupBox24` and 1 enables only `groupBox25`. Indexes 2 and 3 enable both.
        /// Any other index, including -1 for no selection, leaves both boxes as they were.
        /// </summary>
        private void comboBox_702_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_791.SelectedIndex)
            {
                case 0:
                    groupBox24.Enabled = true;
                    groupBox25.Enabled = false;
                    break;
                case 1:
                    groupBox24.Enabled = false;
                    groupBox25.Enabled = true;
                    break;
                case 2:
                case 3:
                    groupBox24.Enabled = true;
                    groupBox25.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        private void buttonCustomSmsConfig_Click(object sender, EventArgs e)
        {
            // Exceptions from building or showing the dialog are swallowed, so a failure leaves
            // the main window unchanged and raises nothing from the click.
            try
            {
                CustomSMSConfig csmscfg = new CustomSMSConfig();
                // The TLV values are captured before the modal dialog runs, so
                // `notifyUnsavedChangesOf` receives the pre-dialog snapshot once `ShowDialog`
                // returns.
                string[] before = tlvValues();
                csmscfg.ShowDialog();
                notifyUnsavedChangesOf(before);
            }
            catch { }
        }

        /// <summary>
        /// Does the same as `buttonCustomSmsConfig_Click`: snapshot, modal dialog, then the
        /// unsaved-changes check.
        /// </summary>
        private void buttonCustomSmsConfig2_Click(object sender, EventArgs e)
        {
            try
            {
                CustomSMSConfig csmscfg = new CustomSMSConfig();
                string[] before = tlvValues();
                csmscfg.ShowDialog();
                notifyUnsavedChangesOf(before);
            }
            catch { }

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AboutBox1 ab = new AboutBox1();
                ab.ShowDialog();
            }
            catch { }
        }


        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Firmware update depends only on the COM port being open, not on the tool state. When
            // the port is closed, an error box appears and no window is created.
            if (PRiMAtoolHelpers.COMport.IsOpen == true)
            {
                try
                {
                    FirmwareUpdateWindow fuw = new FirmwareUpdateWindow();
                    fuw.ShowDialog();
                }
                catch { }
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.FlashingFormComNotOpenMessage, Properties.Resources.FlashingFormComNotOpenTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void configurePRiMAtoolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = new PRiMAtoolConfigWindow().ShowDialog();
                // The restart notice appears only when the user confirmed with OK while not
                // Offline. Cancelling, or changing settings while offline, shows nothing.
                if (dr == System.Windows.Forms.DialogResult.OK && PRiMAtoolHelpers.primaToolProperties.State != PrimaToolState.Offline)
                {
                    MessageBox.Show(this, Properties.Resources.ConnectionRestartRequiredMessage, Properties.Resources.ConnectionRestartRequiredTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch { }
        } // Config PRiMAtool Settings

        private void virtualKeypadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any state other than `OnlineIdle`, including other online states, blocks the keypad
            // and shows the must-be-online message.
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
            {
                VirtualKeypad fvk = new VirtualKeypad();
                fvk.ShowDialog();
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.MustBeOnlineMessage, Properties.Resources.MustBeOnlineTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void eventLogMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // At most one `EventLog` window is opened from here: if one is already among the
                // open forms, the click does nothing. `Show` is modeless, so the main window stays
                // usable.
                if (!Application.OpenForms.OfType<EventLog>().Any())
                {
                    EventLog eventWin = new EventLog();
                    eventWin.Show();
                }
            }
            catch { }
        }

        private void devicesManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
            {
                try
                {
                    DevicesManager dmw = new DevicesManager();
                    dmw.ShowDialog();
                }
                catch { }
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.MustBeOnlineMessage, Properties.Resources.MustBeOnlineTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the channel chosen by `connectionType` and tracks whether an open was attempted.
        /// On failure it may fall back to `goOffline`.
        /// </summary>
        private void goOnline()
        {
            bool connectionSuccess = false;

            if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Local)
            {
                // With no serial port chosen, the user is told to select one and
                // `connectionSuccess` stays false.
                if (PRiMAtoolHelpers.primaToolProperties.SerialPortName=="")
                {
                    MessageBox.Show(Properties.Resources.SerialNotSelectedBody, Properties.Resources.SerialNotSelectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    helpers.openComPort();
                    // Success here only means `openComPort` returned; an exception from it leaves
                    // this method without reaching the fallback.
                    connectionSuccess = true;
                }
            }
            else if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote)
            {
                helpers.openNetworkServer();
                connectionSuccess = true;
            }
            else if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.RemoteCloud && PRiMAtoolHelpers.primaToolProperties.rcInitStatus >=0)
            {
                // The pairing dialog must end with OK before cloud communication is opened. Any
                // other result counts as failure.
                DialogResult dr = new PairingRemoteDownloading().ShowDialog();
                if (dr == DialogResult.OK)
                {
                    helpers.openCloudCommunication();
                    connectionSuccess = true;
                }
            }

            // After a failure, `goOffline` runs only if a serial port name is set. With an empty
            // name nothing is closed, whatever the connection type.
            if (!connectionSuccess)
            {
                if (PRiMAtoolHelpers.primaToolProperties.SerialPortName != "")
                {
                    goOffline();
                }
            }
        } // Go Online
        /// <summary>
        /// Closes the channel named by `connectionType` when called. That value must still be the
        /// type `goOnline` used, because the connection-type menu items change it without closing
        /// anything. A type other than the three listed does nothing.
        /// </summary>
        private void goOffline()
        {
            if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Local)
            {
                closeComPort();
            }
            else if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote)
            {
                helpers.closeNetworkServer();
            }
            else if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.RemoteCloud)
            {
                helpers.closeCloudCommunication();
            }
        } // Go Offline
        private void onLineViewOpen()
        {
            // The online view needs `OnlineIdle`. Otherwise the must-be-online message is shown
            // and no window opens.
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
            {
                try
                {
                    // Only one `OnlineView` is kept open. A second request just skips creating it,
                    // but still reaches `GC.Collect`.
                    if (!Application.OpenForms.OfType<OnlineView>().Any())
                    {
                        OnlineView onlVw = new OnlineView();
                        onlVw.Show();
                    }
                    // A full garbage collection is forced on every successful call, whether or not
                    // a new view was created.
                    GC.Collect();
                }
                catch { }
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.MustBeOnlineMessage, Properties.Resources.MustBeOnlineTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void onLineViewMenuItem_Click(object sender, EventArgs e)
        {            
            onLineViewOpen();
        } // On Line view open menu item
        private void openCOMPortActionMenuItem_Click(object sender, EventArgs e)
        {
            // `goOnline` handles local, remote and cloud connections alike, so this item opens
            // whatever `connectionType` selects.
            goOnline();
        } // Open COM Port action menu item
        private void closeCOMPortActionMenuItem_Click(object sender, EventArgs e)
        {
            goOffline();
        } // Close COM Port action menu item
        private void localCOMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switching to local only updates the toolbar button, the shared connection type and
            // the status label, for example "COM3 " followed by the closed label. No port is
            // opened or closed.
            toolStripDropDownButtonConnectionType.Image = Properties.Resources.plug_connect_icon;
            toolStripDropDownButtonConnectionType.Text = Properties.Resources.ToolStripConnTypeLocal;
            PRiMAtoolHelpers.primaToolProperties.connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Local;
            toolStripStatusLabel1.Text = PRiMAtoolHelpers.primaToolProperties.SerialPortName + " " + Properties.Resources.ComClosedLabel;
        }

        private void remoteTCPIPViaGPRSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripDropDownButtonConnectionType.Image = Properties.Resources.wireless_connect_icon;
            toolStripDropDownButtonConnectionType.Text = Properties.Resources.ToolStripConnTypeRemote;
            PRiMAtoolHelpers.primaToolProperties.connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote;
            // The status label combines the IP-server label, the closed label and the configured
            // port, for example "… Port: 5000".
            toolStripStatusLabel1.Text = Properties.Resources.LabelIPserver + " " + Properties.Resources.ComClosedLabel + " Port: " + PRiMAtoolHelpers.primaToolProperties.NetworkPort.ToString();
        }

        private void remoteGPRSViaCloudToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripDropDownButtonConnectionType.Image = Properties.Resources.cloud_icon;
            toolStripDropDownButtonConnectionType.Text = Properties.Resources.ToolStripConnTypeRemoteCloud;
            PRiMAtoolHelpers.primaToolProperties.connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.RemoteCloud;
            toolStripStatusLabel1.Text = Properties.Resources.LabelCloud + " " + Properties.Resources.LabelCloudNotPaired;  
        }

        /// <summary>
        /// Ends the current exchange by returning to `OnlineIdle`, resetting the handshake progress
        /// and emptying the progress bar. Nothing is written to the panel.
        /// </summary>
        private void stopComms()
        {
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
            PRiMAtoolHelpers.primaToolProperties.handshakeProgress = HandshakeProgress.Initial;
            commProgressBar.Value = 0;
        }

        private void toolStripStopButton_Click(object sender, EventArgs e)
        {
            stopComms();
        }
        private void stopCommsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopComms();
        }

        private void crcCalcButton_Click_1(object sender, EventArgs e)
        {
            byte crcvalue = 0;
            // The CRC-8 is computed over the text's bytes in the configured code page, so the same
            // text can give different results under another code page.
            crcvalue = PRiMAtoolHelpers.Crc8.calculateCRC8Checksum(System.Text.Encoding.GetEncoding(PRiMAtoolHelpers.primatoolCodepage).GetBytes(textBox5.Text));
            // The value appears in decimal and in uppercase hex without padding; for example 171
            // gives "CRC=171, 0xAB".
            textBox1.Text = "CRC=" + Convert.ToString(crcvalue) + ", 0x" + crcvalue.ToString("X"); 
        }

        private void tlvGenButton_Click(object sender, EventArgs e)
        {
            // Builds a TLV with the fixed tag 0x0B from `textBox5`'s text and only displays it;
            // nothing is sent to the panel.
            textBoxTlv.Text = PRiMAtoolHelpers.composeTLV(0x0B, textBox5.Text);
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The cast to int drops any fractional part of the up-down value.
            PRiMAtoolHelpers.sendPeriodicPeriod = (int)numericUpDown1.Value;
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.sendPeriodicChars = checkBox3.Checked;
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            rtfTerminal.Text = "";
        }
        private void buttonUpdateForms_Click(object sender, EventArgs e)
        {
            // Validation is off while `updateForms` refills the controls from the stored data,
            // then switched back on.
            PRiMAtoolHelpers.primaToolProperties.DataValidation = false;
            updateForms();
            PRiMAtoolHelpers.primaToolProperties.DataValidation = true;
        }        
        private void toolStripTestIp_Click(object sender, EventArgs e)
        {
            // The web test requires a remote connection and the `OnlineIdle` state at once. Any
            // other combination shows the IP test error.
            if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote & PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
            {
                // Looks up the installer password TLV by name. Only an index above zero leads on;
                // otherwise the click does nothing further.
                int index = PRiMAtoolHelpers.findTLVbyName("GPRS_INSTALLER_PASSWORD", PRiMAtoolHelpers.tlv);
                if (index > 0)
                {
                    // Opens the default browser on an external test page. The query carries the
                    // network port, the password TLV's value as the command and the first two
                    // letters of the current culture name, so "de-DE" gives "de".
                    Process.Start("http://www.iptest-service.example/iptest/iptest.php?port=" + PRiMAtoolHelpers.primaToolProperties.NetworkPort.ToString() + "&command=" + PRiMAtoolHelpers.tlv[index].fieldvalue + "&lang=" + Thread.CurrentThread.CurrentCulture.ToString().Substring(0, 2) );
                } // index >0
            }
            else
            {
                MessageBox.Show(Properties.Resources.IpTestErrorMessage,Properties.Resources.IpTestErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // Test connection in web browser
        
        private void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The update check runs on a new thread, so the menu handler returns at once. The
            // `true` argument is passed through unchanged.
            Thread checkUpdatesThread = new Thread(() => PRiMAtoolMainWindow.OnlineCheckUpdates.checkUpdates(true));
            checkUpdatesThread.Start();
        }

        private void pasteToolStripButton_Click(object sender, EventArgs e)
        {
            // Paste, copy and cut work by sending the usual Ctrl key strokes to whichever control
            // has focus.
            SendKeys.Send("^v");
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^c");
        }

        private void cutToolStripButton_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^x");
        }

        private void exportEventsCsvMenuItem_Click(object sender, EventArgs e)
        {
            exportEventsCsvFileDialog();
        }

        private void resetPanelMenuItem_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not confirm a factory reset.
            DialogResult dialogResult = MessageBox.Show(this, Properties.Resources.ResetPanelBody, Properties.Resources.ResetPanelTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // A confirmed reset proceeds only in `OnlineIdle`. In any other state the Yes
                // answer is dropped without a message.
                if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
                {
                    // The request is expressed by switching the tool state before calling
                    // `checkPanelResponding`; no reset command is written here.
                    PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.ResetFactoryDefaults;
                    PRiMAtoolHelpers.checkPanelResponding();
                } // Online Idle
            } // dialogResult = yes
        }

        private void resetUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(this, Properties.Resources.ResetUsersPanelBody, Properties.Resources.ResetUsersPanelTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
                {
                    // Works like the factory-defaults reset but sets `ResetFactoryUsercodes`. It
                    // also needs `OnlineIdle` after confirmation.
                    PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.ResetFactoryUsercodes;
                    PRiMAtoolHelpers.checkPanelResponding();
                } // Online Idle
            } // dialogResult = yes
        }

        private void restartPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(Properties.Resources.RemoteConnectionDisconnectMessage, Properties.Resources.RemoteConnectionDisconnecTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult==System.Windows.Forms.DialogResult.Yes)
            {
                // Remote and cloud connections go through `performRemoteDisconnect`. A local
                // connection gets the fixed text command written directly.
                if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote
                    || PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.RemoteCloud)
                {
                    PRiMAtoolHelpers.performRemoteDisconnect();
                    
                }
                else
                {
                    PRiMAtoolHelpers.panelWrite("{3b000010}");
                }
            }            
        }

        private void toolStripSetRTC_Click(object sender, EventArgs e)
        {
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
            {
                // A panel time earlier than 1 January 2013 is shown as not read. This also covers
                // a default `DateTime` that was never filled in.
                string panelRtcStr = (PRiMAtoolHelpers.deviceProperties.panelRtc >= new DateTime(2013, 1, 1))
                    ? PRiMAtoolHelpers.deviceProperties.panelRtc.ToString("dd.MM.yyyy HH:mm")
                    : Properties.Resources.SetRtcTimeNotRead;

                DialogResult dialogResult = MessageBox.Show(this, Properties.Resources.SetRtcCurrentPanelTime + "\t" + panelRtcStr
                    + "\n\n" + Properties.Resources.SetRtcCurrentPCTime + "\t" + DateTime.Now.ToString("dd.MM.yyyy HH:mm") + "\n\n"
                    + Properties.Resources.SetRtcQuestionBody
                    , Properties.Resources.SetRtcQuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    // The PC's local time is counted in whole seconds from 1 January 1970, with
                    // the fraction cut off by the cast. For example, 1,000,000,000 seconds becomes
                    // "3B9ACA00" on the next line.
                    UInt32 secondsSince1970 = (UInt32)((DateTime.Now - new DateTime(1970, 01, 01)).TotalSeconds);
                    // "X8" gives exactly eight uppercase hex digits with leading zeros, so the
                    // payload length is fixed.
                    string encodedRTC = secondsSince1970.ToString("X8");
                    PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(0x4B, encodedRTC));
                    // The confirmation shows once `panelWrite` returns; no panel reply is awaited.
                    MessageBox.Show(this, Properties.Resources.SetRtcConfirmBody, Properties.Resources.SetRtcConfirmTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                MessageBox.Show(this, Properties.Resources.MustBeOnlineMessage, Properties.Resources.MustBeOnlineTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void usersManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // User management, like the keypad and devices manager, opens only in `OnlineIdle`.
            // Exceptions from the dialog are swallowed.
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
            {
                try
                {
                    UsersManagement umw = new UsersManagement();
                    umw.ShowDialog();
                }
                catch { }
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.MustBeOnlineMessage, Properties.Resources.MustBeOnlineTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void convertV1ToV2SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new DataConverter().ShowDialog();
        }

        private void evolinkAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new EvolinkAnalyzer().ShowDialog();
        }

        private void openKeyfobsWindow()
        {
            new Keyfobs().ShowDialog();
        }
        private void toolStripOnlineView_Click(object sender, EventArgs e)
        {
            onLineViewOpen();
        }

        /// <summary>
        /// Same single-instance check as `eventLogMenuItem_Click`.
        /// </summary>
        private void toolStripEventLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Application.OpenForms.OfType<EventLog>().Any())
                {
                    EventLog eventWin = new EventLog();
                    eventWin.Show();
                }
            }
            catch { }
        }

        private void openPrimagoBinding()
        {
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
            {
                // The binding dialog is offered only when the TLV table holds tag 0xa2 (`findTLV`
                // returns 0 or more). Otherwise an explanation is shown.
                if (PRiMAtoolHelpers.findTLV(0xa2, PRiMAtoolHelpers.tlv) >= 0)
                {
                    new AppBindCloud().ShowDialog();
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.AppBindingViaPrimatoolNotAvailBody, Properties.Resources.AppBindingViaPrimatoolNotAvailTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.MustBeOnlineMessage, Properties.Resources.MustBeOnlineTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region DiagTabEvents
        /// <summary>
        /// Each diagnostic button writes one fixed brace-wrapped text command. The 0/1 suffix pairs
        /// are sent as written, with no state check or reply handling.
        /// </summary>
        private void buttonRFCW0_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFCW0}");
        }

        private void buttonRFFSK0_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFFSK0}");
        }

        private void buttonRFGEN0_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFFSKGEN0}");
        }

        private void buttonRFCW1_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFCW1}");
        }

        private void buttonRFFSK1_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFFSK1}");
        }

        private void buttonRFGEN1_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFFSKGEN1}");
        }

        private void button_RFRX0_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFRX0}");
        }

        private void button_RFRX1_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFRX1}");
        }

        private void button_RFTXCH0_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFTXCH0}");
        }

        private void button_RFTXCH1_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{RFTXCH1}");
        }

        private void buttonLogPhone_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{PHONE_LOG_ON}");
        }

        private void buttonLogConsole_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite("{CONSOLE_ON}");
        }

        private void buttonSockReconnect_Click(object sender, EventArgs e)
        {
            // Only raises the shared `ServerRestart` flag; nothing here restarts the socket
            // directly.
            PRiMAtoolHelpers.ServerRestart = true;
        }
        #endregion


        #region WirelessDevices
        private void repositionNotificationLabels()
        {
            // Aligns each label with the left edge of its column's first-row cell.
            // `GetCellDisplayRectangle` returns an empty rectangle for a cell not on screen, which
            // puts the label at X = 0.
            labelSMSevents.Left = numbersGridView.GetCellDisplayRectangle(numbersGridView.Columns.IndexOf(SMS_3), 0, false).Location.X;
            labelAudioEvents.Left = numbersGridView.GetCellDisplayRectangle(numbersGridView.Columns.IndexOf(VOICE_3), 0, false).Location.X;
        }

        private void numbersGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs after every painted row, so the labels follow column resizing and horizontal
            // scrolling.
            repositionNotificationLabels();
        }

        private void pRiMAgoBindingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openPrimagoBinding();
        }

        private void updateBattRssi()
        {
            // The whole grid rebuild is wrapped in a `MethodInvoker` for `invokeOnFormThread`,
            // rather than only the battery and RSSI cells being updated.
            invokeOnFormThread(new MethodInvoker(() => wlDevGridViewRefresh()));
        }
        
        /// <summary>
        /// Returns a configuration summary for one device, chosen by its class. Detectors show
        /// their sensitivity. Sirens and relays show the main and "B" output assignments. Keypads,
        /// repeaters and UNDEF return an empty string.
        /// </summary>
        private string getParamDescrForDetector(PRiMAtoolHelpers.WirelessDevice wlDevice)
        {
            int tlvIdx = -1;
            string retString = string.Empty;

            switch (wlDevice.wlDevClass)
            {
                case WlDevClass.DETECTOR:
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName("WL_SENSITIVITY_Z" + wlDevice.wlDevSlot.ToString(), PRiMAtoolHelpers.tlv);
                    if (tlvIdx >= 0)
                    {
                        retString = Properties.Resources.WlZoneConfigSensitivity + " " + PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue.ToString();
                    }                    
                    break;
                case WlDevClass.SIREN:
                case WlDevClass.RELAY:
                    // The output number comes from the slot: `slot - 0x45 + 1`, so slot 70 gives
                    // "WL_OUT2".
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName("WL_OUT" + ((wlDevice.wlDevSlot - 0x45) + 1).ToString(), PRiMAtoolHelpers.tlv);
                    if (tlvIdx >= 0)
                    {
                        Int32 tlvEnumVal = 0;
                        // The stored value is parsed as hex (for example "0A" gives 10) and used
                        // as an index into `outputsList`. An unparsable value adds no text.
                        if (Int32.TryParse(PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue,NumberStyles.HexNumber, CultureInfo.InvariantCulture ,out tlvEnumVal))
                        {
                            retString = ((wlDevice.wlDevClass == WlDevClass.SIREN) 
                                ? Properties.Resources.WlOutConfigSiren 
                                : Properties.Resources.WlOutConfigRelay )
                            + " " +
                            PRiMAtoolHelpers.outputsList[tlvEnumVal];
                        }
                    }
                    // The "B" entry is appended after a comma even when the first part stayed
                    // empty, so the result can begin with ",".
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName("WL_OUT" + ((wlDevice.wlDevSlot - 0x45) + 1).ToString() + "B", PRiMAtoolHelpers.tlv);
                    if (tlvIdx >= 0)
                    {
                        Int32 tlvEnumVal = 0;
                        if (Int32.TryParse(PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tlvEnumVal))
                        {
                            retString += "," + Properties.Resources.WlOutConfigStrobe + " " + PRiMAtoolHelpers.outputsList[tlvEnumVal];
                        }
                    }
                    break;
                default:
                    break;
            }
            return retString;
        }

        /// <summary>
        /// Maps each known device type to its class. Any type not listed becomes UNDEF, which
        /// `getParamDescrForDetector` describes with an empty string.
        /// </summary>
        private WlDevClass devClassByDevType(WlDevType devType)
        {
            WlDevClass retVal = WlDevClass.UNDEF;
            switch (devType)
            {
                case WlDevType.EVOPIR:
                case WlDevType.EVODOOR:
                case WlDevType.EVOFLOOD:
                case WlDevType.EVOSMOKE:
                case WlDevType.EVOPIRDT:
                case WlDevType.EVODOORSHOX:
                case WlDevType.EVOPIRCRT:
                    retVal = WlDevClass.DETECTOR;
                    break;
                case WlDevType.EVOKPD:
                case WlDevType.EVOKPDBASIC:
                case WlDevType.EVOKPDPLUS:
                case WlDevType.EVOKPDLED:
                    retVal = WlDevClass.KEYPAD;
                    break;
                case WlDevType.EVOSOUND:
                    retVal = WlDevClass.SIREN;
                    break;
                case WlDevType.EVOSWITCH:
                case WlDevType.EVOREL:
                case WlDevType.EVOROL:
                case WlDevType.EVOSOKT:
                    retVal = WlDevClass.RELAY;
                    break;
                case WlDevType.EVORTX:
                    retVal = WlDevClass.REPEATER;
                    break;
                default:
                    retVal = WlDevClass.UNDEF;
                    break;
            }
            return retVal;
        }

        private void requestBattRssi()
        {
            // Sends two TLVs with fixed tags and empty payloads. No reply is read here; the arrays
            // read during the grid refresh are filled elsewhere.
            PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(0x6B6, ""));
            PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(0x6B7, ""));
        }

        /// <summary>
        /// Rebuilds both `wlDevList` and the grid from scratch. The first pass gathers devices for
        /// slots 1–80; the second writes one row per device. A slot is included only when its
        /// `WL_HWID_Z` TLV exists and `wirelessBindExists` confirms it, so gaps in slot numbers are
        /// skipped.
        /// </summary>
        private void wlDevGridViewRefresh()
        {
            PRiMAtoolHelpers.wlDevList.Clear();

            dataGridViewWireless.Rows.Clear();
            int slot = 0;
            int tlvIdx = 0;
            for (slot = 1 ; slot  <= 80 ; slot++)
            {
                tlvIdx = PRiMAtoolHelpers.findTLVbyName("WL_HWID_Z" + slot.ToString(), PRiMAtoolHelpers.tlv);
                if (tlvIdx >= 0 && PRiMAtoolHelpers.wirelessBindExists(slot))
                {
                    PRiMAtoolHelpers.WirelessDevice curDevice = new PRiMAtoolHelpers.WirelessDevice();
                    curDevice.wlDevSlot = slot;
                    curDevice.wlDevName = PRiMAtoolHelpers.getWlDevNameBySlotNo(slot);
                    curDevice.wlUID = PRiMAtoolHelpers.getDisplayStyleUID(PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue, true);
                    // The type is looked up from the same display-style UID computed for `wlUID`
                    // on the line above.
                    curDevice.wlDevType = PRiMAtoolHelpers.getDevTypeEnumByUID(PRiMAtoolHelpers.getDisplayStyleUID(PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue, true));
                    curDevice.wlDevClass = devClassByDevType(curDevice.wlDevType);
                    // Slots are 1-based and the arrays 0-based, so slot 1 reads index 0 and slot
                    // 80 reads index 79. Both arrays need at least 80 entries.
                    curDevice.wlDevRssi = PRiMAtoolHelpers.deviceProperties.RssiArray[slot - 1];
                    curDevice.wlDevBatt = PRiMAtoolHelpers.deviceProperties.BattArray[slot - 1];
                    PRiMAtoolHelpers.wlDevList.Add(curDevice);
                }
            }
            for (int curRow = 0; curRow < PRiMAtoolHelpers.wlDevList.Count; curRow++)
            {
                // The first column is a running row number. The second is the slot as "W" plus its
                // number, for example "W12". RSSI and battery get a "%" suffix, the eighth column
                // is left empty and the last holds the configuration summary.
                dataGridViewWireless.Rows.Add((curRow + 1).ToString()
                    , "W" + PRiMAtoolHelpers.wlDevList[curRow].wlDevSlot.ToString()
                    , PRiMAtoolHelpers.wlDevList[curRow].wlDevName
                    , PRiMAtoolHelpers.wlDevList[curRow].wlDevType.ToString()
                    , PRiMAtoolHelpers.wlDevList[curRow].wlUID
                    , PRiMAtoolHelpers.wlDevList[curRow].wlDevRssi.ToString() + "%"
                    , PRiMAtoolHelpers.wlDevList[curRow].wlDevBatt.ToString() + "%"
                    , ""
                    , getParamDescrForDetector(PRiMAtoolHelpers.wlDevList[curRow])
                    );
                // Battery and RSSI cells of the row just added are coloured by their percentage.
                // The striping loop below skips these two columns so the colour is not
                // overwritten.
                dataGridViewWireless.Rows[dataGridViewWireless.Rows.Count - 1].Cells[dataGridViewWireless.Columns.IndexOf(wlBattery)].Style.BackColor
                    = PRiMAtoolHelpers.getColorForPercentage(PRiMAtoolHelpers.wlDevList[curRow].wlDevBatt);
                dataGridViewWireless.Rows[dataGridViewWireless.Rows.Count - 1].Cells[dataGridViewWireless.Columns.IndexOf(wlRSSI)].Style.BackColor
                    = PRiMAtoolHelpers.getColorForPercentage(PRiMAtoolHelpers.wlDevList[curRow].wlDevRssi);

                int cellIdx = 0;
                for (cellIdx = 0;cellIdx<dataGridViewWireless.ColumnCount;cellIdx++)
                {
                    if (dataGridViewWireless.Rows[curRow] != null 
                        && dataGridViewWireless.Columns[cellIdx] != wlBattery
                        && dataGridViewWireless.Columns[cellIdx] != wlRSSI)
                    {
                        // Every other column gets the zebra colour by row parity: rows at index 1,
                        // 3, 5 (the second, fourth and sixth shown) get the alternate shade.
                        dataGridViewWireless.Rows[curRow].Cells[cellIdx].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor( (curRow % 2 != 0), false );
                    }
                }
                
                
            }

            // With no devices, one placeholder row holds the not-found message in the third
            // column, with the first two empty.
            if (dataGridViewWireless.Rows.Count <1)
            {
                dataGridViewWireless.Rows.Add("","",Properties.Resources.NoWirelessDevFound);
            }
            
        }

        private int getWirelessDevIndexByZoneName(string zoneNameStr)
        {
            int retIndex;
            // `Trim` removes 'W' only at either end, so "W12" and "WW12W" both give "12", which
            // the method returns as 11 (zero-based). Text that is not a number sets -1, and the
            // method then returns -2.
            string wlDevNumberStr = zoneNameStr.Trim(new char[] { 'W' });
            if (!int.TryParse(wlDevNumberStr, out retIndex)) retIndex = -1;
            return retIndex-1;
        }
        #endregion

}
}
