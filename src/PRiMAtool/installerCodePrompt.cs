/*
 * A dialog that asks for the installer code and hands it to PRiMAtoolHelpers for authorization.
 * While open it listens to CommsAuthorizationOk and closes itself when that event fires, routing
 * the close onto the form's thread. OK stores the trimmed code, clears awaitingAuthorization and
 * calls requestAuthorization before closing; Abort, or any close without OK, sets the tool state
 * to OnlineIdle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PRiMAtool;
using System.ComponentModel;

namespace PRiMAtool
{
    public class installerCodePrompt : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Button buttonOK;
        private TextBox textBoxCodePrompt;
        private Label label1;
        private PictureBox pictureBox1;
        private PageSetupDialog pageSetupDialog1;
        private Button buttonAbort;
        /// <summary>
        /// Stays true unless OK was pressed; OnFormClosing uses it to return the tool to
        /// OnlineIdle.
        /// </summary>
        bool abortCodeEntry = true;
      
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(installerCodePrompt));
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxCodePrompt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.buttonAbort = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxCodePrompt
            // 
            resources.ApplyResources(this.textBoxCodePrompt, "textBoxCodePrompt");
            this.textBoxCodePrompt.Name = "textBoxCodePrompt";
            this.textBoxCodePrompt.UseSystemPasswordChar = true;
            this.textBoxCodePrompt.Click += new System.EventHandler(this.textBoxCodePrompt_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PRiMAtool.Properties.Resources.Tools;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // buttonAbort
            // 
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // installerCodePrompt
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCodePrompt);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "installerCodePrompt";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Queues the call on the form's thread once it has a handle, otherwise runs it directly;
        /// exceptions from posting or from the direct call are swallowed.
        /// </summary>
        private void invokeOnFormThread(MethodInvoker method)
        {
            if (this.IsHandleCreated)
            {
                try { this.BeginInvoke((EventHandler)((o, e) => { method(); })); }
                catch { }
            }
            else
            {
                try { method(); }
                catch { }
            }
        }

        public installerCodePrompt()
        {
            InitializeComponent();
            this.ActiveControl = textBoxCodePrompt;
            // Removing before adding keeps this form's handler attached only once.
            PRiMAtoolHelpers.CommsAuthorizationOk -= CommsAuthorizationOkEventHandler;
            PRiMAtoolHelpers.CommsAuthorizationOk += CommsAuthorizationOkEventHandler;
            AcceptButton = buttonOK;
            CancelButton = buttonAbort;
            BringToFront();
            Focus();
        }

        private void CommsAuthorizationOkEventHandler(object sender, EventArgs e)
        {
            invokeOnFormThread((delegate() { Close(); }));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The code is stored before requestAuthorization is called, and the dialog closes
            // right after without waiting for a reply.
            PRiMAtoolHelpers.deviceProperties.InstallerCode = this.textBoxCodePrompt.Text.Trim();

            abortCodeEntry = false;
            PRiMAtoolHelpers.primaToolProperties.awaitingAuthorization = false;
            
            PRiMAtoolHelpers.requestAuthorization();
            Close();
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            // OnFormClosing sets OnlineIdle again, since abortCodeEntry is still true here.
            PRiMAtoolHelpers.primaToolProperties.awaitingAuthorization = false;
            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            PRiMAtoolHelpers.CommsAuthorizationOk -= CommsAuthorizationOkEventHandler;
            // Any close not preceded by OK, including the close box, Escape through CancelButton
            // or a close from CommsAuthorizationOk, returns the tool to OnlineIdle.
            if (abortCodeEntry)
            {
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
            }
        }

        private void textBoxCodePrompt_Click(object sender, EventArgs e)
        {
            // Selects the whole entry on click so typing replaces the old code.
            try
            {
                this.textBoxCodePrompt.Focus();
                this.textBoxCodePrompt.SelectAll();
            }
            catch { }
        }
    }
}
