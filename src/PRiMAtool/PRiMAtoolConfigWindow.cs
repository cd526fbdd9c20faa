using System;
using System.IO.Ports;
using System.Windows.Forms;
using PRiMAtool.Properties;

namespace PRiMAtool
{
    public partial class PRiMAtoolConfigWindow : Form
    {
        /// <summary>
        /// Culture names for Settings.Language: the languages getXMLtemplateName has a template
        /// suffix for, each with its country (Mono's page setup dialog, which installerCodePrompt
        /// holds, refuses a neutral culture). The empty name keeps the system culture.
        /// </summary>
        private static readonly string[] languageNames = { "", "en-GB", "pl-PL", "pt-PT", "sk-SK", "el-GR" };

        /// <summary>
        /// ConfigSetPassword changes the setting in memory at once, so the password is put back
        /// when the window closes without saving.
        /// </summary>
        private string passwordOnOpen = Settings.Default.PRiMAtoolPassword;

        /// <summary>
        /// The constructor only loads the stored settings into the controls. Nothing is written
        /// back until OK.
        /// </summary>
        public PRiMAtoolConfigWindow()
        {
            InitializeComponent();
            labelCustomComPort.Text = Resources.CustomComPortLabel;
            folderBrowserDialog1.Description = Resources.SelectWorkingFolderDescr;
            comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
            comboBoxComPort.Items.Add(Resources.ComPortCustomName);
            // A stored name that is one of the listed ports is selected as it is. Any other
            // non-empty name is shown as the custom entry. An empty name leaves no port selected.
            if (comboBoxComPort.Items.Contains(Settings.Default.SelectedCOMportName))
            {
                comboBoxComPort.SelectedItem = Settings.Default.SelectedCOMportName;
            }
            else if (Settings.Default.SelectedCOMportName != "")
            {
                comboBoxComPort.SelectedItem = Resources.ComPortCustomName;
                textBoxCustomComPort.Text = Settings.Default.SelectedCOMportName;
            }
            textBoxCustomComPort.Enabled = customComPortSelected;
            numericUpDownNetworkPort.Value = Settings.Default.NetworkPort;
            comboBoxLanguage.Items.AddRange(languageNames);
            // A stored culture missing from languageNames is added, so it stays selected and OK
            // does not count it as a change.
            if (!comboBoxLanguage.Items.Contains(Settings.Default.Language))
            {
                comboBoxLanguage.Items.Add(Settings.Default.Language);
            }
            comboBoxLanguage.SelectedItem = Settings.Default.Language;
            comboBoxDefaultDevice.Items.AddRange(new object[] { Resources.FriendlyNamePRIMA6, Resources.FriendlyNamePRIMA12, Resources.FriendlyNamePRIMA16, Resources.FriendlyNamePRIMA64, Resources.FriendlyNameGSM8 });
            // When defaultDevice is not one of the friendly names, nothing is selected, and OK
            // keeps the stored value.
            comboBoxDefaultDevice.SelectedItem = Settings.Default.defaultDevice;
            textBoxDataPath.Text = Settings.Default.PRiMAtoolDataPath;
            textBoxKeyAllMight.Text = Settings.Default.keyAllMight;
            checkBoxProgramKeyAllMight.Checked = Settings.Default.programKeyAllMight;
            checkBoxAdvancedMode.Checked = Settings.Default.PRiMAtoolAdvancedMode;
            checkBoxTemplateMode.Checked = Settings.Default.PRiMAtoolTemplateProgrammingMode;
            checkBoxAlwaysUploadAll.Checked = Settings.Default.PRiMAtoolAlwaysUploadAll;
            checkBoxCheckForUpdates.Checked = Settings.Default.checkForUpdates;
        }

        /// <summary>
        /// Writes a setting only when its value differs and tells whether it did.
        /// </summary>
        private static bool updateSetting(string name, object value)
        {
            // Equals compares the boxed values, so a value must have the setting's own type to
            // match. A decimal 4000 never equals an int 4000.
            if (Equals(Settings.Default[name], value))
            {
                return false;
            }
            Settings.Default[name] = value;
            return true;
        }

        private bool customComPortSelected
        {
            // Both sides are typed string, so this compares text, not references.
            get { return comboBoxComPort.SelectedItem as string == Resources.ComPortCustomName; }
        }

        private void comboBoxComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxCustomComPort.Enabled = customComPortSelected;
        }

        private void buttonDataPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = textBoxDataPath.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBoxDataPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void buttonPassword_Click(object sender, EventArgs e)
        {
            new ConfigSetPassword().ShowDialog(this);
        }

        /// <summary>
        /// Saves the changed settings and hands the connection ones to primaToolProperties, as
        /// initPRiMAtool does at start. The window answers OK only when something changed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An empty combo gives "", which stores no port.
            string comPortName = customComPortSelected ? textBoxCustomComPort.Text.Trim() : (comboBoxComPort.SelectedItem as string ?? "");
            // A new password counts as a change, although ConfigSetPassword has already stored it
            // in memory.
            bool changed = Settings.Default.PRiMAtoolPassword != passwordOnOpen;
            changed |= updateSetting("SelectedCOMportName", comPortName);
            // The cast matches the int setting; left as decimal, it would always count as changed.
            changed |= updateSetting("NetworkPort", (int)numericUpDownNetworkPort.Value);
            changed |= updateSetting("Language", comboBoxLanguage.SelectedItem);
            // With no device selected, the stored value is compared with itself and counts as
            // unchanged.
            changed |= updateSetting("defaultDevice", comboBoxDefaultDevice.SelectedItem ?? Settings.Default.defaultDevice);
            changed |= updateSetting("PRiMAtoolDataPath", textBoxDataPath.Text);
            changed |= updateSetting("keyAllMight", textBoxKeyAllMight.Text);
            changed |= updateSetting("programKeyAllMight", checkBoxProgramKeyAllMight.Checked);
            changed |= updateSetting("PRiMAtoolAdvancedMode", checkBoxAdvancedMode.Checked);
            changed |= updateSetting("PRiMAtoolTemplateProgrammingMode", checkBoxTemplateMode.Checked);
            changed |= updateSetting("PRiMAtoolAlwaysUploadAll", checkBoxAlwaysUploadAll.Checked);
            changed |= updateSetting("checkForUpdates", checkBoxCheckForUpdates.Checked);
            // Only after Save are the connection settings copied to primaToolProperties, so both
            // always hold the same values.
            if (changed)
            {
                Settings.Default.Save();
                PRiMAtoolHelpers.primaToolProperties.SerialPortName = Settings.Default.SelectedCOMportName;
                PRiMAtoolHelpers.primaToolProperties.NetworkPort = Settings.Default.NetworkPort;
                PRiMAtoolHelpers.primaToolProperties.keyAllMight = Settings.Default.keyAllMight;
                PRiMAtoolHelpers.primaToolProperties.keyAllMightAlwaysUpdate = Settings.Default.programKeyAllMight;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // OK with no change answers Cancel, but then the password already equals
            // passwordOnOpen, so restoring it does nothing.
            if (DialogResult != DialogResult.OK)
            {
                Settings.Default.PRiMAtoolPassword = passwordOnOpen;
            }
            base.OnFormClosing(e);
        }
    }
}
