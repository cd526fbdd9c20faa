using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class OnlineView : Form
    {
        public OnlineView()
        {
        }
    }
}
