/*
 * Runs a modal pairing step that connects the tool to a panel through a cloud service. It works
 * either with a pairing code plus installer code, or with a stored 16-character key plus the
 * device UID. initPairing validates the input, disables the inputs, shows the spinning wheel,
 * starts the comms timer and sends the first request. Each timer tick resends the same request
 * until maxDownloadRetryAttempts is reached, then reports that the panel is not responding and
 * re-enables the inputs. A SIMPLE_STATUS GUI event closes the dialog with OK; any other close sets
 * the tool state to Offline. Closing always stops the timer and removes the static event handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PRiMAtool;
using System.Globalization;
using System.Timers;

namespace PRiMAtool
{
    public partial class PairingRemoteDownloading : Form
    {
        // keeps the message box above other windows
        private const MessageBoxOptions MessageBoxTopMost = (MessageBoxOptions)0x40000;

        /// <summary>
        /// Filled by initPairing from field 87 and the entry after it, then reused unchanged by
        /// every key-mode retry; if field 87 is not found, it keeps whatever it held before, which
        /// is empty on first use.
        /// </summary>
        string cloudKey = string.Empty;
        /// <summary>
        /// The UID "01:02:03:04" loses its colons and parses as hex 0x01020304, which is 16909060;
        /// non-hex text, more than eight hex digits, or a result of zero stops key mode with the
        /// UID message.
        /// </summary>
        uint UID_int;
        
        /// <summary>
        /// Stays true until pairing succeeds; when true, closing sets the tool state to Offline.
        /// </summary>
        Boolean abortCodeEntry = true;
        /// <summary>
        /// The pairing code without dashes, so "1234-5678" becomes "12345678"; it is kept so that
        /// timer retries resend the same code, and it is cleared when validation fails.
        /// </summary>
        string bindCode = string.Empty;
        /// <summary>
        /// The interval is commsTimeout in milliseconds; with no SynchronizingObject set, Elapsed
        /// runs on a thread-pool thread and repeats until stopped, which is why the handler stops
        /// the timer first.
        /// </summary>
        System.Timers.Timer commsTimeoutTimer = new System.Timers.Timer(PRiMAtoolHelpers.commsTimeout);
        /// <summary>
        /// Counts timeouts since the last initPairing; setting it to maxDownloadRetryAttempts makes
        /// the next tick give up.
        /// </summary>
        int retryAttempts;

        public PairingRemoteDownloading()
        {
            InitializeComponent();

            // remember the user's last preference (pairing code or stored key)
            checkBoxConnectWithKey.Checked = PRiMAtool.Properties.Settings.Default.UseStoredRemoteKey;

            // set the cursor starting point
            ActiveControl = textBoxPairingCodePrompt;
            
            // GuiEvent is reached through the type, so the helper holds a reference to this form
            // until OnFormClosing removes the handler; the removal here only affects handlers of
            // this same instance.
            PRiMAtoolHelpers.GuiEvent -= new EventHandler(GuiEventHandler);
            PRiMAtoolHelpers.GuiEvent += new EventHandler(GuiEventHandler);

            PRiMAtoolHelpers.IncomingIPConnectionEvent -= new EventHandler(incomingIPConnectionEventHandler);

            commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(commsTimeoutTimerEventHandler);
            commsTimeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(commsTimeoutTimerEventHandler);

            // Enter runs buttonOK, and Esc clicks buttonAbort, so Esc takes the Abort path and
            // sets the state to Offline.
            AcceptButton = buttonOK;
            CancelButton = buttonAbort;

            this.BringToFront();
            this.Focus();
        }

        /// <summary>
        /// With a handle, BeginInvoke queues the method and returns at once, so the try only covers
        /// the posting, and an exception inside method surfaces later on the UI thread. Without a
        /// handle, the method runs on the caller's thread and its exceptions are swallowed.
        /// </summary>
        private void invokeOnFormThread(MethodInvoker method)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    this.BeginInvoke((EventHandler)((s, e) => { method(); }));
                }
                catch { }
            }
            else
            {
                try
                {
                    method();
                }
                catch { }
            }
        }

        private void commsTimeoutTimerEventHandler(Object sender, ElapsedEventArgs e)
        {
            // The counter goes up before the check: with a maximum of 3, the first two timeouts
            // resend and the third gives up, so at most 3 requests go out in all.
            retryAttempts++;
            commsTimeoutTimer.Stop();  // in case it was still running

            if (retryAttempts < PRiMAtoolHelpers.maxDownloadRetryAttempts)
            {
                if (!checkBoxConnectWithKey.Checked)
                {
                    // retry the pairing code (bind method)
                    commsTimeoutTimer.Start();  // need to stop this before disposal in the event handler!
                    // A negative result jumps the counter to the maximum; because the timer was
                    // restarted above, the failure message then appears after one more timeout
                    // rather than at once.
                    if (PRiMAtoolHelpers.BindViaCloud(bindCode, PRiMAtoolHelpers.deviceProperties.InstallerCode) < 0)
                    {
                        retryAttempts = PRiMAtoolHelpers.maxDownloadRetryAttempts;
                    }
                }
                else
                {
                    // retry the Cloud key method
                    commsTimeoutTimer.Start();  // need to stop this before disposal in the event handler!
                    // As in the pairing branch, a negative result makes the next tick the last
                    // one.
                    if(PRiMAtoolHelpers.ConnectToCloud(cloudKey, PRiMAtoolHelpers.deviceProperties.InstallerCode, UID_int) < 0)
                    {
                        retryAttempts = PRiMAtoolHelpers.maxDownloadRetryAttempts;
                    }
                }
            }
            else
            {
                // running on the timer thread, so hand the UI work to the form thread
                MethodInvoker method = new MethodInvoker(delegate()
                {
                    MessageBox.Show(Properties.Resources.PanelNotRespondingMessage, Properties.Resources.PanelNotRespondingTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                    
                    // Re-enabling lets the user edit and press OK again, which starts a fresh
                    // count in initPairing.
                    textBoxPairingCodePrompt.Enabled = true;
                    textBoxInstCode.Enabled = true;
                    buttonOK.Enabled = true;
                    spinningWheel.Visible = false;
                });
                invokeOnFormThread(method);
            }
        }

        private void incomingIPConnectionEventHandler(Object sender, EventArgs e)
        {
            invokeOnFormThread(delegate()
            {
                // An incoming panel connection ends the dialog as a successful pairing, so closing
                // does not put the tool offline.
                abortCodeEntry = false; // onFormClosing()
                DialogResult = DialogResult.OK;
                // Close runs OnFormClosing, which stops the timer and removes the event handlers.
                Close();
            });
        }

        private void initPairing()
        {
            // Each OK press starts a new count of timeouts.
            retryAttempts = 0;

            // Stored before validation; in pairing mode a failed check clears it again, while in
            // key mode an invalid code stays stored.
            PRiMAtoolHelpers.deviceProperties.InstallerCode = textBoxInstCode.Text.Trim();

            if (!checkBoxConnectWithKey.Checked)
            {
                // if we are using the pairing prompt and valid pairing
                bindCode = textBoxPairingCodePrompt.Text.Replace("-", string.Empty);
                
                // Both codes must pass; otherwise the inputs stay enabled and no message is shown.
                if(PRiMAtoolHelpers.validateCode(bindCode, CodeTypes.PAIRING) && PRiMAtoolHelpers.validateCode(PRiMAtoolHelpers.deviceProperties.InstallerCode, CodeTypes.INSTALLER))
                {
                    textBoxPairingCodePrompt.Enabled = false;
                    textBoxInstCode.Enabled = false;
                    buttonOK.Enabled = false;
     
                    spinningWheel.Visible = true;

                    // start the comms timeout
                    commsTimeoutTimer.Stop();  // in case it was still running
                    commsTimeoutTimer.Start();
                    
                    // The return value is ignored here; if no reply arrives, the timer tick
                    // resends, and a negative result there forces the final attempt.
                    PRiMAtoolHelpers.BindViaCloud(bindCode, PRiMAtoolHelpers.deviceProperties.InstallerCode);
                }
                else
                {
                    bindCode = string.Empty;
                    PRiMAtoolHelpers.deviceProperties.InstallerCode = string.Empty;
                }
            }
            else
            {
                // if we are using the key and valid installer code
                if(PRiMAtoolHelpers.validateCode(PRiMAtoolHelpers.deviceProperties.InstallerCode, CodeTypes.INSTALLER))
                {
                    if (uint.TryParse(PRiMAtoolHelpers.deviceProperties.Version.UID.Replace(":", ""), NumberStyles.HexNumber, null, out UID_int) && UID_int != 0)
                    {
                        // load the stored key from the config field and the one after it
                        int cloudKeyIndex = PRiMAtoolHelpers.findTLV(87, PRiMAtoolHelpers.tlv);
                        if (cloudKeyIndex >= 0)
                        {
                            // The key is split across two entries, field 87 and the one that
                            // follows it in tlv order, joined together.
                            cloudKey = PRiMAtoolHelpers.tlv[cloudKeyIndex].fieldvalue + PRiMAtoolHelpers.tlv[cloudKeyIndex + 1].fieldvalue;
                        }

                        // The combined key must be exactly 16 characters; any other length shows
                        // the key message and sends nothing.
                        if (cloudKey != string.Empty && cloudKey.Length == 16)
                        {
                            textBoxInstCode.Enabled = false;
                            buttonOK.Enabled = false;

                            spinningWheel.Visible = true;

                            // start the comms timeout
                            commsTimeoutTimer.Stop();  // in case it was still running
                            commsTimeoutTimer.Start();

                            PRiMAtoolHelpers.ConnectToCloud(cloudKey, PRiMAtoolHelpers.deviceProperties.InstallerCode, UID_int);
                        }
                        else
                        {
                            MessageBox.Show("Key not defined or invalid, cannot connect to Cloud. Open settings file before attempting remote download.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("UID not defined, cannot connect to Cloud. Open settings file before attempting remote download.");
                    }
                    // Cleared whenever the installer code is valid, whether or not the connection
                    // was started.
                    PRiMAtoolHelpers.primaToolProperties.awaitingAuthorization = false;
                }
                else
                {
                    MessageBox.Show("Enter Installer code to connect via Cloud.");
                }
            }

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            initPairing();
        }

        /// <summary>
        /// Only SIMPLE_STATUS is handled, and it is treated as the success signal. The cast assumes
        /// every GuiEvent carries GuiEventArgs and throws otherwise. The event may be raised off
        /// the UI thread, hence invokeOnFormThread.
        /// </summary>
        void GuiEventHandler(object sender, EventArgs e)
        {
            switch(((PRiMAtoolHelpers.GuiEventArgs)e).guiEventType)
            {
                case GuiEventType.GUI_EVENT_SIMPLE_STATUS:
                    MethodInvoker method = new MethodInvoker(delegate()
                    {
                        // Cleared before Close so that OnFormClosing leaves the tool state alone.
                        abortCodeEntry = false; // onFormClosing()
                        DialogResult = DialogResult.OK;
                        Close();
                    });
                    invokeOnFormThread(method);
                    break;

                default:
                    break;
            }
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            // Set here and again by OnFormClosing, since abortCodeEntry is still true on this path
            // unless a success has already arrived.
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.Offline;

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs for every way of closing; stopping the timer and removing its handler keeps later
        /// ticks from retrying, though a tick already running on a thread-pool thread may still
        /// finish.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            PRiMAtoolHelpers.GuiEvent -= new EventHandler(GuiEventHandler);
            PRiMAtoolHelpers.IncomingIPConnectionEvent -= new EventHandler(incomingIPConnectionEventHandler);

            commsTimeoutTimer.Stop();
            commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(commsTimeoutTimerEventHandler);

            // Still true means no success event closed the dialog, as after Abort, Esc or the
            // title-bar close.
            if(abortCodeEntry == true)
            {
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.Offline;
            }
        }

        /// <summary>
        /// Key mode hides the pairing code box and its labels. The constructor sets Checked from
        /// the saved setting, which raises this handler when that differs from the unchecked
        /// default, so the initial layout follows the setting.
        /// </summary>
        private void checkBoxConnectWithKey_CheckedChanged(object sender, EventArgs e)
        {
            label1.Visible = !checkBoxConnectWithKey.Checked;
            label3.Visible = !checkBoxConnectWithKey.Checked;
            textBoxPairingCodePrompt.Visible = !checkBoxConnectWithKey.Checked;

            // Stores the choice in Settings.Default, the value the constructor reads when the
            // dialog is next created.
            PRiMAtool.Properties.Settings.Default.UseStoredRemoteKey = checkBoxConnectWithKey.Checked;
        }

        /// <summary>
        /// Selecting all on click lets the password-style code be replaced in one go; any error
        /// from focusing or selecting is ignored.
        /// </summary>
        private void textBoxInstCode_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxInstCode.Focus();
                textBoxInstCode.SelectAll();
            }
            catch { }
        }
    }
}
