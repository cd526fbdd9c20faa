/*
 * Collects digits typed on an on-screen keypad and sends them to the panel as TLV messages through
 * PRiMAtoolHelpers.panelWrite. Digit buttons append to a single buffer that holds at most eight
 * digits, and the display is refreshed after every change. The * and # keys submit the buffer
 * under different TLV types only when it holds at least four digits, and clear it in either case.
 * The two quick-arm buttons send their own TLV type with an empty value and leave the buffer as it
 * is.
 */
using System;
using System.Windows.Forms;


namespace PRiMAtool
{
    public partial class VirtualKeypad : Form
    {
        /// <summary>
        /// Code length rules: * and # need at least 4 digits, and a digit pressed when 8 are
        /// already held empties the buffer instead of being added.
        /// </summary>
        const int MinKeyBufferLength = 4;
        const int MaxKeyBufferLength = 8;
        /// <summary>
        /// TLV types passed to composeTLV: 12 and 13 carry the typed digits, 14 and 15 are sent
        /// with an empty value.
        /// </summary>
        const int KEYBOARD_BUFFER_SHARP = 12;
        const int KEYBOARD_BUFFER_ASTERISK = 13;
        const int QUICK_ARM_AWAY = 14;
        const int QUICK_ARM_STAY = 15;

        /// <summary>
        /// One buffer for the lifetime of the form; every key handler reads and writes this
        /// instance.
        /// </summary>
        private VirtualKpd virtualKpd = new VirtualKpd();

        public VirtualKeypad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the typed digits as a string; it starts empty and this file only ever assigns
        /// literals or concatenations, so Length can always be read.
        /// </summary>
        class VirtualKpd
        {
            private string kpdBuf = "";
            public string KeyBuffer { get { return kpdBuf; } set { kpdBuf = value; } }
        }

        /// <summary>
        /// Called at the end of every buffer change so the display always matches what would be
        /// sent.
        /// </summary>
        private void updateVirtualKeypadDisplay()
        {
            virtualKeypadDisplay.Text = virtualKpd.KeyBuffer;
        }

        private void virtualKeypadBeepError()
        { }

        /// <summary>
        /// Does not read or clear the buffer, so digits typed before a quick arm are still there
        /// afterwards.
        /// </summary>
        private void buttonQuickArmAway_Click(object sender, EventArgs e)
        {
            String tlvMessage = PRiMAtoolHelpers.composeTLV(QUICK_ARM_AWAY, string.Empty);
            PRiMAtoolHelpers.panelWrite(tlvMessage);
        }

        private void buttonQuickArmStay_Click(object sender, EventArgs e)
        {
            String tlvMessage = PRiMAtoolHelpers.composeTLV(QUICK_ARM_STAY, string.Empty);
            PRiMAtoolHelpers.panelWrite(tlvMessage);
        }

        /// <summary>
        /// Appends while fewer than 8 digits are held: "1234567" plus 8 gives "12345678", and one
        /// more press empties the buffer and drops that digit.
        /// </summary>
        private void virtKpd_keyin(int keynum)
        {
            if (virtualKpd.KeyBuffer.Length < (MaxKeyBufferLength))
            {
                virtualKpd.KeyBuffer = virtualKpd.KeyBuffer + keynum.ToString();
            }
            else
            {
                virtualKpd.KeyBuffer = "";
                virtualKeypadBeepError();
            }
            updateVirtualKeypadDisplay();
        }

        /// <summary>
        /// With fewer than 4 digits the buffer is just emptied and nothing is sent; "123" is
        /// cleared, while "1234" is sent and then cleared.
        /// </summary>
        private void virtKpd_keyin_asterisk()
        {
            if (virtualKpd.KeyBuffer.Length < MinKeyBufferLength)
            {
                virtualKpd.KeyBuffer = "";
                virtualKeypadBeepError();
            }
            else
            {
                // The buffer is sent as the TLV value and is emptied only after the write call
                // returns.
                string tlvMessage = PRiMAtoolHelpers.composeTLV(KEYBOARD_BUFFER_ASTERISK, virtualKpd.KeyBuffer);
                PRiMAtoolHelpers.panelWrite(tlvMessage);
                virtualKpd.KeyBuffer = "";
            }
            updateVirtualKeypadDisplay();
        }

        /// <summary>
        /// Follows the same rules as the asterisk key but sends TLV type 12 instead of 13.
        /// </summary>
        private void virtKpd_keyin_sharp()
        {
            if (virtualKpd.KeyBuffer.Length < MinKeyBufferLength)
            {
                virtualKpd.KeyBuffer = "";
                virtualKeypadBeepError();
            }
            else
            {
                string tlvMessage = PRiMAtoolHelpers.composeTLV(KEYBOARD_BUFFER_SHARP, virtualKpd.KeyBuffer);
                PRiMAtoolHelpers.panelWrite(tlvMessage);
                virtualKpd.KeyBuffer = "";
            }
            updateVirtualKeypadDisplay();
        }

        private void virtKpd_keyin_F1()
        {
        }
        private void virtKpd_keyin_F2()
        {
        }
        private void virtKpd_keyin_F3()
        {
        }
        private void virtKpd_keyin_F4()
        {
        }
        private void virtKpd_keyin_F5()
        {
        }
        private void virtKpd_keyin_F6()
        {
        }

        /// <summary>
        /// Each digit button passes its digit to virtKpd_keyin; 0 is wired through key0_Click_1.
        /// </summary>
        private void key1_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(1);
        }

        private void key2_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(2);
        }

        private void key3_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(3);
        }

        private void key4_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(4);
        }

        private void key5_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(5);
        }

        private void key6_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(6);
        }

        private void key7_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(7);
        }

        private void key8_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(8);
        }

        private void key9_Click(object sender, EventArgs e)
        {
            virtKpd_keyin(9);
        }

        private void key0_Click_1(object sender, EventArgs e)
        {
            virtKpd_keyin(0);
        }

        /// <summary>
        /// The * and # buttons are the only keys that send typed digits to the panel.
        /// </summary>
        private void keyASTRX_Click(object sender, EventArgs e)
        {
            virtKpd_keyin_asterisk();
        }

        private void keySHARP_Click(object sender, EventArgs e)
        {
            virtKpd_keyin_sharp();
        }

        private void keyF1_Click(object sender, EventArgs e)
        {
            virtKpd_keyin_F1();
        }
        private void keyF2_Click(object sender, EventArgs e)
        {
            virtKpd_keyin_F2();
        }
        private void keyF3_Click(object sender, EventArgs e)
        {
            virtKpd_keyin_F3();
        }
        private void keyF4_Click(object sender, EventArgs e)
        {
            virtKpd_keyin_F4();
        }
        private void keyF5_Click(object sender, EventArgs e)
        {
            virtKpd_keyin_F5();
        }
        private void keyF6_Click(object sender, EventArgs e)
        {
            virtKpd_keyin_F6();
        }
    }
}
