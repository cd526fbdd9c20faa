/*
 * Moves configuration values between the form's data grids and the shared TLV list in
 * PRiMAtoolHelpers. In one direction, the updateDataGrid and updateRemote methods take a TLV
 * entry, find its grid row, parse its hex field value and write it into a text, combo or checkbox
 * cell with a zebra-striped background. In the other direction, the grid ValueChanged and
 * CellContentClick handlers map an edited cell to a TLV by name. The updateTlvFromGridView methods
 * then write the cell back as a hex string into PRiMAtoolHelpers.tlv. With TrackChanges on, each
 * write-back compares against PRiMAtoolHelpers.tlvcopy to set valChangedDB and the highlight
 * colour; with DataValidation on, notifyUnsavedChanges(true) is raised first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Media;
using System.Drawing.Imaging;
using System.Globalization;

namespace PRiMAtool
{
public partial class PRiMAtoolMainWindow: Form
{
    /// <summary>
    /// Text column of smsControlGridView; row n of it is stored in the TLV named by
    /// smsCommandEnumList[n].
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn columnSmsCtrlCommand;
    /// <summary>
    /// Text column of homeControlGridView; row n of it is stored in the TLV named
    /// "NAME_OF_MENU_CTRL_" followed by n+1.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn columnTitle;
    /// <summary>
    /// The twelve combo columns form four groups, F2, F3, F5 and F6, each with a Function, Out and
    /// Icon column. Each group picks element 0, 1, 2 or 3 of the matching homeControlButton enum
    /// array in homeControlGridView_ValueChanged.
    /// </summary>
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF2Function;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF2Out;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF2Icon;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF3Function;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF3Out;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF3Icon;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF5Function;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF5Out;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF5Icon;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF6Function;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF6Out;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnF6Icon;
    /// <summary>
    /// In remoteCtrlRightsGridView, row n of this column shows bit n of one bitmask TLV, as written
    /// by updateRemoteCtrlBitmaskColumn.
    /// </summary>
    private System.Windows.Forms.DataGridViewCheckBoxColumn ctrlBitmask;
    /// <summary>
    /// The text of this column is handed to EditRemoteCtrlRights as the phone index for the row
    /// being edited.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn PhoneIndex;
    /// <summary>
    /// Button column whose click opens the rights dialog for that row; RightsDescr is then
    /// refreshed with the result.
    /// </summary>
    private System.Windows.Forms.DataGridViewButtonColumn editRights;
    /// <summary>
    /// Read-only text built from the rights value, not typed by the user.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn RightsDescr;
    /// <summary>
    /// smsViolation and smsRestore are free-text columns of customMsgGridView, stored through the
    /// violation and restore enum lists.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn smsViolation;
    private System.Windows.Forms.DataGridViewTextBoxColumn smsRestore;
    /// <summary>
    /// The View and Edit columns of each pair both open the CID wizard; the View text column
    /// receives the preview afterwards.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn cidViolationView;
    private System.Windows.Forms.DataGridViewButtonColumn cidViolationEdit;
    private System.Windows.Forms.DataGridViewTextBoxColumn cidRestoreView;
    private System.Windows.Forms.DataGridViewButtonColumn cidRestoreEdit;

        /// <summary>
        /// Shows a hex-stored TLV as decimal text. For example, a tEnum that yields row number 3
        /// writes into Rows[2], and fieldvalue "1F" becomes the text "31". Returns false and leaves
        /// the grid untouched when the row number is below 1 or the value is not hex.
        /// </summary>
        private bool updateDataGridTextCellNumber(DataGridView dataGridView, DataGridViewTextBoxColumn dataGridViewTextBoxColumn, PRiMAtoolHelpers.TLV tlvEntry,
                                                String tlvEnumBaseStr)
        {
            bool retVal = false;
            int val = 0;
            // The row number is 1-based: 1 addresses Rows[0], and anything below 1 means the TLV
            // does not belong to this grid.
            int index = PRiMAtoolHelpers.extractTlvRowIndex(tlvEntry.tEnum, tlvEnumBaseStr);
            if (index > 0)
            {
                // HexNumber accepts plain hex digits such as "FF" (255) with no prefix; text that
                // does not parse skips the whole update.
                if (int.TryParse(tlvEntry.fieldvalue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val))
                {
                    DataGridViewRow row = dataGridView.Rows[index - 1];
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Value = val.ToString();
                    // The first argument is true for even 1-based rows, giving the alternating
                    // stripe. The second argument carries the TLV's changed-in-database flag, so
                    // loaded edits stay highlighted.
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor((index % 2) == 0, tlvEntry.valChangedDB);
                    // The cell only becomes editable once a value has been loaded into it.
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].ReadOnly = false;
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Shows a TLV whose hex value is a position in the combo cell's item list. For example,
        /// "02" selects Items[2]. Returns false for a row number below 1 or a value that is not
        /// hex.
        /// </summary>
        private bool updateDataGridComboCell(DataGridView dataGridView, DataGridViewComboBoxColumn dataGridViewComboBoxColumn, PRiMAtoolHelpers.TLV tlvEntry,
                                            String tlvEnumBaseStr)
        {
            bool retVal = false;
            // find (DataGridViewRow) that is related to tlvEnum
            int index = PRiMAtoolHelpers.extractTlvRowIndex(tlvEntry.tEnum, tlvEnumBaseStr);
            if (index > 0)
            {
                short val = 0;
                if (short.TryParse(tlvEntry.fieldvalue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val))
                {
                    DataGridViewRow row = dataGridView.Rows[index - 1];
                    // A code at or beyond the item count, such as "0A" with four items, falls back
                    // to the first item instead of indexing past the list.
                    if (val >= (row.Cells[dataGridView.Columns.IndexOf(dataGridViewComboBoxColumn)] as DataGridViewComboBoxCell).Items.Count)
                    {
                        val = 0;
                    }
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewComboBoxColumn)].Value =
                                                (row.Cells[dataGridView.Columns.IndexOf(dataGridViewComboBoxColumn)] as DataGridViewComboBoxCell).
                                                Items[val];
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewComboBoxColumn)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(
                                                    (index % 2) == 0, tlvEntry.valChangedDB);
                    // Like the text variant, the combo is unlocked only after a value was loaded.
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewComboBoxColumn)].ReadOnly = false;
                    retVal = true;
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Spreads one hex byte over eight adjacent checkbox columns starting at the given column,
        /// with bit 0 in the first. For example, "05" checks the first and third boxes and clears
        /// the rest. The row must lie within Rows.Count.
        /// </summary>
        private bool updateDataGridCheckboxCell(DataGridView dataGridView, DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn, PRiMAtoolHelpers.TLV tlvEntry,
                                                String tlvEnumBaseStr)
        {
            bool retVal = false;
            // find (DataGridViewRow) that is related to tlvEnum
            int index = PRiMAtoolHelpers.extractTlvRowIndex(tlvEntry.tEnum, tlvEnumBaseStr);
            if ((index > 0) && (index <= dataGridView.Rows.Count))
            {
                DataGridViewRow row = dataGridView.Rows[index - 1];
                byte bitWeight = 1;

                // The byte is parsed again on each pass. If it does not parse, one error is logged
                // per pass, eight in all, and the method still returns true because the row
                // exists.
                for (int bitOffset = 0; bitOffset < 8; bitOffset++)
                {
                    byte val = 0;
                    bool checkboxval = true;
                    if (byte.TryParse(tlvEntry.fieldvalue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val))
                    {
                        if ((val & bitWeight) > 0)
                        {
                            checkboxval = true;
                        }
                        else
                        {
                            checkboxval = false;
                        }
                        // Columns are addressed by offset from the given column, so the eight bit
                        // columns must sit next to each other in grid order.
                        row.Cells[dataGridView.Columns.IndexOf(dataGridViewCheckBoxColumn) + bitOffset].Value = checkboxval;
                        row.Cells[dataGridView.Columns.IndexOf(dataGridViewCheckBoxColumn) + bitOffset].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(
                                                        (index % 2) == 0, tlvEntry.valChangedDB);
                        row.Cells[dataGridView.Columns.IndexOf(dataGridViewCheckBoxColumn) + bitOffset].ReadOnly = false;
                        // The weight runs 1, 2, 4 … 128. After the last pass the byte cast wraps
                        // it to 0, but it is not used again.
                        bitWeight = (byte) (2 * bitWeight);
                    }
                    else
                    {
                        Log(LogMsgType.Error,"Failed to parse BITMASK data, TLV=" + tlvEntry.tField + ",Value=" + tlvEntry.fieldvalue + "\n");
                    }
                }
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Same bit spreading as the overload above, except that the row number is found by
        /// matching the enum name against several base strings.
        /// </summary>
        private bool updateDataGridCheckboxCell(DataGridView dataGridView, DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn, PRiMAtoolHelpers.TLV tlvEntry,
                                                                                        List<String> tlvEnumBaseStrList)
        {
            bool retVal = false;
            // find (DataGridViewRow) that is related to tlvEnum
            int index = PRiMAtoolHelpers.extractTlvRowIndex(tlvEntry.tEnum, tlvEnumBaseStrList);
            if ((index > 0) && (index <= dataGridView.Rows.Count))
            {
                DataGridViewRow row = dataGridView.Rows[index - 1];
                byte bitWeight = 1;

                // Each of the eight passes reparses the same value and tests one bit weight, so
                // bit k lands in column offset k.
                for (int bitOffset = 0; bitOffset < 8; bitOffset++)
                {
                    byte val = 0;
                    bool checkboxval = true;
                    if (byte.TryParse(tlvEntry.fieldvalue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val))
                    {
                        if ((val & bitWeight) > 0)
                        {
                            checkboxval = true;
                        }
                        else
                        {
                            checkboxval = false;
                        }
                        row.Cells[dataGridView.Columns.IndexOf(dataGridViewCheckBoxColumn) + bitOffset].Value = checkboxval;
                        row.Cells[dataGridView.Columns.IndexOf(dataGridViewCheckBoxColumn) + bitOffset].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(
                                                        (index % 2) == 0, tlvEntry.valChangedDB);
                        row.Cells[dataGridView.Columns.IndexOf(dataGridViewCheckBoxColumn) + bitOffset].ReadOnly = false;
                        bitWeight = (byte) (2 * bitWeight);
                    }
                    else
                    {
                        Log(LogMsgType.Error,"Failed to parse BITMASK data, TLV=" + tlvEntry.tField + ",Value=" + tlvEntry.fieldvalue + "\n");
                    }
                }
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Fills the read-only rights description for one row. The value is parsed as a 32-bit hex
        /// number and passed to buildRemoteCtrlRightsDescr. The cell is coloured from a direct
        /// comparison with tlvcopy rather than from valChangedDB. The dialog opened from editRights
        /// calls this method again after an edit.
        /// </summary>
        private void updateRemoteControlRightsColumn(DataGridView dataGridView, DataGridViewTextBoxColumn dataGridViewTextBoxColumn,
                                                    PRiMAtoolHelpers.TLV tlvEntry, List<String> tlvEnumBaseStrList)
        {
            uint val;
            // find (DataGridViewRow) that is related to tlvEnum
            int index = PRiMAtoolHelpers.extractTlvRowIndex(tlvEntry.tEnum, tlvEnumBaseStrList);
            if ((index > 0) && (index <= dataGridView.Rows.Count))
            {
                if (uint.TryParse(tlvEntry.fieldvalue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val))
                {
                    DataGridViewRow row = dataGridView.Rows[index - 1];
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Value = PRiMAtoolHelpers.buildRemoteCtrlRightsDescr(val);
                    // Starts from the plain stripe; the changed colour below overrides it only
                    // when tracking finds a difference.
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor((index % 2) == 0, false);
                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges == true)
                    {
                        // TLV could change only after data is read from DB
                        int tlvIndex = PRiMAtoolHelpers.findTLVbyName(tlvEntry.tEnum, PRiMAtoolHelpers.tlv);
                        // The comparison ignores case, so "0a" and "0A" count as unchanged.
                        if ((tlvIndex >= 0) && (PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue.ToUpper() !=
                                            PRiMAtoolHelpers.tlvcopy[tlvIndex].ToUpper()))
                        {
                            row.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                        }
                    }
                    // Read-only because edits go through the EditRemoteCtrlRights dialog, not
                    // through the cell.
                    row.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Writes one bitmask TLV down the ctrlBitmask column, row n taking bit n via
        /// getBitmaskBitStatus. Every row gets the TLV's single valChangedDB flag, so all rows
        /// highlight together.
        /// </summary>
        private void updateRemoteCtrlBitmaskColumn(PRiMAtoolHelpers.TLV tlvEntry)
        {
            for (int index = 0; index < remoteCtrlRightsGridView.Rows.Count; index++)
            {
                DataGridViewRow row = remoteCtrlRightsGridView.Rows[index];
                bool val = PRiMAtoolHelpers.getBitmaskBitStatus(tlvEntry, index);
                row.Cells[remoteCtrlRightsGridView.Columns.IndexOf(ctrlBitmask)].Value = val;
                row.Cells[remoteCtrlRightsGridView.Columns.IndexOf(ctrlBitmask)].ReadOnly = false;
                //update color too
                row.Cells[remoteCtrlRightsGridView.Columns.IndexOf(ctrlBitmask)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor((index % 2) != 0,
                                                                                                        tlvEntry.valChangedDB);
            }
        }

        // this is UPDATE to main data structure tlv - update TLV db
        private void updateTlvFromGridViewTextCell(DataGridViewTextBoxCell cell, int tlvIndex, int rowIndex)
        {
            // Stores the cell text unchanged, with a null value stored as an empty string. With
            // tracking on, it compares the text case-insensitively to the stored copy. Unchanged
            // cells return to their stripe by the 1-based rowIndex; changed cells get the
            // highlight without a stripe.
            if (PRiMAtoolHelpers.primaToolProperties.DataValidation)
                notifyUnsavedChanges(true);
            // copy cell text data into array value
            if (cell.Value != null)
            {
                PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = cell.Value.ToString();
            }
            else
            {
                PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = String.Empty;
            }
            if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
            {
                if (PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[tlvIndex].ToUpper())
                {
                    //this is NOT UPDATED cell/tlv field
                    PRiMAtoolHelpers.tlv[tlvIndex].valChangedDB = false;
                    cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor((rowIndex % 2) == 0, false);
                }
                else
                {
                    //this is UPDATED cell/tlv field
                    PRiMAtoolHelpers.tlv[tlvIndex].valChangedDB = true;
                    cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                }
            }
        }

        private void updateTlvFromGridViewTextCellNumber(DataGridViewTextBoxCell cell, int tlvIndex,
                                                int rowIndex)
        {
            // Stores a decimal cell as a two-digit hex byte clamped to 0..255. For example, "31"
            // is stored as "1F", "300" as "FF" and "-5" as "00". The cell text is corrected to the
            // clamped number.
            if (PRiMAtoolHelpers.primaToolProperties.DataValidation)
                notifyUnsavedChanges(true);
            // copy cell text data into array value
            int val = 0;
            // A failed parse leaves val at 0, so empty or non-numeric text is stored as "00".
            int.TryParse((string) cell.Value, out val);
            if (val<0)
            {
                val = 0;
            }
            if (val>255)
            {
                val = 255;
            }
            // The cell is rewritten with the clamped decimal so that it shows what is actually
            // stored. Mono raises CellValueChanged again even for an equal text, so an equal text
            // is not written back.
            if ((string)cell.Value != val.ToString())
                cell.Value = val.ToString();
            // The stored form is two uppercase hex digits, matching the hex parse in
            // updateDataGridTextCellNumber when the value is read back.
            PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = val.ToString("X2");
            if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
            {
                // The comparison uses the stored hex, not the cell text, so "031" typed over a
                // copy of "1F" counts as unchanged.
                if (PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[tlvIndex].ToUpper())
                {
                    //this is NOT UPDATED cell/tlv field
                    PRiMAtoolHelpers.tlv[tlvIndex].valChangedDB = false;
                    cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor((rowIndex % 2) == 0, false);
                }
                else
                {
                    //this is UPDATED cell/tlv field
                    PRiMAtoolHelpers.tlv[tlvIndex].valChangedDB = true;
                    cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                }
            }
        }

        private void updateTlvFromGridViewComboBoxCell(DataGridViewComboBoxCell cell, int tlvIndex, int rowIndex)
        {
            // Stores the position of the selected item as two hex digits; for example, the third
            // item becomes "02". This is the reverse of the Items[val] lookup in
            // updateDataGridComboCell.
            if (PRiMAtoolHelpers.primaToolProperties.DataValidation)
                notifyUnsavedChanges(true);
            PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = (cell.Items.IndexOf(cell.Value)).ToString("X2").ToUpper();
            if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
            {
                // Same change tracking as the text cells: a case-insensitive match clears the flag
                // and restores the stripe.
                if (PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[tlvIndex].ToUpper())
                {
                    //this is NOT UPDATED cell/tlv field
                    PRiMAtoolHelpers.tlv[tlvIndex].valChangedDB = false;
                    cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor((rowIndex % 2) == 0, false);
                }
                else
                {
                    //this is UPDATED cell/tlv field
                    PRiMAtoolHelpers.tlv[tlvIndex].valChangedDB = true;
                    cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                }
            }
        }

        private void updateTlvFromGridViewCheckBoxCell(DataGridViewCheckBoxCell cell, int tlvIndex, int rowIndex, int bitIndex)
        {
            // Sets or clears one bit of the stored byte and keeps the other seven. For example,
            // with "05" stored and bitIndex 1 checked, the result is "07". The colour compares
            // only this bit with the copy's bit, so a box is highlighted when it differs from the
            // loaded state.
            if (PRiMAtoolHelpers.primaToolProperties.DataValidation)
                notifyUnsavedChanges(true);
            //this could be BITMASK or flag represented with one bit
            byte[] bitMasks = new byte[8] {0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80}; // use to mask ON bit if checkbox is ON
            // The checkbox value is unboxed as bool, so the cell must hold a boolean when this
            // runs.
            if ((bool)cell.Value == true)
            {
                byte val = 0;
                // An unparsable stored value is treated as 0 before the bit is applied.
                byte.TryParse(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val);
                // bitIndex is used as an index into bitMasks, so it must be 0..7.
                val |= bitMasks[bitIndex];
                PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = val.ToString("X2");
                if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                {
                    // val is reused to hold the copy's bit. A clear bit in the copy means checking
                    // this box is a change, so the highlight is used.
                    byte.TryParse(PRiMAtoolHelpers.tlvcopy[tlvIndex], NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val);
                    val &= bitMasks[bitIndex];
                    if (val == 0)
                    {
                        cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                    }
                    else
                    {
                        cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor((rowIndex % 2) == 0, false);
                    }
                }
            }
            else
            {
                byte val = 0;
                byte.TryParse(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val);
                // ~ on a byte yields an int; the cast keeps the low eight bits, so bit 1 becomes
                // the mask 0xFD.
                val &= (byte) (~bitMasks[bitIndex]);
                PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = val.ToString("X2");
                if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                {
                    byte.TryParse(PRiMAtoolHelpers.tlvcopy[tlvIndex], NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val);
                    val &= bitMasks[bitIndex];
                    // Here a set bit in the copy means clearing the box is a change.
                    if (val != 0)
                    {
                        cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                    }
                    else
                    {
                        cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor((rowIndex % 2) == 0, false);
                    }
                }
            }
            // valChangedDB is judged on the whole byte. A box can return to its stripe while
            // another bit of the same byte keeps the TLV flagged.
            if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
            {
                if (PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[tlvIndex].ToUpper())
                {
                    //this is NOT UPDATED cell/tlv field
                    PRiMAtoolHelpers.tlv[tlvIndex].valChangedDB = false;
                }
                else
                {
                    //this is UPDATED cell/tlv field
                    PRiMAtoolHelpers.tlv[tlvIndex].valChangedDB = true;
                }
            }
        }

        //HERE is the code that change properties of DataGridViewTextBoxCell - POINTER since it is not value
        private void smsControlGridView_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // rowIndex is the 1-based row number used for striping; e.RowIndex selects the enum
            // name by position.
            int rowIndex = e.RowIndex+1;
            if (e.ColumnIndex == smsControlGridView.Columns.IndexOf(columnSmsCtrlCommand))
            {
                int index = -1;
                // get my cell
                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell) smsControlGridView[e.ColumnIndex, e.RowIndex];
                // The cell carries the column's tooltip so the hint appears on the cell being
                // edited.
                cell.ToolTipText = smsControlGridView.Columns[e.ColumnIndex].ToolTipText;
                // Rows beyond the enum list, such as a new-row placeholder, find no TLV and are
                // not stored.
                if (e.RowIndex < PRiMAtoolHelpers.smsCommandEnumList.Count)
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.smsCommandEnumList[e.RowIndex], PRiMAtoolHelpers.tlv);
                }
                if (index >= 0)
                {
                    updateTlvFromGridViewTextCell(cell, index, rowIndex);
                }
            }
        }

        private void homeControlGridView_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex + 1;
            // Only the twelve button combo columns reach this branch. Each one builds the TLV name
            // from an enum prefix plus the 1-based row number.
            if ((e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF2Function))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF3Function))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF5Function))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF6Function))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF2Icon))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF3Icon))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF5Icon))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF6Icon))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF2Out))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF3Out))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF5Out))
                || (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF6Out)))
            {
                int index = -1;
                if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF2Function))
                {
                    // For example, an edit in row 0 of the F2 Function column looks up
                    // homeControlButtonFunctionEnum[0] + "1".
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonFunctionEnum[0] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF3Function))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonFunctionEnum[1] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF5Function))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonFunctionEnum[2] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF6Function))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonFunctionEnum[3] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF2Icon))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonIconEnum[0] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF3Icon))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonIconEnum[1] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF5Icon))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonIconEnum[2] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF6Icon))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonIconEnum[3] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF2Out))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonOutputEnum[0] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF3Out))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonOutputEnum[1] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF5Out))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonOutputEnum[2] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnF6Out))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.homeControlButtonOutputEnum[3] +
                                            rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                }
                // The cell is cast as a combo cell; every column accepted by this branch is one of
                // the combo columns.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) homeControlGridView[e.ColumnIndex, e.RowIndex];
                if (index >= 0)
                {
                    updateTlvFromGridViewComboBoxCell(cell, index, rowIndex);
                }
            }
            else if (e.ColumnIndex == homeControlGridView.Columns.IndexOf(columnTitle))
            {
                int index = 0;
                // get my cell
                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell) homeControlGridView[e.ColumnIndex, e.RowIndex];
                cell.ToolTipText = homeControlGridView.Columns[e.ColumnIndex].ToolTipText;
                // The title of row 0 is stored in "NAME_OF_MENU_CTRL_1", row 1 in
                // "NAME_OF_MENU_CTRL_2", and so on.
                index = PRiMAtoolHelpers.findTLVbyName("NAME_OF_MENU_CTRL_" + rowIndex.ToString(), PRiMAtoolHelpers.tlv);
                if (index >= 0)
                {
                    updateTlvFromGridViewTextCell(cell, index, rowIndex);
                }
            }
            // This runs for every column change, including columns matched by neither branch. Any
            // exception it throws is discarded, so the value already stored above stands.
            try
            {
                prepareHomeControlButtonConfig(rowIndex, e.ColumnIndex);
            }
            catch
            {
            }
        }

        private void remoteCtrlRightsGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the editRights button reacts. Row n maps to remoteControlRightsEnumList[n], and
            // header clicks with row -1 are skipped.
            if (e.ColumnIndex == remoteCtrlRightsGridView.Columns.IndexOf(editRights))
            {
                EditRemoteCtrlRights frm;
                int index = -1;
                if ((e.RowIndex < PRiMAtoolHelpers.remoteControlRightsEnumList.Count)
                    && (e.RowIndex > -1))
                {
                    index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.remoteControlRightsEnumList[e.RowIndex],
                                                        PRiMAtoolHelpers.tlv);
                }
                if (index >= 0)
                {
                    // The phone index is read from the same row's PhoneIndex cell text and passed
                    // to the dialog.
                    string phIdx = remoteCtrlRightsGridView.Rows[e.RowIndex].Cells[remoteCtrlRightsGridView.Columns.IndexOf(PhoneIndex)].Value.ToString();
                    frm = new EditRemoteCtrlRights(index, phIdx);
                    // The snapshot must be taken before ShowDialog so that notifyUnsavedChangesOf
                    // can compare it against what the dialog left in the TLV list.
                    string[] before = tlvValues();
                    frm.ShowDialog();
                    notifyUnsavedChangesOf(before);
                    // The description is rebuilt from tlv[index] after the dialog closes, showing
                    // the edited rights.
                    updateRemoteControlRightsColumn(remoteCtrlRightsGridView, RightsDescr, PRiMAtoolHelpers.tlv[index],
                                                    PRiMAtoolHelpers.remoteControlRightsEnumList);
                }
            }
        }

        /// <summary>
        /// Opens the CID wizard for the violation or restore message of one row. Both the View and
        /// Edit columns of a pair open it. The three TLV names carry the 1-based row, for example
        /// "USER_DEFINED_ACTION_CID_CODE_RESTORE_1" for row 0 of the restore pair.
        /// </summary>
        private void customMsgGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string cidCodeName = string.Empty;
            string cidZonename = string.Empty;
            string cidPartName = string.Empty;
            int rowIndex = e.RowIndex + 1;

            if ( e.ColumnIndex == customMsgGridView.Columns.IndexOf(cidViolationEdit) ||
                 e.ColumnIndex == customMsgGridView.Columns.IndexOf(cidViolationView) ||
                 e.ColumnIndex == customMsgGridView.Columns.IndexOf(cidRestoreEdit) ||
                 e.ColumnIndex == customMsgGridView.Columns.IndexOf(cidRestoreView) )
            {
                // The violation pair uses the plain name prefixes; the restore pair inserts
                // "RESTORE_" before the row number.
                if (e.ColumnIndex == customMsgGridView.Columns.IndexOf(cidViolationEdit) || e.ColumnIndex == customMsgGridView.Columns.IndexOf(cidViolationView))
                {
                    cidCodeName = "USER_DEFINED_ACTION_CID_CODE_" + rowIndex;
                    cidPartName = "USER_DEFINED_ACTION_CID_PART_" + rowIndex;
                    cidZonename = "USER_DEFINED_ACTION_CID_ZONE_" + rowIndex;
                }
                else
                {
                    cidCodeName = "USER_DEFINED_ACTION_CID_CODE_RESTORE_" + rowIndex;
                    cidPartName = "USER_DEFINED_ACTION_CID_PART_RESTORE_" + rowIndex;
                    cidZonename = "USER_DEFINED_ACTION_CID_ZONE_RESTORE_" + rowIndex;
                }

                CID_wizard frm = new CID_wizard(cidCodeName, cidPartName, cidZonename);
                string[] before = tlvValues();
                // Only an OK result raises the unsaved-changes check and refreshes the preview;
                // Cancel leaves the grid as it was.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    notifyUnsavedChangesOf(before);
                    // When the code TLV name is not found, a fresh empty TLV is passed on in its
                    // place.
                    PRiMAtoolHelpers.TLV cidCode = new PRiMAtoolHelpers.TLV();
                    int index = PRiMAtoolHelpers.findTLVbyName(cidCodeName, PRiMAtoolHelpers.tlv);
                    if (index >= 0)
                    {
                        cidCode = PRiMAtoolHelpers.tlv[index];
                    }
                    if (e.ColumnIndex == customMsgGridView.Columns.IndexOf(cidViolationEdit) || e.ColumnIndex == customMsgGridView.Columns.IndexOf(cidViolationView))
                    {
                        // The refresh receives the prefixes without the row number, the preview
                        // text built from the three CID parts, and whether any of the three
                        // differs from its loaded value.
                        updateDataGridCustomCIDCell(customMsgGridView, cidViolationView, cidCode,
                                    "USER_DEFINED_ACTION_CID_CODE_", buildCIDstringPreview(cidCode, "USER_DEFINED_ACTION_CID_CODE_",
                                    "USER_DEFINED_ACTION_CID_PART_", "USER_DEFINED_ACTION_CID_ZONE_"), 
                                    PRiMAtoolHelpers.isCustomCidChanged(cidCodeName, cidPartName, cidZonename));
                    }
                    else
                    {
                        updateDataGridCustomCIDCell(customMsgGridView, cidRestoreView, cidCode,
                                    "USER_DEFINED_ACTION_CID_CODE_RESTORE_", buildCIDstringPreview(cidCode, "USER_DEFINED_ACTION_CID_CODE_RESTORE_",
                                      "USER_DEFINED_ACTION_CID_PART_RESTORE_", "USER_DEFINED_ACTION_CID_ZONE_RESTORE_"), 
                                      PRiMAtoolHelpers.isCustomCidChanged(cidCodeName, cidPartName, cidZonename));
                    }
                }
            }
        }

        private void customMsgGridView_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Text edits in either custom SMS column are stored in the TLV at the same row
            // position in the violation or restore enum list.
            int rowIndex = e.RowIndex + 1;
            if ((e.ColumnIndex == customMsgGridView.Columns.IndexOf(smsViolation))
                || (e.ColumnIndex == customMsgGridView.Columns.IndexOf(smsRestore)))
            {
                int index = -1;
                // get my cell
                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell) customMsgGridView[e.ColumnIndex, e.RowIndex];
                cell.ToolTipText = customMsgGridView.Columns[e.ColumnIndex].ToolTipText;
                // The row bound is checked against the violation list for both columns, and header
                // rows with index -1 are skipped.
                if ((e.RowIndex < PRiMAtoolHelpers.customSmsTextViolationEnumList.Count) &&
                    (e.RowIndex > -1))
                {
                    if (e.ColumnIndex == customMsgGridView.Columns.IndexOf(smsViolation))
                    {
                        index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.customSmsTextViolationEnumList[e.RowIndex],
                                                                PRiMAtoolHelpers.tlv);
                    }
                    else if (e.ColumnIndex == customMsgGridView.Columns.IndexOf(smsRestore))
                    {
                        index = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.customSmsTextRestoreEnumList[e.RowIndex],
                                                                PRiMAtoolHelpers.tlv); 
                    }
                }
                if (index >= 0)
                {
                    // Stored through the common text path, which handles the null-to-empty rule
                    // and change tracking.
                    updateTlvFromGridViewTextCell(cell, index, rowIndex);
                }
            }
        }
    }
}
