/*
 * Collects a new installer code, typed twice in a dialog, checks it and sends it to the panel. It
 * sends straight away when the forced update box is ticked, and otherwise only after the panel
 * reports a successful authorization. Sending writes an identification query and a tag-101 TLV
 * holding the code, then starts a comms timeout timer. The panel's execution status arrives
 * through a static helper event; it stops the timer, reports success or failure, stores the code
 * on success and closes the form. Static events are attached in the constructor and detached when
 * the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using PRiMAtool.Properties;

namespace PRiMAtool
{
	public class SetInstCode : Form
	{
		private PictureBox pictureBoxInstCode;

		private Label label1;

		private MaskedTextBox maskedTextBoxInstCode;

		private Label label2;

		private Button buttonSetCode;

		private Button buttonCancel;

		private Label label3;

		private MaskedTextBox maskedTextBoxInstCodeVerify;

		private CheckBox checkBoxForcedUpdate;

		private IContainer components;

		/// <summary>
		/// A System.Timers.Timer raises Elapsed on a pool thread, so its handler must route any UI
		/// work through invokeOnFormThread.
		/// </summary>
		private System.Timers.Timer commsTimeoutTimer = new System.Timers.Timer(PRiMAtool.PRiMAtoolHelpers.commsTimeout);

		/// <summary>
		/// Holds the validated code from the Set click until the later send and status reply. The
		/// string is sent and stored as typed, so leading zeros are kept.
		/// </summary>
		private string newInstCode = string.Empty;

		/// <summary>
		/// Once the window handle exists, runs method on the UI thread through a blocking Invoke;
		/// before that, runs it directly on the calling thread. Any exception from the call or from
		/// Invoke is swallowed, so a failure shows nothing.
		/// </summary>
		private void invokeOnFormThread(MethodInvoker method)
		{
			EventHandler eventHandler = null;
			if (IsHandleCreated)
			{
				try
				{
					if (eventHandler == null)
					{
						eventHandler = delegate (object e, EventArgs a)
						{
							method();
						};
					}
					Invoke(eventHandler);
				}
				catch (Exception)
				{
				}
			}
			else
			{
				try
				{
					method();
				}
				catch (Exception)
				{
				}
			}
		}

		public SetInstCode()
		{
			InitializeComponent();
			initSetInstCode();
		}

		private void initSetInstCode()
		{
			// Removing before adding keeps a single subscription per handler. A new delegate with
			// the same target and method removes the existing one, and removing one that is absent
			// does nothing.
			commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.timeoutTimerHandler);
			commsTimeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.timeoutTimerHandler);
			PRiMAtoolHelpers.TlvExecStatusEvent -= new System.EventHandler(this.tlvExecStatusEventHandler);
			PRiMAtoolHelpers.TlvExecStatusEvent += new System.EventHandler(this.tlvExecStatusEventHandler);
			PRiMAtoolHelpers.CommsAuthorizationOk -= new System.EventHandler(this.CommsAuthorizationOkEventHandler);
			PRiMAtoolHelpers.CommsAuthorizationOk += new System.EventHandler(this.CommsAuthorizationOkEventHandler);
			newInstCode = string.Empty;
		}

		private void CommsAuthorizationOkEventHandler(object sender, EventArgs e)
		{
			// This handler detaches after each authorization, so a later authorization elsewhere
			// does not send the code again; Set attaches it again for its own request.
			PRiMAtoolHelpers.CommsAuthorizationOk -= new System.EventHandler(this.CommsAuthorizationOkEventHandler);
			updateInstCode();
		}

		private void updateInstCode()
		{
			PRiMAtoolHelpers.panelWrite("{IDN?}");
			PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(101, newInstCode));
			// Stop then Start restarts the timeout from zero, so the reply must arrive within one
			// full interval after this send.
			commsTimeoutTimer.Stop();
			commsTimeoutTimer.Start();
		}

		private void timeoutTimerHandler(object sender, EventArgs e)
		{
			// AutoReset is true by default, so Stop keeps the warning from repeating every
			// interval. The form stays open after the warning.
			commsTimeoutTimer.Stop();
			invokeOnFormThread(delegate ()
			{
				MessageBox.Show(PRiMAtool.Properties.Resources.PanelNotRespondingMessage, PRiMAtool.Properties.Resources.PanelNotRespondingTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			});
		}

		private void parseTlvExecStatus(string tlvExecStatusStr)
		{
			// The status hex must give at least 8 bytes, or ToUInt64 throws. The bytes are read in
			// machine byte order and only bit 0 is tested, so on a little-endian machine a first
			// byte of 0x01 or 0x03 counts as success.
			byte[] bytes = PRiMAtoolHelpers.hexStringToByteArray(tlvExecStatusStr);
			var tlvStatus = BitConverter.ToUInt64(bytes, 0);

			commsTimeoutTimer.Stop();

			if ((tlvStatus & 1) != 0)
			{
				invokeOnFormThread(delegate ()
				{
					MessageBox.Show(PRiMAtool.Properties.Resources.InstCodeChangeSuccessfullBody, PRiMAtool.Properties.Resources.InstCodeChangeSuccessfullTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)262144);
					PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
					PRiMAtoolHelpers.deviceProperties.InstallerCode = newInstCode;
				});
			}
			else
			{
				invokeOnFormThread(delegate ()
				{
					MessageBox.Show(PRiMAtool.Properties.Resources.UserAddFailedBody, PRiMAtool.Properties.Resources.UserAddFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, (MessageBoxOptions)262144);
					PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
				});
			}

			// Invoke waits for the modal message box to be dismissed, so the form closes only
			// after that, in both outcomes.
			invokeOnFormThread(delegate ()
			{
				Close();
			});
		}

		private void tlvExecStatusEventHandler(object sender, EventArgs e)
		{
			commsTimeoutTimer.Stop();
			// The args must be LogEntryEventArgs, or the cast throws.
			parseTlvExecStatus(((PRiMAtoolHelpers.LogEntryEventArgs)e).logEntry);
		}

		private void verifyAndSetInstallerCode()
		{
			string instCode = maskedTextBoxInstCode.Text.Trim();
			string instCodeVerify = maskedTextBoxInstCodeVerify.Text.Trim();
			uint instCodeValue = 0;
			// For example, " 1234 " trims to "1234" and passes, "123" fails the length check, and
			// "12a4" fails TryParse. Eight digits always fit a uint, so parsing here only rejects
			// text that is not an unsigned integer.
			if (instCode.Length < 4 || instCode.Length > 8 || !uint.TryParse(instCode, out instCodeValue))
			{
				MessageBox.Show(PRiMAtool.Properties.Resources.InstCodeChangeWrongCodeBody, PRiMAtool.Properties.Resources.InstCodeChangeWrongCodeTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The two entries are compared as trimmed strings, so "01234" and "1234" do not match.
			if (instCode != instCodeVerify)
			{
				MessageBox.Show(PRiMAtool.Properties.Resources.VerifyInstCodeBody, PRiMAtool.Properties.Resources.VerifyInstCodeTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			newInstCode = instCode;
			// Unticked, this subscribes for one authorization and sets UserListReading, which
			// OnFormClosing resets if the dialog closes first. Ticked, the code is sent at once
			// with no authorization.
			if (!checkBoxForcedUpdate.Checked)
			{
				PRiMAtoolHelpers.CommsAuthorizationOk -= new System.EventHandler(this.CommsAuthorizationOkEventHandler);
				PRiMAtoolHelpers.CommsAuthorizationOk += new System.EventHandler(this.CommsAuthorizationOkEventHandler);
				PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UserListReading;
				PRiMAtoolHelpers.requestAuthorization();
				return;
			}
			updateInstCode();
		}

		private void buttonSetCode_Click(object sender, EventArgs e)
		{
			verifyAndSetInstallerCode();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The panel events are static, so they are detached here, and the timer stopped, to stop a
		/// closed form from being kept alive or called.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			commsTimeoutTimer.Stop();
			commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.timeoutTimerHandler);
			PRiMAtoolHelpers.TlvExecStatusEvent -= new System.EventHandler(this.tlvExecStatusEventHandler);
			PRiMAtoolHelpers.CommsAuthorizationOk -= new System.EventHandler(this.CommsAuthorizationOkEventHandler);
			// The state set while waiting for the authorisation goes back when the dialog closes.
			if (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.UserListReading)
			{
				PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
			}
		}

		private void maskedTextBoxInstCode_Click(object sender, EventArgs e)
		{
			// Focuses the box and selects all of its text, so a new entry replaces the old one.
			// Exceptions are ignored.
			try
			{
				maskedTextBoxInstCode.Focus();
				maskedTextBoxInstCode.SelectAll();
			}
			catch (Exception)
			{
			}
		}

		private void maskedTextBoxInstCodeVerify_Click(object sender, EventArgs e)
		{
			try
			{
				maskedTextBoxInstCodeVerify.Focus();
				maskedTextBoxInstCodeVerify.SelectAll();
			}
			catch (Exception)
			{
			}
		}

		protected override void Dispose(bool disposing)
		{

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Text and positions come from the form's resource file through ApplyResources. Both code
		/// boxes hide typed characters, and Cancel also sets DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetInstCode));
			this.pictureBoxInstCode = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.maskedTextBoxInstCode = new System.Windows.Forms.MaskedTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonSetCode = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.maskedTextBoxInstCodeVerify = new System.Windows.Forms.MaskedTextBox();
			this.checkBoxForcedUpdate = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInstCode)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxInstCode
			// 
			resources.ApplyResources(this.pictureBoxInstCode, "pictureBoxInstCode");
			this.pictureBoxInstCode.Image = global::PRiMAtool.Properties.Resources.Padlock_icon;
			this.pictureBoxInstCode.Name = "pictureBoxInstCode";
			this.pictureBoxInstCode.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// maskedTextBoxInstCode
			// 
			resources.ApplyResources(this.maskedTextBoxInstCode, "maskedTextBoxInstCode");
			this.maskedTextBoxInstCode.Name = "maskedTextBoxInstCode";
			this.maskedTextBoxInstCode.UseSystemPasswordChar = true;
			this.maskedTextBoxInstCode.Click += new System.EventHandler(this.maskedTextBoxInstCode_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonSetCode
			// 
			resources.ApplyResources(this.buttonSetCode, "buttonSetCode");
			this.buttonSetCode.Name = "buttonSetCode";
			this.buttonSetCode.UseVisualStyleBackColor = true;
			this.buttonSetCode.Click += new System.EventHandler(this.buttonSetCode_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// maskedTextBoxInstCodeVerify
			// 
			resources.ApplyResources(this.maskedTextBoxInstCodeVerify, "maskedTextBoxInstCodeVerify");
			this.maskedTextBoxInstCodeVerify.Name = "maskedTextBoxInstCodeVerify";
			this.maskedTextBoxInstCodeVerify.UseSystemPasswordChar = true;
			this.maskedTextBoxInstCodeVerify.Click += new System.EventHandler(this.maskedTextBoxInstCodeVerify_Click);
			// 
			// checkBoxForcedUpdate
			// 
			resources.ApplyResources(this.checkBoxForcedUpdate, "checkBoxForcedUpdate");
			this.checkBoxForcedUpdate.Name = "checkBoxForcedUpdate";
			this.checkBoxForcedUpdate.UseVisualStyleBackColor = true;
			// 
			// SetInstCode
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxForcedUpdate);
			this.Controls.Add(this.maskedTextBoxInstCodeVerify);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSetCode);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.maskedTextBoxInstCode);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBoxInstCode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetInstCode";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInstCode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
