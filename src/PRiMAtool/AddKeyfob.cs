using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using PRiMAtool.Properties;

namespace PRiMAtool
{
    /// <summary>
    /// Adds a keyfob in a slot, or edits one: its user and the functions of its buttons A to D. A
    /// new keyfob is bound first, through the wireless binding commands with the slot's
    /// RC_TX_DEV_n tag as the line: the panel learns the keyfob when it is pressed and answers
    /// with its serial. OK writes RC_TX_DEV_n, USER_RC_TX_DEV_n and RC_TX_DEV_BUTTON_A..D_n and
    /// uploads them; the dialog returns OK when the panel took them.
    /// </summary>
    public partial class AddKeyfob : Form
    {
        private PRiMAtoolHelpers.Keyfob keyfob;
        private AddEditMode editMode;
        private bool binding;

        /// <summary>
        /// Internal user index of each item of comboBoxUser.
        /// </summary>
        private List<uint> userIndexes = new List<uint>();

        /// <summary>
        /// Polls the binding status every commsTimeout while binding; Elapsed comes on a pool
        /// thread.
        /// </summary>
        private System.Timers.Timer statusRequestTimer = new System.Timers.Timer(PRiMAtoolHelpers.commsTimeout);

        public AddKeyfob(PRiMAtoolHelpers.Keyfob keyfob, AddEditMode mode)
        {
            this.keyfob = keyfob;
            editMode = mode;
            InitializeComponent();
            initAddKeyfob();
        }

        /// <summary>
        /// Runs UI work on the form's thread, because the panel's replies come on the comms
        /// threads; before the handle exists the method runs directly.
        /// </summary>
        private void invokeOnFormThread(MethodInvoker method)
        {
            if (IsHandleCreated)
            {
                try
                {
                    Invoke((EventHandler)((e, a) => method.Invoke()));
                }
                catch { }
            }
            else
            {
                method.Invoke();
            }
        }

        private void initAddKeyfob()
        {
            uint currentUser = (keyfob.keyfobUser == null) ? 0 : keyfob.keyfobUser.UserIndex;
            // The first item keeps a keyfob that has no numbered user (any, installer, quick arm)
            // as it is.
            userIndexes.Add(currentUser < (uint)UsersManagement.UserTypeEnum.USER_NR_1 ? currentUser : 0);
            comboBoxUser.Items.Add(Resources.UsernameDefaultUndef);
            for (uint n = 1; n <= 32; n++)
            {
                int i = PRiMAtoolHelpers.findTLVbyName("NAME_OF_USER_" + n, PRiMAtoolHelpers.tlv);
                if (i >= 0)
                {
                    userIndexes.Add(n + (uint)UsersManagement.UserTypeEnum.USER_NR_1 - 1);
                    comboBoxUser.Items.Add(n + ": " + PRiMAtoolHelpers.tlv[i].fieldvalue);
                }
            }
            comboBoxUser.SelectedIndex = Math.Max(0, userIndexes.IndexOf(currentUser));

            ComboBox[] buttons = { comboBoxButtonA, comboBoxButtonB, comboBoxButtonC, comboBoxButtonD };
            int[] functions = { keyfob.buttonAfunc, keyfob.buttonBfunc, keyfob.buttonCfunc, keyfob.buttonDfunc };
            for (int b = 0; b < buttons.Length; b++)
            {
                buttons[b].Items.AddRange(PRiMAtoolHelpers.keyfobButtonFunctionsList.ToArray());
                if (functions[b] < buttons[b].Items.Count)
                {
                    buttons[b].SelectedIndex = functions[b];
                }
            }

            labelSlotNumber.Text = keyfob.keyfobSlot.ToString();
            textBoxSerial.Text = (keyfob.serialNo != 0) ? keyfob.serialNo.ToString() : string.Empty;
            buttonBind.Text = Resources.EvolinkBindingButtonTextBind;
            if (editMode == AddEditMode.EDIT_MODE)
            {
                Text = Resources.EditKeyfobsAltTitle;
                buttonBind.Visible = false;
                labelBindingStatus.Visible = false;
                pictureBoxKeyfob.Image = Resources.rmt4_flat_SM;
            }
            else
            {
                labelBindingStatus.Text = Resources.KeyfobBindingClickBind;
                buttonOK.Enabled = false;
            }

            statusRequestTimer.Elapsed -= requestBindingStatus;
            statusRequestTimer.Elapsed += requestBindingStatus;
            PRiMAtoolHelpers.LogEntryEvent -= bindResponseHandler;
            PRiMAtoolHelpers.LogEntryEvent += bindResponseHandler;
            PRiMAtoolHelpers.TlvExecStatusEvent -= tlvExecStatusEventHandler;
            PRiMAtoolHelpers.TlvExecStatusEvent += tlvExecStatusEventHandler;
        }

        /// <summary>
        /// Start (bit 0 set) or stop the panel's binding on the slot's line: the low 12 bits of
        /// the RC_TX_DEV_n tag from bit 4 upward, as in WirelessBinding; 4 bytes little-endian.
        /// </summary>
        private void sendBindingCommand(bool start)
        {
            int i = PRiMAtoolHelpers.findTLVbyName("RC_TX_DEV_" + keyfob.keyfobSlot, PRiMAtoolHelpers.tlv);
            if (i >= 0)
            {
                uint command = ((uint)PRiMAtoolHelpers.tlv[i].tField & 0xFFF) << 4 | (start ? 1u : 0u);
                PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV((int)PRiMAtoolHelpers.CommandIDs.AC_LWL_BINDING, BitConverter.ToString(BitConverter.GetBytes(command)).Replace("-", "")));
            }
        }

        private void requestBindingStatus(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV((int)PRiMAtoolHelpers.CommandIDs.AC_LWL_BINDING_STATUS, BitConverter.ToString(BitConverter.GetBytes(44u)).Replace("-", "")));
        }

        private void startBinding()
        {
            binding = true;
            buttonBind.Text = Resources.EvolinkBindingButtonTextCancel;
            buttonOK.Enabled = false;
            labelBindingStatus.Text = Resources.KeyfobBindingPressTwiceToBind;
            pictureBoxKeyfob.Image = Resources.rmt4_flat_SM_greyed;
            sendBindingCommand(true);
            requestBindingStatus(null, EventArgs.Empty);
            statusRequestTimer.Stop();
            statusRequestTimer.Start();
        }

        private void stopBinding(string statusText)
        {
            statusRequestTimer.Stop();
            binding = false;
            buttonBind.Text = Resources.EvolinkBindingButtonTextBind;
            labelBindingStatus.Text = statusText;
        }

        /// <summary>
        /// The binding response (AC_LWL_BINDING_RESPONSE, 16 hex): status 01 = bound, with the
        /// serial in characters 8 to 15 as little-endian bytes; 00 = the panel stopped binding;
        /// 0A = still waiting.
        /// </summary>
        private void bindResponseHandler(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.LogEntryEventArgs entry = (PRiMAtoolHelpers.LogEntryEventArgs)e;
            if (!binding || entry.messageOrigin != (int)PRiMAtoolHelpers.CommandIDs.AC_LWL_BINDING_RESPONSE || entry.logEntry.Length != 16)
            {
                return;
            }
            string status = entry.logEntry.Substring(0, 2);
            if (status == "01")
            {
                keyfob.serialNo = uint.Parse(PRiMAtoolHelpers.getDisplayStyleUID(entry.logEntry.Substring(8, 8), false).Replace(":", ""), NumberStyles.HexNumber);
                invokeOnFormThread(() =>
                {
                    stopBinding(Resources.KeyfobBindingSuccessful);
                    textBoxSerial.Text = keyfob.serialNo.ToString();
                    pictureBoxKeyfob.Image = Resources.rmt4_flat_SM;
                    buttonOK.Enabled = true;
                });
            }
            else if (status == "00")
            {
                invokeOnFormThread(() => { stopBinding(Resources.KeyfobBindingFailed); });
            }
        }

        /// <summary>
        /// A binding start the panel refuses (exec status bit 0 clear) fails the binding.
        /// </summary>
        private void tlvExecStatusEventHandler(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.LogEntryEventArgs entry = (PRiMAtoolHelpers.LogEntryEventArgs)e;
            if (binding && entry.messageOrigin == (int)PRiMAtoolHelpers.CommandIDs.AC_LWL_BINDING && (PRiMAtoolHelpers.hexStringToByteArray(entry.logEntry)[0] & 1) == 0)
            {
                invokeOnFormThread(() => { stopBinding(Resources.KeyfobBindingFailed); });
            }
        }

        private void setKeyfobTlv(string namePrefix, string value)
        {
            int i = PRiMAtoolHelpers.findTLVbyName(namePrefix + keyfob.keyfobSlot, PRiMAtoolHelpers.tlv);
            if (i >= 0)
            {
                PRiMAtoolHelpers.tlv[i].fieldvalue = value;
                PRiMAtoolHelpers.uploadSingleTlv(PRiMAtoolHelpers.tlv[i]);
            }
        }

        private void uploadKeyfob()
        {
            keyfob.keyfobUser = new UsersManagement.User { UserIndex = userIndexes[comboBoxUser.SelectedIndex], Username = comboBoxUser.Text };
            keyfob.buttonAfunc = comboBoxButtonA.SelectedIndex;
            keyfob.buttonBfunc = comboBoxButtonB.SelectedIndex;
            keyfob.buttonCfunc = comboBoxButtonC.SelectedIndex;
            keyfob.buttonDfunc = comboBoxButtonD.SelectedIndex;
            setKeyfobTlv("RC_TX_DEV_", keyfob.serialNo.ToString("X8"));
            setKeyfobTlv("USER_RC_TX_DEV_", keyfob.keyfobUser.UserIndex.ToString("X2"));
            setKeyfobTlv("RC_TX_DEV_BUTTON_A_", keyfob.buttonAfunc.ToString("X2"));
            setKeyfobTlv("RC_TX_DEV_BUTTON_B_", keyfob.buttonBfunc.ToString("X2"));
            setKeyfobTlv("RC_TX_DEV_BUTTON_C_", keyfob.buttonCfunc.ToString("X2"));
            setKeyfobTlv("RC_TX_DEV_BUTTON_D_", keyfob.buttonDfunc.ToString("X2"));
            buttonOK.Enabled = false;
            // Removing before adding keeps one subscription on the shared worker.
            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted -= uploadOperationComplete;
            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted += uploadOperationComplete;
            PRiMAtoolHelpers.runPartialUpload();
        }

        /// <summary>
        /// OK when the panel took every setting; otherwise the dialog stays open for another try.
        /// </summary>
        private void uploadOperationComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted -= uploadOperationComplete;
            PRiMAtoolHelpers.CommProgressBarSendMessage(0);
            invokeOnFormThread(() =>
            {
                if ((bool)e.Result)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    buttonOK.Enabled = true;
                }
            });
        }

        private void buttonBind_Click(object sender, EventArgs e)
        {
            if (binding)
            {
                sendBindingCommand(false);
                stopBinding(Resources.KeyfobBindingClickBind);
            }
            else
            {
                startBinding();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            uploadKeyfob();
        }

        /// <summary>
        /// Detaches from the static helper events, so a late reply does not reach the closed
        /// form, and stops a binding still under way.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (binding)
            {
                sendBindingCommand(false);
                stopBinding(string.Empty);
            }
            statusRequestTimer.Elapsed -= requestBindingStatus;
            PRiMAtoolHelpers.LogEntryEvent -= bindResponseHandler;
            PRiMAtoolHelpers.TlvExecStatusEvent -= tlvExecStatusEventHandler;
            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted -= uploadOperationComplete;
            base.OnFormClosing(e);
        }
    }
}
