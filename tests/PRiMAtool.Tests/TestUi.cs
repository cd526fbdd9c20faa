using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// The program's settings and the helpers that drive its forms as a user would. Dialogs
    /// block, so each step is set up (from a form timer) before the call that opens its form.
    /// </summary>
    static class TestUi
    {
        /// <summary>
        /// The program's Settings.Default (the class is internal); its setters are this[name] = value.
        /// </summary>
        public static readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(AboutBox1).Assembly.GetType("PRiMAtool.Properties.Settings").GetProperty("Default").GetValue(null);

        static TestUi()
        {
            new Thread(closeForgottenForms) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A modal form that no step answers holds every step below it, as they wait inside its
        /// loop: once one has been open for three minutes, they are closed, the newest first, and
        /// named on the console, so the test fails instead of hanging the run.
        /// </summary>
        static void closeForgottenForms()
        {
            Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
            while (true)
            {
                Thread.Sleep(1000);
                try
                {
                    List<Form> modal = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList();
                    opened = modal.ToDictionary(f => f, f => opened.TryGetValue(f, out DateTime t) ? t : DateTime.Now);
                    if (modal.Any(f => DateTime.Now - opened[f] > TimeSpan.FromMinutes(3)))
                    {
                        Form forgotten = modal.Last();
                        Console.WriteLine("Closed, left open: " + forgotten.Text + (forgotten.GetType().Name == "MessageBoxForm" ? ": " + boxText(forgotten) : ""));
                        opened.Remove(forgotten);
                        forgotten.BeginInvoke(new Action(forgotten.Close));
                    }
                }
                catch (InvalidOperationException)
                {
                    // The forms changed while they were listed; the next round lists them again.
                }
            }
        }

        /// <summary>
        /// A start without the settings upgrade, the update check and the password prompt.
        /// </summary>
        public static void quietStart()
        {
            settings["settingsUpgradeRequired"] = false;
            settings["checkForUpdates"] = false;
            settings["PRiMAtoolPassword"] = "";
        }

        /// <summary>
        /// Runs act once on the UI thread when condition holds (polled by a form timer).
        /// </summary>
        public static Timer when(Func<bool> condition, Action act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (condition())
                {
                    timer.Stop();
                    timer.Dispose();
                    act();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The first (or the last) visible form that matches, null when none does; a message box
        /// is a form here.
        /// </summary>
        public static Form shown(Func<Form, bool> match, bool last = false)
        {
            IEnumerable<Form> forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible && match(f));
            return last ? forms.LastOrDefault() : forms.FirstOrDefault();
        }

        /// <summary>
        /// Runs act on the UI thread once a shown form matches.
        /// </summary>
        public static Timer whenShown(Func<Form, bool> match, Action<Form> act, bool last = false)
        {
            Form form = null;
            return when(() => (form = shown(match, last)) != null, () => act(form));
        }

        public static T control<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void click(Control parent, string name)
        {
            control<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// The text of one of Mono's message boxes.
        /// </summary>
        public static string boxText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>
        /// The window goes online over remote TCP/IP on a free port, as the installer does, and
        /// the stand-in dials in; true once the handshake has ended with the installer code
        /// accepted.
        /// </summary>
        public static bool onlineRemote(PRiMAtoolMainWindow window, out StandIn standIn, params string[] standInArgs)
        {
            int port = StubProcess.FreePort();
            PRiMAtoolHelpers.primaToolProperties.NetworkPort = port;
            item(window, "remoteTCPIPViaGPRSToolStripMenuItem").PerformClick();
            item(window, "openCOMPortActionMenuItem").PerformClick();
            whenShown(f => f.Text == Properties.Resources.IpIncomingConnectionTitle, box => box.DialogResult = DialogResult.Yes);
            StandIn started = standIn = new StandIn("--tcp 127.0.0.1:" + port, standInArgs);
            return Wait.Pumping(() => started.Count("dump 00: 1 settings sent") > 0 && PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle);
        }

        /// <summary>
        /// The item of that name in the window's menus, at any level, or in its tool bar.
        /// </summary>
        public static ToolStripItem item(Form w, string name)
        {
            IEnumerable<ToolStripItem> all(ToolStripItemCollection items)
            {
                foreach (ToolStripItem i in items)
                {
                    yield return i;
                    if (i is ToolStripDropDownItem d)
                        foreach (ToolStripItem c in all(d.DropDownItems))
                            yield return c;
                }
            }
            return all(w.MainMenuStrip.Items).Concat(all(control<ToolStrip>(w, "mainMenu").Items)).Single(i => i.Name == name);
        }
    }
}
