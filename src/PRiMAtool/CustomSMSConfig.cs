/*
 * Shows a fixed dialog of masked text boxes bound to configuration fields 751 to 762 of the shared
 * PRiMAtoolHelpers.tlv array, and writes edits straight back into that array. Loading first
 * attaches the TextChanged handler to every box whose field is a STRING entry named with the
 * SMS_REPORTING_ prefix, then copies each field's value into its box. The handler maps a box back
 * to its field number through the digits after the underscore in its name and stores the text.
 * When change tracking is on, it also flags and highlights the entry if the text differs from the
 * tlvcopy snapshot. Closing removes the handlers again.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class CustomSMSConfig : Form
    {
        private PRiMAtoolHelpers helpers = new PRiMAtoolHelpers();
        /// <summary>
        /// Background for a box whose text differs from the loaded snapshot; a box that matches the
        /// snapshot goes back to SystemColors.Window.
        /// </summary>
        private Color highlightColor = Color.Violet;
           
        public CustomSMSConfig()
        {
            // The boxes exist only after InitializeComponent, so loading before it would find no
            // controls to subscribe or fill.
            InitializeComponent();
            // Loading the boxes after subscribing means every assignment raises TextChanged, so
            // the TLV values are written back and compared with tlvcopy before the dialog is
            // shown.
            updateFormsFromTLVArray();
        }

        /// <summary>
        /// The handlers attached here are removed only in OnFormClosing, so calling this method a
        /// second time on the same form attaches each handler twice.
        /// </summary>
        private void updateFormsFromTLVArray()
        {
            // Must run before the assignments below so the initial values go through the same
            // change-highlight path as user edits.
            assignChangeNotificationEvents(onChangeEvent.Subscribe);

            // A configuration that lacks one of the fields 751 to 762 is reported as incompatible,
            // as in the scan above, and the boxes from that field on stay empty.
            try
            {
                // The result of findTLV indexes tlv directly; an index outside the array makes the
                // indexer throw, which stops loading at that field and falls to the catch below.
                textBox_751.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(751, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_752.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(752, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_753.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(753, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_754.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(754, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_755.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(755, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_756.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(756, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_757.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(757, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_758.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(758, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_759.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(759, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_760.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(760, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_761.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(761, PRiMAtoolHelpers.tlv)].fieldvalue;
                textBox_762.Text = PRiMAtoolHelpers.tlv[PRiMAtoolHelpers.findTLV(762, PRiMAtoolHelpers.tlv)].fieldvalue;
            }
            catch
            {
                // Boxes filled before the failing field keep their values.
                MessageBox.Show(Properties.Resources.ErrorConfigFileNotCompatibleWithPRiMAtoolVersion);
            }
        }

        // ---------------------------------------------------------------------------------------------------------------------
        // ************************************************ Value Change Notification *********************************************
        // ---------------------------------------------------------------------------------------------------------------------
        private void assignChangeNotificationEvents(onChangeEvent onChange)
        {
            // Any exception while scanning, such as a matching control that is not a
            // MaskedTextBox, shows the same incompatibility message, and handlers attached before
            // the failure stay attached.
            try
            {
                for (int i = 0; i < PRiMAtoolHelpers.tlv.Length; i++)
                {
                    // Only STRING fields with the SMS_REPORTING_ name prefix get a handler, so
                    // other tlv entries are never tied to a box here even if a control with a
                    // matching name exists.
                    if ((PRiMAtoolHelpers.tlvNameStartsWith(PRiMAtoolHelpers.tlv[i].tEnum, "SMS_REPORTING_")) && (PRiMAtoolHelpers.tlv[i].fieldtype == TlvDataType.STRING))
                    {
                        // D3 pads the field number to three digits: field 751 gives textBox_751,
                        // and field 87 would give textBox_087.
                        string ctrlName = "textBox_" + PRiMAtoolHelpers.tlv[i].tField.ToString("D3");
                        // Searching all children reaches the boxes nested inside groupBox51; a
                        // field with no matching box is skipped.
                        MaskedTextBox textBox = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                        if(textBox != null)
                        {
                            if (onChange == onChangeEvent.Subscribe)
                            {
                                textBox.TextChanged += new EventHandler(control_ValueChanged);
                            }
                            else
                            {
                                // Removal works with a freshly built delegate because delegates
                                // compare equal by target and method.
                                textBox.TextChanged -= new EventHandler(control_ValueChanged);
                            }
                        }
                    }
                }
            }
            catch
            {

                MessageBox.Show(Properties.Resources.ErrorConfigFileNotCompatibleWithPRiMAtoolVersion);
            }
        }

        /// <summary>
        /// Runs for every text change, including the assignments made while loading, and does
        /// nothing unless DataValidation is on.
        /// </summary>
        private void control_ValueChanged(object sender, EventArgs e)
        {
            if (PRiMAtoolHelpers.primaToolProperties.DataValidation)
            {
                // get the TLV value for the control object
                string ctrlName = ((Control)sender).Name;
                int startIndex = ctrlName.IndexOf("_") + 1;
                int len = 0;

                // For textBox_751 the underscore is at position 7, so startIndex is 8 and the 3
                // remaining characters are taken whole; a remainder longer than 4 characters loses
                // its last two, so a name ending in _75101 would yield 751.
                if ((ctrlName.Length - startIndex) <= 4)
                {
                    len = (ctrlName.Length - startIndex);
                }
                else
                {
                    len = (ctrlName.Length - startIndex - 2);
                }

                // Convert.ToInt16 throws on a non-numeric remainder or on a value above 32767, and
                // nothing in this handler catches the exception.
                int tField = Convert.ToInt16(ctrlName.Substring(startIndex, len));

                // if this control is on the current screen, post the change back to the TLV array
                int index = PRiMAtoolHelpers.findTLV(tField, PRiMAtoolHelpers.tlv);
                // A negative index means the field is not in tlv, and the change is ignored.
                if (index >= 0)
                {
                    // get the TLV type information
                    TlvDataType fieldType = PRiMAtoolHelpers.tlv[index].fieldtype;
                    MaskedTextBox mtb;
                    switch (fieldType)
                    {
                        case TlvDataType.STRING:
                            // The box is looked up again by name rather than taken from sender; if
                            // no control is found, tlv stays unchanged.
                            mtb = (MaskedTextBox)Controls.Find(ctrlName, true).FirstOrDefault();
                            if(mtb != null)
                            {
                                // The text is stored whether or not it changed, so tlv always
                                // holds the current text of the box.
                                PRiMAtoolHelpers.tlv[index].fieldvalue = mtb.Text;
                                
                                // With TrackChanges off, valChangedDB and the background colour
                                // keep whatever they were before.
                                if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                                {
                                    // The comparison uses the text as typed against tlvcopy, the
                                    // snapshot taken when the configuration was loaded, so undoing
                                    // an edit clears both the flag and the highlight.
                                    if (mtb.Text == PRiMAtoolHelpers.tlvcopy[index])
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = false;
                                        mtb.BackColor = SystemColors.Window;
                                    }
                                    else
                                    {
                                        PRiMAtoolHelpers.tlv[index].valChangedDB = true;
                                        mtb.BackColor = highlightColor;

                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }

                }
            }
        }

        // ---------------------------------------------------------------------------------------------------------------------
        // ************************************************* Form Closing Notification ********************************************
        // ---------------------------------------------------------------------------------------------------------------------
        protected override void OnFormClosing(FormClosingEventArgs e)
        { 
            base.OnFormClosing(e);
            assignChangeNotificationEvents(onChangeEvent.Unsubscribe);
        }

        /// <summary>
        /// Wired to buttonOK; closing goes through OnFormClosing, which detaches the change
        /// handlers.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
