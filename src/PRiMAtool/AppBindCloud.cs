/*
 * Shows a cloud binding code for the panel, requested on demand and decoded from the panel's
 * reply. The form subscribes to the static PRiMAtoolHelpers.LogEntryEvent, and a click on the bind
 * button writes a TLV of type 161 with an empty value to the panel. Replies come back as log
 * entries: origin 162 carries a 32-character hex string whose status byte and code bytes are
 * decoded, and origin 9999 is shown as a connection failure. Every UI update from the handler goes
 * through invokeOnFormThread, and the subscription is removed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace PRiMAtool
{
    public class AppBindCloud : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button buttonClose;
        private GroupBox groupBox1;
        private Label labelBindingStatus;
        private PictureBox bindWaitSpinner;
        private Button buttonBindNew;
        /// <summary>
        /// Read-only box that shows the decoded code as three groups of three characters, or the
        /// placeholder while a request is pending.
        /// </summary>
        private TextBox textBox_HWID;
        private Label label2;


        /// <summary>
        /// Controls are built before the handler is attached, because the handler uses them as soon
        /// as it runs.
        /// </summary>
        public AppBindCloud()
        {
            this.InitializeComponent();
            this.InitAppBinding();
        }

        private void InitAppBinding()
        {
            // Removing first means a repeated call still leaves exactly one subscription; removing
            // a handler that is not attached does nothing.
            PRiMAtoolHelpers.LogEntryEvent -= this.BindResponseHandler;
            PRiMAtoolHelpers.LogEntryEvent += this.BindResponseHandler;
        }

        /// <summary>
        /// Runs a UI update on the form's thread when a window handle exists, and on the calling
        /// thread otherwise; any exception it raises is discarded.
        /// </summary>
        private void invokeOnFormThread(MethodInvoker method)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    // BeginInvoke queues the call and returns at once, so the update runs later
                    // and after the handler has returned.
                    this.BeginInvoke((EventHandler)delegate (object sender, EventArgs e) { method(); });
                }
                catch { }
            }
            else {
                try
                {
                    method();
                }
                catch { }
            }
        }

        /// <summary>
        /// Receives every log entry; it reacts only to origins 162 and 9999 and ignores all others.
        /// </summary>
        private void BindResponseHandler(object sender, EventArgs e)
        {
            if (((PRiMAtoolHelpers.LogEntryEventArgs)e).messageOrigin == 162)
            {
                int hwIdStringLength = 32;
                string hwidString = string.Empty;

                hwidString = ((PRiMAtoolHelpers.LogEntryEventArgs)e).logEntry;
                try
                {
                    // Replies of any other length are dropped without touching the form.
                    if (hwidString.Length == hwIdStringLength)
                    {
                        uint uintStatus = 0;
                        string byteStatus = hwidString.Substring(0, 2);
                        // If the first two characters are not hex, TryParse leaves 0, so such a
                        // reply takes the failure branch; "01" gives 1 and shows the code, "00"
                        // gives 0 and shows the error.
                        uint.TryParse(byteStatus, System.Globalization.NumberStyles.HexNumber, null, out uintStatus);
                        System.UInt16 cloudConnectedStatus = (System.UInt16)(uintStatus & 0xFF);

                        if (cloudConnectedStatus > 0)
                        {
                            // Characters 8 to 25 are 18 hex digits, read in pairs to give nine
                            // characters; for example "414243" becomes "ABC".
                            string bindCodeStr = hwidString.Substring(8, 18);
                            StringBuilder output = new StringBuilder();
                            for (int i = 0; i < bindCodeStr.Length; i += 2)
                            {
                                String hex = bindCodeStr.Substring(i, 2);
                                // A pair that is not hex throws here; the outer catch then drops
                                // the reply, so the spinner stays visible and the bind button
                                // stays disabled.
                                output.Append((char)Convert.ToUInt32(hex, 16));
                            }

                            string theBindCodeStr = output.ToString();
                            invokeOnFormThread(() =>
                            {
                                bindWaitSpinner.Visible = false;
                                buttonBindNew.Enabled = true;
                                // Nine characters such as "ABCDEFGHI" are shown as "ABC - DEF -
                                // GHI".
                                textBox_HWID.Text = theBindCodeStr.Substring(0, 3) + " - " + theBindCodeStr.Substring(3, 3) + " - " + theBindCodeStr.Substring(6, 3);
                            });
                        }
                        else
                        {
                            invokeOnFormThread(() =>
                            {
                                this.bindWaitSpinner.Visible = false;
                                this.buttonBindNew.Enabled = true;
                                MessageBox.Show(PRiMAtool.Properties.Resources.CloudConnFailedBody,
                                    PRiMAtool.Properties.Resources.CloudConnFailedTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            });
                        }
                    }
                }
                catch
                {
                }
            }

            else if (((PRiMAtoolHelpers.LogEntryEventArgs)e).messageOrigin == 9999)
            {
                // Origin 9999 is handled like a zero status, whatever the entry text holds.
                invokeOnFormThread(() =>
                {
                    this.bindWaitSpinner.Visible = false;
                    this.buttonBindNew.Enabled = true;
                    MessageBox.Show(PRiMAtool.Properties.Resources.CloudConnFailedBody,
                        PRiMAtool.Properties.Resources.CloudConnFailedTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
            }
        }

        /// <summary>
        /// Clears the old code and locks the button until a reply re-enables it.
        /// </summary>
        private void startAppBinding()
        {
            invokeOnFormThread(() =>
            {
                this.buttonBindNew.Enabled = false;
                this.textBox_HWID.Text = "___ - ___ - ___";
            });

            // Set directly because this runs from the button click, which is already on the form's
            // thread.
            this.bindWaitSpinner.Visible = true;
            // The answer does not come back from this call; it arrives later through
            // LogEntryEvent.
            PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(161, string.Empty));
        }

        private void buttonBindNew_Click(object sender, EventArgs e)
        {
            this.startAppBinding();
        }

        /// <summary>
        /// Detaches from the static event so that later log entries no longer reach this form after
        /// it closes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            PRiMAtoolHelpers.LogEntryEvent -= this.BindResponseHandler;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppBindCloud));
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_HWID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelBindingStatus = new System.Windows.Forms.Label();
            this.bindWaitSpinner = new System.Windows.Forms.PictureBox();
            this.buttonBindNew = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindWaitSpinner)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.textBox_HWID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.labelBindingStatus);
            this.groupBox1.Controls.Add(this.bindWaitSpinner);
            this.groupBox1.Controls.Add(this.buttonBindNew);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBox_HWID
            // 
            resources.ApplyResources(this.textBox_HWID, "textBox_HWID");
            this.textBox_HWID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_HWID.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_HWID.Name = "textBox_HWID";
            this.textBox_HWID.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelBindingStatus
            // 
            resources.ApplyResources(this.labelBindingStatus, "labelBindingStatus");
            this.labelBindingStatus.Name = "labelBindingStatus";
            // 
            // bindWaitSpinner
            // 
            resources.ApplyResources(this.bindWaitSpinner, "bindWaitSpinner");
            this.bindWaitSpinner.Image = global::PRiMAtool.Properties.Resources.loader_bar;
            this.bindWaitSpinner.Name = "bindWaitSpinner";
            this.bindWaitSpinner.TabStop = false;
            // 
            // buttonBindNew
            // 
            resources.ApplyResources(this.buttonBindNew, "buttonBindNew");
            this.buttonBindNew.Name = "buttonBindNew";
            this.buttonBindNew.UseVisualStyleBackColor = true;
            this.buttonBindNew.Click += new System.EventHandler(this.buttonBindNew_Click);
            // 
            // AppBindCloud
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppBindCloud";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindWaitSpinner)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
