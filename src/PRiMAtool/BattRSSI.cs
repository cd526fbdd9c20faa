/*
 * Shows a per-zone table of wireless device signal strength and battery level read from the panel.
 * On open, the form subscribes to the helper's battery/RSSI event, sends an RSSI request and then
 * a battery request, and starts a timeout timer. Each reply stops the timer and the RSSI reply is
 * only stored, while the battery reply also rebuilds the grid from both stored arrays. Refresh
 * repeats the request cycle, the "..." button asks the panel to show a detector, and closing
 * unsubscribes and returns the tool to the online idle state.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace PRiMAtool
{
    public partial class BattRSSI : Form
    {
        /// <summary>
        /// Reset by each request and stopped by any reply; if it fires first, the user is told the
        /// panel did not respond.
        /// </summary>
        private System.Timers.Timer commsTimeoutTimer = new System.Timers.Timer(PRiMAtoolHelpers.commsTimeout);

        public BattRSSI()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it hooks grid events and disables the Refresh
            // button, which must already exist.
            initBattRssi();
        }

        /// <summary>
        /// Timer and panel events can arrive off the UI thread, so work is queued onto the form's
        /// thread once its handle exists, and run directly before that; exceptions from either path
        /// are swallowed.
        /// </summary>
        private void invokeOnFormThread(MethodInvoker method)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    this.BeginInvoke((EventHandler)delegate { method(); });
                }
                catch
                { 
                }
            }
            else
            {
                try
                {
                    method();
                }
                catch
                {
                }
            }            
        }
        private void initBattRssi()
        {
            // Removing before adding keeps a single subscription, so one reply never triggers the
            // handler twice.
            PRiMAtoolHelpers.BatteryRssiEvent -= updateListBattRssi;
            PRiMAtoolHelpers.BatteryRssiEvent += updateListBattRssi;
            
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnLineView;

            BattRSSIGridView.CellContentClick -= battRSSIGridView_CellContentClick;
            BattRSSIGridView.CellContentClick += battRSSIGridView_CellContentClick;

            commsTimeoutTimer.Elapsed -= commsTimeoutTimerExpired;
            commsTimeoutTimer.Elapsed += commsTimeoutTimerExpired;
            // Stop then Start restarts the full timeout interval rather than continuing a running
            // one.
            commsTimeoutTimer.Stop();
            commsTimeoutTimer.Start();

            // Kept disabled until a listing completes or the timeout fires, so requests are not
            // stacked.
            buttonRefresh.Enabled = false;
            startBattRssiReading();
        }

        private void commsTimeoutTimerExpired(object sender, EventArgs e)
        {
            // Stopping first keeps the error box from repeating while the previous one is still
            // open.
            commsTimeoutTimer.Stop();
            invokeOnFormThread(delegate
            {
                buttonRefresh.Enabled = true;
                MessageBox.Show(Properties.Resources.PanelNotRespondingMessage, Properties.Resources.PanelNotRespondingTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
            
        }

        private int[] rssiArray = new int[80];
        private int[] battArray = new int[80];

        /// <summary>
        /// RSSI and battery replies arrive as separate events; the grid is rebuilt only on the
        /// battery reply, which pairs it with the RSSI array stored by the earlier reply.
        /// </summary>
        private void updateListBattRssi(object sender, EventArgs e)
        {
            commsTimeoutTimer.Stop();
            invokeOnFormThread(delegate { buttonRefresh.Enabled = false; });
            switch (((PRiMAtoolHelpers.BatteryRssiEvtArgs)e).battRssiType)
            {
                case BattRssiMessageTypes.MESSAGE_RSSI:
                    rssiArray = PRiMAtoolHelpers.decodeRssiBattArray(((PRiMAtoolHelpers.BatteryRssiEvtArgs)e).BattRssiBlob);
                    break;
                case BattRssiMessageTypes.MESSAGE_BATTERY:
                    battArray = PRiMAtoolHelpers.decodeRssiBattArray(((PRiMAtoolHelpers.BatteryRssiEvtArgs)e).BattRssiBlob);
                    invokeOnFormThread(delegate { listBattRssiEntries(); });
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Walks zones 1, 2, 3, … while a WL_HWID_Z&lt;n&gt; entry exists and stops at the first
        /// gap; zones without a wireless bind are skipped but still advance the counter.
        /// </summary>
        private void listBattRssiEntries()
        {
            int wznum = 1; int uidIndex = 0;
            BattRSSIGridView.Rows.Clear();
            while ((uidIndex = PRiMAtoolHelpers.findTLVbyName("WL_HWID_Z" + wznum.ToString(), PRiMAtoolHelpers.tlv)) >= 0)
            {
                if (PRiMAtoolHelpers.wirelessBindExists(wznum))
                {
                    string zoneName = string.Empty;
                    int znameIdx = 0;
                    if ((znameIdx = PRiMAtoolHelpers.findTLVbyName("ZONE_NAME_Z" + wznum.ToString(), PRiMAtoolHelpers.tlv)) >= 0)
                    {
                        zoneName = PRiMAtoolHelpers.tlv[znameIdx].fieldvalue;
                    }

                    // Arrays are zero-based, so zone 3 reads element 2; an RSSI value of 75 is
                    // shown as "75%".
                    BattRSSIGridView.Rows.Add(new object[] { "Z" + wznum.ToString(), zoneName, rssiArray[wznum - 1].ToString() + "%", battArray[wznum - 1].ToString() + "%", PRiMAtoolHelpers.getDisplayStyleUID(PRiMAtoolHelpers.tlv[uidIndex].fieldvalue, true) });

                    // Row just added is the last one, so Count - 1 addresses it; the cell colours
                    // come from the same percentage that is shown in the cell.
                    BattRSSIGridView.Rows[BattRSSIGridView.Rows.Count - 1].Cells[BattRSSIGridView.Columns.IndexOf(Battery)].Style.BackColor = PRiMAtoolHelpers.getColorForPercentage(battArray[wznum - 1]);
                    BattRSSIGridView.Rows[BattRSSIGridView.Rows.Count - 1].Cells[BattRSSIGridView.Columns.IndexOf(RSSI)].Style.BackColor = PRiMAtoolHelpers.getColorForPercentage(rssiArray[wznum - 1]);
                }
                wznum++;
            }
            if (BattRSSIGridView.Rows.Count < 1)
            {
                // Placeholder row has an empty zone cell, so clicking its button parses nothing
                // and no detector request is sent.
                BattRSSIGridView.Rows.Add(new object[] { "", "No EvoLiNK devices found.", "", "" });
            }
            buttonRefresh.Enabled = true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void startBattRssiReading()
        {
            // Order matters: the listing is built only when the battery reply arrives, so RSSI is
            // requested first.
            PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(1718, "")); // MESSAGE_RSSI - get RSSI of wireless devices
            PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(1719, "")); // MESSAGE_BATTERY - get battery status of wireless devices
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            buttonRefresh.Enabled = false;
            commsTimeoutTimer.Stop();
            commsTimeoutTimer.Start();
            startBattRssiReading();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            commsTimeoutTimer.Stop();
            commsTimeoutTimer.Elapsed -= commsTimeoutTimerExpired;

            PRiMAtoolHelpers.BatteryRssiEvent -= updateListBattRssi;
            BattRSSIGridView.CellContentClick -= battRSSIGridView_CellContentClick;

            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
        }

        /// <summary>
        /// Strips 'Z' from both ends and parses the rest: "Z12" gives 11; text that does not parse
        /// becomes -1 and returns -2.
        /// </summary>
        private int getWirelessDevIndexByZoneName(string zoneNameStr)
        {
            int wz;
            string zoneNumStr = zoneNameStr.Trim('Z');
            if (!int.TryParse(zoneNumStr, out wz))
                wz = -1;
            return (wz - 1);
        }
        
        private void battRSSIGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == BattRSSIGridView.Columns.IndexOf(Show)) // Show detector button
            {
                int wzIndx = getWirelessDevIndexByZoneName(BattRSSIGridView.Rows[e.RowIndex].Cells[BattRSSIGridView.Columns.IndexOf(ZoneNo)].Value.ToString());
                // The index is zero-based, showDetector takes the zone number.
                if (wzIndx >= 0)
                    showDetector(wzIndx + 1);
            }
        }

        private void showDetector(int wirelessZoneNumber)
        {
            // Only zone numbers from 1 to the device's MaxZones are sent; the number goes out as
            // two hex digits, so zone 12 is "0C".
            if ((wirelessZoneNumber > 0) && (wirelessZoneNumber <= PRiMAtoolHelpers.deviceProperties.MaxZones))
            {
                PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(2029, wirelessZoneNumber.ToString("X2"))); // MESSAGE_SHOW
            }
        }
    }
}
