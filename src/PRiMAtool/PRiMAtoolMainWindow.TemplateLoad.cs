/*
 * Loads a configuration template XML file and rebuilds the program's shared TLV table and the main
 * window's lists and grids from it. onNewPrimaToolTemplateFile reads several tag lists side by
 * side and builds one TLV per TFIELD element, giving each a data type, a form, a comm status, an
 * action flag and an initial value in hex or text. After that it calls copyTlvArray, then fills
 * combo boxes, helper name lists and grid rows, choosing them by enum-name prefix and by the
 * list-reference tag each TLV names. Grid change events are subscribed only at the end. Any
 * exception during the load shows a message and ends the process.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml;

using System.Net.NetworkInformation;
using Microsoft.Win32;

using System.Globalization;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        /// <summary>
        /// Replaces PRiMAtoolHelpers.tlv and rebuilds every list and grid derived from it, so any
        /// code holding the old array or old rows sees stale data afterwards. It reads
        /// templateVersion.panelType from primaToolProperties and never sets it, so that value has
        /// to be correct before this runs. The only result is the change it makes to shared static
        /// state and to the window's controls.
        /// </summary>
        private void onNewPrimaToolTemplateFile()
        {
            // The path is resolved before the try block, so an exception thrown by
            // getXMLtemplateName does not reach the handler below that shows the message and
            // exits.
            string templateFileLocation = getXMLtemplateName();
            try
            {
                XmlDocument xmlfile = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched
                // while it loads.
                xmlfile.XmlResolver = null;
                // A missing file or malformed XML throws here and goes straight to the catch,
                // which ends the application.
                xmlfile.Load(templateFileLocation);

                // These six lists are used as parallel arrays: entry i of each one is taken to
                // belong to the i-th TFIELD. If a list has fewer elements than the TFIELD list,
                // its indexer returns null at the missing index, reading InnerText then throws,
                // and the load ends in the catch.
                XmlNodeList nodesTFIELD = xmlfile.GetElementsByTagName(XMLTEMPLATE_TAGNAME_TFIELD);
                XmlNodeList nodesTNAME = xmlfile.GetElementsByTagName(XMLTEMPLATE_TAGNAME_TENUM);
                XmlNodeList nodesVALUE = xmlfile.GetElementsByTagName(XMLTEMPLATE_TAGNAME_VFIELD);
                XmlNodeList nodesFIELDTYPE = xmlfile.GetElementsByTagName(XMLTEMPLATE_TAGNAME_FIELDTYPE);
                XmlNodeList nodesFORMNAME = xmlfile.GetElementsByTagName(XMLTEMPLATE_TAGNAME_FORMNAME);
                XmlNodeList nodesLISTREF = xmlfile.GetElementsByTagName(XMLTEMPLATE_TAGNAME_LISTREF);

                // The array length comes only from the TFIELD count. The other tag lists are
                // indexed with the same i and are never checked against it.
                PRiMAtoolHelpers.tlv = new PRiMAtoolHelpers.TLV[nodesTFIELD.Count];   //create the TLV array

                Log(LogMsgType.XMLTEMPLATE, PRiMAtoolHelpers.tlv.Length + " TLV found in Template file.\n");

                for (int i = 0; i < PRiMAtoolHelpers.tlv.Length; i++)
                {
                    PRiMAtoolHelpers.tlv[i] = new PRiMAtoolHelpers.TLV();
                    PRiMAtoolHelpers.tlv[i].actionFlag = TLVActionFlag.TLV_readonly_not_yet_comm;
                    // Convert.ToInt16 throws if the text is not a decimal number or falls outside
                    // -32768..32767, and that aborts the whole load.
                    PRiMAtoolHelpers.tlv[i].tField = Convert.ToInt16(nodesTFIELD[i].InnerText);
                    PRiMAtoolHelpers.tlv[i].tEnum = nodesTNAME[i].InnerText;
                    // Several textual kinds (string, number, hex number, special number, phone
                    // number) all collapse to STRING, so later code cannot tell them apart from
                    // fieldtype alone.
                    switch (nodesFIELDTYPE[i].InnerText)
                    {
                        case TLV_TYPE_BITMASK: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.BITMASK; break;
                        case TLV_TYPE_LIST: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.LIST; break;
                        case TLV_TYPE_BYTEVAL: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.NUMBER; break;
                        case TLV_TYPE_ARRAY: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.ARRAY; break;
                        case TLV_TYPE_BITMASK32: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.BITMASK32; break;
                        case TLV_TYPE_BITMASK64: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.BITMASK64; break;
                        case TLV_TYPE_VALUE32: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.VALUE32; break;
                        case TLV_TYPE_STRING:
                        case TLV_TYPE_NUMBER:
                        case TLV_TYPE_HEX_NUM:
                        case TLV_TYPE_NUMBERSPECIAL:
                        case TLV_TYPE_PHONENO: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.STRING; break;
                        // An unrecognised type name gives UNDEF. The value switch below has no
                        // UNDEF case, so such a TLV gets no fieldvalue from the template.
                        default: PRiMAtoolHelpers.tlv[i].fieldtype = TlvDataType.UNDEF; break;
                    }
                    // Every branch of this switch sets primatoolform, commStatus and actionFlag
                    // together, so these three fields are decided by the form name.
                    switch (nodesFORMNAME[i].InnerText)
                    {
                        // TLVs marked none or internal are flagged TLV_ignored with direct comm
                        // status, and because of that flag the download counter below skips them.
                        case FORMNAME_NONE:
                        case FORMNAME_INTERNAL:
                            PRiMAtoolHelpers.tlv[i].primatoolform = PRiMAtoolForm.NONE;
                            PRiMAtoolHelpers.tlv[i].actionFlag = TLVActionFlag.TLV_ignored;
                            PRiMAtoolHelpers.tlv[i].commStatus = TLVCommStatus.TLV_direct;
                            break;
                        case FORMNAME_MAIN:
                            PRiMAtoolHelpers.tlv[i].primatoolform = PRiMAtoolForm.MAIN;
                            PRiMAtoolHelpers.tlv[i].commStatus = TLVCommStatus.TLV_standard;
                            PRiMAtoolHelpers.tlv[i].actionFlag = TLVActionFlag.TLV_not_yet_comm;
                            break;
                        case FORMNAME_DIRECT:
                        case FORMNAME_MODULES_ASSIGN:
                        case FORMNAME_OUTTRIG:
                        case FORMNAME_WL_HWID:
                        case FORMNAME_KEYFOBS:
                        case FORMNAME_CUSTOMSMS:
                            PRiMAtoolHelpers.tlv[i].primatoolform = PRiMAtoolForm.DIRECT;
                            PRiMAtoolHelpers.tlv[i].commStatus = TLVCommStatus.TLV_standard;
                            PRiMAtoolHelpers.tlv[i].actionFlag = TLVActionFlag.TLV_not_yet_comm;
                            break;
                        case FORMNAME_SCHEDULERS:
                            PRiMAtoolHelpers.tlv[i].primatoolform = PRiMAtoolForm.SCHEDULERS;
                            PRiMAtoolHelpers.tlv[i].commStatus = TLVCommStatus.TLV_standard;
                            PRiMAtoolHelpers.tlv[i].actionFlag = TLVActionFlag.TLV_not_yet_comm;
                            break;
                        // The users-management form keeps its TLVs countable for download (not
                        // ignored) but gives them readonly comm status.
                        case FORMNAME_USERS_MANAGEMENT:
                            PRiMAtoolHelpers.tlv[i].primatoolform = PRiMAtoolForm.USERS_MGMT;
                            PRiMAtoolHelpers.tlv[i].commStatus = TLVCommStatus.TLV_readonly;
                            PRiMAtoolHelpers.tlv[i].actionFlag = TLVActionFlag.TLV_not_yet_comm;
                            break;
                        case FORMNAME_USERS_BACKUP:
                        case FORMNAME_READONLY:
                            PRiMAtoolHelpers.tlv[i].primatoolform = PRiMAtoolForm.READ_ONLY_TLV;
                            PRiMAtoolHelpers.tlv[i].commStatus = TLVCommStatus.TLV_readonly;
                            PRiMAtoolHelpers.tlv[i].actionFlag = TLVActionFlag.TLV_not_yet_comm;
                            break;
                        // Any form name not listed above is treated like the none/internal case:
                        // UNDEF form, ignored, direct comm status.
                        default:
                            PRiMAtoolHelpers.tlv[i].primatoolform = PRiMAtoolForm.UNDEF;
                            PRiMAtoolHelpers.tlv[i].actionFlag = TLVActionFlag.TLV_ignored;
                            PRiMAtoolHelpers.tlv[i].commStatus = TLVCommStatus.TLV_direct;
                            break;
                    }
                    // The value text is turned into the fieldvalue string according to the
                    // fieldtype chosen above, so the type switch has to run before this one.
                    switch (PRiMAtoolHelpers.tlv[i].fieldtype)
                    {
                        case TlvDataType.LIST:
                        case TlvDataType.NUMBER:
                        case TlvDataType.BITMASK:
                            short ShortVal = 0;
                            // The value is parsed as decimal and stored as hex with at least two
                            // digits. For example "10" becomes "0A", "300" becomes "12C" and "-1"
                            // becomes "FFFF". If parsing fails, fieldvalue is not assigned here.
                            if (short.TryParse(nodesVALUE[i].InnerText, out ShortVal))
                            {
                                PRiMAtoolHelpers.tlv[i].fieldvalue = ShortVal.ToString("X2");
                            }
                            break;
                        case TlvDataType.BITMASK32:
                        case TlvDataType.VALUE32:
                            // The buffer is fixed at four bytes, and bytes with no matching entry
                            // in the text stay zero.
                            byte[] valueBytes = new byte[4];
                            String[] byteTexts = nodesVALUE[i].InnerText.Split(',');
                            for (int j = 0; j < byteTexts.Length; j++)
                            {
                                // Each comma-separated part is read as one hex byte once "0x" is
                                // removed. A part that fails to parse leaves 0 in its slot. More
                                // than four parts index past the buffer and throw, which ends the
                                // load in the catch.
                                Byte.TryParse(byteTexts[j].Replace("0x", ""), NumberStyles.HexNumber, null, out valueBytes[j]);
                            }
                            // The reversal makes the first listed byte the least significant.
                            // "0x01,0x02,0x03,0x04" gives {01,02,03,04}, reversed to
                            // {04,03,02,01}, stored as "04030201". A single "0x01" gives
                            // "00000001".
                            Array.Reverse(valueBytes);
                            PRiMAtoolHelpers.tlv[i].fieldvalue = BitConverter.ToString(valueBytes).Replace("-", "");
                            break;
                        case TlvDataType.BITMASK64:
                            byte[] valueBytes64 = new byte[8];
                            String[] byteTexts64 = nodesVALUE[i].InnerText.Split(',');
                            for (int j = 0; j < byteTexts64.Length; j++)
                            {
                                Byte.TryParse(byteTexts64[j].Replace("0x", ""), NumberStyles.HexNumber, null, out valueBytes64[j]);
                            }
                            // Unlike the 32-bit case there is no reversal, so the bytes keep the
                            // order they were listed in. "0x01,0xFF" gives "01FF000000000000".
                            // More than eight parts throw, just as above.
                            PRiMAtoolHelpers.tlv[i].fieldvalue = BitConverter.ToString(valueBytes64).Replace("-", "").ToUpper();
                            break;

                        case TlvDataType.ARRAY:
                            // Only scheduler ARRAY TLVs get a value from the template. ARRAY TLVs
                            // on any other form keep whatever fieldvalue the TLV already had.
                            if (PRiMAtoolHelpers.tlv[i].primatoolform == PRiMAtoolForm.SCHEDULERS)
                            {
                                string arrayVal = nodesVALUE[i].InnerText;
                                int hour = 0, minutes = 0, packedTime = 0;
                                string strHour, strMinutes;
                                // The text is expected as "hour,minutes". With no comma IndexOf
                                // returns -1 and Substring throws, which aborts the load.
                                strHour = arrayVal.Substring(0, arrayVal.IndexOf(","));
                                strMinutes = arrayVal.Substring(arrayVal.IndexOf(",") + 1, arrayVal.Length - arrayVal.IndexOf(",") - 1);
                                strHour = strHour.Replace("0x", "");
                                strMinutes = strMinutes.Replace("0x", "");
                                Int32.TryParse(strHour, NumberStyles.HexNumber, null, out hour);
                                Int32.TryParse(strMinutes, NumberStyles.HexNumber, null, out minutes);
                                // Hour goes in the high byte and minutes in the low byte.
                                // "0x12,0x1E" gives hour 18 and minutes 30, so 18*256+30 = 4638,
                                // stored as "121E".
                                packedTime = hour * 256 + minutes;
                                arrayVal = packedTime.ToString("X4").ToUpper();
                                PRiMAtoolHelpers.tlv[i].fieldvalue = arrayVal;
                            }
                            break;
                        case TlvDataType.STRING:
                            PRiMAtoolHelpers.tlv[i].fieldvalue = nodesVALUE[i].InnerText;
                            break;
                    }
                    // Every TLV keeps its list-reference tag name. The combo-box and helper-list
                    // passes below use it to find the element names that hold each option list.
                    PRiMAtoolHelpers.tlv[i].listreference = nodesLISTREF[i].InnerText;
                    // Only TLVs not flagged ignored are counted. The counter is incremented here
                    // and never reset in this method.
                    if (PRiMAtoolHelpers.tlv[i].actionFlag != TLVActionFlag.TLV_ignored)
                    {
                        PRiMAtoolHelpers.deviceProperties.DownloadTLVCount++;
                    }
                }

                // tlvcopy is sized to match tlv immediately before copyTlvArray is called, after
                // every TLV's fields and value have been set.
                PRiMAtoolHelpers.tlvcopy = new string[PRiMAtoolHelpers.tlv.Length];
                PRiMAtoolHelpers.copyTlvArray();

                for (int i = 0; i < PRiMAtoolHelpers.tlv.Length; i++)
                {
                    if (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.LIST)
                    {
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        // The control name comes from the field number with three digits: tField 7
                        // looks for "comboBox_007" and tField 123 for "comboBox_123".
                        string comboboxName = "comboBox_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3");
                        // The search is recursive through nested containers. A LIST TLV with no
                        // matching combo box is skipped.
                        ComboBox activecombobox = (ComboBox)this.Controls.Find(comboboxName, true).FirstOrDefault();
                        if (activecombobox != null)
                        {
                            // Existing items are cleared first, so a second template load replaces
                            // the choices instead of adding to them. Each element whose tag equals
                            // the listreference becomes one item, in document order.
                            activecombobox.Items.Clear();
                            for (int k = 0; k < nodesLOOKNAMES.Count; k++)
                            {
                                activecombobox.Items.Add(nodesLOOKNAMES[k].InnerText);
                            }
                        }
                    }
                }
                for (int i = 0; i < PRiMAtoolHelpers.tlv.Length; i++)
                {
                    // The list is cleared inside the loop for each TLV that matches, so if several
                    // match, the options of the last one are what remain.
                    if ((PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.BITMASK32) && PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "REMOTE_CTRL_OPTIONS_TELEPHONE_"))
                    {
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        PRiMAtoolHelpers.remoteCtrlRightsList.Clear();
                        for (int k = 0; k < nodesLOOKNAMES.Count; k++)
                        {
                            PRiMAtoolHelpers.remoteCtrlRightsList.Add(nodesLOOKNAMES[k].InnerText);
                        }
                    }
                }
                for (int i = 0; i < PRiMAtoolHelpers.tlv.Length; i++)
                {
                    if ((PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.LIST) && PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "RC_TX_DEV_BUTTON_A_"))
                    {
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        // As with the remote-control rights list, a later matching TLV replaces
                        // the options collected from an earlier one.
                        PRiMAtoolHelpers.keyfobButtonFunctionsList.Clear();
                        for (int k = 0; k < nodesLOOKNAMES.Count; k++)
                        {
                            PRiMAtoolHelpers.keyfobButtonFunctionsList.Add(nodesLOOKNAMES[k].InnerText);
                        }
                    }
                    // An exact name match is used here rather than a prefix test. A new array
                    // sized to the option count replaces outputsList each time it matches.
                    if ((PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.LIST) && PRiMAtoolHelpers.tlv[i].tEnum == "WL_OUT1")
                    {
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        PRiMAtoolHelpers.outputsList = new string[nodesLOOKNAMES.Count];
                        for (int k = 0; k < nodesLOOKNAMES.Count; k++)
                        {
                            PRiMAtoolHelpers.outputsList[k] = nodesLOOKNAMES[k].InnerText;
                        }
                    }
                }
                // Each counter is both the running number passed to the row-name generators and,
                // minus one, the index of the row just added to its grid.
                int zonesCount = 0;
                int outputsCount = 0;
                int homectrlCount = 0;
                int telMessageCount = 0;
                int smsCommCount = 0;
                // The grids are emptied first so that the row indices taken from the counters line
                // up with the rows this method adds.
                zonesGridView.Rows.Clear();
                outputsGridView.Rows.Clear();
                homeControlGridView.Rows.Clear();
                numbersGridView.Rows.Clear();
                smsControlGridView.Rows.Clear();
                customMsgGridView.Rows.Clear();
                remoteCtrlRightsGridView.Rows.Clear();

                // These lists are filled by appending during the next loop, so they are cleared
                // first to stop a reload from duplicating entries.
                PRiMAtoolHelpers.zoneNameEnumList.Clear();
                PRiMAtoolHelpers.zoneEolEnumList.Clear();
                PRiMAtoolHelpers.zoneAttribEnumList.Clear();
                PRiMAtoolHelpers.zoneFunctionEnumList.Clear();
                PRiMAtoolHelpers.zoneWirelessUidEnumList.Clear();
                PRiMAtoolHelpers.zoneWirelessSensitivEnumList.Clear();
                PRiMAtoolHelpers.outputFunctionEnumList.Clear();
                PRiMAtoolHelpers.outputCutoffTimerEnumList.Clear();
                PRiMAtoolHelpers.outputDelayEnumList.Clear();
                PRiMAtoolHelpers.outputAttribsEnumList.Clear();
                PRiMAtoolHelpers.outputTriggeringPartEnumList.Clear();
                PRiMAtoolHelpers.outputTriggeringZonesEnumList.Clear();
                PRiMAtoolHelpers.outputNameEnumList.Clear();
                PRiMAtoolHelpers.phoneNumberEnumList.Clear();
                PRiMAtoolHelpers.smsEventsEnumList.Clear();
                PRiMAtoolHelpers.voiceEventsEnumList.Clear();
                PRiMAtoolHelpers.telPartAssignEnumList.Clear();
                PRiMAtoolHelpers.remoteControlRightsEnumList.Clear();
                PRiMAtoolHelpers.smsCommandEnumList.Clear();
                PRiMAtoolHelpers.customSmsTextViolationEnumList.Clear();
                PRiMAtoolHelpers.customSmsTextRestoreEnumList.Clear();
                PRiMAtoolHelpers.customCidCodeViolationEnumList.Clear();
                PRiMAtoolHelpers.customCidCodeRestoreEnumList.Clear();
                PRiMAtoolHelpers.customCidPartViolationEnumList.Clear();
                PRiMAtoolHelpers.customCidPartRestoreEnumList.Clear();
                PRiMAtoolHelpers.customCidZoneViolationEnumList.Clear();
                PRiMAtoolHelpers.customCidZoneRestoreEnumList.Clear();
                // A single pass in array order sorts enum names into helper lists and adds one
                // read-only grid row per relevant TLV, so list and row order follow the template
                // order.
                for (int i = 0; i < PRiMAtoolHelpers.tlv.Length; i++)
                {
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "ZONE_NAME_Z")) PRiMAtoolHelpers.zoneNameEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "LINE_TERMINATION_Z")) PRiMAtoolHelpers.zoneEolEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "ZONE_ATTRIBUTES_Z")) PRiMAtoolHelpers.zoneAttribEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "ZONE_FUNCTION_Z")) PRiMAtoolHelpers.zoneFunctionEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "WL_HWID_Z")) PRiMAtoolHelpers.zoneWirelessUidEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "WL_SENSITIVITY_Z")) PRiMAtoolHelpers.zoneWirelessSensitivEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "OUTPUT_FUNCTION_OUT")) PRiMAtoolHelpers.outputFunctionEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "OUTPUT_CUTOFF_TIMER_OUT")) PRiMAtoolHelpers.outputCutoffTimerEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "OUTPUT_DELAY_OUT")) PRiMAtoolHelpers.outputDelayEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "OUTPUT_ATTRIBUTES_OUT")) PRiMAtoolHelpers.outputAttribsEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "OUTPUT_TRIGGER_PARTITION_OUT")) PRiMAtoolHelpers.outputTriggeringPartEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "OUTPUT_TRIGGER_ZONES_OUT")) PRiMAtoolHelpers.outputTriggeringZonesEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "NAME_OF_OUT_")) PRiMAtoolHelpers.outputNameEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    // Names that contain "_INST" go to the front of the list and all others are
                    // appended. The same rule is applied to the SMS-event, voice-event and
                    // partition lists below.
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "TELEPHONE_NUMBER_"))
                    {
                        if (PRiMAtoolHelpers.tlvNameContainsSubStr(PRiMAtoolHelpers.tlv[i].tEnum, "_INST"))
                        {
                            // Each "_INST" name is inserted at index 0, so if there are several,
                            // they end up in reverse template order ahead of all the others.
                            PRiMAtoolHelpers.phoneNumberEnumList.Insert(0, PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                        else
                        {
                            PRiMAtoolHelpers.phoneNumberEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                    }
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "SMS_EVENT_GROUPS_FOR_TELEPHONE_"))
                    {
                        if (PRiMAtoolHelpers.tlvNameContainsSubStr(PRiMAtoolHelpers.tlv[i].tEnum, "_INST"))
                        {
                            PRiMAtoolHelpers.smsEventsEnumList.Insert(0, PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                        else
                        {
                            PRiMAtoolHelpers.smsEventsEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                    }
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "VOICE_EVENT_GROUPS_FOR_TELEPHONE_"))
                    {
                        if (PRiMAtoolHelpers.tlvNameContainsSubStr(PRiMAtoolHelpers.tlv[i].tEnum, "_INST"))
                        {
                            PRiMAtoolHelpers.voiceEventsEnumList.Insert(0, PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                        else
                        {
                            PRiMAtoolHelpers.voiceEventsEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                    }
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "PARTITIONS_FOR_TELEPHONE_"))
                    {
                        if (PRiMAtoolHelpers.tlvNameContainsSubStr(PRiMAtoolHelpers.tlv[i].tEnum, "_INST"))
                        {
                            PRiMAtoolHelpers.telPartAssignEnumList.Insert(0, PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                        else
                        {
                            PRiMAtoolHelpers.telPartAssignEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                    }
                    // For remote-control rights the "_INST" names are left out entirely instead of
                    // being moved to the front.
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "REMOTE_CTRL_OPTIONS_TELEPHONE_"))
                    {
                        if (!PRiMAtoolHelpers.tlvNameContainsSubStr(PRiMAtoolHelpers.tlv[i].tEnum, "_INST"))
                        {
                            PRiMAtoolHelpers.remoteControlRightsEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                        }
                    }
                    // These tests are independent ifs, not else-ifs, so a name that begins with
                    // more than one of the listed prefixes is added to every matching list.
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_")) PRiMAtoolHelpers.customSmsTextViolationEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_RESTORE_")) PRiMAtoolHelpers.customSmsTextRestoreEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_CODE_")) PRiMAtoolHelpers.customCidCodeViolationEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_CODE_RESTORE_")) PRiMAtoolHelpers.customCidCodeRestoreEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_PART_")) PRiMAtoolHelpers.customCidPartViolationEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_PART_RESTORE_")) PRiMAtoolHelpers.customCidPartRestoreEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_ZONE_")) PRiMAtoolHelpers.customCidZoneViolationEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_ZONE_RESTORE_")) PRiMAtoolHelpers.customCidZoneRestoreEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "SMS_COMMAND_")) PRiMAtoolHelpers.smsCommandEnumList.Add(PRiMAtoolHelpers.tlv[i].tEnum);
                    // Each ZONE_FUNCTION_Z TLV adds one zone row, and the final count becomes
                    // MaxZones below.
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "ZONE_FUNCTION_Z"))
                    {
                        // The pre-increment makes the names 1-based, and the row index is count-1.
                        // Every cell starts read-only with the system control background.
                        zonesGridView.Rows.Add(new object[] {  generateInputName(++zonesCount ) });
                        for (int j = 0; j < zonesGridView.Columns.Count; j++)
                        {
                            zonesGridView.Rows[zonesCount - 1].Cells[j].ReadOnly = true;
                            zonesGridView.Rows[zonesCount - 1].Cells[j].Style.BackColor = System.Drawing.SystemColors.Control;
                        }
                    }
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "OUTPUT_FUNCTION_OUT"))
                    {
                        outputsGridView.Rows.Add(new object[] { generateOutputName(++outputsCount) });
                        for (int j = 0; j < outputsGridView.Columns.Count; j++)
                        {
                            outputsGridView.Rows[outputsCount - 1].Cells[j].ReadOnly = true;
                            outputsGridView.Rows[outputsCount - 1].Cells[j].Style.BackColor = System.Drawing.SystemColors.Control;
                        }
                    }
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "NAME_OF_MENU_CTRL_"))
                    {
                       // Home-control rows are labelled only with their running number as text:
                       // "1", "2" and so on.
                       homeControlGridView.Rows.Add(new object[] { (++homectrlCount).ToString() });
                       for (int j = 0; j < homeControlGridView.Columns.Count; j++)
                       {
                           homeControlGridView.Rows[homectrlCount - 1].Cells[j].ReadOnly = true;
                           homeControlGridView.Rows[homectrlCount - 1].Cells[j].Style.BackColor = System.Drawing.SystemColors.Control;
                       }
                    }
                    // "USER_DEFINED_ACTION_" also begins the CID code, partition and zone names,
                    // so those three are excluded here and only the plain custom message TLVs get
                    // a row.
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_") 
                        && !PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_CODE_")
                        && !PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_PART_")
                        && !PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "USER_DEFINED_ACTION_CID_ZONE_"))
                    {
                        customMsgGridView.Rows.Add(new object[] { generateMessageName(++telMessageCount) });
                        for (int j = 0; j < customMsgGridView.Columns.Count; j++)
                        {
                            customMsgGridView.Rows[telMessageCount - 1].Cells[j].ReadOnly = true;
                            customMsgGridView.Rows[telMessageCount - 1].Cells[j].Style.BackColor = System.Drawing.SystemColors.Control;
                        }
                    }
                    if (PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "SMS_COMMAND_"))
                    {
                        // The counter is incremented before the row is added, so smsCommCount-1 is
                        // the index of the new row. Its label comes from getSmsCommandDescr for
                        // the enum name.
                        smsCommCount++;
                        smsControlGridView.Rows.Add(new object[] { PRiMAtoolHelpers.getSmsCommandDescr(PRiMAtoolHelpers.tlv[i].tEnum) });
                        for (int j = 0; j < smsControlGridView.Columns.Count; j++)
                        {
                            smsControlGridView.Rows[smsCommCount - 1].Cells[j].ReadOnly = true;
                            smsControlGridView.Rows[smsCommCount - 1].Cells[j].Style.BackColor = System.Drawing.SystemColors.Control;
                        }
                    }
                }
                // The zone limit is the number of ZONE_FUNCTION_Z TLVs found in this template, not
                // a value read from the file.
                PRiMAtoolHelpers.deviceProperties.MaxZones = zonesCount;

                // Phone rows follow phoneNumberEnumList order, which has the "_INST" names first.
                // Each row's label comes from the index extracted from the enum name.
                foreach (string val in PRiMAtoolHelpers.phoneNumberEnumList)
                {
                    int regIdx = PRiMAtoolHelpers.extractTelephoneIndex(val, "TELEPHONE_NUMBER_");
                    numbersGridView.Rows.Add(new object[] { generatePhoneName(regIdx) });
                    for (int j = 0; j < numbersGridView.Columns.Count; j++)
                    {
                        numbersGridView.Rows[numbersGridView.Rows.Count - 1].Cells[j].ReadOnly = true;
                        numbersGridView.Rows[numbersGridView.Rows.Count - 1].Cells[j].Style.BackColor = System.Drawing.SystemColors.Control;
                    }
                    // A phone whose extracted index is 0 gets a number row but no remote-control
                    // rights row. The other phones get a rights row with an unchecked first cell
                    // followed by the phone name.
                    if (regIdx != 0)
                    {
                        remoteCtrlRightsGridView.Rows.Add(new object[] { false, generatePhoneName(regIdx) });
                        for (int j = 0; j < remoteCtrlRightsGridView.Columns.Count; j++)
                        {
                            remoteCtrlRightsGridView.Rows[remoteCtrlRightsGridView.Rows.Count - 1].Cells[j].ReadOnly = true;
                            remoteCtrlRightsGridView.Rows[remoteCtrlRightsGridView.Rows.Count - 1].Cells[j].Style.BackColor = System.Drawing.SystemColors.Control;
                        }
                    }
                }
                // Each combo-box column is filled once from the option list of the first zone or
                // output TLV (Z1, OUT1), and that list is shared by every row in the column.
                for (int i = 0; i < PRiMAtoolHelpers.tlv.Length; i++)
                {
                    if (PRiMAtoolHelpers.tlv[i].tEnum == "LINE_TERMINATION_Z1")
                    {
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        populateGridViewComboBoxWithItems(zonesGridView, zoneEOL, nodesLOOKNAMES);
                    }
                    if (PRiMAtoolHelpers.tlv[i].tEnum == "ZONE_FUNCTION_Z1")
                    {
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        populateGridViewComboBoxWithItems(zonesGridView, zoneFunction, nodesLOOKNAMES);
                    }
                    if (PRiMAtoolHelpers.tlv[i].tEnum == "WL_SENSITIVITY_Z1")
                    {
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        populateGridViewComboBoxWithItems(zonesGridView, zoneWirelessSensit, nodesLOOKNAMES);
                    }
                    if (PRiMAtoolHelpers.tlv[i].tEnum == "OUTPUT_FUNCTION_OUT1")
                    {
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        populateGridViewComboBoxWithItems(outputsGridView, outputFunction, nodesLOOKNAMES);
                    }
                    // The home-control function, icon and output lists are each taken from the
                    // entry-1 TLV and copied into the four F2, F3, F5 and F6 columns of that kind.
                    if (PRiMAtoolHelpers.tlv[i].tEnum == PRiMAtoolHelpers.homeControlButtonFunctionEnum[0] + "1")
                    {
                        DataGridViewColumn[] cols = new DataGridViewColumn[] { columnF2Function, columnF3Function, columnF5Function, columnF6Function }; 
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        for (int col = 0; col < cols.Length; col++)
                        {
                            populateGridViewComboBoxWithItems(homeControlGridView, cols[col], nodesLOOKNAMES);
                        }
                    }
                    if (PRiMAtoolHelpers.tlv[i].tEnum == PRiMAtoolHelpers.homeControlButtonIconEnum[0] + "1")
                    {
                        DataGridViewColumn[] cols = new DataGridViewColumn[] { columnF2Icon, columnF3Icon, columnF5Icon, columnF6Icon }; 
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        for (int col = 0; col < cols.Length; col++)
                        {
                            populateGridViewComboBoxWithItems(homeControlGridView, cols[col], nodesLOOKNAMES);
                        }
                    }
                    if (PRiMAtoolHelpers.tlv[i].tEnum == PRiMAtoolHelpers.homeControlButtonOutputEnum[0] + "1")
                    {
                        DataGridViewColumn[] cols = new DataGridViewColumn[] { columnF2Out, columnF3Out, columnF5Out, columnF6Out }; 
                        XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(PRiMAtoolHelpers.tlv[i].listreference);
                        for (int col = 0; col < cols.Length; col++)
                        {
                            populateGridViewComboBoxWithItems(homeControlGridView, cols[col], nodesLOOKNAMES);
                        }
                    }
                }
                // Only the panel types listed here load user-rights names from the template. For
                // every other panel type the list is left empty.
                if ( 
                    (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA64)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.ZMN32)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRiMA64_GEN2)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.BOX64)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.BIGBOX64)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.BIGBOX64LTE)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRIMA64LTEWL)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRIMA64LTEWL_GEN3)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRIMA64LTE_GEN3)
                    || (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType == PanelType.PRIMA5LTE_GEN3)
                    )
                {
                    XmlNodeList nodesLOOKNAMES = xmlfile.GetElementsByTagName(XMLTEMPLATE_TAGNAME_USERRIGHTS);
                    PRiMAtoolHelpers.userRightsList.Clear();
                    for (int k = 0; k < nodesLOOKNAMES.Count; k++)
                    {
                        PRiMAtoolHelpers.userRightsList.Add(nodesLOOKNAMES[k].InnerText);
                    }
                }
                else
                {
                    // The list is still cleared so that rights from a previously loaded template
                    // do not remain for a panel type that has none.
                    PRiMAtoolHelpers.userRightsList.Clear();
                }
                // Change notifications are subscribed only after every grid row and combo list has
                // been built.
                assignChangeNotificationEvents(onChangeEvent.Subscribe);   //reassign grid view change notification events

            }
            catch
            {
                // Any exception from parsing, indexing or filling the UI inside the try ends up
                // here, with no partial recovery.
                MessageBox.Show("Configuration template corrputed.");
                Application.Exit();
                // Application.Exit only asks the message loops to close and then returns.
                // Environment.Exit ends the process right away with exit code -1.
                Environment.Exit(-1);   //force closing the application, no Form.Close exists...
            }
            
        }

    }
}
