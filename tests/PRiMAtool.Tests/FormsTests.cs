using System;
using System.IO;
using System.Windows.Forms;
using PRiMAtool.Properties;
using Xunit;
using static PRiMAtool.Tests.TestUi;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// Shares the collection with HelpersTests because the config window writes
    /// PRiMAtoolHelpers.primaToolProperties. Tests in one collection never run at the same time.
    /// </summary>
    [Collection("PRiMAtoolHelpers static state")]
    public class FormsTests
    {
        /// <summary>
        /// Runs test on the default settings, and puts the defaults back after it.
        /// </summary>
        private static void withDefaultSettings(Action test)
        {
            // The reset runs before as well as after, so a test never depends on what an earlier
            // run left in the user settings.
            settings.Reset();
            try
            {
                test();
            }
            finally
            {
                settings.Reset();
            }
        }

        /// <summary>
        /// Sets the new password in ConfigSetPassword as soon as the config window opens it.
        /// </summary>
        private static void whenPasswordDialogShown(string password)
        {
            // The handler only acts when a ConfigSetPassword is shown. Callers set it up before
            // the click that opens the dialog.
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
            withDefaultSettings(() =>
            {
                whenShown(f => f is PRiMAtoolConfigWindow, w =>
                {
                    control<ComboBox>(w, "comboBoxDefaultDevice").SelectedItem = Resources.FriendlyNamePRIMA64;
                    control<NumericUpDown>(w, "numericUpDownNetworkPort").Value = 5123;
                    whenPasswordDialogShown("s3cret");
                    click(w, "buttonPassword");
                    click(w, "buttonOK");
                });
                // A ShowDialog result of OK means the values were kept.
                Assert.Equal(DialogResult.OK, new PRiMAtoolConfigWindow().ShowDialog());

                // The port reaches the running properties straight away. Reload then reads the
                // settings back, so the asserts below prove they were saved and not only held in
                // memory.
                Assert.Equal(5123, PRiMAtoolHelpers.primaToolProperties.NetworkPort);
                settings.Reload();
                Assert.Equal(Resources.FriendlyNamePRIMA64, settings["defaultDevice"]);
                Assert.Equal("s3cret", settings["PRiMAtoolPassword"]);
                Assert.Equal(5123, settings["NetworkPort"]);
            });
        }

        [Fact]
        public void ConfigWindowAnswersCancelWhenNothingIsKeptAndPutsThePasswordBack()
        {
            withDefaultSettings(() =>
            {
                settings["PRiMAtoolPassword"] = "old-one";
                // Pressing OK with nothing changed still answers Cancel.
                whenShown(f => f is PRiMAtoolConfigWindow, w => click(w, "buttonOK"));
                Assert.Equal(DialogResult.Cancel, new PRiMAtoolConfigWindow().ShowDialog());

                string passwordInMemory = null;
                whenShown(f => f is PRiMAtoolConfigWindow, w =>
                {
                    whenPasswordDialogShown("new-one");
                    click(w, "buttonPassword");
                    // This is read while the window is still open: the password dialog has already
                    // put the new value in the settings in memory.
                    passwordInMemory = (string)settings["PRiMAtoolPassword"];
                    click(w, "buttonCancel");
                });
                Assert.Equal(DialogResult.Cancel, new PRiMAtoolConfigWindow().ShowDialog());
                Assert.Equal("new-one", passwordInMemory);
                // Cancel must restore the password from before the window opened.
                Assert.Equal("old-one", settings["PRiMAtoolPassword"]);
            });
        }

        [Fact]
        public void ConfigWindowKeepsACustomComPortName()
        {
            withDefaultSettings(() =>
            {
                whenShown(f => f is PRiMAtoolConfigWindow, w =>
                {
                    control<ComboBox>(w, "comboBoxComPort").SelectedItem = Resources.ComPortCustomName;
                    control<TextBox>(w, "textBoxCustomComPort").Text = "COM7";
                    click(w, "buttonOK");
                });
                // With the custom item selected, the typed name becomes the serial port name.
                Assert.Equal(DialogResult.OK, new PRiMAtoolConfigWindow().ShowDialog());
                Assert.Equal("COM7", PRiMAtoolHelpers.primaToolProperties.SerialPortName);

                string shownName = null;
                // A second opening must show the saved custom name again in its text box.
                whenShown(f => f is PRiMAtoolConfigWindow, w =>
                {
                    shownName = control<TextBox>(w, "textBoxCustomComPort").Text;
                    // The window is closed without OK, so this opening only reads.
                    w.Close();
                });
                new PRiMAtoolConfigWindow().ShowDialog();
                Assert.Equal("COM7", shownName);
            });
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
            // The label is the resource prefix, a space and the assembly version.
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
            // A file in the current layout, with a HEADER holding PID, FSET and BUILD.
            // DataConverter must not take it for V1.
            File.WriteAllText(fileName, "<?xml version=\"1.0\" encoding=\"windows-1250\"?><DATA><HEADER><UID /><PID>P16G2</PID><FSET>2</FSET><BUILD>1</BUILD><PTVER>2.0.0.0</PTVER></HEADER><RECORD><T>01A</T><V>00</V><D>0</D></RECORD></DATA>");
            try
            {
                bool refused = false;
                whenShown(f => f is DataConverter, c =>
                {
                    // The refusal message box is found by its title. It is registered before the
                    // convert click so it is in place when the box opens.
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
                // Only the source file is left, so the refused conversion wrote nothing.
                Assert.Equal(new[] { fileName }, Directory.GetFiles(folder));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
