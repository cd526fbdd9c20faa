/*
 * Shows the keyfobs held in the shared PRiMAtoolHelpers state in a grid and lets the user refresh,
 * add, edit or remove them. rebuildKeyfobsListStructures turns the shared tlv list into
 * keyfobsList, which refreshKeyfobGridView then draws row by row. When the tool is online, a
 * refresh calls requestAuthorization, waits for CommsAuthorizationOk, requests a TLV dump and
 * redraws on the DOWNLOAD_COMPLETED worker status. When offline, the grid is built from the TLVs
 * already in memory. Removal changes one TLV and uploads it, then redraws or downloads again
 * depending on the upload result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PRiMAtool.Properties;

namespace PRiMAtool
{
    public class Keyfobs : Form
    {
        /// <summary>
        /// User indices as stored in USER_RC_TX_DEV_n. The four values below USER_NR_1 are special
        /// kinds of user, and numbered user n is stored as n + 3, so USER_NR_1 is 0x04 and
        /// USER_NR_32 is 0x23.
        /// </summary>
        public enum UserTypeEnum
        {
            USER_INVALID = 0x00,
            USER_ANY = 0x01,
            USER_INSTALLER = 0x02,
            USER_QUICK_ARM = 0x03,
            USER_NR_1 = 0x04,
            USER_NR_2 = 0x05,
            USER_NR_3 = 0x06,
            USER_NR_4 = 0x07,
            USER_NR_5 = 0x08,
            USER_NR_6 = 0x09,
            USER_NR_7 = 0x0A,
            USER_NR_8 = 0x0B,
            USER_NR_9 = 0x0C,
            USER_NR_10 = 0x0D,
            USER_NR_11 = 0x0E,
            USER_NR_12 = 0x0F,
            USER_NR_13 = 0x10,
            USER_NR_14 = 0x11,
            USER_NR_15 = 0x12,
            USER_NR_16 = 0x13,
            USER_NR_17 = 0x14,
            USER_NR_18 = 0x15,
            USER_NR_19 = 0x16,
            USER_NR_20 = 0x17,
            USER_NR_21 = 0x18,
            USER_NR_22 = 0x19,
            USER_NR_23 = 0x1A,
            USER_NR_24 = 0x1B,
            USER_NR_25 = 0x1C,
            USER_NR_26 = 0x1D,
            USER_NR_27 = 0x1E,
            USER_NR_28 = 0x1F,
            USER_NR_29 = 0x20,
            USER_NR_30 = 0x21,
            USER_NR_31 = 0x22,
            USER_NR_32 = 0x23

        };     
        private IContainer components;
        private DataGridView dataGridViewKeyfobs;
        private Button buttonRefresh;
        private Button buttonAddKeyfob;
        private Button buttonRemoveKeyfob;
        private Button buttonEditKeyfob;
        private Button buttonClose;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        /// <summary>
        /// Background colours that alternate between grid rows: even row indices get zebraLight and
        /// odd ones get zebraDark.
        /// </summary>
        private Color zebraDark = Color.Lavender;
        private Color zebraLight = Color.Ivory;

        /// <summary>
        /// Written into RC_TX_DEV_n by performKeyfobRemoval to clear that slot.
        /// </summary>
        private string keyfobNull = "00000000";
        /// <summary>
        /// Shown while a download is in progress and hidden again when DOWNLOAD_COMPLETED arrives.
        /// </summary>
        private PictureBox syncWaitSpinner;

        public Keyfobs()
        {
            InitializeComponent();
            // Must follow InitializeComponent because initKeyfobs may fill the grid at once and
            // touch the buttons and spinner.
            initKeyfobs();
        }

        /// <summary>
        /// Runs UI work from code that may be called by helper events. With a window handle, Invoke
        /// marshals the call to the form's thread and blocks until it finishes. Before the handle
        /// exists, for example while the constructor runs, the delegate runs directly on the
        /// calling thread. Exceptions from either path are discarded and never reach the caller.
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
                try
                {
                    method.Invoke();
                }
                catch { }
            }
        }

        /// <summary>
        /// Detaches from the shared static helper events so the closed form is not kept alive or
        /// called back, and hands an online tool's state back to OnlineIdle.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted -= uploadOperationComplete;
            PRiMAtoolHelpers.WorkerStatusEvent -= workerStatusEventHandler;
            PRiMAtoolHelpers.CommsAuthorizationOk -= CommsAuthorizationOkEventHandler;
            if (PRiMAtoolHelpers.primaToolProperties.State != PrimaToolState.Offline)
            {
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
            }
        }

        private void initKeyfobs()
        {
            // Removing before adding keeps at most one subscription of this handler, even if
            // initKeyfobs runs again. Removing a handler that is not attached does nothing.
            PRiMAtoolHelpers.WorkerStatusEvent -= workerStatusEventHandler;
            PRiMAtoolHelpers.WorkerStatusEvent += workerStatusEventHandler;
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.Offline)
            {
                refreshKeyfobGridView();
            }
            else
            {
                checkAuthThenDownloadKeyfobsList();
            }
        }

        /// <summary>
        /// The handler is attached and the state is set before requestAuthorization is called, so
        /// an authorization reply that arrives quickly still finds the subscription in place.
        /// </summary>
        private void checkAuthThenDownloadKeyfobsList()
        {
            PRiMAtoolHelpers.panelWrite("{IDN?}");
            PRiMAtoolHelpers.CommsAuthorizationOk -= CommsAuthorizationOkEventHandler;
            PRiMAtoolHelpers.CommsAuthorizationOk += CommsAuthorizationOkEventHandler;
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UserListReading;
            PRiMAtoolHelpers.requestAuthorization();
        }

        private void CommsAuthorizationOkEventHandler(object sender, EventArgs e)
        {
            // Detaches itself so that one authorization reply starts exactly one download, and the
            // next refresh subscribes again.
            PRiMAtoolHelpers.CommsAuthorizationOk -= CommsAuthorizationOkEventHandler;
            downloadKeyfobData();
        }

        private void downloadKeyfobData()
        {
            // Buttons are disabled and the spinner shown through invokeOnFormThread because this
            // runs from the CommsAuthorizationOk event rather than from a click.
            // workerStatusEventHandler undoes both when the download completes.
            invokeOnFormThread(delegate {
                disableButtons();
                syncWaitSpinner.Visible = true;
            });
            PRiMAtoolHelpers.prepareKeyfobsDownloadList();
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UserListReading;
            // The state is set to UserListReading again just before the dump request, after
            // prepareKeyfobsDownloadList.
            PRiMAtoolHelpers.requestTlvDump(0x31);
        }

        private void workerStatusEventHandler(object sender, EventArgs e)
        {
            // Assumes every WorkerStatusEvent carries WorkerStatusBroadcastArgs. Broadcast types
            // other than DOWNLOAD_COMPLETED are ignored.
            if (((PRiMAtoolHelpers.WorkerStatusBroadcastArgs)e).workerStatusBroadcastType == WorkerStatusBroadcastType.DOWNLOAD_COMPLETED)
            {
                invokeOnFormThread(delegate {
                    refreshKeyfobGridView();
                    enableButtons();
                    syncWaitSpinner.Visible = false;
                });
            }
        }

        private void enableButtons()
        {
            buttonRefresh.Enabled = true;
            buttonAddKeyfob.Enabled = true;
            buttonEditKeyfob.Enabled = true;
            buttonRemoveKeyfob.Enabled = true;
        }

        private void disableButtons()
        {
            buttonRefresh.Enabled = false;
            buttonAddKeyfob.Enabled = false;
            buttonEditKeyfob.Enabled = false;
            buttonRemoveKeyfob.Enabled = false;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Buttons stay disabled until the download completes. Clicks in the meantime cannot
            // start a second request.
            disableButtons();
            checkAuthThenDownloadKeyfobsList();
        }

        /// <summary>
        /// Maps a stored user index to the matching NAME_OF_USER_n TLV. For example, index 0x06
        /// gives 6 - 4 + 1 = 3 and reads NAME_OF_USER_3. Indices below USER_NR_1, or a missing TLV,
        /// return the default undefined-name resource.
        /// </summary>
        private string getUserName(UInt32 internalUserIndex)
        {
            string username = Resources.UsernameDefaultUndef;
            if (internalUserIndex >= (uint)UserTypeEnum.USER_NR_1)
            {
                int tlvIndex = PRiMAtoolHelpers.findTLVbyName("NAME_OF_USER_" + (internalUserIndex - (uint)UserTypeEnum.USER_NR_1 + 0x01), PRiMAtoolHelpers.tlv);
                if (tlvIndex >= 0)
                {
                    username = PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue;
                }
            }
            return username;
        }

        /// <summary>
        /// Looks up each of the four button codes in keyfobButtonFunctionsList and joins the four
        /// names with ", " for the grid's last column.
        /// </summary>
        private string getButtonFunc(int buttonAfunc, int buttonBfunc, int buttonCfunc, int buttonDfunc)
        {
            return PRiMAtoolHelpers.keyfobButtonFunctionsList[buttonAfunc] + ", " + PRiMAtoolHelpers.keyfobButtonFunctionsList[buttonBfunc] + ", " + PRiMAtoolHelpers.keyfobButtonFunctionsList[buttonCfunc] + ", " + PRiMAtoolHelpers.keyfobButtonFunctionsList[buttonDfunc];
        }

        /// <summary>
        /// Rebuilds keyfobsList from scratch by checking slots 1 to 32 in order, so list order
        /// follows slot number. A slot is skipped when its RC_TX_DEV_n TLV is missing or
        /// keyfobExists returns 0. Any nonzero result becomes the serial number.
        /// </summary>
        private void rebuildKeyfobsListStructures()
        {
            UInt32 ii = 0;
            int tlvIndex = -1;
            PRiMAtoolHelpers.keyfobsList.Clear();
            for (ii = 1; ii <= 32; ii++)
            {
                tlvIndex = PRiMAtoolHelpers.findTLVbyName("RC_TX_DEV_" + ii.ToString(), PRiMAtoolHelpers.tlv);
                UInt32 serialCandidate;
                if (tlvIndex >= 0 && (serialCandidate = PRiMAtoolHelpers.keyfobExists(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue)) > 0)
                {
                    int tlvValueHex = 0;
                    PRiMAtoolHelpers.Keyfob currentKeyfob = new PRiMAtoolHelpers.Keyfob();
                    currentKeyfob.keyfobSlot = ii;
                    currentKeyfob.serialNo = serialCandidate;
                    tlvIndex = PRiMAtoolHelpers.findTLVbyName("USER_RC_TX_DEV_" + ii.ToString(), PRiMAtoolHelpers.tlv);
                    // Every keyfob has a user object, which callers read without checking. A
                    // missing or unparsable USER_RC_TX_DEV_n leaves user index 0 (no user).
                    currentKeyfob.keyfobUser = new UsersManagement.User();
                    if ((tlvIndex >= 0) && (int.TryParse(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out tlvValueHex)))
                    {
                        currentKeyfob.keyfobUser.UserIndex = (uint)tlvValueHex;
                        currentKeyfob.keyfobUser.Username = getUserName(currentKeyfob.keyfobUser.UserIndex);
                    }
                    tlvIndex = PRiMAtoolHelpers.findTLVbyName("RC_TX_DEV_BUTTON_A_" + ii.ToString(), PRiMAtoolHelpers.tlv);
                    // Button codes are parsed as hexadecimal, so "0A" becomes 10. A missing or
                    // unparsable field is left at the value a new Keyfob has.
                    if ((tlvIndex >= 0) && (int.TryParse(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out tlvValueHex)))
                    {
                        currentKeyfob.buttonAfunc = tlvValueHex;
                    }
                    tlvIndex = PRiMAtoolHelpers.findTLVbyName("RC_TX_DEV_BUTTON_B_" + ii.ToString(), PRiMAtoolHelpers.tlv);
                    if ((tlvIndex >= 0) && (int.TryParse(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out tlvValueHex)))
                    {
                        currentKeyfob.buttonBfunc = tlvValueHex;
                    }
                    tlvIndex = PRiMAtoolHelpers.findTLVbyName("RC_TX_DEV_BUTTON_C_" + ii.ToString(), PRiMAtoolHelpers.tlv);
                    if ((tlvIndex >= 0) && (int.TryParse(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out tlvValueHex)))
                    {
                        currentKeyfob.buttonCfunc = tlvValueHex;
                    }
                    tlvIndex = PRiMAtoolHelpers.findTLVbyName("RC_TX_DEV_BUTTON_D_" + ii.ToString(), PRiMAtoolHelpers.tlv);
                    if ((tlvIndex >= 0) && (int.TryParse(PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue, System.Globalization.NumberStyles.HexNumber, null, out tlvValueHex)))
                    {
                        currentKeyfob.buttonDfunc = tlvValueHex;
                    }
                    PRiMAtoolHelpers.keyfobsList.Add(currentKeyfob);
                }
            }
        }

        /// <summary>
        /// Grid rows are cleared before the rebuild, so the row index ii lines up with
        /// keyfobsList[ii]. The first column shows ii + 1, which is a running number and not the
        /// slot number.
        /// </summary>
        private void refreshKeyfobGridView()
        {
            dataGridViewKeyfobs.Rows.Clear();
            rebuildKeyfobsListStructures();
            for (int ii = 0; ii < PRiMAtoolHelpers.keyfobsList.Count; ii++)
            {
                dataGridViewKeyfobs.Rows.Add((ii + 1).ToString(),
                                              PRiMAtoolHelpers.keyfobsList[ii].serialNo.ToString(),
                                              getUserName(PRiMAtoolHelpers.keyfobsList[ii].keyfobUser.UserIndex),
                                              getButtonFunc(PRiMAtoolHelpers.keyfobsList[ii].buttonAfunc,
                                                                PRiMAtoolHelpers.keyfobsList[ii].buttonBfunc,
                                                                PRiMAtoolHelpers.keyfobsList[ii].buttonCfunc,
                                                                PRiMAtoolHelpers.keyfobsList[ii].buttonDfunc));
                if (ii % 2 == 0)
                {
                    for (int jj = 0; jj < this.dataGridViewKeyfobs.ColumnCount; jj++)
                    {
                        if (this.dataGridViewKeyfobs.Rows[ii] != null)
                        {
                            this.dataGridViewKeyfobs.Rows[ii].Cells[jj].Style.BackColor = zebraLight;
                        }
                    }
                }
                else
                {
                    for (int jj = 0; jj < this.dataGridViewKeyfobs.ColumnCount; jj++)
                    {
                        if (this.dataGridViewKeyfobs.Rows[ii] != null)
                        {
                            this.dataGridViewKeyfobs.Rows[ii].Cells[jj].Style.BackColor = zebraDark;
                        }
                    }
                }
            }
            // With no keyfobs, a single placeholder row is added. Rows.Count is then 1 while
            // keyfobsList.Count is 0, and the count-equality checks in remove and edit refuse to
            // act on that row.
            if (dataGridViewKeyfobs.Rows.Count < 1)
            {
                dataGridViewKeyfobs.Rows.Add(new object[] { "", "", Resources.NoKeyfobsFound });
            }
        }

        private void uploadOperationComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Resets the progress bar to 0 before handling the result.
            PRiMAtoolHelpers.CommProgressBarSendMessage(0);
            // A true result redraws from the tlv list, which performKeyfobRemoval has already
            // changed locally. Otherwise the list is downloaded again so that the grid matches the
            // panel.
            if ((bool)e.Result)
            {
                refreshKeyfobGridView();
            }
            else
            {
                checkAuthThenDownloadKeyfobsList();
            }
        }

        /// <summary>
        /// Clears a slot by setting its RC_TX_DEV_n value to keyfobNull in the shared tlv list and
        /// then uploading that single TLV. A slot with no such TLV is left alone and nothing is
        /// sent.
        /// </summary>
        private void performKeyfobRemoval(UInt32 keyfobSlot)
        {
            int tlvIndex = -1;
            tlvIndex = PRiMAtoolHelpers.findTLVbyName("RC_TX_DEV_" + keyfobSlot.ToString(), PRiMAtoolHelpers.tlv);
            if (tlvIndex >= 0)
            {
                PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = keyfobNull;
                PRiMAtoolHelpers.panelWrite("{IDN?}");
                PRiMAtoolHelpers.uploadSingleTlv(PRiMAtoolHelpers.tlv[tlvIndex]);
                // The completion handler is attached, without duplicates, before runPartialUpload
                // is called, so the result of this upload reaches uploadOperationComplete.
                PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted -= uploadOperationComplete;
                PRiMAtoolHelpers.uploadPanelBW.RunWorkerCompleted += uploadOperationComplete;
                PRiMAtoolHelpers.runPartialUpload();
            }
        }

        private void removeCurrentKeyfob()
        {
            int currentIndex = dataGridViewKeyfobs.CurrentRow.Index;
            // The row index is used as the keyfobsList index. This holds only while the two counts
            // are equal and the grid cannot be sorted, which also rules out the placeholder row.
            if ((currentIndex >= 0) && (currentIndex < dataGridViewKeyfobs.Rows.Count) && (PRiMAtoolHelpers.keyfobsList.Count == dataGridViewKeyfobs.Rows.Count))
            {
                DialogResult dialogResult = MessageBox.Show(Resources.KeyfobsRemoveKeyfobConfirmBody1 + "\n" + PRiMAtoolHelpers.keyfobsList[currentIndex].serialNo.ToString() + "\n" + Resources.KeyfobsRemoveKeyfobConfirmBody2 + " " + getUserName(PRiMAtoolHelpers.keyfobsList[currentIndex].keyfobUser.UserIndex),
                                                               Resources.KeyfobsRemoveKeyfobConfirmTitle,
                                                               MessageBoxButtons.YesNo,
                                                               MessageBoxIcon.Question
                                                               );
                if (dialogResult == DialogResult.Yes)
                {
                    performKeyfobRemoval(PRiMAtoolHelpers.keyfobsList[currentIndex].keyfobSlot);
                }
            }
        }

        private void editCurrentKeyfob()
        {
            int currentIndex = dataGridViewKeyfobs.CurrentRow.Index;
            if ((currentIndex >= 0) && (currentIndex < dataGridViewKeyfobs.Rows.Count) && (PRiMAtoolHelpers.keyfobsList.Count == dataGridViewKeyfobs.Rows.Count))
            {
                // The dialog gets a new Keyfob with its own new User, filled field by field from
                // the selected entry, so user edits in the dialog do not reach the listed User
                // object. On OK, the grid is rebuilt from the shared tlv list, not from
                // currentKeyfob.
                PRiMAtoolHelpers.Keyfob currentKeyfob = new PRiMAtoolHelpers.Keyfob();
                currentKeyfob.keyfobUser = new UsersManagement.User();
                currentKeyfob.keyfobSlot = PRiMAtoolHelpers.keyfobsList[currentIndex].keyfobSlot;
                currentKeyfob.keyfobUser.UserIndex = PRiMAtoolHelpers.keyfobsList[currentIndex].keyfobUser.UserIndex;
                currentKeyfob.keyfobUser.Username = PRiMAtoolHelpers.keyfobsList[currentIndex].keyfobUser.Username;
                currentKeyfob.buttonAfunc = PRiMAtoolHelpers.keyfobsList[currentIndex].buttonAfunc;
                currentKeyfob.buttonBfunc = PRiMAtoolHelpers.keyfobsList[currentIndex].buttonBfunc;
                currentKeyfob.buttonCfunc = PRiMAtoolHelpers.keyfobsList[currentIndex].buttonCfunc;
                currentKeyfob.buttonDfunc = PRiMAtoolHelpers.keyfobsList[currentIndex].buttonDfunc;
                currentKeyfob.serialNo = PRiMAtoolHelpers.keyfobsList[currentIndex].serialNo;
                DialogResult resultEditDlg = new AddKeyfob(currentKeyfob, AddEditMode.EDIT_MODE).ShowDialog();
                if (resultEditDlg == DialogResult.OK)
                {
                    refreshKeyfobGridView();
                }
            }
        }

        private void addNewKeyfob()
        {
            // Slot 0 means that no slot is free.
            UInt32 newKeyfobSlot = PRiMAtoolHelpers.findAvailableKeyfobSlot();
            // Slot 0 means that no slot is free.
            if (newKeyfobSlot > 0)
            {
                PRiMAtoolHelpers.Keyfob defaultKeyfob = new PRiMAtoolHelpers.Keyfob();
                defaultKeyfob.keyfobUser = new UsersManagement.User();
                defaultKeyfob.keyfobSlot = newKeyfobSlot;
                defaultKeyfob.keyfobUser.UserIndex = 0;
                defaultKeyfob.keyfobUser.Username = null;
                // Default button codes for a new keyfob. They are indices into
                // keyfobButtonFunctionsList, the same list getButtonFunc reads. User index 0 means
                // no user.
                defaultKeyfob.buttonAfunc = 1;
                defaultKeyfob.buttonBfunc = 3;
                defaultKeyfob.buttonCfunc = 0;
                defaultKeyfob.buttonDfunc = 0;
                DialogResult resultAddKfb = new AddKeyfob(defaultKeyfob, AddEditMode.ADD_MODE).ShowDialog();
                if (resultAddKfb == DialogResult.OK)
                {
                    refreshKeyfobGridView();
                }
            }
            else
            {
                MessageBox.Show(Resources.KeyfobsCannotAddKeyfobBody, Resources.KeyfobsCannotAddKeyfobTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void removeKeyfob_Click(object sender, EventArgs e)
        {
            removeCurrentKeyfob();
        }

        private void addKeyfob_Click(object sender, EventArgs e)
        {
            addNewKeyfob();
        }

        private void editKeyfob_Click(object sender, EventArgs e)
        {
            editCurrentKeyfob();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, allows single full-row selection and has unsortable columns.
        /// Because of this, CurrentRow.Index always matches the position of the same keyfob in
        /// keyfobsList.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keyfobs));
            this.dataGridViewKeyfobs = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonAddKeyfob = new System.Windows.Forms.Button();
            this.buttonRemoveKeyfob = new System.Windows.Forms.Button();
            this.buttonEditKeyfob = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.syncWaitSpinner = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewKeyfobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.syncWaitSpinner)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewKeyfobs
            // 
            this.dataGridViewKeyfobs.AllowUserToAddRows = false;
            this.dataGridViewKeyfobs.AllowUserToDeleteRows = false;
            this.dataGridViewKeyfobs.AllowUserToResizeColumns = false;
            this.dataGridViewKeyfobs.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewKeyfobs, "dataGridViewKeyfobs");
            this.dataGridViewKeyfobs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewKeyfobs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewKeyfobs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewKeyfobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewKeyfobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dataGridViewKeyfobs.MultiSelect = false;
            this.dataGridViewKeyfobs.Name = "dataGridViewKeyfobs";
            this.dataGridViewKeyfobs.ReadOnly = true;
            this.dataGridViewKeyfobs.RowHeadersVisible = false;
            this.dataGridViewKeyfobs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewKeyfobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 60F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 80F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 150F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 380F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonAddKeyfob
            // 
            resources.ApplyResources(this.buttonAddKeyfob, "buttonAddKeyfob");
            this.buttonAddKeyfob.Name = "buttonAddKeyfob";
            this.buttonAddKeyfob.UseVisualStyleBackColor = true;
            this.buttonAddKeyfob.Click += new System.EventHandler(this.addKeyfob_Click);
            // 
            // buttonRemoveKeyfob
            // 
            resources.ApplyResources(this.buttonRemoveKeyfob, "buttonRemoveKeyfob");
            this.buttonRemoveKeyfob.Name = "buttonRemoveKeyfob";
            this.buttonRemoveKeyfob.UseVisualStyleBackColor = true;
            this.buttonRemoveKeyfob.Click += new System.EventHandler(this.removeKeyfob_Click);
            // 
            // buttonEditKeyfob
            // 
            resources.ApplyResources(this.buttonEditKeyfob, "buttonEditKeyfob");
            this.buttonEditKeyfob.Name = "buttonEditKeyfob";
            this.buttonEditKeyfob.UseVisualStyleBackColor = true;
            this.buttonEditKeyfob.Click += new System.EventHandler(this.editKeyfob_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // syncWaitSpinner
            // 
            this.syncWaitSpinner.BackColor = System.Drawing.SystemColors.Window;
            this.syncWaitSpinner.Image = global::PRiMAtool.Properties.Resources.loader_bar;
            resources.ApplyResources(this.syncWaitSpinner, "syncWaitSpinner");
            this.syncWaitSpinner.Name = "syncWaitSpinner";
            this.syncWaitSpinner.TabStop = false;
            // 
            // Keyfobs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.syncWaitSpinner);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonEditKeyfob);
            this.Controls.Add(this.buttonRemoveKeyfob);
            this.Controls.Add(this.buttonAddKeyfob);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.dataGridViewKeyfobs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Keyfobs";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewKeyfobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.syncWaitSpinner)).EndInit();
            this.ResumeLayout(false);

        }
    }   
}
