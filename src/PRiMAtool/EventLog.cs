using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class EventLog : Form
    {
        public EventLog()
        {
        }
    }
}
