/*
 * Pushes edits made in the remote-control rights, phone numbers, outputs and zones grids back into
 * the shared PRiMAtoolHelpers.tlv table, and builds a text preview of a custom CID record. Most
 * handlers map the edited column to a TLV name by indexing a per-grid enum list with the row
 * index, look it up with findTLVbyName, and go on only with a non-negative index. Most writes go
 * through the updateTlvFromGridView helpers, which get a 1-based row number; some columns also
 * refresh tooltips, a side-panel label or another grid. Bitmask columns spread one TLV over many
 * rows or bit columns, so the bit position comes from the row or from the column's offset from its
 * first bit column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BitmaskCtrl;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        /// <summary>
        /// Event handler for DataGridView control
        /// </summary>
        private void remoteCtrlRightsGridView_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The 1-based number is turned back into a bit position by subtracting one, so grid
            // row 0 drives bit 0.
            int rightsRowIndex = (e.RowIndex + 1); // 1..16
            // Only the bitmask column is handled; edits in any other column of this grid are
            // ignored.
            if (e.ColumnIndex == remoteCtrlRightsGridView.Columns.IndexOf(ctrlBitmask))
            {
                int tlvIdx = 0;
                // The cast relies on ctrlBitmask being a checkbox column.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)remoteCtrlRightsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // NOTE: The code below is related to the task of displaying appropriate tooltip text.
                cell.ToolTipText = remoteCtrlRightsGridView.Columns[e.ColumnIndex].ToolTipText;

                // All rows share this one TLV; the row number selects a bit inside it rather than
                // a separate entry.
                tlvIdx = PRiMAtoolHelpers.findTLVbyName("TELEPHONE_NUMBERS_SELECTION_FOR_SMS_REMOTE_CONTROL", PRiMAtoolHelpers.tlv);
                if (tlvIdx >= 0)
                {
                    // The checkbox state is written as a single bit; the cast expects the cell to
                    // hold a bool.
                    PRiMAtoolHelpers.setTlvBitmaskBit(tlvIdx,
                        (bool)cell.Value, rightsRowIndex - 1);

                    #region Apply changes in one TLV to changes data base
                    // Change tracking compares the edited TLV with tlvcopy, a snapshot array
                    // indexed the same way as tlv.
                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges == true)
                    {
                        #region If it is the same as the value in the changes data base ...
                        // Only this row's bit is compared, in the current hex value and in the
                        // snapshot; for grid row 2 bit 2 of each string is tested.
                        if (PRiMAtoolHelpers.getBitValueFromHexString(PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue,
                            rightsRowIndex - 1) ==
                            PRiMAtoolHelpers.getBitValueFromHexString(PRiMAtoolHelpers.tlvcopy[tlvIdx],
                            rightsRowIndex - 1))
                        {
                            #region ...clear the changed-in-DB flag and set normal color...
                            // This flag belongs to the whole TLV, so it stays set while another
                            // row's bit still differs from the snapshot.
                            PRiMAtoolHelpers.tlv[tlvIdx].valChangedDB = PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue.ToUpper() != PRiMAtoolHelpers.tlvcopy[tlvIdx].ToUpper();

                            // Restores the normal zebra stripe from row parity: rightsRowIndex 1
                            // is odd and passes false, rightsRowIndex 2 passes true; the second
                            // argument false is the counterpart of the true passed for changed
                            // cells below.
                            cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(
                                ((rightsRowIndex % 2) == 0) ? true : false, false);
                            #endregion
                        }
                        #endregion
                        #region ...otherwise set the changed flag and proper color
                        else
                        {
                            // A differing bit always flags the whole TLV as changed.
                            PRiMAtoolHelpers.tlv[tlvIdx].valChangedDB = true;

                            // Changed cells get the same colour whatever the row parity, since
                            // false is passed as the stripe argument.
                            cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                        }
                        #endregion
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Relabels one row of the rights grid after a phone number changes; phoneIndex is 1-based,
        /// so phone 1 maps to row 0, and 0, negative or past-the-end indexes are ignored without
        /// error.
        /// </summary>
        private void updateRemoteCtrlNumbersList(string telNumber, int phoneIndex)
        {
            if (phoneIndex > 0 && 
                phoneIndex <= remoteCtrlRightsGridView.Rows.Count)
            {
                // The label starts from the generated name and gains the number only when the
                // number is non-empty, e.g. index 3 with "5551234" becomes the generated name
                // followed by " (5551234)".
                string phoneName = generatePhoneName(phoneIndex);
                if (telNumber != string.Empty)
                {
                    phoneName += " (" + telNumber + ")";
                }

                // Only the PhoneIndex column of that row is written; the rights checkbox in the
                // row is left untouched.
                remoteCtrlRightsGridView.Rows[phoneIndex - 1].Cells[
                    remoteCtrlRightsGridView.Columns.IndexOf(PhoneIndex)].Value =
                    phoneName;
            }
        }

        /// <summary>
        /// Event handler for DataGridView control
        /// </summary>
        private void numbersGridView_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The phone number is derived from this row's TLV name with the TELEPHONE_NUMBER_
            // prefix; it is computed before the column test because the number column and the SMS
            // and voice columns all use it.
            int phoneIndex = PRiMAtoolHelpers.extractTelephoneIndex(
                PRiMAtoolHelpers.phoneNumberEnumList[e.RowIndex],
                "TELEPHONE_NUMBER_");

            if (e.ColumnIndex == numbersGridView.Columns.IndexOf(TelNumber))
            {
                int tlvIdx = -1;

                #region Call adaptive mechanism
                // Rows beyond the enum list leave tlvIdx at -1, so no TLV is touched.
                if (e.RowIndex < PRiMAtoolHelpers.phoneNumberEnumList.Count)
                {
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.phoneNumberEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                }
                #endregion

                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)numbersGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (tlvIdx >= 0)
                {
                    // The cell is checked before its text is copied, so the TLV receives whatever
                    // the check leaves in the cell.
                    sanityCheckTelephoneNumber(cell);

                    // The text helper takes the 1-based row number.
                    updateTlvFromGridViewTextCell(cell, tlvIdx, e.RowIndex + 1);

                    #region Update phone name in 'remoteCtrlRightsGridView'
                    // The rights grid label is refreshed only after the TLV update, and only for a
                    // positive phone number.
                    if (phoneIndex > 0)
                    {
                        updateRemoteCtrlNumbersList(
                            (string)cell.Value,
                            phoneIndex);
                    }
                    #endregion
                }
            }
            else if (e.ColumnIndex >= numbersGridView.Columns.IndexOf(SMS_0) &&
                e.ColumnIndex <= numbersGridView.Columns.IndexOf(SMS_7))
            {
                // Each SMS column stands for one bit of this row's SMS-event TLV.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)numbersGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = numbersGridView.Columns[e.ColumnIndex].ToolTipText;

                int tlvIdx = -1;
                if (e.RowIndex < PRiMAtoolHelpers.smsEventsEnumList.Count)
                {
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.smsEventsEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                }

                if (tlvIdx >= 0)
                {
                    // The bit position is the offset from SMS_0, so SMS_0..SMS_7 must stay
                    // adjacent and in order; SMS_3 gives position 3.
                    int position = e.ColumnIndex - numbersGridView.Columns.IndexOf(SMS_0);

                    // Unlike the other grids, the phone number is passed here in place of the
                    // 1-based row number.
                    updateTlvFromGridViewCheckBoxCell(
                        cell,
                        tlvIdx,
                        phoneIndex,
                        position);
                }
            }
            else if (e.ColumnIndex >= numbersGridView.Columns.IndexOf(VOICE_0) &&
                e.ColumnIndex <= numbersGridView.Columns.IndexOf(VOICE_7))
            {
                DataGridViewCheckBoxCell cell =
                    (DataGridViewCheckBoxCell)numbersGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = numbersGridView.Columns[e.ColumnIndex].ToolTipText;

                int tlvIdx = -1;
                // Besides the upper bound, a negative row index is also excluded here.
                if (e.RowIndex < PRiMAtoolHelpers.voiceEventsEnumList.Count && e.RowIndex > -1)
                {
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.voiceEventsEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                }

                if (tlvIdx >= 0)
                {
                    // Voice bit positions are counted from VOICE_0 in the same way as SMS bits.
                    int position = e.ColumnIndex - numbersGridView.Columns.IndexOf(VOICE_0);

                    updateTlvFromGridViewCheckBoxCell(
                        cell,
                        tlvIdx,
                        phoneIndex,
                        position);
                }
            }
        }

        /// <summary>
        /// Event handler for DataGridView control
        /// </summary>
        private void outputsGridView_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            #region Update trigger source description label
            // The trigger label is refreshed on every edit, before the column dispatch, and
            // follows the edited row's current output function.
            try
            {
                // The function cell of the edited row is read even when another column changed; if
                // the cast or lookup throws, the catch leaves the label as it was.
                DataGridViewComboBoxCell elem = (DataGridViewComboBoxCell)outputsGridView.Rows[e.RowIndex].Cells[outputsGridView.Columns.IndexOf(outputFunction)];
                // The selection is compared by its position in the item list, so the item order
                // must match indexOfLogicalAND and indexOfLogicalOR.
                if (elem.Items.IndexOf(elem.Value) == indexOfLogicalAND ||
                    elem.Items.IndexOf(elem.Value) == indexOfLogicalOR)
                {
                    labelTriggerSource.Text = Properties.Resources.OutputTriggeringSourceOutputs;
                }
                else
                {
                    labelTriggerSource.Text = Properties.Resources.OutputTriggeringSourceZones;
                }
            }
            catch { /* An unexpected error; do not modify the label if something wrong ... */ }
            #endregion

            // rowIndex is the 1-based row number the update helpers expect.
            int rowIndex = e.RowIndex + 1;
            if (e.ColumnIndex == outputsGridView.Columns.IndexOf(outputFunction))
            {
                int tlvIdx = -1;

                if (e.RowIndex < PRiMAtoolHelpers.outputFunctionEnumList.Count)
                {
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.outputFunctionEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                }

                DataGridViewComboBoxCell elem = (DataGridViewComboBoxCell)outputsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (tlvIdx >= 0)
                {
                    // The combo selection is stored through the combo helper with the 1-based row
                    // number.
                    updateTlvFromGridViewComboBoxCell(elem, tlvIdx, rowIndex);
                }
            }
            else if (e.ColumnIndex == outputsGridView.Columns.IndexOf(outputCutOffTimer) ||
                e.ColumnIndex == outputsGridView.Columns.IndexOf(outputDelay))
            {
                int tlvIdx = -1;

                // Timer and delay share one branch; only the enum list used to find the TLV
                // differs.
                DataGridViewTextBoxCell elem = (DataGridViewTextBoxCell)outputsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                elem.ToolTipText = outputsGridView.Columns[e.ColumnIndex].ToolTipText;

                if (e.ColumnIndex == outputsGridView.Columns.IndexOf(outputCutOffTimer))
                {
                    if (e.RowIndex < PRiMAtoolHelpers.outputCutoffTimerEnumList.Count)
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                            PRiMAtoolHelpers.outputCutoffTimerEnumList[e.RowIndex],
                            PRiMAtoolHelpers.tlv);
                    }
                }
                else if (e.ColumnIndex == outputsGridView.Columns.IndexOf(outputDelay))
                {
                    if (e.RowIndex < PRiMAtoolHelpers.outputDelayEnumList.Count)
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.outputDelayEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                    }
                }

                // Rows past the relevant enum list keep -1 and are skipped.
                if (tlvIdx >= 0)
                {
                    // Both go through the numeric text helper rather than the plain text one used
                    // for names.
                    updateTlvFromGridViewTextCellNumber(elem, tlvIdx, rowIndex);
                }
            }
            else if (e.ColumnIndex == outputsGridView.Columns.IndexOf(outputFriendlyName))
            {
                int tlvIdx = -1;

                DataGridViewTextBoxCell elem = (DataGridViewTextBoxCell)outputsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                elem.ToolTipText = outputsGridView.Columns[e.ColumnIndex].ToolTipText;

                if (e.RowIndex < PRiMAtoolHelpers.outputNameEnumList.Count)
                {
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.outputNameEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                }

                if (tlvIdx >= 0)
                {
                    // Friendly names are stored as text with the same 1-based row number.
                    updateTlvFromGridViewTextCell(elem, tlvIdx, rowIndex);
                }
            }
            else if (e.ColumnIndex >= outputsGridView.Columns.IndexOf(outputAttribBit0) &&
                e.ColumnIndex <= outputsGridView.Columns.IndexOf(outputAttribBit7))
            {
                DataGridViewCheckBoxCell elem =
                    (DataGridViewCheckBoxCell)outputsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                elem.ToolTipText = outputsGridView.Columns[e.ColumnIndex].ToolTipText;

                int tlvIdx = -1;
                if (e.RowIndex < PRiMAtoolHelpers.outputAttribsEnumList.Count)
                {
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.outputAttribsEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                }

                if (tlvIdx >= 0)
                {
                    // Attribute bit positions run 0..7 from outputAttribBit0, which needs the
                    // eight bit columns to be adjacent.
                    int position = e.ColumnIndex - outputsGridView.Columns.IndexOf(outputAttribBit0);

                    updateTlvFromGridViewCheckBoxCell(
                        elem,
                        tlvIdx,
                        rowIndex,
                        position);
                }
            }
        }

        /// <summary>
        /// Event handler for DataGridView control
        /// </summary>
        private void zonesGridView_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = (e.RowIndex + 1); // convert row index from 0..15 to 1..16

            if (e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneName))
            {
                int tlvIdx = -1;
                if (e.RowIndex < PRiMAtoolHelpers.zoneNameEnumList.Count)
                {
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.zoneNameEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                }

                DataGridViewTextBoxCell elem = (DataGridViewTextBoxCell)zonesGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                #region Set tooltip with zone name
                // The tooltip joins the column tooltip with the zone number and its new name, e.g.
                // grid row 2 named Hall ends with "Z3: Hall" on a second line.
                elem.ToolTipText = zonesGridView.Columns[zonesGridView.Columns.IndexOf(zoneName)].ToolTipText +
                    "\n" +
                    "Z" + rowIndex.ToString() + ": " + (string)elem.Value;
                #endregion

                if (tlvIdx >= 0)
                {
                    updateTlvFromGridViewTextCell(elem, tlvIdx, rowIndex);

                    #region Update left information panel
                    // The side-panel label is updated only for these three panel types.
                    if (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA12 ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA16 ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA6)
                    {
                        string panelControlName = string.Empty;

                        // Zone 5, for example, looks for a control named label_name_Z5 anywhere in
                        // the form's control tree.
                        panelControlName = "label_name_Z" + rowIndex.ToString();
                        try
                        {
                            // If no control matches, FirstOrDefault yields null and the Text
                            // assignment throws; the empty catch then skips the update, as it does
                            // when the found control is not a Label.
                            System.Windows.Forms.Label elemUpd =
                                (System.Windows.Forms.Label)Controls.Find(panelControlName, true).FirstOrDefault();
                            // The label shows the TLV value after the update rather than the raw
                            // cell text.
                            elemUpd.Text = PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue;
                        }
                        catch { /* safe to just ignore */ }
                    }
                    #endregion
                }
            }
            else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneEOL) ||
                e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneFunction))
            {
                int tlvIdx = -1;

                // EOL and function columns use separate enum lists but share the tooltip, the EOL
                // check and the combo update below.
                if (e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneEOL))
                {
                    if (e.RowIndex < PRiMAtoolHelpers.zoneEolEnumList.Count)
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                            PRiMAtoolHelpers.zoneEolEnumList[e.RowIndex],
                            PRiMAtoolHelpers.tlv);
                    }
                }
                else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneFunction))
                {
                    if (e.RowIndex < PRiMAtoolHelpers.zoneFunctionEnumList.Count)
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                            PRiMAtoolHelpers.zoneFunctionEnumList[e.RowIndex],
                            PRiMAtoolHelpers.tlv);
                    }
                }

                if (tlvIdx >= 0)
                {
                    DataGridViewComboBoxCell elem = (DataGridViewComboBoxCell)zonesGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    #region Set tooltip with zone name
                    // The tooltip shows the selected item's text after the zone number.
                    if (e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneEOL))
                    {
                        elem.ToolTipText = zonesGridView.Columns[zonesGridView.Columns.IndexOf(zoneEOL)].ToolTipText +
                            "\n" +
                            "Z" + rowIndex.ToString() + ": " + (string)elem.Value;
                    }
                    else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneFunction))
                    {
                        elem.ToolTipText = zonesGridView.Columns[zonesGridView.Columns.IndexOf(zoneFunction)].ToolTipText +
                            "\n" +
                            "Z" + rowIndex.ToString() + ": " + (string)elem.Value;
                    }
                    #endregion

                    // Abort is only an initial value; resultw is assigned only when the wireless
                    // dialog is actually shown.
                    DialogResult resultw = DialogResult.Abort;
                    // The TLV is updated for a function column edit, an EOL choice other than
                    // WL_NOT_USED_EOL, WL_NOT_USED_EOL with change tracking off, or, with tracking
                    // on, WL_NOT_USED_EOL when the WirelessBinding dialog returns OK or, failing
                    // that, a wireless binding already exists for this zone. Short-circuit order
                    // matters: the dialog opens only in the tracking-on WL_NOT_USED_EOL case, and
                    // the existing binding is checked only after the dialog.
                    if ((e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneEOL) &&
                        elem.Items.IndexOf(elem.Value) != (int)PRiMAtoolHelpers.WlEolConstants.WL_NOT_USED_EOL) ||
                        ((PRiMAtoolHelpers.deviceProperties.TrackChanges == false) &&
                        e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneEOL) &&
                        elem.Items.IndexOf(elem.Value) == (int)PRiMAtoolHelpers.WlEolConstants.WL_NOT_USED_EOL) ||
                        ((PRiMAtoolHelpers.deviceProperties.TrackChanges == true) &&
                        e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneEOL) &&
                        elem.Items.IndexOf(elem.Value) == (int)PRiMAtoolHelpers.WlEolConstants.WL_NOT_USED_EOL &&
                        (resultw = new WirelessBinding(
                            PRiMAtoolHelpers.tlv[tlvIdx].tField,
                            (string)((DataGridViewTextBoxCell)zonesGridView.Rows[e.RowIndex].Cells[
                            zonesGridView.Columns.IndexOf(zoneName)]).Value,
                            rowIndex,
                            WlDevClass.DETECTOR,
                             AddEditMode.ADD_MODE).ShowDialog()) == DialogResult.OK) ||
                        ((PRiMAtoolHelpers.deviceProperties.TrackChanges == true) &&
                        e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneEOL) &&
                        elem.Items.IndexOf(elem.Value) == (int)PRiMAtoolHelpers.WlEolConstants.WL_NOT_USED_EOL &&
                        PRiMAtoolHelpers.wirelessBindExists(rowIndex))
                        ||
                        (e.ColumnIndex != zonesGridView.Columns.IndexOf(zoneEOL)))
                    {
                        updateTlvFromGridViewComboBoxCell(elem, tlvIdx, rowIndex);
                    }
                    else
                    {
                        #region Revert back to the previous setting disabling feedback operation
                        // Any other outcome rejects the choice and puts the EOL cell back to what
                        // the TLV still holds.
                        DataGridViewRow row = zonesGridView.Rows[rowIndex - 1];
                        short settingValue = 0;
                        // The stored value is parsed as hex and used as an item index, e.g.
                        // fieldvalue "0A" selects item 10; if parsing fails the cell keeps the
                        // rejected choice.
                        if (short.TryParse(
                            PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue,
                            System.Globalization.NumberStyles.HexNumber,
                            null,
                            out settingValue)
                           )
                        {
                            // Only the EOL column is written back, since only an EOL edit can
                            // reach this branch.
                            row.Cells[zonesGridView.Columns.IndexOf(zoneEOL)].Value =
                                ((DataGridViewComboBoxCell)row.Cells[zonesGridView.Columns.IndexOf(zoneEOL)]).Items[settingValue];
                        }
                        #endregion
                    }
                }
            }
            else if (e.ColumnIndex >= zonesGridView.Columns.IndexOf(zoneAttribBit0) &&
                e.ColumnIndex <= zonesGridView.Columns.IndexOf(zoneAttribBit7))
            {
                DataGridViewCheckBoxCell elem =
                    (DataGridViewCheckBoxCell)zonesGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                elem.ToolTipText = zonesGridView.Columns[e.ColumnIndex].ToolTipText;

                int tlvIdx = -1;
                if (e.RowIndex < PRiMAtoolHelpers.zoneAttribEnumList.Count)
                {
                    tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                        PRiMAtoolHelpers.zoneAttribEnumList[e.RowIndex],
                        PRiMAtoolHelpers.tlv);
                }

                if (tlvIdx >= 0)
                {
                    // Zone attribute bits count from zoneAttribBit0, so the fifth bit column sets
                    // bit 4 of this row's attribute TLV.
                    int position = e.ColumnIndex - zonesGridView.Columns.IndexOf(zoneAttribBit0);

                    updateTlvFromGridViewCheckBoxCell(
                        elem,
                        tlvIdx,
                        rowIndex,
                        position);
                }
            }
            else if ((e.ColumnIndex == zonesGridView.Columns.IndexOf(Part1) ||
                      e.ColumnIndex == zonesGridView.Columns.IndexOf(Part2) ||
                      e.ColumnIndex == zonesGridView.Columns.IndexOf(Part3) ||
                      e.ColumnIndex == zonesGridView.Columns.IndexOf(Part4) ||
                      e.ColumnIndex == zonesGridView.Columns.IndexOf(StayArm) ||
                      e.ColumnIndex == zonesGridView.Columns.IndexOf(CommonOR)))
            {
                // While doNotUpdatePartColumns is set, checkbox changes in these columns are not
                // pushed to the bitmask control.
                if (doNotUpdatePartColumns == false)
                {
                    int tlvIdx = 0;
                    int tField = 0;

                    #region Determine TLV table entry corresponding to clicked column
                    // Each column maps to one fixed TLV that holds one bit per zone.
                    if (e.ColumnIndex == zonesGridView.Columns.IndexOf(Part1))
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName("ZONES_OF_PART_1", PRiMAtoolHelpers.tlv);
                    }
                    else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(Part2))
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName("ZONES_OF_PART_2", PRiMAtoolHelpers.tlv);
                    }
                    else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(Part3))
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName("ZONES_OF_PART_3", PRiMAtoolHelpers.tlv);
                    }
                    else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(Part4))
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName("ZONES_OF_PART_4", PRiMAtoolHelpers.tlv);
                    }
                    else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(StayArm))
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName("ZONES_BYPASSED_FOR_STAY_ARM", PRiMAtoolHelpers.tlv);
                    }
                    else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(CommonOR))
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName("ALARM_4_VIOL_SHARED_ZONES", PRiMAtoolHelpers.tlv);
                    }
                    #endregion

                    if (tlvIdx >= 0)
                    {
                        // tField is also used to build the bitmask control's name.
                        tField = PRiMAtoolHelpers.tlv[tlvIdx].tField;

                        #region Apparently, TLV data type is 'bitmask'
                        // Only 64-bit bitmask TLVs are handled; any other type makes the edit do
                        // nothing here.
                        if (PRiMAtoolHelpers.tlv[tlvIdx].fieldtype == TlvDataType.BITMASK64)
                        {
                            #region Form 64bit binary representation of the bit field
                            ulong bfBin = 0;
                            // The whole column is rebuilt rather than one bit flipped, with row i
                            // setting bit i; rows 0 and 2 checked give binary 101, which is 5, and
                            // null cells count as cleared.
                            for (int i = 0; i < zonesGridView.Rows.Count; i++)
                            {
                                DataGridViewCheckBoxCell elem =
                                (DataGridViewCheckBoxCell)zonesGridView.Rows[i].Cells[e.ColumnIndex];

                                if (elem.Value != null && ((bool)elem.Value) == true)
                                {
                                    bfBin |= ((ulong)1) << i;
                                }
                            }
                            #endregion

                            #region Update TLV table and corresponding user interface control
                            // D3 pads to three digits, so tField 7 becomes bitmask64_007.
                            string bfCtrlName = "bitmask64_" + tField.ToString("D3");
                            BitmaskCtrl.BitmaskCtrl bfCtrl = (BitmaskCtrl.BitmaskCtrl)Controls.Find(bfCtrlName, true).FirstOrDefault();
                            if (bfCtrl != null)
                            {
                                #region Update only if the control found
                                // The new mask goes to the bitmask control, not straight into the
                                // TLV.
                                bfCtrl.Value = bfBin;
                                #endregion
                            }
                            else
                            {
                                #region If not, log this event
                                // A missing control is logged as an error and the new mask is
                                // dropped.
                                Log(LogMsgType.Error,
                                    "Failed to locate control " + bfCtrlName + "\n");
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                    }
                }
            }
            else if (e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneWirelessSensit))
            {
                // Wireless sensitivity is one combo per zone, with its TLV found through
                // zoneWirelessSensitivEnumList.
                int tlvIdx = -1;
                if (e.ColumnIndex == zonesGridView.Columns.IndexOf(zoneWirelessSensit))
                {
                    if (e.RowIndex < PRiMAtoolHelpers.zoneWirelessSensitivEnumList.Count)
                    {
                        tlvIdx = PRiMAtoolHelpers.findTLVbyName(
                            PRiMAtoolHelpers.zoneWirelessSensitivEnumList[e.RowIndex],
                            PRiMAtoolHelpers.tlv);
                    }
                }

                DataGridViewComboBoxCell elem =
                    (DataGridViewComboBoxCell)zonesGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                if (tlvIdx >= 0)
                {
                    // The combo selection is stored with the 1-based row number like the other
                    // zone combos.
                    updateTlvFromGridViewComboBoxCell(elem, tlvIdx, rowIndex);
                }
            }
        }

        /// <summary>
        /// Builds a one-line preview of a custom CID record from three TLV families that share a
        /// row number, e.g. code 130, partition 1, zone 5 gives "0130 - 01 - 005"; returns an empty
        /// string when no record is built.
        /// </summary>
        private string buildCIDstringPreview(PRiMAtoolHelpers.TLV tlvEntry,
            string customCidCodeTlvBase,
            string customCidPartitionTlvBase,
            string customCidZoneTlvBase)
        {
            PRiMAtoolHelpers.CustomCID customCidRecord = new PRiMAtoolHelpers.CustomCID();
            string cidPreview = string.Empty;

            // The row number is taken from the entry's enum name using the code base, so tlvEntry
            // must belong to the code family.
            int rowIndex = PRiMAtoolHelpers.extractTlvRowIndex(
                tlvEntry.tEnum,
                customCidCodeTlvBase);

            // Each of the three TLV names is its base with that row number appended, e.g. the base
            // followed by "3" for row 3.
            customCidRecord = PRiMAtoolHelpers.buildCustomCid(
                customCidCodeTlvBase + rowIndex.ToString(),
                customCidPartitionTlvBase + rowIndex.ToString(),
                customCidZoneTlvBase + rowIndex.ToString(),
                false /* do not create a copy of TLV structure, work with the original one */);

            if (customCidRecord != null)
            {
                // Fixed-width padding keeps previews aligned: four digits for the code, two for
                // the partition and three for the zone.
                cidPreview = customCidRecord.eventCode.ToString("D4") + " - " +
                    customCidRecord.part.ToString("D2") + " - " +
                    customCidRecord.zone.ToString("D3");
            }

            return cidPreview;
        }
    }
}
