/*
 * Keeps the output-trigger and telephone-partition selectors, the parameter list in
 * PRiMAtoolHelpers.tlv and the summary columns of the outputs and phone-number grids in step, and
 * attaches or detaches the change handlers for the grids and the per-field controls. When a
 * BitmaskCtrl selector changes, its handler encodes the value as hex into the tlv entry for the
 * grid's current row. When TrackChanges is on, it compares that entry with the same index in
 * tlvcopy to set valChangedDB and a panel highlight. It then rebuilds that row's summary text from
 * tlv. The summary builders parse the hex strings the handlers write, so both sides must use the
 * same format. assignChangeNotificationEvents finds schema controls by a name built from each
 * field number, and updateTitleBar shows the work file, panel type, firmware and an
 * unsaved-changes mark.
 */
using CheckComboBoxControl;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Globalization;
using PRiMAtool.Properties;
using BitmaskCtrl;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        /// <summary>
        /// While true, the two output trigger handlers skip writing the selector value into tlv and
        /// its change tracking, so a value set on a selector during that time doesn't reach tlv;
        /// the row summary is still refreshed from tlv.
        /// </summary>
        private bool doNotUpdateOutputTriggers = false;
        /// <summary>
        /// While true, telephonePartitionsChanged skips writing the selector value into tlv and its
        /// change tracking, but it still refreshes the row's Parts cell from tlv.
        /// </summary>
        private bool doNotUpdateTelephonePartitions = false;
        //Table Zones elements:
        private DataGridView zonesGridView;
        //Table Outputs elements:
        private DataGridView outputsGridView;
        /// <summary>
        /// Its BackColor shows whether the current output's partition value differs from tlvcopy;
        /// it is only changed while TrackChanges is on.
        /// </summary>
        private Panel panelOutputTriggerPartitions;
        private BitmaskCtrl.BitmaskCtrl outputTriggerPartitions;
        /// <summary>
        /// Highlighted the same way as panelOutputTriggerPartitions, but for the zones value of the
        /// current output.
        /// </summary>
        private Panel panelOutputTriggerZones;
        private BitmaskCtrl.BitmaskCtrl outputTriggerZones;
        /// <summary>
        /// Set to the generated name of the current output each time a trigger selector handler
        /// writes a value.
        /// </summary>
        private Label triggerBoxOutputName;
        //Table Home control groups elements:
        private DataGridView homeControlGridView;
        //Table SMS control groups elements:
        private DataGridView smsControlGridView;
        //Table Phone List elements:
        private DataGridView numbersGridView;
        /// <summary>
        /// Set to the generated name of the selected phone each time telephonePartitionsChanged
        /// writes a value.
        /// </summary>
        private Label selectionTelephoneName;
        //Partition selection for telephone:
        private Panel panelTelPartitions;
        private BitmaskCtrl.BitmaskCtrl telephonePartsSelector;
        /// <summary>
        /// Its Text is also the prefix of every filled Parts cell, so changing the label text
        /// changes the phone summaries.
        /// </summary>
        private Label labelPartsForNumber;
        //Table Remote control rights elements:
        private DataGridView remoteCtrlRightsGridView;
        /// <summary>
        /// Column of numbersGridView whose cells updateTelPartsAssignemntColumn fills; it is
        /// located with Columns.IndexOf, so it must belong to that grid.
        /// </summary>
        private DataGridViewTextBoxColumn Parts;
        //Table Custom messages elements:
        private DataGridView customMsgGridView;
        /// <summary>
        /// Column of outputsGridView whose cells updateTriggersColumn fills, located with
        /// Columns.IndexOf in the same way as Parts.
        /// </summary>
        private DataGridViewTextBoxColumn TriggerDesc;
        //Wireless table elements:
        private DataGridView dataGridViewWireless;

        /// <summary>
        /// Rebuilds the trigger summary for one output row from the
        /// OUTPUT_TRIGGER_PARTITION_OUT&lt;n&gt; and OUTPUT_TRIGGER_ZONES_OUT&lt;n&gt; entries,
        /// where n is rowIndex + 1, and writes it to that row's TriggerDesc cell. A negative
        /// rowIndex does nothing. Any exception, such as a row index past the grid's rows, is
        /// caught and ignored, so the cell keeps its previous text.
        /// </summary>
        private void updateTriggersColumn(int rowIndex)
        {
            string str = string.Empty;
            int tlvMatch;
            byte partitions;
            ulong zones;
            // True while inside a run of consecutive set zone bits. The run's first number has
            // been written with a trailing dash, and its last number is still pending.
            bool zoneListInterrupted = false;
            try
            {
                if (rowIndex >= 0)
                {
                    // Row 0 maps to the entry named OUTPUT_TRIGGER_PARTITION_OUT1.
                    tlvMatch = PRiMAtoolHelpers.findTLVbyName("OUTPUT_TRIGGER_PARTITION_OUT" + (rowIndex + 1).ToString(), PRiMAtoolHelpers.tlv);
                    if (tlvMatch >= 0)
                    {
                        // The value is parsed as hex, and a value of 0 or one that won't parse
                        // adds no partition part. Example: "05" gives 5, with bits 0 and 2 set, so
                        // "1,3," follows the label.
                        if (byte.TryParse(PRiMAtoolHelpers.tlv[tlvMatch].fieldvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out partitions)
                            && (partitions > 0))
                        {
                            str = PRiMAtool.Properties.Resources.OutputTriggerPartList + ": ";
                            // Only the low four bits are listed here, so bits 4 to 7 of the stored
                            // byte never appear in this summary.
                            for (int j = 0; j < 4; j++)
                                if (((partitions >> j) & 1) != 0)
                                    str += (j + 1).ToString() + ",";
                            // Separates the partition list from the zone list that may follow.
                            str += " ";
                        }
                    }

                    tlvMatch = PRiMAtoolHelpers.findTLVbyName("OUTPUT_TRIGGER_ZONES_OUT" + (rowIndex + 1).ToString(), PRiMAtoolHelpers.tlv);
                    if (tlvMatch >= 0)
                    {
                        // A zones value that won't parse as hex adds nothing, not even the zones
                        // label.
                        if (ulong.TryParse(PRiMAtoolHelpers.tlv[tlvMatch].fieldvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out zones))
                        {
                            str += PRiMAtool.Properties.Resources.OutputTriggerZonesList + ": ";
                            if (zones > 0)
                            {
                                // Runs of set bits are compressed into ranges. A set bit whose
                                // next bit is also set opens a range with "n-". Numbers inside the
                                // run are skipped until its last set bit writes "m,". Example:
                                // 0x0D (bits 0, 2 and 3) writes "1," then "3-" then "4,", giving
                                // "1,3-4" after trimming; a lone bit such as 0x02 writes "2,".
                                for (int j = 0; j < 64; j++)
                                {
                                    if (!zoneListInterrupted)
                                    {
                                        if (((zones >> j) & 1) != 0)
                                        {
                                            // The j + 1 < 64 test treats bit 63 as the end of any
                                            // run, so zone 64 is closed with a comma rather than
                                            // left after a dash.
                                            if (j + 1 < 64 && ((zones >> (j + 1)) & 1) != 0)
                                            {
                                                zoneListInterrupted = true;
                                                str += (j + 1).ToString() + "-";
                                            }
                                            else
                                            {
                                                zoneListInterrupted = false;
                                                str += (j + 1).ToString() + ",";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Inside a run, a set bit followed by another set bit
                                        // writes nothing. The run's last set bit writes its
                                        // number, closing the range.
                                        if (((zones >> j) & 1) != 0)
                                        {
                                            if (j + 1 < 64 && ((zones >> (j + 1)) & 1) != 0)
                                            {
                                                zoneListInterrupted = true;
                                            }
                                            else
                                            {
                                                zoneListInterrupted = false;
                                                str += (j + 1).ToString() + ",";
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A zones value of exactly 0 shows the OutputTriggerAsPartDef text
                                // after the zones label instead of a list.
                                str += PRiMAtool.Properties.Resources.OutputTriggerAsPartDef;
                            }
                        }
                    }
                    // TrimEnd removes only commas at the very end of the string, so "...: 1,3-4,"
                    // becomes "...: 1,3-4". When neither part was added, the cell is set to an
                    // empty string.
                    outputsGridView.Rows[rowIndex].Cells[outputsGridView.Columns.IndexOf(this.TriggerDesc)].Value = str.TrimEnd(new char[] { ',' });
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the partition list for phone row rowIndex into its Parts cell. The TLV name is
        /// taken from telPartAssignEnumList at the same index, so that list's order must match the
        /// grid rows. If the entry is missing or its value won't parse as hex, the cell is cleared.
        /// A negative rowIndex, or any exception such as an index past the end of the list, leaves
        /// the cell untouched.
        /// </summary>
        private void updateTelPartsAssignemntColumn(int rowIndex)
        {
            string str = string.Empty;
            int tlvMatch = -1;
            byte partitions;
            try
            {
                if (rowIndex >= 0)
                {
                    tlvMatch = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.telPartAssignEnumList[rowIndex], PRiMAtoolHelpers.tlv);
                    if ((tlvMatch >= 0) && byte.TryParse(PRiMAtoolHelpers.tlv[tlvMatch].fieldvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out partitions))
                    {
                        str = labelPartsForNumber.Text + " ";
                        // Bits up to MaxPartitionNo are listed as 1-based numbers. Example: "09"
                        // gives bits 0 and 3, so the label text is followed by " 1,4".
                        for (int j = 0; j < PRiMAtoolHelpers.MaxPartitionNo; j++)
                            if (((partitions >> j) & 1) != 0)
                                str += (j + 1).ToString() + ",";
                    }

                    // For a value of 0, only the label text and a trailing space remain, since
                    // TrimEnd only strips commas.
                    numbersGridView.Rows[rowIndex].Cells[numbersGridView.Columns.IndexOf(this.Parts)].Value = str.TrimEnd(new char[] { ',' });
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles a change in the output partition selector. It writes the selector's low byte as
        /// two hex digits into OUTPUT_TRIGGER_PARTITION_OUT&lt;n&gt; for the current outputs row
        /// and updates change tracking and the panel highlight. Then it refreshes that row's
        /// summary. The refresh also runs while doNotUpdateOutputTriggers is true, and it reads
        /// from tlv, so the summary shows what tlv holds rather than what the selector shows.
        /// </summary>
        private void outputTriggeringPartitionsChanged(Object sender, EventArgs e)
        {
            if ((outputsGridView.CurrentRow != null) && !doNotUpdateOutputTriggers)
            {
                int currentOutput = 0;
                int tlvmatch;

                // Outputs are numbered from 1, so row 0 is output 1, and its TLV name ends in
                // OUT1.
                currentOutput = outputsGridView.CurrentRow.Index + 1;
                triggerBoxOutputName.Text = generateOutputName(currentOutput);
                tlvmatch = PRiMAtoolHelpers.findTLVbyName("OUTPUT_TRIGGER_PARTITION_OUT" + currentOutput.ToString(), PRiMAtoolHelpers.tlv);
                if (tlvmatch >= 0)
                {
                    ulong val = outputTriggerPartitions.Value;
                    // Only the low byte is kept. Example: a selector value of 0x105 is stored as
                    // "05", matching the byte that updateTriggersColumn parses back.
                    val &= 255;
                    PRiMAtoolHelpers.tlv[tlvmatch].fieldvalue = val.ToString("X2").ToUpper();
                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                    {
                        // Both sides are upper-cased, so the comparison with the tlvcopy entry at
                        // the same index ignores hex letter case. A match clears valChangedDB and
                        // the highlight, so setting a value back to the copy's value removes the
                        // mark.
                        if (PRiMAtoolHelpers.tlv[tlvmatch].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[tlvmatch].ToUpper())
                        {
                            PRiMAtoolHelpers.tlv[tlvmatch].valChangedDB = false;
                            panelOutputTriggerPartitions.BackColor = Color.Transparent;
                        }
                        else
                        {
                            PRiMAtoolHelpers.tlv[tlvmatch].valChangedDB = true;
                            panelOutputTriggerPartitions.BackColor = PRiMAtoolHelpers.highlightColor;
                        }
                    }
                }
            }
            if (outputsGridView.CurrentRow != null)
                updateTriggersColumn(outputsGridView.CurrentRow.Index);
        }

        /// <summary>
        /// Follows the same flow as outputTriggeringPartitionsChanged, but it stores the full
        /// 64-bit selector value in OUTPUT_TRIGGER_ZONES_OUT&lt;n&gt; and highlights
        /// panelOutputTriggerZones.
        /// </summary>
        private void outputTriggeringZonesChanged(Object sender, EventArgs e)
        {
            if ((outputsGridView.CurrentRow != null) && !doNotUpdateOutputTriggers)
            {
                int currentOutput = 0;
                int tlvmatch;

                currentOutput = outputsGridView.CurrentRow.Index + 1;
                triggerBoxOutputName.Text = generateOutputName(currentOutput);
                tlvmatch = PRiMAtoolHelpers.findTLVbyName("OUTPUT_TRIGGER_ZONES_OUT" + currentOutput.ToString(), PRiMAtoolHelpers.tlv);
                if (tlvmatch >= 0)
                {
                    ulong val = outputTriggerZones.Value;
                    // BitConverter returns bytes in machine order, which is least significant
                    // first on a little-endian machine. Reversing them puts the most significant
                    // byte first, so the 16-digit hex string reads as the number itself, which is
                    // what ulong.TryParse in updateTriggersColumn expects. Example: 5 becomes
                    // "0000000000000005".
                    byte[] buffer = BitConverter.GetBytes(val);
                    Array.Reverse(buffer); // Reversing the byte order.
                    PRiMAtoolHelpers.tlv[tlvmatch].fieldvalue = BitConverter.ToString(buffer).Replace("-", "").ToUpper();
                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                    {
                        if (PRiMAtoolHelpers.tlv[tlvmatch].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[tlvmatch].ToUpper())
                        {
                            PRiMAtoolHelpers.tlv[tlvmatch].valChangedDB = false;
                            panelOutputTriggerZones.BackColor = Color.Transparent;
                        }
                        else
                        {
                            PRiMAtoolHelpers.tlv[tlvmatch].valChangedDB = true;
                            panelOutputTriggerZones.BackColor = PRiMAtoolHelpers.highlightColor;
                        }
                    }
                }
            }
            if (outputsGridView.CurrentRow != null)
                updateTriggersColumn(outputsGridView.CurrentRow.Index);
        }

        /// <summary>
        /// Handles a change in the phone partition selector. It writes the selector's low byte as
        /// two hex digits into the TLV named at the current row's index in telPartAssignEnumList,
        /// tracks the change against tlvcopy, and refreshes the row's Parts cell.
        /// phoneNumberEnumList and telPartAssignEnumList are both indexed by row here, so both must
        /// list the phones in the grid's row order.
        /// </summary>
        private void telephonePartitionsChanged(Object sender, EventArgs e)
        {
            if ((numbersGridView.CurrentRow != null) && !doNotUpdateTelephonePartitions)
            {
                int currentNumber = 0;
                int tlvmatch;

                currentNumber = numbersGridView.CurrentRow.Index + 1;
                // The name comes from the phone's own index, which differs from the row when the
                // installer's number is the first row.
                selectionTelephoneName.Text = generatePhoneName(PRiMAtoolHelpers.extractTelephoneIndex(PRiMAtoolHelpers.phoneNumberEnumList[currentNumber - 1], "TELEPHONE_NUMBER_"));
                tlvmatch = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.telPartAssignEnumList[currentNumber - 1], PRiMAtoolHelpers.tlv);
                if (tlvmatch >= 0)
                {
                    ulong val = telephonePartsSelector.Value;
                    // Only the low byte survives, which is the single byte that
                    // updateTelPartsAssignemntColumn parses back from the hex string.
                    val &= 255;
                    PRiMAtoolHelpers.tlv[tlvmatch].fieldvalue = val.ToString("X2").ToUpper();
                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                    {
                        if (PRiMAtoolHelpers.tlv[tlvmatch].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[tlvmatch].ToUpper())
                        {
                            PRiMAtoolHelpers.tlv[tlvmatch].valChangedDB = false;
                            panelTelPartitions.BackColor = Color.Transparent;
                        }
                        else
                        {
                            PRiMAtoolHelpers.tlv[tlvmatch].valChangedDB = true;
                            panelTelPartitions.BackColor = PRiMAtoolHelpers.highlightColor;
                        }
                    }
                }
            }
            if (numbersGridView.CurrentRow != null)
                updateTelPartsAssignemntColumn(numbersGridView.CurrentRow.Index);
        }

        /// <summary>
        /// When onChange is Subscribe, attaches the handlers for the custom grids and selectors and
        /// for the per-field schema controls; otherwise it detaches them. Subscribing removes each
        /// handler before adding it. Removing a delegate that isn't attached has no effect, so
        /// repeated Subscribe calls leave one copy of each handler instead of stacking copies that
        /// would each fire.
        /// </summary>
        private void assignChangeNotificationEvents(onChangeEvent onChange)
        {
            try
            {
                // Custom data controls
                if (onChange == onChangeEvent.Subscribe)
                {
                    dataGridViewWireless.CellContentClick -= new DataGridViewCellEventHandler(dataGridViewWireless_CellContentClick);
                    dataGridViewWireless.CellContentClick += new DataGridViewCellEventHandler(dataGridViewWireless_CellContentClick);
                    zonesGridView.CellValueChanged -= new DataGridViewCellEventHandler(zonesGridView_ValueChanged);
                    zonesGridView.CellValueChanged += new DataGridViewCellEventHandler(zonesGridView_ValueChanged);
                    zonesGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    zonesGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewDirtyStateChanged);

                    outputsGridView.CellValueChanged -= new DataGridViewCellEventHandler(outputsGridView_ValueChanged);
                    outputsGridView.CellValueChanged += new DataGridViewCellEventHandler(outputsGridView_ValueChanged);
                    outputsGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    outputsGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewDirtyStateChanged);
                    outputsGridView.RowEnter -= new DataGridViewCellEventHandler(outputRowSelected);
                    outputsGridView.RowEnter += new DataGridViewCellEventHandler(outputRowSelected);

                    homeControlGridView.CellValueChanged -= new DataGridViewCellEventHandler(homeControlGridView_ValueChanged);
                    homeControlGridView.CellValueChanged += new DataGridViewCellEventHandler(homeControlGridView_ValueChanged);
                    homeControlGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    homeControlGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewDirtyStateChanged);
                    homeControlGridView.CellEnter -= new DataGridViewCellEventHandler(homeControlRowSelected);
                    homeControlGridView.CellEnter += new DataGridViewCellEventHandler(homeControlRowSelected);

                    numbersGridView.RowEnter -= new DataGridViewCellEventHandler(telephoneNumberSelected);
                    numbersGridView.RowEnter += new DataGridViewCellEventHandler(telephoneNumberSelected);
                    numbersGridView.CellValueChanged -= new DataGridViewCellEventHandler(numbersGridView_ValueChanged);
                    numbersGridView.CellValueChanged += new DataGridViewCellEventHandler(numbersGridView_ValueChanged);
                    numbersGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    numbersGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewDirtyStateChanged);
                    telephonePartsSelector.ValueChanged -= new EventHandler(this.telephonePartitionsChanged);
                    telephonePartsSelector.ValueChanged += new EventHandler(this.telephonePartitionsChanged);

                    smsControlGridView.CellValueChanged -= new DataGridViewCellEventHandler(smsControlGridView_ValueChanged);
                    smsControlGridView.CellValueChanged += new DataGridViewCellEventHandler(smsControlGridView_ValueChanged);
                    smsControlGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    smsControlGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewDirtyStateChanged);

                    remoteCtrlRightsGridView.CellContentClick -= new DataGridViewCellEventHandler(remoteCtrlRightsGridView_CellContentClick);
                    remoteCtrlRightsGridView.CellContentClick += new DataGridViewCellEventHandler(remoteCtrlRightsGridView_CellContentClick);
                    remoteCtrlRightsGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    remoteCtrlRightsGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewDirtyStateChanged);
                    remoteCtrlRightsGridView.CellValueChanged -= new DataGridViewCellEventHandler(remoteCtrlRightsGridView_ValueChanged);
                    remoteCtrlRightsGridView.CellValueChanged += new DataGridViewCellEventHandler(remoteCtrlRightsGridView_ValueChanged);

                    customMsgGridView.CellClick -= new DataGridViewCellEventHandler(customMsgGridView_CellContentClick);
                    customMsgGridView.CellClick += new DataGridViewCellEventHandler(customMsgGridView_CellContentClick);
                    customMsgGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    customMsgGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewDirtyStateChanged);
                    customMsgGridView.CellValueChanged -= new DataGridViewCellEventHandler(customMsgGridView_ValueChanged);
                    customMsgGridView.CellValueChanged += new DataGridViewCellEventHandler(customMsgGridView_ValueChanged);

                    // The trigger selectors are wired only for the panel types listed. For any
                    // other type, a selector change writes nothing to tlv through these handlers.
                    if (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA64 ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA64_GEN2 ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.ZMN32 ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.BOX64 ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.BIGBOX64 ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.BIGBOX64LTE ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRIMA64LTEWL ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRIMA64LTEWL_GEN3 ||
                        PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRIMA64LTE_GEN3)
                    {
                        outputTriggerPartitions.ValueChanged -= new EventHandler(this.outputTriggeringPartitionsChanged);
                        outputTriggerPartitions.ValueChanged += new EventHandler(this.outputTriggeringPartitionsChanged);
                        outputTriggerZones.ValueChanged -= new EventHandler(this.outputTriggeringZonesChanged);
                        outputTriggerZones.ValueChanged += new EventHandler(this.outputTriggeringZonesChanged);
                    }
                }
                else
                {
                    dataGridViewWireless.CellContentClick -= new DataGridViewCellEventHandler(dataGridViewWireless_CellContentClick);
                    zonesGridView.CellValueChanged -= new DataGridViewCellEventHandler(zonesGridView_ValueChanged);
                    zonesGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    outputsGridView.CellValueChanged -= new DataGridViewCellEventHandler(outputsGridView_ValueChanged);
                    outputsGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    outputsGridView.RowEnter -= new DataGridViewCellEventHandler(outputRowSelected);
                    // Detached whatever the panel type, which is harmless when the handler was
                    // never attached.
                    outputTriggerPartitions.ValueChanged -= new EventHandler(this.outputTriggeringPartitionsChanged);
                    outputTriggerZones.ValueChanged -= new EventHandler(this.outputTriggeringZonesChanged);

                    homeControlGridView.CellValueChanged -= new DataGridViewCellEventHandler(homeControlGridView_ValueChanged);
                    homeControlGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    homeControlGridView.CellEnter -= new DataGridViewCellEventHandler(homeControlRowSelected);

                    numbersGridView.RowEnter -= new DataGridViewCellEventHandler(telephoneNumberSelected);
                    numbersGridView.CellValueChanged -= new DataGridViewCellEventHandler(numbersGridView_ValueChanged);
                    numbersGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    telephonePartsSelector.ValueChanged -= new EventHandler(this.telephonePartitionsChanged);

                    remoteCtrlRightsGridView.CellContentClick -= new DataGridViewCellEventHandler(remoteCtrlRightsGridView_CellContentClick);
                    remoteCtrlRightsGridView.CellValueChanged -= new DataGridViewCellEventHandler(remoteCtrlRightsGridView_ValueChanged);
                    remoteCtrlRightsGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    customMsgGridView.CellClick -= new DataGridViewCellEventHandler(customMsgGridView_CellContentClick);
                    customMsgGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                    customMsgGridView.CellValueChanged -= new DataGridViewCellEventHandler(customMsgGridView_ValueChanged);

                    smsControlGridView.CellValueChanged -= new DataGridViewCellEventHandler(smsControlGridView_ValueChanged);
                    smsControlGridView.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewDirtyStateChanged);
                }

                // Controls in schema
                for (int i = 0; i < PRiMAtoolHelpers.tlv.Length; i++)
                {
                    // Entries for which isTlvHandledAsGridView returns true are skipped. Of the
                    // rest, only fields on the MAIN or SCHEDULERS forms get a control wired.
                    if (!isTlvHandledAsGridView(PRiMAtoolHelpers.tlv[i].tEnum))
                    {
                        if (PRiMAtoolHelpers.tlv[i].primatoolform == PRiMAtoolForm.MAIN || PRiMAtoolHelpers.tlv[i].primatoolform == PRiMAtoolForm.SCHEDULERS)
                        {
                            if (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.LIST)
                            {
                                // Each control name joins a type prefix with tField padded to
                                // three digits; for example, tField 7 gives "comboBox_007". Find
                                // searches child controls at every depth.
                                string name = "comboBox_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3");

                                // A missing control, or a control of another type, makes the cast
                                // or the next member access throw. That jumps to the catch below,
                                // shows the compatibility message and leaves the remaining fields
                                // unwired. The NUMBER, STRING, ARRAY and BITMASK branches behave
                                // the same way.
                                ComboBox cb = (ComboBox)this.Controls.Find(name, true).FirstOrDefault();
                                if (onChange == onChangeEvent.Subscribe)
                                {
                                    // Both LostFocus and SelectedIndexChanged feed
                                    // control_ValueChanged, so one edit followed by leaving the
                                    // box can call it twice.
                                    cb.LostFocus -= new EventHandler(this.control_ValueChanged);
                                    cb.SelectedIndexChanged -= new EventHandler(this.control_ValueChanged);

                                    cb.LostFocus += new EventHandler(this.control_ValueChanged);
                                    cb.SelectedIndexChanged += new EventHandler(this.control_ValueChanged);
                                }
                                else
                                {
                                    cb.LostFocus -= new EventHandler(this.control_ValueChanged);
                                    cb.SelectedIndexChanged -= new EventHandler(this.control_ValueChanged);
                                }
                            }
                            else if (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.NUMBER)
                            {
                                string name = "numericUpDown_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3");

                                NumericUpDown nmd = (NumericUpDown)this.Controls.Find(name, true).FirstOrDefault();

                                if (onChange == onChangeEvent.Subscribe)
                                {
                                    nmd.ValueChanged -= new EventHandler(this.control_ValueChanged);
                                    nmd.ValueChanged += new EventHandler(this.control_ValueChanged);
                                }
                                else
                                {
                                    nmd.ValueChanged -= new EventHandler(this.control_ValueChanged);
                                }
                            }
                            else if (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.STRING)
                            {
                                string name = "textBox_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3");
                                // STRING fields use a MaskedTextBox, and TextChanged fires on
                                // every keystroke, not only when editing ends.
                                MaskedTextBox mtb = (MaskedTextBox)this.Controls.Find(name, true).FirstOrDefault();

                                if (onChange == onChangeEvent.Subscribe)
                                {
                                    mtb.TextChanged -= new EventHandler(this.control_ValueChanged);
                                    mtb.TextChanged += new EventHandler(this.control_ValueChanged);
                                }
                                else
                                {
                                    mtb.TextChanged -= new EventHandler(this.control_ValueChanged);
                                }
                            }
                            else if (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.ARRAY && PRiMAtoolHelpers.tlv[i].primatoolform == PRiMAtoolForm.SCHEDULERS)
                            {
                                // ARRAY fields get a date-time picker only on the SCHEDULERS form;
                                // ARRAY fields on MAIN fall through every branch and stay unwired.
                                string name = "dateTime_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3");
                                
                                System.Windows.Forms.DateTimePicker dateTimeControl = (System.Windows.Forms.DateTimePicker)this.Controls.Find(name, true).FirstOrDefault();
                                if (onChange == onChangeEvent.Subscribe)
                                {
                                    dateTimeControl.ValueChanged -= new EventHandler(this.control_ValueChanged);
                                    dateTimeControl.ValueChanged += new EventHandler(this.control_ValueChanged);
                                }
                                else
                                {
                                    dateTimeControl.ValueChanged -= new EventHandler(this.control_ValueChanged);
                                }
                            }
                            else if (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.BITMASK)
                            {
                                // A BITMASK field uses eight checkboxes, one per bit, each named
                                // with a _0 to _7 suffix; for example, "checkBox_012_3" is bit 3
                                // of field 12. All eight must exist.
                                for (int bit = 0; bit < 8; bit++)
                                {
                                    string name = "checkBox_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3") + "_" + bit.ToString();
                                    
                                    System.Windows.Forms.CheckBox cb = (System.Windows.Forms.CheckBox)this.Controls.Find(name, true).FirstOrDefault();
                                    if (onChange == onChangeEvent.Subscribe)
                                    {
                                        cb.CheckedChanged -= new EventHandler(this.control_ValueChanged);
                                        cb.CheckedChanged += new EventHandler(this.control_ValueChanged);
                                    }
                                    else
                                    {
                                        cb.CheckedChanged -= new EventHandler(this.control_ValueChanged);
                                    }
                                }
                            }
                            else if (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.BITMASK32)
                            {
                                string name = "bitmask32_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3");
                                // Unlike the branches above, BITMASK32 and BITMASK64 controls are
                                // null-checked, so a missing one is logged and the loop goes on to
                                // the next field.
                                CheckedComboBox lb = (CheckedComboBox)this.Controls.Find(name, true).FirstOrDefault();

                                if (lb != null)
                                {
                                    if (onChange == onChangeEvent.Subscribe)
                                    {
                                        // This control reports through DropDownClosed, so its
                                        // value is picked up once the list closes rather than on
                                        // each item toggled.
                                        lb.DropDownClosed -= new EventHandler(this.control_ValueChanged);
                                        lb.DropDownClosed += new EventHandler(this.control_ValueChanged);
                                    }
                                    else
                                    {
                                        lb.DropDownClosed -= new EventHandler(this.control_ValueChanged);
                                    }
                                }
                                else
                                {
                                    Log(LogMsgType.Error, "xFailed to locate control " + name + "\n");
                                }
                            }
                            else if (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.BITMASK64)
                            {
                                string name = "bitmask64_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3");
                                BitmaskCtrl.BitmaskCtrl mtb = (BitmaskCtrl.BitmaskCtrl)this.Controls.Find(name, true).FirstOrDefault();

                                if (mtb != null)
                                {
                                    if (onChange == onChangeEvent.Subscribe)
                                    {
                                        mtb.ValueChanged -= new EventHandler(this.control_ValueChanged);
                                        mtb.ValueChanged += new EventHandler(this.control_ValueChanged);
                                    }
                                    else
                                    {
                                        mtb.ValueChanged -= new EventHandler(this.control_ValueChanged);
                                    }
                                }
                                else
                                {
                                    Log(LogMsgType.Error, "Failed to locate control " + name + "\n");
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Reached on the first exception in either part. Handlers attached before it stay
                // attached, and a half-finished detach leaves the rest still attached.
                MessageBox.Show(PRiMAtool.Properties.Resources.ErrorConfigFileNotCompatibleWithPRiMAtoolVersion);
            }
        }

        /// <summary>
        /// Sets the window title from the work file's short name, the panel type, the firmware
        /// version when known, an asterisk when fileChanged is true, and the tool version. The
        /// title is built inside a delegate handed to invokeOnFormThread.
        /// </summary>
        private void updateTitleBar(bool fileChanged)
        {
            invokeOnFormThread(new MethodInvoker(() =>
            {
                string featurestring = "";

                // A Featureset of 0 leaves the firmware part out. Example: Featureset 3, Build 125
                // and a Distrib of X give " F/W:03.0125_X".
                if (PRiMAtoolHelpers.deviceProperties.Version.Featureset > 0)
                    featurestring = " F/W:" + PRiMAtoolHelpers.deviceProperties.Version.Featureset.ToString("D2")
                                              + "." + PRiMAtoolHelpers.deviceProperties.Version.Build.ToString("D4")
                                              + "_" + PRiMAtoolHelpers.deviceProperties.Version.Distrib.ToString();
                // The resulting layout is "ShortName [panel name F/W:...]* - tool version", where
                // the asterisk appears only when fileChanged is true.
                this.Text = PRiMAtoolHelpers.workFile.ShortName
                                    + " [" + panelTypeFriendlyName(PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType)
                                    + featurestring + "]"
                                    + (fileChanged ? "*" : "")
                                    + " - " + PRiMAtoolHelpers.primaToolProperties.Version;
            }));
        }
    }
}
