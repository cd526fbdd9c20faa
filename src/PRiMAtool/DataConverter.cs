using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class DataConverter : Form
    {
        public DataConverter()
        {
        }
    }
}
