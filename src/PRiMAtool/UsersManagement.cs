/*
 * Lists the panel's users in a grid and opens add, edit, remove and keyfob dialogs for them. A
 * load is a chain of PRiMAtoolHelpers' static events. First comes an authorization check. Then a
 * request for log entry 2025, whose hex reply becomes activeUsersBitmask. Then a record dump,
 * whose completion rebuilds usersList from the shared TLV table and redraws the grid.
 * userMgmtState tells which DOWNLOAD_COMPLETED belongs to which step, and commsTimeoutTimer gives
 * the buttons back if the panel stays silent. Handler-driven control updates go through
 * invokeOnFormThread, and after each redraw grid row i shows usersList[i].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Globalization;
using PRiMAtool;
using PRiMAtool.Properties;

namespace PRiMAtool
{
    public partial class UsersManagement : Form
    {
        /// <summary>
        /// One panel user read from the TLV table. UserIndex holds the internal index (4 for user
        /// 1), and Rights is a bitmask whose bit i names userRightsList[i]. Code is not filled by
        /// this form.
        /// </summary>
        public class User
        {
            public uint UserIndex;
            public string Username;
            public string Code;
            public uint Rights; 
        }

        /// <summary>
        /// Internal user indices: 0 to 3 are reserved kinds, and numbered users 1 to 32 sit at 4 to
        /// 35, which internal2naturalUserIndex and the k + 4 in rebuildUsersList rely on.
        /// </summary>
        public enum UserTypeEnum
        {
            USER_INVALID    = 0,
	        USER_ANY        = 1,
	        USER_INSTALLER  = 2,
	        USER_QUICK_ARM  = 3,
	        USER_NR_1       = 4,
	        USER_NR_2       = 5,
	        USER_NR_3       = 6,
	        USER_NR_4       = 7,
	        USER_NR_5       = 8,
	        USER_NR_6       = 9,
	        USER_NR_7       = 10,
	        USER_NR_8       = 11,
	        USER_NR_9       = 12,
	        USER_NR_10      = 13,
	        USER_NR_11      = 14,
	        USER_NR_12      = 15,
	        USER_NR_13      = 16,
	        USER_NR_14      = 17,
	        USER_NR_15      = 18,
	        USER_NR_16      = 19,
	        USER_NR_17      = 20,
	        USER_NR_18      = 21,
	        USER_NR_19      = 22,
	        USER_NR_20      = 23,
	        USER_NR_21      = 24,
	        USER_NR_22      = 25,
	        USER_NR_23      = 26,
	        USER_NR_24      = 27,
	        USER_NR_25      = 28,
	        USER_NR_26      = 29,
	        USER_NR_27      = 30,
	        USER_NR_28      = 31,
	        USER_NR_29      = 32,
	        USER_NR_30      = 33,
	        USER_NR_31      = 34,
	        USER_NR_32      = 35
        }

        enum UserRights
        {
            AssignedToPart1 = 0,
            AssignedToPart2,
            AssignedToPart3,
            AssignedToPart4
        }

        /// <summary>
        /// Steps of one load. loadUsersList sets WAIT_FOR_ACTIVE_USERS_BITMASK, the 2025 reply sets
        /// RECEIVED_ACTIVE_USERS_BITMASK, the next DOWNLOAD_COMPLETED sets WAIT_FOR_USER_RECORDS,
        /// and the one after that returns to IDLE.
        /// </summary>
        enum UserMgmtState
        {
            IDLE = 0,
            WAIT_FOR_ACTIVE_USERS_BITMASK,
            RECEIVED_ACTIVE_USERS_BITMASK,
            WAIT_FOR_USER_RECORDS
        }

        private UserMgmtState   _userMgmtState;
        /// <summary>
        /// Bit k set means the user at internal index k + 4 exists; it stays 0 until a reply is
        /// parsed.
        /// </summary>
        private uint            activeUsersBitmask = 0;
        /// <summary>
        /// Filled only by rebuildUsersList, in bit order, so its order is the grid's row order.
        /// </summary>
        List<User> usersList = new List<User>();
        static System.Windows.Forms.MethodInvoker cl;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a pool thread and repeats until stopped; the
        /// interval is PRiMAtoolHelpers.commsTimeout milliseconds.
        /// </summary>
        private System.Timers.Timer commsTimeoutTimer = new System.Timers.Timer(PRiMAtoolHelpers.commsTimeout);

        private UserMgmtState userMgmtState
        {
            get { return _userMgmtState; }
            set { _userMgmtState = value; }
        }

        /// <summary>
        /// Once the window handle exists, Invoke blocks the caller until the UI thread has run
        /// method. Before that, method runs inline on the calling thread. Any exception from the
        /// call is caught and dropped, so a failed update leaves no trace.
        /// </summary>
        private void invokeOnFormThread(System.Windows.Forms.MethodInvoker method)
        {
          if (this.IsHandleCreated)
            {
                try
                {
                    this.Invoke(new EventHandler((o, ev) => { method.Invoke(); }));
                }
                catch (Exception e)
                {
                    ;
                }
            }
            else
            {
                try
                {
                    method.Invoke();
                }
                catch (Exception e)
                {
                    ;
                }
            }
        }
        public UsersManagement()
        {
            InitializeComponent();
            // Subscriptions and the first load start inside the constructor, so events may arrive
            // before the handle exists; invokeOnFormThread then runs updates inline.
            initUsersManagementWindow();
        }

        /// <summary>
        /// Gives the 1-based number used in TLV names: 4 gives 1 and 35 gives 32. Callers pass 4 or
        /// more, since smaller values wrap around in uint arithmetic.
        /// </summary>
        public static uint internal2naturalUserIndex(uint internalUserIndex)
        {
            return internalUserIndex - (uint)UserTypeEnum.USER_NR_1 + 1;
        }

        private void dataGridViewUsers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so header clicks on the Edit column are ignored.
            if ((e.ColumnIndex == dataGridViewUsers.Columns.IndexOf(Edit)) && (e.RowIndex >= 0))
            {
                // user clicked the 'edit user' button
                editCurrentUser();
            }
        }

        private void initUsersManagementWindow()
        {
            // Remove-then-add keeps exactly one subscription per handler even if this runs again;
            // these events are static and outlive the form.
            PRiMAtoolHelpers.LogEntryEvent -= new System.EventHandler(userEntryEventHandler);
            PRiMAtoolHelpers.LogEntryEvent += new System.EventHandler(userEntryEventHandler);
            PRiMAtoolHelpers.WorkerStatusEvent -= new System.EventHandler(workerStatusEventHandler);
            PRiMAtoolHelpers.WorkerStatusEvent += new System.EventHandler(workerStatusEventHandler);
            PRiMAtoolHelpers.TlvExecStatusEvent -= new System.EventHandler(tlvExecStatusEventHandler);
            PRiMAtoolHelpers.TlvExecStatusEvent += new System.EventHandler(tlvExecStatusEventHandler);
            PRiMAtoolHelpers.GuiEvent -= new System.EventHandler(GuiEventHandler);
            PRiMAtoolHelpers.GuiEvent += new System.EventHandler(GuiEventHandler);
            dataGridViewUsers.CellContentClick -= new DataGridViewCellEventHandler(dataGridViewUsers_CellContentClick);
            dataGridViewUsers.CellContentClick += new DataGridViewCellEventHandler(dataGridViewUsers_CellContentClick);
            commsTimeoutTimer.Elapsed += new ElapsedEventHandler(commsTimeoutTimerExpired);
            checkAuthThenLoadUsersList();
        }

        void GuiEventHandler(object sender, EventArgs e)
        {
            switch(((PRiMAtoolHelpers.GuiEventArgs)e).guiEventType)
            {
                // Any simple status reply cancels the pending timeout and re-enables the buttons;
                // other GuiEventType values are left alone.
                case GuiEventType.GUI_EVENT_SIMPLE_STATUS:
                    commsTimeoutTimer.Stop();
                    invokeOnFormThread(() => {enableButtons();});
                    break;
                case GuiEventType.GUI_EVENT_WAITING_FOR_AUTH:
                    break;
            }
        }

        /// <summary>
        /// Runs on a timer pool thread when no simple status reply arrived within the interval.
        /// </summary>
        private void commsTimeoutTimerExpired(object sender, EventArgs e)
        {
            // Stopped first because the timer repeats. MessageBox.Show blocks inside the
            // synchronous invoke, so the buttons come back only after the user dismisses the
            // message.
            commsTimeoutTimer.Stop();

            invokeOnFormThread(
                () =>
                {
                    MessageBox.Show(Resources.PanelNotRespondingMessage, Resources.PanelNotRespondingTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    enableButtons();
                });
        }

        /// <summary>
        /// Counts keyfob slots 1 to 32 owned by userIndex. Slot n counts when USER_RC_TX_DEV_n
        /// parses as hex equal to userIndex and RC_TX_DEV_n parses to a non-zero value. Slots with
        /// a missing or non-hex owner, or a missing device entry, are skipped. An unparseable
        /// device value reads as 0 and is not counted.
        /// </summary>
        private uint countKeyfobsForUser(uint userIndex)
        {
            uint     result = 0;
            uint     rc_tx_dev_user;
            string  tlv_keyword = string.Empty;
            int     tlv_idx = 0;

            for (int k = 0; k < 32; k++)
            {
                tlv_keyword = "USER_RC_TX_DEV_" + (k + 1).ToString();
                tlv_idx = PRiMAtoolHelpers.findTLVbyName(tlv_keyword, PRiMAtoolHelpers.tlv);
                if (tlv_idx >= 0)
                {
                    if (uint.TryParse(PRiMAtoolHelpers.tlv[tlv_idx].fieldvalue, NumberStyles.HexNumber, null, out rc_tx_dev_user))
                    {
                        tlv_keyword = "RC_TX_DEV_" + (k + 1).ToString();
                        tlv_idx = PRiMAtoolHelpers.findTLVbyName(tlv_keyword, PRiMAtoolHelpers.tlv);
                        if (tlv_idx >= 0)
                        {
                            uint rc_tx_dev = 0;
                            uint.TryParse(PRiMAtoolHelpers.tlv[tlv_idx].fieldvalue, NumberStyles.HexNumber, null, out rc_tx_dev);
                            // Callers pass the internal index: an owner value of 6 with a non-zero
                            // device counts toward user 3.
                            if ((rc_tx_dev_user == userIndex) && (rc_tx_dev != 0))
                            {
                                result++;
                            }
                        }
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Joins the names of the set bits. Rights 0x5 gives userRightsList[0] + ", " +
        /// userRightsList[2] + ", ", trailing separator included. Bits at or above the list's count
        /// are ignored, and 0 yields an empty string.
        /// </summary>
        private string userRightsToDescr(uint userRightsVal)
        {
            string result = string.Empty;
            int    i = 0;

            for (i = 0; i < PRiMAtoolHelpers.userRightsList.Count; i++)
            {
                if (((userRightsVal >> i) & 1) != 0)
                {
                    result += PRiMAtoolHelpers.userRightsList[i] + ", ";
                }
            }
            return result;
        }
        /// <summary>
        /// Rebuilds every row from usersList on the form thread. It then ends the load's busy state
        /// by enabling the buttons and grid and hiding the spinner.
        /// </summary>
        private void refreshUsersListDisplay()
        {
            uint kfbCount = 0;
            invokeOnFormThread(
                () =>{
                    dataGridViewUsers.Rows.Clear();
                    for (int j = 0; j < usersList.Count; j++)
                    {
                        kfbCount = countKeyfobsForUser(usersList[j].UserIndex);
                        // The Code column shows a fixed mask, not a stored code, and a user with
                        // no keyfobs shows "-".
                        dataGridViewUsers.Rows.Add((j+1).ToString(), usersList[j].Username, "●●●●", userRightsToDescr(usersList[j].Rights), (kfbCount > 0)? kfbCount.ToString(): "-");
                    }
                    enableButtons();
                    dataGridViewUsers.Enabled = true;
                    syncWaitSpinner.Visible = false;
                });
        }

        /// <summary>
        /// Success is bit 0 of the first eight bytes, read as a UInt64 in machine byte order. Only
        /// failure is reported, with a message box. The string must decode to at least eight bytes,
        /// or BitConverter.ToUInt64 throws.
        /// </summary>
        private void parseTlvExecStatus(string tlvExecStatusStr)
        {
            byte[] tlvExecStatus;
            UInt64 status = 0;

            //113A2000 00000000 01000000 29000000 01000000
            tlvExecStatus = PRiMAtoolHelpers.hexStringToByteArray(tlvExecStatusStr);

            status = BitConverter.ToUInt64(tlvExecStatus, 0);
            if ((status & 0x01) != 0)
            {
                // operation performed successfully
                return;
            }
            else
            {
                // operation failed
                invokeOnFormThread(() =>
                {
                    MessageBox.Show("Operation failed.", "Operation failed", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000);
                });
                return;
            }
        }
        private void tlvExecStatusEventHandler(object sender, EventArgs e)
        {
            // a special event triggered after WRITE_USER_SETTINGS executed
            string status = ((PRiMAtoolHelpers.LogEntryEventArgs)e).logEntry;

            parseTlvExecStatus(status);
       }

        /// <summary>
        /// Appends one user from the shared TLV table, using NAME_OF_USER_n and PRIVIL_OF_USER_n,
        /// with n the 1-based number (internal 6 gives n = 3). A missing name leaves an empty
        /// string. Missing or non-hex rights leave Rights at 0. Either way the user is still
        /// listed.
        /// </summary>
        private void addUserRecord(ushort internalUserIndex)
        {
            int tlvIdx = 0;

            User fetchedUser = new User();
            fetchedUser.UserIndex = internalUserIndex;
            fetchedUser.Username = string.Empty;

            // find username
            tlvIdx = PRiMAtoolHelpers.findTLVbyName("NAME_OF_USER_" + internal2naturalUserIndex(internalUserIndex).ToString(), PRiMAtoolHelpers.tlv);
            if (tlvIdx >= 0)
            {
                fetchedUser.Username = PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue;
            }

            // find user privileges (rights)
            tlvIdx = PRiMAtoolHelpers.findTLVbyName("PRIVIL_OF_USER_" + internal2naturalUserIndex(internalUserIndex).ToString(), PRiMAtoolHelpers.tlv);
            if (tlvIdx >= 0)
            {
                uint fetchedRights = 0;
                string tlvFieldValue = PRiMAtoolHelpers.tlv[tlvIdx].fieldvalue;
                if (uint.TryParse(tlvFieldValue, NumberStyles.HexNumber, null, out fetchedRights))
                {
                    fetchedUser.Rights = fetchedRights;
                }
            }


            usersList.Add(fetchedUser);

        }

        /// <summary>
        /// Rebuilds usersList from activeUsersBitmask, then redraws. For example, 0x0D sets bits 0,
        /// 2 and 3, which add internal 4, 6 and 7, that is users 1, 3 and 4.
        /// </summary>
        private void rebuildUsersList()
        {
            usersList.Clear();

            for (ushort k = 0; k < 32; k++)
            {
                if (((activeUsersBitmask >> k) & 1) != 0)
                {
                    addUserRecord((ushort)(k + 4)); // users are indexed starting from 4
                }
            }
            
            refreshUsersListDisplay();
        }

        /// <summary>
        /// Moves the load forward on DOWNLOAD_COMPLETED: after the bitmask it requests the user
        /// records, and after the records it rebuilds the list. The event is ignored in IDLE or
        /// WAIT_FOR_ACTIVE_USERS_BITMASK, and so are other broadcast types.
        /// </summary>
        private void workerStatusEventHandler(object sender, EventArgs e)
        {
            WorkerStatusBroadcastType workerStatusBroadcastType;

            workerStatusBroadcastType = ((PRiMAtoolHelpers.WorkerStatusBroadcastArgs)e).workerStatusBroadcastType;

            switch (workerStatusBroadcastType)
            {
                case WorkerStatusBroadcastType.DOWNLOAD_COMPLETED:
                    if (userMgmtState == UserMgmtState.RECEIVED_ACTIVE_USERS_BITMASK)
                    {
                        // Set before the request so that request's own completion lands in the
                        // WAIT_FOR_USER_RECORDS branch below.
                        userMgmtState = UserMgmtState.WAIT_FOR_USER_RECORDS;

                        // Blocks this thread in 10 ms steps until the download worker is idle, so
                        // the follow-up request doesn't start while it still runs.
                        while (PRiMAtoolHelpers.downloadPanelBW.IsBusy)
                        {
                            System.Threading.Thread.Sleep(10);
                        }

                        // When prepareUserMgmtDownloadList returns 0 (no active users), nothing is
                        // requested and the empty list is shown.
                        if (!(PRiMAtoolHelpers.downloadPanelBW.IsBusy) && (PRiMAtoolHelpers.prepareUserMgmtDownloadList(activeUsersBitmask) > 0))
                        {
                            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UserListReading;
                            // The completion of this dump arrives in WAIT_FOR_USER_RECORDS and
                            // finishes the load.
                            PRiMAtoolHelpers.requestTlvDump(0x30);
                        }
                        else
                        {
                            userMgmtState = UserMgmtState.IDLE;
                            rebuildUsersList();
                        }
                    }
                    else if (userMgmtState == UserMgmtState.WAIT_FOR_USER_RECORDS)
                    {
                        userMgmtState = UserMgmtState.IDLE;
                        rebuildUsersList();
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the reply to the 2025 request. A hex entry becomes activeUsersBitmask and marks
        /// the bitmask as received; a non-hex entry changes neither.
        /// </summary>
        private void userEntryEventHandler(object sender, EventArgs e)
        {
            uint numericLogEntry = 0;

            if (((PRiMAtoolHelpers.LogEntryEventArgs)e).messageOrigin == 2025)
            {
                if (uint.TryParse(((PRiMAtoolHelpers.LogEntryEventArgs)e).logEntry, NumberStyles.HexNumber, null, out numericLogEntry))
                {
                    userMgmtState = UserMgmtState.RECEIVED_ACTIVE_USERS_BITMASK;

                    // Panel types outside this list keep only the low 8 bits, so at most 8 users:
                    // 0x1FF becomes 0xFF. Listed types keep all 32 bits.
                    if ((PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.ZMN32) &&
                        (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.PRiMA64_GEN2) &&
                        (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.PRiMA64) &&
                        (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.BOX64) &&
                        (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.BIGBOX64) &&
                        (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.BIGBOX64LTE) &&
                        (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.PRIMA64LTEWL) &&
                        (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.PRIMA64LTEWL_GEN3) &&
                        (PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType != PanelType.PRIMA64LTE_GEN3))
                    {
                        numericLogEntry = (numericLogEntry & 0xFF);
                    }
                    activeUsersBitmask = numericLogEntry;
                }
            }
        }

        private void CommsAuthorizationOkEventHandler(object sender, EventArgs e)
        {
            // Unsubscribes itself first, so a later authorization event doesn't start another
            // load.
            PRiMAtoolHelpers.CommsAuthorizationOk -= new System.EventHandler(CommsAuthorizationOkEventHandler);
            loadUsersList();
        }

        /// <summary>
        /// Sends the identity query and arms the timeout, then asks for authorization. The list
        /// loads only once CommsAuthorizationOk fires. The handler is attached before
        /// requestAuthorization, so an event raised during that call is not missed.
        /// </summary>
        private void checkAuthThenLoadUsersList()
        {
            PRiMAtoolHelpers.panelWrite("{IDN?}");  // the panel returns CFG_INI tag only when authorized
            // The panel's answer (GUI_EVENT_SIMPLE_STATUS) stops the timer.
            commsTimeoutTimer.Start();

            PRiMAtoolHelpers.CommsAuthorizationOk -= new System.EventHandler(CommsAuthorizationOkEventHandler);
            PRiMAtoolHelpers.CommsAuthorizationOk += new System.EventHandler(CommsAuthorizationOkEventHandler);

            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UserListReading;
            PRiMAtoolHelpers.requestAuthorization();
        }

        /// <summary>
        /// Starts a fresh load: it locks the buttons, empties usersList and asks for log entry
        /// 2025. The grid keeps its old rows until the next redraw. Buttons return through
        /// refreshUsersListDisplay, a simple status event or the timeout.
        /// </summary>
        private void loadUsersList()
        {
            invokeOnFormThread(() => { disableButtons(); });
            usersList.Clear();
            userMgmtState = UserMgmtState.WAIT_FOR_ACTIVE_USERS_BITMASK;
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UserListReading;

            PRiMAtoolHelpers.requestDownloadTlv(2025);
            invokeOnFormThread(() =>
            {
                dataGridViewUsers.Enabled = false;
                syncWaitSpinner.Visible = true;
            });
        }

        /// <summary>
        /// Encodes the internal index as four bytes in machine order, as hex without dashes; on a
        /// little-endian machine 6 gives "06000000". It sends that value, composed with 0x10, after
        /// the identity query and does not wait for a reply.
        /// </summary>
        private void performRemoveUser(uint internalUserIndex)
        {
            byte[]  uIndBytes = BitConverter.GetBytes(internalUserIndex);
            string  userTlvVal = BitConverter.ToString(uIndBytes).Replace("-", string.Empty);

            PRiMAtoolHelpers.panelWrite("{IDN?}");  // the panel returns CFG_INI tag only when authorized
            PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(0x10, userTlvVal));
        }
        /// <summary>
        /// The current row indexes usersList. The count check matters while a load has emptied the
        /// list but the grid still shows rows. A confirmed removal reloads the list straight away.
        /// </summary>
        private void removeCurrentUser()
        {
            int rowNumber = 0;

            if (dataGridViewUsers.CurrentCell != null)
            {
                rowNumber = dataGridViewUsers.CurrentCell.RowIndex;
                if (rowNumber < usersList.Count)
                {
                    DialogResult result = MessageBox.Show(Resources.UserMgmtRemoveUserConfirmBody + "\n" + usersList[rowNumber].Username, Resources.UserMgmtRemoveUserConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        performRemoveUser(usersList[rowNumber].UserIndex);
                        loadUsersList();
                    }
                }
            }
        }

        private void editCurrentUser()
        {
            int rowNumber = 0;

            if (dataGridViewUsers.CurrentCell != null)
            {
                rowNumber = dataGridViewUsers.CurrentCell.RowIndex;
                if (rowNumber >= usersList.Count)
                {
                    return;
                }

                // The dialog receives the selected User object itself.
                DialogResult result = (new AddUserForm(AddEditMode.EDIT_MODE, usersList[rowNumber])).ShowDialog();
                if (result == DialogResult.OK)
                {
                    // rebuildUsersList redraws from the current shared TLV table, then
                    // loadUsersList re-reads from the panel; a cancelled dialog changes nothing.
                    rebuildUsersList();
                    loadUsersList();
                }
            }
        }

        private void addNewUser()
        {
            PRiMAtoolHelpers.TlvExecStatusEvent -= new System.EventHandler(tlvExecStatusEventHandler);  // it appears that if both addUsers and keyfobs
            DialogResult result = (new AddUserForm(AddEditMode.ADD_MODE, null)).ShowDialog();           // are added in the same session, the tlvExecStatus event arrives late, when
            PRiMAtoolHelpers.TlvExecStatusEvent += new System.EventHandler(tlvExecStatusEventHandler);  // a user is added already during keyfob window which breaks logic 

            // The list is reloaded whatever the dialog returns.
            loadUsersList();
        }

        /// <summary>
        /// Opens the keyfob dialog for the selected user with preset buttons (A disarm all, B PGM1,
        /// C and D none) and a slot from findAvailableKeyfobSlot. The dialog's result is not used,
        /// so keyfob counts change only on the next load.
        /// </summary>
        private void bindKeyfobForCurrentUser()
        {
            int rowNumber = 0;

            if (dataGridViewUsers.CurrentCell != null)
            {
                rowNumber = dataGridViewUsers.CurrentCell.RowIndex;
                if ((rowNumber < 0) || (rowNumber >= dataGridViewUsers.Rows.Count))
                {
                    return;
                }

                var addKeyfobDialog = new AddKeyfob(new PRiMAtoolHelpers.Keyfob() 
                    { keyfobUser = usersList[rowNumber], 
                      buttonAfunc = (int)PRiMAtoolHelpers.btnSinglePressType.DISARM_ALL, 
                      buttonBfunc = (int)PRiMAtoolHelpers.btnSinglePressType.PGM1,
                      buttonCfunc = (int)PRiMAtoolHelpers.btnSinglePressType.NONE, 
                      buttonDfunc = (int)PRiMAtoolHelpers.btnSinglePressType.NONE,
                      keyfobSlot = PRiMAtoolHelpers.findAvailableKeyfobSlot() }, AddEditMode.ADD_MODE);

                addKeyfobDialog.ShowDialog();
            }
        }

        /// <summary>
        /// These touch controls, so calls from other threads reach them through invokeOnFormThread.
        /// </summary>
        private void disableButtons()
        {
            buttonRefresh.Enabled = false;
            buttonAdd.Enabled = false;
            buttonAddKeyfob.Enabled = false;
            buttonRemove.Enabled = false;
            buttonEditUser.Enabled = false;
        }
        private void enableButtons()
        {
            buttonRefresh.Enabled = true;
            buttonAdd.Enabled = true;
            buttonAddKeyfob.Enabled = true;
            buttonRemove.Enabled = true;
            buttonEditUser.Enabled = true;
        }
        /// <summary>
        /// base runs first. Then all subscriptions are dropped so the closed form stops getting
        /// events, the timeout is stopped and detached, and the shared state goes back to
        /// OnlineIdle.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            dataGridViewUsers.CellContentClick -= new DataGridViewCellEventHandler(dataGridViewUsers_CellContentClick);
            PRiMAtoolHelpers.LogEntryEvent -= new System.EventHandler(userEntryEventHandler);
            PRiMAtoolHelpers.WorkerStatusEvent -= new System.EventHandler(workerStatusEventHandler);
            PRiMAtoolHelpers.TlvExecStatusEvent -= new System.EventHandler(tlvExecStatusEventHandler);
            PRiMAtoolHelpers.CommsAuthorizationOk -= new System.EventHandler(CommsAuthorizationOkEventHandler);
            PRiMAtoolHelpers.GuiEvent -= new System.EventHandler(GuiEventHandler);
            commsTimeoutTimer.Stop();
            commsTimeoutTimer.Elapsed -= new ElapsedEventHandler(commsTimeoutTimerExpired);
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Refresh skips the identity query, the authorization step and the timeout timer.
            loadUsersList();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            removeCurrentUser();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            addNewUser();
        }

        private void buttonEditUser_Click(object sender, EventArgs e)
        {
            editCurrentUser();
        }

        private void buttonAddKeyfob_Click(object sender, EventArgs e)
        {
            bindKeyfobForCurrentUser();
        }
    }
}
