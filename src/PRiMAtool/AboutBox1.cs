using System.Reflection;
using System.Windows.Forms;

namespace PRiMAtool
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            this.Text = Properties.Resources.AboutboxTitle;
            this.labelProductName.Text = Properties.Resources.AboutboxAssemblyProduct;
            // The version number is read from the running assembly, so it always matches the build
            // that is running.
            this.labelVersion.Text = Properties.Resources.AboutboxVersion + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.textBoxDescription.Text = Properties.Resources.AboutboxDescription;
        }
    }
}
