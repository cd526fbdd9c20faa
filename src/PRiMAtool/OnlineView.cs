using System;
using System.Windows.Forms;

namespace PRiMAtool
{
    /// <summary>
    /// The panel's state and its zones' states as the panel reports them, asked for once a second
    /// while the window is open. State is OnLineView meanwhile.
    /// </summary>
    public partial class OnlineView : Form
    {
        public OnlineView()
        {
            InitializeComponent();
            PRiMAtoolHelpers.GuiEvent -= guiEventHandler;
            PRiMAtoolHelpers.GuiEvent += guiEventHandler;
            // The state is set back to OnlineIdle in OnFormClosing.
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnLineView;
        }

        private void OnlineView_Load(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.requestSystemTest(TLV_SYSTEM_TESTS_TYPE.TST_VIEW_INPUTS_INIT);
            viewInputsTimer.Start();
        }

        private void invokeOnFormThread(MethodInvoker method)
        {
            if (IsHandleCreated)
            {
                try
                {
                    BeginInvoke(method);
                }
                catch
                {
                }
            }
        }

        private void guiEventHandler(object sender, EventArgs e)
        {
            PRiMAtoolHelpers.GuiEventArgs args = (PRiMAtoolHelpers.GuiEventArgs)e;
            if (args.guiEventType == GuiEventType.GUI_EVENT_UPDATE_PANEL_STATUS)
            {
                invokeOnFormThread(delegate { showPanelStatus(args.text); });
            }
        }

        /// <summary>
        /// One row per zone the panel reported, "Z" and its number, with its name where the
        /// loaded configuration has one.
        /// </summary>
        private void showPanelStatus(string statusText)
        {
            labelPanelStatus.Text = statusText;
            for (int zone = 1; zone <= PRiMAtoolHelpers.zoneStatus.Count; zone++)
            {
                if (zonesListView.Items.Count < zone)
                {
                    int nameIndex = PRiMAtoolHelpers.findTLVbyName("ZONE_NAME_Z" + zone, PRiMAtoolHelpers.tlv);
                    zonesListView.Items.Add("Z" + zone + (nameIndex >= 0 ? " " + PRiMAtoolHelpers.tlv[nameIndex].fieldvalue : ""));
                }
                switch (PRiMAtoolHelpers.zoneStatus[zone - 1])
                {
                    case OPERATION_STATUS.S_VIOLATION:
                        zonesListView.Items[zone - 1].ImageKey = "zone_viol";
                        break;
                    case OPERATION_STATUS.S_TAMPER:
                        zonesListView.Items[zone - 1].ImageKey = "zone_tamper";
                        break;
                    default:
                        zonesListView.Items[zone - 1].ImageKey = "zone_normal";
                        break;
                }
            }
        }

        private void viewInputsTimer_Tick(object sender, EventArgs e)
        {
            // Nothing is asked while a download or an upload started from the main window runs.
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnLineView)
            {
                PRiMAtoolHelpers.requestSystemTest(TLV_SYSTEM_TESTS_TYPE.TST_VIEW_INPUTS);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The static event is unhooked so a closed window is not updated by later reports.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            viewInputsTimer.Stop();
            PRiMAtoolHelpers.GuiEvent -= guiEventHandler;
            if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnLineView)
            {
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
            }
            base.OnFormClosing(e);
        }
    }
}
