/*
 * Shows a live signal-strength chart for reports that PRiMAtoolHelpers raises as
 * EvohubRssiBroadcast events. When the window is first shown, it draws a scale, subscribes to the
 * event, starts two timers and sends a start request. Each report updates a dBm label and paints
 * one bar at a cursor that moves right across the window and wraps back to the left edge. One
 * timer sends the start request again every minute. The other prompts the user after five seconds
 * without a report. Closing the window sends a stop request and unsubscribes.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Resources;
using System.Timers;
using System.Windows.Forms;

using PRiMAtool.Properties;

namespace PRiMAtool
{
	public class EvolinkAnalyzer : Form
	{
		private System.ComponentModel.IContainer components = null;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel backgroundRssiLabel;
		private ToolStripStatusLabel deviceRssiLabel;
		private ToolStripStatusLabel bgRssiValueLabel;
		private ToolStripStatusLabel deviceRssiValueLabel;

		public Graphics graphics;

		/// <summary>
		/// Width in pixels of each bar, and the cursor step. With a step of 3, the scale test of
		/// cursorXPos % 9 draws marks on every third column.
		/// </summary>
		private int barWidth = 3;
		/// <summary>
		/// Shared by drawScale and drawNewSample as the x position of the next bar. drawScale
		/// leaves it at 0.
		/// </summary>
		private int cursorXPos;
		/// <summary>
		/// Fires after 5000 ms without being restarted. evohubRssiBroadcastHandler restarts it on
		/// each report.
		/// </summary>
		private System.Timers.Timer timerEvolinkTimeout = new System.Timers.Timer(5000);
		/// <summary>
		/// Sends the start request again every 60000 ms.
		/// </summary>
		private System.Timers.Timer timerRepeatRequest = new System.Timers.Timer(60000);

		public EvolinkAnalyzer()
		{
			InitializeComponent();
			this.Shown += new System.EventHandler(this.EvolinkAnalyzerFormShown);
		}

		private void EvolinkAnalyzerFormShown(object sender, System.EventArgs e)
		{
			this.initEvolinkAnalyzer();
		}

		/// <summary>
		/// Runs from Shown rather than the constructor, so the window is on screen when the scale
		/// is painted and the first request is sent.
		/// </summary>
		private void initEvolinkAnalyzer()
		{
			graphics = this.CreateGraphics();
			this.drawScale();
			timerEvolinkTimeout.Elapsed += new ElapsedEventHandler(evohubBroadcastTimeout);
			timerRepeatRequest.Elapsed += new ElapsedEventHandler(repeatRssiBroadcastQuery);
			timerEvolinkTimeout.Start();
			timerRepeatRequest.Start();
			PRiMAtoolHelpers.EvohubRssiBroadcast += new System.EventHandler(this.evohubRssiBroadcastHandler);
			this.requestStartRssi();
		}

		/// <summary>
		/// Parses hex text, so "A0" gives 160. On text that cannot be parsed, or on null, TryParse
		/// sets the out value to 0, so 0 is returned.
		/// </summary>
		private int extractRssiValue(string rssiBroadcastMessage)
		{
			int returnVal = -1;
			int.TryParse(rssiBroadcastMessage, NumberStyles.HexNumber, null, out returnVal);
			return returnVal;
		}

		private void repeatRssiBroadcastQuery(object sender, System.EventArgs e)
		{
			this.requestStartRssi();
		}

		private void drawScale()
		{
			// Scale marks are short dashes at 1/5, 2/5, 3/5 and 4/5 of the height above the status
			// strip. With a height of 300 and a strip of 22, 278 gives rows 55, 111, 166 and 222.
			graphics.Clear(Color.Black);
			while (cursorXPos < this.ClientRectangle.Width)
			{
				if (cursorXPos % (9) == 0)
				{
					graphics.DrawLine(Pens.White, cursorXPos, (this.ClientRectangle.Height - statusStrip1.Height) / 5, cursorXPos + 1, (this.ClientRectangle.Height - statusStrip1.Height) / 5);
					graphics.DrawLine(Pens.White, cursorXPos, (this.ClientRectangle.Height - statusStrip1.Height) * 2 / 5, cursorXPos + 1, (this.ClientRectangle.Height - statusStrip1.Height) * 2 / 5);
					graphics.DrawLine(Pens.White, cursorXPos, (this.ClientRectangle.Height - statusStrip1.Height) * 3 / 5, cursorXPos + 1, (this.ClientRectangle.Height - statusStrip1.Height) * 3 / 5);
					graphics.DrawLine(Pens.White, cursorXPos, (this.ClientRectangle.Height - statusStrip1.Height) * 4 / 5, cursorXPos + 1, (this.ClientRectangle.Height - statusStrip1.Height) * 4 / 5);
				}
				cursorXPos += barWidth;
			}
			cursorXPos = 0; // reset cursor
		}

		private void evohubRssiBroadcastHandler(object sender, System.EventArgs e)
		{
			// Restarting the timeout on every report means the no-data prompt only appears after 5
			// seconds with no report at all. While the prompt is open the timer stays stopped.
			if (timerEvolinkTimeout.Enabled)
			{
				timerEvolinkTimeout.Stop();
				timerEvolinkTimeout.Start();
			}
			string rssiBroadcastString = string.Empty;
			int currentRssiValue = 0;
			EvohubRssiTypes rssiType = EvohubRssiTypes.NONE;
			rssiBroadcastString = ((PRiMAtoolHelpers.EvohubSignalEvtArgs)e).rssiValue;
			rssiType = ((PRiMAtoolHelpers.EvohubSignalEvtArgs)e).rssiType;
			// A raw value of 160 shows as 160/2 - 134 = -54dBm. Integer division means 161 also
			// shows -54dBm.
			currentRssiValue = this.extractRssiValue(rssiBroadcastString);
			switch (rssiType)
			{
				case EvohubRssiTypes.RSSI_BACKGROUND:
					bgRssiValueLabel.Text = (currentRssiValue / 2 - 134).ToString() + "dBm";
					break;
				case EvohubRssiTypes.RSSI_DEVICE:
					deviceRssiValueLabel.Text = (currentRssiValue / 2 - 134).ToString() + "dBm";
					break;
			}

			// A raw value of 100 becomes 80 scale steps. With a step of 2.5 that is a bar 200
			// pixels tall. An RSSI_UNREG_DEVICE report updates no label but is still drawn.
			this.drawNewSample(rssiType, currentRssiValue - 20);
		}

		private void requestStartRssi()
		{
			PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(1713, ""));
		}

		private void requestStopRssi()
		{
			PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(1714, ""));
		}

		private void evohubBroadcastTimeout(object sender, System.EventArgs e)
		{
			DialogResult userResponse = DialogResult.No;
			// Both timers stop while the prompt is open, so no second prompt or repeat request is
			// raised during that time.
			timerEvolinkTimeout.Stop();
			timerRepeatRequest.Stop();
			userResponse = MessageBox.Show(Resources.EvolinkAnalyzerNoDataFromEvohubBody, Resources.EvolinkAnalyzerNoDataFromEvohubTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// Yes sends the request again and restarts both timers. No closes the window through
			// the form thread.
			if (userResponse == DialogResult.Yes)
			{
				requestStartRssi();
				timerEvolinkTimeout.Start();
				timerRepeatRequest.Start();
			}
			else
			{
				invokeOnFormThread(delegate() { base.Close(); });
			}
		}

		private void drawNewSample(EvohubRssiTypes rssiType, int currentRssi)
		{
			// The bar's colour depends on rssiType. Background reports, and any type not listed,
			// use red-to-blue.
			System.Drawing.Drawing2D.LinearGradientBrush rssiBrush;
			int topMargin = 1;
			int bottomMargin = statusStrip1.Height + 1;
			float scaleInterval;
			// One of the 100 scale steps, so a drawable height of 250 gives a step of 2.5.
			scaleInterval = (this.ClientRectangle.Height - (topMargin + bottomMargin)) / 100f;

			// Each gradient runs top to bottom over the full client height, so a bar's colour
			// depends on the rows it covers.
			System.Drawing.Drawing2D.LinearGradientBrush redToBlue = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.ClientRectangle.Height), Color.FromArgb(255, 255, 0, 0), Color.FromArgb(255, 0, 0, 160));
			System.Drawing.Drawing2D.LinearGradientBrush greenToOrange = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.ClientRectangle.Height), Color.FromArgb(255, 0, 255, 0), Color.FromArgb(255, 255, 100, 0));
			System.Drawing.Drawing2D.LinearGradientBrush whiteToBlu = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.ClientRectangle.Height), Color.FromArgb(255, 255, 255, 255), Color.FromArgb(255, 0, 0, 255));
			switch (rssiType)
			{
				case EvohubRssiTypes.RSSI_DEVICE:
					rssiBrush = greenToOrange;
					break;
				case EvohubRssiTypes.RSSI_UNREG_DEVICE:
					rssiBrush = whiteToBlu;
					break;
				default:
					rssiBrush = redToBlue;
					break;
			}

			// Any drawing exception is ignored, so the brushes are still disposed and the cursor
			// still moves forward.
			try
			{
				// Clears a strip one pixel wider than the bar before redrawing the scale marks.
				// The next sample's clear also removes the white cursor line drawn at cursorXPos +
				// barWidth + 2.
				graphics.FillRectangle(System.Drawing.Brushes.Black, cursorXPos, 0, barWidth + 1, this.ClientRectangle.Height - bottomMargin + 1);
				if (cursorXPos % (9) == 0)
				{
					graphics.DrawLine(Pens.White, cursorXPos, (this.ClientRectangle.Height - statusStrip1.Height) / 5, cursorXPos + 1, (this.ClientRectangle.Height - statusStrip1.Height) / 5);
					graphics.DrawLine(Pens.White, cursorXPos, (this.ClientRectangle.Height - statusStrip1.Height) * 2 / 5, cursorXPos + 1, (this.ClientRectangle.Height - statusStrip1.Height) * 2 / 5);
					graphics.DrawLine(Pens.White, cursorXPos, (this.ClientRectangle.Height - statusStrip1.Height) * 3 / 5, cursorXPos + 1, (this.ClientRectangle.Height - statusStrip1.Height) * 3 / 5);
					graphics.DrawLine(Pens.White, cursorXPos, (this.ClientRectangle.Height - statusStrip1.Height) * 4 / 5, cursorXPos + 1, (this.ClientRectangle.Height - statusStrip1.Height) * 4 / 5);
				}

				graphics.FillRectangle(rssiBrush, cursorXPos, this.ClientRectangle.Height - bottomMargin - currentRssi * scaleInterval, barWidth, currentRssi * scaleInterval);
				graphics.DrawLine(Pens.White, cursorXPos + barWidth + 2, topMargin, cursorXPos + barWidth + 2, this.ClientRectangle.Height - bottomMargin);
			}
			catch
			{
			}
			redToBlue.Dispose();
			greenToOrange.Dispose();
			whiteToBlu.Dispose();
			cursorXPos += barWidth;
			// Wraps three pixels short of the right edge, so the cursor line stays inside the
			// window.
			if (cursorXPos >= this.ClientRectangle.Width - 3)
				cursorXPos = 0; // reset cursor
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The stop request is sent before unsubscribing, and the panel state is set back to
			// online idle once the window closes, unless the tool is offline (the menu opens it in
			// any state).
			this.requestStopRssi();
			PRiMAtoolHelpers.EvohubRssiBroadcast -= new System.EventHandler(this.evohubRssiBroadcastHandler);
			timerEvolinkTimeout.Stop();
			timerEvolinkTimeout.Elapsed -= new ElapsedEventHandler(evohubBroadcastTimeout);
			timerRepeatRequest.Stop();
			timerRepeatRequest.Elapsed -= new ElapsedEventHandler(repeatRssiBroadcastQuery);
			timerEvolinkTimeout.Dispose();
			if (PRiMAtoolHelpers.primaToolProperties.State != PrimaToolState.Offline)
			{
				PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
			}
		}

		/// <summary>
		/// Invoke runs the delegate on the thread that owns the window's handle. Without a handle,
		/// the delegate runs on the calling thread.
		/// </summary>
		private void invokeOnFormThread(MethodInvoker method)
		{
			if (this.IsHandleCreated)
			{
				this.Invoke(new EventHandler(delegate { method(); }));
			}
			else
			{
				method();
			}
		}

		/// <summary>
		/// Disposes the designer component container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Status strip text, layout and the form's size come from the resources applied through
		/// ComponentResourceManager.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvolinkAnalyzer));
			this.statusStrip1 = new StatusStrip();
			this.backgroundRssiLabel = new ToolStripStatusLabel();
			this.bgRssiValueLabel = new ToolStripStatusLabel();
			this.deviceRssiLabel = new ToolStripStatusLabel();
			this.deviceRssiValueLabel = new ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
				this.backgroundRssiLabel,
				this.bgRssiValueLabel,
				this.deviceRssiLabel,
				this.deviceRssiValueLabel});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.SizingGrip = false;
			// 
			// backgroundRssiLabel
			// 
			this.backgroundRssiLabel.Name = "backgroundRssiLabel";
			resources.ApplyResources(this.backgroundRssiLabel, "backgroundRssiLabel");
			// 
			// bgRssiValueLabel
			// 
			this.bgRssiValueLabel.Name = "bgRssiValueLabel";
			resources.ApplyResources(this.bgRssiValueLabel, "bgRssiValueLabel");
			// 
			// deviceRssiLabel
			// 
			this.deviceRssiLabel.Name = "deviceRssiLabel";
			resources.ApplyResources(this.deviceRssiLabel, "deviceRssiLabel");
			// 
			// deviceRssiValueLabel
			// 
			this.deviceRssiValueLabel.Name = "deviceRssiValueLabel";
			resources.ApplyResources(this.deviceRssiValueLabel, "deviceRssiValueLabel");
			// 
			// EvolinkAnalyzer
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.Controls.Add(this.statusStrip1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "EvolinkAnalyzer";
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
