/*
 * Runs the wireless-device tab of the main window and a few unrelated menu, log and filter
 * handlers. Adding, editing and removing a device all work on the shared PRiMAtoolHelpers.tlv
 * list: the code finds a record by name, opens a modal WirelessBinding dialog or writes new
 * values, then redraws the grid with wlDevGridViewRefresh. Slots are 1-based zone numbers:
 * detectors use 1–64, keypads 65–68, sirens 69–70 and relays 71–74. Removal writes reset values to
 * the panel through panelWrite(composeTLV(...)). The grid's row index is used directly as an index
 * into PRiMAtoolHelpers.wlDevList.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
            /// <summary>
            /// Acts only on the show column and on data rows; header clicks give RowIndex -1 and
            /// are skipped by the second test.
            /// </summary>
            private void dataGridViewWireless_CellContentClick(object sender, DataGridViewCellEventArgs e)
            {
                int detectorSlot;
                if (e.ColumnIndex == dataGridViewWireless.Columns.IndexOf(wlShow) && e.RowIndex >= 0)
                {
                    // The slot cell holds a zone name, which is mapped back to a zero-based device
                    // index; a negative index means no match, and then nothing is shown.
                    // showDetector takes the zone number.
                    detectorSlot = getWirelessDevIndexByZoneName(dataGridViewWireless.Rows[e.RowIndex].Cells[dataGridViewWireless.Columns.IndexOf(wlSlot)].Value.ToString());
                    if (detectorSlot >= 0)
                    {
                        PRiMAtoolHelpers.showDetector(detectorSlot + 1);
                    }

                }
            }


            /// <summary>
            /// Calls requestBattRssi and then redraws the grid, the same pair of calls the tab
            /// switch makes.
            /// </summary>
            private void buttonWlRefresh_Click(object sender, EventArgs e)
            {
                requestBattRssi();
                wlDevGridViewRefresh();
            }

            /// <summary>
            /// The levels in a window of their own (BattRSSI), which works in the OnLineView state
            /// and leaves OnlineIdle behind, so it opens only online and idle.
            /// </summary>
            private void buttonWlBattRssi_Click(object sender, EventArgs e)
            {
                if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle)
                {
                    new BattRSSI().ShowDialog();
                    // ShowDialog is modal, so the grid is redrawn only after the BattRSSI window
                    // closes.
                    wlDevGridViewRefresh();
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.MustBeOnlineMessage, Properties.Resources.MustBeOnlineTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Returns the 1-based number of the first free detector zone, or -1 if there is none.
            /// A zone qualifies when it has an EOL record and a WL_HWID_Z record, its EOL value
            /// parses as an int, and it has no binding. Its EOL value must also be 0 or 6; on BOX64
            /// panels any numeric value is accepted. For example, if index 2 holds "6" and is
            /// unbound, the method returns 3. A non-numeric EOL value skips the zone.
            /// </summary>
            private int findFirstAvailableWirelessDetectorSlot()
            {
                int tlvIndex = 0;
                int tlvIndexWlDev = -1;

                int i = 0;
                int fieldval;

                // The scan stops at 64 zones or at the length of zoneEolEnumList, whichever is
                // smaller.
                for (i = 0; i < 64; i++)
                {
                    if (i < PRiMAtoolHelpers.zoneEolEnumList.Count)
                    {
                        tlvIndex = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.zoneEolEnumList[i], PRiMAtoolHelpers.tlv);
                        if (tlvIndex >= 0)
                        {
                            // The record name uses the 1-based zone, so i=0 looks up "WL_HWID_Z1".
                            // The code only checks that this record exists and never reads its
                            // value.
                            if ((tlvIndexWlDev = PRiMAtoolHelpers.findTLVbyName("WL_HWID_Z" + ((i + 1).ToString()), PRiMAtoolHelpers.tlv)) >= 0)
                            {
                                fieldval = -1;
                                if ((int.TryParse(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue, out fieldval)))
                                {
                                    if (PRiMAtoolHelpers.wirelessBindExists(i+1) == false)
                                    {
                                        switch(fieldval)
                                        {
                                            case 6:
                                            case 0:
                                                return (i + 1);
                                            default:
                                                // On panels other than BOX64, continue moves on to
                                                // the next zone instead of returning.
                                                if(PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.BOX64)
                                                { continue; }
                                                else { return (i + 1); }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // -1 tells the caller that no zone qualified.
                return -1;
            }

            private void addNewWirelessDetector()
            {
                int tlvIndex = -1;
                int tlvIndexAttribute = -1;
                int firstAvailableZone = 0;

                firstAvailableZone = findFirstAvailableWirelessDetectorSlot();
                // A result of -1 fails the > 0 test, so no dialog opens. Because zone numbers are
                // 1-based, the list index used below is the zone number minus 1.
                if (firstAvailableZone <= PRiMAtoolHelpers.zoneEolEnumList.Count && firstAvailableZone > 0)
                {
                    tlvIndex = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.zoneEolEnumList[firstAvailableZone - 1], PRiMAtoolHelpers.tlv);
                    tlvIndexAttribute = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.zoneNameEnumList[firstAvailableZone - 1], PRiMAtoolHelpers.tlv);

                    if (tlvIndex >= 0 && tlvIndexAttribute >= 0)
                    {
                        // The dialog gets the EOL record's tField and the zone name's current
                        // value. The grid and the other forms are refreshed only when the user
                        // presses OK.
                        if (new WirelessBinding(PRiMAtoolHelpers.tlv[tlvIndex].tField, PRiMAtoolHelpers.tlv[tlvIndexAttribute].fieldvalue, firstAvailableZone, WlDevClass.DETECTOR, AddEditMode.ADD_MODE).ShowDialog() == DialogResult.OK)
                        {
                            wlDevGridViewRefresh();
                            updateForms();
                        }
                    }
                }
            }

            /// <summary>
            /// Tries WL_OUT1 and WL_OUT2 in order. The first one that exists and has no binding
            /// opens the dialog, and the loop ends after that dialog whatever its result. If
            /// neither output qualifies, nothing happens.
            /// </summary>
            private void addNewWirelessSiren()
            {
                bool anyAvailableOut = false;
                int i = 0;
                int zoneIndex = 0;
                int tlvIndex = -1;

                for (i = 0; i < 2; i++) //2 = Out1 & Out2
                {
                    // i=0 gives slot 69 paired with "WL_OUT1", and i=1 gives slot 70 paired with
                    // "WL_OUT2".
                    zoneIndex = 69 + i;

                    if ((tlvIndex = PRiMAtoolHelpers.findTLVbyName("WL_OUT" + ((i + 1).ToString()), PRiMAtoolHelpers.tlv)) >= 0 && PRiMAtoolHelpers.wirelessBindExists(zoneIndex) == false)
                    {
                        if (new WirelessBinding(PRiMAtoolHelpers.tlv[tlvIndex].tField, "EvoSOUND", zoneIndex, WlDevClass.SIREN, AddEditMode.ADD_MODE).ShowDialog() == DialogResult.OK)
                        {
                            wlDevGridViewRefresh();
                            updateForms();
                        }
                        anyAvailableOut = true;
                        break;
                    }
                }
            }

            /// <summary>
            /// Relays use slots 71–74, whose output records follow the two siren outputs. Like the
            /// siren case, only the first free output opens a dialog.
            /// </summary>
            private void addNewWirelessRelay()
            {
                bool anyAvailableOut = false;
                int i = 0;
                int zoneIndex = 0;
                int tlvIndex = -1;

                for (i = 0; i < 4; i++) //4 = Switch1, Switch2 & Switch3 & Swtich4
                {
                    zoneIndex = 71 + i;

                    // The +2 shifts past the siren outputs: i=0 gives zone 71 with "WL_OUT3", and
                    // i=3 gives zone 74 with "WL_OUT6".
                    if ((tlvIndex = PRiMAtoolHelpers.findTLVbyName("WL_OUT" + ((i + 1 + 2).ToString()), PRiMAtoolHelpers.tlv)) >= 0 && PRiMAtoolHelpers.wirelessBindExists(zoneIndex) == false)
                    {
                        if (new WirelessBinding(PRiMAtoolHelpers.tlv[tlvIndex].tField, "EvoSWITCH", zoneIndex, WlDevClass.RELAY, AddEditMode.ADD_MODE).ShowDialog() == DialogResult.OK)
                        {
                            wlDevGridViewRefresh();
                            updateForms();
                        }
                        anyAvailableOut = true;
                        break;
                    }
                }
            }

            /// <summary>
            /// Keypads use slots 65–68, paired with records WL_LCD1 to WL_LCD4. Only the first
            /// existing, unbound slot opens the dialog.
            /// </summary>
            private void addNewWirelessKeypad()
            {
                bool anyAvailableKpd = false;
                int i = 0;
                int zoneIndex = 0;
                int tlvIndex = 0;

                for (i = 0; i < 4; i++) //4 = Keypad1, Keypad2, Keypad3 & Keypad4
                {
                    zoneIndex = 65 + i;

                    if ((tlvIndex = PRiMAtoolHelpers.findTLVbyName("WL_LCD" + ((i + 1).ToString()), PRiMAtoolHelpers.tlv)) >= 0 && PRiMAtoolHelpers.wirelessBindExists(zoneIndex) == false)
                    {
                        if (new WirelessBinding(PRiMAtoolHelpers.tlv[tlvIndex].tField, "EvoKPD", zoneIndex, WlDevClass.KEYPAD, AddEditMode.ADD_MODE).ShowDialog() == DialogResult.OK)
                        {
                            wlDevGridViewRefresh();
                            updateForms();
                        }
                        anyAvailableKpd = true;
                        break;
                    }
                }
            }

            /// <summary>
            /// Removes the device in the selected grid row after a Yes/No confirmation. The HWID
            /// record is set to "00000000" both locally and on the panel, and a detector's
            /// line-termination record is also reset. The grid and forms are refreshed only when
            /// the user confirms.
            /// </summary>
            private void removeCurrentWlDevice()
            {
                int i = 0;
                string wlDevName = string.Empty;
                string wlUID = string.Empty;
                int tlvIndexHwid;
                int tlvIndex = -1;

                if (dataGridViewWireless.CurrentRow != null)
                {
                    i = dataGridViewWireless.CurrentRow.Index;
                    // The row index is used as an index into wlDevList, so the grid rows must be
                    // in the same order as that list.
                    if (i < PRiMAtoolHelpers.wlDevList.Count)
                    {
                        wlDevName = PRiMAtoolHelpers.wlDevList[i].wlDevName;
                        wlUID = PRiMAtoolHelpers.wlDevList[i].wlUID;
                        if (MessageBox.Show(PRiMAtool.Properties.Resources.WlDevRemoveConfirmBody + "\n\n" + PRiMAtoolHelpers.wlDevList[i].wlDevType.ToString() + " " + PRiMAtoolHelpers.wlDevList[i].wlDevName + "\nUID: " + PRiMAtoolHelpers.wlDevList[i].wlUID, PRiMAtool.Properties.Resources.WlDevRemoveConfirmTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The slot number is appended as is, so slot 5 looks up "WL_HWID_Z5".
                            if ((tlvIndexHwid = PRiMAtoolHelpers.findTLVbyName("WL_HWID_Z" + (PRiMAtoolHelpers.wlDevList[i].wlDevSlot), PRiMAtoolHelpers.tlv)) >= 0)
                            {
                                PRiMAtoolHelpers.tlv[tlvIndexHwid].fieldvalue = "00000000";
                                PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(PRiMAtoolHelpers.tlv[tlvIndexHwid].tField, PRiMAtoolHelpers.tlv[tlvIndexHwid].fieldvalue));
                            }

                            // Only detectors have a LINE_TERMINATION_Z record cleared; for sirens,
                            // relays and keypads only the HWID is reset.
                            if (PRiMAtoolHelpers.wlDevList[i].wlDevClass == WlDevClass.DETECTOR)
                            {
                                if ((tlvIndex = PRiMAtoolHelpers.findTLVbyName("LINE_TERMINATION_Z" + (PRiMAtoolHelpers.wlDevList[i].wlDevSlot), PRiMAtoolHelpers.tlv)) >= 0)
                                {
                                    // (0).ToString("X2") yields "00", and that string is both
                                    // stored locally and sent to the panel.
                                    PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = (0).ToString("X2");
                                    PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(PRiMAtoolHelpers.tlv[tlvIndex].tField, PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue));
                                }
                            }

                            wlDevGridViewRefresh();
                            updateForms();
                        }
                    }
                }
            }

            /// <summary>
            /// Only sirens and relays can be edited here; for detectors and keypads the method does
            /// nothing. The grid is redrawn after the dialog closes, whatever its result.
            /// </summary>
            private void editCurrentWlDevice()
            {
                int i = 0;
                int tlvIndex = -1;

                if (dataGridViewWireless.CurrentRow != null)
                {
                    i = dataGridViewWireless.CurrentRow.Index;
                    if (i < PRiMAtoolHelpers.wlDevList.Count)
                    {
                        if (PRiMAtoolHelpers.wlDevList[i].wlDevClass == WlDevClass.SIREN || PRiMAtoolHelpers.wlDevList[i].wlDevClass == WlDevClass.RELAY)
                        {
                            // The output number is slot − 69 + 1, so slot 70 gives "WL_OUT2" and
                            // slot 72 gives "WL_OUT4". This matches the numbering used when those
                            // devices are added.
                            if ((tlvIndex = PRiMAtoolHelpers.findTLVbyName("WL_OUT" + ((PRiMAtoolHelpers.wlDevList[i].wlDevSlot - 69) + 1).ToString(), PRiMAtoolHelpers.tlv)) >= 0)
                            {
                                new WirelessBinding(PRiMAtoolHelpers.tlv[tlvIndex].tField, PRiMAtoolHelpers.wlDevList[i].wlDevName, PRiMAtoolHelpers.wlDevList[i].wlDevSlot, PRiMAtoolHelpers.wlDevList[i].wlDevClass, AddEditMode.EDIT_MODE).ShowDialog();
                                wlDevGridViewRefresh();
                            }
                        }
                    }
                }
            }

            private void buttonAddDetector_Click(object sender, EventArgs e)
            {
                addNewWirelessDetector();
            }

            private void buttonAddOut_Click(object sender, EventArgs e)
            {
                addNewWirelessSiren();
            }

            private void buttonAddRelay_Click(object sender, EventArgs e)
            {
                addNewWirelessRelay();
            }

            private void buttonAddKpd_Click(object sender, EventArgs e)
            {
                addNewWirelessKeypad();
            }

            private void buttonRemove_Click(object sender, EventArgs e)
            {
                removeCurrentWlDevice();
            }

            private void buttonEdit_Click(object sender, EventArgs e)
            {
                editCurrentWlDevice();
            }

            /// <summary>
            /// Levels are requested and the grid redrawn each time the wireless-devices tab is
            /// selected; switching to any other tab does nothing here.
            /// </summary>
            private void tabControlMainTabs_SelectedIndexChanged(object sender, EventArgs e)
            {
                TabControl tabControl = sender as TabControl;

                if (tabControl.SelectedTab == wlDevices)
                {
                    requestBattRssi();
                    wlDevGridViewRefresh();
                }
            }

            private void setInstallerCode()
            {
                new SetInstCode().ShowDialog();
            }

            private void keyfobsToolStripMenuItem_Click(object sender, EventArgs e)
            {
                openKeyfobsWindow();
            }

            private void setInstallerCodeToolStripMenuItem_Click(object sender, EventArgs e)
            {
                setInstallerCode();
            }
            /// <summary>
            /// The context menu's SourceControl name tells reportingSetAllItems which control to
            /// fill. If the sender is not a ToolStripItem, or its owner is not a ContextMenuStrip,
            /// nothing happens.
            /// </summary>
            private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
            {
                ToolStripItem ctxStripItem = sender as ToolStripItem;

                if (ctxStripItem != null)
                {

                    ContextMenuStrip ctxStrip = ctxStripItem.Owner as ContextMenuStrip;

                    if (ctxStrip != null)
                    {
                        reportingSetAllItems(ctxStrip.SourceControl.Name, true);                                                              
                    }
                }

            }

            /// <summary>
            /// Same path as select-all, but passes false to clear every item.
            /// </summary>
            private void toolStripMenuItemDeselectAll_Click(object sender, EventArgs e)
            {

                ToolStripItem ctxStripItem = sender as ToolStripItem;

                if (ctxStripItem != null)
                {

                    ContextMenuStrip ctxStrip = ctxStripItem.Owner as ContextMenuStrip;

                    if (ctxStrip != null)
                    {
                        reportingSetAllItems(ctxStrip.SourceControl.Name, false);                                        

                    }
                }
            }

            private void troubleshootPanelOpen()
            {
                new TroubleshootAssistant().ShowDialog();
            }

            private void checkBoxWriteLog_CheckedChanged(object sender, EventArgs e)
            {
                // Stores the flag in the shared properties, so whichever code writes the debug log
                // can read it from there.
                PRiMAtoolHelpers.primaToolProperties.debugLogWriteToFile = checkBoxWriteLog.Checked;
            }

            private void buttonLogFileName_Click(object sender, EventArgs e)
            {
                selectDebugLogFile();
            }

            private void troubleshootAssistanceToolStripMenuItem_Click(object sender, EventArgs e)
            {
                troubleshootPanelOpen();
            }

            private void checkBoxGrepEnable_CheckedChanged(object sender, EventArgs e)
            {
                // The filter text box is enabled only while grep filtering is switched on.
                if (checkBoxGrepEnable.Checked == true)
                {
                    textBoxGrepFilter.Enabled = true;
                }
                else
                {
                    textBoxGrepFilter.Enabled = false;
                }
            }

            /// <summary>
            /// Follows the usual Form pattern: the designer components container is disposed only
            /// on an explicit dispose, and base.Dispose always runs afterward.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
    }
}
