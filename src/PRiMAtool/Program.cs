using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace PRiMAtool
{
    static class Program
    {
        /// <summary>
        /// The main entry point of PRiMAtool. The splash shows while the main window is built;
        /// the window closes it when it is shown.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Properties.Settings.Default.Language != "")
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Language);
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Language);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Splash splash = new Splash();
            splash.Show();
            Application.DoEvents();
            Application.Run(new PRiMAtoolMainWindow());
        }
    }
}
