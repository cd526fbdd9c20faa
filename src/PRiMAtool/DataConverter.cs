using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using PRiMAtool.Properties;
using static PRiMAtool.PRiMAFileConverter;

namespace PRiMAtool
{
    public partial class DataConverter : Form
    {
        public DataConverter()
        {
            InitializeComponent();
            openFileDialog1.Filter = Resources.FileOpenFilter;
            saveFileDialog1.Filter = Resources.FileSaveFilter;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // Each browse starts in the configured data folder.
            openFileDialog1.InitialDirectory = Settings.Default.PRiMAtoolDataPath;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBoxSourceFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Converts the chosen V1 file in memory, then asks where to save the result until a name
        /// that is not taken is chosen.
        /// </summary>
        private void buttonConvert_Click(object sender, EventArgs e)
        {
            // Files that are not V1 are rejected before any conversion is attempted.
            if (!isV1File(textBoxSourceFile.Text))
            {
                MessageBox.Show(this, Resources.DataConvNotV1Body, Resources.DataConvNotV1Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            XmlDocument converted;
            try
            {
                // Any exception from conversion gets one generic message, and nothing is written.
                converted = convertV1File(textBoxSourceFile.Text);
            }
            catch
            {
                MessageBox.Show(this, Resources.DataConvFailedBody, Resources.DataConvFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, Resources.DataConvSuccessfulSelectNameBody, Resources.DataConvSuccessfulSelectNameTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            saveFileDialog1.InitialDirectory = Settings.Default.PRiMAtoolDataPath;
            // The source name without its extension is offered as the default save name.
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(textBoxSourceFile.Text);
            // OverwritePrompt is off, so this loop refuses existing names and asks again. Cancel
            // ends without saving.
            while (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                if (!File.Exists(saveFileDialog1.FileName))
                {
                    saveConverted(converted, saveFileDialog1.FileName);
                    return;
                }
                MessageBox.Show(this, Resources.DataConvFileExistsBody, Resources.DataConvFileExistsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Save errors get the generic failure message. On success, the full chosen path is shown.
        /// </summary>
        private void saveConverted(XmlDocument converted, string fileName)
        {
            try
            {
                converted.Save(fileName);
            }
            catch
            {
                MessageBox.Show(this, Resources.DataConvFailedBody, Resources.DataConvFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, Resources.DataConvFileSavedAsBody + " " + fileName, Resources.DataConvFileSavedAsTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
