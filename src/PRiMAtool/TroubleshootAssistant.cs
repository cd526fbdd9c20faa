/*
 * Dialog that lets the user start a remote troubleshooting console through the static
 * PRiMAtoolHelpers connection, showing a spinner while it runs. The form listens to two static
 * helper events. A successful run disables the console button and shows the spinner, and a failed
 * run reverses both. Closing the form detaches those handlers, clears the active flag and
 * disconnects the console.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

namespace PRiMAtool
{
	public class TroubleshootAssistant : Form
	{
		public TroubleshootAssistant()
		{
			this.InitializeComponent();
			// Removing first keeps this instance's handlers attached only once; removing a handler
			// that is not attached does nothing.
			PRiMAtoolHelpers.TroubleshootingConsoleRunOk -= new EventHandler(this.troubleshootConsoleRunOk);
			PRiMAtoolHelpers.TroubleshootingConsoleRunFailed -= new EventHandler(this.troubleshootConsoleRunFailed);
			PRiMAtoolHelpers.TroubleshootingConsoleRunOk += new EventHandler(this.troubleshootConsoleRunOk);
			PRiMAtoolHelpers.TroubleshootingConsoleRunFailed += new EventHandler(this.troubleshootConsoleRunFailed);
		}
		

		private void troubleshootConsoleRunOk(object sender, EventArgs e)
		{
			this.buttonRemoteConsole.Enabled = false;
			this.pictureBoxSpinner.Visible = true;
		}
		

		private void troubleshootConsoleRunFailed(object sender, EventArgs e)
		{
			this.buttonRemoteConsole.Enabled = true;
			this.pictureBoxSpinner.Visible = false;
		}
		

		/// <summary>
		/// The active flag is set and the transmit queue is emptied before connecting, so the
		/// console starts with nothing left in the queue.
		/// </summary>
		private void troubleShootConsoleConnect()
		{
			PRiMAtoolHelpers.primaToolProperties.assistanceRemoteConsoleActive = true;
			PRiMAtoolHelpers.remoteTrblshtConsoleTxQueue.Clear();
			PRiMAtoolHelpers.troubleshootConsoleConnect();
		}
		

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		

		private void buttonRemoteConsole_Click(object sender, EventArgs e)
		{
			this.troubleShootConsoleConnect();
		}
		

		/// <summary>
		/// The handlers are detached here because the events are static and would otherwise keep
		/// calling into the closed form.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			PRiMAtoolHelpers.TroubleshootingConsoleRunOk -= new EventHandler(this.troubleshootConsoleRunOk);
			PRiMAtoolHelpers.TroubleshootingConsoleRunFailed -= new EventHandler(this.troubleshootConsoleRunFailed);
			PRiMAtoolHelpers.primaToolProperties.assistanceRemoteConsoleActive = false;
			PRiMAtoolHelpers.troubleshootConsoleDisconnect();
		}
		

		private void buttonCreateLog_Click(object sender, EventArgs e)
		{
			PRiMAtoolHelpers.troubleshootConsoleDisconnect();
		}
		

		protected override void Dispose(bool disposing)
		{
			if ((disposing && (this.components != null)))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRiMAtool.TroubleshootAssistant));
			this.buttonCreateLog = new System.Windows.Forms.Button();
			this.buttonRemoteConsole = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.pictureBoxSpinner = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpinner)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.buttonCreateLog, "buttonCreateLog");
			this.buttonCreateLog.Name = "buttonCreateLog";
			this.buttonCreateLog.UseVisualStyleBackColor = true;
			this.buttonCreateLog.Click += new System.EventHandler(this.buttonCreateLog_Click);
			resources.ApplyResources(this.buttonRemoteConsole, "buttonRemoteConsole");
			this.buttonRemoteConsole.Name = "buttonRemoteConsole";
			this.buttonRemoteConsole.UseVisualStyleBackColor = true;
			this.buttonRemoteConsole.Click += new System.EventHandler(this.buttonRemoteConsole_Click);
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			resources.ApplyResources(this.pictureBoxSpinner, "pictureBoxSpinner");
			this.pictureBoxSpinner.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBoxSpinner.Image = global::PRiMAtool.Properties.Resources.turn_sign;
			this.pictureBoxSpinner.Name = "pictureBoxSpinner";
			this.pictureBoxSpinner.TabStop = false;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBoxSpinner);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonRemoteConsole);
			this.Controls.Add(this.buttonCreateLog);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TroubleshootAssistant";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpinner)).EndInit();
			this.ResumeLayout(false);
		}
		

		private IContainer components;
		private Button buttonCreateLog;
		private Button buttonRemoteConsole;
		private Button buttonClose;
		private PictureBox pictureBoxSpinner;
	}
}
