using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class FirmwareUpdateWindow : Form
    {
        public FirmwareUpdateWindow()
        {
        }
    }
}
