/*
 * Copies what the user has entered in the grids and form controls back into the shared
 * PRiMAtoolHelpers.tlv table. Each entry's fieldvalue is written as text, mostly as uppercase hex.
 * scanForms first stores the customer fields in deviceProperties. It then walks every tlv entry
 * once and chooses a source by the entry's tEnum prefix: a row of the zones, outputs, home
 * control, numbers or SMS control grid, or a named control on the form found through the entry's
 * tField number. Entries that match no source keep the value they already had. In advanced mode
 * each new value is compared with the one held before the scan, and any difference is logged.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CheckComboBoxControl;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        /// <summary>
        /// Each grid branch indexes Rows[row - 1] directly, so the grids must already hold a row
        /// for every row number the tlv names yield when this runs.
        /// </summary>
        private void scanForms()
        {
            // Set only in advanced mode. Outside it, the flag stays false and the closing OK
            // message is logged after every scan.
            bool scanMismatch = false;
            // The customer fields go straight into deviceProperties and do not pass through the
            // tlv table.
            PRiMAtoolHelpers.deviceProperties.customerName = auxCustomerName.Text;
            PRiMAtoolHelpers.deviceProperties.customerAddress = auxCustomerAddress.Text;
            PRiMAtoolHelpers.deviceProperties.customerNotes = auxCustomerNotes.Text;

            // One pass over the whole table; within each of the two if chains below, an entry is
            // handled by at most one branch.
            for(int m=0; m<PRiMAtoolHelpers.tlv.Length; m++)
            {
                // Saved so the advanced mode check at the end of the loop can tell whether this
                // entry's text changed.
                string valueBeforeScan = PRiMAtoolHelpers.tlv[m].fieldvalue;

                // The first chain covers zone, output and home control grid entries, tested in
                // order; the first prefix that matches wins.
                if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "ZONE_NAME_Z"))
                {
                    // extractTlvRowIndex turns the entry's name into a row number counted from 1,
                    // using the given list.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.zoneNameEnumList);
                    
                    // A row number of zero or less skips the entry, which then keeps its earlier
                    // value.
                    if(row > 0)
                    {
                        // Grid rows count from 0, so row 1 is Rows[0]; the column is found through
                        // the zoneName column object, so it is read correctly wherever that column
                        // sits.
                        DataGridViewTextBoxCell cell = zonesGridView.Rows[row - 1].Cells[zonesGridView.Columns.IndexOf(zoneName)] as DataGridViewTextBoxCell;
                        // An empty cell is stored as an empty string rather than null.
                        PRiMAtoolHelpers.tlv[m].fieldvalue = ((string)cell.Value != null) ? ((string)cell.Value) : (string.Empty);
                    }
		}
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "LINE_TERMINATION_Z"))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.zoneEolEnumList);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)zonesGridView.Rows[row - 1].Cells[zonesGridView.Columns.IndexOf(zoneEOL)];
                        // The stored value is the position of the chosen item in the cell's item
                        // list as two hex digits: index 3 becomes "03" and index 10 becomes "0A".
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
		}
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "ZONE_FUNCTION_Z"))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.zoneFunctionEnumList);
                    
                    if(row > 0)
                    {
                        // Same item-index encoding as the line termination column, read from the
                        // zone function column.
                        DataGridViewComboBoxCell cell = zonesGridView.Rows[row - 1].Cells[zonesGridView.Columns.IndexOf(zoneFunction)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
		}
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "ZONE_ATTRIBUTES_Z"))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.zoneAttribEnumList);
                    
                    if(row > 0)
                    {
                        // Packs eight check box columns into one byte. Column zoneAttribBit0 + i
                        // holds bit i, so the eight columns must sit next to each other in bit
                        // order.
                        int checkedBits = 0;
		        byte bitmask = 0x01;
                        
                        for(int i=0; i<8; i++)
		        {
			        DataGridViewCheckBoxCell cell = zonesGridView.Rows[row - 1].Cells[zonesGridView.Columns.IndexOf(zoneAttribBit0) + i] as DataGridViewCheckBoxCell;
			        if((bool)cell.Value == true)
			        {
				        // With boxes 0 and 2 checked the sum is 1 + 4 = 5, stored as "05"; all
				        // eight checked gives 255, stored as "FF".
				        checkedBits += bitmask;
			        }
                        
			        bitmask <<= 1;
		        }
                        PRiMAtoolHelpers.tlv[m].fieldvalue = checkedBits.ToString("X2");
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "WL_SENSITIVITY_Z"))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.zoneWirelessSensitivEnumList);
                    
                    if(row > 0)
                    {
                        // Wireless sensitivity uses the same item-index encoding, from its own
                        // column of the zones grid.
                        DataGridViewComboBoxCell cell = zonesGridView.Rows[row - 1].Cells[zonesGridView.Columns.IndexOf(zoneWirelessSensit)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
		}
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "OUTPUT_FUNCTION_OUT"))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.outputFunctionEnumList);
                    
                    if(row > 0)
                    {
                        // Output entries read the outputs grid; the row number picks the output's
                        // row just as it picks a zone row above.
                        DataGridViewComboBoxCell cell = outputsGridView.Rows[row - 1].Cells[outputsGridView.Columns.IndexOf(outputFunction)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
		}
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "OUTPUT_CUTOFF_TIMER_OUT"))
                {
                    // The cutoff timer is typed as free text, so it is parsed and forced into one
                    // byte below.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.outputCutoffTimerEnumList);

                    if(row > 0)
                    {
                        int checkVal = 0;
                        DataGridViewTextBoxCell cell = outputsGridView.Rows[row - 1].Cells[outputsGridView.Columns.IndexOf(outputCutOffTimer)] as DataGridViewTextBoxCell; 
                        // A failed parse, such as empty or non-numeric text, leaves checkVal at 0.
                        int.TryParse((string)cell.Value, out checkVal);

                        // Clamped to the range of one byte: "300" becomes 255 and "-4" becomes 0.
                        if(checkVal < 0)
                        {
                            checkVal = 0;
                        }
                        if(checkVal > 255)
                        {
                            checkVal = 255;
                        }

                        // The clamped number is written back so the grid shows what will be
                        // stored; "300" is shown as "255" and stored as "FF".
                        cell.Value = checkVal.ToString();
                        PRiMAtoolHelpers.tlv[m].fieldvalue = checkVal.ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "OUTPUT_DELAY_OUT"))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.outputDelayEnumList);
                    
                    if(row > 0)
                    {
                        int checkVal = 0;
                        DataGridViewTextBoxCell cell = outputsGridView.Rows[row - 1].Cells[outputsGridView.Columns.IndexOf(outputDelay)] as DataGridViewTextBoxCell; 
                        // Same parse, clamp and write-back as the cutoff timer: "abc" is shown as
                        // "0" and stored as "00".
                        int.TryParse((string)cell.Value, out checkVal);

                        if(checkVal < 0)
                        {
                            checkVal = 0;
                        }
                        if(checkVal > 255)
                        {
                            checkVal = 255;
                        }

                        cell.Value = checkVal.ToString();
                        PRiMAtoolHelpers.tlv[m].fieldvalue = checkVal.ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "NAME_OF_OUT_"))
                {
                    // Output names are stored as plain text, not hex.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.outputNameEnumList);

                    if(row > 0)
                    {
		        DataGridViewTextBoxCell cell = outputsGridView.Rows[row - 1].Cells[outputsGridView.Columns.IndexOf(outputFriendlyName)] as DataGridViewTextBoxCell;
			PRiMAtoolHelpers.tlv[m].fieldvalue = (((string)cell.Value != null) ? ((string)cell.Value) : (string.Empty));
                    }
		}
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "OUTPUT_ATTRIBUTES_OUT"))
                {
                    // Output attributes are packed into one byte like the zone attributes,
                    // starting at the outputAttribBit0 column.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.outputAttribsEnumList);
                    
                    if(row > 0)
                    {
                        int checkedBits = 0;
		        byte bitmask = 0x01;
                        
                        for(int i=0; i<8; i++)
		        {
			        // Bit i comes from column outputAttribBit0 + i of the output's row.
			        DataGridViewCheckBoxCell cell = outputsGridView.Rows[row - 1].Cells[outputsGridView.Columns.IndexOf(outputAttribBit0) + i] as DataGridViewCheckBoxCell;
			        if((bool)cell.Value == true)
			        {
				        checkedBits += bitmask;
			        }
                        
			        bitmask <<= 1;
		        }
                        
                        PRiMAtoolHelpers.tlv[m].fieldvalue = checkedBits.ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "NAME_OF_MENU_CTRL_"))
                {
                    // Here the prefix string itself, not a list, is passed to extractTlvRowIndex
                    // to get the row number.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, "NAME_OF_MENU_CTRL_");
                    
                    if(row > 0)
                    {
		        DataGridViewTextBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnTitle)] as DataGridViewTextBoxCell;
			PRiMAtoolHelpers.tlv[m].fieldvalue = ((string)cell.Value != null) ? ((string)cell.Value) : (string.Empty);
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[0]))
                {
                    // The four entries of homeControlButtonFunctionEnum map in order to the F2,
                    // F3, F5 and F6 function columns of the same grid row.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[0]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF2Function)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[1]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[1]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF3Function)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[2]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[2]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF5Function)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[3]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonFunctionEnum[3]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF6Function)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[0]))
                {
                    // The icon prefixes follow the same order, mapping to the F2, F3, F5 and F6
                    // icon columns.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[0]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF2Icon)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[1]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[1]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF3Icon)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[2]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[2]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF5Icon)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[3]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonIconEnum[3]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF6Icon)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[0]))
                {
                    // The output prefixes map to the F2, F3, F5 and F6 output columns; each stores
                    // the chosen item's index as two hex digits.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[0]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF2Out)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[1]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[1]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF3Out)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[2]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[2]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF5Out)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[3]))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.homeControlButtonOutputEnum[3]);
                    
                    if(row > 0)
                    {
                        DataGridViewComboBoxCell cell = homeControlGridView.Rows[row - 1].Cells[homeControlGridView.Columns.IndexOf(columnF6Out)] as DataGridViewComboBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = cell.Items.IndexOf(cell.Value).ToString("X2").ToUpper();
                    }
                }

                // A new if chain starts here, so entries already handled above are tested again.
                // Telephone and SMS entries are read from the numbers and SMS control grids, and
                // the last branch uses isTlvHandledAsGridView to decide whether an entry is read
                // from a named form control instead.
                if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "TELEPHONE_NUMBER_"))
                {
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.phoneNumberEnumList);

                    if(row > 0)
                    {
                        // Telephone numbers are stored as typed, with an empty cell giving an
                        // empty string.
                        DataGridViewTextBoxCell cell = numbersGridView.Rows[row - 1].Cells[numbersGridView.Columns.IndexOf(TelNumber)] as DataGridViewTextBoxCell;
                        PRiMAtoolHelpers.tlv[m].fieldvalue = ((string)cell.Value != null) ? ((string)cell.Value) : (string.Empty);
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "SMS_EVENT_GROUPS_FOR_TELEPHONE_"))
                {
                    // SMS event groups are packed into one byte from eight check box columns.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.smsEventsEnumList);
                    
                    if(row > 0)
                    {
		        int checkedBits = 0;
		        byte bitmask = 0x01;

		        for(int i=0; i<8; i++)
		        {
			        // Bit i comes from column SMS_0 + i; with groups 1 and 7 checked the byte is 2
			        // + 128 = 130, stored as "82".
			        DataGridViewCheckBoxCell cell = numbersGridView.Rows[row - 1].Cells[numbersGridView.Columns.IndexOf(SMS_0) + i] as DataGridViewCheckBoxCell;
			        if((bool)cell.Value == true)
			        {
				        checkedBits += bitmask;
			        }
                        
			        bitmask <<= 1;
		        }
                        
                        PRiMAtoolHelpers.tlv[m].fieldvalue = checkedBits.ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "VOICE_EVENT_GROUPS_FOR_TELEPHONE_"))
                {
                    // Voice event groups use the same packing, from the VOICE_0 columns of the
                    // same row.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.voiceEventsEnumList);
                    
                    if(row > 0)
                    {
		        int checkedBits = 0;
		        byte bitmask = 0x01;

		        for(int i=0; i<8; i++)
		        {
			        DataGridViewCheckBoxCell cell = numbersGridView.Rows[row - 1].Cells[numbersGridView.Columns.IndexOf(VOICE_0) + i] as DataGridViewCheckBoxCell;
			        if((bool)cell.Value == true)
			        {
				        checkedBits += bitmask;
			        }
                        
			        bitmask <<= 1;
		        }
                        
                        PRiMAtoolHelpers.tlv[m].fieldvalue = checkedBits.ToString("X2").ToUpper();
                    }
                }
                else if(PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[m].tEnum, "SMS_COMMAND_"))
                {
                    // SMS command texts come from the SMS control grid and are stored as plain
                    // text.
                    int row = PRiMAtoolHelpers.extractTlvRowIndex(PRiMAtoolHelpers.tlv[m].tEnum, PRiMAtoolHelpers.smsCommandEnumList);
                    
                    if(row > 0)
                    {
		        DataGridViewTextBoxCell cell = smsControlGridView.Rows[row - 1].Cells[smsControlGridView.Columns.IndexOf(columnSmsCtrlCommand)] as DataGridViewTextBoxCell;
			PRiMAtoolHelpers.tlv[m].fieldvalue = (((string)cell.Value != null) ? ((string)cell.Value) : (string.Empty));
                    }
                }
                else if(!isTlvHandledAsGridView(PRiMAtoolHelpers.tlv[m].tEnum))
                {
                    // Only entries of the main and scheduler forms are read from named controls;
                    // entries of any other form keep their values.
                    if(PRiMAtoolHelpers.tlv[m].primatoolform == PRiMAtoolForm.MAIN || PRiMAtoolHelpers.tlv[m].primatoolform == PRiMAtoolForm.SCHEDULERS)
                    {

		        if(PRiMAtoolHelpers.tlv[m].fieldtype == TlvDataType.LIST)
		        {
			        // Each control is found by name: a type prefix plus tField as three digits, so
			        // a LIST entry with tField 7 looks up comboBox_007.
			        string id = "comboBox_" + PRiMAtoolHelpers.tlv[m].tField.ToString("D3");
                    
                            // Controls.Find with true also searches nested child controls;
                            // FirstOrDefault gives null when no control has the name, which leads
                            // to the error log below.
                            ComboBox control = (ComboBox)((Controls.Find(id, true).FirstOrDefault()));
                            if(control != null)
                            {
                                // FindString returns the index of the first item whose text starts
                                // with the typed text, or -1, so typed text becomes a selection.
                                control.SelectedIndex = control.FindString(control.Text);
                                // No item matched the text. The text is then read as a number,
                                // with 0 if it does not parse or is negative, and capped at the last
                                // item index.
                                if(control.SelectedIndex == -1)
				{
                                    int val = 0;
                                    int.TryParse(control.Text, out val);
                                    if(val < 0)
                                    {
                                        val = 0;
                                    }
					// With five items and the text "7" matching none, val becomes 7 and is capped
					// at 4, stored as "04".
					if(val >= control.Items.Count)
					{
						val = control.Items.Count - 1;
					}
                                    control.SelectedIndex = val;
				}
                                // As in the grids, the stored value is the selected item's index
                                // as two hex digits.
                                PRiMAtoolHelpers.tlv[m].fieldvalue = control.SelectedIndex.ToString("X2").ToUpper();
                            }
                            else
                            {
                                // When the control is missing, the error is logged and the entry
                                // keeps its earlier value.
                                Log(LogMsgType.Error, "Failed to locate control " + id + "\n");
                            }
		        }
		        else if(PRiMAtoolHelpers.tlv[m].fieldtype == TlvDataType.NUMBER)
		        {
			        string id = "numericUpDown_" + PRiMAtoolHelpers.tlv[m].tField.ToString("D3");
                    
                            NumericUpDown control = (NumericUpDown)((Controls.Find(id, true).FirstOrDefault()));
                            if(control != null)
                            {
                                // The decimal value is cut to an int and written with at least two
                                // hex digits: 10 becomes "0A" and 300 becomes "12C".
                                PRiMAtoolHelpers.tlv[m].fieldvalue = ((int)control.Value).ToString("X2");
                            }
                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + id + "\n");
                            }
		        }
		        else if(PRiMAtoolHelpers.tlv[m].fieldtype == TlvDataType.STRING)
		        {
			        string id = "textBox_" + PRiMAtoolHelpers.tlv[m].tField.ToString("D3");
                    
                            MaskedTextBox control = (MaskedTextBox)((Controls.Find(id, true).FirstOrDefault()));
                            if(control != null)
                            {
                                // The box's text is stored as it stands, with no hex encoding.
                                PRiMAtoolHelpers.tlv[m].fieldvalue = control.Text;
                            }
                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + id + "\n");
                            }
		        }
		        else if(PRiMAtoolHelpers.tlv[m].fieldtype == TlvDataType.ARRAY && PRiMAtoolHelpers.tlv[m].primatoolform == PRiMAtoolForm.SCHEDULERS)
                        {
			        // Only scheduler ARRAY entries are read as times, packed with the hour in the
			        // high byte and the minute in the low byte.
			        string id = "dateTime_" + PRiMAtoolHelpers.tlv[m].tField.ToString("D3");
                    
                            DateTimePicker dt = (DateTimePicker)((Controls.Find(id, true).FirstOrDefault()));
                            if(dt != null)
                            {
				    int hour = 0, minute = 0;
        
				    // An unchecked picker means no time is set, and is encoded with both bytes at
				    // 0xFF.
				    if(dt.Checked)
				    {
					    hour = dt.Value.Hour;
					    minute = dt.Value.Minute;
				    }
				    else
				    {
					    hour = minute = 0xFF;
				    }
        
				    // 13:05 gives 13 * 256 + 5 = 3333, stored as "0D05"; an unchecked picker gives
				    // 0xFF * 256 + 0xFF, stored as "FFFF".
				    PRiMAtoolHelpers.tlv[m].fieldvalue = ((hour * 256) + minute).ToString("X4").ToUpper();
                            }
                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + id + "\n");
                            }
		        }
		        else if(PRiMAtoolHelpers.tlv[m].fieldtype == TlvDataType.BITMASK)
		        {
			        // Same one-byte packing as the grid bitmasks, from eight boxes named checkBox_
			        // plus tField plus the bit number, such as checkBox_012_3 for bit 3 of tField
			        // 12.
			        int checkedBits = 0;
			        byte bitmask = 0x01;
        
			        for(int i=0; i<8; i++)
			        {
				        string id = "checkBox_" + PRiMAtoolHelpers.tlv[m].tField.ToString("D3") + "_" + i.ToString();
                    
                                CheckBox control = (CheckBox)((Controls.Find(id, true).FirstOrDefault()));
					if(control != null)
					{
						if (control.Checked == true)
						{
							checkedBits += bitmask;
						}
					}
                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + id + "\n");
                            }
				        // A missing box still takes its bit's place.
				        bitmask <<= 1;
			        }
			        // X2 already writes uppercase hex letters, so 171 is stored as "AB".
			        PRiMAtoolHelpers.tlv[m].fieldvalue = checkedBits.ToString("X2");
		        }
		        else if(PRiMAtoolHelpers.tlv[m].fieldtype == TlvDataType.BITMASK32)
		        {
			        // Each item of the checked combo box sets one bit of a 32-bit value, matched
			        // to the item's position in the list.
			        string id = "bitmask32_" + PRiMAtoolHelpers.tlv[m].tField.ToString("D3");
				CheckedComboBox control = (CheckedComboBox)((Controls.Find(id, true).FirstOrDefault()));
				if(control != null)
				{
					uint val = 0;
					for(int i=0; i<control.Items.Count; i++)
					{
						if(control.GetItemCheckState(i) == CheckState.Checked)
						{
							// With items 0 and 3 checked, val is 1 | 8 = 9.
							val |= (uint)(1 << i);
						}
						
					}
					// BitConverter gives the bytes in machine order, low byte first on
					// little-endian machines. Reversing them puts the high byte first, so 9
					// becomes 00-00-00-09 and, with the dashes removed, "00000009".
					byte[] bytes = BitConverter.GetBytes(val);
					Array.Reverse(bytes);
					PRiMAtoolHelpers.tlv[m].fieldvalue = BitConverter.ToString(bytes).Replace("-", "").ToUpper();
				}
				else
				{
                                Log(LogMsgType.Error, "Failed to locate control " + id + "\n");
				}
		        }
		        else if(PRiMAtoolHelpers.tlv[m].fieldtype == TlvDataType.BITMASK64)
		        {
			        string id = "bitmask64_" + PRiMAtoolHelpers.tlv[m].tField.ToString("D3");
				// The control is found by the bitmask64_ prefix plus tField as three digits.
				BitmaskCtrl.BitmaskCtrl control = (BitmaskCtrl.BitmaskCtrl)((Controls.Find(id, true).FirstOrDefault()));
				if(control != null)
				{
					// Same reversal as the 32-bit case: the text holds the Value's bytes with the
					// high byte first, two hex digits per byte.
					byte[] bytes = BitConverter.GetBytes(control.Value);
					Array.Reverse(bytes);
					PRiMAtoolHelpers.tlv[m].fieldvalue = BitConverter.ToString(bytes).Replace("-", "");

				}
				else
				{
                                	Log(LogMsgType.Error, "Failed to locate control " + id + "\n");
				}
		        }
                   }
                }
                // The comparison is exact and case-sensitive, so a stored "0a" against a scanned
                // "0A" counts as a mismatch.
                if(PRiMAtool.Properties.Settings.Default.PRiMAtoolAdvancedMode && valueBeforeScan != PRiMAtoolHelpers.tlv[m].fieldvalue)
                {
                    scanMismatch = true;
                    // Each changed entry is logged with its tField, its new value (CUR) and its
                    // value before the scan (MEM).
                    Log(LogMsgType.Error, "TLV scan mismatch T=" + PRiMAtoolHelpers.tlv[m].tField.ToString() + "\n CUR=>" + PRiMAtoolHelpers.tlv[m].fieldvalue + "<\n MEM=>" + valueBeforeScan + "<\n");
                }
            }

            // Reached with the flag false when no entry differed in advanced mode, and after every
            // scan outside it.
            if(scanMismatch == false)
            {
                Log(LogMsgType.Normal, "TLV scan match OK.\n");
            }
        }
    }
}
