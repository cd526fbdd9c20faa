using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class AddKeyfob : Form
    {
        public AddKeyfob(PRiMAtoolHelpers.Keyfob keyfob, AddEditMode mode)
        {
        }
    }
}
