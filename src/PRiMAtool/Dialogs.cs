/*
 * Two Windows Forms dialogs that edit panel settings kept in the shared PRiMAtoolHelpers.tlv
 * table. EditRemoteCtrlRights shows one checkbox per remote-control right for a telephone entry.
 * Each toggle is written straight into that TLV's bitmask, and when change tracking is on, bits
 * that differ from tlvcopy are highlighted. AddUserForm edits an existing user by writing name,
 * rights and an optional code, then running a partial upload. To add a user, it sends the code to
 * the panel and waits, under a timeout, for an exec-status reply whose user id picks the name and
 * rights TLVs to write. Each dialog hooks its grid, timer, static or worker events when it is
 * built and unhooks them in OnFormClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PRiMAtool.Properties;

namespace PRiMAtool
{
    public class EditRemoteCtrlRights : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; the constructor sets it before editRights
        /// runs, and the value-changed handler reads it for the open dialog.
        /// </summary>
        private static int TlvIndex;
        private IContainer components = null;
        private Label label1;
        private Label labelTelephoneNo;
        private DataGridView editRightsGridView;
        private Button buttonOk;
        private DataGridViewCheckBoxColumn ColumnAllow;
        private DataGridViewTextBoxColumn ColumnRightsDescr;
        private Color highlightColor = Color.Violet;
        private Color zebraDark = Color.Lavender;
        private Color zebraLight = Color.Ivory;

        public EditRemoteCtrlRights(int tlvIndex, string telName)
        {
            this.InitializeComponent();
            EditRemoteCtrlRights.TlvIndex = tlvIndex;
            
            // Removing before adding leaves exactly one subscription per handler, even if the same
            // delegate was attached earlier.
            this.editRightsGridView.CurrentCellDirtyStateChanged -= new EventHandler(this.dataGridViewDirtyStateChanged);
            this.editRightsGridView.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewDirtyStateChanged);
            this.editRightsGridView.CellValueChanged -= new DataGridViewCellEventHandler(this.editRightsGridView_ValueChanged);
            this.editRightsGridView.CellValueChanged += new DataGridViewCellEventHandler(this.editRightsGridView_ValueChanged);

            this.editRights(tlvIndex, telName);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.editRightsGridView.CellValueChanged -= new DataGridViewCellEventHandler(this.editRightsGridView_ValueChanged);
            this.editRightsGridView.CurrentCellDirtyStateChanged -= new EventHandler(this.dataGridViewDirtyStateChanged);
        }

        /// <summary>
        /// A checkbox cell stays dirty until focus leaves it, so CellValueChanged would not fire on
        /// the click itself; committing here makes each toggle reach
        /// editRightsGridView_ValueChanged at once.
        /// </summary>
        private void dataGridViewDirtyStateChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).IsCurrentCellDirty)
            {
                ((DataGridView)sender).CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void editRightsGridView_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // One-based row number; the bit number is index - 1, which equals the row index, so
            // row 0 edits bit 0.
            int index = e.RowIndex + 1;

            if (e.ColumnIndex == this.editRightsGridView.Columns.IndexOf(this.ColumnAllow))
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)this.editRightsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                if (EditRemoteCtrlRights.TlvIndex >= 0)
                {
                    // The cell value is already committed, so the cast gives the new checked state
                    // that is written into the TLV bitmask.
                    PRiMAtoolHelpers.setTlvBitmaskBit(EditRemoteCtrlRights.TlvIndex, (bool)cell.Value, index - 1);

                    if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                    {
                        // Compares only this bit against the same bit in the untouched copy, so
                        // valChangedDB reflects whether this toggle returned the bit to its stored
                        // value.
                        if (PRiMAtoolHelpers.getBitValueFromHexString(PRiMAtoolHelpers.tlv[EditRemoteCtrlRights.TlvIndex].fieldvalue, index - 1) == PRiMAtoolHelpers.getBitValueFromHexString(PRiMAtoolHelpers.tlvcopy[EditRemoteCtrlRights.TlvIndex], index - 1))
                        {
                            PRiMAtoolHelpers.tlv[EditRemoteCtrlRights.TlvIndex].valChangedDB = false;
                            // Parity matches editRights: row 0 gives index 1, 1 % 2 == 0 is false,
                            // the same as 0 % 2 != 0 there, so restored rows get their original
                            // stripe.
                            cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(index % 2 == 0, false);
                            this.editRightsGridView.Rows[e.RowIndex].Cells[this.editRightsGridView.Columns.IndexOf(this.ColumnRightsDescr)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(index % 2 == 0, false);
                        }
                        else
                        {
                            PRiMAtoolHelpers.tlv[EditRemoteCtrlRights.TlvIndex].valChangedDB = true;
                            // The (false, true) arguments give the changed-value colour, used in
                            // place of the stripe for both cells of the row.
                            cell.Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                            this.editRightsGridView.Rows[e.RowIndex].Cells[this.editRightsGridView.Columns.IndexOf(this.ColumnRightsDescr)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one row per entry of remoteCtrlRightsList, taking each checkbox state from the
        /// bit with the same position in the TLV at tlvIndex. The list's count sets how many bits
        /// are shown.
        /// </summary>
        public void editRights(int tlvIndex, string telName)
        {
            this.labelTelephoneNo.Text = telName;

            for (int index = 0; index < PRiMAtoolHelpers.remoteCtrlRightsList.Count; index++)
            {
                // Rows are added one at a time, so Rows[index] below is the row just added.
                this.editRightsGridView.Rows.Add(PRiMAtoolHelpers.getBitmaskBitStatus(PRiMAtoolHelpers.tlv[tlvIndex], index), PRiMAtoolHelpers.remoteCtrlRightsList[index]);
                this.editRightsGridView.Rows[index].Cells[this.editRightsGridView.Columns.IndexOf(this.ColumnRightsDescr)].ReadOnly = true;
                this.editRightsGridView.Rows[index].Cells[this.editRightsGridView.Columns.IndexOf(this.ColumnAllow)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(index % 2 != 0, false);
                this.editRightsGridView.Rows[index].Cells[this.editRightsGridView.Columns.IndexOf(this.ColumnRightsDescr)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(index % 2 != 0, false);

                if (PRiMAtoolHelpers.deviceProperties.TrackChanges)
                {
                    // Reads the static TlvIndex rather than the parameter; the constructor set
                    // both to the same value before this call.
                    if (PRiMAtoolHelpers.getBitValueFromHexString(PRiMAtoolHelpers.tlv[EditRemoteCtrlRights.TlvIndex].fieldvalue, index) != PRiMAtoolHelpers.getBitValueFromHexString(PRiMAtoolHelpers.tlvcopy[EditRemoteCtrlRights.TlvIndex], index))
                    {
                        this.editRightsGridView.Rows[index].Cells[this.editRightsGridView.Columns.IndexOf(this.ColumnAllow)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                        this.editRightsGridView.Rows[index].Cells[this.editRightsGridView.Columns.IndexOf(this.ColumnRightsDescr)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);
                    }
                }
            }
        }
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EditRemoteCtrlRights));
            this.label1 = new Label();
            this.labelTelephoneNo = new Label();
            this.editRightsGridView = new DataGridView();
            this.buttonOk = new Button();
            this.ColumnAllow = new DataGridViewCheckBoxColumn();
            this.ColumnRightsDescr = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.editRightsGridView).BeginInit();
            this.SuspendLayout();
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            componentResourceManager.ApplyResources(this.labelTelephoneNo, "labelTelephoneNo");
            this.labelTelephoneNo.Name = "labelTelephoneNo";
            componentResourceManager.ApplyResources(this.editRightsGridView, "editRightsGridView");
            this.editRightsGridView.AllowUserToAddRows = false;
            this.editRightsGridView.AllowUserToDeleteRows = false;
            this.editRightsGridView.AllowUserToResizeColumns = false;
            this.editRightsGridView.AllowUserToResizeRows = false;
            this.editRightsGridView.BackgroundColor = SystemColors.Window;
            this.editRightsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.editRightsGridView.Columns.AddRange(this.ColumnAllow, this.ColumnRightsDescr);
            this.editRightsGridView.Name = "editRightsGridView";
            this.editRightsGridView.RowHeadersVisible = false;
            componentResourceManager.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.ColumnAllow.FillWeight = 45f;
            componentResourceManager.ApplyResources(this.ColumnAllow, "ColumnAllow");
            this.ColumnAllow.Name = "ColumnAllow";
            this.ColumnRightsDescr.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnRightsDescr.FillWeight = 200f;
            componentResourceManager.ApplyResources(this.ColumnRightsDescr, "ColumnRightsDescr");
            this.ColumnRightsDescr.Name = "ColumnRightsDescr";
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.editRightsGridView);
            this.Controls.Add(this.labelTelephoneNo);
            this.Controls.Add(this.label1);
            this.Name = "EditRemoteCtrlRights";
            ((ISupportInitialize)this.editRightsGridView).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class AddUserForm : Form
    {
        /// <summary>
        /// Initial bitmask for a new user; updateUserRightsSelector checks item n when bit n is
        /// set.
        /// </summary>
        private const uint defaultUserRightsVal = 654335;
        /// <summary>
        /// Bounds, inclusive, on the length of a user code accepted by validateUserCode.
        /// </summary>
        private const uint minCodeLength = 4;
        private const uint maxCodeLength = 8;

        private IContainer components = null;
        private Button buttonCancel;
        private Button buttonAdd;
        private Label label1;
        private MaskedTextBox maskedTextBoxCode;
        private TextBox textBoxUsername;
        private Label label2;
        private CheckedListBox checkedListBoxRights;
        private Label label3;
        private PictureBox pictureBox1;

        private AddEditMode editMode;
        private UsersManagement.User currentUser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AddUserForm));
            this.buttonCancel = new Button();
            this.buttonAdd = new Button();
            this.label1 = new Label();
            this.maskedTextBoxCode = new MaskedTextBox();
            this.textBoxUsername = new TextBox();
            this.label2 = new Label();
            this.checkedListBoxRights = new CheckedListBox();
            this.label3 = new Label();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            componentResourceManager.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            componentResourceManager.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            componentResourceManager.ApplyResources(this.maskedTextBoxCode, "maskedTextBoxCode");
            this.maskedTextBoxCode.Name = "maskedTextBoxCode";
            this.maskedTextBoxCode.Click += new EventHandler(this.maskedTextBoxCode_Enter);
            this.maskedTextBoxCode.Enter += new EventHandler(this.maskedTextBoxCode_Enter);
            componentResourceManager.ApplyResources(this.textBoxUsername, "textBoxUsername");
            this.textBoxUsername.Name = "textBoxUsername";
            componentResourceManager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            componentResourceManager.ApplyResources(this.checkedListBoxRights, "checkedListBoxRights");
            this.checkedListBoxRights.CheckOnClick = true;
            this.checkedListBoxRights.FormattingEnabled = true;
            this.checkedListBoxRights.Name = "checkedListBoxRights";
            componentResourceManager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Resources.users_mgmt_blend;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkedListBoxRights);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.maskedTextBoxCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddUserForm";
            this.TopMost = true;
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs the delegate on the form's thread with a blocking Invoke once the handle exists,
        /// and otherwise on the caller's thread. Any exception from the delegate or from Invoke is
        /// discarded in both branches.
        /// </summary>
        private void invokeOnFormThread(MethodInvoker method)
        {
            if (this.IsHandleCreated)
                try
                {
                    this.Invoke(new EventHandler((object sender, EventArgs e) => { method(); }));
                }
                catch { }
            else try
                {
                    method();
                }
                catch { }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, which is why its handler shows the
        /// message through invokeOnFormThread.
        /// </summary>
        private System.Timers.Timer commsTimeoutTimer = new System.Timers.Timer(PRiMAtoolHelpers.commsTimeout);

        public AddUserForm(AddEditMode editModeFromParent, UsersManagement.User currentUserFromParent)
        {
            editMode = editModeFromParent;
            currentUser = currentUserFromParent;
            this.InitializeComponent();
            initAddUser();
        }

        /// <summary>
        /// Fills the rights list from userRightsList in order, so item index equals bit number. It
        /// then pre-checks from the existing user's rights in edit mode, or from
        /// defaultUserRightsVal for a new user.
        /// </summary>
        private void initAddUser()
        {
            commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.timeoutTimerHandler);
            commsTimeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.timeoutTimerHandler);

            PRiMAtoolHelpers.TlvExecStatusEvent -= new EventHandler(tlvExecStatusEventHandler);
            PRiMAtoolHelpers.TlvExecStatusEvent += new EventHandler(tlvExecStatusEventHandler);

            for (int index = 0; index < PRiMAtoolHelpers.userRightsList.Count; ++index)
                this.checkedListBoxRights.Items.Add(PRiMAtoolHelpers.userRightsList[index]);

            if (editMode == AddEditMode.EDIT_MODE)
            {
                this.textBoxUsername.Text = currentUser.Username;
                this.updateUserRightsSelector(currentUser.Rights);
                this.Text = Resources.EditUserAltTitle;
            }
            else
            {
                this.textBoxUsername.Text = Resources.DefaultUserName;
                this.updateUserRightsSelector(defaultUserRightsVal);
            }
        }

        private void timeoutTimerHandler(object sender, EventArgs e)
        {
            // Stopping first keeps an auto-resetting timer from showing the message again on every
            // interval.
            commsTimeoutTimer.Stop();
            invokeOnFormThread(() =>
            {
                MessageBox.Show(Resources.PanelNotRespondingMessage, Resources.PanelNotRespondingTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            });
        }

        /// <summary>
        /// Items past bit 31 would shift beyond a uint; for items within range, item n is checked
        /// when bit n of the value is set.
        /// </summary>
        private void updateUserRightsSelector(uint userRightsVal)
        {
            for (int index = 0; index < this.checkedListBoxRights.Items.Count; ++index)
            {
                if ((userRightsVal >> index & 1U) != 0U)
                    this.checkedListBoxRights.SetItemChecked(index, true);
                else
                    this.checkedListBoxRights.SetItemChecked(index, false);
            }
        }

        private void setUserRights(uint internalUserIndex)
        {
            // The TLV name numbers users from 1 while the internal index is 3 higher: internal
            // index 4 gives "PRIVIL_OF_USER_1". If no TLV has that name, nothing is written.
            int tlvIndex = PRiMAtoolHelpers.findTLVbyName("PRIVIL_OF_USER_" + (internalUserIndex - 3U).ToString(), PRiMAtoolHelpers.tlv);

            if (tlvIndex >= 0)
            {
                uint userRightsVal = 0;

                for (int itemIndex = 0; itemIndex < this.checkedListBoxRights.Items.Count; ++itemIndex)
                {
                    if (this.checkedListBoxRights.GetItemChecked(itemIndex))
                    {
                        // Builds the mask from the checked items, so checking items 0 and 1 gives
                        // 3.
                        userRightsVal |= (uint)(1L << itemIndex);
                    }
                }

                // BitConverter gives the host byte order. Reversing puts the most significant byte
                // first, so with items 0 and 2 checked, userRightsVal = 5 becomes "00000005".
                var rights = BitConverter.GetBytes(userRightsVal);
                Array.Reverse(rights);
                // ToString yields dash-separated hex pairs, and removing the dashes leaves an
                // eight-character hex field.
                PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = BitConverter.ToString(rights).Replace("-", "");
                PRiMAtoolHelpers.uploadSingleTlv(PRiMAtoolHelpers.tlv[tlvIndex]);
            }
        }

        private bool setUserName(uint internalUserIndex)
        {
            var retVal = false;
            // The typed name is passed through sanityCheckName with a limit of 16 before it is
            // stored.
            var fixedUsername = PRiMAtoolHelpers.sanityCheckName(this.textBoxUsername.Text, 16);
            int index = PRiMAtoolHelpers.findTLVbyName("NAME_OF_USER_" + (internalUserIndex - 3U).ToString(), PRiMAtoolHelpers.tlv);

            if (index >= 0)
            {
                PRiMAtoolHelpers.tlv[index].fieldvalue = fixedUsername;
                PRiMAtoolHelpers.uploadSingleTlv(PRiMAtoolHelpers.tlv[index]);
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Queues the rights, name and, when given, code TLVs, then starts the partial upload. The
        /// completion handler is hooked before runPartialUpload so its result is not missed. The
        /// code is written under currentUser.UserIndex, not the index passed in.
        /// </summary>
        private void setUserNameAndRightsAndCode(uint internalUserIndex, string userCode)
        {
            this.setUserRights(internalUserIndex);
            this.setUserName(internalUserIndex);

            if (userCode != string.Empty)
            {
                this.setUserCode(currentUser.UserIndex, userCode);
            }

            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(uploadOperationComplete);
            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(uploadOperationComplete);
            PRiMAtoolHelpers.runPartialUpload();
        }

        private void parseTlvExecStatus(string tlvExecStatusStr)
        {
            ulong tlvExecStatus = 0;
            uint tlvStatusUserId = 0;
            byte[] bytes = PRiMAtoolHelpers.hexStringToByteArray(tlvExecStatusStr);
            tlvExecStatus = BitConverter.ToUInt64(bytes, 0);
            // (0xFF << 6) is 0x3FC0, so bits 6 to 13 become the user id: a status of 0x141 has bit
            // 0 set and user id 0x141 >> 6 = 5.
            tlvStatusUserId = (uint)((tlvExecStatus & 0xFF << 6) >> 6);
            // Success needs bit 0 set and a user id of at least 4, the lowest internal index that
            // maps to a USER_1 TLV name.
            if ((tlvExecStatus & 0x1) != 0 & tlvStatusUserId >= 4)
            {
                // The status is worked off the UI thread; the name and rights are read from the
                // dialog's controls on its own thread.
                invokeOnFormThread(() => { setUserNameAndRightsAndCode(tlvStatusUserId, string.Empty); });

                invokeOnFormThread(() =>
                {
                    // The result is set inside the same invoked delegate, after the user closes
                    // the box.
                    MessageBox.Show(Resources.UserAddedSuccessfullyBody, Resources.UserAddedSuccessfullyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000);
                    DialogResult = DialogResult.OK;
                });
            }
            else
            {
                invokeOnFormThread(() =>
                {
                    MessageBox.Show(Resources.UserAddFailedBody, Resources.UserAddFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000);
                    DialogResult = DialogResult.Cancel;
                });
            }

            // Runs after either branch, so the dialog closes whether the add worked or failed.
            invokeOnFormThread(() => { Close(); });
        }

        /// <summary>
        /// The progress bar is reset for every completion; the dialog result is set only when the
        /// worker reports true.
        /// </summary>
        private void uploadOperationComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            PRiMAtoolHelpers.CommProgressBarSendMessage(0);
            if ((bool)e.Result)
            {
                invokeOnFormThread(() => { DialogResult = DialogResult.OK; });
            }
        }

        private void tlvExecStatusEventHandler(object sender, EventArgs e)
        {
            // A reply arrived, so the timeout must not fire.
            commsTimeoutTimer.Stop();
            string tlvExecStatusStr = ((PRiMAtoolHelpers.LogEntryEventArgs)e).logEntry;
            // The event comes on the thread that reads the panel's replies. The status is worked
            // on another thread, so the replies to the name and rights upload are still read
            // while the message box waits for the user.
            System.Threading.Tasks.Task.Run(() => this.parseTlvExecStatus(tlvExecStatusStr));
        }

        /// <summary>
        /// The trimmed code must parse as an unsigned number and be 4 to 8 characters long: "1234"
        /// passes, "123" fails on length, and "12a4" fails to parse.
        /// </summary>
        private bool validateUserCode(string userCode)
        {
            ulong result_;
            var retVal = false;

            if (ulong.TryParse(userCode, out result_) &&
                userCode.Length >= minCodeLength &&
                userCode.Length <= maxCodeLength
               )
                retVal = true;

            return retVal;
        }

        private bool setUserCode(uint internalUserIndex, string userCode)
        {
            var retVal = false;
            // Same numbering as the other user TLVs: internal index 5 gives "CODE_USER_2".
            int index = PRiMAtoolHelpers.findTLVbyName("CODE_USER_" + (internalUserIndex - 3U).ToString(), PRiMAtoolHelpers.tlv);

            if (index >= 0)
            {
                PRiMAtoolHelpers.tlv[index].fieldvalue = userCode;
                PRiMAtoolHelpers.composeTLV(PRiMAtoolHelpers.tlv[index].tField, userCode);
                PRiMAtoolHelpers.uploadSingleTlv(PRiMAtoolHelpers.tlv[index]);
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// In edit mode the TLVs are written at once. In add mode only the code is sent, and the
        /// rest waits for the panel's exec-status reply handled in tlvExecStatusEventHandler.
        /// </summary>
        private void addUser()
        {
            var userCode = this.maskedTextBoxCode.Text.Trim();

            if (editMode == AddEditMode.EDIT_MODE)
            {
                // An empty code keeps the stored one; a new code must pass the same check as a
                // new user's.
                if (userCode != string.Empty && !this.validateUserCode(userCode))
                {
                    MessageBox.Show(Resources.UserAddInvalidCodeBody, Resources.UserAddInvalidCodeTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000);
                    return;
                }
                PRiMAtoolHelpers.panelWrite("{IDN?}"); //better safe than sorry
                this.setUserNameAndRightsAndCode(currentUser.UserIndex, userCode);
            }
            else
            {
                if (this.validateUserCode(userCode))
                {
                    // Stop then Start restarts the full timeout even if an earlier attempt left
                    // the timer running.
                    commsTimeoutTimer.Stop();
                    commsTimeoutTimer.Start();
                
                    PRiMAtoolHelpers.panelWrite("{IDN?}");
                    // The user code is sent as a TLV of type 15 straight to the panel rather than
                    // through the upload worker.
                    string tlvStr = PRiMAtoolHelpers.composeTLV(15, userCode);
                    PRiMAtoolHelpers.panelWrite(tlvStr);
                }
                else
                {
                    MessageBox.Show(Resources.UserAddInvalidCodeBody, Resources.UserAddInvalidCodeTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000);
                }
            }
        }

        /// <summary>
        /// Detaches from the timer, the static status event and the shared worker, so a closed
        /// dialog no longer gets replies meant for later dialogs.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.timeoutTimerHandler);
            PRiMAtoolHelpers.TlvExecStatusEvent -= new EventHandler(tlvExecStatusEventHandler);
            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(uploadOperationComplete);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            this.addUser();
        }

        /// <summary>
        /// Wired to both Click and Enter. BeginInvoke defers the caret move until the control has
        /// finished its own placement, then clamps it to the end of the typed digits so typing
        /// starts there rather than inside the empty mask.
        /// </summary>
        private void maskedTextBoxCode_Enter(object sender, EventArgs e)
        {
            if (sender is MaskedTextBox textBox)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    int pos = textBox.SelectionStart; // get the current caret position
                    if (pos > textBox.Text.Length) // if the caret is after the last typed digit
                        pos = textBox.Text.Length; // set it on the position right after the last typed digit
                    textBox.Select(pos, 0); // Move the caret
                }));
            }
        }
    }
}
