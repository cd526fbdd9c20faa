/*
 * Startup half of the main window: initPRiMAtool migrates and applies saved user settings, makes
 * sure a data folder exists, and can start an update check in the background. It then copies
 * connection settings into the shared PRiMAtoolHelpers.primaToolProperties object, opens a new
 * file for the configured default panel, and re-parents the keypad overlay controls onto the
 * keypad image. panelTypeFriendlyName maps a PanelType to a display string, folding generation
 * variants such as PRiMA16 and PRiMA16_GEN2 into one name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace PRiMAtool
{
	public partial class PRiMAtoolMainWindow : Form
	{
		private ToolStripStatusLabel toolStripStatusLabel1;
		private TabPage diagnostics;
		private TabControl tabControlMainTabs;
		private PictureBox pictureBoxKpdImage;
		private PictureBox pictureBoxButtonFrameF2;
		private PictureBox pictureBoxButtonFrameF6;
		private PictureBox pictureBoxButtonFrameF5;
		private PictureBox pictureBoxButtonFrameF3;
		private PictureBox pictureBoxButtonIconF2;
		private PictureBox pictureBoxButtonIconF6;
		private PictureBox pictureBoxButtonIconF5;
		private PictureBox pictureBoxButtonIconF3;
		private Label labelMenuTitle;
		private Label labelButtonF6;
		private Label labelButtonF5;
		private Label labelButtonF3;
		private Label labelButtonF2;
		private PictureBox pictureBoxPointerF6;
		private PictureBox pictureBoxPointerF5;
		private PictureBox pictureBoxPointerF3;
		private PictureBox pictureBoxPointerF2;
		private ToolStripMenuItem openTemplateToolStripMenuItem;
		private ToolStripButton toolStripButtonClone;

		/// <summary>
		/// Order matters here: SerialPortName is copied before the status label reads it, and
		/// newFile runs before updateTitleBar.
		/// </summary>
		private void initPRiMAtool()
		{
			// Upgrade() pulls settings forward into the current settings store. Any exception it
			// throws is ignored, and the flag is cleared and saved either way, so the upgrade is
			// tried only on a start where the flag is still set.
			if (PRiMAtool.Properties.Settings.Default.settingsUpgradeRequired)
			{
				try
				{
					PRiMAtool.Properties.Settings.Default.Upgrade();
				}
				catch
				{
				}
				PRiMAtool.Properties.Settings.Default.settingsUpgradeRequired = false;
				PRiMAtool.Properties.Settings.Default.Save();
			}
			// The diagnostics tab exists only in advanced mode. It is removed from the tab control
			// rather than hidden.
			if (!PRiMAtool.Properties.Settings.Default.PRiMAtoolAdvancedMode)
			{
				tabControlMainTabs.TabPages.Remove(diagnostics);
			}
			// An empty path defaults to the user's Documents folder joined with the folder name
			// from resources, using a backslash separator.
			if (PRiMAtool.Properties.Settings.Default.PRiMAtoolDataPath == "")
			{
				PRiMAtool.Properties.Settings.Default.PRiMAtoolDataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + PRiMAtool.Properties.Resources.PRiMAtoolFilesDefaultFolder;
			}
			// If creating the folder fails, the user sees an error but startup continues, and the
			// setting keeps the path that could not be created.
			if (!Directory.Exists(PRiMAtool.Properties.Settings.Default.PRiMAtoolDataPath))
			{
				try
				{
					Directory.CreateDirectory(PRiMAtool.Properties.Settings.Default.PRiMAtoolDataPath);
				}
				catch
				{
					MessageBox.Show(PRiMAtool.Properties.Resources.UnableToCreateDataFolderPart1 + PRiMAtool.Properties.Settings.Default.PRiMAtoolDataPath + "\n" + PRiMAtool.Properties.Resources.UnableToCreateDataFolederPart2, PRiMAtool.Properties.Resources.UnableToCreateDataFolderTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			if (PRiMAtool.Properties.Settings.Default.checkForUpdates)
			{
				// The update check runs on its own thread so startup does not wait for the
				// network. The thread is never joined.
				Thread thread = new Thread(() =>
				{
					OnlineCheckUpdates.checkUpdates(false);
				});
				thread.Start();
			}
			PRiMAtoolHelpers.primaToolProperties.NetworkPort = PRiMAtool.Properties.Settings.Default.NetworkPort;
			PRiMAtoolHelpers.primaToolProperties.keyAllMight = PRiMAtool.Properties.Settings.Default.keyAllMight;
			PRiMAtoolHelpers.primaToolProperties.keyAllMightAlwaysUpdate = PRiMAtool.Properties.Settings.Default.programKeyAllMight;
			// The result of RCinit is stored in rcInitStatus for other code to read.
			PRiMAtoolHelpers.primaToolProperties.rcInitStatus = PRiMAtoolHelpers.RCinit();
			PRiMAtoolHelpers.primaToolProperties.connectionType = PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Local;
			// SerialPort throws if ReadBufferSize is set while the port is open. These sizes are
			// set here while the port is still closed, as the status label below reports.
			PRiMAtoolHelpers.COMport.ReadBufferSize = 2048;
			PRiMAtoolHelpers.COMport.WriteBufferSize = 2;
			PRiMAtoolHelpers.primaToolProperties.SerialPortName = PRiMAtool.Properties.Settings.Default.SelectedCOMportName;
			PRiMAtoolHelpers.primaToolProperties.NetworkPort = PRiMAtool.Properties.Settings.Default.NetworkPort;
			// Template programming mode both enables the open-template menu item and shows the
			// clone button. Both follow the same setting.
			openTemplateToolStripMenuItem.Enabled = PRiMAtool.Properties.Settings.Default.PRiMAtoolTemplateProgrammingMode;
			toolStripButtonClone.Visible = PRiMAtool.Properties.Settings.Default.PRiMAtoolTemplateProgrammingMode;
			toolStripStatusLabel1.Text = PRiMAtoolHelpers.primaToolProperties.SerialPortName + " " + PRiMAtool.Properties.Resources.ComClosedLabel;
			// defaultDevice is compared with the localized friendly-name resources. Any other
			// value, including an empty one, opens a PRiMA16_GEN2 file. Every branch creates a
			// second-generation panel type.
			if (PRiMAtool.Properties.Settings.Default.defaultDevice == PRiMAtool.Properties.Resources.FriendlyNamePRIMA12)
			{
				newFile(PanelType.PRiMA12_GEN2);
			}
			else if (PRiMAtool.Properties.Settings.Default.defaultDevice == PRiMAtool.Properties.Resources.FriendlyNamePRIMA64)
			{
				newFile(PanelType.PRiMA64_GEN2);
			}
			else if (PRiMAtool.Properties.Settings.Default.defaultDevice == PRiMAtool.Properties.Resources.FriendlyNamePRIMA6)
			{
				newFile(PanelType.PRiMA6_GEN2);
			}
			else if (PRiMAtool.Properties.Settings.Default.defaultDevice == PRiMAtool.Properties.Resources.FriendlyNameGSM8)
			{
				newFile(PanelType.GSM8_GEN2);
			}
			else
			{
				newFile(PanelType.PRiMA16_GEN2);
			}
			updateTitleBar(false);
			// Setting Parent moves each control into the keypad image's control collection. From
			// then on its Location is measured from the image's top-left corner and it is clipped
			// to the image.
			pictureBoxButtonFrameF2.Parent = pictureBoxKpdImage;
			pictureBoxButtonFrameF3.Parent = pictureBoxKpdImage;
			pictureBoxButtonFrameF5.Parent = pictureBoxKpdImage;
			pictureBoxButtonFrameF6.Parent = pictureBoxKpdImage;
			pictureBoxPointerF2.Parent = pictureBoxKpdImage;
			pictureBoxPointerF3.Parent = pictureBoxKpdImage;
			pictureBoxPointerF5.Parent = pictureBoxKpdImage;
			pictureBoxPointerF6.Parent = pictureBoxKpdImage;
			labelMenuTitle.Parent = pictureBoxKpdImage;
			// Captions and icons sit one level deeper, inside their button frame, so they move and
			// clip with that frame.
			labelButtonF2.Parent = pictureBoxButtonFrameF2;
			labelButtonF3.Parent = pictureBoxButtonFrameF3;
			labelButtonF5.Parent = pictureBoxButtonFrameF5;
			labelButtonF6.Parent = pictureBoxButtonFrameF6;
			pictureBoxButtonIconF2.Parent = pictureBoxButtonFrameF2;
			pictureBoxButtonIconF3.Parent = pictureBoxButtonFrameF3;
			pictureBoxButtonIconF5.Parent = pictureBoxButtonFrameF5;
			pictureBoxButtonIconF6.Parent = pictureBoxButtonFrameF6;
		}

		/// <summary>
		/// Base and _GEN2 values share a name, as do PRIMA64LTEWL and its _GEN3 form. unknown gives
		/// "???", and any PanelType not listed returns an empty string.
		/// </summary>
		private string panelTypeFriendlyName(PanelType panelType)
		{
			string result = string.Empty;
			switch (panelType)
			{
			case PanelType.PRiMA6:
			case PanelType.PRiMA6_GEN2:
				result = "PRiMA6";
				break;
			case PanelType.PRiMA16:
			case PanelType.PRiMA16_GEN2:
				result = "PRiMA16";
				break;
			case PanelType.PRiMA64:
			case PanelType.PRiMA64_GEN2:
				result = "PRiMA64";
				break;
			case PanelType.PRiMA12:
			case PanelType.PRiMA12_GEN2:
				result = "PRiMA12";
				break;
			case PanelType.GSM8:
			case PanelType.GSM8_GEN2:
				result = "GSM-8";
				break;
			case PanelType.PICO8:
				result = "PICO-8";
				break;
			case PanelType.GSMPRO:
				result = "GSM PRO8";
				break;
			case PanelType.ATXLTE8P:
				result = "ATX LTE8P";
				break;
			case PanelType.ATXLTE8:
				result = "ATX LTE8";
				break;
			case PanelType.ATXLTE4:
				result = "ATX LTE4";
				break;
			case PanelType.PICOPRO:
				result = "PICO PRO8";
				break;
			case PanelType.BOX64:
				result = "BOX64";
				break;
			case PanelType.BIGBOX64:
				result = "BIGBOX64";
				break;
			case PanelType.BIGBOX64LTE:
				result = "BIGBOX64 LTE";
				break;
			case PanelType.PRIMA64LTEWL:
			case PanelType.PRIMA64LTEWL_GEN3:
				result = "PRIMA64LTE WL";
				break;
			case PanelType.PRIMA64LTE_GEN3:
				result = "PRIMA64LTE";
				break;
			case PanelType.PRIMA5LTE_GEN3:
				result = "PRIMA5LTE";
				break;
			case PanelType.ZMN32:
				result = "ZMN32";
				break;
			case PanelType.unknown:
				result = "???";
				break;
			}
			return result;
		}
	}
}
