using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class CID_wizard : Form
    {
        /// <summary>
        /// Positions of the three fields in PRiMAtoolHelpers.tlv. They are resolved once from the
        /// names passed in, and buttonOK_Click writes back through them.
        /// </summary>
        int cidCodeTlvIndex;
        int cidPartTlvIndex;
        int cidZoneTlvIndex;

        /// <summary>
        /// customCID holds the values shown for editing. customCIDcopy holds the reference values,
        /// and any field that differs from it is highlighted.
        /// </summary>
        PRiMAtoolHelpers.CustomCID customCID;
        PRiMAtoolHelpers.CustomCID customCIDcopy;

        /// <summary>
        /// Each row pairs a Contact ID code in "qualifier-event" form with its description. A
        /// leading 1 is the event and a leading 3 is its restore.
        /// </summary>
        public string[,] CID_table = new string[52, 2]
        {
            { "1-100", "Medical alert" }, { "3-100", "Medical restore" },
            { "1-101", "Personal Emergency" }, { "3-101", "Personal Emergency restore" },
            { "1-110", "Fire" }, { "3-110", "Fire restore" },
            { "1-111", "Smoke" }, { "3-111", "Smoke restore" },
            { "1-114", "Heat" }, { "3-114", "Heat restore" },
            { "1-115", "Pull Station" }, { "3-115", "Pull Station restore" },
            { "1-120", "Panic" }, { "3-120", "Panic restore" },
            { "1-121", "Duress" }, { "3-121", "Duress restore" },
            { "1-130", "Burglary" }, { "3-130", "Burglary restore" },
            { "1-131", "Perimeter" }, { "3-131", "Perimeter restore" },
            { "1-137", "Tamper" }, { "3-137", "Tamper restore" },
            { "1-145", "Expansion module tamper" }, { "3-145", "Expansion module restore" },
            { "1-151", "Gas detected" }, { "3-151", "Gas restore" },
            { "1-162", "Carbon Monoxide detected" }, { "3-162", "Carbon Monoxide restore" },
            { "1-300", "System Trouble" }, { "3-300", "System restore" },
            { "1-301", "AC Loss" }, { "3-301", "AC restore" },
            { "1-302", "Low system battery" }, { "3-302", "System battery OK" },
            { "1-305", "System reset" },
            { "1-306", "Panel programming changed" },
            { "1-309", "Battery test failure" }, { "3-309", "Battery test OK" },
            { "1-320", "Sounder/Relay fault" }, { "3-320", "Sounder/Relay restore" },
            { "1-321", "Bell 1 fault" }, { "3-321", "Bell 1 restore" },
            { "1-322", "Bell 2 fault" }, { "3-322", "Bell 2 restore" },
            { "1-400", "Disarm" }, { "3-400", "Arm" },
            { "1-401", "Disarm by user" }, { "3-401", "Arm by user" },
            { "1-403", "Automatic disarm" }, { "3-403", "Automatic arm" },
            { "1-407", "Remote disarm" }, { "3-407", "Remote arm" }
        };

        /// <summary>
        /// The three names identify the stored fields for the event code, the partition and the
        /// zone.
        /// </summary>
        public CID_wizard(string CidCodeTlv, string CidPartTlv, string CidZoneTlv)
        {
            // building custom CID
            customCID = new PRiMAtoolHelpers.CustomCID();
            // The copy is created before InitializeComponent, so the ValueChanged handlers never
            // see it as null once they start running.
            customCIDcopy = new PRiMAtoolHelpers.CustomCID();

            InitializeComponent();

            // This must run after InitializeComponent, because it writes into the controls that
            // call creates.
            initializeCIDwizard(CidCodeTlv, CidPartTlv, CidZoneTlv);
        }

        private void initializeCIDwizard(string cidCodeTlv, string cidPartTlv, string cidZoneTlv)
        {
            // discover index of the different fields
            cidCodeTlvIndex = PRiMAtoolHelpers.findTLVbyName(cidCodeTlv, PRiMAtoolHelpers.tlv);
            // The partition and zone indexes are looked up the same way as the event code index.
            cidPartTlvIndex = PRiMAtoolHelpers.findTLVbyName(cidPartTlv, PRiMAtoolHelpers.tlv);
            cidZoneTlvIndex = PRiMAtoolHelpers.findTLVbyName(cidZoneTlv, PRiMAtoolHelpers.tlv);

            // create custom CID object with TLV field information
            customCID = PRiMAtoolHelpers.buildCustomCid(cidCodeTlv, cidPartTlv, cidZoneTlv, false);

            // create a copy of the custom CID object
            customCIDcopy = PRiMAtoolHelpers.buildCustomCid(cidCodeTlv, cidPartTlv, cidZoneTlv, true);

            // An exception in any step leaves the remaining fields at their designer defaults,
            // and OK is then disabled. Setting Value outside the control's Minimum..Maximum range
            // throws, so the partition must be 0..99 and the zone 0..255.
            try
            {

                // Build event code part
                textBoxEvtCode.Text = customCID.eventCode.ToString("D4");


                // The field is recoloured explicitly in both branches so the display never depends
                // on the designer's default colour.
                if (customCID.eventCode != customCIDcopy.eventCode)
                {
                    // Highlight the field to show that its value differs from the original
                    textBoxEvtCode.BackColor = PRiMAtoolHelpers.highlightColor;
                }
                else
                {
                    textBoxEvtCode.BackColor = System.Drawing.SystemColors.Window;
                }

                // Build the partition part
                numericUpDownPart.Value = customCID.part;

                if (customCID.part != customCIDcopy.part)
                {
                    // Highlight the field to show that its value differs from the original
                    numericUpDownPart.BackColor = PRiMAtoolHelpers.highlightColor;
                }
                else
                {
                    numericUpDownPart.BackColor = System.Drawing.SystemColors.Window;
                }

                // build the Zone part
                numericUpDownZone.Value = customCID.zone;

                if (customCID.zone != customCIDcopy.zone)
                {
                    // Highlight the field to show that its value differs from the original
                    numericUpDownZone.BackColor = PRiMAtoolHelpers.highlightColor;
                }
                else
                {
                    numericUpDownZone.BackColor = System.Drawing.SystemColors.Window;
                }
            }
            catch
            {
                // The fields left at their defaults must not be written over the stored values.
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Dashes from the mask are stripped and the digits are parsed as a decimal number, then
        /// stored as 8 hex digits. For example, "1-130" becomes 1130, which is stored as
        /// "0000046A". If parsing fails, the event code field is left untouched.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // update event code       
            UInt32 newEv = 0;
            if (UInt32.TryParse(textBoxEvtCode.Text.Replace("-", string.Empty), out newEv))
            {
                // update the CID code tlv value
                PRiMAtoolHelpers.tlv[this.cidCodeTlvIndex].fieldvalue = newEv.ToString("X8");

                // check if fields value has been modified against the copy and DB and update accordingly
                if (PRiMAtoolHelpers.tlv[cidCodeTlvIndex].fieldvalue.ToUpper() != PRiMAtoolHelpers.tlvcopy[cidCodeTlvIndex].ToUpper())
                {
                    // The change flag compares against tlvcopy, not against customCIDcopy.
                    // Comparing in upper case means differences in hex letter case alone never
                    // count as a change.
                    PRiMAtoolHelpers.tlv[cidCodeTlvIndex].valChangedDB = true;
                }
                else
                {
                    PRiMAtoolHelpers.tlv[cidCodeTlvIndex].valChangedDB = false;
                }
            }


            // update partition
            PRiMAtoolHelpers.tlv[this.cidPartTlvIndex].fieldvalue = ((uint)numericUpDownPart.Value).ToString("X2");

            // check if fields value has been modified against the copy and DB and update accordingly
            if (PRiMAtoolHelpers.tlv[cidPartTlvIndex].fieldvalue.ToUpper() != PRiMAtoolHelpers.tlvcopy[cidPartTlvIndex].ToUpper())
            {
                PRiMAtoolHelpers.tlv[cidPartTlvIndex].valChangedDB = true;
            }
            else
            {
                PRiMAtoolHelpers.tlv[cidPartTlvIndex].valChangedDB = false;
            }

            // update zone
            PRiMAtoolHelpers.tlv[this.cidZoneTlvIndex].fieldvalue = ((uint)numericUpDownZone.Value).ToString("X2");

            // check if fields value has been modified against the copy and DB and update accordingly
            if (PRiMAtoolHelpers.tlv[cidZoneTlvIndex].fieldvalue.ToUpper() != PRiMAtoolHelpers.tlvcopy[cidZoneTlvIndex].ToUpper())
            {
                PRiMAtoolHelpers.tlv[cidZoneTlvIndex].valChangedDB = true;
            }
            else
            {
                PRiMAtoolHelpers.tlv[cidZoneTlvIndex].valChangedDB = false;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Programmatic Value assignments also raise this event, so the highlight is kept in step
        /// with each change.
        /// </summary>
        private void numericUpDownZone_ValueChanged(object sender, EventArgs e)
        {
            // This handler can run before the copy exists, and the check guards against that.
            if (customCIDcopy != null)
            {
                if (numericUpDownZone.Value != customCIDcopy.zone)
                {
                    // Highlight the field to show that its value differs from the original
                    numericUpDownZone.BackColor = PRiMAtoolHelpers.highlightColor;

                }
                else
                {
                    numericUpDownZone.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        private void numericUpDownPart_ValueChanged(object sender, EventArgs e)
        {
            if (customCIDcopy != null)
            {
                if (numericUpDownPart.Value != customCIDcopy.part)
                {
                    // Highlight the field to show that its value differs from the original
                    numericUpDownPart.BackColor = PRiMAtoolHelpers.highlightColor;

                }
                else
                {
                    numericUpDownPart.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Rejected keys are replaced with char 0 so the control ignores them. '.' and backspace
        /// (8) are let through.
        /// </summary>
        private void textBoxEvtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ensure that the pressed key is an upper-case hexadecimal value.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < 'B' || e.KeyChar > 'F') && (e.KeyChar < 'b' || e.KeyChar > 'f') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.KeyChar = (char)0;
            }

            // Convert lowercase to uppercase.
            if (e.KeyChar >= 'b' && e.KeyChar <= 'f')
                e.KeyChar = (char)(e.KeyChar - 32);
        }

    }
}
