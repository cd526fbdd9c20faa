using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PRiMAtool
{
    /// <summary>
    /// The panel's event log as PRiMAtool keeps it (eventLog): read from the panel when online, or
    /// the one loaded with a configuration file. It is saved with the configuration and exported
    /// through the main window's CSV export.
    /// </summary>
    public partial class EventLog : Form
    {
        public EventLog()
        {
            InitializeComponent();
            showEventLog();
        }

        /// <summary>
        /// Shown again on each activation, as the main window may have loaded, cleared or read
        /// another log meanwhile.
        /// </summary>
        private void EventLog_Activated(object sender, EventArgs e)
        {
            if (!logReader.IsBusy)
            {
                showEventLog();
            }
        }

        private void showEventLog()
        {
            eventLogGridView.Rows.Clear();
            foreach (PRiMAtoolHelpers.EventLogEntry entry in PRiMAtoolHelpers.eventLog)
            {
                eventLogGridView.Rows.Add(entry.eventTimeStamp.ToString("dd.MM.yyyy HH:mm"), entry.eventDescr,
                    PRiMAtoolHelpers.checkStatus(entry.commsReport.S1report), PRiMAtoolHelpers.checkStatus(entry.commsReport.S2report),
                    PRiMAtoolHelpers.checkStatus(entry.commsReport.SMSnotif), PRiMAtoolHelpers.checkStatus(entry.commsReport.VoiceNotif));
            }
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            if (PRiMAtoolHelpers.primaToolProperties.State != PrimaToolState.OnlineIdle)
            {
                MessageBox.Show(this, Properties.Resources.MustBeOnlineMessage, Properties.Resources.MustBeOnlineTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The log read replaces the one in memory, so it is asked first.
            if (MessageBox.Show(this, Properties.Resources.DownloadEventsBody, Properties.Resources.DownloadEventsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                buttonRead.Enabled = false;
                logReader.RunWorkerAsync();
            }
        }

        private void logReader_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = PRiMAtoolHelpers.readEventLog();
        }

        private void logReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            buttonRead.Enabled = true;
            showEventLog();
            if (e.Result as bool? == true)
            {
                MessageBox.Show(this, Properties.Resources.LogReadCompleteBody, Properties.Resources.LogReadCompleteTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Result as bool? == false)
            {
                MessageBox.Show(this, Properties.Resources.PanelNotRespondingMessage, Properties.Resources.PanelNotRespondingTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            Application.OpenForms.OfType<PRiMAtoolMainWindow>().FirstOrDefault()?.exportEventsCsvFileDialog();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A reading still running is stopped through the state, as Stop does.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (logReader.IsBusy && PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.EventLogReading)
            {
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
            }
            base.OnFormClosing(e);
        }
    }
}
