using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PRiMAtool.Properties;
using Xunit;

namespace PRiMAtool.Tests
{
    [Collection("PRiMAtoolHelpers static state")]
    public class FormsTests
    {
        /// <summary>
        /// The program's Settings.Default (the class is internal).
        /// </summary>
        private static readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(AboutBox1).Assembly.GetType("PRiMAtool.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// Runs act on the UI thread once a shown form matches; dialogs block, so each step is
        /// set up before the call that opens its form.
        /// </summary>
        private static void whenShown(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        private static T control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void click(Form form, string name)
        {
            control<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Sets the new password in ConfigSetPassword as soon as the config window opens it.
        /// </summary>
        private static void whenPasswordDialogShown(string password)
        {
            whenShown(f => f is ConfigSetPassword, p =>
            {
                control<TextBox>(p, "passwordType").Text = password;
                control<TextBox>(p, "passwordRetype").Text = password;
                click(p, "buttonOK");
            });
        }

        [Fact]
        public void ConfigWindowSavesAndPushesTheDefaultDeviceThePasswordAndThePort()
        {
            settings.Reset();
            try
            {
                whenShown(f => f is PRiMAtoolConfigWindow, w =>
                {
                    control<ComboBox>(w, "comboBoxDefaultDevice").SelectedItem = Resources.FriendlyNamePRIMA64;
                    control<NumericUpDown>(w, "numericUpDownNetworkPort").Value = 5123;
                    whenPasswordDialogShown("s3cret");
                    click(w, "buttonPassword");
                    click(w, "buttonOK");
                });
                Assert.Equal(DialogResult.OK, new PRiMAtoolConfigWindow().ShowDialog());

                Assert.Equal(5123, PRiMAtoolHelpers.primaToolProperties.NetworkPort);
                settings.Reload();
                Assert.Equal(Resources.FriendlyNamePRIMA64, settings["defaultDevice"]);
                Assert.Equal("s3cret", settings["PRiMAtoolPassword"]);
                Assert.Equal(5123, settings["NetworkPort"]);
            }
            finally
            {
                settings.Reset();
            }
        }

        [Fact]
        public void ConfigWindowAnswersCancelWhenNothingIsKeptAndPutsThePasswordBack()
        {
            settings.Reset();
            settings["PRiMAtoolPassword"] = "old-one";
            try
            {
                whenShown(f => f is PRiMAtoolConfigWindow, w => click(w, "buttonOK"));
                Assert.Equal(DialogResult.Cancel, new PRiMAtoolConfigWindow().ShowDialog());

                string passwordInMemory = null;
                whenShown(f => f is PRiMAtoolConfigWindow, w =>
                {
                    whenPasswordDialogShown("new-one");
                    click(w, "buttonPassword");
                    passwordInMemory = (string)settings["PRiMAtoolPassword"];
                    click(w, "buttonCancel");
                });
                Assert.Equal(DialogResult.Cancel, new PRiMAtoolConfigWindow().ShowDialog());
                Assert.Equal("new-one", passwordInMemory);
                Assert.Equal("old-one", settings["PRiMAtoolPassword"]);
            }
            finally
            {
                settings.Reset();
            }
        }

        [Fact]
        public void ConfigWindowKeepsACustomComPortName()
        {
            settings.Reset();
            try
            {
                whenShown(f => f is PRiMAtoolConfigWindow, w =>
                {
                    control<ComboBox>(w, "comboBoxComPort").SelectedItem = Resources.ComPortCustomName;
                    control<TextBox>(w, "textBoxCustomComPort").Text = "COM7";
                    click(w, "buttonOK");
                });
                Assert.Equal(DialogResult.OK, new PRiMAtoolConfigWindow().ShowDialog());
                Assert.Equal("COM7", PRiMAtoolHelpers.primaToolProperties.SerialPortName);

                string shownName = null;
                whenShown(f => f is PRiMAtoolConfigWindow, w =>
                {
                    shownName = control<TextBox>(w, "textBoxCustomComPort").Text;
                    w.Close();
                });
                new PRiMAtoolConfigWindow().ShowDialog();
                Assert.Equal("COM7", shownName);
            }
            finally
            {
                settings.Reset();
            }
        }

        [Fact]
        public void AboutBoxShowsTheAssemblyVersion()
        {
            string version = null;
            whenShown(f => f is AboutBox1, a =>
            {
                version = control<Label>(a, "labelVersion").Text;
                a.Close();
            });
            new AboutBox1().ShowDialog();
            Assert.Equal(Resources.AboutboxVersion + " " + typeof(AboutBox1).Assembly.GetName().Version, version);
            Assert.NotEqual("0.0.0.0", typeof(AboutBox1).Assembly.GetName().Version.ToString());
        }

        /// <summary>
        /// No V1 format is known, so a file in the current format (what savePanelConfigFile
        /// writes) is refused and nothing is written.
        /// </summary>
        [Fact]
        public void DataConverterRefusesAFileThatIsNotV1()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string fileName = Path.Combine(folder, "site.xml");
            File.WriteAllText(fileName, "<?xml version=\"1.0\" encoding=\"windows-1250\"?><DATA><HEADER><UID /><PID>P16G2</PID><FSET>2</FSET><BUILD>1</BUILD><PTVER>2.0.0.0</PTVER></HEADER><RECORD><T>01A</T><V>00</V><D>0</D></RECORD></DATA>");
            try
            {
                bool refused = false;
                whenShown(f => f is DataConverter, c =>
                {
                    whenShown(f => f.Text == Resources.DataConvNotV1Title, m =>
                    {
                        refused = true;
                        m.Close();
                    });
                    control<TextBox>(c, "textBoxSourceFile").Text = fileName;
                    click(c, "buttonConvert");
                    c.Close();
                });
                new DataConverter().ShowDialog();
                Assert.True(refused);
                Assert.Equal(new[] { fileName }, Directory.GetFiles(folder));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
