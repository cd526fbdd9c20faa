using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace PRiMAtool
{
    /// <summary>
    /// Firmware update over the local COM port: the device type and the image file are chosen,
    /// then the panel restarts into its bootloader and gets the image in blocks
    /// (PRiMAtoolHelpers.updateFirmware, which also describes the image file). A panel that
    /// restarted has ended its session, so the port is closed with the window.
    /// </summary>
    public partial class FirmwareUpdateWindow : Form
    {
        /// <summary>
        /// The device texts and file filters are named after the device types in another case
        /// (FlashDevice_PRiMALCD for PRIMALCD), hence a lookup that ignores case.
        /// </summary>
        private static readonly ResourceManager texts = new ResourceManager("PRiMAtool.Properties.Resources", typeof(FirmwareUpdateWindow).Assembly) { IgnoreCase = true };
        private readonly List<FlashUpdateDevicetype> devices = new List<FlashUpdateDevicetype>();
        private bool rebooted;

        public FirmwareUpdateWindow()
        {
            InitializeComponent();
            labelBootloader.Text = Properties.Resources.FlashWindowBootloaderNotConnected;
            // Device types without a text of their own are not offered.
            foreach (FlashUpdateDevicetype device in Enum.GetValues(typeof(FlashUpdateDevicetype)))
            {
                string text = texts.GetString("FlashDevice_" + device, Properties.Resources.Culture);
                if (text != null)
                {
                    devices.Add(device);
                    comboBoxDevice.Items.Add(text);
                }
            }
            comboBoxDevice.SelectedIndex = 0;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = texts.GetString("FirmwareImageFilter" + devices[comboBoxDevice.SelectedIndex], Properties.Resources.Culture);
            openFileDialog1.InitialDirectory = Properties.Settings.Default.PRiMAtoolDataPath;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBoxFile.Text = openFileDialog1.FileName;
            }
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            byte[] image = File.Exists(textBoxFile.Text) ? File.ReadAllBytes(textBoxFile.Text) : new byte[0];
            if (image.Length < 7 || Encoding.ASCII.GetString(image, 0, 4) != "PTFW")
            {
                MessageBox.Show(this, Properties.Resources.FirmwareUpdateWrongFileBody, Properties.Resources.FirmwareUpdateWrongFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (image[4] != (byte)devices[comboBoxDevice.SelectedIndex])
            {
                MessageBox.Show(this, Properties.Resources.FirmwareUpdateProcessStatusWrongDev, Properties.Resources.FirmwareUpdateWrongFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            buttonUpdate.Enabled = buttonBrowse.Enabled = comboBoxDevice.Enabled = false;
            flashWorker.RunWorkerAsync(image);
        }

        private void flashWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = PRiMAtoolHelpers.updateFirmware((byte[])e.Argument, (step, percent) => flashWorker.ReportProgress(percent, step));
        }

        private void flashWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarFlash.Value = e.ProgressPercentage;
            switch ((FlashUpdateProgress)e.UserState)
            {
                case FlashUpdateProgress.Flash_RequestReboot:
                    rebooted = true;
                    labelStatus.Text = Properties.Resources.FirmwareUpdateProcessStatusRebooting;
                    break;
                case FlashUpdateProgress.Flash_BootloaderInit:
                    labelBootloader.Text = Properties.Resources.FlashWindowBootloaderConnected;
                    labelStatus.Text = Properties.Resources.FirmwareUpdateProcessStatusInitiatingUpload;
                    break;
                case FlashUpdateProgress.Flash_UploadCompleted:
                    labelStatus.Text = Properties.Resources.FirmwareUpdateProcessStatusFinishedUploading;
                    break;
                default:
                    labelStatus.Text = Properties.Resources.FirmwareUpdateProcessStatusUploading;
                    break;
            }
        }

        /// <summary>
        /// The bootloader restarts as the panel after its answer, or the update stopped on the way.
        /// </summary>
        private void flashWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            labelBootloader.Text = Properties.Resources.FlashWindowBootloaderNotConnected;
            labelStatus.Text = (bool)e.Result ? Properties.Resources.FirmwareUpdateProcessStatusMCUUpdateOK : Properties.Resources.FirmwareUpdateProcessStatusMCUUpdateFail;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (flashWorker.IsBusy)
            {
                MessageBox.Show(this, Properties.Resources.FirmwareUpdateOnlyErrorMessage, Properties.Resources.FirmwareUpdateOnlnyErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            if (rebooted)
            {
                new PRiMAtoolHelpers().closeComPort();
            }
            else
            {
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
            }
            base.OnFormClosing(e);
        }
    }
}
