/*
 * Copies the device configuration held in PRiMAtoolHelpers into the main window's controls.
 * updateForms walks every TLV in PRiMAtoolHelpers.tlv inside a delegate passed to
 * invokeOnFormThread. TLVs that isTlvHandledAsGridView accepts are routed by name prefix to the
 * helper that fills the matching DataGridView column. TLVs of the MAIN and SCHEDULERS forms are
 * written into controls found by a name built from their field number, with each value parsed from
 * hex according to its TlvDataType and a highlight colour set when valChangedDB is true. Change
 * tracking on deviceProperties is off during the work, and the row-selection and wireless-device
 * refreshes run last so they see the grids already filled.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : System.Windows.Forms.Form
    {

        //===============================================================
        private void updateForms()
        {
            // Change tracking is switched off before the delegate is handed to invokeOnFormThread
            // and switched back on at the end of the method, after that call returns.
            PRiMAtoolHelpers.deviceProperties.TrackChanges = false;
            // Every control read and write in this method happens inside this delegate.
            invokeOnFormThread(() =>
                 {
                     // Customer fields are copied only when not empty. An empty string leaves
                     // whatever text the box already shows, and the same rule holds for the
                     // address and notes below.
                     if (PRiMAtoolHelpers.deviceProperties.customerName != "")
                         auxCustomerName.Text = PRiMAtoolHelpers.deviceProperties.customerName;

                     if (PRiMAtoolHelpers.deviceProperties.customerAddress != "")
                         auxCustomerAddress.Text = PRiMAtoolHelpers.deviceProperties.customerAddress;

                     if (PRiMAtoolHelpers.deviceProperties.customerNotes != "")
                         auxCustomerNotes.Text = PRiMAtoolHelpers.deviceProperties.customerNotes;

                     // Each TLV takes one of two routes: grid-handled TLVs go by name prefix, all
                     // others by their form and field type. A TLV that is neither grid-handled nor
                     // on the MAIN or SCHEDULERS form is not shown by this loop.
                     foreach (PRiMAtoolHelpers.TLV e in PRiMAtoolHelpers.tlv)
                     {
                         // The prefixes are tested in order and the first match wins, so a longer
                         // prefix has to stay above any shorter one it extends. For example, the
                         // CID code and restore branches must come before the plain
                         // USER_DEFINED_ACTION_ branch, because that prefix matches their names
                         // too. A grid TLV that matches no prefix is skipped without a log entry.
                         if (isTlvHandledAsGridView(e.tEnum))    // For TLVs which are visualized via DataGridView control
                         {
                             // ZONES
                             if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "ZONE_NAME_Z"))
                                 updateDataGridTextCell(zonesGridView, zoneName, e, "ZONE_NAME_Z");
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "LINE_TERMINATION_Z"))
                                 updateDataGridComboCell(zonesGridView, zoneEOL, e, "LINE_TERMINATION_Z");
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "ZONE_FUNCTION_Z"))
                                 updateDataGridComboCell(zonesGridView, zoneFunction, e, "ZONE_FUNCTION_Z");
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "ZONE_ATTRIBUTES_Z"))
                                 updateDataGridCheckboxCell(zonesGridView, zoneAttribBit0, e, PRiMAtoolHelpers.zoneAttribEnumList);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "WL_SENSITIVITY_Z"))
                                 updateDataGridComboCell(zonesGridView, zoneWirelessSensit, e, "WL_SENSITIVITY_Z");
                             // OUTPUTS
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "OUTPUT_FUNCTION_OUT"))
                             {
                                 // The combo cell is filled first. The triggers column for that
                                 // output is refreshed only when the template's panel type is
                                 // PRiMA64 or PRiMA64_GEN2.
                                 updateDataGridComboCell(outputsGridView, outputFunction, e, "OUTPUT_FUNCTION_OUT");
                                 // The index read from the TLV name is passed on minus one, so a
                                 // result of 3 refreshes triggers column 2. A result of 0 or less
                                 // refreshes nothing.
                                 int idx = PRiMAtoolHelpers.extractTlvRowIndex(e.tEnum, "OUTPUT_FUNCTION_OUT");
                                 if (idx > 0 && (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA64 || PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA64_GEN2))
                                     updateTriggersColumn(idx - 1);
                             }
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "OUTPUT_CUTOFF_TIMER_OUT"))
                                 updateDataGridTextCellNumber(outputsGridView, outputCutOffTimer, e, "OUTPUT_CUTOFF_TIMER_OUT");
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "OUTPUT_DELAY_OUT"))
                                 updateDataGridTextCellNumber(outputsGridView, outputDelay, e, "OUTPUT_DELAY_OUT");
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "NAME_OF_OUT_"))
                                 updateDataGridTextCell(outputsGridView, outputFriendlyName, e, "NAME_OF_OUT_");
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "OUTPUT_ATTRIBUTES_OUT"))
                                 updateDataGridCheckboxCell(outputsGridView, outputAttribBit0, e, PRiMAtoolHelpers.outputAttribsEnumList);
                             // HOME CONTROLS
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[0]))
                                 updateDataGridComboCell(homeControlGridView, columnF2Function, e, PRiMAtoolHelpers.homeControlButtonFunctionEnum[0]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[1]))
                                 updateDataGridComboCell(homeControlGridView, columnF3Function, e, PRiMAtoolHelpers.homeControlButtonFunctionEnum[1]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[2]))
                                 updateDataGridComboCell(homeControlGridView, columnF5Function, e, PRiMAtoolHelpers.homeControlButtonFunctionEnum[2]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[3]))
                                 updateDataGridComboCell(homeControlGridView, columnF6Function, e, PRiMAtoolHelpers.homeControlButtonFunctionEnum[3]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[0]))
                                 updateDataGridComboCell(homeControlGridView, columnF2Icon, e, PRiMAtoolHelpers.homeControlButtonIconEnum[0]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[1]))
                                 updateDataGridComboCell(homeControlGridView, columnF3Icon, e, PRiMAtoolHelpers.homeControlButtonIconEnum[1]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[2]))
                                 updateDataGridComboCell(homeControlGridView, columnF5Icon, e, PRiMAtoolHelpers.homeControlButtonIconEnum[2]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[3]))
                                 updateDataGridComboCell(homeControlGridView, columnF6Icon, e, PRiMAtoolHelpers.homeControlButtonIconEnum[3]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[0]))
                                 updateDataGridComboCell(homeControlGridView, columnF2Out, e, PRiMAtoolHelpers.homeControlButtonOutputEnum[0]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[1]))
                                 updateDataGridComboCell(homeControlGridView, columnF3Out, e, PRiMAtoolHelpers.homeControlButtonOutputEnum[1]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[2]))
                                 updateDataGridComboCell(homeControlGridView, columnF5Out, e, PRiMAtoolHelpers.homeControlButtonOutputEnum[2]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[3]))
                                 updateDataGridComboCell(homeControlGridView, columnF6Out, e, PRiMAtoolHelpers.homeControlButtonOutputEnum[3]);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "NAME_OF_MENU_CTRL_"))
                                 updateDataGridTextCell(homeControlGridView, columnTitle, e, "NAME_OF_MENU_CTRL_");
                             // COMMUNICATION - PHONE LIST (GSM)
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "TELEPHONE_NUMBER_"))
                                 updateDataGridTextCell(numbersGridView, TelNumber, e, PRiMAtoolHelpers.phoneNumberEnumList);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "SMS_EVENT_GROUPS_FOR_TELEPHONE_"))
                                 updateDataGridCheckboxCell(numbersGridView, SMS_0, e, PRiMAtoolHelpers.smsEventsEnumList);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "VOICE_EVENT_GROUPS_FOR_TELEPHONE_"))
                                 updateDataGridCheckboxCell(numbersGridView, VOICE_0, e, PRiMAtoolHelpers.voiceEventsEnumList);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "PARTITIONS_FOR_TELEPHONE_"))
                             {
                                 // Here the row index is looked up through telPartAssignEnumList
                                 // instead of a prefix string.
                                 int idx = PRiMAtoolHelpers.extractTlvRowIndex(e.tEnum, PRiMAtoolHelpers.telPartAssignEnumList);

                                 // As with outputs, the index is passed on as idx - 1, so 1
                                 // becomes 0, and results of 0 or less are ignored.
                                 if (idx > 0)
                                     updateTelPartsAssignemntColumn((idx - 1));
                             }
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "TELEPHONE_NUMBERS_SELECTION_FOR_SMS_REMOTE_CONTROL"))
                                 updateRemoteCtrlBitmaskColumn(e);
                             // COMMUNICATION - REMOTE CONTROL VIA SMS AND VOICE
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "REMOTE_CTRL_OPTIONS_TELEPHONE_"))
                                 updateRemoteControlRightsColumn(remoteCtrlRightsGridView, RightsDescr, e, PRiMAtoolHelpers.remoteControlRightsEnumList);
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "SMS_COMMAND_"))
                                 updateDataGridTextCell(smsControlGridView, columnSmsCtrlCommand, e, PRiMAtoolHelpers.smsCommandEnumList);

                             // CUSTOM SMS/CID MESSAGES
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "USER_DEFINED_ACTION_CID_CODE_") && !PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "USER_DEFINED_ACTION_CID_CODE_RESTORE_"))
                             {
                                 // The row index builds the names of the CODE, PART and ZONE TLVs
                                 // that share this row, so the preview and the changed flag cover
                                 // all three parts. The restore codes share the prefix and are left
                                 // to the branch below.
                                 int rowIdx = PRiMAtoolHelpers.extractTlvRowIndex(e.tEnum, "USER_DEFINED_ACTION_CID_CODE_");

                                 // The cell receives the preview text that buildCIDstringPreview
                                 // assembles from the CODE, PART and ZONE prefixes, plus the
                                 // changed flag that isCustomCidChanged computes for the three
                                 // names of this row. With rowIdx 4 those names are
                                 // USER_DEFINED_ACTION_CID_CODE_4, ..._PART_4 and ..._ZONE_4.
                                 updateDataGridCustomCIDCell(customMsgGridView, cidViolationView, e, "USER_DEFINED_ACTION_CID_CODE_", buildCIDstringPreview(e,
                                     "USER_DEFINED_ACTION_CID_CODE_", "USER_DEFINED_ACTION_CID_PART_", "USER_DEFINED_ACTION_CID_ZONE_"),
                                     PRiMAtoolHelpers.isCustomCidChanged(
                                        "USER_DEFINED_ACTION_CID_CODE_" + rowIdx.ToString(), "USER_DEFINED_ACTION_CID_PART_" + rowIdx.ToString(), "USER_DEFINED_ACTION_CID_ZONE_" + rowIdx.ToString()));
                             }
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "USER_DEFINED_ACTION_CID_CODE_RESTORE_") || PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "USER_DEFINED_ACTION_CID_PART_RESTORE_") || PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "USER_DEFINED_ACTION_CID_ZONE_RESTORE_"))
                             {
                                 // A CODE, PART or ZONE restore TLV all land in this branch and
                                 // refresh the same cidRestoreView cell. A single row can
                                 // therefore be rebuilt up to three times in one pass.
                                 int rowIdx = PRiMAtoolHelpers.extractTlvRowIndex(e.tEnum, "USER_DEFINED_ACTION_CID_CODE_RESTORE_");

                                 updateDataGridCustomCIDCell(customMsgGridView, cidRestoreView, e, "USER_DEFINED_ACTION_CID_CODE_RESTORE_", buildCIDstringPreview(e,
                                     "USER_DEFINED_ACTION_CID_CODE_RESTORE_", "USER_DEFINED_ACTION_CID_PART_RESTORE_", "USER_DEFINED_ACTION_CID_ZONE_RESTORE_"),
                                     PRiMAtoolHelpers.isCustomCidChanged(
                                        "USER_DEFINED_ACTION_CID_CODE_RESTORE_" + rowIdx.ToString(), "USER_DEFINED_ACTION_CID_PART_RESTORE_" + rowIdx.ToString(), "USER_DEFINED_ACTION_CID_ZONE_RESTORE_" + rowIdx.ToString()));
                             }
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "USER_DEFINED_ACTION_"))
                                 updateDataGridTextCell(customMsgGridView, smsViolation, e, "USER_DEFINED_ACTION_");
                             else if (PRiMAtoolHelpers.tlvNameStartsWith(e.tEnum, "USER_DEFINED_RESTORE_"))
                                 updateDataGridTextCell(customMsgGridView, smsRestore, e, "USER_DEFINED_RESTORE_");


                         }
                         else if (e.primatoolform == PRiMAtoolForm.MAIN || e.primatoolform == PRiMAtoolForm.SCHEDULERS)
                         {
                             // LIST values pick an item in a combo box by index.
                             if (e.fieldtype == TlvDataType.LIST)
                             {
                                 // Form controls are found by a name made of a type prefix and the
                                 // field number padded to three digits, so tField 7 looks for
                                 // comboBox_007. Find with true also searches nested containers.
                                 // FirstOrDefault yields null when nothing matches, and that case
                                 // is logged below.
                                 string BoxName = "comboBox_" + e.tField.ToString("D3");
                                 // The control under that name has to really be a ComboBox. A
                                 // control of another type would make this cast throw instead of
                                 // being logged.
                                 ComboBox cb = (ComboBox)this.Controls.Find(BoxName, true).FirstOrDefault();

                                 if (cb != null)
                                 {
                                     // Controls are only ever enabled here, never disabled, so a
                                     // control with no TLV is left as it was.
                                     cb.Enabled = true;
                                     Int16 val = 0;
                                     // fieldvalue is hex, so "0A" selects item 10. On a parse
                                     // failure TryParse leaves val at 0, so the first item is
                                     // selected after the error is logged. Int16 hex parsing reads
                                     // four digits as two's complement, so "FFFF" gives -1, which
                                     // passes the check below and clears the selection.
                                     if (!Int16.TryParse(e.fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out val))
                                         Log(LogMsgType.Error, "Failed to parse LIST data, TLV=" + e.tField.ToString() + ",Value=" + e.fieldvalue + "\n");

                                     // An index past the last item is not applied. The box shows a
                                     // warning text instead.
                                     if (val < cb.Items.Count)
                                         cb.SelectedIndex = val;
                                     else
                                         cb.Text = "Out of range!";

                                     // When the value is unchanged the colour is reset to the
                                     // window colour, so a highlight from an earlier refresh does
                                     // not stay.
                                     if (e.valChangedDB)
                                         cb.BackColor = PRiMAtoolHelpers.highlightColor;
                                     else
                                         cb.BackColor = SystemColors.Window;
                                 }
                                 else
                                     Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");
                             }
                             else if (e.fieldtype == TlvDataType.STRING)
                             {
                                 // STRING fields need a MaskedTextBox named textBox_NNN. A plain
                                 // TextBox under that name would fail the cast.
                                 string BoxName = "textBox_" + e.tField.ToString("D3");
                                 MaskedTextBox tb = (MaskedTextBox)this.Controls.Find(BoxName, true).FirstOrDefault();

                                 if (tb != null)
                                 {
                                     tb.Enabled = true;
                                     // String values are copied as they are, with no hex parsing
                                     // or length check in this method.
                                     tb.Text = e.fieldvalue;

                                     if (e.valChangedDB)
                                         tb.BackColor = PRiMAtoolHelpers.highlightColor;
                                     else
                                         tb.BackColor = SystemColors.Window;

                                     // The companion label_NNN is enabled together with the text
                                     // box if it exists. A missing label is not logged.
                                     BoxName = "label_" + e.tField.ToString("D3");
                                     Label lb = (Label)this.Controls.Find(BoxName, true).FirstOrDefault();

                                     if (lb != null)
                                         lb.Enabled = true;
                                 }
                                 else
                                     Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");
                             }
                             else if (e.fieldtype == TlvDataType.NUMBER)
                             {
                                 // NUMBER fields go to a NumericUpDown named numericUpDown_NNN.
                                 string BoxName = "numericUpDown_" + e.tField.ToString("D3");
                                 NumericUpDown ud = (NumericUpDown)this.Controls.Find(BoxName, true).FirstOrDefault();

                                 if (ud != null)
                                 {
                                     ud.Enabled = true;
                                     Int16 val = 0;
                                     // The value is hex again, so "64" gives 100. A parse failure
                                     // leaves val at 0, and 0 is then applied if the range allows
                                     // it.
                                     if (!Int16.TryParse(e.fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out val))
                                         Log(LogMsgType.Error, "Failed to parse NUMBER data, TLV=" + e.tField.ToString() + ",Value=" + e.fieldvalue + "\n");

                                     // A value outside the control's Minimum..Maximum is dropped
                                     // and the control keeps its previous value. Assigning it
                                     // would make NumericUpDown throw.
                                     if (val <= ud.Maximum && val >= ud.Minimum)
                                         ud.Value = val;

                                     // The highlight follows valChangedDB in the same way as the
                                     // other scalar controls.
                                     if (e.valChangedDB)
                                         ud.BackColor = PRiMAtoolHelpers.highlightColor;
                                     else
                                         ud.BackColor = SystemColors.Window;

                                 }
                                 else
                                     Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");

                             }
                             else if (e.fieldtype == TlvDataType.ARRAY && e.primatoolform == PRiMAtoolForm.SCHEDULERS)
                             {
                                 // Times are handled only for ARRAY TLVs of the SCHEDULERS form.
                                 // ARRAY TLVs of the MAIN form match none of these branches.
                                 string BoxName = "dateTime_" + e.tField.ToString("D3");
                                 DateTimePicker dtp = (DateTimePicker)this.Controls.Find(BoxName, true).FirstOrDefault();

                                 if (dtp != null)
                                 {
                                     dtp.Enabled = true;

                                     // hours needs no starting value because TryParse always
                                     // assigns its out argument, and assigns 0 on failure.
                                     Int16 hours;
                                     Int16 minutes = 0;

                                     // The first four characters hold the hours and then the
                                     // minutes, each as two hex digits, so "0C1E" is 12:30.
                                     // fieldvalue must have at least four characters for these
                                     // Substring calls.
                                     if (!Int16.TryParse(e.fieldvalue.Substring(0, 2), System.Globalization.NumberStyles.HexNumber, null, out hours))
                                         Log(LogMsgType.Error, "Failed to parse HOUR data, TLV=" + e.tField.ToString() + ",Value=" + e.fieldvalue + "\n");

                                     if (!Int16.TryParse(e.fieldvalue.Substring(2, 2), System.Globalization.NumberStyles.HexNumber, null, out minutes))
                                         Log(LogMsgType.Error, "Failed to parse MINUTES data, TLV=" + e.tField.ToString() + ",Value=" + e.fieldvalue + "\n");

                                     // A time that cannot exist, such as "FF00" (255 hours), is
                                     // shown as an unchecked picker set to 00:00. A valid time
                                     // leaves the picker checked. The date 2014-01-01 is fixed,
                                     // and only the hours and minutes come from the TLV.
                                     if (hours > 23 || minutes > 59)
                                     {
                                         // Checked is set to true before Value is assigned and
                                         // cleared only afterwards, so the picker ends up
                                         // unchecked while holding midnight.
                                         dtp.Checked = true;
                                         dtp.Value = new DateTime(2014, 1, 1, 0, 0, 0);
                                         dtp.Checked = false;
                                     }
                                     else
                                     {
                                         dtp.Checked = true;
                                         dtp.Value = new DateTime(2014, 1, 1, hours, minutes, 0);
                                     }
                                 }
                                 else
                                     Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");

                                 // The change highlight goes on the panel around the picker, not
                                 // on the picker itself. The panel is looked up even when the
                                 // picker was not found.
                                 BoxName = "panelDateTime_" + e.tField.ToString("D3");
                                 Panel pnl = (Panel)this.Controls.Find(BoxName, true).FirstOrDefault();

                                 if (pnl != null)
                                 {
                                     if (e.valChangedDB)
                                         pnl.BackColor = PRiMAtoolHelpers.highlightColor;
                                     else
                                         pnl.BackColor = Color.Transparent;
                                 }
                                 else
                                     Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");

                             }
                             else if (e.fieldtype == TlvDataType.BITMASK)
                             {
                                 // mask holds the bit for checkbox i. It walks 1, 2, 4 up to 128, so
                                 // "A5" checks boxes 0, 2, 5 and 7.
                                 byte mask = 1;

                                 // The boxes checkBox_NNN_0 to checkBox_NNN_7 stand for bits 0 to
                                 // 7 of a single byte.
                                 for (int i = 0; i < 8; i++)
                                 {
                                     string BoxName = "checkBox_" + e.tField.ToString("D3") + "_" + i.ToString();
                                     CheckBox cb = (CheckBox)this.Controls.Find(BoxName, true).FirstOrDefault();

                                     if (cb != null)
                                     {
                                         cb.Enabled = true;
                                         byte val = 0;

                                         // The same fieldvalue is parsed again for every box. A
                                         // bad value is therefore logged once for each box found
                                         // and leaves those boxes unchecked. Values above "FF" do
                                         // not fit in a byte and fail.
                                         if (!byte.TryParse(e.fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out val))
                                             Log(LogMsgType.Error, "Failed to parse BITMASK data, TLV=" + e.tField.ToString() + ",Value=" + e.fieldvalue + "\n");

                                         if ((val & mask) > 0)
                                             cb.Checked = true;
                                         else
                                             cb.Checked = false;

                                         if (e.valChangedDB)
                                             cb.BackColor = PRiMAtoolHelpers.highlightColor;
                                         else
                                             cb.BackColor = Color.Transparent;

                                         mask = (byte)(mask << 1);
                                     }
                                     else
                                         Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");
                                 }
                             }
                             else if (e.fieldtype == TlvDataType.BITMASK32)
                             {
                                 // A 32-bit mask is shown by a CheckedComboBox in which bit i sets
                                 // item i, so "5" checks items 0 and 2 and unchecks the rest.
                                 string BoxName = "bitmask32_" + e.tField.ToString("D3");
                                 CheckComboBoxControl.CheckedComboBox cb = (CheckComboBoxControl.CheckedComboBox)this.Controls.Find(BoxName, true).FirstOrDefault();

                                 if (cb != null)
                                 {
                                     cb.Enabled = true;
                                     uint val = 0;

                                     // Unlike the byte mask, a parse failure leaves every item's
                                     // check state as it was. Only the colour below is still
                                     // updated.
                                     if (UInt32.TryParse(e.fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out val))
                                     {
                                         // Only as many bits as the box has items are read. Higher
                                         // bits in val have no item to show them.
                                         for (int i = 0; i < cb.Items.Count; i++)
                                         {
                                             if ((val & (1 << i)) != 0)
                                                 cb.SetItemCheckState(i, CheckState.Checked);
                                             else
                                                 cb.SetItemCheckState(i, CheckState.Unchecked);
                                         }
                                     }
                                     else
                                         Log(LogMsgType.Error, "Failed to parse BITMASK32 data, TLV=" + e.tField.ToString() + ",Value=" + e.fieldvalue + "\n");

                                     if (e.valChangedDB)
                                         cb.BackColor = PRiMAtoolHelpers.highlightColor;
                                     else
                                         cb.BackColor = SystemColors.Window;
                                 }
                                 else
                                     Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");
                             }
                             else if (e.fieldtype == TlvDataType.BITMASK64)
                             {
                                 // A 64-bit mask goes to a BitmaskCtrl, which is made visible as
                                 // well as enabled.
                                 string BoxName = "bitmask64_" + e.tField.ToString("D3");
                                 BitmaskCtrl.BitmaskCtrl cb = (BitmaskCtrl.BitmaskCtrl)this.Controls.Find(BoxName, true).FirstOrDefault();
                                 if (cb != null)
                                 {
                                     cb.Visible = true;
                                     cb.Enabled = true;
                                     ulong val = 0;

                                     // On a parse failure neither the control value nor
                                     // setBitmask64colums is touched, but the panel highlight and
                                     // label below are still refreshed.
                                     if (UInt64.TryParse(e.fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out val))
                                     {
                                         cb.Value = val;
                                         // The parsed value is passed to setBitmask64colums as
                                         // both of its value arguments.
                                         setBitmask64colums(e.tField, val, val);
                                     }
                                     else
                                         Log(LogMsgType.Error, "Failed to parse BITMASK64 data, TLV=" + e.tField.ToString() + ",Value=" + e.fieldvalue + "\n");

                                     // As with the scheduler times, the change highlight goes on a
                                     // surrounding panel, here panelBitmask64_NNN.
                                     BoxName = "panelBitmask64_" + e.tField.ToString("D3");
                                     Panel pnl = (Panel)this.Controls.Find(BoxName, true).FirstOrDefault();

                                     if (pnl != null)
                                     {
                                         if (e.valChangedDB)
                                             pnl.BackColor = PRiMAtoolHelpers.highlightColor;
                                         else
                                             pnl.BackColor = Color.Transparent;
                                     }
                                     else
                                         Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");

                                     // Here the label is made visible, whereas the STRING branch
                                     // only enables its label.
                                     BoxName = "label_" + e.tField.ToString("D3");
                                     Label lb = (Label)this.Controls.Find(BoxName, true).FirstOrDefault();

                                     if (lb != null)
                                         lb.Visible = true;
                                 }
                                 else
                                     Log(LogMsgType.Error, "Failed to locate control " + BoxName + "\n");
                             }
                         }
                     }

                     // Once all TLVs are applied, the row-selection handlers run again for the
                     // current output and telephone rows. They get new event arguments pointing at
                     // column 0, so anything they show for the selected row is built from the
                     // values just loaded. A grid with no current row is skipped.
                     if (outputsGridView.CurrentRow != null)
                     {
                         DataGridViewCellEventArgs cellArgs = new DataGridViewCellEventArgs(0, outputsGridView.CurrentRow.Index);
                         outputRowSelected(new object(), cellArgs);
                     }

                     if (numbersGridView.CurrentRow != null)
                     {
                         DataGridViewCellEventArgs cellArgs = new DataGridViewCellEventArgs(0, numbersGridView.CurrentRow.Index);
                         telephoneNumberSelected(new object(), cellArgs);
                     }

                     // The cursor is reset to the default inside the delegate, after all controls
                     // are filled.
                     Cursor.Current = Cursors.Default;

                     // wlDevGridViewRefresh runs last, after every TLV and both selection handlers
                     // have been processed.
                     wlDevGridViewRefresh();
                 });

            // TrackChanges ends up true no matter what value it had before updateForms was called.
            PRiMAtoolHelpers.deviceProperties.TrackChanges = true;
        }//updateForms

    }//class

}//namespace
