/*
 * Starts a new configuration from a template for a chosen panel model, and keeps the shared TLV
 * table in step with edits made in the form's controls. newFileDialog asks for confirmation.
 * newFile then resets the file name, customer notes, panel identity and event log, and
 * loadTemplate sets the log sizes and fills the forms while DataValidation is off. After that,
 * control_ValueChanged takes the field number from a control's name, stores the value in the
 * entry's text or hex form, flags it against tlvcopy and calls validateEntry. The two SIM combo
 * handlers show or hide SIM fields by the chosen mode.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CheckComboBoxControl;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using static PRiMAtool.DeviceProperties;
using System.Media;
using System.Globalization;
using static PRiMAtool.PRiMAFileConverter;
using static PRiMAtool.Properties.Resources;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        /// <summary>
        /// Prepares the form for the given model. It records the model as the template's panel
        /// type, sets the event log sizes, reads the TLV template and refreshes the forms.
        /// Refreshing runs with DataValidation off, and the method ends with it on, so only later
        /// changes reach control_ValueChanged's write-back. newFile calls this after it has reset
        /// the file and identity fields.
        /// </summary>
        private void loadTemplate(PanelType panelType)
        {
            // Stored first. newFile reads this same field back after this method returns and
            // passes it to its last setUpTabs call.
            PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType = panelType;
            lockAllControls();
            // initial state: assume GSM8 or PRiMA16 gen2 installer phone number count (3), which ends on installer phone index 0 (first installer phone)
            PRiMAtoolHelpers.indexOfInstallerPhoneNo = 0;
            // Sets the event log capacity for each model family. The GSM and ATX models have no
            // log size of their own, so their log is read to the panel's end marker.
            switch (panelType)
            {
                // A panel type without a case here, such as unknown, leaves FullLogCount and
                // MandatoryLogCount at the values they already held.
                case PanelType.PRiMA64:
                case PanelType.PRiMA64_GEN2:     // RTE objects 800 400 200 100  eventlog holds 2000 regular entries + 250 mandatory entries
                    PRiMAtoolHelpers.deviceProperties.FullLogCount = 2000;
                    PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = 250;
                    break;
                case PanelType.PRiMA16:
                    PRiMAtoolHelpers.deviceProperties.FullLogCount = 1000;
                    PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = 250;
                    break;
                case PanelType.PRiMA16_GEN2:
                    PRiMAtoolHelpers.deviceProperties.FullLogCount = 850;
                    PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = 250;
                    break;
                case PanelType.PRiMA6:
                case PanelType.PRiMA6_GEN2:
                    PRiMAtoolHelpers.deviceProperties.FullLogCount = 250;
                    PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = 0;
                    PRiMAtoolHelpers.indexOfInstallerPhoneNo = 0;
                    break;
                case PanelType.PRiMA12:
                case PanelType.PRiMA12_GEN2:
                    PRiMAtoolHelpers.deviceProperties.FullLogCount = 250;
                    PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = 0;
                    break;
                case PanelType.GSM8_GEN2:
                case PanelType.GSMPRO:
                case PanelType.ATXLTE8P:
                case PanelType.ATXLTE8:
                case PanelType.ATXLTE4:
                    PRiMAtoolHelpers.deviceProperties.FullLogCount = PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = int.MaxValue;
                    PRiMAtoolHelpers.indexOfInstallerPhoneNo = 0;
                    break;
                case PanelType.PICO8:
                case PanelType.PICOPRO:
                    PRiMAtoolHelpers.deviceProperties.FullLogCount = 250;
                    PRiMAtoolHelpers.deviceProperties.MandatoryLogCount = 0;
                    PRiMAtoolHelpers.indexOfInstallerPhoneNo = 0;
                    break;
            }
            // Runs only after the panel type and log counts above are in place.
            ReadTLVTemplateXML();
            // control_ValueChanged returns at once while DataValidation is false, so change events
            // raised during updateForms are not written back to tlv and do not mark the file as
            // unsaved. TrackChanges is already on, so later edits are compared with tlvcopy.
            PRiMAtoolHelpers.deviceProperties.TrackChanges = true;
            PRiMAtoolHelpers.primaToolProperties.DataValidation = false;
            updateForms();
            // From here on, every control change counts as a user edit. The fresh template has
            // no unsaved changes, so the flag is cleared with the title mark.
            PRiMAtoolHelpers.primaToolProperties.DataValidation = true;
            notifyUnsavedChanges(false);
        }

        /// <summary>
        /// Resets the working file and the panel identity to defaults for the chosen model, then
        /// loads that model's template. newFileDialog, the caller shown here, confirms with the
        /// user first and turns DataValidation off before calling.
        /// </summary>
        private void newFile(PanelType panelType)
        {
            // The full and the short file name both get the same default resource text.
            PRiMAtoolHelpers.workFile.Name = PRiMAtoolHelpers.workFile.ShortName = Properties.Resources.DefaultFilename;
            // Each chained assignment puts the default resource text into the text box and the
            // same text into deviceProperties, so the two start out equal.
            PRiMAtoolHelpers.deviceProperties.customerAddress = auxCustomerAddress.Text = Properties.Resources.customerNotesDefaultAddress;
            PRiMAtoolHelpers.deviceProperties.customerName = auxCustomerName.Text = Properties.Resources.customerNotesDefaultName;
            PRiMAtoolHelpers.deviceProperties.customerNotes = auxCustomerNotes.Text = Properties.Resources.customerNotesDefaultNotes;
            // A new file has no panel identity yet. The Brirebex ID boxes derive their text from
            // this UID, so they show empty text until a panel is read.
            PRiMAtoolHelpers.deviceProperties.Version.UID = "";
            PRiMAtoolHelpers.deviceProperties.Version.PID = "";
            // Featureset and Build are set to zero along with the blank UID and PID, so no
            // identity value from an earlier panel survives the reset.
            PRiMAtoolHelpers.deviceProperties.Version.Featureset = 0;
            PRiMAtoolHelpers.deviceProperties.Version.Build = 0;
            // Version.panelType comes from the argument, while loadTemplate sets
            // templateVersion.panelType. Both hold the same type once this method finishes.
            PRiMAtoolHelpers.deviceProperties.Version.panelType = panelType;
            // Event log entries from any earlier panel or file are dropped.
            PRiMAtoolHelpers.eventLog.Clear();
            // setUpTabs runs three times in order: with the chosen type, then with unknown, then
            // with templateVersion.panelType after the template is loaded. loadTemplate has set
            // that last value to this same panelType at its first line.
            setUpTabs(panelType);
            setUpTabs(PanelType.unknown);
            loadTemplate(panelType);
            setUpTabs(PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType);
        }

        /// <summary>
        /// Shows a Yes/No confirmation. Only Yes resets anything; No leaves the current file and
        /// form as they are.
        /// </summary>
        private void newFileDialog(PanelType panelType)
        {
            DialogResult reply = MessageBox.Show(this, Properties.Resources.NewFileConfirmMessage, Properties.Resources.NewFileConfirmTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (reply == DialogResult.Yes)
            {
                setUpTabs(PanelType.unknown);
                // Change notification handlers are unsubscribed before newFile writes default
                // values into the form.
                assignChangeNotificationEvents(onChangeEvent.Unsubscribe);
                // newFile writes the customer note boxes before loadTemplate turns DataValidation
                // off itself. Turning it off here first means control_ValueChanged ignores any
                // change events those writes raise.
                PRiMAtoolHelpers.deviceProperties.TrackChanges = true;
                PRiMAtoolHelpers.primaToolProperties.DataValidation = false;
                newFile(panelType);
            }
        }

        /// <summary>
        /// Sends the raw text of the command box to the panel. panelWrite logs it first, so the
        /// outgoing line shows up in the log even if the write fails.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite(textBoxCommand.Text);
        }

        /// <summary>
        /// Trims or filters the text of the MaskedTextBox named textBox_ plus the field number
        /// padded to three digits, so field 711 looks for textBox_711. Each listed field has its
        /// own character set and maximum length, and some also set an error on userEntryError. A
        /// field number not listed leaves every control untouched. Controls.Find also searches
        /// nested child controls, and the direct cast requires the found control to be a
        /// MaskedTextBox.
        /// </summary>
        private void validateEntry(int tField)
        {
            string ctrlName;
            Regex rgx;
            MaskedTextBox txtCtrl = new MaskedTextBox();

            switch (tField)
            {
                // Code and key fields accept any characters, but text longer than 16 is cut to its
                // first 16 and the caret moves to the end. An 18-character entry keeps characters
                // 1 to 16. Text of 16 or fewer is left as it is, caret included.
                case 381: // SMS access code
                case 382: // Installer code
                case 383: // Service code
                case 384: // Agentia code
                case 385: // Assitar access code
                case 386: // Campli Password 
                case 387: // Getafence Key 1
                case 388: // Getafence Key 2 
                case 389: // Getafence Key 3 
                case 390: // Getafence Key 4 
                case 391: // Getafence Key 5 
                case 392: // Getafence Key 6 
                case 393: // Getafence Key 7 
                case 394: // Getafence Key 8 
                case 395: // Getafence Key 9 
                case 396: // Getafence Key 10
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    if (txtCtrl.Text.Length > 16)
                    {
                        txtCtrl.Text = txtCtrl.Text.Substring(0, 16);
                        txtCtrl.Select(16, 0);
                    }
                    break;
                // ICCID fields keep only hex digits, upper-cased, and then at most 6 of them, so
                // "ab-12 3z9" becomes "AB1239". The caret is always moved to the end because the
                // filter can remove characters anywhere in the text.
                case 711: // SIM ICCID
                case 731: // SIM 2 ICCID
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    rgx = new Regex("[^a-fA-F0-9]");
                    txtCtrl.Text = rgx.Replace(txtCtrl.Text, "").ToUpper();
                    if (txtCtrl.Text.Length > 6)
                    {
                        txtCtrl.Text = txtCtrl.Text.Substring(0, 6);
                    }
                    txtCtrl.Select(txtCtrl.Text.Length, 0);
                    break;
                // Phone number and PUK fields keep only digits and '+', up to 16 characters, so
                // "+44 (0) 123" becomes "+440123". Unlike field 151, these fields get no
                // minimum-length or numeric check.
                case 152:
                case 601:
                case 602:
                case 603:
                case 604:
                case 605:
                case 606:
                case 607:
                case 608:
                case 609: // SIM 1 Phone Number
                case 713: // SIM PUK
                case 733: // SIM 2 PUK
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    rgx = new Regex("[^+0-9]");
                    txtCtrl.Text = rgx.Replace(txtCtrl.Text, "").ToUpper();
                    if (txtCtrl.Text.Length > 16)
                    {
                        txtCtrl.Text = txtCtrl.Text.Substring(0, 16);
                    }
                    txtCtrl.Select(txtCtrl.Text.Length, 0);
                    break;
                // Data fields turn every comma into a dot, drop spaces, then cut to 64 characters,
                // so "1, 5" becomes "1.5". Other characters are kept, and the caret position is
                // not reset here.
                case 194:
                case 718: // SIM data
                case 738: // SIM 2 data
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    txtCtrl.Text = txtCtrl.Text.Replace(',', '.');
                    txtCtrl.Text = txtCtrl.Text.Replace(" ", string.Empty);
                    if (txtCtrl.Text.Length > 64)
                    {
                        txtCtrl.Text = txtCtrl.Text.Substring(0, 64);
                    }
                    break;
                // PIN fields keep digits only, at most 5 of them. For example, "12a345 6" is
                // filtered to "123456" and then cut to "12345".
                case 105:
                case 719: // SIM PIN code
                case 739: // SIM 2 PIN code
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    rgx = new Regex("[^0-9]"); // remove any non (0,1,2,3,4,5,6,7,8,9) characters
                    txtCtrl.Text = rgx.Replace(txtCtrl.Text, "").ToUpper();
                    if (txtCtrl.Text.Length > 5)
                    {
                        txtCtrl.Text = txtCtrl.Text.Substring(0, 5);
                    }
                    txtCtrl.Select(txtCtrl.Text.Length, 0);
                    break;

                // Field 151 gets the same '+' and digit filter and 16-character limit as the phone
                // group above, then two checks on userEntryError. If the box is enabled and holds
                // 1 to 3 characters, it gets the PIN error. Empty text or a disabled box clears
                // the error.
                case 151: // SIM 1 Phone Number
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    rgx = new Regex("[^+0-9]"); // remove any non (+), non (0,1,2,3,4,5,6,7,8,9) characters
                    txtCtrl.Text = rgx.Replace(txtCtrl.Text, "").ToUpper();
                    if (txtCtrl.Text.Length > 16)
                    {
                        txtCtrl.Text = txtCtrl.Text.Substring(0, 16);
                    }
                    txtCtrl.Select(txtCtrl.Text.Length, 0);
                    if (txtCtrl.Enabled && txtCtrl.Text.Length < 4 && txtCtrl.Text.Length > 0)
                    {
                        userEntryError.SetError(txtCtrl, Properties.Resources.ErrorEnterValidPIN);
                    }
                    else
                    {
                        userEntryError.SetError(txtCtrl, "");
                    }
                    // Any non-empty text that Convert.ToInt32 rejects sets the error again,
                    // overriding a clear from the length check. "1+2" fails to parse. So does
                    // "99999999999", because it is larger than int.MaxValue. A leading sign, as in
                    // "+1234", parses and leaves no error.
                    try
                    {
                        if (txtCtrl.Text.Length > 0)
                        {
                            Convert.ToInt32(txtCtrl.Text);
                        }
                    }
                    catch
                    {
                        userEntryError.SetError(txtCtrl, Properties.Resources.ErrorEnterValidPIN);
                    }
                    break;
                // User code and account fields are neither filtered nor cut; only userEntryError
                // reports on them. Both the length check and the parse check apply. "-123" is four
                // characters and parses as an int, so it shows no error, while "12" does.
                case 101: // User code
                case 901: // Monitoring Centre Incoming Account
                case 902: // Monitoring Centre Outgoing Account
                case 903: // Monitoring Centre 1 Account
                case 904: // Monitoring Centre 1 Account
                case 905: // Monitoring Centre 2 Account
                case 906: // Monitoring Centre 2 Account
                case 907: // Monitoring Centre 3 Account
                case 908: // Monitoring Centre 3 Account
                case 909: // Monitoring Centre 4 Account
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    if (txtCtrl.Enabled && txtCtrl.Text.Length < 4 && txtCtrl.Text.Length > 0) // if TextBox is disabled, remove potential appended error
                    {
                        userEntryError.SetError(txtCtrl, Properties.Resources.ErrorEnterValidUserCode);
                    }
                    else
                    {
                        userEntryError.SetError(txtCtrl, "");
                    }
                    try
                    {
                        // Text that does not parse as an int, such as letters or more than 10
                        // digits, sets the error even when the length was fine. An empty box is
                        // not checked.
                        if (txtCtrl.Text.Length > 0)
                        {
                            Convert.ToInt32(txtCtrl.Text);
                        }
                    }
                    catch
                    {
                        userEntryError.SetError(txtCtrl, Properties.Resources.ErrorEnterValidUserCode);
                    }
                    break;
                // This group and the 801 to 806 group below share the cut used for the code
                // fields. Characters past 16 are dropped and the caret moves to position 16, with
                // no limit on which characters are allowed.
                case 809:
                case 811:
                case 812:
                case 813:
                case 814:
                case 815:
                case 816:
                case 817:
                case 818:
                case 819:
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    if (txtCtrl.Text.Length > 16)
                    {
                        txtCtrl.Text = txtCtrl.Text.Substring(0, 16);
                        txtCtrl.Select(16, 0);
                    }
                    break;
                case 801:
                case 802:
                case 803:
                case 804:
                case 805:
                case 806:
                    ctrlName = "textBox_" + tField.ToString("D3");
                    txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                    if (txtCtrl.Text.Length > 16)
                    {
                        txtCtrl.Text = txtCtrl.Text.Substring(0, 16);
                        txtCtrl.Select(16, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes every character other than the digits 0 to 9 and '+' from a grid cell, so "+1
        /// (555) 010" becomes "+1555010". A null value is left alone, and the casts require any
        /// other value to be a string.
        /// </summary>
        private void sanityCheckTelephoneNumber(DataGridViewTextBoxCell cell)
        {
            // Mono raises CellValueChanged again even for an equal text, so only a changed text is
            // written back.
            if (cell.Value != null)
            {
                string number = System.Text.RegularExpressions.Regex.Replace((string)cell.Value, "[^0123456789+]", "");
                if ((string)cell.Value != number)
                    cell.Value = number;
            }
        }

        #region event_handlers

        /// <summary>
        /// Shared change handler for the template-driven controls. It takes the TLV field number
        /// from the control's name and writes the control's value into that tlv entry in the
        /// entry's stored form. While TrackChanges is on, it compares the value with tlvcopy to set
        /// valChangedDB and colour the control. It then calls validateEntry for the same field.
        /// </summary>
        private void control_ValueChanged(object sender, EventArgs e)
        {
            if (PRiMAtoolHelpers.primaToolProperties.DataValidation)
            {
                // Any handled event marks the file as unsaved, even one that restores the original
                // value.
                notifyUnsavedChanges(true);
                string ctrlName = ((System.Windows.Forms.Control)sender).Name;

                // The field number comes from the text after the first '_'. A remainder of up to 4
                // characters is the whole number; a longer one drops its last two characters,
                // which hold a separator and a bit or button digit. So textBox_713 gives 713, and
                // a name ending in _305_3 gives 305, with the 3 read later as the bit or button
                // number. Convert.ToInt16 throws on text that is not a number.
                int prefixLen = ctrlName.IndexOf("_") + 1;
                int tFieldStrLen = 0;
                if ((ctrlName.Length - prefixLen) <= 4)
                    tFieldStrLen = (ctrlName.Length - prefixLen);
                else
                    tFieldStrLen = (ctrlName.Length - prefixLen) - 2;
                int tField = Convert.ToInt16(ctrlName.Substring(prefixLen, tFieldStrLen));

                // A negative index from findTLV skips everything below, including validateEntry.
                int index = PRiMAtoolHelpers.findTLV(tField, PRiMAtoolHelpers.tlv);
                if (index >= 0)
                {
                    switch (PRiMAtoolHelpers.tlv[index].fieldtype)
                    {
                        // Text fields store the text unchanged. The comparison with tlvcopy is
                        // case-sensitive here, unlike the LIST, NUMBER and bitmask comparisons
                        // below, which upper-case both sides. The value is stored before
                        // validateEntry trims or filters the box at the end of this handler.
                        case TlvDataType.STRING:
                            MaskedTextBox txtCtrl = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                            if (txtCtrl != null)
                            {
                                PRiMAtoolHelpers.tlv[index].fieldvalue = txtCtrl.Text;
                                if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                {
                                    if (txtCtrl.Text == PRiMAtoolHelpers.tlvcopy[index])
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = false;
                                        txtCtrl.BackColor = SystemColors.Window;
                                    }
                                    else
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = true;
                                        txtCtrl.BackColor = PRiMAtoolHelpers.highlightColor;
                                    }
                                }
                            }
                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");
                            }
                            break;
                        // FindString picks the first item that starts with the typed text. When
                        // none matches, the text is read as an item number and clamped to the last
                        // item, and text that does not parse gives 0. With 4 items, "7" selects
                        // index 3 and "abc" selects index 0.
                        case TlvDataType.LIST:
                            ComboBox cmbCtrl = (ComboBox)Controls.Find(ctrlName, true).FirstOrDefault();
                            if (cmbCtrl != null)
                            {
                                cmbCtrl.SelectedIndex = cmbCtrl.FindString(cmbCtrl.Text);
                                if (cmbCtrl.SelectedIndex == -1)
                                {
                                    int value = 0;
                                    int.TryParse(cmbCtrl.Text, out value);
                                    if (value >= cmbCtrl.Items.Count)
                                        value = cmbCtrl.Items.Count - 1;
                                    cmbCtrl.SelectedIndex = value;
                                }
                                // The selected index is stored as two upper-case hex digits, so
                                // index 10 becomes "0A", and is then compared with tlvcopy
                                // upper-cased.
                                PRiMAtoolHelpers.tlv[index].fieldvalue = cmbCtrl.SelectedIndex.ToString("X2");
                                if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                {
                                    int value = cmbCtrl.SelectedIndex;
                                    if (value.ToString("X2").ToUpper() == PRiMAtoolHelpers.tlvcopy[index].ToUpper())
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = false;
                                        cmbCtrl.BackColor = SystemColors.Window;
                                    }
                                    else
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = true;
                                        cmbCtrl.BackColor = PRiMAtoolHelpers.highlightColor;
                                    }
                                }
                            }
                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");
                            }
                            break;
                        // The value is cast to int, which drops any fraction, and written as at
                        // least two hex digits. So 12.7 becomes "0C" and 300 becomes "12C".
                        case TlvDataType.NUMBER:
                            NumericUpDown numCtrl = (NumericUpDown)Controls.Find(ctrlName, true).FirstOrDefault();
                            if (numCtrl != null)
                            {
                                PRiMAtoolHelpers.tlv[index].fieldvalue = ((int)numCtrl.Value).ToString("X2");
                                if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                {
                                    int value = (int)numCtrl.Value;
                                    if (value.ToString("X2").ToUpper() == PRiMAtoolHelpers.tlvcopy[index].ToUpper())
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = false;
                                        numCtrl.BackColor = SystemColors.Window;
                                    }
                                    else
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = true;
                                        numCtrl.BackColor = PRiMAtoolHelpers.highlightColor;
                                    }
                                }
                            }
                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");
                            }
                            #region ARRAY
                            break;
                        // Only scheduler arrays are handled; for other ARRAY forms this case does
                        // nothing, and validateEntry still runs. A checked time picker is encoded
                        // as hours times 256 plus minutes, in four hex digits: 07:30 gives 7 * 256
                        // + 30 = 1822 = "071E". An unchecked picker gives 255 for both parts,
                        // "FFFF".
                        case TlvDataType.ARRAY:
                            if (PRiMAtoolHelpers.tlv[index].primatoolform == PRiMAtoolForm.SCHEDULERS)
                            {
                                string value = "";
                                int hrs = 0, mins = 0;
                                DateTimePicker dtpCtrl = (DateTimePicker)Controls.Find(ctrlName, true).FirstOrDefault();
                                if (dtpCtrl != null)
                                {
                                    if (dtpCtrl.Checked == true)
                                    {
                                        hrs = dtpCtrl.Value.Hour;
                                        mins = dtpCtrl.Value.Minute;
                                    }
                                    else
                                        hrs = mins = 255;
                                    value = ((hrs * 256) + mins).ToString("X4").ToUpper();
                                }
                                else
                                    Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");

                                // The change highlight goes on the surrounding panelDateTime_
                                // panel for the same field, set to Transparent when unchanged. If
                                // that panel is not found, valChangedDB keeps its earlier value.
                                // If the picker itself was not found, value stays empty and is
                                // compared as empty text.
                                ctrlName = "panelDateTime_" + tField.ToString("D3");
                                Panel panCtrl = (Panel)Controls.Find(ctrlName, true).FirstOrDefault();
                                if (panCtrl != null)
                                {
                                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                    {
                                        if (value == PRiMAtoolHelpers.tlvcopy[index].ToUpper())
                                        {
                                            PRiMAtoolHelpers.tlv[index].valChangedDB = false;
                                            panCtrl.BackColor = Color.Transparent;
                                        }
                                        else
                                        {
                                            PRiMAtoolHelpers.tlv[index].valChangedDB = true;
                                            panCtrl.BackColor = PRiMAtoolHelpers.highlightColor;
                                        }
                                    }
                                }
                                else
                                    Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");
                            }
                            break;
                        #endregion
                        #region BITMASK
                        // Each checkbox controls one bit of a one-byte field. The last character
                        // of its name is the bit number, used as an index into BitMasks, so bit 3
                        // is 0x08. The current fieldvalue is read as hex, and reads as 0 if it
                        // does not parse.
                        case TlvDataType.BITMASK:
                            CheckBox chkBox = (CheckBox)Controls.Find(ctrlName, true).FirstOrDefault();
                            // This is read before the null check below, so a name whose last
                            // character is not a digit throws here.
                            int bitIndex = Convert.ToInt16(ctrlName.Substring(ctrlName.Length - 1, 1));
                            byte[] BitMasks = new byte[] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
                            if (chkBox != null)
                            {
                                // Checking sets the bit: with fieldvalue "05" and bit 3, 0x05 |
                                // 0x08 = 0x0D, stored as "0D". The checkbox is highlighted when
                                // the same bit in tlvcopy is clear, that is, when this one bit now
                                // differs from the original.
                                if (chkBox.Checked)
                                {
                                    byte value = 0;
                                    byte.TryParse(PRiMAtoolHelpers.tlv[index].fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out value);
                                    value |= BitMasks[bitIndex];
                                    PRiMAtoolHelpers.tlv[index].fieldvalue = value.ToString("X2");
                                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                    {
                                        byte.TryParse(PRiMAtoolHelpers.tlvcopy[index], System.Globalization.NumberStyles.HexNumber, null, out value);
                                        value &= BitMasks[bitIndex];
                                        if (value != 0)
                                        {
                                            chkBox.BackColor = Color.Transparent;
                                        }
                                        else
                                        {
                                            chkBox.BackColor = PRiMAtoolHelpers.highlightColor;
                                        }
                                    }
                                }
                                else
                                {
                                    // Unchecking clears the bit: "0D" with bit 2 gives 0x0D &
                                    // ~0x04 = 0x09, stored as "09". The variable value is then
                                    // reused to hold the tlvcopy byte for the highlight check.
                                    byte value = 0;
                                    byte.TryParse(PRiMAtoolHelpers.tlv[index].fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out value);
                                    value = (byte)(value & ~BitMasks[bitIndex]);
                                    PRiMAtoolHelpers.tlv[index].fieldvalue = value.ToString("X2");
                                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                    {
                                        byte.TryParse(PRiMAtoolHelpers.tlvcopy[index], System.Globalization.NumberStyles.HexNumber, null, out value);
                                        value &= BitMasks[bitIndex];
                                        if (value == 0)
                                        {
                                            chkBox.BackColor = Color.Transparent;
                                        }
                                        else
                                        {
                                            chkBox.BackColor = PRiMAtoolHelpers.highlightColor;
                                        }
                                    }
                                }
                                // valChangedDB compares the whole byte, not just this bit, so it
                                // stays true while any other bit of the field differs from
                                // tlvcopy. Unlike the other cases, it is set even when
                                // TrackChanges is off.
                                if (PRiMAtoolHelpers.tlv[index].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[index].ToUpper())
                                {
                                    PRiMAtoolHelpers.tlv[index].valChangedDB = false;
                                }
                                else
                                {
                                    PRiMAtoolHelpers.tlv[index].valChangedDB = true;
                                }
                            }

                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");
                            }
                            break;
                        #endregion
                        #region BITMASK32
                        // Each checked item i sets bit i of a 32-bit value. The bytes are reversed
                        // before formatting, which on a little-endian machine puts the most
                        // significant byte first. With items 0 and 3 checked the value is 9,
                        // stored as "00000009".
                        case TlvDataType.BITMASK32:
                            CheckedComboBox chkCmbBox = (CheckedComboBox)Controls.Find(ctrlName, true).FirstOrDefault();
                            if (chkCmbBox != null)
                            {
                                UInt32 value = 0;

                                for (int i = 0; i < chkCmbBox.Items.Count; i++) // many events
                                {
                                    if (chkCmbBox.GetItemCheckState(i) == CheckState.Checked)
                                    {
                                        value |= (UInt32)(1 << i);
                                    }
                                }
                                byte[] array = BitConverter.GetBytes(value);
                                Array.Reverse(array);
                                PRiMAtoolHelpers.tlv[index].fieldvalue = BitConverter.ToString(array).Replace("-", "").ToUpper();

                                if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                {
                                    if (PRiMAtoolHelpers.tlv[index].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[index].ToUpper())
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = false;
                                        chkCmbBox.BackColor = SystemColors.Window;
                                    }
                                    else
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = true;
                                        chkCmbBox.BackColor = PRiMAtoolHelpers.highlightColor;
                                    }
                                }
                            }

                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");
                            }
                            break;
                        #endregion

                        #region BITMASK64
                        // The control's 64-bit value is stored the same way as BITMASK32, as 16
                        // hex digits with the most significant byte first on a little-endian
                        // machine. So 0x100000001 becomes "0000000100000001". The change highlight
                        // then goes on the panelBitmask64_ panel for the field.
                        case TlvDataType.BITMASK64:
                            UInt64 bitmaskValue = 0;
                            UInt64 valueFrom = 0;
                            BitmaskCtrl.BitmaskCtrl bitmaskCtrl = (BitmaskCtrl.BitmaskCtrl)Controls.Find(ctrlName, true).FirstOrDefault();
                            if (bitmaskCtrl != null)
                            {
                                bitmaskValue = bitmaskCtrl.Value;

                                byte[] array = BitConverter.GetBytes(bitmaskValue);
                                Array.Reverse(array);
                                PRiMAtoolHelpers.tlv[index].fieldvalue = BitConverter.ToString(array).Replace("-", "").ToUpper();
                                // setBitmask64colums gets the new and original values only when
                                // tlvcopy parses as a hex UInt64. A tlvcopy that is not hex, or
                                // has more than 16 digits, skips that call, but the stored value
                                // and the panel highlight still update.
                                if (UInt64.TryParse(PRiMAtoolHelpers.tlvcopy[index], System.Globalization.NumberStyles.HexNumber, null, out valueFrom))
                                {
                                    setBitmask64colums(PRiMAtoolHelpers.tlv[index].tField, bitmaskValue, valueFrom);
                                }

                                ctrlName = "panelBitmask64_" + tField.ToString("D3");
                                Panel panCtrl = (Panel)Controls.Find(ctrlName, true).FirstOrDefault();
                                if (panCtrl != null)
                                {
                                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                    {
                                        if (PRiMAtoolHelpers.tlv[index].fieldvalue.ToUpper() == PRiMAtoolHelpers.tlvcopy[index].ToUpper())
                                        {
                                            PRiMAtoolHelpers.tlv[index].valChangedDB = false;
                                            panCtrl.BackColor = Color.Transparent;
                                        }
                                        else
                                        {
                                            PRiMAtoolHelpers.tlv[index].valChangedDB = true;
                                            panCtrl.BackColor = PRiMAtoolHelpers.highlightColor;
                                        }
                                    }
                                }
                            }

                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");
                            }
                            break;
                        #endregion
                        #region RADIO
                        // The last character of the name is the button number. A checked button
                        // stores it as two hex digits and is highlighted when that differs from
                        // tlvcopy, compared case-sensitively. An unchecked button only has its
                        // highlight cleared, and valChangedDB is not touched in this case.
                        case TlvDataType.RADIO: // not used, no multiple distinct radio button controls - use lists instead
                            RadioButton radioBtn = (RadioButton)Controls.Find(ctrlName, true).FirstOrDefault();
                            int btnIdx = Convert.ToInt16(ctrlName.Substring(ctrlName.Length - 1, 1));
                            if (radioBtn != null)
                            {
                                if (radioBtn.Checked)
                                {
                                    PRiMAtoolHelpers.tlv[index].fieldvalue = btnIdx.ToString("X2");
                                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                    {
                                        if (PRiMAtoolHelpers.tlvcopy[index] == btnIdx.ToString("X2"))
                                        {
                                            radioBtn.BackColor = Color.Transparent;
                                        }
                                        else
                                        {
                                            radioBtn.BackColor = PRiMAtoolHelpers.highlightColor;
                                        }
                                    }
                                }
                                else
                                {
                                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                    {
                                        radioBtn.BackColor = Color.Transparent;
                                    }
                                }
                            }
                            else
                            {
                                Log(LogMsgType.Error, "Failed to locate control " + ctrlName + "\n");
                            }
                            break;
                            #endregion
                    }
                    // Runs for every field type once the TLV entry is found; validateEntry acts
                    // only on the text box fields it lists.
                    validateEntry(tField);
                }
            }
        }

        #region SMS tabs
        /// <summary>
        /// Shows the SIM 1 controls that match the mode selected in comboBox_712. Every optional
        /// control is hidden first, so each case lists only what it shows and nothing from an
        /// earlier mode stays visible. The default branch covers no selection (-1) and any index
        /// above 9, and leaves everything hidden.
        /// </summary>
        private void comboBox_711_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBox_713.Visible = false;
            label_713.Visible = false;
            textBox_713.Visible = false;
            label_713.Visible = false;
            textBox_718.Visible = false;
            label_718.Visible = false;
            textBox_719.Visible = false;
            label_719.Visible = false;
            textBox_716.Visible = false;
            label_716.Visible = false;
            textBox_717.Visible = false;
            label_717.Visible = false;
            labelBrirebexId1.Visible = false;
            textBoxBrirebexId1.Visible = false;
            buttonCustomSmsConfig.Visible = false;
            // Mapping by index: 0, 1 and 3 show field 713, and 2 shows 713 with the custom SMS
            // button. 4 and 6 show 718 and 719, 5 and 7 show those plus 716, and 8 shows 718, 719,
            // 716 and 717. 9 shows only the Brirebex ID box.
            switch (comboBox_712.SelectedIndex)
            {
                default:  // ICCID, SIM1 PIN, SIM1 PUK
                    break;

                case 0:  // ICCID SIM1 PIN SIM1 PUK and SIM1 telephone number
                    textBox_713.Visible = true;
                    label_713.Visible = true;
                    break;

                case 1:  // ICCID SIM1 PIN SIM1 PUK and SIM1 telephone number, SIM1 APN String and SIM1 APN PIN
                    textBox_713.Visible = true;
                    label_713.Visible = true;
                    break;

                case 2:  // Custom sms configuration: definable ICCID SIM1 PIN SIM1 PUK and SIM1 telephone number, SIM1 APN String and SIM1 APN PIN
                    textBox_713.Visible = true;
                    label_713.Visible = true;
                    buttonCustomSmsConfig.Visible = true;
                    break;

                case 3:  // ICCID SIM1 PIN SIM1 PUK and SIM1 telephone number, SIM1 UCID Data Code and UCID Target Telephone Number
                    textBox_713.Visible = true;
                    label_713.Visible = true;
                    break;

                case 4:  // All as above and SIM1 Check Code
                    textBox_718.Visible = true;
                    label_718.Visible = true;
                    textBox_719.Visible = true;
                    label_719.Visible = true;
                    break;

                case 5:  // All as above and SIM1 Threshold
                    textBox_718.Visible = true;
                    label_718.Visible = true;
                    textBox_719.Visible = true;
                    label_719.Visible = true;
                    textBox_716.Visible = true;
                    label_716.Visible = true;
                    break;

                case 6:  // All as above and SIM1 Check Code
                    textBox_718.Visible = true;
                    label_718.Visible = true;
                    textBox_719.Visible = true;
                    label_719.Visible = true;
                    break;

                case 7:  // All as above and SIM1 Threshold
                    textBox_718.Visible = true;
                    label_718.Visible = true;
                    textBox_719.Visible = true;
                    label_719.Visible = true;
                    textBox_716.Visible = true;
                    label_716.Visible = true;
                    break;

                case 8:  // All as above and SIM1 Message Text
                    textBox_718.Visible = true;
                    label_718.Visible = true;
                    textBox_719.Visible = true;
                    label_719.Visible = true;
                    textBox_716.Visible = true;
                    label_716.Visible = true;
                    textBox_717.Visible = true;
                    label_717.Visible = true;
                    break;

                case 9: // non-standard Brirebex firmware configures SIM1 and SIM2 differently
                    labelBrirebexId1.Visible = true;
                    textBoxBrirebexId1.Visible = true;
                    // The Brirebex ID shows the panel UID with its colons removed, so "01:A2:FF"
                    // is shown as "01A2FF". It is empty until a panel has been read.
                    textBoxBrirebexId1.Text = PRiMAtoolHelpers.deviceProperties.Version.UID.Replace(":", "");
                    break;
            }
        }

        /// <summary>
        /// Same pattern for SIM 2, reading comboBox_732. Index 0, 1 and 3 show field 733, and 2
        /// adds the second custom SMS button. 4 and 6 show 738 and 739, 5 and 7 add 736, 8 adds 736
        /// and 737, and 9 shows the second Brirebex ID box. No selection or an index above 9 leaves
        /// all of them hidden.
        /// </summary>
        private void comboBox_721_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBox_733.Visible = false;
            label_733.Visible = false;
            textBox_738.Visible = false;
            label_738.Visible = false;
            textBox_739.Visible = false;
            label_739.Visible = false;
            textBox_736.Visible = false;
            label_736.Visible = false;
            textBox_737.Visible = false;
            label_737.Visible = false;
            labelBrirebexId2.Visible = false;
            textBoxBrirebexId2.Visible = false;
            buttonCustomSmsConfig2.Visible = false;
            switch (comboBox_732.SelectedIndex)
            {
                default:  // ICCID, SIM1 PIN, SIM1 PUK
                    break;

                case 0:  // ICCID SIM1 PIN SIM1 PUK and SIM1 telephone number
                    textBox_733.Visible = true;
                    label_733.Visible = true;
                    break;

                case 1:  // ICCID SIM1 PIN SIM1 PUK and SIM1 telephone number, SIM1 APN String and SIM1 APN PIN
                    textBox_733.Visible = true;
                    label_733.Visible = true;
                    break;

                case 2:  // Custom sms configuration: definable ICCID SIM1 PIN SIM1 PUK and SIM1 telephone number, SIM1 APN String and SIM1 APN PIN
                    textBox_733.Visible = true;
                    label_733.Visible = true;
                    buttonCustomSmsConfig2.Visible = true;
                    break;

                case 3:  // ICCID SIM1 PIN SIM1 PUK and SIM1 telephone number, SIM1 UCID Data Code and UCID Target Telephone Number
                    textBox_733.Visible = true;
                    label_733.Visible = true;
                    break;

                case 4:  // All as above and SIM1 Check Code
                    textBox_738.Visible = true;
                    label_738.Visible = true;
                    textBox_739.Visible = true;
                    label_739.Visible = true;
                    break;

                case 5:  // All as above and SIM1 Threshold
                    textBox_738.Visible = true;
                    label_738.Visible = true;
                    textBox_739.Visible = true;
                    label_739.Visible = true;
                    textBox_736.Visible = true;
                    label_736.Visible = true;
                    break;

                case 6:  // All as above and SIM1 Check Code
                    textBox_738.Visible = true;
                    label_738.Visible = true;
                    textBox_739.Visible = true;
                    label_739.Visible = true;
                    break;

                case 7:  // All as above and SIM1 Threshold
                    textBox_738.Visible = true;
                    label_738.Visible = true;
                    textBox_739.Visible = true;
                    label_739.Visible = true;
                    textBox_736.Visible = true;
                    label_736.Visible = true;
                    break;

                case 8:  // All as above and SIM1 Message Text
                    textBox_738.Visible = true;
                    label_738.Visible = true;
                    textBox_739.Visible = true;
                    label_739.Visible = true;
                    textBox_736.Visible = true;
                    label_736.Visible = true;
                    textBox_737.Visible = true;
                    label_737.Visible = true;
                    break;

                case 9: // non-standard Brirebex firmware configures SIM1 and SIM2 differently
                    labelBrirebexId2.Visible = true;
                    textBoxBrirebexId2.Visible = true;
                    // Filled from the same UID, with colons removed, as the SIM 1 ID box, so both
                    // show the same text.
                    textBoxBrirebexId2.Text = PRiMAtoolHelpers.deviceProperties.Version.UID.Replace(":", "");
                    break;
            }
        }
        #endregion
        #endregion

    }
}
