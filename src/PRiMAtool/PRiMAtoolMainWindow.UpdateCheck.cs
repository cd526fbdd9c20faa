/*
 * Fetches a version record from the configured update URL and compares it with the running
 * assembly's version. The text is expected to be semicolon-separated with the version in the
 * second field and release notes in the third. A newer version is announced in a message box;
 * otherwise a "no updates" box appears only when the caller asks for it. Network, parse and
 * display failures are all swallowed.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Globalization;
using System.Reflection;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        private class OnlineCheckUpdates
        {
            /// <summary>
            /// Static and only replaced on a successful parse, so a failed check keeps the last
            /// parsed value; before any success it is 0.0, below any assembly version.
            /// </summary>
            public static Version version = new Version();
            public static string whatsnew = string.Empty;

            public static void checkUpdates(bool notifyNoUpdates)
            {
                // Message texts are read from resources in the UI culture, which follows the saved
                // Language setting when one is set.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                if (Properties.Settings.Default.Language != "")
                {
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Language);
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Language);
                }

                string newVersion = "";
                string url = Properties.Settings.Default.UpdateCheckUrl;

                try
                {
                    // Sets TLS 1.2 for the whole process's ServicePointManager connections, not
                    // just this request.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    using (System.Net.WebClient wc = new System.Net.WebClient())
                    using (Stream stream = wc.OpenRead(url))
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        newVersion = sr.ReadToEnd();
                    }

                }
                catch
                {
                }
                try
                {
                    string[] versionParams = newVersion.Split(';');
                    version = new Version(versionParams[1]);
                    whatsnew = versionParams[2];
                }
                catch
                { 
                }
                
                // read PRiMAtool version
                Version toolVersion = Assembly.GetExecutingAssembly().GetName().Version;

                try
                {
                    if (version > toolVersion)
                    {
                        MessageBox.Show(Properties.Resources.PRiMAtoolUpdateAvailPart1 + " " + version.ToString() + "\n\n" + whatsnew + "\n\n" + Properties.Resources.PRiMAtoolUpdateAvailPart2, Properties.Resources.PRiMAtoolUpdateAvailTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (notifyNoUpdates)
                    {
                        MessageBox.Show(Properties.Resources.UpdatesNotAvailableMessage, Properties.Resources.UpdatesNotAvailableTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch
                {
                }
            }
        }

    }
}
