using System;
using System.Windows.Forms;

namespace PRiMAtool
{
    static class Program
    {
        /// <summary>
        /// The main entry point of PRiMAtool.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PRiMAtoolMainWindow());
        }
    }
}
