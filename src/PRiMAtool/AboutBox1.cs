using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
        }
    }
}
