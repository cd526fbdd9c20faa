/*
 * Shows a two-tab dialog that reads the panel's device log list and lets the user assign
 * expansion-module UIDs to zone ranges. Startup runs through a shared System.Timers.Timer: its
 * first Elapsed call checks whether the panel answered and, if so, hooks the panel event handlers
 * and starts reading. Device entries are fetched one at a time: each 0x31 reply is parsed, added
 * to the grid and followed by a request for the next index, until the control bits say no more
 * remain. The assignment tab edits the shared TLV entries VAL_HWID_EXT1..n directly, with combo
 * items drawn from availableExts, which is filled by the 0x4D reply and by manual entry. Grid work
 * goes through invokeOnFormThread because timer and panel events may arrive off the UI thread.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Linq;
using PRiMAtool.Properties;

#endregion

// Device manager tool.

namespace PRiMAtool
{	
	public class DevicesManager : System.Windows.Forms.Form
	{
		#region Imports
		private System.ComponentModel.IContainer components;
		
		#endregion // Imports
		
		#region Fields
		/// <summary>
		/// Number of UID slots requested from, and expected in, the external module list; with
		/// ExtListItemSizeBytes the 0x4D reply must be 7 × 4 × 2 = 56 hex characters.
		/// </summary>
		private const int MaxExtListLength = 7;
		private const int ExtListItemSizeBytes = 4;
		/// <summary>
		/// Unassigned marker: a VAL_HWID_EXT value or list slot equal to this shows as the
		/// not-assigned entry and is left out of the pool grid and the combo lists.
		/// </summary>
		private const string UID_null = "00000000";
		private const string UID_null_Alt = "0";
		private const string UID_ffffffff = "FFFFFFFF";

		private System.Windows.Forms.TabControl devicesManagerTabControl;
		
		//Tab Devices manager
		private System.Windows.Forms.TabPage tabPageModuleAssignment;
		private System.Windows.Forms.TabPage tabPageDevList;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonRegister;
		private System.Windows.Forms.DataGridView dataGridDevList;
		
		// Wireless binding tab
		private System.Windows.Forms.DataGridView moduleAssignmentDataGridView;
		private System.Windows.Forms.Button buttonCloseZoneAssignment;
		private System.Windows.Forms.Button buttonRefreshAssign;
		private System.Windows.Forms.DataGridView extPoolGridView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MaskedTextBox manualUIDentry;
		private System.Windows.Forms.Button buttonAddEXT;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridViewTextBoxColumn zonesRange;
		private System.Windows.Forms.DataGridViewComboBoxColumn uid;
		private System.Windows.Forms.DataGridViewTextBoxColumn availableExtModules;
		private DataGridViewTextBoxColumn DevType;
		private DataGridViewTextBoxColumn DevUID;
		private DataGridViewTextBoxColumn DeviceVer;
		private DataGridViewCheckBoxColumn DevRegStatus;

		#endregion // Fields

		delegate void InvokeMethod();
		/// <summary>
		/// With a window handle, queues method on the UI thread with BeginInvoke and returns before
		/// it runs; without one, runs method directly on the calling thread. In the first case the
		/// try covers only the queuing, so an exception thrown later by the queued method is not
		/// caught here.
		/// </summary>
		void invokeOnFormThread(InvokeMethod method)
		{
			if (this.IsHandleCreated)
			{
				try
				{
					this.BeginInvoke(new EventHandler((e, s) =>
					{
						method();
					}));
				}
				catch
				{
					// Nothing to do here. Form is being closed, detached event handlers.
				}
			}
			else
			{
				// Form closed, cannot invoke method. Just try to execute it it be invalid too.
				try
				{
					method();
				}
				catch
				{
					// Nothing to do here. Form is closed.
				}
			}
		}
	
		
		#region Public Interface

		/// <summary>
		/// Shared timer: its first Elapsed runs deviceDependentInit after the panel check, and
		/// later ones run commsTimeoutTimerExpired; startDevListReading restarts it, and the 0x31
		/// and GUI status handlers stop it.
		/// </summary>
		private System.Timers.Timer commsTimeoutTimer = new System.Timers.Timer(PRiMAtoolHelpers.commsTimeout);
		/// <summary>
		/// UIDs in value order as uppercase 8-digit hex, such as "12345678"; filled from the 0x4D
		/// reply and by manualAddUID, and read by the pool grid and the assignment combos.
		/// </summary>
		List<string> availableExts = new List<string>();

		public DevicesManager()
		{
			InitializeComponent();
			initDevicesManager();
		}

		void initDevicesManager()
		{
			// deviceDependentInit is deferred to the timer so that checkPanelResponding has one
			// timeout period to fill in the panel version before the panel type is tested; Stop
			// then Start restarts the interval.
			commsTimeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(deviceDependentInit);
			commsTimeoutTimer.Stop();
			commsTimeoutTimer.Start();
			// DevLogListReading is one of the two states in which buttonRefresh_Click allows a new
			// read.
			PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.DevLogListReading;
			PRiMAtoolHelpers.checkPanelResponding();
		}

		void deviceDependentInit(object sender, EventArgs e)
		{
			// Removing a new delegate instance works because delegates compare equal by target and
			// method; this makes the startup step one-shot, so later Elapsed calls reach only
			// commsTimeoutTimerExpired.
			commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(deviceDependentInit);
			// An unknown panel type after the wait means the panel did not answer, so the form
			// shows an error and closes itself without hooking any panel events.
			if (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.unknown)
			{
				invokeOnFormThread(delegate
				{
					MessageBox.Show(Resources.PanelNotRespondingMessage,
					Resources.PanelNotRespondingTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

					Close();
				});
				return;
			}

			// Each -= before += keeps a single subscription even if this code runs again, so a
			// handler is not called twice for one event.
			PRiMAtoolHelpers.CommsAuthorizationOk -= CommsAuthorizationOkEventHandler;
			PRiMAtoolHelpers.CommsAuthorizationOk += CommsAuthorizationOkEventHandler;

			PRiMAtoolHelpers.GuiEvent -= GuiEventHandler;
			PRiMAtoolHelpers.GuiEvent += GuiEventHandler;
			commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(commsTimeoutTimerExpired);
			commsTimeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(commsTimeoutTimerExpired);

			invokeOnFormThread(delegate
			{
				buttonRegister.Enabled = false;
				// Only these panel types get the module assignment tab; all others have it
				// removed. ZMN32 gets the tab, but initAssignmentList gives it only the three rows
				// up to Z32.
				if (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA64 || 
                    PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.ZMN32 ||
                    PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA64_GEN2 ||
                    PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.BIGBOX64 ||
                    PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.BIGBOX64LTE ||
                    PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTEWL ||
                    PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTEWL_GEN3 ||
                    PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTE_GEN3)
				{
					initAssignmentList();
				}
				else
				{
					devicesManagerTabControl.TabPages.Remove(tabPageModuleAssignment);
				}
				startDevListReading();
			});
		}

		void GuiEventHandler(object sender, System.EventArgs e)
		{
			// A simple-status GUI event counts as a panel reply: it cancels the pending timeout
			// and re-enables Refresh.
			if (((PRiMAtoolHelpers.GuiEventArgs)e).guiEventType == GuiEventType.GUI_EVENT_SIMPLE_STATUS)
			{
				commsTimeoutTimer.Stop();
				invokeOnFormThread(delegate
				{
					buttonRefresh.Enabled = true;
				});
			}
		}
		#endregion // Public Interface

	#region Private
		/// <summary>
		/// Builds the combo items for one assignment row, where zoneRange is the 1-based row
		/// number. The list holds the not-assigned entry and every non-null pooled UID in display
		/// style, minus the UIDs held by the other rows' VAL_HWID_EXT entries. Example: with pool
		/// A, B and row 2 holding B, row 1 gets [not assigned, A] and row 2 gets [not assigned, A,
		/// B], so one UID can't be picked for two ranges.
		/// </summary>
		List<String> availableUIDsForZoneRange(int zoneRange)
		{
			List<String> UIList = new List<string>();
			int k = 0;

			UIList.Add(Resources.ExtAssignmentNotAssigned);

			foreach (string ext in availableExts)
			{
				if (ext != UID_null)
				{
					UIList.Add(PRiMAtoolHelpers.getDisplayStyleUID(ext, true));
				}
			}

			// Rows map to TLV names by 1-based position, so the row count decides how many
			// VAL_HWID_EXT entries are checked.
			for (int j = 1; j <= moduleAssignmentDataGridView.Rows.Count; j++)
			{
				if (j != zoneRange)
				{
					k = PRiMAtoolHelpers.findTLVbyName("VAL_HWID_EXT" + j.ToString(), PRiMAtoolHelpers.tlv);
					if (k >= 0)
					{
						try
						{
							UIList.Remove(PRiMAtoolHelpers.getDisplayStyleUID(PRiMAtoolHelpers.tlv[k].fieldvalue, true));
						}
						catch
						{
							// Not present in list or not valid (00000000). No action required
						}
					}
				}
			}
			return UIList;
		}


		/// <summary>
		/// Adds one row per eight-zone range: three for every supported type and seven for the
		/// 64-zone types. The row at index r is bound by name to VAL_HWID_EXT(r+1). The method then
		/// hooks the edit events and asks the panel for the module list.
		/// </summary>
		void initAssignmentList()
		{
			moduleAssignmentDataGridView.Rows.Add(new object[] { "Z9-Z16" });
			moduleAssignmentDataGridView.Rows.Add(new object[] { "Z17-Z24" });
			moduleAssignmentDataGridView.Rows.Add(new object[] { "Z25-Z32" });

			if (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA64 || 
                PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA64_GEN2 ||
                PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.BIGBOX64 ||
                PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.BIGBOX64LTE ||
                PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTEWL ||
                PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTEWL_GEN3 ||
                PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTE_GEN3)
			{
				moduleAssignmentDataGridView.Rows.Add(new object[] { "Z33-Z40" });
				moduleAssignmentDataGridView.Rows.Add(new object[] { "Z41-Z48" });
				moduleAssignmentDataGridView.Rows.Add(new object[] { "Z49-Z56" });
				moduleAssignmentDataGridView.Rows.Add(new object[] { "Z57-Z64" });
			}

			this.moduleAssignmentDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(moduleAssignmentDataGridView_CellBeginEdit);
			moduleAssignmentDataGridView.CurrentCellDirtyStateChanged += new EventHandler(moduleAssignmentDataGridView_DirtyStateChanged);
			moduleAssignmentDataGridView.CellValueChanged += new DataGridViewCellEventHandler(moduleAssignmentDataGridView_ValueChanged);
			// The list reply arrives later as a 0x4D event; updateAssignmentList works only from
			// the TLV table, so the rows show the current assignments before that reply.
			requestExtList();
			updateAssignmentList();
		}

		/// <summary>
		/// Resets each combo to hold the row's current assignment as its single item and selects
		/// it, since a combo cell's value should be one of its items. Rows with no matching TLV are
		/// left empty. The full choice list is built later, in CellBeginEdit.
		/// </summary>
		void updateAssignmentList()
		{
			// Load the items in the ComboBox.
			for (int i = 1; i <= moduleAssignmentDataGridView.Rows.Count; i++)
			{
				DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)moduleAssignmentDataGridView.Rows[i - 1].
												Cells[moduleAssignmentDataGridView.Columns.IndexOf(uid)];
				cb.Items.Clear();
				string uidString = string.Empty;
				int tlvIndex = PRiMAtoolHelpers.findTLVbyName("VAL_HWID_EXT" + i.ToString(), PRiMAtoolHelpers.tlv);
				if (tlvIndex >= 0)
				{
					uidString = PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue.ToUpper();
					// Both "00000000" and an empty value show as not assigned.
					if ((uidString == UID_null) || (uidString == ""))
					{
						uidString = Resources.ExtAssignmentNotAssigned;
					}
					else
					{
						uidString = PRiMAtoolHelpers.getDisplayStyleUID(uidString, true);
					}
					cb.Items.Add(uidString);
					cb.Value = cb.Items[cb.Items.IndexOf(uidString)];
				}
			}
		}

		/// <summary>
		/// Writes the chosen UID back to the row's TLV entry. Display colons are stripped and the
		/// not-assigned text becomes "00000000". valChangedDB is set only when the new value
		/// differs from the tlvcopy snapshot, compared case-insensitively, so picking the original
		/// UID again clears the flag.
		/// </summary>
		void moduleAssignmentDataGridView_ValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			int i = 0;
			i = PRiMAtoolHelpers.findTLVbyName("VAL_HWID_EXT" + (e.RowIndex + 1).ToString(), PRiMAtoolHelpers.tlv);
			DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)moduleAssignmentDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
			string uidString = cb.FormattedValue.ToString().Replace(":", "");

			if (uidString == Resources.ExtAssignmentNotAssigned)
			{
				uidString = UID_null;
			}

			PRiMAtoolHelpers.tlv[i].fieldvalue = uidString.ToUpper();

			if (PRiMAtoolHelpers.tlv[i].fieldvalue.ToUpper() != PRiMAtoolHelpers.tlvcopy[i].ToUpper())
				PRiMAtoolHelpers.tlv[i].valChangedDB = true;
			else
				PRiMAtoolHelpers.tlv[i].valChangedDB = false;
		}

		/// <summary>
		/// Commits a combo choice right away so that CellValueChanged fires on selection rather
		/// than when the cell loses focus.
		/// </summary>
		void moduleAssignmentDataGridView_DirtyStateChanged(object sender, System.EventArgs e)
		{
			if (moduleAssignmentDataGridView.IsCurrentCellDirty)
			{
				moduleAssignmentDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Rebuilds the row's combo when editing starts. ValueChanged is detached while the value
		/// is cleared, so that clearing does not write a not-assigned value to the TLV entry. The
		/// filtered items are then loaded, and the current assignment is reselected when it is
		/// among them.
		/// </summary>
		void moduleAssignmentDataGridView_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			int i = 0;

			DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)moduleAssignmentDataGridView.Rows[e.RowIndex].
													Cells[e.ColumnIndex];

			moduleAssignmentDataGridView.CellValueChanged -= new DataGridViewCellEventHandler(moduleAssignmentDataGridView_ValueChanged);
			cb.Value = null;
			cb.Items.Clear();
			moduleAssignmentDataGridView.CellValueChanged += new DataGridViewCellEventHandler(moduleAssignmentDataGridView_ValueChanged);

			foreach (string ext in availableUIDsForZoneRange(e.RowIndex + 1))
			{
				cb.Items.Add(ext);
			}
			string uidString = string.Empty;
			i = PRiMAtoolHelpers.findTLVbyName("VAL_HWID_EXT" + (e.RowIndex + 1).ToString(), PRiMAtoolHelpers.tlv);
			if (i >= 0)
			{
				uidString = PRiMAtoolHelpers.tlv[i].fieldvalue.ToUpper();
				if ((uidString == UID_null) || (uidString == ""))
				{
					uidString = Resources.ExtAssignmentNotAssigned;
				}
				else
				{
					uidString = PRiMAtoolHelpers.getDisplayStyleUID(uidString, true);
				}
				if (cb.Items.IndexOf(uidString) >= 0)
				{
					cb.Value = cb.Items[cb.Items.IndexOf(uidString)];
				}
			}
		}

		void requestExtList()
		{
			// Asks the panel (TLV 0x3E) for up to seven module UIDs. The count goes out as a
			// 4-byte uint in host byte order, so on a little-endian host 7 becomes "07000000".
			byte[] lengthBytes = BitConverter.GetBytes((uint)MaxExtListLength);
			string lengthHexStr = BitConverter.ToString(lengthBytes).Replace("-", "");
			PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(0x3E, lengthHexStr));
		}

		void commsTimeoutTimerExpired(object sender, System.EventArgs e)
		{
			// Runs when no reply stopped the timer in time: shows the not-responding error and
			// re-enables Refresh so the user can retry.
			commsTimeoutTimer.Stop();
			invokeOnFormThread(new InvokeMethod(() =>
			{
				MessageBox.Show(Resources.PanelNotRespondingMessage,
						Resources.PanelNotRespondingTitle,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				buttonRefresh.Enabled = true;
			}));

		}

		/// <summary>
		/// Maps the device type text from a log entry to a localized name; any other text, an empty
		/// string included, is returned unchanged.
		/// </summary>
		string lookUpDevFriendlyName(string devName)
		{
			string devFriendlyName = string.Empty;

			switch (devName)
			{
				case "PRIMA64":
				{
					devFriendlyName = Resources.FriendlyNamePRIMA64;
					break;
				}
				case "PRIMA16":
				{
					devFriendlyName = Resources.FriendlyNamePRIMA16;
					break;
				}
				case "PRIMA6":
				{
					devFriendlyName = Resources.FriendlyNamePRIMA6;
					break;
				}
				case "PRIMA12":
				{
					devFriendlyName = Resources.FriendlyNamePRIMA12;
					break;
				}
				case "LCD":
				{
					devFriendlyName = Resources.FriendlyNamePRIMALCD;
					break;
				}
				case "LCD6":
				{
					devFriendlyName = Resources.FriendlyNamePRIMA6LCD;
					break;
				}
				case "EXTZ8":
				{
					devFriendlyName = Resources.FriendlyNamePRIMAEXTZ8;
					break;
				}
				case "EVOHUB":
				{
					devFriendlyName = Resources.FriendlyNameEVOHUB;
					break;
				}
				case "EVOHUBN":
				{
					devFriendlyName = Resources.FriendlyNameEVOHUBNANO;
					break;
				}
				case "LCDSLHUB":
				{
					devFriendlyName = Resources.FriendlyNameLCDSLHUB;
					break;
				}
				default:
				{
					devFriendlyName = devName;
					break;
				}
			}
			return devFriendlyName;
		}

		private void CommsAuthorizationOkEventHandler(object sender, EventArgs e)
		{
			// One-shot: detaches itself, then restarts reading the device list after authorization
			// succeeds.
			PRiMAtoolHelpers.CommsAuthorizationOk -= CommsAuthorizationOkEventHandler;
			startDevListReading();
		}

		/// <summary>
		/// Selects the low request bits in requestDevEntry: First gives 1 and Prev gives 3.
		/// </summary>
		enum DevEntryRequestType
		{
			First,
			Prev
		}

		/// <summary>
		/// Packs a device log request into a 64-bit value: the entry index from bit 12, the request
		/// type in bits 0–1, and bit 8 selecting the device log list. Example: index 5 with Prev
		/// gives 0x5000 | 3 | 0x100 = 0x5103, which a little-endian host sends as
		/// "0351000000000000" in TLV 0x30.
		/// </summary>
		void requestDevEntry(ushort devEntryIndex, DevEntryRequestType requestType)
		{
			ulong devEntryReqBits = 0;

			// The shift is done in int after promotion, so the largest index, 65535, gives
			// 0xFFFF000 without overflow.
			devEntryReqBits = (ulong)(devEntryIndex << 12);
			switch (requestType)
			{
				case DevEntryRequestType.First:// First entry.
					devEntryReqBits |= 1;
					break;

				case DevEntryRequestType.Prev: // Next entry.
					devEntryReqBits |= 3;
					break;

				default:
					break;
			}

			devEntryReqBits |= 1 << 8; // Select device log list.		

			byte[] devEntryReqBitsBytes = BitConverter.GetBytes(devEntryReqBits);
			string devEntryRequestHexString = BitConverter.ToString(devEntryReqBitsBytes).Replace("-", string.Empty);

			PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(0x30, devEntryRequestHexString));
		}

		/// <summary>
		/// Fields of one device list row, filled by parseDevEntryResponse; the text fields stay
		/// null when the entry text is too short.
		/// </summary>
		class DeviceEntry
		{
			public string DeviceType;
			public string DeviceUID;
			public string DeviceVer;
			public bool RegisteredStatus;
		}

		/// <summary>
		/// Splits a hex reply into 32 control bits and fixed-width text. Example: on a
		/// little-endian host, control bytes 0B 00 00 00 give 0x0B, so bit 0 says more entries
		/// follow and (0x0B &gt;&gt; 1) &amp; 0xFFF makes nextIndex 5. Any exception, such as one
		/// from a reply under 8 characters, is swallowed and leaves whatever outputs were already
		/// set.
		/// </summary>
		void parseDevEntryResponse(string devEntryStr, out bool moreDevEntries, out ushort nextIndex, out DeviceEntry devEntry)
		{
			devEntry = new DeviceEntry();
			string devEntryAsText = string.Empty;
			byte devStatus = 0;
			nextIndex = 0;
			moreDevEntries = false;
			string devEntryControlStr = string.Empty;
			string devEntryTextStr = string.Empty;
			try
			{
				// Control bits are the first 32 bits of the entry answer
				devEntryControlStr = devEntryStr.Substring(0, 8);
				byte[] devEntryControlBytes = PRiMAtoolHelpers.hexStringToByteArray(devEntryControlStr);

				// Convert control bit array into 32-bit unsigned int.
				uint devEntryControl = BitConverter.ToUInt32(devEntryControlBytes, 0);

				// If the bit 0 is set there are more entries available.
				if ((devEntryControl & 1) == 1)
				{
					moreDevEntries = true;
				}

				// Get next index in order to request the next log entry
				nextIndex = (ushort)((devEntryControl >> 1) & 0xFFF);

				// For these panel types the status byte starts at bit 17, and for all others at
				// bit 16; any nonzero status counts as registered.
				if ((PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA64) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA64_GEN2) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA16_GEN2) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA12_GEN2) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.BOX64) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.BIGBOX64) || 
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.BIGBOX64LTE) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTEWL) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTEWL_GEN3) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRIMA64LTE_GEN3) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.ZMN32) ||
                    (PRiMAtoolHelpers.deviceProperties.Version.panelType == PanelType.PRiMA6_GEN2))
				{
					devStatus = (byte)((devEntryControl >> 17) & 0xFF);
				}
				else
				{
					devStatus = (byte)((devEntryControl >> 16) & 0xFF);
				}
				if (devStatus != 0)
				{
					devEntry.RegisteredStatus = true;
				}
				else
				{
					devEntry.RegisteredStatus = false;
				}
				// The text after the control field is converted from the tool's code page to
				// UTF-16 so that the fixed columns can be cut by character position.
				devEntryTextStr = devEntryStr.Substring(devEntryControlStr.Length, devEntryStr.Length - devEntryControlStr.Length);
				byte[] devEntryBytes = PRiMAtoolHelpers.hexStringToByteArray(devEntryTextStr);
				Encoding codepageEnconding = Encoding.GetEncoding(PRiMAtoolHelpers.primatoolCodepage);
				Encoding unicodeEnconding = Encoding.Unicode;
				byte[] devEntryCodepageBytes = Encoding.Convert(codepageEnconding, unicodeEnconding, devEntryBytes);
				devEntryAsText = unicodeEnconding.GetString(devEntryCodepageBytes);
				// Columns are type 0–11, UID 12–22 and version 23–34; all three are set only when
				// at least 35 characters are present.
				if (devEntryAsText.Length >= 35)
				{
					devEntry.DeviceType = lookUpDevFriendlyName(devEntryAsText.Substring(0, 12).Trim());
					devEntry.DeviceUID = devEntryAsText.Substring(12, 11).ToUpper().Trim();
					devEntry.DeviceVer = devEntryAsText.Substring(23, 12).Trim();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Starts or restarts the device list read. The grid is cleared and Refresh and Register
		/// are disabled on the UI thread, the entry handler is hooked once, the first entry is
		/// requested and the timeout timer is restarted. The UI part is queued, so with a handle it
		/// runs after the request is sent.
		/// </summary>
		void startDevListReading()
		{
			invokeOnFormThread(new InvokeMethod(() =>
			{
				dataGridDevList.Rows.Clear();
				buttonRefresh.Enabled = false;
				buttonRegister.Enabled = false;
				PRiMAtoolHelpers.LogSendMessage(LogMsgType.Normal, "Start DevList reading.\n");
			}));

			PRiMAtoolHelpers.LogEntryEvent -= new EventHandler(devEntryEventHandler);
			PRiMAtoolHelpers.LogEntryEvent += new EventHandler(devEntryEventHandler);
			requestDevEntry(0, DevEntryRequestType.First);
			commsTimeoutTimer.Stop();
			commsTimeoutTimer.Start();
		}

		void devEntryEventHandler(object sender, EventArgs e)
		{
			switch (((PRiMAtoolHelpers.LogEntryEventArgs)e).messageOrigin)
			{
				// Each entry reply stops the timeout. When more entries remain, the parsed entry
				// is added and the next index is requested; otherwise the buttons come back and
				// the tool returns to OnlineIdle. A reply that reports no more entries is not
				// added as a row.
				case 0x31:// Log entry response.
				{
					commsTimeoutTimer.Stop();
					ushort nextIdx = 0;
					bool moreEntries = false;
					string devEntryResponse = ((PRiMAtoolHelpers.LogEntryEventArgs)e).logEntry;
					DeviceEntry devEntry = new DeviceEntry();
					parseDevEntryResponse(devEntryResponse, out moreEntries, out nextIdx, out devEntry);

					if (moreEntries)
					{
						addDevListEntry(devEntry);
						requestDevEntry(nextIdx, DevEntryRequestType.Prev);
					}
					else
					{
						invokeOnFormThread(delegate
						{
							buttonRegister.Enabled = true;
							buttonRefresh.Enabled = true;
						});
						PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
					}
					break;
				}

				// Module list reply: the pool is rebuilt from scratch, which also drops UIDs added
				// by hand. A reply of any length other than 56 characters leaves the pool empty.
				case 0x4D:// External module list response.
				{
					availableExts.Clear();
					invokeOnFormThread(delegate
					 {
						 extPoolGridView.Rows.Clear();
					 });
					string devEntryResponse = ((PRiMAtoolHelpers.LogEntryEventArgs)e).logEntry;

					// 7 uids of 4 bytes each. 7 x (4x2)= 56 characters of hex data .
					if (devEntryResponse.Length == MaxExtListLength * ExtListItemSizeBytes * 2)
					{
						// Seven 8-character slots, each turned from byte-array order to value
						// order.
						for (int i = 0; i < devEntryResponse.Length; i += 8)
						{
							availableExts.Add(arrayOrderToValOrder(devEntryResponse.Substring(i, 8)));
						}
					}
					updateExtsPool();
					break;
				}

				default:
					break;
			}
		}
		/// <summary>
		/// Array order bytes uid to value order. (Reverse order for uint32).
		/// </summary>
		string arrayOrderToValOrder(string arrayOrderUIDBytes)
		{
			// Parses the slot as a hex uint and writes its bytes back in host order, which on a
			// little-endian host reverses them: "78563412" gives 0x78563412, then bytes 12 34 56
			// 78, then "12345678". Text that does not parse gives an empty string.
			string valOrderUIDBytes = string.Empty;
			uint arrayOrderUIDUInt32 = 0;
			if (uint.TryParse(arrayOrderUIDBytes, NumberStyles.HexNumber, null, out arrayOrderUIDUInt32))
			{
				byte[] arrayOrderUIDBytesArray = BitConverter.GetBytes(arrayOrderUIDUInt32);
				valOrderUIDBytes = BitConverter.ToString(arrayOrderUIDBytesArray).Replace("-", "").ToUpper();
			}
			return valOrderUIDBytes;
		}

		void updateExtsPool()
		{
			// Redraws the pool grid from availableExts on the UI thread, leaving out "00000000"
			// slots.
			invokeOnFormThread(new InvokeMethod(() =>
			{
				extPoolGridView.Rows.Clear();

				foreach (string ext in availableExts)
				{
					if (ext != UID_null)
					{
						extPoolGridView.Rows.Add(new object[] { PRiMAtoolHelpers.getDisplayStyleUID(ext, true) });
					}
				}
			}));
		}

		void addDevListEntry(DeviceEntry devEntry)
		{
			// Appends one row on the UI thread; the lambda captures devEntry, so the row shows the
			// entry's values at the time the queued call runs.
			invokeOnFormThread(new InvokeMethod(() =>
			{
				dataGridDevList.Rows.Add(new object[] {
					devEntry.DeviceType,
					devEntry.DeviceUID,
					devEntry.DeviceVer,
					devEntry.RegisteredStatus });
			}));
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Detaches every handler this form added to shared helper events and to the grid,
			// stops the timer and puts the tool back to OnlineIdle, so later panel replies no
			// longer reach the closing form.
			PRiMAtoolHelpers.LogEntryEvent -= new EventHandler(devEntryEventHandler);
			moduleAssignmentDataGridView.CurrentCellDirtyStateChanged -= new EventHandler(moduleAssignmentDataGridView_DirtyStateChanged);
			moduleAssignmentDataGridView.CellValueChanged -= new DataGridViewCellEventHandler(moduleAssignmentDataGridView_ValueChanged);
			moduleAssignmentDataGridView.CellBeginEdit -= new System.Windows.Forms.DataGridViewCellCancelEventHandler(moduleAssignmentDataGridView_CellBeginEdit);
			PRiMAtoolHelpers.CommsAuthorizationOk -= CommsAuthorizationOkEventHandler;
			PRiMAtoolHelpers.GuiEvent -= GuiEventHandler;

			commsTimeoutTimer.Stop();
			commsTimeoutTimer.Elapsed -= new System.Timers.ElapsedEventHandler(commsTimeoutTimerExpired);
			PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
		}
		
		//Tab Binding
		void manualAddUID()
		{
			// Takes the typed UID with colons removed, parses it as hex and stores it as 8 hex
			// digits in the typed order: on a little-endian host Array.Reverse undoes GetBytes, so
			// "1A:2B" becomes "00001A2B". A UID already in the pool is not added twice, and text
			// that does not parse, empty text included, shows an error.
			uint uidUInt32 = 0;
			string uidString = manualUIDentry.Text;
			uidString = uidString.Replace(":", "");

			if (uint.TryParse(uidString, NumberStyles.HexNumber, null, out uidUInt32))
			{
				byte[] uidArray = BitConverter.GetBytes(uidUInt32);
				// In binding tab, the value order UID is required.
				Array.Reverse(uidArray);
				uidString = BitConverter.ToString(uidArray).Replace("-", "").ToUpper();
				if (!availableExts.Contains(uidString))
				{
					availableExts.Add(uidString);
					updateExtsPool();
				}
			}
			else
			{
				MessageBox.Show(Resources.InvalidUIDEntryBody,
				Resources.InvalidUIDEntryTitle,
				MessageBoxButtons.OK,
				MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Maps wireless slot names to device names: four keypad slots, six sounder slots, and
		/// "Unknown" for anything else.
		/// </summary>
		string getNameForDevice(string deviceEnum)
		{
			string deviceName = string.Empty;

			switch (deviceEnum)
			{
				case "WL_LCD1":
				case "WL_LCD2":
				case "WL_LCD3":
				case "WL_LCD4":
				{
					deviceName = "EvoKPD";
					break;
				}
				case "WL_OUT1":
				case "WL_OUT2":
				case "WL_OUT3":
				case "WL_OUT4":
				case "WL_OUT5":
				case "WL_OUT6":
				{
					deviceName = "EvoSOUND";
					break;
				}
				default:
				{
					deviceName = "Unknown";
					break;
				}
			}

			return deviceName;
		}

		/// <summary>
		/// Uses the same slot grouping as getNameForDevice but returns the device class; unknown
		/// names give UNDEF.
		/// </summary>
		WlDevClass getClassForDevice(string deviceEnum)
		{
			WlDevClass deviceClass = WlDevClass.UNDEF;

			switch (deviceEnum)
			{
				case "WL_LCD1":
				case "WL_LCD2":
				case "WL_LCD3":
				case "WL_LCD4":
				{
					deviceClass = WlDevClass.KEYPAD;
					break;
				}
				case "WL_OUT1":
				case "WL_OUT2":
				case "WL_OUT3":
				case "WL_OUT4":
				case "WL_OUT5":
				case "WL_OUT6":
				{
					deviceClass = WlDevClass.SIREN;
					break;
				}
				default:
				{
					deviceClass = WlDevClass.UNDEF;
					break;
				}
			}
			return deviceClass;
		}
		#endregion // Private

		#region Auto Generated Code

		#region Events
		void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		void buttonRefresh_Click(object sender, EventArgs e)
		{
			// A new read is allowed only while the tool is idle online or already reading the
			// list; otherwise the user is told to go online.
			if ((PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle) || 
                (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.DevLogListReading))
			{
				startDevListReading();
			}
			else
			{
				MessageBox.Show(this, Resources.MustBeOnlineMessage,
				   Resources.MustBeOnlineTitle,
				   MessageBoxButtons.OK,
				   MessageBoxIcon.Error);
			}
		}

		void buttonRegister_Click(object sender, EventArgs e)
		{
			DialogResult dlgResult = MessageBox.Show(this, Resources.RegisterModulesQuestionBody,
					Resources.RegisterModulesQuestionTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);

			if (dlgResult == DialogResult.Yes)
			{
				// After confirmation, sends the register command (TLV 0x7C with "01") and rereads
				// the list so that the registration status column is refreshed.
				PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(0x7C, "01"));
				startDevListReading();
			}
		}

		void buttonRefreshAssign_Click(object sender, EventArgs e)
		{
			// The pool updates when the 0x4D reply arrives; the combo items pick it up at the next
			// edit.
			requestExtList();
		}


		void buttonAddEXT_Click(object sender, EventArgs e)
		{
			manualAddUID();
		}

		void buttonCloseWirelessBinding_Click(object sender, EventArgs e)
		{
			Close();
		}


		#endregion // Events

		#region Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: builds the two tab pages with their grids and buttons and wires the
		/// button clicks; both visible close buttons use buttonClose_Click.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevicesManager));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.devicesManagerTabControl = new System.Windows.Forms.TabControl();
			this.tabPageDevList = new System.Windows.Forms.TabPage();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonRegister = new System.Windows.Forms.Button();
			this.dataGridDevList = new System.Windows.Forms.DataGridView();
			this.DevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DevUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DeviceVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DevRegStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.tabPageModuleAssignment = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.extPoolGridView = new System.Windows.Forms.DataGridView();
			this.availableExtModules = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonRefreshAssign = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAddEXT = new System.Windows.Forms.Button();
			this.manualUIDentry = new System.Windows.Forms.MaskedTextBox();
			this.buttonCloseZoneAssignment = new System.Windows.Forms.Button();
			this.moduleAssignmentDataGridView = new System.Windows.Forms.DataGridView();
			this.zonesRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.uid = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.devicesManagerTabControl.SuspendLayout();
			this.tabPageDevList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridDevList)).BeginInit();
			this.tabPageModuleAssignment.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.extPoolGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleAssignmentDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// devicesManagerTabControl
			// 
			this.devicesManagerTabControl.Controls.Add(this.tabPageDevList);
			this.devicesManagerTabControl.Controls.Add(this.tabPageModuleAssignment);
			resources.ApplyResources(this.devicesManagerTabControl, "devicesManagerTabControl");
			this.devicesManagerTabControl.Name = "devicesManagerTabControl";
			this.devicesManagerTabControl.SelectedIndex = 0;
			// 
			// tabPageDevList
			// 
			this.tabPageDevList.Controls.Add(this.buttonRefresh);
			this.tabPageDevList.Controls.Add(this.buttonClose);
			this.tabPageDevList.Controls.Add(this.buttonRegister);
			this.tabPageDevList.Controls.Add(this.dataGridDevList);
			resources.ApplyResources(this.tabPageDevList, "tabPageDevList");
			this.tabPageDevList.Name = "tabPageDevList";
			this.tabPageDevList.UseVisualStyleBackColor = true;
			// 
			// buttonRefresh
			// 
			resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonRegister
			// 
			resources.ApplyResources(this.buttonRegister, "buttonRegister");
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.UseVisualStyleBackColor = true;
			this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
			// 
			// dataGridDevList
			// 
			this.dataGridDevList.AllowUserToAddRows = false;
			this.dataGridDevList.AllowUserToDeleteRows = false;
			this.dataGridDevList.AllowUserToResizeColumns = false;
			this.dataGridDevList.AllowUserToResizeRows = false;
			this.dataGridDevList.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridDevList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridDevList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DevType,
            this.DevUID,
            this.DeviceVer,
            this.DevRegStatus});
			resources.ApplyResources(this.dataGridDevList, "dataGridDevList");
			this.dataGridDevList.Name = "dataGridDevList";
			this.dataGridDevList.ReadOnly = true;
			this.dataGridDevList.RowHeadersVisible = false;
			// 
			// DevType
			// 
			this.DevType.Frozen = true;
			resources.ApplyResources(this.DevType, "DevType");
			this.DevType.Name = "DevType";
			this.DevType.ReadOnly = true;
			// 
			// DevUID
			// 
			this.DevUID.Frozen = true;
			resources.ApplyResources(this.DevUID, "DevUID");
			this.DevUID.Name = "DevUID";
			this.DevUID.ReadOnly = true;
			// 
			// DeviceVer
			// 
			this.DeviceVer.Frozen = true;
			resources.ApplyResources(this.DeviceVer, "DeviceVer");
			this.DeviceVer.Name = "DeviceVer";
			this.DeviceVer.ReadOnly = true;
			// 
			// DevRegStatus
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.NullValue = false;
			this.DevRegStatus.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.DevRegStatus, "DevRegStatus");
			this.DevRegStatus.Name = "DevRegStatus";
			this.DevRegStatus.ReadOnly = true;
			this.DevRegStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// tabPageModuleAssignment
			// 
			this.tabPageModuleAssignment.Controls.Add(this.groupBox1);
			this.tabPageModuleAssignment.Controls.Add(this.buttonCloseZoneAssignment);
			this.tabPageModuleAssignment.Controls.Add(this.moduleAssignmentDataGridView);
			resources.ApplyResources(this.tabPageModuleAssignment, "tabPageModuleAssignment");
			this.tabPageModuleAssignment.Name = "tabPageModuleAssignment";
			this.tabPageModuleAssignment.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.extPoolGridView);
			this.groupBox1.Controls.Add(this.buttonRefreshAssign);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.buttonAddEXT);
			this.groupBox1.Controls.Add(this.manualUIDentry);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// extPoolGridView
			// 
			this.extPoolGridView.AllowUserToAddRows = false;
			this.extPoolGridView.AllowUserToDeleteRows = false;
			this.extPoolGridView.AllowUserToResizeColumns = false;
			this.extPoolGridView.AllowUserToResizeRows = false;
			this.extPoolGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.extPoolGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.extPoolGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.availableExtModules});
			this.extPoolGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			resources.ApplyResources(this.extPoolGridView, "extPoolGridView");
			this.extPoolGridView.Name = "extPoolGridView";
			this.extPoolGridView.RowHeadersVisible = false;
			// 
			// availableExtModules
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.availableExtModules.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.availableExtModules, "availableExtModules");
			this.availableExtModules.Name = "availableExtModules";
			this.availableExtModules.ReadOnly = true;
			// 
			// buttonRefreshAssign
			// 
			resources.ApplyResources(this.buttonRefreshAssign, "buttonRefreshAssign");
			this.buttonRefreshAssign.Name = "buttonRefreshAssign";
			this.buttonRefreshAssign.UseVisualStyleBackColor = true;
			this.buttonRefreshAssign.Click += new System.EventHandler(this.buttonRefreshAssign_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonAddEXT
			// 
			resources.ApplyResources(this.buttonAddEXT, "buttonAddEXT");
			this.buttonAddEXT.Name = "buttonAddEXT";
			this.buttonAddEXT.UseVisualStyleBackColor = true;
			this.buttonAddEXT.Click += new System.EventHandler(this.buttonAddEXT_Click);
			// 
			// manualUIDentry
			// 
			resources.ApplyResources(this.manualUIDentry, "manualUIDentry");
			this.manualUIDentry.Name = "manualUIDentry";
			// 
			// buttonCloseZoneAssignment
			// 
			resources.ApplyResources(this.buttonCloseZoneAssignment, "buttonCloseZoneAssignment");
			this.buttonCloseZoneAssignment.Name = "buttonCloseZoneAssignment";
			this.buttonCloseZoneAssignment.UseVisualStyleBackColor = true;
			this.buttonCloseZoneAssignment.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// moduleAssignmentDataGridView
			// 
			this.moduleAssignmentDataGridView.AllowUserToAddRows = false;
			this.moduleAssignmentDataGridView.AllowUserToDeleteRows = false;
			this.moduleAssignmentDataGridView.AllowUserToResizeColumns = false;
			this.moduleAssignmentDataGridView.AllowUserToResizeRows = false;
			this.moduleAssignmentDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.moduleAssignmentDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.moduleAssignmentDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zonesRange,
            this.uid});
			this.moduleAssignmentDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			resources.ApplyResources(this.moduleAssignmentDataGridView, "moduleAssignmentDataGridView");
			this.moduleAssignmentDataGridView.Name = "moduleAssignmentDataGridView";
			this.moduleAssignmentDataGridView.RowHeadersVisible = false;
			// 
			// zonesRange
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			this.zonesRange.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.zonesRange, "zonesRange");
			this.zonesRange.Name = "zonesRange";
			this.zonesRange.ReadOnly = true;
			// 
			// uid
			// 
			this.uid.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.uid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			resources.ApplyResources(this.uid, "uid");
			this.uid.Name = "uid";
			this.uid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.uid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// DevicesManager
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.devicesManagerTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DevicesManager";
			this.devicesManagerTabControl.ResumeLayout(false);
			this.tabPageDevList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridDevList)).EndInit();
			this.tabPageModuleAssignment.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.extPoolGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleAssignmentDataGridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion // Methods
		#endregion // Auto Generated Code
	}
}
