using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        private PRiMAtoolHelpers helpers = new PRiMAtoolHelpers();

        private Color[] LogMsgTypeColor = { Color.Blue, Color.Green, Color.Black, Color.Orange, Color.Red, Color.Purple };

        public PRiMAtoolMainWindow()
        {
        }

        private void setUpTabs(PanelType panelType)
        {
        }

        private string generateInputName(int zoneNo)
        {
            return "Z" + zoneNo;
        }

        private string generateOutputName(int outNo)
        {
            return "OUT" + outNo;
        }

        private string generatePhoneName(int phoneIdx)
        {
            return phoneIdx.ToString();
        }

        private string generateMessageName(int msgNo)
        {
            return msgNo.ToString();
        }

        private void dataGridViewDirtyStateChanged(object sender, EventArgs e)
        {
        }

        private void outputRowSelected(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void telephoneNumberSelected(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void homeControlRowSelected(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void prepareHomeControlButtonConfig(int rowIndex, int columnIndex)
        {
        }
    }
}
