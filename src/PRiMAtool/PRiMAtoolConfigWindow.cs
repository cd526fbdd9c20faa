using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class PRiMAtoolConfigWindow : Form
    {
        public PRiMAtoolConfigWindow()
        {
        }
    }
}
