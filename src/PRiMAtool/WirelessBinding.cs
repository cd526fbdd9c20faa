/*
 * Dialog that binds a wireless device to one zone slot over the panel link and, for sirens and
 * relays, sets their output configuration. The constructor stores the zone and device class.
 * initEvolinkBinding then fills the output combos from the shared PRiMAtoolHelpers.tlv table,
 * subscribes to the static LogEntryEvent and shows the stored hardware ID. Pressing bind sends a
 * bind command and starts a timer that repeats a status request. BindResponseHandler parses each
 * binding response, and on success writes the new ID into the TLV table and clears the same ID
 * from other slots. The close button writes the output choices to the panel, and OnFormClosing
 * stops polling, unsubscribes and sets DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Xml.XPath;
using Timer = System.Timers.Timer;


namespace PRiMAtool
{
	public class WirelessBinding : Form
	{
		/// <summary>
		/// The fields are set before InitializeComponent and initEvolinkBinding because
		/// initialization reads the device class, zone and edit mode.
		/// </summary>
		public WirelessBinding(int bindLineTLV, string zoneName, int zoneIndex, WlDevClass givenDevClass, AddEditMode editMode)
		{
			this.bindLineTypeTLV = (uint)bindLineTLV;
			this.currentDevClass = givenDevClass;
			this.bindZoneName = zoneName;
			this.bindZoneIndex = zoneIndex;
			this.EditMode = editMode;
			this.InitializeComponent();
			this.initEvolinkBinding();
		}
		

		/// <summary>
		/// This runs from the constructor before the window handle exists, so invokeOnFormThread
		/// runs its lambdas at once on this thread.
		/// </summary>
		private void initEvolinkBinding()
		{
			int slotSearchIdx;
			int outAconfigTLVIdx;
			string tmpUidVal;
			int UIDtlv;
			// Removing before adding keeps a single Elapsed subscription for this instance.
			this.statusRequestTimer.Elapsed -= new ElapsedEventHandler(this.StatusRequestEventHandler);
			this.statusRequestTimer.Elapsed += new ElapsedEventHandler(this.StatusRequestEventHandler);
			this.comboBoxOutAconfig.Items.AddRange(PRiMAtoolHelpers.outputsList);
			this.comboBoxOutBconfig.Items.AddRange(PRiMAtoolHelpers.outputsList);
			// The defaults are output 0 for A and output 1 for B. A list shorter than two entries
			// throws, the exception is ignored, and a default may be left unset.
			try
			{
				this.comboBoxOutAconfig.SelectedIndex = 0;
				this.comboBoxOutBconfig.SelectedIndex = 1;
			}
			catch (Exception)
			{
		

			}
			// In add mode the config panel stays hidden until a bind succeeds. In edit mode sirens
			// show both output combos and relays show only output A.
			if (this.EditMode == AddEditMode.ADD_MODE)
			{
				this.groupBoxConfigPanel.Visible = false;
			}
			else
			{
				if (this.currentDevClass == WlDevClass.SIREN)
				{
					this.invokeOnFormThread(new MethodInvoker(
						
							() => {
							groupBoxConfigPanel.Visible = true;
							this.labelLedName.Visible = true;
							this.comboBoxOutBconfig.Visible = true;
							}
						));
				}
				if (this.currentDevClass == WlDevClass.RELAY)
				{
					this.invokeOnFormThread(new MethodInvoker(
						
						() => {
						this.groupBoxConfigPanel.Visible = true;
						this.labelLedName.Visible = false;
						this.comboBoxOutBconfig.Visible = false;
					}
					));
				}
			}
			if (currentDevClass == WlDevClass.SIREN)
			{
				// The line TLV holds the output A choice as a hex index, e.g. "0A" selects item
				// 10. An index beyond the list throws, and the default stays.
				slotSearchIdx = PRiMAtoolHelpers.findTLV((int)this.bindLineTypeTLV, PRiMAtoolHelpers.tlv);
				if (slotSearchIdx >= 0)
				{
					int outputIndex;
					if (int.TryParse(PRiMAtoolHelpers.tlv[slotSearchIdx].fieldvalue, NumberStyles.HexNumber, null, out outputIndex))
					{
						try
						{
							comboBoxOutAconfig.SelectedIndex = outputIndex;
						}
						catch (Exception e)
						{
							//We don t care if we run into an iteratio exception
						}
					}
					// Only WL_OUT1 and WL_OUT2 have a companion B entry, found by name with a "B"
					// suffix, e.g. WL_OUT1B.
					if (PRiMAtoolHelpers.tlv[slotSearchIdx].tEnum == "WL_OUT1" || PRiMAtoolHelpers.tlv[slotSearchIdx].tEnum == "WL_OUT2")
					{
						slotSearchIdx = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.tlv[slotSearchIdx].tEnum + "B", PRiMAtoolHelpers.tlv);
						if (slotSearchIdx >= 0)
						{
							if (int.TryParse(PRiMAtoolHelpers.tlv[slotSearchIdx].fieldvalue, NumberStyles.HexNumber, null, out outputIndex))
							{
								try
								{
									comboBoxOutBconfig.SelectedIndex = outputIndex;
								}
								catch (Exception e)
								{
									//We don t care if we run into an iteratio exception
								}
							}
						}
					}
				}
			}
			else if (currentDevClass == WlDevClass.RELAY)
			{
				outAconfigTLVIdx = PRiMAtoolHelpers.findTLV((int)this.bindLineTypeTLV, PRiMAtoolHelpers.tlv);
				if (outAconfigTLVIdx >= 0)
				{
					int outputIndex;
					if (int.TryParse(PRiMAtoolHelpers.tlv[outAconfigTLVIdx].fieldvalue, NumberStyles.HexNumber, null, out outputIndex))
					{
						try
						{
							comboBoxOutAconfig.SelectedIndex = outputIndex;
						}
						catch (Exception e)
						{
							//We don t care if we run into an iteratio exception
						}
					}
				}
			}
			tmpUidVal = "00000000";
			// Abort is the default result; OnFormClosing turns it into OK only after a successful
			// bind.
			this.DialogResult = DialogResult.Abort;
			PRiMAtoolHelpers.LogEntryEvent -= new EventHandler(this.BindResponseHandler);
			PRiMAtoolHelpers.LogEntryEvent += new EventHandler(this.BindResponseHandler);
			// Example: zone index 5 named Garage shows "W5:Garage".
			textBoxBindZoneLabel.Text = "W" + bindZoneIndex.ToString() + ":" + bindZoneName;
			UIDtlv = PRiMAtoolHelpers.findTLVbyName("WL_HWID_Z" + this.bindZoneIndex.ToString(), PRiMAtoolHelpers.tlv);
			if (UIDtlv >= 0)
			{
				tmpUidVal = PRiMAtoolHelpers.tlv[UIDtlv].fieldvalue;
			}
			// All zeros, all F, or no WL_HWID entry for the zone counts as not bound.
			if (tmpUidVal == "00000000" || tmpUidVal == "FFFFFFFF")
			{
				textBox_HWID.Text = PRiMAtool.Properties.Resources.EvolinkBindingNotBound;
				return;
			}
			textBox_HWID.Text = PRiMAtoolHelpers.getDisplayStyleUID(tmpUidVal, true);
		}
		

		/// <summary>
		/// Scans the hardware ID slots for the current device class and skips currentSlot. The
		/// ranges are 1 to 64 for detectors, 65 to 68 for keypads, 69 to 80 for sirens and relays,
		/// and 1 to 80 for UNDEF. The first slot whose ID matches bindUidStr, ignoring case, is set
		/// to "00000000", and for detectors its line termination is reset to EOLRES. That slot
		/// number is returned, or -1 when none matches. Only one duplicate is cleared per call.
		/// </summary>
		private int findAndRemoveBindDuplicates(string bindUidStr, int currentSlot)
		{
			int zoneSiveBeginIdx = 0;
			int zoneSlotEndIdx = 0;
			switch (this.currentDevClass)
			{
				case WlDevClass.DETECTOR:
					zoneSiveBeginIdx = 1;
					zoneSlotEndIdx = 64;      
					break;
				case WlDevClass.KEYPAD:
					zoneSiveBeginIdx = 65;
					zoneSlotEndIdx = 68;      
					break;
				case WlDevClass.SIREN:
				case WlDevClass.RELAY:
					zoneSiveBeginIdx = 69;
					zoneSlotEndIdx = 80;      
					break;
				case WlDevClass.UNDEF:
					zoneSiveBeginIdx = 1;
					zoneSlotEndIdx = 80;
					break;

			}
			int duplicateFoundIdx = -1;
			int tlvIndex;
			//check if HWID is present already
			for (int currentIdx = zoneSiveBeginIdx; currentIdx <= zoneSlotEndIdx; currentIdx++)
			{
				//search a HWID having the same value
				tlvIndex = PRiMAtoolHelpers.findTLVbyName("WL_HWID_Z" + currentIdx.ToString(), PRiMAtoolHelpers.tlv);
				if (tlvIndex >= 0 && currentIdx != currentSlot && PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue.ToUpper() == bindUidStr.ToUpper())
				{
					//found the current bind UID at another slot, remove it
					tlvIndex = PRiMAtoolHelpers.findTLVbyName("WL_HWID_Z" + currentIdx.ToString(), PRiMAtoolHelpers.tlv);
					if (tlvIndex >= 0)
					{
						//nullify
						PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = "00000000";
					}

					if (this.currentDevClass == WlDevClass.DETECTOR)
					{
						//also set detector line termination to EOLRES
						tlvIndex = PRiMAtoolHelpers.findTLVbyName("LINE_TERMINATION_Z" + currentIdx.ToString(), PRiMAtoolHelpers.tlv);
						if (tlvIndex >= 0)
						{
							// The termination enum value is stored as a two-digit hex string.
							PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = ((UInt16)LineTermination.EOLRES).ToString("X2");
						}
					}
					// we already found the same UID, quit the for loop and return last removed slot for notification
					return currentIdx;
				}
			}
			//nothing found
			return duplicateFoundIdx;
		}
		

		/// <summary>
		/// Handles LogEntryEvent entries. Only those whose origin is AC_LWL_BINDING_RESPONSE and
		/// whose text is exactly BindResponseStrLength (16) characters are parsed. Characters 0-1
		/// give the status byte and characters 8-15 give the device ID. Example: "01", then six
		/// other characters, then "A1B2C3D4" gives status 1, which equals BindingAction.Run, and
		/// the ID A1B2C3D4.
		/// </summary>
		private void BindResponseHandler(object sender, EventArgs e)
		{
			const int StatusHexLength = 2;

			const Byte ParseSuccessIdx = 0;
			const int UidTimestampBeginIdx = 8;
			const int UidTimestampByteArrLen = 8;
			const int BindingBackgroundVal = 10;

			
			int tlvIndex;
			string rcvStr = string.Empty;
			string uidTxt;
			string responseStatusHex;
			int responseStatus;

			if (((PRiMAtoolHelpers.LogEntryEventArgs)e).messageOrigin == (Int32)PRiMAtoolHelpers.CommandIDs.AC_LWL_BINDING_RESPONSE)
			{
				rcvStr = ((PRiMAtoolHelpers.LogEntryEventArgs)e).logEntry;
				if (rcvStr.Length == BindResponseStrLength)
				{

					responseStatusHex = rcvStr.Substring(ParseSuccessIdx, StatusHexLength);
					uidTxt = rcvStr.Substring(UidTimestampBeginIdx, UidTimestampByteArrLen);
					responseStatus = PRiMAtoolHelpers.hexStringToByteArray(responseStatusHex)[ParseSuccessIdx];
					if (responseStatus == (int)BindingAction.Run)
					{
						// abortBinding queues its UI reset before the success lambda below.
						// BeginInvoke runs them in order, so the success text and the ID, shown
						// last, are not wiped.
						abortBinding();
						this.invokeOnFormThread(new MethodInvoker(

							() => {
							labelBindingStatus.Text = PRiMAtool.Properties.Resources.EvolinkBindingSuccessfulClickToRepeat;
							labelDevType.Text = PRiMAtoolHelpers.getDevTypeByUID(PRiMAtoolHelpers.getDisplayStyleUID(uidTxt, false));
							this.textBox_HWID.Text = PRiMAtoolHelpers.getDisplayStyleUID(uidTxt, false);
							}
							));
						
						this.bindSuccessful = true;

						// Duplicates are cleared before this slot is written, and this slot is
						// excluded from the scan, so the new ID ends up only here.
						this.findAndRemoveBindDuplicates(PRiMAtoolHelpers.getDisplayStyleUID(uidTxt, false).Replace(":", ""), this.bindZoneIndex);


						tlvIndex = PRiMAtoolHelpers.findTLVbyName("WL_HWID_Z" + this.bindZoneIndex.ToString(), PRiMAtoolHelpers.tlv);
                        
						if (tlvIndex >= 0)
						{
							PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = PRiMAtoolHelpers.getDisplayStyleUID(uidTxt, false).Replace(":", "");
						}
						
						if (this.currentDevClass == WlDevClass.DETECTOR)
						{
							tlvIndex = PRiMAtoolHelpers.findTLVbyName("LINE_TERMINATION_Z" + this.bindZoneIndex.ToString(), PRiMAtoolHelpers.tlv);
							if (tlvIndex >= 0)
							{
								// A newly bound detector gets EOLRES_ROLL termination, unlike the
								// EOLRES set on slots that lose their ID.
								PRiMAtoolHelpers.tlv[tlvIndex].fieldvalue = ((UInt16)LineTermination.EOLRES_ROLL).ToString("X2");
							}
						}

						// Shows the output configuration panel now that a device is bound,
						// matching the edit-mode layout from initEvolinkBinding.
						if (this.currentDevClass == WlDevClass.SIREN)
						{
							this.invokeOnFormThread(new MethodInvoker(
								
								() => {
								groupBoxConfigPanel.Visible = true;
								labelLedName.Visible = true;
								comboBoxOutBconfig.Visible = true;
								}
								));
						}
						if (this.currentDevClass == WlDevClass.RELAY)
						{
							this.invokeOnFormThread(new MethodInvoker(

								() => {
							groupBoxConfigPanel.Visible = true;
							labelLedName.Visible = false;
							comboBoxOutBconfig.Visible = false;
								} ));
						}
						
					}
					else if (responseStatus == (int)BindingAction.Cancel)
					{
						// Status 0 (BindingAction.Cancel) stops polling and resets the UI without
						// marking success.
						abortBinding();
					}
					else if (responseStatus == BindingBackgroundVal)
					{
						// Status 10 only shows the wait spinner, and polling continues.
						this.invokeOnFormThread(new MethodInvoker(
							() => {bindWaitSpinner.Visible = true ;}
							));
						
					}
				}
			}
		}

		/// <summary>
		/// While binding, this fires on a thread-pool thread every commsTimeout milliseconds to
		/// repeat the status request. System.Timers.Timer restarts automatically by default.
		/// </summary>
		private System.Timers.Timer statusRequestTimer = new System.Timers.Timer(PRiMAtoolHelpers.commsTimeout);
		private string bindZoneName = string.Empty;

		/// <summary>
		/// Enters the binding state, switches the bind button to cancel, disables closing, sends
		/// the bind command and starts polling.
		/// </summary>
		private void requestBindNewDevice()
		{
			const uint BIND_START_BIT = 1;
			const uint LINE_LWL_TYPE_BIT_MASK = 0xFFF;
			const int DEVICE_TYPE_SHIFT = 4;

			uint bindCommand = 0;
			byte[] bindCommandBytes;
			PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.WirelessBinding;
			this.bindingState = WirelessBinding.BindingState.Binding;
			this.buttonBindNew.Text = PRiMAtool.Properties.Resources.EvolinkBindingButtonTextCancel;
			this.buttonClose.Enabled = false;
			this.labelBindingStatus.Text = PRiMAtool.Properties.Resources.EvolinkBindingProgressTriggerTamper;
			this.labelDevType.Text = "...";

			bindCommand = BIND_START_BIT; //set start message
			// Example: bindLineTypeTLV 0x123 gives (0x123 & 0xFFF) << 4 = 0x1230, and the start
			// bit makes it 0x1231. On a little-endian machine GetBytes then gives the payload
			// "31120000".
			bindCommand |= (this.bindLineTypeTLV & LINE_LWL_TYPE_BIT_MASK) << DEVICE_TYPE_SHIFT; //set device type
			bindCommandBytes = BitConverter.GetBytes(bindCommand);

			PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV((int)PRiMAtoolHelpers.CommandIDs.AC_LWL_BINDING, BitConverter.ToString(bindCommandBytes).Replace("-", "")));
			// One status request goes out at once. Stop then Start restarts the interval, so the
			// next request follows a full period later.
			this.StatusRequestEventHandler(null, new EventArgs());
			this.statusRequestTimer.Stop();
			this.statusRequestTimer.Start();
		}
		

		/// <summary>
		/// Shared by the cancel press, a cancel response and a successful response. It stops
		/// polling and returns to IDLE, so the next bind button press starts a new bind.
		/// </summary>
		private void abortBinding()
		{
			this.statusRequestTimer.Stop();
			this.bindingState = WirelessBinding.BindingState.IDLE;
			this.invokeOnFormThread(new MethodInvoker(
				
				() => {
				buttonClose.Enabled = true;
				buttonBindNew.Text = PRiMAtool.Properties.Resources.EvolinkBindingButtonTextBind;
				labelBindingStatus.Text = PRiMAtool.Properties.Resources.EvolinkBindingProgressTextBinding;
				textBox_HWID.Text = "";
				labelDevType.Text = "...";
				bindWaitSpinner.Visible = false;
				}
				));

		}
		

		private void buttonBindNew_Click(object sender, EventArgs e)
		{
			// The bind button toggles: when idle it starts a bind, otherwise the press cancels.
			if (this.bindingState == WirelessBinding.BindingState.IDLE)
			{
				this.requestBindNewDevice();
			}
			else
			{
				this.abortBinding();
			}
		}
		

		/// <summary>
		/// Sends an AC_LWL_BINDING_STATUS request carrying BindingOngoingVal as four hex-encoded
		/// bytes in machine byte order. It is called directly and by the timer.
		/// </summary>
		private void StatusRequestEventHandler(object sender, EventArgs e)
		{
			const uint BindingOngoingVal = 44;

			byte[] statusRequestBytes;

			statusRequestBytes = BitConverter.GetBytes(BindingOngoingVal); //if ongoing, continue binding
			PRiMAtoolHelpers.composeTLV((int)PRiMAtoolHelpers.CommandIDs.AC_LWL_BINDING_STATUS, BitConverter.ToString(statusRequestBytes).Replace("-", ""));
			PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV((int)PRiMAtoolHelpers.CommandIDs.AC_LWL_BINDING_STATUS, BitConverter.ToString(statusRequestBytes).Replace("-", "")));
		}
		

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The helper event is static, so it must be released here or the closed form keeps
			// receiving binding responses. The status poll stops with the form.
			this.statusRequestTimer.Stop();
			this.statusRequestTimer.Elapsed -= new ElapsedEventHandler(this.StatusRequestEventHandler);
			// An Offline state is left as it is; otherwise the state set by requestBindNewDevice
			// returns to OnlineIdle.
			if (PRiMAtoolHelpers.primaToolProperties.State != PrimaToolState.Offline)
			{
				PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
			}
			PRiMAtoolHelpers.LogEntryEvent -= new EventHandler(this.BindResponseHandler);
			// bindSuccessful is never cleared, so one successful bind gives OK even if a later
			// repeat bind was cancelled.
			if (bindSuccessful)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.Abort;
			}
		}
		
		/// <summary>
		/// Writes the output choices only after a successful bind or in edit mode, and only for
		/// sirens and relays. Each selected index goes into the TLV table as two hex digits (index
		/// 3 becomes "03") and is sent to the panel. The B output uses the companion entry's own
		/// tField as its type. The form closes in every case.
		/// </summary>
		private void updateConfigAndClose()
		{
			int bindSlotTLVidx = 0;
			if (((this.bindSuccessful == true)) || ((this.EditMode == AddEditMode.EDIT_MODE)))
			{
				if ((this.currentDevClass == WlDevClass.SIREN) || (this.currentDevClass == WlDevClass.RELAY))
				{

					bindSlotTLVidx = PRiMAtoolHelpers.findTLV((int)this.bindLineTypeTLV, PRiMAtoolHelpers.tlv); //this is the OUTA config
					if (bindSlotTLVidx >= 0)
					{
						PRiMAtoolHelpers.tlv[bindSlotTLVidx].fieldvalue = this.comboBoxOutAconfig.SelectedIndex.ToString("X2").ToUpper();
						PRiMAtoolHelpers.composeTLV((int)this.bindLineTypeTLV, PRiMAtoolHelpers.tlv[bindSlotTLVidx].fieldvalue); //refresh length in composedTLV
						PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV((int)this.bindLineTypeTLV, PRiMAtoolHelpers.tlv[bindSlotTLVidx].fieldvalue));
						if ((PRiMAtoolHelpers.tlv[bindSlotTLVidx].tEnum == "WL_OUT1") || (PRiMAtoolHelpers.tlv[bindSlotTLVidx].tEnum == "WL_OUT2"))
						{
							//we have outb also present, so fill it
							bindSlotTLVidx = PRiMAtoolHelpers.findTLVbyName(PRiMAtoolHelpers.tlv[bindSlotTLVidx].tEnum + "B", PRiMAtoolHelpers.tlv);
							if (bindSlotTLVidx >= 0)
							{
								PRiMAtoolHelpers.tlv[bindSlotTLVidx].fieldvalue = this.comboBoxOutBconfig.SelectedIndex.ToString("X2").ToUpper();
								//we need to set the field length properly too...
								PRiMAtoolHelpers.composeTLV(PRiMAtoolHelpers.tlv[bindSlotTLVidx].tField, PRiMAtoolHelpers.tlv[bindSlotTLVidx].fieldvalue); //refresh length in composedTLV
								PRiMAtoolHelpers.panelWrite(PRiMAtoolHelpers.composeTLV(PRiMAtoolHelpers.tlv[bindSlotTLVidx].tField, PRiMAtoolHelpers.tlv[bindSlotTLVidx].fieldvalue));
							}
						}
					}
					
				}
			}
			this.Close();
		}
		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.updateConfigAndClose();
		}

		protected override void Dispose(bool disposing)
		{
			if ((disposing && (this.components != null)))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		

		private IContainer components;
		private Label label1;
		private Label label2;
		private TextBox textBoxBindZoneLabel;
		private TextBox textBox_HWID;
		private Label label3;
		private Label labelDevType;
		private Button buttonBindNew;
		private Button buttonClose;
		private PictureBox bindWaitSpinner;
		private GroupBox groupBox1;
		private Label labelBindingStatus;
		private GroupBox groupBoxConfigPanel;
		private ComboBox comboBoxOutBconfig;
		private ComboBox comboBoxOutAconfig;
		private Label labelLedName;
		private Label labelSoundName;
		private const int STATUS_ENUM_BIT_SIZE = 6;
		/// <summary>
		/// Expected length, in characters, of a binding response's hex text.
		/// </summary>
		private const int BindResponseStrLength = 16;

		private uint bindLineTypeTLV;
		private int bindZoneIndex;
		private bool bindSuccessful;
		private WlDevClass currentDevClass;
		private WirelessBinding.BindingState bindingState;
		private AddEditMode EditMode;
		

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRiMAtool.WirelessBinding));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxBindZoneLabel = new System.Windows.Forms.TextBox();
			this.textBox_HWID = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.labelDevType = new System.Windows.Forms.Label();
			this.buttonBindNew = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.bindWaitSpinner = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelBindingStatus = new System.Windows.Forms.Label();
			this.groupBoxConfigPanel = new System.Windows.Forms.GroupBox();
			this.comboBoxOutBconfig = new System.Windows.Forms.ComboBox();
			this.comboBoxOutAconfig = new System.Windows.Forms.ComboBox();
			this.labelLedName = new System.Windows.Forms.Label();
			this.labelSoundName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindWaitSpinner)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBoxConfigPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// textBoxBindZoneLabel
			// 
			this.textBoxBindZoneLabel.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.textBoxBindZoneLabel, "textBoxBindZoneLabel");
			this.textBoxBindZoneLabel.Name = "textBoxBindZoneLabel";
			this.textBoxBindZoneLabel.ReadOnly = true;
			// 
			// textBox_HWID
			// 
			this.textBox_HWID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_HWID.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.textBox_HWID, "textBox_HWID");
			this.textBox_HWID.Name = "textBox_HWID";
			this.textBox_HWID.ReadOnly = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// labelDevType
			// 
			resources.ApplyResources(this.labelDevType, "labelDevType");
			this.labelDevType.Name = "labelDevType";
			// 
			// buttonBindNew
			// 
			resources.ApplyResources(this.buttonBindNew, "buttonBindNew");
			this.buttonBindNew.Name = "buttonBindNew";
			this.buttonBindNew.UseVisualStyleBackColor = true;
			this.buttonBindNew.Click += new System.EventHandler(this.buttonBindNew_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// bindWaitSpinner
			// 
			this.bindWaitSpinner.Image = global::PRiMAtool.Properties.Resources.loader_bar;
			resources.ApplyResources(this.bindWaitSpinner, "bindWaitSpinner");
			this.bindWaitSpinner.Name = "bindWaitSpinner";
			this.bindWaitSpinner.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelBindingStatus);
			this.groupBox1.Controls.Add(this.bindWaitSpinner);
			this.groupBox1.Controls.Add(this.buttonBindNew);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// labelBindingStatus
			// 
			resources.ApplyResources(this.labelBindingStatus, "labelBindingStatus");
			this.labelBindingStatus.Name = "labelBindingStatus";
			// 
			// groupBoxConfigPanel
			// 
			this.groupBoxConfigPanel.Controls.Add(this.comboBoxOutBconfig);
			this.groupBoxConfigPanel.Controls.Add(this.comboBoxOutAconfig);
			this.groupBoxConfigPanel.Controls.Add(this.labelLedName);
			this.groupBoxConfigPanel.Controls.Add(this.labelSoundName);
			resources.ApplyResources(this.groupBoxConfigPanel, "groupBoxConfigPanel");
			this.groupBoxConfigPanel.Name = "groupBoxConfigPanel";
			this.groupBoxConfigPanel.TabStop = false;
			// 
			// comboBoxOutBconfig
			// 
			this.comboBoxOutBconfig.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxOutBconfig, "comboBoxOutBconfig");
			this.comboBoxOutBconfig.Name = "comboBoxOutBconfig";
			// 
			// comboBoxOutAconfig
			// 
			this.comboBoxOutAconfig.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxOutAconfig, "comboBoxOutAconfig");
			this.comboBoxOutAconfig.Name = "comboBoxOutAconfig";
			// 
			// labelLedName
			// 
			resources.ApplyResources(this.labelLedName, "labelLedName");
			this.labelLedName.Name = "labelLedName";
			// 
			// labelSoundName
			// 
			resources.ApplyResources(this.labelSoundName, "labelSoundName");
			this.labelSoundName.Name = "labelSoundName";
			// 
			// WirelessBinding
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxConfigPanel);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.labelDevType);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox_HWID);
			this.Controls.Add(this.textBoxBindZoneLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WirelessBinding";
			((System.ComponentModel.ISupportInitialize)(this.bindWaitSpinner)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxConfigPanel.ResumeLayout(false);
			this.groupBoxConfigPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// With a window handle, the delegate is posted through BeginInvoke to run later on the UI
		/// thread. Without one it runs immediately on the calling thread. Exceptions from either
		/// path are discarded.
		/// </summary>
		private void invokeOnFormThread(MethodInvoker method)
		{
			if (this.IsHandleCreated)
			{
				try
				{
					this.BeginInvoke(new EventHandler(delegate { method.Invoke(); }));
				}
				catch (Exception)
				{ }
			}
			else
			{
				try
				{
					method.Invoke();
				}
				catch (Exception)
				{ }
			}
		}

		/// <summary>
		/// IDLE is the first member, so a new form starts idle through the field's default value.
		/// </summary>
		private enum BindingState
		{
			IDLE,
			Binding
		}
        /// <summary>
        /// Member order matters: Cancel is 0 and Run is 1, and these values are compared with the
        /// status byte of a binding response.
        /// </summary>
        private enum BindingAction 
        {
            Cancel,
            Run
        }
	}


}
