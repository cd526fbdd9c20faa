namespace PRiMAtool
{
    partial class PRiMAtoolMainWindow
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PRiMA16ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pRiMA6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pRiMA12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pRiMA64ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Gsm8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportEventsCsvMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventLogPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCOMPortActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeCOMPortActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopCommsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.downloadActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSetRTC = new System.Windows.Forms.ToolStripMenuItem();
            this.resetPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTestIp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurePRiMAtoolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onLineViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keyfobsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devicesManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setInstallerCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.virtualKeypadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evolinkAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pRiMAgoBindingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.troubleshootAssistanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertV1ToV2SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonComOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonComClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonConnectionType = new System.Windows.Forms.ToolStripDropDownButton();
            this.localCOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteTCPIPViaGPRSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteGPRSViaCloudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStopButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripOnlineView = new System.Windows.Forms.ToolStripButton();
            this.toolStripEventLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonClone = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.commProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dummyLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.primaToolStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSpinningWheel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlMainTabs = new System.Windows.Forms.TabControl();
            this.general = new System.Windows.Forms.TabPage();
            this.groupBoxCommOptions = new System.Windows.Forms.GroupBox();
            this.checkBox_131_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_131_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_131_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_131_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_131_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_131_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_131_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_131_7 = new System.Windows.Forms.CheckBox();
            this.groupBox48 = new System.Windows.Forms.GroupBox();
            this.checkBox_132_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_132_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_132_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_132_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_132_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_132_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_132_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_132_7 = new System.Windows.Forms.CheckBox();
            this.groupBoxSystemOptions2 = new System.Windows.Forms.GroupBox();
            this.checkBox_133_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_133_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_133_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_133_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_133_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_133_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_133_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_133_7 = new System.Windows.Forms.CheckBox();
            this.groupBox51 = new System.Windows.Forms.GroupBox();
            this.checkBox_050_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_050_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_050_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_050_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_050_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_050_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_050_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_050_7 = new System.Windows.Forms.CheckBox();
            this.label69 = new System.Windows.Forms.Label();
            this.comboBox_139 = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.numericUpDown_138 = new System.Windows.Forms.NumericUpDown();
            this.label54 = new System.Windows.Forms.Label();
            this.groupBox55 = new System.Windows.Forms.GroupBox();
            this.checkBox_839_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_839_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_839_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_839_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_839_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_839_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_839_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_839_7 = new System.Windows.Forms.CheckBox();
            this.groupBox57 = new System.Windows.Forms.GroupBox();
            this.checkBox_241_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_241_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_241_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_241_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_241_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_241_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_241_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_241_7 = new System.Windows.Forms.CheckBox();
            this.groupBox49 = new System.Windows.Forms.GroupBox();
            this.groupBox59 = new System.Windows.Forms.GroupBox();
            this.checkBox_691_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_691_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_691_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_691_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_691_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_691_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_691_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_691_7 = new System.Windows.Forms.CheckBox();
            this.groupBoxKeypadButtonFunct = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.comboBox_243 = new System.Windows.Forms.ComboBox();
            this.label116 = new System.Windows.Forms.Label();
            this.comboBox_244 = new System.Windows.Forms.ComboBox();
            this.label112 = new System.Windows.Forms.Label();
            this.auxCustomerName = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.auxCustomerAddress = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.auxCustomerNotes = new System.Windows.Forms.TextBox();
            this.label_name_Z1 = new System.Windows.Forms.Label();
            this.label_name_Z2 = new System.Windows.Forms.Label();
            this.label_name_Z3 = new System.Windows.Forms.Label();
            this.label_name_Z4 = new System.Windows.Forms.Label();
            this.label_name_Z5 = new System.Windows.Forms.Label();
            this.label_name_Z6 = new System.Windows.Forms.Label();
            this.label_name_Z7 = new System.Windows.Forms.Label();
            this.label_name_Z8 = new System.Windows.Forms.Label();
            this.label_name_Z9 = new System.Windows.Forms.Label();
            this.label_name_Z10 = new System.Windows.Forms.Label();
            this.label_name_Z11 = new System.Windows.Forms.Label();
            this.label_name_Z12 = new System.Windows.Forms.Label();
            this.label_name_Z13 = new System.Windows.Forms.Label();
            this.label_name_Z14 = new System.Windows.Forms.Label();
            this.label_name_Z15 = new System.Windows.Forms.Label();
            this.label_name_Z16 = new System.Windows.Forms.Label();
            this.partitions = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.checkBox_201_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_201_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_201_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_201_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_201_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_201_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_201_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_201_7 = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.checkBox_202_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_202_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_202_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_202_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_202_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_202_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_202_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_202_7 = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.numericUpDown_211 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDown_221 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.partitions64 = new System.Windows.Forms.TabPage();
            this.groupBoxPart1 = new System.Windows.Forms.GroupBox();
            this.label203 = new System.Windows.Forms.Label();
            this.textBox_1231 = new System.Windows.Forms.MaskedTextBox();
            this.label208 = new System.Windows.Forms.Label();
            this.numericUpDown_1211 = new System.Windows.Forms.NumericUpDown();
            this.label209 = new System.Windows.Forms.Label();
            this.numericUpDown_1221 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDown_1281 = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.checkBox_1241_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_1241_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_1241_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_1241_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_1241_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_1241_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_1241_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_1241_7 = new System.Windows.Forms.CheckBox();
            this.label_1201 = new System.Windows.Forms.Label();
            this.panelBitmask64_1201 = new System.Windows.Forms.Panel();
            this.bitmask64_1201 = new BitmaskCtrl.BitmaskCtrl();
            this.groupBoxPart2 = new System.Windows.Forms.GroupBox();
            this.label204 = new System.Windows.Forms.Label();
            this.textBox_1232 = new System.Windows.Forms.MaskedTextBox();
            this.label214 = new System.Windows.Forms.Label();
            this.numericUpDown_1212 = new System.Windows.Forms.NumericUpDown();
            this.label215 = new System.Windows.Forms.Label();
            this.numericUpDown_1222 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDown_1282 = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.checkBox_1242_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_1242_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_1242_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_1242_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_1242_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_1242_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_1242_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_1242_7 = new System.Windows.Forms.CheckBox();
            this.label_1202 = new System.Windows.Forms.Label();
            this.panelBitmask64_1202 = new System.Windows.Forms.Panel();
            this.bitmask64_1202 = new BitmaskCtrl.BitmaskCtrl();
            this.groupBoxPart3 = new System.Windows.Forms.GroupBox();
            this.label205 = new System.Windows.Forms.Label();
            this.textBox_1233 = new System.Windows.Forms.MaskedTextBox();
            this.label218 = new System.Windows.Forms.Label();
            this.numericUpDown_1213 = new System.Windows.Forms.NumericUpDown();
            this.label219 = new System.Windows.Forms.Label();
            this.numericUpDown_1223 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDown_1283 = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBox_1243_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_1243_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_1243_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_1243_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_1243_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_1243_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_1243_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_1243_7 = new System.Windows.Forms.CheckBox();
            this.label_1203 = new System.Windows.Forms.Label();
            this.panelBitmask64_1203 = new System.Windows.Forms.Panel();
            this.bitmask64_1203 = new BitmaskCtrl.BitmaskCtrl();
            this.groupBoxPart4 = new System.Windows.Forms.GroupBox();
            this.label206 = new System.Windows.Forms.Label();
            this.textBox_1234 = new System.Windows.Forms.MaskedTextBox();
            this.label222 = new System.Windows.Forms.Label();
            this.numericUpDown_1214 = new System.Windows.Forms.NumericUpDown();
            this.label223 = new System.Windows.Forms.Label();
            this.numericUpDown_1224 = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDown_1284 = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBox_1244_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_1244_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_1244_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_1244_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_1244_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_1244_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_1244_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_1244_7 = new System.Windows.Forms.CheckBox();
            this.label_1204 = new System.Windows.Forms.Label();
            this.panelBitmask64_1204 = new System.Windows.Forms.Panel();
            this.bitmask64_1204 = new BitmaskCtrl.BitmaskCtrl();
            this.groupBoxPartAll = new System.Windows.Forms.GroupBox();
            this.label_201 = new System.Windows.Forms.Label();
            this.panelBitmask64_201 = new System.Windows.Forms.Panel();
            this.bitmask64_201 = new BitmaskCtrl.BitmaskCtrl();
            this.label_1291 = new System.Windows.Forms.Label();
            this.panelBitmask64_1291 = new System.Windows.Forms.Panel();
            this.bitmask64_1291 = new BitmaskCtrl.BitmaskCtrl();
            this.label210 = new System.Windows.Forms.Label();
            this.label211 = new System.Windows.Forms.Label();
            this.zones = new System.Windows.Forms.TabPage();
            this.zonesGridView = new System.Windows.Forms.DataGridView();
            this.zoneID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zoneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zoneEOL = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.zoneFunction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.zoneAttribBit0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoneAttribBit1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoneAttribBit2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoneAttribBit3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoneAttribBit4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoneAttribBit5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoneAttribBit6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoneAttribBit7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.StayArm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Part1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Part2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Part3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Part4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CommonOR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoneWirelessSensit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.outputs = new System.Windows.Forms.TabPage();
            this.outputsGridView = new System.Windows.Forms.DataGridView();
            this.outputName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outputFriendlyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outputFunction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.outputCutOffTimer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outputDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outputAttribBit0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputAttribBit1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputAttribBit2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputAttribBit3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputAttribBit4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputAttribBit5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputAttribBit6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputAttribBit7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TriggerDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outputTriggeringGroup = new System.Windows.Forms.GroupBox();
            this.label229 = new System.Windows.Forms.Label();
            this.triggerBoxOutputName = new System.Windows.Forms.Label();
            this.labelTriggerSource = new System.Windows.Forms.Label();
            this.label247 = new System.Windows.Forms.Label();
            this.panelOutputTriggerPartitions = new System.Windows.Forms.Panel();
            this.outputTriggerPartitions = new BitmaskCtrl.BitmaskCtrl();
            this.label253 = new System.Windows.Forms.Label();
            this.panelOutputTriggerZones = new System.Windows.Forms.Panel();
            this.outputTriggerZones = new BitmaskCtrl.BitmaskCtrl();
            this.label254 = new System.Windows.Forms.Label();
            this.label255 = new System.Windows.Forms.Label();
            this.groupBox81 = new System.Windows.Forms.GroupBox();
            this.label231 = new System.Windows.Forms.Label();
            this.label232 = new System.Windows.Forms.Label();
            this.label233 = new System.Windows.Forms.Label();
            this.label234 = new System.Windows.Forms.Label();
            this.label235 = new System.Windows.Forms.Label();
            this.label236 = new System.Windows.Forms.Label();
            this.label237 = new System.Windows.Forms.Label();
            this.label238 = new System.Windows.Forms.Label();
            this.label239 = new System.Windows.Forms.Label();
            this.label240 = new System.Windows.Forms.Label();
            this.label241 = new System.Windows.Forms.Label();
            this.label242 = new System.Windows.Forms.Label();
            this.label243 = new System.Windows.Forms.Label();
            this.label244 = new System.Windows.Forms.Label();
            this.label245 = new System.Windows.Forms.Label();
            this.label246 = new System.Windows.Forms.Label();
            this.label256 = new System.Windows.Forms.Label();
            this.label257 = new System.Windows.Forms.Label();
            this.label258 = new System.Windows.Forms.Label();
            this.textBox_820 = new System.Windows.Forms.MaskedTextBox();
            this.reporting = new System.Windows.Forms.TabPage();
            this.label_702 = new System.Windows.Forms.Label();
            this.comboBox_791 = new System.Windows.Forms.ComboBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.label66 = new System.Windows.Forms.Label();
            this.checkBox_721_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_721_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_721_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_721_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_721_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_721_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_721_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_721_7 = new System.Windows.Forms.CheckBox();
            this.label60 = new System.Windows.Forms.Label();
            this.panelReportingPartsPrimary = new System.Windows.Forms.Panel();
            this.label171 = new System.Windows.Forms.Label();
            this.label172 = new System.Windows.Forms.Label();
            this.label173 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.checkBox_722_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_722_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_722_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_722_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_722_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_722_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_722_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_722_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_723_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_723_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_723_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_723_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_723_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_723_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_723_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_723_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_724_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_724_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_724_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_724_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_724_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_724_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_724_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_724_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_725_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_725_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_725_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_725_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_725_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_725_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_725_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_725_7 = new System.Windows.Forms.CheckBox();
            this.groupBox50 = new System.Windows.Forms.GroupBox();
            this.label117 = new System.Windows.Forms.Label();
            this.textBox_711 = new System.Windows.Forms.MaskedTextBox();
            this.label175 = new System.Windows.Forms.Label();
            this.comboBox_712 = new System.Windows.Forms.ComboBox();
            this.label_713 = new System.Windows.Forms.Label();
            this.textBox_713 = new System.Windows.Forms.MaskedTextBox();
            this.label_716 = new System.Windows.Forms.Label();
            this.textBox_716 = new System.Windows.Forms.MaskedTextBox();
            this.label_717 = new System.Windows.Forms.Label();
            this.textBox_717 = new System.Windows.Forms.MaskedTextBox();
            this.label_718 = new System.Windows.Forms.Label();
            this.textBox_718 = new System.Windows.Forms.MaskedTextBox();
            this.label_719 = new System.Windows.Forms.Label();
            this.textBox_719 = new System.Windows.Forms.MaskedTextBox();
            this.labelBrirebexId1 = new System.Windows.Forms.Label();
            this.textBoxBrirebexId1 = new System.Windows.Forms.TextBox();
            this.buttonCustomSmsConfig = new System.Windows.Forms.Button();
            this.label176 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.label178 = new System.Windows.Forms.Label();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.label155 = new System.Windows.Forms.Label();
            this.checkBox_741_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_741_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_741_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_741_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_741_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_741_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_741_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_741_7 = new System.Windows.Forms.CheckBox();
            this.label179 = new System.Windows.Forms.Label();
            this.panelReportingPartsSecondary = new System.Windows.Forms.Panel();
            this.label180 = new System.Windows.Forms.Label();
            this.label181 = new System.Windows.Forms.Label();
            this.label182 = new System.Windows.Forms.Label();
            this.label183 = new System.Windows.Forms.Label();
            this.checkBox_742_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_742_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_742_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_742_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_742_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_742_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_742_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_742_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_743_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_743_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_743_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_743_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_743_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_743_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_743_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_743_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_744_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_744_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_744_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_744_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_744_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_744_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_744_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_744_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_745_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_745_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_745_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_745_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_745_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_745_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_745_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_745_7 = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox_731 = new System.Windows.Forms.MaskedTextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.comboBox_732 = new System.Windows.Forms.ComboBox();
            this.label_733 = new System.Windows.Forms.Label();
            this.textBox_733 = new System.Windows.Forms.MaskedTextBox();
            this.label_736 = new System.Windows.Forms.Label();
            this.textBox_736 = new System.Windows.Forms.MaskedTextBox();
            this.label_737 = new System.Windows.Forms.Label();
            this.textBox_737 = new System.Windows.Forms.MaskedTextBox();
            this.label_738 = new System.Windows.Forms.Label();
            this.textBox_738 = new System.Windows.Forms.MaskedTextBox();
            this.label_739 = new System.Windows.Forms.Label();
            this.textBox_739 = new System.Windows.Forms.MaskedTextBox();
            this.labelBrirebexId2 = new System.Windows.Forms.Label();
            this.textBoxBrirebexId2 = new System.Windows.Forms.TextBox();
            this.buttonCustomSmsConfig2 = new System.Windows.Forms.Button();
            this.label194 = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.label196 = new System.Windows.Forms.Label();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.checkBox_792_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_792_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_792_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_792_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_792_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_792_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_792_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_792_7 = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.comboBox_793 = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.numericUpDown_794 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_795 = new System.Windows.Forms.NumericUpDown();
            this.notification = new System.Windows.Forms.TabPage();
            this.labelSMSevents = new System.Windows.Forms.Label();
            this.labelAudioEvents = new System.Windows.Forms.Label();
            this.numbersGridView = new System.Windows.Forms.DataGridView();
            this.TelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TelNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SMS_0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMS_1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMS_2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMS_3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMS_4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMS_5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMS_6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMS_7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VOICE_0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VOICE_1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VOICE_2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VOICE_3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VOICE_4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VOICE_5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VOICE_6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VOICE_7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Parts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NotificationPartSelectGroup = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.selectionTelephoneName = new System.Windows.Forms.Label();
            this.labelPartsForNumber = new System.Windows.Forms.Label();
            this.panelTelPartitions = new System.Windows.Forms.Panel();
            this.telephonePartsSelector = new BitmaskCtrl.BitmaskCtrl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label_195 = new System.Windows.Forms.Label();
            this.textBox_195 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_196 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.remoteAccess = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.remoteCtrlRightsGridView = new System.Windows.Forms.DataGridView();
            this.ctrlBitmask = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PhoneIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editRights = new System.Windows.Forms.DataGridViewButtonColumn();
            this.RightsDescr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label26 = new System.Windows.Forms.Label();
            this.smsControlGridView = new System.Windows.Forms.DataGridView();
            this.columnSmsCtrlDescr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSmsCtrlCommand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxAppSecurityFeatures = new System.Windows.Forms.GroupBox();
            this.checkBox_113_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_113_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_113_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_113_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_113_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_113_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_113_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_113_7 = new System.Windows.Forms.CheckBox();
            this.groupBoxCloudSetting = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_104 = new System.Windows.Forms.MaskedTextBox();
            this.label122 = new System.Windows.Forms.Label();
            this.textBox_105 = new System.Windows.Forms.MaskedTextBox();
            this.label123 = new System.Windows.Forms.Label();
            this.numericUpDown_106 = new System.Windows.Forms.NumericUpDown();
            this.label125 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.customMessages = new System.Windows.Forms.TabPage();
            this.label33 = new System.Windows.Forms.Label();
            this.customMsgGridView = new System.Windows.Forms.DataGridView();
            this.msgIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smsViolation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smsRestore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cidViolationView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cidViolationEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cidRestoreView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cidRestoreEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.schedulers = new System.Windows.Forms.TabPage();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox64 = new System.Windows.Forms.GroupBox();
            this.comboBox_410 = new System.Windows.Forms.ComboBox();
            this.panelDateTime_411 = new System.Windows.Forms.Panel();
            this.dateTime_411 = new System.Windows.Forms.DateTimePicker();
            this.checkBox_412_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_412_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_412_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_412_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_412_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_412_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_412_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_412_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_413_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_413_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_413_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_413_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_413_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_413_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_413_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_413_7 = new System.Windows.Forms.CheckBox();
            this.groupBox65 = new System.Windows.Forms.GroupBox();
            this.comboBox_420 = new System.Windows.Forms.ComboBox();
            this.panelDateTime_421 = new System.Windows.Forms.Panel();
            this.dateTime_421 = new System.Windows.Forms.DateTimePicker();
            this.checkBox_422_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_422_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_422_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_422_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_422_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_422_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_422_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_422_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_423_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_423_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_423_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_423_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_423_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_423_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_423_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_423_7 = new System.Windows.Forms.CheckBox();
            this.groupBox66 = new System.Windows.Forms.GroupBox();
            this.comboBox_430 = new System.Windows.Forms.ComboBox();
            this.panelDateTime_431 = new System.Windows.Forms.Panel();
            this.dateTime_431 = new System.Windows.Forms.DateTimePicker();
            this.checkBox_432_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_432_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_432_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_432_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_432_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_432_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_432_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_432_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_433_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_433_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_433_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_433_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_433_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_433_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_433_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_433_7 = new System.Windows.Forms.CheckBox();
            this.groupBox67 = new System.Windows.Forms.GroupBox();
            this.comboBox_440 = new System.Windows.Forms.ComboBox();
            this.panelDateTime_441 = new System.Windows.Forms.Panel();
            this.dateTime_441 = new System.Windows.Forms.DateTimePicker();
            this.checkBox_442_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_442_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_442_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_442_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_442_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_442_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_442_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_442_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_443_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_443_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_443_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_443_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_443_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_443_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_443_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_443_7 = new System.Windows.Forms.CheckBox();
            this.groupBox68 = new System.Windows.Forms.GroupBox();
            this.comboBox_450 = new System.Windows.Forms.ComboBox();
            this.panelDateTime_451 = new System.Windows.Forms.Panel();
            this.dateTime_451 = new System.Windows.Forms.DateTimePicker();
            this.checkBox_452_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_452_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_452_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_452_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_452_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_452_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_452_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_452_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_453_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_453_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_453_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_453_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_453_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_453_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_453_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_453_7 = new System.Windows.Forms.CheckBox();
            this.groupBox69 = new System.Windows.Forms.GroupBox();
            this.comboBox_460 = new System.Windows.Forms.ComboBox();
            this.panelDateTime_461 = new System.Windows.Forms.Panel();
            this.dateTime_461 = new System.Windows.Forms.DateTimePicker();
            this.checkBox_462_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_462_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_462_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_462_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_462_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_462_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_462_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_462_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_463_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_463_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_463_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_463_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_463_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_463_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_463_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_463_7 = new System.Windows.Forms.CheckBox();
            this.groupBox70 = new System.Windows.Forms.GroupBox();
            this.comboBox_470 = new System.Windows.Forms.ComboBox();
            this.panelDateTime_471 = new System.Windows.Forms.Panel();
            this.dateTime_471 = new System.Windows.Forms.DateTimePicker();
            this.checkBox_472_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_472_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_472_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_472_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_472_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_472_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_472_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_472_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_473_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_473_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_473_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_473_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_473_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_473_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_473_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_473_7 = new System.Windows.Forms.CheckBox();
            this.groupBox71 = new System.Windows.Forms.GroupBox();
            this.comboBox_480 = new System.Windows.Forms.ComboBox();
            this.panelDateTime_481 = new System.Windows.Forms.Panel();
            this.dateTime_481 = new System.Windows.Forms.DateTimePicker();
            this.checkBox_482_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_482_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_482_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_482_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_482_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_482_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_482_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_482_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_483_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_483_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_483_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_483_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_483_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_483_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_483_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_483_7 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.gsm = new System.Windows.Forms.TabPage();
            this.groupBox46 = new System.Windows.Forms.GroupBox();
            this.label103 = new System.Windows.Forms.Label();
            this.textBox_151 = new System.Windows.Forms.MaskedTextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.textBox_152 = new System.Windows.Forms.MaskedTextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.numericUpDown_153 = new System.Windows.Forms.NumericUpDown();
            this.label109 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.comboBox_154 = new System.Windows.Forms.ComboBox();
            this.groupBox62 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox_182 = new System.Windows.Forms.MaskedTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox_183 = new System.Windows.Forms.MaskedTextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox_184 = new System.Windows.Forms.MaskedTextBox();
            this.groupBox61 = new System.Windows.Forms.GroupBox();
            this.label105 = new System.Windows.Forms.Label();
            this.textBox_191 = new System.Windows.Forms.MaskedTextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.textBox_192 = new System.Windows.Forms.MaskedTextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.textBox_193 = new System.Windows.Forms.MaskedTextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.textBox_194 = new System.Windows.Forms.MaskedTextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox_199 = new System.Windows.Forms.MaskedTextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.numericUpDown_181 = new System.Windows.Forms.NumericUpDown();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox_198 = new System.Windows.Forms.MaskedTextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.checkBox_189_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_189_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_189_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_189_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_189_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_189_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_189_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_189_7 = new System.Windows.Forms.CheckBox();
            this.groupBoxGsmproOptions = new System.Windows.Forms.GroupBox();
            this.label62 = new System.Windows.Forms.Label();
            this.checkBox_2035_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_2035_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_2035_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_2035_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_2035_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_2035_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_2035_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_2035_7 = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.numericUpDown_2033 = new System.Windows.Forms.NumericUpDown();
            this.label45 = new System.Windows.Forms.Label();
            this.numericUpDown_2034 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.panelGsmproInputsPrimary = new System.Windows.Forms.Panel();
            this.label63 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.checkBox_415_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_415_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_415_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_415_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_415_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_415_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_415_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_415_7 = new System.Windows.Forms.CheckBox();
            this.label99 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panelGsmproInputsSecondary = new System.Windows.Forms.Panel();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.checkBox_416_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_416_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_416_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_416_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_416_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_416_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_416_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_416_7 = new System.Windows.Forms.CheckBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.homeControl = new System.Windows.Forms.TabPage();
            this.groupBoxHomeControl = new System.Windows.Forms.GroupBox();
            this.pictureBoxKpdImage = new System.Windows.Forms.PictureBox();
            this.labelMenuTitle = new System.Windows.Forms.Label();
            this.pictureBoxButtonFrameF2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonIconF2 = new System.Windows.Forms.PictureBox();
            this.labelButtonF2 = new System.Windows.Forms.Label();
            this.pictureBoxPointerF2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonFrameF3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonIconF3 = new System.Windows.Forms.PictureBox();
            this.labelButtonF3 = new System.Windows.Forms.Label();
            this.pictureBoxPointerF3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonFrameF5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonIconF5 = new System.Windows.Forms.PictureBox();
            this.labelButtonF5 = new System.Windows.Forms.Label();
            this.pictureBoxPointerF5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonFrameF6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonIconF6 = new System.Windows.Forms.PictureBox();
            this.labelButtonF6 = new System.Windows.Forms.Label();
            this.pictureBoxPointerF6 = new System.Windows.Forms.PictureBox();
            this.homeControlGridView = new System.Windows.Forms.DataGridView();
            this.columnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnF2Function = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF2Out = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF2Icon = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF3Function = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF3Out = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF3Icon = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF5Function = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF5Out = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF5Icon = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF6Function = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF6Out = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnF6Icon = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.wlDevices = new System.Windows.Forms.TabPage();
            this.dataGridViewWireless = new System.Windows.Forms.DataGridView();
            this.wlIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wlSlot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wlUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wlRSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wlBattery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wlShow = new System.Windows.Forms.DataGridViewButtonColumn();
            this.wlParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonAddDetector = new System.Windows.Forms.Button();
            this.buttonAddOut = new System.Windows.Forms.Button();
            this.buttonAddRelay = new System.Windows.Forms.Button();
            this.buttonAddKpd = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonWlRefresh = new System.Windows.Forms.Button();
            this.buttonWlBattRssi = new System.Windows.Forms.Button();
            this.diagnostics = new System.Windows.Forms.TabPage();
            this.rtfTerminal = new System.Windows.Forms.RichTextBox();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.buttonDiagSend = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBoxAutoScroll = new System.Windows.Forms.CheckBox();
            this.checkBoxGrepEnable = new System.Windows.Forms.CheckBox();
            this.textBoxGrepFilter = new System.Windows.Forms.TextBox();
            this.checkBoxWriteLog = new System.Windows.Forms.CheckBox();
            this.buttonLogFileName = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label141 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.crcCalcButton = new System.Windows.Forms.Button();
            this.label151 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBoxTlv = new System.Windows.Forms.TextBox();
            this.tlvGenButton = new System.Windows.Forms.Button();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.buttonLogPhone = new System.Windows.Forms.Button();
            this.buttonLogConsole = new System.Windows.Forms.Button();
            this.buttonSockReconnect = new System.Windows.Forms.Button();
            this.buttonUpdateForms = new System.Windows.Forms.Button();
            this.groupBoxTestTransmissions = new System.Windows.Forms.GroupBox();
            this.buttonRFCW0 = new System.Windows.Forms.Button();
            this.buttonRFFSK0 = new System.Windows.Forms.Button();
            this.buttonRFGEN0 = new System.Windows.Forms.Button();
            this.button_RFRX0 = new System.Windows.Forms.Button();
            this.button_RFTXCH0 = new System.Windows.Forms.Button();
            this.buttonRFCW1 = new System.Windows.Forms.Button();
            this.buttonRFFSK1 = new System.Windows.Forms.Button();
            this.buttonRFGEN1 = new System.Windows.Forms.Button();
            this.button_RFRX1 = new System.Windows.Forms.Button();
            this.button_RFTXCH1 = new System.Windows.Forms.Button();
            this.serialReadTimer = new System.Windows.Forms.Timer(this.components);
            this.timeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.userEntryError = new System.Windows.Forms.ErrorProvider(this.components);
            this.contextMenuSelectDeselectAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControlMainTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zonesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numbersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteCtrlRightsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsControlGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customMsgGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeControlGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWireless)).BeginInit();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.actionToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.openTemplateToolStripMenuItem,
            this.toolStripSeparator4,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.exportEventsCsvMenuItem,
            this.eventLogPrintToolStripMenuItem,
            this.toolStripSeparator6,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PRiMA16ToolStripMenuItem,
            this.pRiMA6ToolStripMenuItem,
            this.pRiMA12ToolStripMenuItem,
            this.pRiMA64ToolStripMenuItem,
            this.Gsm8ToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Text = "&New";
            this.PRiMA16ToolStripMenuItem.Name = "PRiMA16ToolStripMenuItem";
            this.PRiMA16ToolStripMenuItem.Text = "PRiMA16";
            this.PRiMA16ToolStripMenuItem.Click += new System.EventHandler(this.PRiMA16ToolStripMenuItem_Click);
            this.pRiMA6ToolStripMenuItem.Name = "pRiMA6ToolStripMenuItem";
            this.pRiMA6ToolStripMenuItem.Text = "PRiMA6";
            this.pRiMA6ToolStripMenuItem.Click += new System.EventHandler(this.pRiMA6ToolStripMenuItem_Click);
            this.pRiMA12ToolStripMenuItem.Name = "pRiMA12ToolStripMenuItem";
            this.pRiMA12ToolStripMenuItem.Text = "PRiMA12";
            this.pRiMA12ToolStripMenuItem.Click += new System.EventHandler(this.pRiMA12ToolStripMenuItem_Click);
            this.pRiMA64ToolStripMenuItem.Name = "pRiMA64ToolStripMenuItem";
            this.pRiMA64ToolStripMenuItem.Text = "PRiMA64";
            this.pRiMA64ToolStripMenuItem.Click += new System.EventHandler(this.pRiMA64ToolStripMenuItem_Click);
            this.Gsm8ToolStripMenuItem.Name = "Gsm8ToolStripMenuItem";
            this.Gsm8ToolStripMenuItem.Text = "GSM-8";
            this.Gsm8ToolStripMenuItem.Click += new System.EventHandler(this.Gsm8ToolStripMenuItem_Click);
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.openTemplateToolStripMenuItem.Name = "openTemplateToolStripMenuItem";
            this.openTemplateToolStripMenuItem.Text = "Open &template...";
            this.openTemplateToolStripMenuItem.Click += new System.EventHandler(this.openTemplateToolStripMenuItem_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.exportEventsCsvMenuItem.Name = "exportEventsCsvMenuItem";
            this.exportEventsCsvMenuItem.Text = "Export events to CSV...";
            this.exportEventsCsvMenuItem.Click += new System.EventHandler(this.exportEventsCsvMenuItem_Click);
            this.eventLogPrintToolStripMenuItem.Name = "eventLogPrintToolStripMenuItem";
            this.eventLogPrintToolStripMenuItem.Text = "Print event log";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Text = "&Undo";
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Text = "&Redo";
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCOMPortActionMenuItem,
            this.closeCOMPortActionMenuItem,
            this.stopCommsToolStripMenuItem,
            this.toolStripSeparator7,
            this.downloadActionMenuItem,
            this.uploadActionMenuItem,
            this.uploadAllToolStripMenuItem,
            this.toolStripSetRTC,
            this.resetPanelMenuItem,
            this.resetUsersToolStripMenuItem,
            this.restartPanelToolStripMenuItem,
            this.toolStripTestIp});
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Text = "&Action";
            this.openCOMPortActionMenuItem.Name = "openCOMPortActionMenuItem";
            this.openCOMPortActionMenuItem.Text = "Go online";
            this.openCOMPortActionMenuItem.Click += new System.EventHandler(this.openCOMPortActionMenuItem_Click);
            this.closeCOMPortActionMenuItem.Name = "closeCOMPortActionMenuItem";
            this.closeCOMPortActionMenuItem.Text = "Go offline";
            this.closeCOMPortActionMenuItem.Click += new System.EventHandler(this.closeCOMPortActionMenuItem_Click);
            this.stopCommsToolStripMenuItem.Name = "stopCommsToolStripMenuItem";
            this.stopCommsToolStripMenuItem.Text = "Stop communication";
            this.stopCommsToolStripMenuItem.Click += new System.EventHandler(this.stopCommsToolStripMenuItem_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.downloadActionMenuItem.Name = "downloadActionMenuItem";
            this.downloadActionMenuItem.Text = "Download";
            this.downloadActionMenuItem.Click += new System.EventHandler(this.downloadActionMenuItem_Click);
            this.uploadActionMenuItem.Name = "uploadActionMenuItem";
            this.uploadActionMenuItem.Text = "Upload changes";
            this.uploadActionMenuItem.Click += new System.EventHandler(this.uploadActionMenuItem_Click);
            this.uploadAllToolStripMenuItem.Name = "uploadAllToolStripMenuItem";
            this.uploadAllToolStripMenuItem.Text = "Upload all";
            this.uploadAllToolStripMenuItem.Click += new System.EventHandler(this.uploadAllToolStripMenuItem_Click);
            this.toolStripSetRTC.Name = "toolStripSetRTC";
            this.toolStripSetRTC.Text = "Set panel clock";
            this.toolStripSetRTC.Click += new System.EventHandler(this.toolStripSetRTC_Click);
            this.resetPanelMenuItem.Name = "resetPanelMenuItem";
            this.resetPanelMenuItem.Text = "Reset to factory defaults";
            this.resetPanelMenuItem.Click += new System.EventHandler(this.resetPanelMenuItem_Click);
            this.resetUsersToolStripMenuItem.Name = "resetUsersToolStripMenuItem";
            this.resetUsersToolStripMenuItem.Text = "Reset user codes";
            this.resetUsersToolStripMenuItem.Click += new System.EventHandler(this.resetUsersToolStripMenuItem_Click);
            this.restartPanelToolStripMenuItem.Name = "restartPanelToolStripMenuItem";
            this.restartPanelToolStripMenuItem.Text = "Restart panel";
            this.restartPanelToolStripMenuItem.Click += new System.EventHandler(this.restartPanelToolStripMenuItem_Click);
            this.toolStripTestIp.Name = "toolStripTestIp";
            this.toolStripTestIp.Text = "IP test";
            this.toolStripTestIp.Click += new System.EventHandler(this.toolStripTestIp_Click);
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurePRiMAtoolToolStripMenuItem,
            this.eventLogMenuItem,
            this.onLineViewMenuItem,
            this.usersManagementToolStripMenuItem,
            this.keyfobsToolStripMenuItem,
            this.devicesManagerToolStripMenuItem,
            this.setInstallerCodeToolStripMenuItem,
            this.virtualKeypadToolStripMenuItem,
            this.evolinkAnalyzerToolStripMenuItem,
            this.pRiMAgoBindingToolStripMenuItem,
            this.troubleshootAssistanceToolStripMenuItem,
            this.firmwareUpdateToolStripMenuItem,
            this.convertV1ToV2SettingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            this.configurePRiMAtoolToolStripMenuItem.Name = "configurePRiMAtoolToolStripMenuItem";
            this.configurePRiMAtoolToolStripMenuItem.Text = "Configure PRiMAtool...";
            this.configurePRiMAtoolToolStripMenuItem.Click += new System.EventHandler(this.configurePRiMAtoolToolStripMenuItem_Click);
            this.eventLogMenuItem.Name = "eventLogMenuItem";
            this.eventLogMenuItem.Text = "Event log";
            this.eventLogMenuItem.Click += new System.EventHandler(this.eventLogMenuItem_Click);
            this.onLineViewMenuItem.Name = "onLineViewMenuItem";
            this.onLineViewMenuItem.Text = "Online view";
            this.onLineViewMenuItem.Click += new System.EventHandler(this.onLineViewMenuItem_Click);
            this.usersManagementToolStripMenuItem.Name = "usersManagementToolStripMenuItem";
            this.usersManagementToolStripMenuItem.Text = "Users";
            this.usersManagementToolStripMenuItem.Click += new System.EventHandler(this.usersManagementToolStripMenuItem_Click);
            this.keyfobsToolStripMenuItem.Name = "keyfobsToolStripMenuItem";
            this.keyfobsToolStripMenuItem.Text = "Keyfobs";
            this.keyfobsToolStripMenuItem.Click += new System.EventHandler(this.keyfobsToolStripMenuItem_Click);
            this.devicesManagerToolStripMenuItem.Name = "devicesManagerToolStripMenuItem";
            this.devicesManagerToolStripMenuItem.Text = "Expansion modules";
            this.devicesManagerToolStripMenuItem.Click += new System.EventHandler(this.devicesManagerToolStripMenuItem_Click);
            this.setInstallerCodeToolStripMenuItem.Name = "setInstallerCodeToolStripMenuItem";
            this.setInstallerCodeToolStripMenuItem.Text = "Set installer code";
            this.setInstallerCodeToolStripMenuItem.Click += new System.EventHandler(this.setInstallerCodeToolStripMenuItem_Click);
            this.virtualKeypadToolStripMenuItem.Name = "virtualKeypadToolStripMenuItem";
            this.virtualKeypadToolStripMenuItem.Text = "Virtual keypad";
            this.virtualKeypadToolStripMenuItem.Click += new System.EventHandler(this.virtualKeypadToolStripMenuItem_Click);
            this.evolinkAnalyzerToolStripMenuItem.Name = "evolinkAnalyzerToolStripMenuItem";
            this.evolinkAnalyzerToolStripMenuItem.Text = "Evolink analyzer";
            this.evolinkAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.evolinkAnalyzerToolStripMenuItem_Click);
            this.pRiMAgoBindingToolStripMenuItem.Name = "pRiMAgoBindingToolStripMenuItem";
            this.pRiMAgoBindingToolStripMenuItem.Text = "App binding";
            this.pRiMAgoBindingToolStripMenuItem.Click += new System.EventHandler(this.pRiMAgoBindingToolStripMenuItem_Click);
            this.troubleshootAssistanceToolStripMenuItem.Name = "troubleshootAssistanceToolStripMenuItem";
            this.troubleshootAssistanceToolStripMenuItem.Text = "Troubleshoot assistant";
            this.troubleshootAssistanceToolStripMenuItem.Click += new System.EventHandler(this.troubleshootAssistanceToolStripMenuItem_Click);
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware update...";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            this.convertV1ToV2SettingsToolStripMenuItem.Name = "convertV1ToV2SettingsToolStripMenuItem";
            this.convertV1ToV2SettingsToolStripMenuItem.Text = "Convert V1 settings to V2...";
            this.convertV1ToV2SettingsToolStripMenuItem.Click += new System.EventHandler(this.convertV1ToV2SettingsToolStripMenuItem_Click);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkUpdatesToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
            this.checkUpdatesToolStripMenuItem.Text = "Check for updates";
            this.checkUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator1,
            this.toolStripButtonDownload,
            this.toolStripButtonUpload,
            this.toolStripButtonComOpen,
            this.toolStripButtonComClose,
            this.toolStripSeparator3,
            this.toolStripDropDownButtonConnectionType,
            this.toolStripSeparator5,
            this.toolStripStopButton,
            this.toolStripOnlineView,
            this.toolStripEventLog,
            this.toolStripSeparator8,
            this.toolStripButtonClone});
            this.mainMenu.Location = new System.Drawing.Point(0, 24);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1184, 25);
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Text = "New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Text = "Open";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Text = "Cut";
            this.cutToolStripButton.Click += new System.EventHandler(this.cutToolStripButton_Click);
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Text = "Copy";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Text = "Paste";
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripButtonDownload.Name = "toolStripButtonDownload";
            this.toolStripButtonDownload.Text = "Download";
            this.toolStripButtonDownload.Click += new System.EventHandler(this.toolStripButtonDownload_Click);
            this.toolStripButtonUpload.Name = "toolStripButtonUpload";
            this.toolStripButtonUpload.Text = "Upload";
            this.toolStripButtonUpload.Click += new System.EventHandler(this.toolStripButtonUpload_Click);
            this.toolStripButtonComOpen.Name = "toolStripButtonComOpen";
            this.toolStripButtonComOpen.Text = "Online";
            this.toolStripButtonComOpen.Click += new System.EventHandler(this.toolStripButtonComOpen_Click);
            this.toolStripButtonComClose.Name = "toolStripButtonComClose";
            this.toolStripButtonComClose.Text = "Offline";
            this.toolStripButtonComClose.Click += new System.EventHandler(this.toolStripButtonComClose_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripDropDownButtonConnectionType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localCOMToolStripMenuItem,
            this.remoteTCPIPViaGPRSToolStripMenuItem,
            this.remoteGPRSViaCloudToolStripMenuItem});
            this.toolStripDropDownButtonConnectionType.Image = global::PRiMAtool.Properties.Resources.plug_connect_icon;
            this.toolStripDropDownButtonConnectionType.Name = "toolStripDropDownButtonConnectionType";
            this.toolStripDropDownButtonConnectionType.Text = global::PRiMAtool.Properties.Resources.ToolStripConnTypeLocal;
            this.localCOMToolStripMenuItem.Image = global::PRiMAtool.Properties.Resources.plug_connect_icon;
            this.localCOMToolStripMenuItem.Name = "localCOMToolStripMenuItem";
            this.localCOMToolStripMenuItem.Text = global::PRiMAtool.Properties.Resources.ToolStripConnTypeLocal;
            this.localCOMToolStripMenuItem.Click += new System.EventHandler(this.localCOMToolStripMenuItem_Click);
            this.remoteTCPIPViaGPRSToolStripMenuItem.Image = global::PRiMAtool.Properties.Resources.wireless_connect_icon;
            this.remoteTCPIPViaGPRSToolStripMenuItem.Name = "remoteTCPIPViaGPRSToolStripMenuItem";
            this.remoteTCPIPViaGPRSToolStripMenuItem.Text = global::PRiMAtool.Properties.Resources.ToolStripConnTypeRemote;
            this.remoteTCPIPViaGPRSToolStripMenuItem.Click += new System.EventHandler(this.remoteTCPIPViaGPRSToolStripMenuItem_Click);
            this.remoteGPRSViaCloudToolStripMenuItem.Image = global::PRiMAtool.Properties.Resources.cloud_icon;
            this.remoteGPRSViaCloudToolStripMenuItem.Name = "remoteGPRSViaCloudToolStripMenuItem";
            this.remoteGPRSViaCloudToolStripMenuItem.Text = global::PRiMAtool.Properties.Resources.ToolStripConnTypeRemoteCloud;
            this.remoteGPRSViaCloudToolStripMenuItem.Click += new System.EventHandler(this.remoteGPRSViaCloudToolStripMenuItem_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripStopButton.Name = "toolStripStopButton";
            this.toolStripStopButton.Text = "Stop";
            this.toolStripStopButton.Click += new System.EventHandler(this.toolStripStopButton_Click);
            this.toolStripOnlineView.Image = global::PRiMAtool.Properties.Resources.mag_glass_small;
            this.toolStripOnlineView.Name = "toolStripOnlineView";
            this.toolStripOnlineView.Text = "Online view";
            this.toolStripOnlineView.Click += new System.EventHandler(this.toolStripOnlineView_Click);
            this.toolStripEventLog.Image = global::PRiMAtool.Properties.Resources.details_view_yusuke;
            this.toolStripEventLog.Name = "toolStripEventLog";
            this.toolStripEventLog.Text = "Event log";
            this.toolStripEventLog.Click += new System.EventHandler(this.toolStripEventLog_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripButtonClone.Name = "toolStripButtonClone";
            this.toolStripButtonClone.Text = "Clone";
            this.toolStripButtonClone.Click += new System.EventHandler(this.toolStripButtonClone_Click);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.commProgressBar,
            this.statusLabel,
            this.dummyLabel,
            this.primaToolStatusLabel,
            this.toolStripSpinningWheel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 758);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1184, 22);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Offline";
            this.commProgressBar.Name = "commProgressBar";
            this.commProgressBar.Size = new System.Drawing.Size(150, 16);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "";
            this.dummyLabel.Name = "dummyLabel";
            this.dummyLabel.Spring = true;
            this.dummyLabel.Text = "";
            this.primaToolStatusLabel.Name = "primaToolStatusLabel";
            this.primaToolStatusLabel.Text = "";
            this.toolStripSpinningWheel.Image = global::PRiMAtool.Properties.Resources.spinning_gear;
            this.toolStripSpinningWheel.Name = "toolStripSpinningWheel";
            this.toolStripSpinningWheel.Text = "";
            this.toolStripSpinningWheel.Visible = false;
            this.tabControlMainTabs.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.general,
            this.partitions,
            this.partitions64,
            this.zones,
            this.outputs,
            this.reporting,
            this.notification,
            this.remoteAccess,
            this.customMessages,
            this.schedulers,
            this.gsm,
            this.homeControl,
            this.wlDevices,
            this.diagnostics});
            this.tabControlMainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMainTabs.Name = "tabControlMainTabs";
            this.tabControlMainTabs.SelectedIndexChanged += new System.EventHandler(this.tabControlMainTabs_SelectedIndexChanged);
            // 
            // general
            // 
            this.general.AutoScroll = true;
            this.general.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBoxCommOptions,
            this.groupBox48,
            this.groupBoxSystemOptions2,
            this.groupBox51,
            this.label69,
            this.comboBox_139,
            this.label53,
            this.numericUpDown_138,
            this.label54,
            this.groupBox55,
            this.groupBox57,
            this.groupBox49,
            this.groupBoxKeypadButtonFunct,
            this.label112,
            this.auxCustomerName,
            this.label113,
            this.auxCustomerAddress,
            this.label114,
            this.auxCustomerNotes,
            this.label_name_Z1,
            this.label_name_Z2,
            this.label_name_Z3,
            this.label_name_Z4,
            this.label_name_Z5,
            this.label_name_Z6,
            this.label_name_Z7,
            this.label_name_Z8,
            this.label_name_Z9,
            this.label_name_Z10,
            this.label_name_Z11,
            this.label_name_Z12,
            this.label_name_Z13,
            this.label_name_Z14,
            this.label_name_Z15,
            this.label_name_Z16});
            this.general.Name = "general";
            this.general.Text = "General";
            this.groupBoxCommOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_131_0,
            this.checkBox_131_1,
            this.checkBox_131_2,
            this.checkBox_131_3,
            this.checkBox_131_4,
            this.checkBox_131_5,
            this.checkBox_131_6,
            this.checkBox_131_7});
            this.groupBoxCommOptions.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCommOptions.Name = "groupBoxCommOptions";
            this.groupBoxCommOptions.Size = new System.Drawing.Size(370, 118);
            this.groupBoxCommOptions.Text = "Communication options";
            this.checkBox_131_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_131_0.Name = "checkBox_131_0";
            this.checkBox_131_0.Text = "Option 1";
            this.toolTip1.SetToolTip(this.checkBox_131_0, global::PRiMAtool.Properties.Resources.ToolTipCommOpt0);
            this.checkBox_131_1.Location = new System.Drawing.Point(190, 20);
            this.checkBox_131_1.Name = "checkBox_131_1";
            this.checkBox_131_1.Text = "Option 2";
            this.toolTip1.SetToolTip(this.checkBox_131_1, global::PRiMAtool.Properties.Resources.ToolTipCommOpt1);
            this.checkBox_131_2.Location = new System.Drawing.Point(10, 44);
            this.checkBox_131_2.Name = "checkBox_131_2";
            this.checkBox_131_2.Text = "Option 3";
            this.toolTip1.SetToolTip(this.checkBox_131_2, global::PRiMAtool.Properties.Resources.ToolTipCommOpt2);
            this.checkBox_131_3.Location = new System.Drawing.Point(190, 44);
            this.checkBox_131_3.Name = "checkBox_131_3";
            this.checkBox_131_3.Text = "Option 4";
            this.toolTip1.SetToolTip(this.checkBox_131_3, global::PRiMAtool.Properties.Resources.ToolTipCommOpt3);
            this.checkBox_131_4.Location = new System.Drawing.Point(10, 68);
            this.checkBox_131_4.Name = "checkBox_131_4";
            this.checkBox_131_4.Text = "Option 5";
            this.toolTip1.SetToolTip(this.checkBox_131_4, global::PRiMAtool.Properties.Resources.ToolTipCommOpt4);
            this.checkBox_131_5.Location = new System.Drawing.Point(190, 68);
            this.checkBox_131_5.Name = "checkBox_131_5";
            this.checkBox_131_5.Text = "Option 6";
            this.toolTip1.SetToolTip(this.checkBox_131_5, global::PRiMAtool.Properties.Resources.ToolTipCommOpt5);
            this.checkBox_131_6.Location = new System.Drawing.Point(10, 92);
            this.checkBox_131_6.Name = "checkBox_131_6";
            this.checkBox_131_6.Text = "Option 7";
            this.toolTip1.SetToolTip(this.checkBox_131_6, global::PRiMAtool.Properties.Resources.ToolTipCommOpt6);
            this.checkBox_131_7.Location = new System.Drawing.Point(190, 92);
            this.checkBox_131_7.Name = "checkBox_131_7";
            this.checkBox_131_7.Text = "Option 8";
            this.toolTip1.SetToolTip(this.checkBox_131_7, global::PRiMAtool.Properties.Resources.ToolTipCommOpt7);
            this.groupBox48.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_132_0,
            this.checkBox_132_1,
            this.checkBox_132_2,
            this.checkBox_132_3,
            this.checkBox_132_4,
            this.checkBox_132_5,
            this.checkBox_132_6,
            this.checkBox_132_7});
            this.groupBox48.Location = new System.Drawing.Point(6, 130);
            this.groupBox48.Name = "groupBox48";
            this.groupBox48.Size = new System.Drawing.Size(370, 118);
            this.groupBox48.Text = "System options 1";
            this.checkBox_132_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_132_0.Name = "checkBox_132_0";
            this.checkBox_132_0.Text = "Option 1";
            this.checkBox_132_1.Location = new System.Drawing.Point(190, 20);
            this.checkBox_132_1.Name = "checkBox_132_1";
            this.checkBox_132_1.Text = "Option 2";
            this.checkBox_132_2.Location = new System.Drawing.Point(10, 44);
            this.checkBox_132_2.Name = "checkBox_132_2";
            this.checkBox_132_2.Text = "Option 3";
            this.checkBox_132_3.Location = new System.Drawing.Point(190, 44);
            this.checkBox_132_3.Name = "checkBox_132_3";
            this.checkBox_132_3.Text = "Option 4";
            this.checkBox_132_4.Location = new System.Drawing.Point(10, 68);
            this.checkBox_132_4.Name = "checkBox_132_4";
            this.checkBox_132_4.Text = "Option 5";
            this.checkBox_132_5.Location = new System.Drawing.Point(190, 68);
            this.checkBox_132_5.Name = "checkBox_132_5";
            this.checkBox_132_5.Text = "Option 6";
            this.checkBox_132_6.Location = new System.Drawing.Point(10, 92);
            this.checkBox_132_6.Name = "checkBox_132_6";
            this.checkBox_132_6.Text = "Option 7";
            this.checkBox_132_7.Location = new System.Drawing.Point(190, 92);
            this.checkBox_132_7.Name = "checkBox_132_7";
            this.checkBox_132_7.Text = "Option 8";
            this.groupBoxSystemOptions2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_133_0,
            this.checkBox_133_1,
            this.checkBox_133_2,
            this.checkBox_133_3,
            this.checkBox_133_4,
            this.checkBox_133_5,
            this.checkBox_133_6,
            this.checkBox_133_7});
            this.groupBoxSystemOptions2.Location = new System.Drawing.Point(6, 254);
            this.groupBoxSystemOptions2.Name = "groupBoxSystemOptions2";
            this.groupBoxSystemOptions2.Size = new System.Drawing.Size(370, 118);
            this.groupBoxSystemOptions2.Text = "System options 2";
            this.checkBox_133_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_133_0.Name = "checkBox_133_0";
            this.checkBox_133_0.Text = "Option 1";
            this.checkBox_133_1.Location = new System.Drawing.Point(190, 20);
            this.checkBox_133_1.Name = "checkBox_133_1";
            this.checkBox_133_1.Text = "Option 2";
            this.checkBox_133_2.Location = new System.Drawing.Point(10, 44);
            this.checkBox_133_2.Name = "checkBox_133_2";
            this.checkBox_133_2.Text = "Option 3";
            this.checkBox_133_3.Location = new System.Drawing.Point(190, 44);
            this.checkBox_133_3.Name = "checkBox_133_3";
            this.checkBox_133_3.Text = "Option 4";
            this.checkBox_133_4.Location = new System.Drawing.Point(10, 68);
            this.checkBox_133_4.Name = "checkBox_133_4";
            this.checkBox_133_4.Text = "Option 5";
            this.checkBox_133_5.Location = new System.Drawing.Point(190, 68);
            this.checkBox_133_5.Name = "checkBox_133_5";
            this.checkBox_133_5.Text = "Option 6";
            this.checkBox_133_6.Location = new System.Drawing.Point(10, 92);
            this.checkBox_133_6.Name = "checkBox_133_6";
            this.checkBox_133_6.Text = "Option 7";
            this.checkBox_133_7.Location = new System.Drawing.Point(190, 92);
            this.checkBox_133_7.Name = "checkBox_133_7";
            this.checkBox_133_7.Text = "Option 8";
            this.groupBox51.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_050_0,
            this.checkBox_050_1,
            this.checkBox_050_2,
            this.checkBox_050_3,
            this.checkBox_050_4,
            this.checkBox_050_5,
            this.checkBox_050_6,
            this.checkBox_050_7});
            this.groupBox51.Location = new System.Drawing.Point(6, 378);
            this.groupBox51.Name = "groupBox51";
            this.groupBox51.Size = new System.Drawing.Size(370, 118);
            this.groupBox51.Text = "General options";
            this.checkBox_050_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_050_0.Name = "checkBox_050_0";
            this.checkBox_050_0.Text = "Option 1";
            this.toolTip1.SetToolTip(this.checkBox_050_0, global::PRiMAtool.Properties.Resources.ToolTipGeneralOpt0);
            this.checkBox_050_1.Location = new System.Drawing.Point(190, 20);
            this.checkBox_050_1.Name = "checkBox_050_1";
            this.checkBox_050_1.Text = "Option 2";
            this.toolTip1.SetToolTip(this.checkBox_050_1, global::PRiMAtool.Properties.Resources.ToolTipGeneralOpt1);
            this.checkBox_050_2.Location = new System.Drawing.Point(10, 44);
            this.checkBox_050_2.Name = "checkBox_050_2";
            this.checkBox_050_2.Text = "Option 3";
            this.toolTip1.SetToolTip(this.checkBox_050_2, global::PRiMAtool.Properties.Resources.ToolTipGeneralOpt2);
            this.checkBox_050_3.Location = new System.Drawing.Point(190, 44);
            this.checkBox_050_3.Name = "checkBox_050_3";
            this.checkBox_050_3.Text = "Option 4";
            this.toolTip1.SetToolTip(this.checkBox_050_3, global::PRiMAtool.Properties.Resources.ToolTipGeneralOpt3);
            this.checkBox_050_4.Location = new System.Drawing.Point(10, 68);
            this.checkBox_050_4.Name = "checkBox_050_4";
            this.checkBox_050_4.Text = "Option 5";
            this.checkBox_050_5.Location = new System.Drawing.Point(190, 68);
            this.checkBox_050_5.Name = "checkBox_050_5";
            this.checkBox_050_5.Text = "Option 6";
            this.checkBox_050_6.Location = new System.Drawing.Point(10, 92);
            this.checkBox_050_6.Name = "checkBox_050_6";
            this.checkBox_050_6.Text = "Option 7";
            this.checkBox_050_7.Location = new System.Drawing.Point(190, 92);
            this.checkBox_050_7.Name = "checkBox_050_7";
            this.checkBox_050_7.Text = "Option 8";
            this.label69.Location = new System.Drawing.Point(10, 513);
            this.label69.Name = "label69";
            this.label69.Text = "Event log mode";
            this.comboBox_139.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_139.Location = new System.Drawing.Point(160, 510);
            this.comboBox_139.Name = "comboBox_139";
            this.comboBox_139.Size = new System.Drawing.Size(200, 21);
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 543);
            this.label53.Name = "label53";
            this.label53.Text = "AC loss report delay";
            this.numericUpDown_138.Location = new System.Drawing.Point(160, 540);
            this.numericUpDown_138.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_138.Name = "numericUpDown_138";
            this.numericUpDown_138.Size = new System.Drawing.Size(60, 20);
            this.label54.Location = new System.Drawing.Point(226, 543);
            this.label54.Name = "label54";
            this.label54.Text = "minutes";
            this.groupBox55.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_839_0,
            this.checkBox_839_1,
            this.checkBox_839_2,
            this.checkBox_839_3,
            this.checkBox_839_4,
            this.checkBox_839_5,
            this.checkBox_839_6,
            this.checkBox_839_7});
            this.groupBox55.Location = new System.Drawing.Point(390, 6);
            this.groupBox55.Name = "groupBox55";
            this.groupBox55.Size = new System.Drawing.Size(370, 118);
            this.groupBox55.Text = "Siren options";
            this.checkBox_839_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_839_0.Name = "checkBox_839_0";
            this.checkBox_839_0.Text = "Option 1";
            this.checkBox_839_1.Location = new System.Drawing.Point(190, 20);
            this.checkBox_839_1.Name = "checkBox_839_1";
            this.checkBox_839_1.Text = "Option 2";
            this.checkBox_839_2.Location = new System.Drawing.Point(10, 44);
            this.checkBox_839_2.Name = "checkBox_839_2";
            this.checkBox_839_2.Text = "Option 3";
            this.checkBox_839_3.Location = new System.Drawing.Point(190, 44);
            this.checkBox_839_3.Name = "checkBox_839_3";
            this.checkBox_839_3.Text = "Option 4";
            this.checkBox_839_4.Location = new System.Drawing.Point(10, 68);
            this.checkBox_839_4.Name = "checkBox_839_4";
            this.checkBox_839_4.Text = "Option 5";
            this.checkBox_839_5.Location = new System.Drawing.Point(190, 68);
            this.checkBox_839_5.Name = "checkBox_839_5";
            this.checkBox_839_5.Text = "Option 6";
            this.checkBox_839_6.Location = new System.Drawing.Point(10, 92);
            this.checkBox_839_6.Name = "checkBox_839_6";
            this.checkBox_839_6.Text = "Option 7";
            this.checkBox_839_7.Location = new System.Drawing.Point(190, 92);
            this.checkBox_839_7.Name = "checkBox_839_7";
            this.checkBox_839_7.Text = "Option 8";
            this.groupBox57.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_241_0,
            this.checkBox_241_1,
            this.checkBox_241_2,
            this.checkBox_241_3,
            this.checkBox_241_4,
            this.checkBox_241_5,
            this.checkBox_241_6,
            this.checkBox_241_7});
            this.groupBox57.Location = new System.Drawing.Point(390, 130);
            this.groupBox57.Name = "groupBox57";
            this.groupBox57.Size = new System.Drawing.Size(370, 118);
            this.groupBox57.Text = "Keypad options";
            this.checkBox_241_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_241_0.Name = "checkBox_241_0";
            this.checkBox_241_0.Text = "Option 1";
            this.checkBox_241_1.Location = new System.Drawing.Point(190, 20);
            this.checkBox_241_1.Name = "checkBox_241_1";
            this.checkBox_241_1.Text = "Option 2";
            this.checkBox_241_2.Location = new System.Drawing.Point(10, 44);
            this.checkBox_241_2.Name = "checkBox_241_2";
            this.checkBox_241_2.Text = "Option 3";
            this.checkBox_241_3.Location = new System.Drawing.Point(190, 44);
            this.checkBox_241_3.Name = "checkBox_241_3";
            this.checkBox_241_3.Text = "Option 4";
            this.checkBox_241_4.Location = new System.Drawing.Point(10, 68);
            this.checkBox_241_4.Name = "checkBox_241_4";
            this.checkBox_241_4.Text = "Option 5";
            this.checkBox_241_5.Location = new System.Drawing.Point(190, 68);
            this.checkBox_241_5.Name = "checkBox_241_5";
            this.checkBox_241_5.Text = "Option 6";
            this.checkBox_241_6.Location = new System.Drawing.Point(10, 92);
            this.checkBox_241_6.Name = "checkBox_241_6";
            this.checkBox_241_6.Text = "Option 7";
            this.checkBox_241_7.Location = new System.Drawing.Point(190, 92);
            this.checkBox_241_7.Name = "checkBox_241_7";
            this.checkBox_241_7.Text = "Option 8";
            this.groupBox49.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox59});
            this.groupBox49.Location = new System.Drawing.Point(390, 254);
            this.groupBox49.Name = "groupBox49";
            this.groupBox49.Size = new System.Drawing.Size(370, 150);
            this.groupBox49.Text = "Troubles";
            this.groupBox59.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_691_0,
            this.checkBox_691_1,
            this.checkBox_691_2,
            this.checkBox_691_3,
            this.checkBox_691_4,
            this.checkBox_691_5,
            this.checkBox_691_6,
            this.checkBox_691_7});
            this.groupBox59.Location = new System.Drawing.Point(8, 20);
            this.groupBox59.Name = "groupBox59";
            this.groupBox59.Size = new System.Drawing.Size(354, 118);
            this.groupBox59.Text = "Trouble options";
            this.checkBox_691_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_691_0.Name = "checkBox_691_0";
            this.checkBox_691_0.Text = "Option 1";
            this.checkBox_691_1.Location = new System.Drawing.Point(180, 20);
            this.checkBox_691_1.Name = "checkBox_691_1";
            this.checkBox_691_1.Text = "Option 2";
            this.checkBox_691_2.Location = new System.Drawing.Point(10, 44);
            this.checkBox_691_2.Name = "checkBox_691_2";
            this.checkBox_691_2.Text = "Option 3";
            this.checkBox_691_3.Location = new System.Drawing.Point(180, 44);
            this.checkBox_691_3.Name = "checkBox_691_3";
            this.checkBox_691_3.Text = "Option 4";
            this.checkBox_691_4.Location = new System.Drawing.Point(10, 68);
            this.checkBox_691_4.Name = "checkBox_691_4";
            this.checkBox_691_4.Text = "Option 5";
            this.checkBox_691_5.Location = new System.Drawing.Point(180, 68);
            this.checkBox_691_5.Name = "checkBox_691_5";
            this.checkBox_691_5.Text = "Option 6";
            this.checkBox_691_6.Location = new System.Drawing.Point(10, 92);
            this.checkBox_691_6.Name = "checkBox_691_6";
            this.checkBox_691_6.Text = "Option 7";
            this.checkBox_691_7.Location = new System.Drawing.Point(180, 92);
            this.checkBox_691_7.Name = "checkBox_691_7";
            this.checkBox_691_7.Text = "Option 8";
            this.groupBoxKeypadButtonFunct.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pictureBox1,
            this.label102,
            this.label115,
            this.comboBox_243,
            this.label116,
            this.comboBox_244});
            this.groupBoxKeypadButtonFunct.Location = new System.Drawing.Point(390, 410);
            this.groupBoxKeypadButtonFunct.Name = "groupBoxKeypadButtonFunct";
            this.groupBoxKeypadButtonFunct.Size = new System.Drawing.Size(370, 120);
            this.groupBoxKeypadButtonFunct.Text = "Keypad button functions";
            this.pictureBox1.Image = global::PRiMAtool.Properties.Resources.keypad_buttons;
            this.pictureBox1.Location = new System.Drawing.Point(10, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(70, 22);
            this.label102.Name = "label102";
            this.label102.Text = "Functions of the keypad buttons A and B:";
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(70, 53);
            this.label115.Name = "label115";
            this.label115.Text = "Key A";
            this.comboBox_243.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_243.Location = new System.Drawing.Point(130, 50);
            this.comboBox_243.Name = "comboBox_243";
            this.comboBox_243.Size = new System.Drawing.Size(220, 21);
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(70, 83);
            this.label116.Name = "label116";
            this.label116.Text = "Key B";
            this.comboBox_244.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_244.Location = new System.Drawing.Point(130, 80);
            this.comboBox_244.Name = "comboBox_244";
            this.comboBox_244.Size = new System.Drawing.Size(220, 21);
            this.label112.Location = new System.Drawing.Point(776, 12);
            this.label112.Name = "label112";
            this.label112.Text = "Customer name";
            this.auxCustomerName.Location = new System.Drawing.Point(880, 9);
            this.auxCustomerName.Name = "auxCustomerName";
            this.auxCustomerName.Size = new System.Drawing.Size(280, 20);
            this.label113.Location = new System.Drawing.Point(776, 42);
            this.label113.Name = "label113";
            this.label113.Text = "Address";
            this.auxCustomerAddress.Location = new System.Drawing.Point(880, 39);
            this.auxCustomerAddress.Name = "auxCustomerAddress";
            this.auxCustomerAddress.Size = new System.Drawing.Size(280, 20);
            this.label114.Location = new System.Drawing.Point(776, 72);
            this.label114.Name = "label114";
            this.label114.Text = "Notes";
            this.auxCustomerNotes.Location = new System.Drawing.Point(880, 69);
            this.auxCustomerNotes.Multiline = true;
            this.auxCustomerNotes.Name = "auxCustomerNotes";
            this.auxCustomerNotes.Size = new System.Drawing.Size(280, 120);
            this.label_name_Z1.AutoSize = true;
            this.label_name_Z1.Location = new System.Drawing.Point(776, 210);
            this.label_name_Z1.Name = "label_name_Z1";
            this.label_name_Z1.Text = "Z1";
            this.label_name_Z2.AutoSize = true;
            this.label_name_Z2.Location = new System.Drawing.Point(776, 232);
            this.label_name_Z2.Name = "label_name_Z2";
            this.label_name_Z2.Text = "Z2";
            this.label_name_Z3.AutoSize = true;
            this.label_name_Z3.Location = new System.Drawing.Point(776, 254);
            this.label_name_Z3.Name = "label_name_Z3";
            this.label_name_Z3.Text = "Z3";
            this.label_name_Z4.AutoSize = true;
            this.label_name_Z4.Location = new System.Drawing.Point(776, 276);
            this.label_name_Z4.Name = "label_name_Z4";
            this.label_name_Z4.Text = "Z4";
            this.label_name_Z5.AutoSize = true;
            this.label_name_Z5.Location = new System.Drawing.Point(776, 298);
            this.label_name_Z5.Name = "label_name_Z5";
            this.label_name_Z5.Text = "Z5";
            this.label_name_Z6.AutoSize = true;
            this.label_name_Z6.Location = new System.Drawing.Point(776, 320);
            this.label_name_Z6.Name = "label_name_Z6";
            this.label_name_Z6.Text = "Z6";
            this.label_name_Z7.AutoSize = true;
            this.label_name_Z7.Location = new System.Drawing.Point(776, 342);
            this.label_name_Z7.Name = "label_name_Z7";
            this.label_name_Z7.Text = "Z7";
            this.label_name_Z8.Location = new System.Drawing.Point(776, 364);
            this.label_name_Z8.Name = "label_name_Z8";
            this.label_name_Z8.Text = "Z8";
            this.label_name_Z9.AutoSize = true;
            this.label_name_Z9.Location = new System.Drawing.Point(966, 210);
            this.label_name_Z9.Name = "label_name_Z9";
            this.label_name_Z9.Text = "Z9";
            this.label_name_Z10.AutoSize = true;
            this.label_name_Z10.Location = new System.Drawing.Point(966, 232);
            this.label_name_Z10.Name = "label_name_Z10";
            this.label_name_Z10.Text = "Z10";
            this.label_name_Z11.AutoSize = true;
            this.label_name_Z11.Location = new System.Drawing.Point(966, 254);
            this.label_name_Z11.Name = "label_name_Z11";
            this.label_name_Z11.Text = "Z11";
            this.label_name_Z12.AutoSize = true;
            this.label_name_Z12.Location = new System.Drawing.Point(966, 276);
            this.label_name_Z12.Name = "label_name_Z12";
            this.label_name_Z12.Text = "Z12";
            this.label_name_Z13.AutoSize = true;
            this.label_name_Z13.Location = new System.Drawing.Point(966, 298);
            this.label_name_Z13.Name = "label_name_Z13";
            this.label_name_Z13.Text = "Z13";
            this.label_name_Z14.AutoSize = true;
            this.label_name_Z14.Location = new System.Drawing.Point(966, 320);
            this.label_name_Z14.Name = "label_name_Z14";
            this.label_name_Z14.Text = "Z14";
            this.label_name_Z15.AutoSize = true;
            this.label_name_Z15.Location = new System.Drawing.Point(966, 342);
            this.label_name_Z15.Name = "label_name_Z15";
            this.label_name_Z15.Text = "Z15";
            this.label_name_Z16.Location = new System.Drawing.Point(966, 364);
            this.label_name_Z16.Name = "label_name_Z16";
            this.label_name_Z16.Text = "Z16";
            // 
            // partitions
            // 
            this.partitions.AutoScroll = true;
            this.partitions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox1,
            this.label31,
            this.numericUpDown_211,
            this.label2,
            this.label32,
            this.numericUpDown_221,
            this.label4,
            this.label5,
            this.label6,
            this.label7,
            this.label10});
            this.partitions.Name = "partitions";
            this.partitions.Text = "Partitions";
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label29,
            this.checkBox_201_0,
            this.checkBox_201_1,
            this.checkBox_201_2,
            this.checkBox_201_3,
            this.checkBox_201_4,
            this.checkBox_201_5,
            this.checkBox_201_6,
            this.checkBox_201_7,
            this.label30,
            this.checkBox_202_0,
            this.checkBox_202_1,
            this.checkBox_202_2,
            this.checkBox_202_3,
            this.checkBox_202_4,
            this.checkBox_202_5,
            this.checkBox_202_6,
            this.checkBox_202_7});
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 90);
            this.groupBox1.Text = "Partition options";
            this.label29.Location = new System.Drawing.Point(10, 26);
            this.label29.Name = "label29";
            this.label29.Text = "Options A";
            this.checkBox_201_0.AutoSize = true;
            this.checkBox_201_0.Location = new System.Drawing.Point(140, 24);
            this.checkBox_201_0.Name = "checkBox_201_0";
            this.checkBox_201_0.Text = "Option 1";
            this.checkBox_201_1.AutoSize = true;
            this.checkBox_201_1.Location = new System.Drawing.Point(216, 24);
            this.checkBox_201_1.Name = "checkBox_201_1";
            this.checkBox_201_1.Text = "Option 2";
            this.checkBox_201_2.AutoSize = true;
            this.checkBox_201_2.Location = new System.Drawing.Point(292, 24);
            this.checkBox_201_2.Name = "checkBox_201_2";
            this.checkBox_201_2.Text = "Option 3";
            this.checkBox_201_3.AutoSize = true;
            this.checkBox_201_3.Location = new System.Drawing.Point(368, 24);
            this.checkBox_201_3.Name = "checkBox_201_3";
            this.checkBox_201_3.Text = "Option 4";
            this.checkBox_201_4.AutoSize = true;
            this.checkBox_201_4.Location = new System.Drawing.Point(444, 24);
            this.checkBox_201_4.Name = "checkBox_201_4";
            this.checkBox_201_4.Text = "Option 5";
            this.checkBox_201_5.AutoSize = true;
            this.checkBox_201_5.Location = new System.Drawing.Point(520, 24);
            this.checkBox_201_5.Name = "checkBox_201_5";
            this.checkBox_201_5.Text = "Option 6";
            this.checkBox_201_6.AutoSize = true;
            this.checkBox_201_6.Location = new System.Drawing.Point(596, 24);
            this.checkBox_201_6.Name = "checkBox_201_6";
            this.checkBox_201_6.Text = "Option 7";
            this.checkBox_201_7.AutoSize = true;
            this.checkBox_201_7.Location = new System.Drawing.Point(672, 24);
            this.checkBox_201_7.Name = "checkBox_201_7";
            this.checkBox_201_7.Text = "Option 8";
            this.label30.Location = new System.Drawing.Point(10, 56);
            this.label30.Name = "label30";
            this.label30.Text = "Options B";
            this.checkBox_202_0.AutoSize = true;
            this.checkBox_202_0.Location = new System.Drawing.Point(140, 54);
            this.checkBox_202_0.Name = "checkBox_202_0";
            this.checkBox_202_0.Text = "Option 1";
            this.checkBox_202_1.AutoSize = true;
            this.checkBox_202_1.Location = new System.Drawing.Point(216, 54);
            this.checkBox_202_1.Name = "checkBox_202_1";
            this.checkBox_202_1.Text = "Option 2";
            this.checkBox_202_2.AutoSize = true;
            this.checkBox_202_2.Location = new System.Drawing.Point(292, 54);
            this.checkBox_202_2.Name = "checkBox_202_2";
            this.checkBox_202_2.Text = "Option 3";
            this.checkBox_202_3.AutoSize = true;
            this.checkBox_202_3.Location = new System.Drawing.Point(368, 54);
            this.checkBox_202_3.Name = "checkBox_202_3";
            this.checkBox_202_3.Text = "Option 4";
            this.checkBox_202_4.AutoSize = true;
            this.checkBox_202_4.Location = new System.Drawing.Point(444, 54);
            this.checkBox_202_4.Name = "checkBox_202_4";
            this.checkBox_202_4.Text = "Option 5";
            this.checkBox_202_5.AutoSize = true;
            this.checkBox_202_5.Location = new System.Drawing.Point(520, 54);
            this.checkBox_202_5.Name = "checkBox_202_5";
            this.checkBox_202_5.Text = "Option 6";
            this.checkBox_202_6.AutoSize = true;
            this.checkBox_202_6.Location = new System.Drawing.Point(596, 54);
            this.checkBox_202_6.Name = "checkBox_202_6";
            this.checkBox_202_6.Text = "Option 7";
            this.checkBox_202_7.AutoSize = true;
            this.checkBox_202_7.Location = new System.Drawing.Point(672, 54);
            this.checkBox_202_7.Name = "checkBox_202_7";
            this.checkBox_202_7.Text = "Option 8";
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 113);
            this.label31.Name = "label31";
            this.label31.Text = "Partition 1 entry delay";
            this.numericUpDown_211.Location = new System.Drawing.Point(190, 110);
            this.numericUpDown_211.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_211.Name = "numericUpDown_211";
            this.numericUpDown_211.Size = new System.Drawing.Size(60, 20);
            this.label2.Location = new System.Drawing.Point(256, 113);
            this.label2.Name = "label2";
            this.label2.Text = "seconds";
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 143);
            this.label32.Name = "label32";
            this.label32.Text = "Partition 2 entry delay";
            this.numericUpDown_221.Location = new System.Drawing.Point(190, 140);
            this.numericUpDown_221.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_221.Name = "numericUpDown_221";
            this.numericUpDown_221.Size = new System.Drawing.Size(60, 20);
            this.label4.Location = new System.Drawing.Point(256, 143);
            this.label4.Name = "label4";
            this.label4.Text = "seconds";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 180);
            this.label5.Name = "label5";
            this.label5.Text = "Zones of each partition, stay arm bypass: Zones tab.";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 202);
            this.label6.Name = "label6";
            this.label6.Text = "Entry delay: 0 to 255 seconds.";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 224);
            this.label7.Name = "label7";
            this.label7.Text = "Options A and B apply to both partitions.";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 246);
            this.label10.Name = "label10";
            this.label10.Text = "Changed values are highlighted.";
            // 
            // partitions64
            // 
            this.partitions64.AutoScroll = true;
            this.partitions64.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBoxPart1,
            this.groupBoxPart2,
            this.groupBoxPart3,
            this.groupBoxPart4,
            this.groupBoxPartAll});
            this.partitions64.Name = "partitions64";
            this.partitions64.Text = "Partitions";
            this.groupBoxPart1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label203,
            this.textBox_1231,
            this.label208,
            this.numericUpDown_1211,
            this.label209,
            this.numericUpDown_1221,
            this.label16,
            this.numericUpDown_1281,
            this.label20,
            this.checkBox_1241_0,
            this.checkBox_1241_1,
            this.checkBox_1241_2,
            this.checkBox_1241_3,
            this.checkBox_1241_4,
            this.checkBox_1241_5,
            this.checkBox_1241_6,
            this.checkBox_1241_7,
            this.label_1201,
            this.panelBitmask64_1201});
            this.groupBoxPart1.Location = new System.Drawing.Point(6, 6);
            this.groupBoxPart1.Name = "groupBoxPart1";
            this.groupBoxPart1.Size = new System.Drawing.Size(578, 236);
            this.groupBoxPart1.Text = "Partition 1";
            this.label203.AutoSize = true;
            this.label203.Location = new System.Drawing.Point(10, 23);
            this.label203.Name = "label203";
            this.label203.Text = "Name";
            this.textBox_1231.Location = new System.Drawing.Point(100, 20);
            this.textBox_1231.Name = "textBox_1231";
            this.textBox_1231.Size = new System.Drawing.Size(200, 20);
            this.label208.AutoSize = true;
            this.label208.Location = new System.Drawing.Point(10, 51);
            this.label208.Name = "label208";
            this.label208.Text = "Entry delay";
            this.numericUpDown_1211.Location = new System.Drawing.Point(100, 48);
            this.numericUpDown_1211.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1211.Name = "numericUpDown_1211";
            this.numericUpDown_1211.Size = new System.Drawing.Size(60, 20);
            this.label209.AutoSize = true;
            this.label209.Location = new System.Drawing.Point(180, 51);
            this.label209.Name = "label209";
            this.label209.Text = "Exit delay";
            this.numericUpDown_1221.Location = new System.Drawing.Point(270, 48);
            this.numericUpDown_1221.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1221.Name = "numericUpDown_1221";
            this.numericUpDown_1221.Size = new System.Drawing.Size(60, 20);
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(350, 51);
            this.label16.Name = "label16";
            this.label16.Text = "Bell time";
            this.numericUpDown_1281.Location = new System.Drawing.Point(430, 48);
            this.numericUpDown_1281.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1281.Name = "numericUpDown_1281";
            this.numericUpDown_1281.Size = new System.Drawing.Size(60, 20);
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(496, 51);
            this.label20.Name = "label20";
            this.label20.Text = "min";
            this.checkBox_1241_0.Location = new System.Drawing.Point(10, 76);
            this.checkBox_1241_0.Name = "checkBox_1241_0";
            this.checkBox_1241_0.Text = "Option 1";
            this.checkBox_1241_1.Location = new System.Drawing.Point(150, 76);
            this.checkBox_1241_1.Name = "checkBox_1241_1";
            this.checkBox_1241_1.Text = "Option 2";
            this.checkBox_1241_2.Location = new System.Drawing.Point(290, 76);
            this.checkBox_1241_2.Name = "checkBox_1241_2";
            this.checkBox_1241_2.Text = "Option 3";
            this.checkBox_1241_3.Location = new System.Drawing.Point(430, 76);
            this.checkBox_1241_3.Name = "checkBox_1241_3";
            this.checkBox_1241_3.Text = "Option 4";
            this.checkBox_1241_4.Location = new System.Drawing.Point(10, 100);
            this.checkBox_1241_4.Name = "checkBox_1241_4";
            this.checkBox_1241_4.Text = "Option 5";
            this.checkBox_1241_5.Location = new System.Drawing.Point(150, 100);
            this.checkBox_1241_5.Name = "checkBox_1241_5";
            this.checkBox_1241_5.Text = "Option 6";
            this.checkBox_1241_6.Location = new System.Drawing.Point(290, 100);
            this.checkBox_1241_6.Name = "checkBox_1241_6";
            this.checkBox_1241_6.Text = "Option 7";
            this.checkBox_1241_7.Location = new System.Drawing.Point(430, 100);
            this.checkBox_1241_7.Name = "checkBox_1241_7";
            this.checkBox_1241_7.Text = "Option 8";
            this.label_1201.AutoSize = true;
            this.label_1201.Location = new System.Drawing.Point(10, 128);
            this.label_1201.Name = "label_1201";
            this.label_1201.Text = "Zones of partition 1";
            this.panelBitmask64_1201.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.bitmask64_1201});
            this.panelBitmask64_1201.Location = new System.Drawing.Point(8, 146);
            this.panelBitmask64_1201.Name = "panelBitmask64_1201";
            this.panelBitmask64_1201.Size = new System.Drawing.Size(562, 82);
            this.bitmask64_1201.BitCount = 64;
            this.bitmask64_1201.BitNotSetColor = System.Drawing.Color.White;
            this.bitmask64_1201.BitStartValue = 1;
            this.bitmask64_1201.Location = new System.Drawing.Point(3, 3);
            this.bitmask64_1201.Name = "bitmask64_1201";
            this.bitmask64_1201.Size = new System.Drawing.Size(556, 76);
            this.groupBoxPart2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label204,
            this.textBox_1232,
            this.label214,
            this.numericUpDown_1212,
            this.label215,
            this.numericUpDown_1222,
            this.label17,
            this.numericUpDown_1282,
            this.label21,
            this.checkBox_1242_0,
            this.checkBox_1242_1,
            this.checkBox_1242_2,
            this.checkBox_1242_3,
            this.checkBox_1242_4,
            this.checkBox_1242_5,
            this.checkBox_1242_6,
            this.checkBox_1242_7,
            this.label_1202,
            this.panelBitmask64_1202});
            this.groupBoxPart2.Location = new System.Drawing.Point(590, 6);
            this.groupBoxPart2.Name = "groupBoxPart2";
            this.groupBoxPart2.Size = new System.Drawing.Size(578, 236);
            this.groupBoxPart2.Text = "Partition 2";
            this.label204.AutoSize = true;
            this.label204.Location = new System.Drawing.Point(10, 23);
            this.label204.Name = "label204";
            this.label204.Text = "Name";
            this.textBox_1232.Location = new System.Drawing.Point(100, 20);
            this.textBox_1232.Name = "textBox_1232";
            this.textBox_1232.Size = new System.Drawing.Size(200, 20);
            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point(10, 51);
            this.label214.Name = "label214";
            this.label214.Text = "Entry delay";
            this.numericUpDown_1212.Location = new System.Drawing.Point(100, 48);
            this.numericUpDown_1212.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1212.Name = "numericUpDown_1212";
            this.numericUpDown_1212.Size = new System.Drawing.Size(60, 20);
            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point(180, 51);
            this.label215.Name = "label215";
            this.label215.Text = "Exit delay";
            this.numericUpDown_1222.Location = new System.Drawing.Point(270, 48);
            this.numericUpDown_1222.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1222.Name = "numericUpDown_1222";
            this.numericUpDown_1222.Size = new System.Drawing.Size(60, 20);
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(350, 51);
            this.label17.Name = "label17";
            this.label17.Text = "Bell time";
            this.numericUpDown_1282.Location = new System.Drawing.Point(430, 48);
            this.numericUpDown_1282.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1282.Name = "numericUpDown_1282";
            this.numericUpDown_1282.Size = new System.Drawing.Size(60, 20);
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(496, 51);
            this.label21.Name = "label21";
            this.label21.Text = "min";
            this.checkBox_1242_0.Location = new System.Drawing.Point(10, 76);
            this.checkBox_1242_0.Name = "checkBox_1242_0";
            this.checkBox_1242_0.Text = "Option 1";
            this.checkBox_1242_1.Location = new System.Drawing.Point(150, 76);
            this.checkBox_1242_1.Name = "checkBox_1242_1";
            this.checkBox_1242_1.Text = "Option 2";
            this.checkBox_1242_2.Location = new System.Drawing.Point(290, 76);
            this.checkBox_1242_2.Name = "checkBox_1242_2";
            this.checkBox_1242_2.Text = "Option 3";
            this.checkBox_1242_3.Location = new System.Drawing.Point(430, 76);
            this.checkBox_1242_3.Name = "checkBox_1242_3";
            this.checkBox_1242_3.Text = "Option 4";
            this.checkBox_1242_4.Location = new System.Drawing.Point(10, 100);
            this.checkBox_1242_4.Name = "checkBox_1242_4";
            this.checkBox_1242_4.Text = "Option 5";
            this.checkBox_1242_5.Location = new System.Drawing.Point(150, 100);
            this.checkBox_1242_5.Name = "checkBox_1242_5";
            this.checkBox_1242_5.Text = "Option 6";
            this.checkBox_1242_6.Location = new System.Drawing.Point(290, 100);
            this.checkBox_1242_6.Name = "checkBox_1242_6";
            this.checkBox_1242_6.Text = "Option 7";
            this.checkBox_1242_7.Location = new System.Drawing.Point(430, 100);
            this.checkBox_1242_7.Name = "checkBox_1242_7";
            this.checkBox_1242_7.Text = "Option 8";
            this.label_1202.AutoSize = true;
            this.label_1202.Location = new System.Drawing.Point(10, 128);
            this.label_1202.Name = "label_1202";
            this.label_1202.Text = "Zones of partition 2";
            this.panelBitmask64_1202.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.bitmask64_1202});
            this.panelBitmask64_1202.Location = new System.Drawing.Point(8, 146);
            this.panelBitmask64_1202.Name = "panelBitmask64_1202";
            this.panelBitmask64_1202.Size = new System.Drawing.Size(562, 82);
            this.bitmask64_1202.BitCount = 64;
            this.bitmask64_1202.BitNotSetColor = System.Drawing.Color.White;
            this.bitmask64_1202.BitStartValue = 1;
            this.bitmask64_1202.Location = new System.Drawing.Point(3, 3);
            this.bitmask64_1202.Name = "bitmask64_1202";
            this.bitmask64_1202.Size = new System.Drawing.Size(556, 76);
            this.groupBoxPart3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label205,
            this.textBox_1233,
            this.label218,
            this.numericUpDown_1213,
            this.label219,
            this.numericUpDown_1223,
            this.label18,
            this.numericUpDown_1283,
            this.label22,
            this.checkBox_1243_0,
            this.checkBox_1243_1,
            this.checkBox_1243_2,
            this.checkBox_1243_3,
            this.checkBox_1243_4,
            this.checkBox_1243_5,
            this.checkBox_1243_6,
            this.checkBox_1243_7,
            this.label_1203,
            this.panelBitmask64_1203});
            this.groupBoxPart3.Location = new System.Drawing.Point(6, 248);
            this.groupBoxPart3.Name = "groupBoxPart3";
            this.groupBoxPart3.Size = new System.Drawing.Size(578, 236);
            this.groupBoxPart3.Text = "Partition 3";
            this.label205.AutoSize = true;
            this.label205.Location = new System.Drawing.Point(10, 23);
            this.label205.Name = "label205";
            this.label205.Text = "Name";
            this.textBox_1233.Location = new System.Drawing.Point(100, 20);
            this.textBox_1233.Name = "textBox_1233";
            this.textBox_1233.Size = new System.Drawing.Size(200, 20);
            this.label218.AutoSize = true;
            this.label218.Location = new System.Drawing.Point(10, 51);
            this.label218.Name = "label218";
            this.label218.Text = "Entry delay";
            this.numericUpDown_1213.Location = new System.Drawing.Point(100, 48);
            this.numericUpDown_1213.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1213.Name = "numericUpDown_1213";
            this.numericUpDown_1213.Size = new System.Drawing.Size(60, 20);
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(180, 51);
            this.label219.Name = "label219";
            this.label219.Text = "Exit delay";
            this.numericUpDown_1223.Location = new System.Drawing.Point(270, 48);
            this.numericUpDown_1223.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1223.Name = "numericUpDown_1223";
            this.numericUpDown_1223.Size = new System.Drawing.Size(60, 20);
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(350, 51);
            this.label18.Name = "label18";
            this.label18.Text = "Bell time";
            this.numericUpDown_1283.Location = new System.Drawing.Point(430, 48);
            this.numericUpDown_1283.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1283.Name = "numericUpDown_1283";
            this.numericUpDown_1283.Size = new System.Drawing.Size(60, 20);
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(496, 51);
            this.label22.Name = "label22";
            this.label22.Text = "min";
            this.checkBox_1243_0.Location = new System.Drawing.Point(10, 76);
            this.checkBox_1243_0.Name = "checkBox_1243_0";
            this.checkBox_1243_0.Text = "Option 1";
            this.checkBox_1243_1.Location = new System.Drawing.Point(150, 76);
            this.checkBox_1243_1.Name = "checkBox_1243_1";
            this.checkBox_1243_1.Text = "Option 2";
            this.checkBox_1243_2.Location = new System.Drawing.Point(290, 76);
            this.checkBox_1243_2.Name = "checkBox_1243_2";
            this.checkBox_1243_2.Text = "Option 3";
            this.checkBox_1243_3.Location = new System.Drawing.Point(430, 76);
            this.checkBox_1243_3.Name = "checkBox_1243_3";
            this.checkBox_1243_3.Text = "Option 4";
            this.checkBox_1243_4.Location = new System.Drawing.Point(10, 100);
            this.checkBox_1243_4.Name = "checkBox_1243_4";
            this.checkBox_1243_4.Text = "Option 5";
            this.checkBox_1243_5.Location = new System.Drawing.Point(150, 100);
            this.checkBox_1243_5.Name = "checkBox_1243_5";
            this.checkBox_1243_5.Text = "Option 6";
            this.checkBox_1243_6.Location = new System.Drawing.Point(290, 100);
            this.checkBox_1243_6.Name = "checkBox_1243_6";
            this.checkBox_1243_6.Text = "Option 7";
            this.checkBox_1243_7.Location = new System.Drawing.Point(430, 100);
            this.checkBox_1243_7.Name = "checkBox_1243_7";
            this.checkBox_1243_7.Text = "Option 8";
            this.label_1203.AutoSize = true;
            this.label_1203.Location = new System.Drawing.Point(10, 128);
            this.label_1203.Name = "label_1203";
            this.label_1203.Text = "Zones of partition 3";
            this.panelBitmask64_1203.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.bitmask64_1203});
            this.panelBitmask64_1203.Location = new System.Drawing.Point(8, 146);
            this.panelBitmask64_1203.Name = "panelBitmask64_1203";
            this.panelBitmask64_1203.Size = new System.Drawing.Size(562, 82);
            this.bitmask64_1203.BitCount = 64;
            this.bitmask64_1203.BitNotSetColor = System.Drawing.Color.White;
            this.bitmask64_1203.BitStartValue = 1;
            this.bitmask64_1203.Location = new System.Drawing.Point(3, 3);
            this.bitmask64_1203.Name = "bitmask64_1203";
            this.bitmask64_1203.Size = new System.Drawing.Size(556, 76);
            this.groupBoxPart4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label206,
            this.textBox_1234,
            this.label222,
            this.numericUpDown_1214,
            this.label223,
            this.numericUpDown_1224,
            this.label19,
            this.numericUpDown_1284,
            this.label23,
            this.checkBox_1244_0,
            this.checkBox_1244_1,
            this.checkBox_1244_2,
            this.checkBox_1244_3,
            this.checkBox_1244_4,
            this.checkBox_1244_5,
            this.checkBox_1244_6,
            this.checkBox_1244_7,
            this.label_1204,
            this.panelBitmask64_1204});
            this.groupBoxPart4.Location = new System.Drawing.Point(590, 248);
            this.groupBoxPart4.Name = "groupBoxPart4";
            this.groupBoxPart4.Size = new System.Drawing.Size(578, 236);
            this.groupBoxPart4.Text = "Partition 4";
            this.label206.AutoSize = true;
            this.label206.Location = new System.Drawing.Point(10, 23);
            this.label206.Name = "label206";
            this.label206.Text = "Name";
            this.textBox_1234.Location = new System.Drawing.Point(100, 20);
            this.textBox_1234.Name = "textBox_1234";
            this.textBox_1234.Size = new System.Drawing.Size(200, 20);
            this.label222.AutoSize = true;
            this.label222.Location = new System.Drawing.Point(10, 51);
            this.label222.Name = "label222";
            this.label222.Text = "Entry delay";
            this.numericUpDown_1214.Location = new System.Drawing.Point(100, 48);
            this.numericUpDown_1214.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1214.Name = "numericUpDown_1214";
            this.numericUpDown_1214.Size = new System.Drawing.Size(60, 20);
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(180, 51);
            this.label223.Name = "label223";
            this.label223.Text = "Exit delay";
            this.numericUpDown_1224.Location = new System.Drawing.Point(270, 48);
            this.numericUpDown_1224.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1224.Name = "numericUpDown_1224";
            this.numericUpDown_1224.Size = new System.Drawing.Size(60, 20);
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(350, 51);
            this.label19.Name = "label19";
            this.label19.Text = "Bell time";
            this.numericUpDown_1284.Location = new System.Drawing.Point(430, 48);
            this.numericUpDown_1284.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_1284.Name = "numericUpDown_1284";
            this.numericUpDown_1284.Size = new System.Drawing.Size(60, 20);
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(496, 51);
            this.label23.Name = "label23";
            this.label23.Text = "min";
            this.checkBox_1244_0.Location = new System.Drawing.Point(10, 76);
            this.checkBox_1244_0.Name = "checkBox_1244_0";
            this.checkBox_1244_0.Text = "Option 1";
            this.checkBox_1244_1.Location = new System.Drawing.Point(150, 76);
            this.checkBox_1244_1.Name = "checkBox_1244_1";
            this.checkBox_1244_1.Text = "Option 2";
            this.checkBox_1244_2.Location = new System.Drawing.Point(290, 76);
            this.checkBox_1244_2.Name = "checkBox_1244_2";
            this.checkBox_1244_2.Text = "Option 3";
            this.checkBox_1244_3.Location = new System.Drawing.Point(430, 76);
            this.checkBox_1244_3.Name = "checkBox_1244_3";
            this.checkBox_1244_3.Text = "Option 4";
            this.checkBox_1244_4.Location = new System.Drawing.Point(10, 100);
            this.checkBox_1244_4.Name = "checkBox_1244_4";
            this.checkBox_1244_4.Text = "Option 5";
            this.checkBox_1244_5.Location = new System.Drawing.Point(150, 100);
            this.checkBox_1244_5.Name = "checkBox_1244_5";
            this.checkBox_1244_5.Text = "Option 6";
            this.checkBox_1244_6.Location = new System.Drawing.Point(290, 100);
            this.checkBox_1244_6.Name = "checkBox_1244_6";
            this.checkBox_1244_6.Text = "Option 7";
            this.checkBox_1244_7.Location = new System.Drawing.Point(430, 100);
            this.checkBox_1244_7.Name = "checkBox_1244_7";
            this.checkBox_1244_7.Text = "Option 8";
            this.label_1204.AutoSize = true;
            this.label_1204.Location = new System.Drawing.Point(10, 128);
            this.label_1204.Name = "label_1204";
            this.label_1204.Text = "Zones of partition 4";
            this.panelBitmask64_1204.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.bitmask64_1204});
            this.panelBitmask64_1204.Location = new System.Drawing.Point(8, 146);
            this.panelBitmask64_1204.Name = "panelBitmask64_1204";
            this.panelBitmask64_1204.Size = new System.Drawing.Size(562, 82);
            this.bitmask64_1204.BitCount = 64;
            this.bitmask64_1204.BitNotSetColor = System.Drawing.Color.White;
            this.bitmask64_1204.BitStartValue = 1;
            this.bitmask64_1204.Location = new System.Drawing.Point(3, 3);
            this.bitmask64_1204.Name = "bitmask64_1204";
            this.bitmask64_1204.Size = new System.Drawing.Size(556, 76);
            this.groupBoxPartAll.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label_201,
            this.panelBitmask64_201,
            this.label_1291,
            this.panelBitmask64_1291,
            this.label210,
            this.label211});
            this.groupBoxPartAll.Location = new System.Drawing.Point(6, 490);
            this.groupBoxPartAll.Name = "groupBoxPartAll";
            this.groupBoxPartAll.Size = new System.Drawing.Size(1162, 170);
            this.groupBoxPartAll.Text = "All partitions";
            this.label_201.AutoSize = true;
            this.label_201.Location = new System.Drawing.Point(10, 20);
            this.label_201.Name = "label_201";
            this.label_201.Text = "Zones bypassed for stay arm";
            this.panelBitmask64_201.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.bitmask64_201});
            this.panelBitmask64_201.Location = new System.Drawing.Point(8, 38);
            this.panelBitmask64_201.Name = "panelBitmask64_201";
            this.panelBitmask64_201.Size = new System.Drawing.Size(570, 96);
            this.bitmask64_201.BitCount = 64;
            this.bitmask64_201.BitNotSetColor = System.Drawing.Color.White;
            this.bitmask64_201.BitStartValue = 1;
            this.bitmask64_201.Location = new System.Drawing.Point(3, 3);
            this.bitmask64_201.Name = "bitmask64_201";
            this.bitmask64_201.Size = new System.Drawing.Size(564, 90);
            this.label_1291.AutoSize = true;
            this.label_1291.Location = new System.Drawing.Point(590, 20);
            this.label_1291.Name = "label_1291";
            this.label_1291.Text = "Shared zones (alarm from all partitions)";
            this.panelBitmask64_1291.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.bitmask64_1291});
            this.panelBitmask64_1291.Location = new System.Drawing.Point(586, 38);
            this.panelBitmask64_1291.Name = "panelBitmask64_1291";
            this.panelBitmask64_1291.Size = new System.Drawing.Size(570, 96);
            this.bitmask64_1291.BitCount = 64;
            this.bitmask64_1291.BitNotSetColor = System.Drawing.Color.White;
            this.bitmask64_1291.BitStartValue = 1;
            this.bitmask64_1291.Location = new System.Drawing.Point(3, 3);
            this.bitmask64_1291.Name = "bitmask64_1291";
            this.bitmask64_1291.Size = new System.Drawing.Size(564, 90);
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(10, 142);
            this.label210.Name = "label210";
            this.label210.Text = "Delays in seconds (0-255), bell time in minutes.";
            this.label211.AutoSize = true;
            this.label211.Location = new System.Drawing.Point(590, 142);
            this.label211.Name = "label211";
            this.label211.Text = "Click a zone number to switch it on or off.";
            // 
            // zones
            // 
            this.zones.AutoScroll = true;
            this.zones.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.zonesGridView});
            this.zones.Name = "zones";
            this.zones.Text = "Zones";
            this.zonesGridView.AllowUserToAddRows = false;
            this.zonesGridView.AllowUserToDeleteRows = false;
            this.zonesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zonesGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zoneID,
            this.zoneName,
            this.zoneEOL,
            this.zoneFunction,
            this.zoneAttribBit0,
            this.zoneAttribBit1,
            this.zoneAttribBit2,
            this.zoneAttribBit3,
            this.zoneAttribBit4,
            this.zoneAttribBit5,
            this.zoneAttribBit6,
            this.zoneAttribBit7,
            this.StayArm,
            this.Part1,
            this.Part2,
            this.Part3,
            this.Part4,
            this.CommonOR,
            this.zoneWirelessSensit});
            this.zonesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zonesGridView.Name = "zonesGridView";
            this.zoneID.HeaderText = "Zone";
            this.zoneID.Name = "zoneID";
            this.zoneID.ReadOnly = true;
            this.zoneID.Width = 50;
            this.zoneName.HeaderText = "Name";
            this.zoneName.MaxInputLength = maxZoneNameLength;
            this.zoneName.Name = "zoneName";
            this.zoneName.Width = 140;
            this.zoneEOL.HeaderText = "Line type";
            this.zoneEOL.Name = "zoneEOL";
            this.zoneEOL.Width = 120;
            this.zoneFunction.HeaderText = "Function";
            this.zoneFunction.Name = "zoneFunction";
            this.zoneFunction.Width = 150;
            this.zoneAttribBit0.HeaderText = "Auto bypass";
            this.zoneAttribBit0.Name = "zoneAttribBit0";
            this.zoneAttribBit0.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipZoneAttribAutobypass3;
            this.zoneAttribBit0.Width = 60;
            this.zoneAttribBit1.HeaderText = "Chime";
            this.zoneAttribBit1.Name = "zoneAttribBit1";
            this.zoneAttribBit1.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipZoneAttribChime;
            this.zoneAttribBit1.Width = 60;
            this.zoneAttribBit2.HeaderText = "Double knock";
            this.zoneAttribBit2.Name = "zoneAttribBit2";
            this.zoneAttribBit2.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipZoneAttribDoubleKnock;
            this.zoneAttribBit2.Width = 60;
            this.zoneAttribBit3.HeaderText = "Ext. bell";
            this.zoneAttribBit3.Name = "zoneAttribBit3";
            this.zoneAttribBit3.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipZoneAttribExternalBell;
            this.zoneAttribBit3.Width = 60;
            this.zoneAttribBit4.HeaderText = "Int. bell";
            this.zoneAttribBit4.Name = "zoneAttribBit4";
            this.zoneAttribBit4.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipZoneAttribInternalBell;
            this.zoneAttribBit4.Width = 60;
            this.zoneAttribBit5.HeaderText = "Not bypass.";
            this.zoneAttribBit5.Name = "zoneAttribBit5";
            this.zoneAttribBit5.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipZoneAttribNotBypassable;
            this.zoneAttribBit5.Width = 60;
            this.zoneAttribBit6.HeaderText = "Priority";
            this.zoneAttribBit6.Name = "zoneAttribBit6";
            this.zoneAttribBit6.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipZoneAttribPriority;
            this.zoneAttribBit6.Width = 60;
            this.zoneAttribBit7.HeaderText = "Reserve";
            this.zoneAttribBit7.Name = "zoneAttribBit7";
            this.zoneAttribBit7.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipZoneAttribReserve;
            this.zoneAttribBit7.Width = 60;
            this.StayArm.HeaderText = "Stay";
            this.StayArm.Name = "StayArm";
            this.StayArm.Width = 40;
            this.Part1.HeaderText = "P1";
            this.Part1.Name = "Part1";
            this.Part1.Width = 30;
            this.Part2.HeaderText = "P2";
            this.Part2.Name = "Part2";
            this.Part2.Width = 30;
            this.Part3.HeaderText = "P3";
            this.Part3.Name = "Part3";
            this.Part3.Width = 30;
            this.Part4.HeaderText = "P4";
            this.Part4.Name = "Part4";
            this.Part4.Width = 30;
            this.CommonOR.HeaderText = "Shared";
            this.CommonOR.Name = "CommonOR";
            this.CommonOR.Width = 45;
            this.zoneWirelessSensit.HeaderText = "Sensitivity";
            this.zoneWirelessSensit.Name = "zoneWirelessSensit";
            this.zoneWirelessSensit.Width = 90;
            // 
            // outputs
            // 
            this.outputs.AutoScroll = true;
            this.outputs.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.outputsGridView,
            this.outputTriggeringGroup,
            this.groupBox81,
            this.label258,
            this.textBox_820});
            this.outputs.Name = "outputs";
            this.outputs.Text = "Outputs";
            this.outputsGridView.AllowUserToAddRows = false;
            this.outputsGridView.AllowUserToDeleteRows = false;
            this.outputsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.outputsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.outputName,
            this.outputFriendlyName,
            this.outputFunction,
            this.outputCutOffTimer,
            this.outputDelay,
            this.outputAttribBit0,
            this.outputAttribBit1,
            this.outputAttribBit2,
            this.outputAttribBit3,
            this.outputAttribBit4,
            this.outputAttribBit5,
            this.outputAttribBit6,
            this.outputAttribBit7,
            this.TriggerDesc});
            this.outputsGridView.Location = new System.Drawing.Point(6, 6);
            this.outputsGridView.Name = "outputsGridView";
            this.outputsGridView.Size = new System.Drawing.Size(1162, 330);
            this.outputName.HeaderText = "Output";
            this.outputName.Name = "outputName";
            this.outputName.ReadOnly = true;
            this.outputName.Width = 50;
            this.outputFriendlyName.HeaderText = "Name";
            this.outputFriendlyName.Name = "outputFriendlyName";
            this.outputFriendlyName.Width = 130;
            this.outputFunction.HeaderText = "Function";
            this.outputFunction.Name = "outputFunction";
            this.outputFunction.Width = 170;
            this.outputCutOffTimer.HeaderText = "Cut-off";
            this.outputCutOffTimer.Name = "outputCutOffTimer";
            this.outputCutOffTimer.Width = 55;
            this.outputDelay.HeaderText = "Delay";
            this.outputDelay.Name = "outputDelay";
            this.outputDelay.Width = 50;
            this.outputAttribBit0.HeaderText = "Bell squawk";
            this.outputAttribBit0.Name = "outputAttribBit0";
            this.outputAttribBit0.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribBellSquawk;
            this.outputAttribBit0.Width = 50;
            this.outputAttribBit1.HeaderText = "Fire as intr.";
            this.outputAttribBit1.Name = "outputAttribBit1";
            this.outputAttribBit1.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribFireAsIntruder;
            this.outputAttribBit1.Width = 50;
            this.outputAttribBit2.HeaderText = "Latch";
            this.outputAttribBit2.Name = "outputAttribBit2";
            this.outputAttribBit2.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribLatch;
            this.outputAttribBit2.Width = 50;
            this.outputAttribBit3.HeaderText = "Minutes";
            this.outputAttribBit3.Name = "outputAttribBit3";
            this.outputAttribBit3.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribMinutes;
            this.outputAttribBit3.Width = 50;
            this.outputAttribBit4.HeaderText = "Pulsating";
            this.outputAttribBit4.Name = "outputAttribBit4";
            this.outputAttribBit4.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribPulsating;
            this.outputAttribBit4.Width = 50;
            this.outputAttribBit5.HeaderText = "Reverse";
            this.outputAttribBit5.Name = "outputAttribBit5";
            this.outputAttribBit5.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribReverse;
            this.outputAttribBit5.Width = 50;
            this.outputAttribBit6.HeaderText = "Warning";
            this.outputAttribBit6.Name = "outputAttribBit6";
            this.outputAttribBit6.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribWarning;
            this.outputAttribBit6.Width = 50;
            this.outputAttribBit7.HeaderText = "Bit 8";
            this.outputAttribBit7.Name = "outputAttribBit7";
            this.outputAttribBit7.Width = 50;
            this.TriggerDesc.HeaderText = "Triggered by";
            this.TriggerDesc.Name = "TriggerDesc";
            this.TriggerDesc.ReadOnly = true;
            this.TriggerDesc.Width = 200;
            this.outputTriggeringGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label229,
            this.triggerBoxOutputName,
            this.labelTriggerSource,
            this.label247,
            this.panelOutputTriggerPartitions,
            this.label253,
            this.panelOutputTriggerZones,
            this.label254,
            this.label255});
            this.outputTriggeringGroup.Location = new System.Drawing.Point(6, 342);
            this.outputTriggeringGroup.Name = "outputTriggeringGroup";
            this.outputTriggeringGroup.Size = new System.Drawing.Size(590, 300);
            this.outputTriggeringGroup.Text = "Output triggering";
            this.label229.AutoSize = true;
            this.label229.Location = new System.Drawing.Point(10, 22);
            this.label229.Name = "label229";
            this.label229.Text = "Output:";
            this.triggerBoxOutputName.Location = new System.Drawing.Point(70, 22);
            this.triggerBoxOutputName.Name = "triggerBoxOutputName";
            this.triggerBoxOutputName.Size = new System.Drawing.Size(150, 17);
            this.triggerBoxOutputName.Text = "OUT1";
            this.labelTriggerSource.AutoSize = true;
            this.labelTriggerSource.Location = new System.Drawing.Point(10, 48);
            this.labelTriggerSource.Name = "labelTriggerSource";
            this.labelTriggerSource.Text = global::PRiMAtool.Properties.Resources.OutputTriggeringSourceZones;
            this.label247.AutoSize = true;
            this.label247.Location = new System.Drawing.Point(10, 72);
            this.label247.Name = "label247";
            this.label247.Text = global::PRiMAtool.Properties.Resources.PartSelectorNamePartitions;
            this.panelOutputTriggerPartitions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.outputTriggerPartitions});
            this.panelOutputTriggerPartitions.Location = new System.Drawing.Point(8, 90);
            this.panelOutputTriggerPartitions.Name = "panelOutputTriggerPartitions";
            this.panelOutputTriggerPartitions.Size = new System.Drawing.Size(574, 40);
            this.outputTriggerPartitions.BitCount = 4;
            this.outputTriggerPartitions.BitNotSetColor = System.Drawing.Color.White;
            this.outputTriggerPartitions.BitStartValue = 1;
            this.outputTriggerPartitions.Location = new System.Drawing.Point(3, 3);
            this.outputTriggerPartitions.Name = "outputTriggerPartitions";
            this.outputTriggerPartitions.Size = new System.Drawing.Size(568, 34);
            this.label253.AutoSize = true;
            this.label253.Location = new System.Drawing.Point(10, 140);
            this.label253.Name = "label253";
            this.label253.Text = global::PRiMAtool.Properties.Resources.PartSelectorNameInputs;
            this.panelOutputTriggerZones.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.outputTriggerZones});
            this.panelOutputTriggerZones.Location = new System.Drawing.Point(8, 158);
            this.panelOutputTriggerZones.Name = "panelOutputTriggerZones";
            this.panelOutputTriggerZones.Size = new System.Drawing.Size(574, 100);
            this.outputTriggerZones.BitCount = 64;
            this.outputTriggerZones.BitNotSetColor = System.Drawing.Color.White;
            this.outputTriggerZones.BitStartValue = 1;
            this.outputTriggerZones.Location = new System.Drawing.Point(3, 3);
            this.outputTriggerZones.Name = "outputTriggerZones";
            this.outputTriggerZones.Size = new System.Drawing.Size(568, 94);
            this.label254.AutoSize = true;
            this.label254.Location = new System.Drawing.Point(10, 270);
            this.label254.Name = "label254";
            this.label254.Text = "Click a bit to switch it on or off.";
            this.label255.AutoSize = true;
            this.label255.Location = new System.Drawing.Point(300, 270);
            this.label255.Name = "label255";
            this.label255.Text = "The row selected above is edited.";
            this.groupBox81.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label231,
            this.label232,
            this.label233,
            this.label234,
            this.label235,
            this.label236,
            this.label237,
            this.label238,
            this.label239,
            this.label240,
            this.label241,
            this.label242,
            this.label243,
            this.label244,
            this.label245,
            this.label246,
            this.label256,
            this.label257});
            this.groupBox81.Location = new System.Drawing.Point(602, 342);
            this.groupBox81.Name = "groupBox81";
            this.groupBox81.Size = new System.Drawing.Size(566, 270);
            this.groupBox81.Text = "Legend";
            this.label231.AutoSize = true;
            this.label231.Location = new System.Drawing.Point(10, 20);
            this.label231.Name = "label231";
            this.label231.Text = "Cut-off";
            this.label232.AutoSize = true;
            this.label232.Location = new System.Drawing.Point(110, 20);
            this.label232.Name = "label232";
            this.label232.Text = "Cut-off time, 0-255 (0 = none)";
            this.label233.AutoSize = true;
            this.label233.Location = new System.Drawing.Point(10, 42);
            this.label233.Name = "label233";
            this.label233.Text = "Delay";
            this.label234.AutoSize = true;
            this.label234.Location = new System.Drawing.Point(110, 42);
            this.label234.Name = "label234";
            this.label234.Text = "Delay before switching, 0-255";
            this.label235.AutoSize = true;
            this.label235.Location = new System.Drawing.Point(10, 64);
            this.label235.Name = "label235";
            this.label235.Text = "Bell squawk";
            this.label236.AutoSize = true;
            this.label236.Location = new System.Drawing.Point(110, 64);
            this.label236.Name = "label236";
            this.label236.Text = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribBellSquawk;
            this.label237.AutoSize = true;
            this.label237.Location = new System.Drawing.Point(10, 86);
            this.label237.Name = "label237";
            this.label237.Text = "Fire as intr.";
            this.label238.AutoSize = true;
            this.label238.Location = new System.Drawing.Point(110, 86);
            this.label238.Name = "label238";
            this.label238.Text = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribFireAsIntruder;
            this.label239.AutoSize = true;
            this.label239.Location = new System.Drawing.Point(10, 108);
            this.label239.Name = "label239";
            this.label239.Text = "Latch";
            this.label240.AutoSize = true;
            this.label240.Location = new System.Drawing.Point(110, 108);
            this.label240.Name = "label240";
            this.label240.Text = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribLatch;
            this.label241.AutoSize = true;
            this.label241.Location = new System.Drawing.Point(10, 130);
            this.label241.Name = "label241";
            this.label241.Text = "Minutes";
            this.label242.AutoSize = true;
            this.label242.Location = new System.Drawing.Point(110, 130);
            this.label242.Name = "label242";
            this.label242.Text = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribMinutes;
            this.label243.AutoSize = true;
            this.label243.Location = new System.Drawing.Point(10, 152);
            this.label243.Name = "label243";
            this.label243.Text = "Pulsating";
            this.label244.AutoSize = true;
            this.label244.Location = new System.Drawing.Point(110, 152);
            this.label244.Name = "label244";
            this.label244.Text = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribPulsating;
            this.label245.AutoSize = true;
            this.label245.Location = new System.Drawing.Point(10, 174);
            this.label245.Name = "label245";
            this.label245.Text = "Reverse";
            this.label246.AutoSize = true;
            this.label246.Location = new System.Drawing.Point(110, 174);
            this.label246.Name = "label246";
            this.label246.Text = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribReverse;
            this.label256.Location = new System.Drawing.Point(10, 196);
            this.label256.Name = "label256";
            this.label256.Text = "Warning";
            this.label257.AutoSize = true;
            this.label257.Location = new System.Drawing.Point(110, 196);
            this.label257.Name = "label257";
            this.label257.Text = global::PRiMAtool.Properties.Resources.ToolTipOutputAttribWarning;
            this.label258.AutoSize = true;
            this.label258.Location = new System.Drawing.Point(606, 623);
            this.label258.Name = "label258";
            this.label258.Text = "Outputs menu title";
            this.textBox_820.Location = new System.Drawing.Point(740, 620);
            this.textBox_820.Name = "textBox_820";
            this.textBox_820.Size = new System.Drawing.Size(200, 20);
            // 
            // reporting
            // 
            this.reporting.AutoScroll = true;
            this.reporting.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label_702,
            this.comboBox_791,
            this.groupBox24,
            this.groupBox25,
            this.groupBox26});
            this.reporting.Name = "reporting";
            this.reporting.Text = "Reporting";
            this.label_702.Location = new System.Drawing.Point(10, 12);
            this.label_702.Name = "label_702";
            this.label_702.Text = "Channel mode";
            this.comboBox_791.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_791.Location = new System.Drawing.Point(150, 9);
            this.comboBox_791.Name = "comboBox_791";
            this.comboBox_791.Size = new System.Drawing.Size(250, 21);
            this.comboBox_791.SelectedIndexChanged += new System.EventHandler(this.comboBox_702_SelectedIndexChanged);
            this.groupBox24.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label66,
            this.checkBox_721_0,
            this.checkBox_721_1,
            this.checkBox_721_2,
            this.checkBox_721_3,
            this.checkBox_721_4,
            this.checkBox_721_5,
            this.checkBox_721_6,
            this.checkBox_721_7,
            this.label60,
            this.panelReportingPartsPrimary,
            this.groupBox50,
            this.label178});
            this.groupBox24.Location = new System.Drawing.Point(6, 38);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(578, 550);
            this.groupBox24.Text = "Channel 1";
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(10, 22);
            this.label66.Name = "label66";
            this.label66.Text = "Event groups reported:";
            this.checkBox_721_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_721_0.Location = new System.Drawing.Point(10, 42);
            this.checkBox_721_0.Name = "checkBox_721_0";
            this.checkBox_721_0.Text = "Group A";
            this.checkBox_721_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_721_1.Location = new System.Drawing.Point(150, 42);
            this.checkBox_721_1.Name = "checkBox_721_1";
            this.checkBox_721_1.Text = "Group B";
            this.checkBox_721_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_721_2.Location = new System.Drawing.Point(290, 42);
            this.checkBox_721_2.Name = "checkBox_721_2";
            this.checkBox_721_2.Text = "Group C";
            this.checkBox_721_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_721_3.Location = new System.Drawing.Point(430, 42);
            this.checkBox_721_3.Name = "checkBox_721_3";
            this.checkBox_721_3.Text = "Group D";
            this.checkBox_721_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_721_4.Location = new System.Drawing.Point(10, 66);
            this.checkBox_721_4.Name = "checkBox_721_4";
            this.checkBox_721_4.Text = "Group E";
            this.checkBox_721_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_721_5.Location = new System.Drawing.Point(150, 66);
            this.checkBox_721_5.Name = "checkBox_721_5";
            this.checkBox_721_5.Text = "Group F";
            this.checkBox_721_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_721_6.Location = new System.Drawing.Point(290, 66);
            this.checkBox_721_6.Name = "checkBox_721_6";
            this.checkBox_721_6.Text = "Group G";
            this.checkBox_721_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_721_7.Location = new System.Drawing.Point(430, 66);
            this.checkBox_721_7.Name = "checkBox_721_7";
            this.checkBox_721_7.Text = "Group H";
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(10, 90);
            this.label60.Name = "label60";
            this.label60.Text = "Event groups per partition:";
            this.panelReportingPartsPrimary.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label171,
            this.label172,
            this.label173,
            this.label174,
            this.checkBox_722_0,
            this.checkBox_722_1,
            this.checkBox_722_2,
            this.checkBox_722_3,
            this.checkBox_722_4,
            this.checkBox_722_5,
            this.checkBox_722_6,
            this.checkBox_722_7,
            this.checkBox_723_0,
            this.checkBox_723_1,
            this.checkBox_723_2,
            this.checkBox_723_3,
            this.checkBox_723_4,
            this.checkBox_723_5,
            this.checkBox_723_6,
            this.checkBox_723_7,
            this.checkBox_724_0,
            this.checkBox_724_1,
            this.checkBox_724_2,
            this.checkBox_724_3,
            this.checkBox_724_4,
            this.checkBox_724_5,
            this.checkBox_724_6,
            this.checkBox_724_7,
            this.checkBox_725_0,
            this.checkBox_725_1,
            this.checkBox_725_2,
            this.checkBox_725_3,
            this.checkBox_725_4,
            this.checkBox_725_5,
            this.checkBox_725_6,
            this.checkBox_725_7});
            this.panelReportingPartsPrimary.Location = new System.Drawing.Point(8, 108);
            this.panelReportingPartsPrimary.Name = "panelReportingPartsPrimary";
            this.panelReportingPartsPrimary.Size = new System.Drawing.Size(562, 120);
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(2, 6);
            this.label171.Name = "label171";
            this.label171.Text = "Partition 1";
            this.label172.AutoSize = true;
            this.label172.Location = new System.Drawing.Point(2, 34);
            this.label172.Name = "label172";
            this.label172.Text = "Partition 2";
            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(2, 62);
            this.label173.Name = "label173";
            this.label173.Text = "Partition 3";
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(2, 90);
            this.label174.Name = "label174";
            this.label174.Text = "Partition 4";
            this.checkBox_722_0.AutoSize = true;
            this.checkBox_722_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_722_0.Location = new System.Drawing.Point(90, 4);
            this.checkBox_722_0.Name = "checkBox_722_0";
            this.checkBox_722_0.Text = "A";
            this.checkBox_722_1.AutoSize = true;
            this.checkBox_722_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_722_1.Location = new System.Drawing.Point(149, 4);
            this.checkBox_722_1.Name = "checkBox_722_1";
            this.checkBox_722_1.Text = "B";
            this.checkBox_722_2.AutoSize = true;
            this.checkBox_722_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_722_2.Location = new System.Drawing.Point(208, 4);
            this.checkBox_722_2.Name = "checkBox_722_2";
            this.checkBox_722_2.Text = "C";
            this.checkBox_722_3.AutoSize = true;
            this.checkBox_722_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_722_3.Location = new System.Drawing.Point(267, 4);
            this.checkBox_722_3.Name = "checkBox_722_3";
            this.checkBox_722_3.Text = "D";
            this.checkBox_722_4.AutoSize = true;
            this.checkBox_722_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_722_4.Location = new System.Drawing.Point(326, 4);
            this.checkBox_722_4.Name = "checkBox_722_4";
            this.checkBox_722_4.Text = "E";
            this.checkBox_722_5.AutoSize = true;
            this.checkBox_722_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_722_5.Location = new System.Drawing.Point(385, 4);
            this.checkBox_722_5.Name = "checkBox_722_5";
            this.checkBox_722_5.Text = "F";
            this.checkBox_722_6.AutoSize = true;
            this.checkBox_722_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_722_6.Location = new System.Drawing.Point(444, 4);
            this.checkBox_722_6.Name = "checkBox_722_6";
            this.checkBox_722_6.Text = "G";
            this.checkBox_722_7.AutoSize = true;
            this.checkBox_722_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_722_7.Location = new System.Drawing.Point(503, 4);
            this.checkBox_722_7.Name = "checkBox_722_7";
            this.checkBox_722_7.Text = "H";
            this.checkBox_723_0.AutoSize = true;
            this.checkBox_723_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_723_0.Location = new System.Drawing.Point(90, 32);
            this.checkBox_723_0.Name = "checkBox_723_0";
            this.checkBox_723_0.Text = "A";
            this.checkBox_723_1.AutoSize = true;
            this.checkBox_723_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_723_1.Location = new System.Drawing.Point(149, 32);
            this.checkBox_723_1.Name = "checkBox_723_1";
            this.checkBox_723_1.Text = "B";
            this.checkBox_723_2.AutoSize = true;
            this.checkBox_723_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_723_2.Location = new System.Drawing.Point(208, 32);
            this.checkBox_723_2.Name = "checkBox_723_2";
            this.checkBox_723_2.Text = "C";
            this.checkBox_723_3.AutoSize = true;
            this.checkBox_723_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_723_3.Location = new System.Drawing.Point(267, 32);
            this.checkBox_723_3.Name = "checkBox_723_3";
            this.checkBox_723_3.Text = "D";
            this.checkBox_723_4.AutoSize = true;
            this.checkBox_723_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_723_4.Location = new System.Drawing.Point(326, 32);
            this.checkBox_723_4.Name = "checkBox_723_4";
            this.checkBox_723_4.Text = "E";
            this.checkBox_723_5.AutoSize = true;
            this.checkBox_723_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_723_5.Location = new System.Drawing.Point(385, 32);
            this.checkBox_723_5.Name = "checkBox_723_5";
            this.checkBox_723_5.Text = "F";
            this.checkBox_723_6.AutoSize = true;
            this.checkBox_723_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_723_6.Location = new System.Drawing.Point(444, 32);
            this.checkBox_723_6.Name = "checkBox_723_6";
            this.checkBox_723_6.Text = "G";
            this.checkBox_723_7.AutoSize = true;
            this.checkBox_723_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_723_7.Location = new System.Drawing.Point(503, 32);
            this.checkBox_723_7.Name = "checkBox_723_7";
            this.checkBox_723_7.Text = "H";
            this.checkBox_724_0.AutoSize = true;
            this.checkBox_724_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_724_0.Location = new System.Drawing.Point(90, 60);
            this.checkBox_724_0.Name = "checkBox_724_0";
            this.checkBox_724_0.Text = "A";
            this.checkBox_724_1.AutoSize = true;
            this.checkBox_724_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_724_1.Location = new System.Drawing.Point(149, 60);
            this.checkBox_724_1.Name = "checkBox_724_1";
            this.checkBox_724_1.Text = "B";
            this.checkBox_724_2.AutoSize = true;
            this.checkBox_724_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_724_2.Location = new System.Drawing.Point(208, 60);
            this.checkBox_724_2.Name = "checkBox_724_2";
            this.checkBox_724_2.Text = "C";
            this.checkBox_724_3.AutoSize = true;
            this.checkBox_724_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_724_3.Location = new System.Drawing.Point(267, 60);
            this.checkBox_724_3.Name = "checkBox_724_3";
            this.checkBox_724_3.Text = "D";
            this.checkBox_724_4.AutoSize = true;
            this.checkBox_724_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_724_4.Location = new System.Drawing.Point(326, 60);
            this.checkBox_724_4.Name = "checkBox_724_4";
            this.checkBox_724_4.Text = "E";
            this.checkBox_724_5.AutoSize = true;
            this.checkBox_724_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_724_5.Location = new System.Drawing.Point(385, 60);
            this.checkBox_724_5.Name = "checkBox_724_5";
            this.checkBox_724_5.Text = "F";
            this.checkBox_724_6.AutoSize = true;
            this.checkBox_724_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_724_6.Location = new System.Drawing.Point(444, 60);
            this.checkBox_724_6.Name = "checkBox_724_6";
            this.checkBox_724_6.Text = "G";
            this.checkBox_724_7.AutoSize = true;
            this.checkBox_724_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_724_7.Location = new System.Drawing.Point(503, 60);
            this.checkBox_724_7.Name = "checkBox_724_7";
            this.checkBox_724_7.Text = "H";
            this.checkBox_725_0.AutoSize = true;
            this.checkBox_725_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_725_0.Location = new System.Drawing.Point(90, 88);
            this.checkBox_725_0.Name = "checkBox_725_0";
            this.checkBox_725_0.Text = "A";
            this.checkBox_725_1.AutoSize = true;
            this.checkBox_725_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_725_1.Location = new System.Drawing.Point(149, 88);
            this.checkBox_725_1.Name = "checkBox_725_1";
            this.checkBox_725_1.Text = "B";
            this.checkBox_725_2.AutoSize = true;
            this.checkBox_725_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_725_2.Location = new System.Drawing.Point(208, 88);
            this.checkBox_725_2.Name = "checkBox_725_2";
            this.checkBox_725_2.Text = "C";
            this.checkBox_725_3.AutoSize = true;
            this.checkBox_725_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_725_3.Location = new System.Drawing.Point(267, 88);
            this.checkBox_725_3.Name = "checkBox_725_3";
            this.checkBox_725_3.Text = "D";
            this.checkBox_725_4.AutoSize = true;
            this.checkBox_725_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_725_4.Location = new System.Drawing.Point(326, 88);
            this.checkBox_725_4.Name = "checkBox_725_4";
            this.checkBox_725_4.Text = "E";
            this.checkBox_725_5.AutoSize = true;
            this.checkBox_725_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_725_5.Location = new System.Drawing.Point(385, 88);
            this.checkBox_725_5.Name = "checkBox_725_5";
            this.checkBox_725_5.Text = "F";
            this.checkBox_725_6.AutoSize = true;
            this.checkBox_725_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_725_6.Location = new System.Drawing.Point(444, 88);
            this.checkBox_725_6.Name = "checkBox_725_6";
            this.checkBox_725_6.Text = "G";
            this.checkBox_725_7.AutoSize = true;
            this.checkBox_725_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_725_7.Location = new System.Drawing.Point(503, 88);
            this.checkBox_725_7.Name = "checkBox_725_7";
            this.checkBox_725_7.Text = "H";
            this.groupBox50.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label117,
            this.textBox_711,
            this.label175,
            this.comboBox_712,
            this.label_713,
            this.textBox_713,
            this.label_716,
            this.textBox_716,
            this.label_717,
            this.textBox_717,
            this.label_718,
            this.textBox_718,
            this.label_719,
            this.textBox_719,
            this.labelBrirebexId1,
            this.textBoxBrirebexId1,
            this.buttonCustomSmsConfig,
            this.label176,
            this.label177});
            this.groupBox50.Location = new System.Drawing.Point(8, 234);
            this.groupBox50.Name = "groupBox50";
            this.groupBox50.Size = new System.Drawing.Size(562, 308);
            this.groupBox50.Text = "Receiver";
            this.label117.Location = new System.Drawing.Point(10, 23);
            this.label117.Name = "label117";
            this.label117.Text = "Account ID";
            this.textBox_711.Location = new System.Drawing.Point(150, 20);
            this.textBox_711.MaxLength = maxARCidentifierLength;
            this.textBox_711.Name = "textBox_711";
            this.textBox_711.Size = new System.Drawing.Size(100, 20);
            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(270, 23);
            this.label175.Name = "label175";
            this.label175.Text = "Protocol";
            this.comboBox_712.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_712.Location = new System.Drawing.Point(335, 20);
            this.comboBox_712.Name = "comboBox_712";
            this.comboBox_712.Size = new System.Drawing.Size(215, 21);
            this.comboBox_712.SelectedIndexChanged += new System.EventHandler(this.comboBox_711_SelectedIndexChanged);
            this.label_713.AutoSize = true;
            this.label_713.Location = new System.Drawing.Point(10, 53);
            this.label_713.Name = "label_713";
            this.label_713.Text = "Telephone number";
            this.textBox_713.Location = new System.Drawing.Point(150, 50);
            this.textBox_713.MaxLength = maxPhoneNumberLength;
            this.textBox_713.Name = "textBox_713";
            this.textBox_713.Size = new System.Drawing.Size(200, 20);
            this.label_716.Location = new System.Drawing.Point(10, 83);
            this.label_716.Name = "label_716";
            this.label_716.Text = "Receiver ID";
            this.textBox_716.Location = new System.Drawing.Point(150, 80);
            this.textBox_716.Name = "textBox_716";
            this.textBox_716.Size = new System.Drawing.Size(200, 20);
            this.label_717.Location = new System.Drawing.Point(10, 113);
            this.label_717.Name = "label_717";
            this.label_717.Text = "Encryption key";
            this.textBox_717.Location = new System.Drawing.Point(150, 110);
            this.textBox_717.Name = "textBox_717";
            this.textBox_717.Size = new System.Drawing.Size(380, 20);
            this.label_718.Location = new System.Drawing.Point(10, 143);
            this.label_718.Name = "label_718";
            this.label_718.Text = "IP address";
            this.textBox_718.Location = new System.Drawing.Point(150, 140);
            this.textBox_718.MaxLength = maxIpAddressLength;
            this.textBox_718.Name = "textBox_718";
            this.textBox_718.Size = new System.Drawing.Size(380, 20);
            this.label_719.Location = new System.Drawing.Point(10, 173);
            this.label_719.Name = "label_719";
            this.label_719.Text = "IP port";
            this.textBox_719.Location = new System.Drawing.Point(150, 170);
            this.textBox_719.MaxLength = maxIpPortLength;
            this.textBox_719.Name = "textBox_719";
            this.textBox_719.Size = new System.Drawing.Size(100, 20);
            this.labelBrirebexId1.Location = new System.Drawing.Point(10, 203);
            this.labelBrirebexId1.Name = "labelBrirebexId1";
            this.labelBrirebexId1.Text = "Panel ID";
            this.textBoxBrirebexId1.Location = new System.Drawing.Point(150, 200);
            this.textBoxBrirebexId1.Name = "textBoxBrirebexId1";
            this.textBoxBrirebexId1.ReadOnly = true;
            this.textBoxBrirebexId1.Size = new System.Drawing.Size(200, 20);
            this.buttonCustomSmsConfig.Location = new System.Drawing.Point(150, 230);
            this.buttonCustomSmsConfig.Name = "buttonCustomSmsConfig";
            this.buttonCustomSmsConfig.Size = new System.Drawing.Size(200, 23);
            this.buttonCustomSmsConfig.Text = "Custom SMS texts...";
            this.buttonCustomSmsConfig.Click += new System.EventHandler(this.buttonCustomSmsConfig_Click);
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(10, 262);
            this.label176.Name = "label176";
            this.label176.Text = "Account ID: up to 6 hex digits.";
            this.label177.AutoSize = true;
            this.label177.Location = new System.Drawing.Point(10, 284);
            this.label177.Name = "label177";
            this.label177.Text = "IP port: up to 5 digits.";
            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(180, 22);
            this.label178.Name = "label178";
            this.label178.Text = "Right-click a box to select or deselect all.";
            this.groupBox25.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label155,
            this.checkBox_741_0,
            this.checkBox_741_1,
            this.checkBox_741_2,
            this.checkBox_741_3,
            this.checkBox_741_4,
            this.checkBox_741_5,
            this.checkBox_741_6,
            this.checkBox_741_7,
            this.label179,
            this.panelReportingPartsSecondary,
            this.label46,
            this.textBox_731,
            this.label154,
            this.comboBox_732,
            this.label_733,
            this.textBox_733,
            this.label_736,
            this.textBox_736,
            this.label_737,
            this.textBox_737,
            this.label_738,
            this.textBox_738,
            this.label_739,
            this.textBox_739,
            this.labelBrirebexId2,
            this.textBoxBrirebexId2,
            this.buttonCustomSmsConfig2,
            this.label194,
            this.label195,
            this.label196});
            this.groupBox25.Location = new System.Drawing.Point(590, 38);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(578, 550);
            this.groupBox25.Text = "Channel 2";
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(10, 22);
            this.label155.Name = "label155";
            this.label155.Text = "Event groups reported:";
            this.checkBox_741_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_741_0.Location = new System.Drawing.Point(10, 42);
            this.checkBox_741_0.Name = "checkBox_741_0";
            this.checkBox_741_0.Text = "Group A";
            this.checkBox_741_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_741_1.Location = new System.Drawing.Point(150, 42);
            this.checkBox_741_1.Name = "checkBox_741_1";
            this.checkBox_741_1.Text = "Group B";
            this.checkBox_741_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_741_2.Location = new System.Drawing.Point(290, 42);
            this.checkBox_741_2.Name = "checkBox_741_2";
            this.checkBox_741_2.Text = "Group C";
            this.checkBox_741_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_741_3.Location = new System.Drawing.Point(430, 42);
            this.checkBox_741_3.Name = "checkBox_741_3";
            this.checkBox_741_3.Text = "Group D";
            this.checkBox_741_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_741_4.Location = new System.Drawing.Point(10, 66);
            this.checkBox_741_4.Name = "checkBox_741_4";
            this.checkBox_741_4.Text = "Group E";
            this.checkBox_741_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_741_5.Location = new System.Drawing.Point(150, 66);
            this.checkBox_741_5.Name = "checkBox_741_5";
            this.checkBox_741_5.Text = "Group F";
            this.checkBox_741_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_741_6.Location = new System.Drawing.Point(290, 66);
            this.checkBox_741_6.Name = "checkBox_741_6";
            this.checkBox_741_6.Text = "Group G";
            this.checkBox_741_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_741_7.Location = new System.Drawing.Point(430, 66);
            this.checkBox_741_7.Name = "checkBox_741_7";
            this.checkBox_741_7.Text = "Group H";
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(10, 90);
            this.label179.Name = "label179";
            this.label179.Text = "Event groups per partition:";
            this.panelReportingPartsSecondary.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label180,
            this.label181,
            this.label182,
            this.label183,
            this.checkBox_742_0,
            this.checkBox_742_1,
            this.checkBox_742_2,
            this.checkBox_742_3,
            this.checkBox_742_4,
            this.checkBox_742_5,
            this.checkBox_742_6,
            this.checkBox_742_7,
            this.checkBox_743_0,
            this.checkBox_743_1,
            this.checkBox_743_2,
            this.checkBox_743_3,
            this.checkBox_743_4,
            this.checkBox_743_5,
            this.checkBox_743_6,
            this.checkBox_743_7,
            this.checkBox_744_0,
            this.checkBox_744_1,
            this.checkBox_744_2,
            this.checkBox_744_3,
            this.checkBox_744_4,
            this.checkBox_744_5,
            this.checkBox_744_6,
            this.checkBox_744_7,
            this.checkBox_745_0,
            this.checkBox_745_1,
            this.checkBox_745_2,
            this.checkBox_745_3,
            this.checkBox_745_4,
            this.checkBox_745_5,
            this.checkBox_745_6,
            this.checkBox_745_7});
            this.panelReportingPartsSecondary.Location = new System.Drawing.Point(8, 108);
            this.panelReportingPartsSecondary.Name = "panelReportingPartsSecondary";
            this.panelReportingPartsSecondary.Size = new System.Drawing.Size(562, 120);
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(2, 6);
            this.label180.Name = "label180";
            this.label180.Text = "Partition 1";
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(2, 34);
            this.label181.Name = "label181";
            this.label181.Text = "Partition 2";
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(2, 62);
            this.label182.Name = "label182";
            this.label182.Text = "Partition 3";
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(2, 90);
            this.label183.Name = "label183";
            this.label183.Text = "Partition 4";
            this.checkBox_742_0.AutoSize = true;
            this.checkBox_742_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_742_0.Location = new System.Drawing.Point(90, 4);
            this.checkBox_742_0.Name = "checkBox_742_0";
            this.checkBox_742_0.Text = "A";
            this.checkBox_742_1.AutoSize = true;
            this.checkBox_742_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_742_1.Location = new System.Drawing.Point(149, 4);
            this.checkBox_742_1.Name = "checkBox_742_1";
            this.checkBox_742_1.Text = "B";
            this.checkBox_742_2.AutoSize = true;
            this.checkBox_742_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_742_2.Location = new System.Drawing.Point(208, 4);
            this.checkBox_742_2.Name = "checkBox_742_2";
            this.checkBox_742_2.Text = "C";
            this.checkBox_742_3.AutoSize = true;
            this.checkBox_742_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_742_3.Location = new System.Drawing.Point(267, 4);
            this.checkBox_742_3.Name = "checkBox_742_3";
            this.checkBox_742_3.Text = "D";
            this.checkBox_742_4.AutoSize = true;
            this.checkBox_742_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_742_4.Location = new System.Drawing.Point(326, 4);
            this.checkBox_742_4.Name = "checkBox_742_4";
            this.checkBox_742_4.Text = "E";
            this.checkBox_742_5.AutoSize = true;
            this.checkBox_742_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_742_5.Location = new System.Drawing.Point(385, 4);
            this.checkBox_742_5.Name = "checkBox_742_5";
            this.checkBox_742_5.Text = "F";
            this.checkBox_742_6.AutoSize = true;
            this.checkBox_742_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_742_6.Location = new System.Drawing.Point(444, 4);
            this.checkBox_742_6.Name = "checkBox_742_6";
            this.checkBox_742_6.Text = "G";
            this.checkBox_742_7.AutoSize = true;
            this.checkBox_742_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_742_7.Location = new System.Drawing.Point(503, 4);
            this.checkBox_742_7.Name = "checkBox_742_7";
            this.checkBox_742_7.Text = "H";
            this.checkBox_743_0.AutoSize = true;
            this.checkBox_743_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_743_0.Location = new System.Drawing.Point(90, 32);
            this.checkBox_743_0.Name = "checkBox_743_0";
            this.checkBox_743_0.Text = "A";
            this.checkBox_743_1.AutoSize = true;
            this.checkBox_743_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_743_1.Location = new System.Drawing.Point(149, 32);
            this.checkBox_743_1.Name = "checkBox_743_1";
            this.checkBox_743_1.Text = "B";
            this.checkBox_743_2.AutoSize = true;
            this.checkBox_743_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_743_2.Location = new System.Drawing.Point(208, 32);
            this.checkBox_743_2.Name = "checkBox_743_2";
            this.checkBox_743_2.Text = "C";
            this.checkBox_743_3.AutoSize = true;
            this.checkBox_743_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_743_3.Location = new System.Drawing.Point(267, 32);
            this.checkBox_743_3.Name = "checkBox_743_3";
            this.checkBox_743_3.Text = "D";
            this.checkBox_743_4.AutoSize = true;
            this.checkBox_743_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_743_4.Location = new System.Drawing.Point(326, 32);
            this.checkBox_743_4.Name = "checkBox_743_4";
            this.checkBox_743_4.Text = "E";
            this.checkBox_743_5.AutoSize = true;
            this.checkBox_743_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_743_5.Location = new System.Drawing.Point(385, 32);
            this.checkBox_743_5.Name = "checkBox_743_5";
            this.checkBox_743_5.Text = "F";
            this.checkBox_743_6.AutoSize = true;
            this.checkBox_743_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_743_6.Location = new System.Drawing.Point(444, 32);
            this.checkBox_743_6.Name = "checkBox_743_6";
            this.checkBox_743_6.Text = "G";
            this.checkBox_743_7.AutoSize = true;
            this.checkBox_743_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_743_7.Location = new System.Drawing.Point(503, 32);
            this.checkBox_743_7.Name = "checkBox_743_7";
            this.checkBox_743_7.Text = "H";
            this.checkBox_744_0.AutoSize = true;
            this.checkBox_744_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_744_0.Location = new System.Drawing.Point(90, 60);
            this.checkBox_744_0.Name = "checkBox_744_0";
            this.checkBox_744_0.Text = "A";
            this.checkBox_744_1.AutoSize = true;
            this.checkBox_744_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_744_1.Location = new System.Drawing.Point(149, 60);
            this.checkBox_744_1.Name = "checkBox_744_1";
            this.checkBox_744_1.Text = "B";
            this.checkBox_744_2.AutoSize = true;
            this.checkBox_744_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_744_2.Location = new System.Drawing.Point(208, 60);
            this.checkBox_744_2.Name = "checkBox_744_2";
            this.checkBox_744_2.Text = "C";
            this.checkBox_744_3.AutoSize = true;
            this.checkBox_744_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_744_3.Location = new System.Drawing.Point(267, 60);
            this.checkBox_744_3.Name = "checkBox_744_3";
            this.checkBox_744_3.Text = "D";
            this.checkBox_744_4.AutoSize = true;
            this.checkBox_744_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_744_4.Location = new System.Drawing.Point(326, 60);
            this.checkBox_744_4.Name = "checkBox_744_4";
            this.checkBox_744_4.Text = "E";
            this.checkBox_744_5.AutoSize = true;
            this.checkBox_744_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_744_5.Location = new System.Drawing.Point(385, 60);
            this.checkBox_744_5.Name = "checkBox_744_5";
            this.checkBox_744_5.Text = "F";
            this.checkBox_744_6.AutoSize = true;
            this.checkBox_744_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_744_6.Location = new System.Drawing.Point(444, 60);
            this.checkBox_744_6.Name = "checkBox_744_6";
            this.checkBox_744_6.Text = "G";
            this.checkBox_744_7.AutoSize = true;
            this.checkBox_744_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_744_7.Location = new System.Drawing.Point(503, 60);
            this.checkBox_744_7.Name = "checkBox_744_7";
            this.checkBox_744_7.Text = "H";
            this.checkBox_745_0.AutoSize = true;
            this.checkBox_745_0.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_745_0.Location = new System.Drawing.Point(90, 88);
            this.checkBox_745_0.Name = "checkBox_745_0";
            this.checkBox_745_0.Text = "A";
            this.checkBox_745_1.AutoSize = true;
            this.checkBox_745_1.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_745_1.Location = new System.Drawing.Point(149, 88);
            this.checkBox_745_1.Name = "checkBox_745_1";
            this.checkBox_745_1.Text = "B";
            this.checkBox_745_2.AutoSize = true;
            this.checkBox_745_2.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_745_2.Location = new System.Drawing.Point(208, 88);
            this.checkBox_745_2.Name = "checkBox_745_2";
            this.checkBox_745_2.Text = "C";
            this.checkBox_745_3.AutoSize = true;
            this.checkBox_745_3.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_745_3.Location = new System.Drawing.Point(267, 88);
            this.checkBox_745_3.Name = "checkBox_745_3";
            this.checkBox_745_3.Text = "D";
            this.checkBox_745_4.AutoSize = true;
            this.checkBox_745_4.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_745_4.Location = new System.Drawing.Point(326, 88);
            this.checkBox_745_4.Name = "checkBox_745_4";
            this.checkBox_745_4.Text = "E";
            this.checkBox_745_5.AutoSize = true;
            this.checkBox_745_5.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_745_5.Location = new System.Drawing.Point(385, 88);
            this.checkBox_745_5.Name = "checkBox_745_5";
            this.checkBox_745_5.Text = "F";
            this.checkBox_745_6.AutoSize = true;
            this.checkBox_745_6.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_745_6.Location = new System.Drawing.Point(444, 88);
            this.checkBox_745_6.Name = "checkBox_745_6";
            this.checkBox_745_6.Text = "G";
            this.checkBox_745_7.AutoSize = true;
            this.checkBox_745_7.ContextMenuStrip = this.contextMenuSelectDeselectAll;
            this.checkBox_745_7.Location = new System.Drawing.Point(503, 88);
            this.checkBox_745_7.Name = "checkBox_745_7";
            this.checkBox_745_7.Text = "H";
            this.label46.Location = new System.Drawing.Point(18, 257);
            this.label46.Name = "label46";
            this.label46.Text = "Account ID";
            this.textBox_731.Location = new System.Drawing.Point(158, 254);
            this.textBox_731.MaxLength = maxARCidentifierLength;
            this.textBox_731.Name = "textBox_731";
            this.textBox_731.Size = new System.Drawing.Size(100, 20);
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(278, 257);
            this.label154.Name = "label154";
            this.label154.Text = "Protocol";
            this.comboBox_732.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_732.Location = new System.Drawing.Point(343, 254);
            this.comboBox_732.Name = "comboBox_732";
            this.comboBox_732.Size = new System.Drawing.Size(215, 21);
            this.comboBox_732.SelectedIndexChanged += new System.EventHandler(this.comboBox_721_SelectedIndexChanged);
            this.label_733.AutoSize = true;
            this.label_733.Location = new System.Drawing.Point(18, 287);
            this.label_733.Name = "label_733";
            this.label_733.Text = "Telephone number";
            this.textBox_733.Location = new System.Drawing.Point(158, 284);
            this.textBox_733.MaxLength = maxPhoneNumberLength;
            this.textBox_733.Name = "textBox_733";
            this.textBox_733.Size = new System.Drawing.Size(200, 20);
            this.label_736.Location = new System.Drawing.Point(18, 317);
            this.label_736.Name = "label_736";
            this.label_736.Text = "Receiver ID";
            this.textBox_736.Location = new System.Drawing.Point(158, 314);
            this.textBox_736.Name = "textBox_736";
            this.textBox_736.Size = new System.Drawing.Size(200, 20);
            this.label_737.Location = new System.Drawing.Point(18, 347);
            this.label_737.Name = "label_737";
            this.label_737.Text = "Encryption key";
            this.textBox_737.Location = new System.Drawing.Point(158, 344);
            this.textBox_737.Name = "textBox_737";
            this.textBox_737.Size = new System.Drawing.Size(380, 20);
            this.label_738.Location = new System.Drawing.Point(18, 377);
            this.label_738.Name = "label_738";
            this.label_738.Text = "IP address";
            this.textBox_738.Location = new System.Drawing.Point(158, 374);
            this.textBox_738.MaxLength = maxIpAddressLength;
            this.textBox_738.Name = "textBox_738";
            this.textBox_738.Size = new System.Drawing.Size(380, 20);
            this.label_739.Location = new System.Drawing.Point(18, 407);
            this.label_739.Name = "label_739";
            this.label_739.Text = "IP port";
            this.textBox_739.Location = new System.Drawing.Point(158, 404);
            this.textBox_739.MaxLength = maxIpPortLength;
            this.textBox_739.Name = "textBox_739";
            this.textBox_739.Size = new System.Drawing.Size(100, 20);
            this.labelBrirebexId2.Location = new System.Drawing.Point(18, 437);
            this.labelBrirebexId2.Name = "labelBrirebexId2";
            this.labelBrirebexId2.Text = "Panel ID";
            this.textBoxBrirebexId2.Location = new System.Drawing.Point(158, 434);
            this.textBoxBrirebexId2.Name = "textBoxBrirebexId2";
            this.textBoxBrirebexId2.ReadOnly = true;
            this.textBoxBrirebexId2.Size = new System.Drawing.Size(200, 20);
            this.buttonCustomSmsConfig2.Location = new System.Drawing.Point(158, 464);
            this.buttonCustomSmsConfig2.Name = "buttonCustomSmsConfig2";
            this.buttonCustomSmsConfig2.Size = new System.Drawing.Size(200, 23);
            this.buttonCustomSmsConfig2.Text = "Custom SMS texts...";
            this.buttonCustomSmsConfig2.Click += new System.EventHandler(this.buttonCustomSmsConfig2_Click);
            this.label194.AutoSize = true;
            this.label194.Location = new System.Drawing.Point(18, 496);
            this.label194.Name = "label194";
            this.label194.Text = "Account ID: up to 6 hex digits.";
            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point(18, 518);
            this.label195.Name = "label195";
            this.label195.Text = "IP port: up to 5 digits.";
            this.label196.AutoSize = true;
            this.label196.Location = new System.Drawing.Point(180, 22);
            this.label196.Name = "label196";
            this.label196.Text = "Right-click a box to select or deselect all.";
            this.groupBox26.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_792_0,
            this.checkBox_792_1,
            this.checkBox_792_2,
            this.checkBox_792_3,
            this.checkBox_792_4,
            this.checkBox_792_5,
            this.checkBox_792_6,
            this.checkBox_792_7,
            this.label61,
            this.comboBox_793,
            this.label64,
            this.numericUpDown_794,
            this.numericUpDown_795});
            this.groupBox26.Location = new System.Drawing.Point(6, 594);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(1162, 82);
            this.groupBox26.Text = "Reporting options";
            this.checkBox_792_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_792_0.Name = "checkBox_792_0";
            this.checkBox_792_0.Text = "Option 1";
            this.checkBox_792_1.Location = new System.Drawing.Point(150, 20);
            this.checkBox_792_1.Name = "checkBox_792_1";
            this.checkBox_792_1.Text = "Option 2";
            this.checkBox_792_2.Location = new System.Drawing.Point(290, 20);
            this.checkBox_792_2.Name = "checkBox_792_2";
            this.checkBox_792_2.Text = "Option 3";
            this.checkBox_792_3.Location = new System.Drawing.Point(430, 20);
            this.checkBox_792_3.Name = "checkBox_792_3";
            this.checkBox_792_3.Text = "Option 4";
            this.checkBox_792_4.Location = new System.Drawing.Point(10, 44);
            this.checkBox_792_4.Name = "checkBox_792_4";
            this.checkBox_792_4.Text = "Option 5";
            this.checkBox_792_5.Location = new System.Drawing.Point(150, 44);
            this.checkBox_792_5.Name = "checkBox_792_5";
            this.checkBox_792_5.Text = "Option 6";
            this.checkBox_792_6.Location = new System.Drawing.Point(290, 44);
            this.checkBox_792_6.Name = "checkBox_792_6";
            this.checkBox_792_6.Text = "Option 7";
            this.checkBox_792_7.Location = new System.Drawing.Point(430, 44);
            this.checkBox_792_7.Name = "checkBox_792_7";
            this.checkBox_792_7.Text = "Option 8";
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(590, 23);
            this.label61.Name = "label61";
            this.label61.Text = "Test report mode";
            this.comboBox_793.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_793.Location = new System.Drawing.Point(770, 20);
            this.comboBox_793.Name = "comboBox_793";
            this.comboBox_793.Size = new System.Drawing.Size(200, 21);
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(590, 53);
            this.label64.Name = "label64";
            this.label64.Text = "Test period (h), retries";
            this.numericUpDown_794.Location = new System.Drawing.Point(770, 50);
            this.numericUpDown_794.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_794.Name = "numericUpDown_794";
            this.numericUpDown_794.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_795.Location = new System.Drawing.Point(840, 50);
            this.numericUpDown_795.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_795.Name = "numericUpDown_795";
            this.numericUpDown_795.Size = new System.Drawing.Size(60, 20);
            // 
            // notification
            // 
            this.notification.AutoScroll = true;
            this.notification.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelSMSevents,
            this.labelAudioEvents,
            this.numbersGridView,
            this.NotificationPartSelectGroup,
            this.groupBox4,
            this.label_195,
            this.textBox_195,
            this.label1,
            this.comboBox_196,
            this.label15});
            this.notification.Name = "notification";
            this.notification.Text = "Notification";
            this.labelSMSevents.AutoSize = true;
            this.labelSMSevents.Location = new System.Drawing.Point(300, 6);
            this.labelSMSevents.Name = "labelSMSevents";
            this.labelSMSevents.Text = "SMS";
            this.labelAudioEvents.AutoSize = true;
            this.labelAudioEvents.Location = new System.Drawing.Point(600, 6);
            this.labelAudioEvents.Name = "labelAudioEvents";
            this.labelAudioEvents.Text = "Voice";
            this.numbersGridView.AllowUserToAddRows = false;
            this.numbersGridView.AllowUserToDeleteRows = false;
            this.numbersGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.numbersGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TelName,
            this.TelNumber,
            this.SMS_0,
            this.SMS_1,
            this.SMS_2,
            this.SMS_3,
            this.SMS_4,
            this.SMS_5,
            this.SMS_6,
            this.SMS_7,
            this.VOICE_0,
            this.VOICE_1,
            this.VOICE_2,
            this.VOICE_3,
            this.VOICE_4,
            this.VOICE_5,
            this.VOICE_6,
            this.VOICE_7,
            this.Parts});
            this.numbersGridView.Location = new System.Drawing.Point(0, 26);
            this.numbersGridView.Name = "numbersGridView";
            this.numbersGridView.RowHeadersVisible = false;
            this.numbersGridView.Size = new System.Drawing.Size(1172, 380);
            this.numbersGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.numbersGridView_RowPostPaint);
            this.TelName.HeaderText = "Telephone";
            this.TelName.Name = "TelName";
            this.TelName.ReadOnly = true;
            this.TelName.Width = 120;
            this.TelNumber.HeaderText = "Number";
            this.TelNumber.MaxInputLength = maxPhoneNumberLength;
            this.TelNumber.Name = "TelNumber";
            this.TelNumber.Width = 150;
            this.SMS_0.HeaderText = "A";
            this.SMS_0.Name = "SMS_0";
            this.SMS_0.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupA;
            this.SMS_0.Width = 28;
            this.SMS_1.HeaderText = "B";
            this.SMS_1.Name = "SMS_1";
            this.SMS_1.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupB;
            this.SMS_1.Width = 28;
            this.SMS_2.HeaderText = "C";
            this.SMS_2.Name = "SMS_2";
            this.SMS_2.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupC;
            this.SMS_2.Width = 28;
            this.SMS_3.HeaderText = "D";
            this.SMS_3.Name = "SMS_3";
            this.SMS_3.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupD;
            this.SMS_3.Width = 28;
            this.SMS_4.HeaderText = "E";
            this.SMS_4.Name = "SMS_4";
            this.SMS_4.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupE;
            this.SMS_4.Width = 28;
            this.SMS_5.HeaderText = "F";
            this.SMS_5.Name = "SMS_5";
            this.SMS_5.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupF;
            this.SMS_5.Width = 28;
            this.SMS_6.HeaderText = "G";
            this.SMS_6.Name = "SMS_6";
            this.SMS_6.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupG;
            this.SMS_6.Width = 28;
            this.SMS_7.HeaderText = "H";
            this.SMS_7.Name = "SMS_7";
            this.SMS_7.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupH;
            this.SMS_7.Width = 28;
            this.VOICE_0.HeaderText = "A";
            this.VOICE_0.Name = "VOICE_0";
            this.VOICE_0.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupA;
            this.VOICE_0.Width = 28;
            this.VOICE_1.HeaderText = "B";
            this.VOICE_1.Name = "VOICE_1";
            this.VOICE_1.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupB;
            this.VOICE_1.Width = 28;
            this.VOICE_2.HeaderText = "C";
            this.VOICE_2.Name = "VOICE_2";
            this.VOICE_2.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupC;
            this.VOICE_2.Width = 28;
            this.VOICE_3.HeaderText = "D";
            this.VOICE_3.Name = "VOICE_3";
            this.VOICE_3.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupD;
            this.VOICE_3.Width = 28;
            this.VOICE_4.HeaderText = "E";
            this.VOICE_4.Name = "VOICE_4";
            this.VOICE_4.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupE;
            this.VOICE_4.Width = 28;
            this.VOICE_5.HeaderText = "F";
            this.VOICE_5.Name = "VOICE_5";
            this.VOICE_5.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupF;
            this.VOICE_5.Width = 28;
            this.VOICE_6.HeaderText = "G";
            this.VOICE_6.Name = "VOICE_6";
            this.VOICE_6.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupG;
            this.VOICE_6.Width = 28;
            this.VOICE_7.HeaderText = "H";
            this.VOICE_7.Name = "VOICE_7";
            this.VOICE_7.ToolTipText = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupH;
            this.VOICE_7.Width = 28;
            this.Parts.HeaderText = "Partitions";
            this.Parts.Name = "Parts";
            this.Parts.ReadOnly = true;
            this.Parts.Width = 120;
            this.NotificationPartSelectGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label24,
            this.selectionTelephoneName,
            this.labelPartsForNumber,
            this.panelTelPartitions});
            this.NotificationPartSelectGroup.Location = new System.Drawing.Point(6, 412);
            this.NotificationPartSelectGroup.Name = "NotificationPartSelectGroup";
            this.NotificationPartSelectGroup.Size = new System.Drawing.Size(400, 130);
            this.NotificationPartSelectGroup.Text = "Partitions for this number";
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 22);
            this.label24.Name = "label24";
            this.label24.Text = "Telephone:";
            this.selectionTelephoneName.Location = new System.Drawing.Point(90, 22);
            this.selectionTelephoneName.Name = "selectionTelephoneName";
            this.selectionTelephoneName.Size = new System.Drawing.Size(200, 17);
            this.labelPartsForNumber.AutoSize = true;
            this.labelPartsForNumber.Location = new System.Drawing.Point(10, 46);
            this.labelPartsForNumber.Name = "labelPartsForNumber";
            this.labelPartsForNumber.Text = global::PRiMAtool.Properties.Resources.PartSelectorNamePartitions;
            this.panelTelPartitions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.telephonePartsSelector});
            this.panelTelPartitions.Location = new System.Drawing.Point(8, 66);
            this.panelTelPartitions.Name = "panelTelPartitions";
            this.panelTelPartitions.Size = new System.Drawing.Size(384, 40);
            this.telephonePartsSelector.BitCount = 4;
            this.telephonePartsSelector.BitNotSetColor = System.Drawing.Color.White;
            this.telephonePartsSelector.BitStartValue = 1;
            this.telephonePartsSelector.Location = new System.Drawing.Point(3, 3);
            this.telephonePartsSelector.Name = "telephonePartsSelector";
            this.telephonePartsSelector.Size = new System.Drawing.Size(378, 34);
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label37,
            this.label38,
            this.label39,
            this.label40,
            this.label41,
            this.label42,
            this.label43,
            this.label44});
            this.groupBox4.Location = new System.Drawing.Point(412, 412);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(756, 130);
            this.groupBox4.Text = "Notification groups";
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 22);
            this.label37.Name = "label37";
            this.label37.Text = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupA;
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 46);
            this.label38.Name = "label38";
            this.label38.Text = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupB;
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 70);
            this.label39.Name = "label39";
            this.label39.Text = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupC;
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 94);
            this.label40.Name = "label40";
            this.label40.Text = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupD;
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(380, 22);
            this.label41.Name = "label41";
            this.label41.Text = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupE;
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(380, 46);
            this.label42.Name = "label42";
            this.label42.Text = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupF;
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(380, 70);
            this.label43.Name = "label43";
            this.label43.Text = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupG;
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(380, 94);
            this.label44.Name = "label44";
            this.label44.Text = global::PRiMAtool.Properties.Resources.ToolTipNotificationGroupH;
            this.label_195.Location = new System.Drawing.Point(10, 555);
            this.label_195.Name = "label_195";
            this.label_195.Text = "Site name";
            this.textBox_195.Location = new System.Drawing.Point(170, 552);
            this.textBox_195.Name = "textBox_195";
            this.textBox_195.Size = new System.Drawing.Size(200, 20);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 585);
            this.label1.Name = "label1";
            this.label1.Text = "Notification attempts";
            this.comboBox_196.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_196.Location = new System.Drawing.Point(170, 582);
            this.comboBox_196.Name = "comboBox_196";
            this.comboBox_196.Size = new System.Drawing.Size(200, 21);
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(412, 555);
            this.label15.Name = "label15";
            this.label15.Text = "Tick A-H to choose the event groups sent to each number by SMS and by voice call.";
            // 
            // remoteAccess
            // 
            this.remoteAccess.AutoScroll = true;
            this.remoteAccess.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label25,
            this.remoteCtrlRightsGridView,
            this.label26,
            this.smsControlGridView,
            this.groupBoxAppSecurityFeatures,
            this.groupBoxCloudSetting,
            this.label28});
            this.remoteAccess.Name = "remoteAccess";
            this.remoteAccess.Text = "Remote access";
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 8);
            this.label25.Name = "label25";
            this.label25.Text = "Numbers allowed to control the panel by SMS";
            this.remoteCtrlRightsGridView.AllowUserToAddRows = false;
            this.remoteCtrlRightsGridView.AllowUserToDeleteRows = false;
            this.remoteCtrlRightsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.remoteCtrlRightsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ctrlBitmask,
            this.PhoneIndex,
            this.editRights,
            this.RightsDescr});
            this.remoteCtrlRightsGridView.Location = new System.Drawing.Point(6, 28);
            this.remoteCtrlRightsGridView.Name = "remoteCtrlRightsGridView";
            this.remoteCtrlRightsGridView.RowHeadersVisible = false;
            this.remoteCtrlRightsGridView.Size = new System.Drawing.Size(580, 330);
            this.ctrlBitmask.HeaderText = "Allowed";
            this.ctrlBitmask.Name = "ctrlBitmask";
            this.ctrlBitmask.Width = 55;
            this.PhoneIndex.HeaderText = "Telephone";
            this.PhoneIndex.Name = "PhoneIndex";
            this.PhoneIndex.ReadOnly = true;
            this.PhoneIndex.Width = 170;
            this.editRights.HeaderText = "Rights";
            this.editRights.Name = "editRights";
            this.editRights.Text = "Edit...";
            this.editRights.UseColumnTextForButtonValue = true;
            this.editRights.Width = 60;
            this.RightsDescr.HeaderText = "Remote control rights";
            this.RightsDescr.Name = "RightsDescr";
            this.RightsDescr.ReadOnly = true;
            this.RightsDescr.Width = 250;
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(600, 8);
            this.label26.Name = "label26";
            this.label26.Text = "SMS control commands";
            this.smsControlGridView.AllowUserToAddRows = false;
            this.smsControlGridView.AllowUserToDeleteRows = false;
            this.smsControlGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.smsControlGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSmsCtrlDescr,
            this.columnSmsCtrlCommand});
            this.smsControlGridView.Location = new System.Drawing.Point(596, 28);
            this.smsControlGridView.Name = "smsControlGridView";
            this.smsControlGridView.RowHeadersVisible = false;
            this.smsControlGridView.Size = new System.Drawing.Size(572, 330);
            this.columnSmsCtrlDescr.HeaderText = "Function";
            this.columnSmsCtrlDescr.Name = "columnSmsCtrlDescr";
            this.columnSmsCtrlDescr.ReadOnly = true;
            this.columnSmsCtrlDescr.Width = 300;
            this.columnSmsCtrlCommand.HeaderText = "SMS command";
            this.columnSmsCtrlCommand.MaxInputLength = maxSMScommandLength;
            this.columnSmsCtrlCommand.Name = "columnSmsCtrlCommand";
            this.columnSmsCtrlCommand.Width = 200;
            this.groupBoxAppSecurityFeatures.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox_113_0,
            this.checkBox_113_1,
            this.checkBox_113_2,
            this.checkBox_113_3,
            this.checkBox_113_4,
            this.checkBox_113_5,
            this.checkBox_113_6,
            this.checkBox_113_7});
            this.groupBoxAppSecurityFeatures.Location = new System.Drawing.Point(6, 366);
            this.groupBoxAppSecurityFeatures.Name = "groupBoxAppSecurityFeatures";
            this.groupBoxAppSecurityFeatures.Size = new System.Drawing.Size(580, 118);
            this.groupBoxAppSecurityFeatures.Text = "App security features";
            this.checkBox_113_0.Location = new System.Drawing.Point(10, 20);
            this.checkBox_113_0.Name = "checkBox_113_0";
            this.checkBox_113_0.Text = "Option 1";
            this.checkBox_113_1.Location = new System.Drawing.Point(290, 20);
            this.checkBox_113_1.Name = "checkBox_113_1";
            this.checkBox_113_1.Text = "Option 2";
            this.checkBox_113_2.Location = new System.Drawing.Point(10, 44);
            this.checkBox_113_2.Name = "checkBox_113_2";
            this.checkBox_113_2.Text = "Option 3";
            this.checkBox_113_3.Location = new System.Drawing.Point(290, 44);
            this.checkBox_113_3.Name = "checkBox_113_3";
            this.checkBox_113_3.Text = "Option 4";
            this.checkBox_113_4.Location = new System.Drawing.Point(10, 68);
            this.checkBox_113_4.Name = "checkBox_113_4";
            this.checkBox_113_4.Text = "Option 5";
            this.checkBox_113_5.Location = new System.Drawing.Point(290, 68);
            this.checkBox_113_5.Name = "checkBox_113_5";
            this.checkBox_113_5.Text = "Option 6";
            this.checkBox_113_6.Location = new System.Drawing.Point(10, 92);
            this.checkBox_113_6.Name = "checkBox_113_6";
            this.checkBox_113_6.Text = "Option 7";
            this.checkBox_113_7.Location = new System.Drawing.Point(290, 92);
            this.checkBox_113_7.Name = "checkBox_113_7";
            this.checkBox_113_7.Text = "Option 8";
            this.groupBoxCloudSetting.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label27,
            this.textBox_104,
            this.label122,
            this.textBox_105,
            this.label123,
            this.numericUpDown_106,
            this.label125});
            this.groupBoxCloudSetting.Location = new System.Drawing.Point(596, 366);
            this.groupBoxCloudSetting.Name = "groupBoxCloudSetting";
            this.groupBoxCloudSetting.Size = new System.Drawing.Size(572, 118);
            this.groupBoxCloudSetting.Text = "Cloud settings";
            this.label27.Location = new System.Drawing.Point(10, 23);
            this.label27.Name = "label27";
            this.label27.Text = "Server address";
            this.textBox_104.Location = new System.Drawing.Point(150, 20);
            this.textBox_104.MaxLength = maxIpAddressLength;
            this.textBox_104.Name = "textBox_104";
            this.textBox_104.Size = new System.Drawing.Size(400, 20);
            this.label122.Location = new System.Drawing.Point(10, 53);
            this.label122.Name = "label122";
            this.label122.Text = "Server port";
            this.textBox_105.Location = new System.Drawing.Point(150, 50);
            this.textBox_105.MaxLength = maxIpPortLength;
            this.textBox_105.Name = "textBox_105";
            this.textBox_105.Size = new System.Drawing.Size(80, 20);
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(10, 83);
            this.label123.Name = "label123";
            this.label123.Text = "Keep-alive period";
            this.numericUpDown_106.Location = new System.Drawing.Point(150, 80);
            this.numericUpDown_106.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_106.Name = "numericUpDown_106";
            this.numericUpDown_106.Size = new System.Drawing.Size(60, 20);
            this.label125.Location = new System.Drawing.Point(216, 83);
            this.label125.Name = "label125";
            this.label125.Text = "seconds";
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 495);
            this.label28.Name = "label28";
            this.label28.Text = "Tick \"Allowed\" for each number that may send SMS commands, then edit its rights.";
            // 
            // customMessages
            // 
            this.customMessages.AutoScroll = true;
            this.customMessages.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label33,
            this.customMsgGridView,
            this.label34,
            this.label35});
            this.customMessages.Name = "customMessages";
            this.customMessages.Text = "Custom messages";
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 8);
            this.label33.Name = "label33";
            this.label33.Text = "Custom messages: SMS texts and Contact ID codes sent for the user-defined events";
            this.customMsgGridView.AllowUserToAddRows = false;
            this.customMsgGridView.AllowUserToDeleteRows = false;
            this.customMsgGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.customMsgGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.msgIndex,
            this.smsViolation,
            this.smsRestore,
            this.cidViolationView,
            this.cidViolationEdit,
            this.cidRestoreView,
            this.cidRestoreEdit});
            this.customMsgGridView.Location = new System.Drawing.Point(6, 28);
            this.customMsgGridView.Name = "customMsgGridView";
            this.customMsgGridView.RowHeadersVisible = false;
            this.customMsgGridView.Size = new System.Drawing.Size(1162, 560);
            this.msgIndex.HeaderText = "No.";
            this.msgIndex.Name = "msgIndex";
            this.msgIndex.ReadOnly = true;
            this.msgIndex.Width = 40;
            this.smsViolation.HeaderText = "SMS text (violation)";
            this.smsViolation.Name = "smsViolation";
            this.smsViolation.Width = 250;
            this.smsRestore.HeaderText = "SMS text (restore)";
            this.smsRestore.Name = "smsRestore";
            this.smsRestore.Width = 250;
            this.cidViolationView.HeaderText = "CID (violation)";
            this.cidViolationView.Name = "cidViolationView";
            this.cidViolationView.ReadOnly = true;
            this.cidViolationView.Width = 150;
            this.cidViolationEdit.HeaderText = "";
            this.cidViolationEdit.Name = "cidViolationEdit";
            this.cidViolationEdit.Text = "Edit...";
            this.cidViolationEdit.UseColumnTextForButtonValue = true;
            this.cidViolationEdit.Width = 50;
            this.cidRestoreView.HeaderText = "CID (restore)";
            this.cidRestoreView.Name = "cidRestoreView";
            this.cidRestoreView.ReadOnly = true;
            this.cidRestoreView.Width = 150;
            this.cidRestoreEdit.HeaderText = "";
            this.cidRestoreEdit.Name = "cidRestoreEdit";
            this.cidRestoreEdit.Text = "Edit...";
            this.cidRestoreEdit.UseColumnTextForButtonValue = true;
            this.cidRestoreEdit.Width = 50;
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 600);
            this.label34.Name = "label34";
            this.label34.Text = "Click a CID cell or its Edit button to open the Contact ID wizard.";
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 622);
            this.label35.Name = "label35";
            this.label35.Text = "Texts are sent as typed; an empty text sends no message.";
            // 
            // schedulers
            // 
            this.schedulers.AutoScroll = true;
            this.schedulers.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label57,
            this.label58,
            this.label59,
            this.label89,
            this.label77,
            this.label82,
            this.label78,
            this.label83,
            this.label79,
            this.label84,
            this.label80,
            this.label85,
            this.label81,
            this.label86,
            this.label90,
            this.label87,
            this.label91,
            this.label88,
            this.label92,
            this.label11,
            this.groupBox64,
            this.groupBox65,
            this.groupBox66,
            this.groupBox67,
            this.groupBox68,
            this.groupBox69,
            this.groupBox70,
            this.groupBox71,
            this.label12,
            this.label13,
            this.label14});
            this.schedulers.Name = "schedulers";
            this.schedulers.Text = "Schedulers";
            this.label57.Location = new System.Drawing.Point(100, 8);
            this.label57.Name = "label57";
            this.label57.Text = "Action";
            this.label58.Location = new System.Drawing.Point(300, 8);
            this.label58.Name = "label58";
            this.label58.Text = "Time";
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(420, 8);
            this.label59.Name = "label59";
            this.label59.Text = "Days";
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(790, 8);
            this.label89.Name = "label89";
            this.label89.Text = "Targets";
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(420, 26);
            this.label77.Name = "label77";
            this.label77.Text = "Mon";
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(790, 26);
            this.label82.Name = "label82";
            this.label82.Text = "1";
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(464, 26);
            this.label78.Name = "label78";
            this.label78.Text = "Tue";
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(834, 26);
            this.label83.Name = "label83";
            this.label83.Text = "2";
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(508, 26);
            this.label79.Name = "label79";
            this.label79.Text = "Wed";
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(878, 26);
            this.label84.Name = "label84";
            this.label84.Text = "3";
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(552, 26);
            this.label80.Name = "label80";
            this.label80.Text = "Thu";
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(922, 26);
            this.label85.Name = "label85";
            this.label85.Text = "4";
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(596, 26);
            this.label81.Name = "label81";
            this.label81.Text = "Fri";
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(966, 26);
            this.label86.Name = "label86";
            this.label86.Text = "5";
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(640, 26);
            this.label90.Name = "label90";
            this.label90.Text = "Sat";
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(1010, 26);
            this.label87.Name = "label87";
            this.label87.Text = "6";
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(684, 26);
            this.label91.Name = "label91";
            this.label91.Text = "Sun";
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(1054, 26);
            this.label88.Name = "label88";
            this.label88.Text = "7";
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(728, 26);
            this.label92.Name = "label92";
            this.label92.Text = "Hol";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1098, 26);
            this.label11.Name = "label11";
            this.label11.Text = "8";
            this.groupBox64.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox_410,
            this.panelDateTime_411,
            this.checkBox_412_0,
            this.checkBox_412_1,
            this.checkBox_412_2,
            this.checkBox_412_3,
            this.checkBox_412_4,
            this.checkBox_412_5,
            this.checkBox_412_6,
            this.checkBox_412_7,
            this.checkBox_413_0,
            this.checkBox_413_1,
            this.checkBox_413_2,
            this.checkBox_413_3,
            this.checkBox_413_4,
            this.checkBox_413_5,
            this.checkBox_413_6,
            this.checkBox_413_7});
            this.groupBox64.Location = new System.Drawing.Point(6, 44);
            this.groupBox64.Name = "groupBox64";
            this.groupBox64.Size = new System.Drawing.Size(1162, 48);
            this.groupBox64.Text = "Scheduler 1";
            this.comboBox_410.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_410.Location = new System.Drawing.Point(94, 18);
            this.comboBox_410.Name = "comboBox_410";
            this.comboBox_410.Size = new System.Drawing.Size(190, 21);
            this.panelDateTime_411.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTime_411});
            this.panelDateTime_411.Location = new System.Drawing.Point(290, 15);
            this.panelDateTime_411.Name = "panelDateTime_411";
            this.panelDateTime_411.Size = new System.Drawing.Size(110, 28);
            this.dateTime_411.CustomFormat = "HH:mm";
            this.dateTime_411.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_411.Location = new System.Drawing.Point(3, 3);
            this.dateTime_411.Name = "dateTime_411";
            this.dateTime_411.ShowCheckBox = true;
            this.dateTime_411.ShowUpDown = true;
            this.dateTime_411.Size = new System.Drawing.Size(104, 20);
            this.checkBox_412_0.AutoSize = true;
            this.checkBox_412_0.Location = new System.Drawing.Point(414, 20);
            this.checkBox_412_0.Name = "checkBox_412_0";
            this.checkBox_412_1.AutoSize = true;
            this.checkBox_412_1.Location = new System.Drawing.Point(458, 20);
            this.checkBox_412_1.Name = "checkBox_412_1";
            this.checkBox_412_2.AutoSize = true;
            this.checkBox_412_2.Location = new System.Drawing.Point(502, 20);
            this.checkBox_412_2.Name = "checkBox_412_2";
            this.checkBox_412_3.AutoSize = true;
            this.checkBox_412_3.Location = new System.Drawing.Point(546, 20);
            this.checkBox_412_3.Name = "checkBox_412_3";
            this.checkBox_412_4.AutoSize = true;
            this.checkBox_412_4.Location = new System.Drawing.Point(590, 20);
            this.checkBox_412_4.Name = "checkBox_412_4";
            this.checkBox_412_5.AutoSize = true;
            this.checkBox_412_5.Location = new System.Drawing.Point(634, 20);
            this.checkBox_412_5.Name = "checkBox_412_5";
            this.checkBox_412_6.AutoSize = true;
            this.checkBox_412_6.Location = new System.Drawing.Point(678, 20);
            this.checkBox_412_6.Name = "checkBox_412_6";
            this.checkBox_412_7.AutoSize = true;
            this.checkBox_412_7.Location = new System.Drawing.Point(722, 20);
            this.checkBox_412_7.Name = "checkBox_412_7";
            this.checkBox_413_0.AutoSize = true;
            this.checkBox_413_0.Location = new System.Drawing.Point(784, 20);
            this.checkBox_413_0.Name = "checkBox_413_0";
            this.checkBox_413_1.AutoSize = true;
            this.checkBox_413_1.Location = new System.Drawing.Point(828, 20);
            this.checkBox_413_1.Name = "checkBox_413_1";
            this.checkBox_413_2.AutoSize = true;
            this.checkBox_413_2.Location = new System.Drawing.Point(872, 20);
            this.checkBox_413_2.Name = "checkBox_413_2";
            this.checkBox_413_3.AutoSize = true;
            this.checkBox_413_3.Location = new System.Drawing.Point(916, 20);
            this.checkBox_413_3.Name = "checkBox_413_3";
            this.checkBox_413_4.AutoSize = true;
            this.checkBox_413_4.Location = new System.Drawing.Point(960, 20);
            this.checkBox_413_4.Name = "checkBox_413_4";
            this.checkBox_413_5.AutoSize = true;
            this.checkBox_413_5.Location = new System.Drawing.Point(1004, 20);
            this.checkBox_413_5.Name = "checkBox_413_5";
            this.checkBox_413_6.AutoSize = true;
            this.checkBox_413_6.Location = new System.Drawing.Point(1048, 20);
            this.checkBox_413_6.Name = "checkBox_413_6";
            this.checkBox_413_7.AutoSize = true;
            this.checkBox_413_7.Location = new System.Drawing.Point(1092, 20);
            this.checkBox_413_7.Name = "checkBox_413_7";
            this.groupBox65.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox_420,
            this.panelDateTime_421,
            this.checkBox_422_0,
            this.checkBox_422_1,
            this.checkBox_422_2,
            this.checkBox_422_3,
            this.checkBox_422_4,
            this.checkBox_422_5,
            this.checkBox_422_6,
            this.checkBox_422_7,
            this.checkBox_423_0,
            this.checkBox_423_1,
            this.checkBox_423_2,
            this.checkBox_423_3,
            this.checkBox_423_4,
            this.checkBox_423_5,
            this.checkBox_423_6,
            this.checkBox_423_7});
            this.groupBox65.Location = new System.Drawing.Point(6, 96);
            this.groupBox65.Name = "groupBox65";
            this.groupBox65.Size = new System.Drawing.Size(1162, 48);
            this.groupBox65.Text = "Scheduler 2";
            this.comboBox_420.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_420.Location = new System.Drawing.Point(94, 18);
            this.comboBox_420.Name = "comboBox_420";
            this.comboBox_420.Size = new System.Drawing.Size(190, 21);
            this.panelDateTime_421.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTime_421});
            this.panelDateTime_421.Location = new System.Drawing.Point(290, 15);
            this.panelDateTime_421.Name = "panelDateTime_421";
            this.panelDateTime_421.Size = new System.Drawing.Size(110, 28);
            this.dateTime_421.CustomFormat = "HH:mm";
            this.dateTime_421.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_421.Location = new System.Drawing.Point(3, 3);
            this.dateTime_421.Name = "dateTime_421";
            this.dateTime_421.ShowCheckBox = true;
            this.dateTime_421.ShowUpDown = true;
            this.dateTime_421.Size = new System.Drawing.Size(104, 20);
            this.checkBox_422_0.AutoSize = true;
            this.checkBox_422_0.Location = new System.Drawing.Point(414, 20);
            this.checkBox_422_0.Name = "checkBox_422_0";
            this.checkBox_422_1.AutoSize = true;
            this.checkBox_422_1.Location = new System.Drawing.Point(458, 20);
            this.checkBox_422_1.Name = "checkBox_422_1";
            this.checkBox_422_2.AutoSize = true;
            this.checkBox_422_2.Location = new System.Drawing.Point(502, 20);
            this.checkBox_422_2.Name = "checkBox_422_2";
            this.checkBox_422_3.AutoSize = true;
            this.checkBox_422_3.Location = new System.Drawing.Point(546, 20);
            this.checkBox_422_3.Name = "checkBox_422_3";
            this.checkBox_422_4.AutoSize = true;
            this.checkBox_422_4.Location = new System.Drawing.Point(590, 20);
            this.checkBox_422_4.Name = "checkBox_422_4";
            this.checkBox_422_5.AutoSize = true;
            this.checkBox_422_5.Location = new System.Drawing.Point(634, 20);
            this.checkBox_422_5.Name = "checkBox_422_5";
            this.checkBox_422_6.AutoSize = true;
            this.checkBox_422_6.Location = new System.Drawing.Point(678, 20);
            this.checkBox_422_6.Name = "checkBox_422_6";
            this.checkBox_422_7.AutoSize = true;
            this.checkBox_422_7.Location = new System.Drawing.Point(722, 20);
            this.checkBox_422_7.Name = "checkBox_422_7";
            this.checkBox_423_0.AutoSize = true;
            this.checkBox_423_0.Location = new System.Drawing.Point(784, 20);
            this.checkBox_423_0.Name = "checkBox_423_0";
            this.checkBox_423_1.AutoSize = true;
            this.checkBox_423_1.Location = new System.Drawing.Point(828, 20);
            this.checkBox_423_1.Name = "checkBox_423_1";
            this.checkBox_423_2.AutoSize = true;
            this.checkBox_423_2.Location = new System.Drawing.Point(872, 20);
            this.checkBox_423_2.Name = "checkBox_423_2";
            this.checkBox_423_3.AutoSize = true;
            this.checkBox_423_3.Location = new System.Drawing.Point(916, 20);
            this.checkBox_423_3.Name = "checkBox_423_3";
            this.checkBox_423_4.AutoSize = true;
            this.checkBox_423_4.Location = new System.Drawing.Point(960, 20);
            this.checkBox_423_4.Name = "checkBox_423_4";
            this.checkBox_423_5.AutoSize = true;
            this.checkBox_423_5.Location = new System.Drawing.Point(1004, 20);
            this.checkBox_423_5.Name = "checkBox_423_5";
            this.checkBox_423_6.AutoSize = true;
            this.checkBox_423_6.Location = new System.Drawing.Point(1048, 20);
            this.checkBox_423_6.Name = "checkBox_423_6";
            this.checkBox_423_7.AutoSize = true;
            this.checkBox_423_7.Location = new System.Drawing.Point(1092, 20);
            this.checkBox_423_7.Name = "checkBox_423_7";
            this.groupBox66.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox_430,
            this.panelDateTime_431,
            this.checkBox_432_0,
            this.checkBox_432_1,
            this.checkBox_432_2,
            this.checkBox_432_3,
            this.checkBox_432_4,
            this.checkBox_432_5,
            this.checkBox_432_6,
            this.checkBox_432_7,
            this.checkBox_433_0,
            this.checkBox_433_1,
            this.checkBox_433_2,
            this.checkBox_433_3,
            this.checkBox_433_4,
            this.checkBox_433_5,
            this.checkBox_433_6,
            this.checkBox_433_7});
            this.groupBox66.Location = new System.Drawing.Point(6, 148);
            this.groupBox66.Name = "groupBox66";
            this.groupBox66.Size = new System.Drawing.Size(1162, 48);
            this.groupBox66.Text = "Scheduler 3";
            this.comboBox_430.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_430.Location = new System.Drawing.Point(94, 18);
            this.comboBox_430.Name = "comboBox_430";
            this.comboBox_430.Size = new System.Drawing.Size(190, 21);
            this.panelDateTime_431.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTime_431});
            this.panelDateTime_431.Location = new System.Drawing.Point(290, 15);
            this.panelDateTime_431.Name = "panelDateTime_431";
            this.panelDateTime_431.Size = new System.Drawing.Size(110, 28);
            this.dateTime_431.CustomFormat = "HH:mm";
            this.dateTime_431.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_431.Location = new System.Drawing.Point(3, 3);
            this.dateTime_431.Name = "dateTime_431";
            this.dateTime_431.ShowCheckBox = true;
            this.dateTime_431.ShowUpDown = true;
            this.dateTime_431.Size = new System.Drawing.Size(104, 20);
            this.checkBox_432_0.AutoSize = true;
            this.checkBox_432_0.Location = new System.Drawing.Point(414, 20);
            this.checkBox_432_0.Name = "checkBox_432_0";
            this.checkBox_432_1.AutoSize = true;
            this.checkBox_432_1.Location = new System.Drawing.Point(458, 20);
            this.checkBox_432_1.Name = "checkBox_432_1";
            this.checkBox_432_2.AutoSize = true;
            this.checkBox_432_2.Location = new System.Drawing.Point(502, 20);
            this.checkBox_432_2.Name = "checkBox_432_2";
            this.checkBox_432_3.AutoSize = true;
            this.checkBox_432_3.Location = new System.Drawing.Point(546, 20);
            this.checkBox_432_3.Name = "checkBox_432_3";
            this.checkBox_432_4.AutoSize = true;
            this.checkBox_432_4.Location = new System.Drawing.Point(590, 20);
            this.checkBox_432_4.Name = "checkBox_432_4";
            this.checkBox_432_5.AutoSize = true;
            this.checkBox_432_5.Location = new System.Drawing.Point(634, 20);
            this.checkBox_432_5.Name = "checkBox_432_5";
            this.checkBox_432_6.AutoSize = true;
            this.checkBox_432_6.Location = new System.Drawing.Point(678, 20);
            this.checkBox_432_6.Name = "checkBox_432_6";
            this.checkBox_432_7.AutoSize = true;
            this.checkBox_432_7.Location = new System.Drawing.Point(722, 20);
            this.checkBox_432_7.Name = "checkBox_432_7";
            this.checkBox_433_0.AutoSize = true;
            this.checkBox_433_0.Location = new System.Drawing.Point(784, 20);
            this.checkBox_433_0.Name = "checkBox_433_0";
            this.checkBox_433_1.AutoSize = true;
            this.checkBox_433_1.Location = new System.Drawing.Point(828, 20);
            this.checkBox_433_1.Name = "checkBox_433_1";
            this.checkBox_433_2.AutoSize = true;
            this.checkBox_433_2.Location = new System.Drawing.Point(872, 20);
            this.checkBox_433_2.Name = "checkBox_433_2";
            this.checkBox_433_3.AutoSize = true;
            this.checkBox_433_3.Location = new System.Drawing.Point(916, 20);
            this.checkBox_433_3.Name = "checkBox_433_3";
            this.checkBox_433_4.AutoSize = true;
            this.checkBox_433_4.Location = new System.Drawing.Point(960, 20);
            this.checkBox_433_4.Name = "checkBox_433_4";
            this.checkBox_433_5.AutoSize = true;
            this.checkBox_433_5.Location = new System.Drawing.Point(1004, 20);
            this.checkBox_433_5.Name = "checkBox_433_5";
            this.checkBox_433_6.AutoSize = true;
            this.checkBox_433_6.Location = new System.Drawing.Point(1048, 20);
            this.checkBox_433_6.Name = "checkBox_433_6";
            this.checkBox_433_7.AutoSize = true;
            this.checkBox_433_7.Location = new System.Drawing.Point(1092, 20);
            this.checkBox_433_7.Name = "checkBox_433_7";
            this.groupBox67.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox_440,
            this.panelDateTime_441,
            this.checkBox_442_0,
            this.checkBox_442_1,
            this.checkBox_442_2,
            this.checkBox_442_3,
            this.checkBox_442_4,
            this.checkBox_442_5,
            this.checkBox_442_6,
            this.checkBox_442_7,
            this.checkBox_443_0,
            this.checkBox_443_1,
            this.checkBox_443_2,
            this.checkBox_443_3,
            this.checkBox_443_4,
            this.checkBox_443_5,
            this.checkBox_443_6,
            this.checkBox_443_7});
            this.groupBox67.Location = new System.Drawing.Point(6, 200);
            this.groupBox67.Name = "groupBox67";
            this.groupBox67.Size = new System.Drawing.Size(1162, 48);
            this.groupBox67.Text = "Scheduler 4";
            this.comboBox_440.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_440.Location = new System.Drawing.Point(94, 18);
            this.comboBox_440.Name = "comboBox_440";
            this.comboBox_440.Size = new System.Drawing.Size(190, 21);
            this.panelDateTime_441.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTime_441});
            this.panelDateTime_441.Location = new System.Drawing.Point(290, 15);
            this.panelDateTime_441.Name = "panelDateTime_441";
            this.panelDateTime_441.Size = new System.Drawing.Size(110, 28);
            this.dateTime_441.CustomFormat = "HH:mm";
            this.dateTime_441.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_441.Location = new System.Drawing.Point(3, 3);
            this.dateTime_441.Name = "dateTime_441";
            this.dateTime_441.ShowCheckBox = true;
            this.dateTime_441.ShowUpDown = true;
            this.dateTime_441.Size = new System.Drawing.Size(104, 20);
            this.checkBox_442_0.AutoSize = true;
            this.checkBox_442_0.Location = new System.Drawing.Point(414, 20);
            this.checkBox_442_0.Name = "checkBox_442_0";
            this.checkBox_442_1.AutoSize = true;
            this.checkBox_442_1.Location = new System.Drawing.Point(458, 20);
            this.checkBox_442_1.Name = "checkBox_442_1";
            this.checkBox_442_2.AutoSize = true;
            this.checkBox_442_2.Location = new System.Drawing.Point(502, 20);
            this.checkBox_442_2.Name = "checkBox_442_2";
            this.checkBox_442_3.AutoSize = true;
            this.checkBox_442_3.Location = new System.Drawing.Point(546, 20);
            this.checkBox_442_3.Name = "checkBox_442_3";
            this.checkBox_442_4.AutoSize = true;
            this.checkBox_442_4.Location = new System.Drawing.Point(590, 20);
            this.checkBox_442_4.Name = "checkBox_442_4";
            this.checkBox_442_5.AutoSize = true;
            this.checkBox_442_5.Location = new System.Drawing.Point(634, 20);
            this.checkBox_442_5.Name = "checkBox_442_5";
            this.checkBox_442_6.AutoSize = true;
            this.checkBox_442_6.Location = new System.Drawing.Point(678, 20);
            this.checkBox_442_6.Name = "checkBox_442_6";
            this.checkBox_442_7.AutoSize = true;
            this.checkBox_442_7.Location = new System.Drawing.Point(722, 20);
            this.checkBox_442_7.Name = "checkBox_442_7";
            this.checkBox_443_0.AutoSize = true;
            this.checkBox_443_0.Location = new System.Drawing.Point(784, 20);
            this.checkBox_443_0.Name = "checkBox_443_0";
            this.checkBox_443_1.AutoSize = true;
            this.checkBox_443_1.Location = new System.Drawing.Point(828, 20);
            this.checkBox_443_1.Name = "checkBox_443_1";
            this.checkBox_443_2.AutoSize = true;
            this.checkBox_443_2.Location = new System.Drawing.Point(872, 20);
            this.checkBox_443_2.Name = "checkBox_443_2";
            this.checkBox_443_3.AutoSize = true;
            this.checkBox_443_3.Location = new System.Drawing.Point(916, 20);
            this.checkBox_443_3.Name = "checkBox_443_3";
            this.checkBox_443_4.AutoSize = true;
            this.checkBox_443_4.Location = new System.Drawing.Point(960, 20);
            this.checkBox_443_4.Name = "checkBox_443_4";
            this.checkBox_443_5.AutoSize = true;
            this.checkBox_443_5.Location = new System.Drawing.Point(1004, 20);
            this.checkBox_443_5.Name = "checkBox_443_5";
            this.checkBox_443_6.AutoSize = true;
            this.checkBox_443_6.Location = new System.Drawing.Point(1048, 20);
            this.checkBox_443_6.Name = "checkBox_443_6";
            this.checkBox_443_7.AutoSize = true;
            this.checkBox_443_7.Location = new System.Drawing.Point(1092, 20);
            this.checkBox_443_7.Name = "checkBox_443_7";
            this.groupBox68.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox_450,
            this.panelDateTime_451,
            this.checkBox_452_0,
            this.checkBox_452_1,
            this.checkBox_452_2,
            this.checkBox_452_3,
            this.checkBox_452_4,
            this.checkBox_452_5,
            this.checkBox_452_6,
            this.checkBox_452_7,
            this.checkBox_453_0,
            this.checkBox_453_1,
            this.checkBox_453_2,
            this.checkBox_453_3,
            this.checkBox_453_4,
            this.checkBox_453_5,
            this.checkBox_453_6,
            this.checkBox_453_7});
            this.groupBox68.Location = new System.Drawing.Point(6, 252);
            this.groupBox68.Name = "groupBox68";
            this.groupBox68.Size = new System.Drawing.Size(1162, 48);
            this.groupBox68.Text = "Scheduler 5";
            this.comboBox_450.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_450.Location = new System.Drawing.Point(94, 18);
            this.comboBox_450.Name = "comboBox_450";
            this.comboBox_450.Size = new System.Drawing.Size(190, 21);
            this.panelDateTime_451.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTime_451});
            this.panelDateTime_451.Location = new System.Drawing.Point(290, 15);
            this.panelDateTime_451.Name = "panelDateTime_451";
            this.panelDateTime_451.Size = new System.Drawing.Size(110, 28);
            this.dateTime_451.CustomFormat = "HH:mm";
            this.dateTime_451.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_451.Location = new System.Drawing.Point(3, 3);
            this.dateTime_451.Name = "dateTime_451";
            this.dateTime_451.ShowCheckBox = true;
            this.dateTime_451.ShowUpDown = true;
            this.dateTime_451.Size = new System.Drawing.Size(104, 20);
            this.checkBox_452_0.AutoSize = true;
            this.checkBox_452_0.Location = new System.Drawing.Point(414, 20);
            this.checkBox_452_0.Name = "checkBox_452_0";
            this.checkBox_452_1.AutoSize = true;
            this.checkBox_452_1.Location = new System.Drawing.Point(458, 20);
            this.checkBox_452_1.Name = "checkBox_452_1";
            this.checkBox_452_2.AutoSize = true;
            this.checkBox_452_2.Location = new System.Drawing.Point(502, 20);
            this.checkBox_452_2.Name = "checkBox_452_2";
            this.checkBox_452_3.AutoSize = true;
            this.checkBox_452_3.Location = new System.Drawing.Point(546, 20);
            this.checkBox_452_3.Name = "checkBox_452_3";
            this.checkBox_452_4.AutoSize = true;
            this.checkBox_452_4.Location = new System.Drawing.Point(590, 20);
            this.checkBox_452_4.Name = "checkBox_452_4";
            this.checkBox_452_5.AutoSize = true;
            this.checkBox_452_5.Location = new System.Drawing.Point(634, 20);
            this.checkBox_452_5.Name = "checkBox_452_5";
            this.checkBox_452_6.AutoSize = true;
            this.checkBox_452_6.Location = new System.Drawing.Point(678, 20);
            this.checkBox_452_6.Name = "checkBox_452_6";
            this.checkBox_452_7.AutoSize = true;
            this.checkBox_452_7.Location = new System.Drawing.Point(722, 20);
            this.checkBox_452_7.Name = "checkBox_452_7";
            this.checkBox_453_0.AutoSize = true;
            this.checkBox_453_0.Location = new System.Drawing.Point(784, 20);
            this.checkBox_453_0.Name = "checkBox_453_0";
            this.checkBox_453_1.AutoSize = true;
            this.checkBox_453_1.Location = new System.Drawing.Point(828, 20);
            this.checkBox_453_1.Name = "checkBox_453_1";
            this.checkBox_453_2.AutoSize = true;
            this.checkBox_453_2.Location = new System.Drawing.Point(872, 20);
            this.checkBox_453_2.Name = "checkBox_453_2";
            this.checkBox_453_3.AutoSize = true;
            this.checkBox_453_3.Location = new System.Drawing.Point(916, 20);
            this.checkBox_453_3.Name = "checkBox_453_3";
            this.checkBox_453_4.AutoSize = true;
            this.checkBox_453_4.Location = new System.Drawing.Point(960, 20);
            this.checkBox_453_4.Name = "checkBox_453_4";
            this.checkBox_453_5.AutoSize = true;
            this.checkBox_453_5.Location = new System.Drawing.Point(1004, 20);
            this.checkBox_453_5.Name = "checkBox_453_5";
            this.checkBox_453_6.AutoSize = true;
            this.checkBox_453_6.Location = new System.Drawing.Point(1048, 20);
            this.checkBox_453_6.Name = "checkBox_453_6";
            this.checkBox_453_7.AutoSize = true;
            this.checkBox_453_7.Location = new System.Drawing.Point(1092, 20);
            this.checkBox_453_7.Name = "checkBox_453_7";
            this.groupBox69.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox_460,
            this.panelDateTime_461,
            this.checkBox_462_0,
            this.checkBox_462_1,
            this.checkBox_462_2,
            this.checkBox_462_3,
            this.checkBox_462_4,
            this.checkBox_462_5,
            this.checkBox_462_6,
            this.checkBox_462_7,
            this.checkBox_463_0,
            this.checkBox_463_1,
            this.checkBox_463_2,
            this.checkBox_463_3,
            this.checkBox_463_4,
            this.checkBox_463_5,
            this.checkBox_463_6,
            this.checkBox_463_7});
            this.groupBox69.Location = new System.Drawing.Point(6, 304);
            this.groupBox69.Name = "groupBox69";
            this.groupBox69.Size = new System.Drawing.Size(1162, 48);
            this.groupBox69.Text = "Scheduler 6";
            this.comboBox_460.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_460.Location = new System.Drawing.Point(94, 18);
            this.comboBox_460.Name = "comboBox_460";
            this.comboBox_460.Size = new System.Drawing.Size(190, 21);
            this.panelDateTime_461.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTime_461});
            this.panelDateTime_461.Location = new System.Drawing.Point(290, 15);
            this.panelDateTime_461.Name = "panelDateTime_461";
            this.panelDateTime_461.Size = new System.Drawing.Size(110, 28);
            this.dateTime_461.CustomFormat = "HH:mm";
            this.dateTime_461.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_461.Location = new System.Drawing.Point(3, 3);
            this.dateTime_461.Name = "dateTime_461";
            this.dateTime_461.ShowCheckBox = true;
            this.dateTime_461.ShowUpDown = true;
            this.dateTime_461.Size = new System.Drawing.Size(104, 20);
            this.checkBox_462_0.AutoSize = true;
            this.checkBox_462_0.Location = new System.Drawing.Point(414, 20);
            this.checkBox_462_0.Name = "checkBox_462_0";
            this.checkBox_462_1.AutoSize = true;
            this.checkBox_462_1.Location = new System.Drawing.Point(458, 20);
            this.checkBox_462_1.Name = "checkBox_462_1";
            this.checkBox_462_2.AutoSize = true;
            this.checkBox_462_2.Location = new System.Drawing.Point(502, 20);
            this.checkBox_462_2.Name = "checkBox_462_2";
            this.checkBox_462_3.AutoSize = true;
            this.checkBox_462_3.Location = new System.Drawing.Point(546, 20);
            this.checkBox_462_3.Name = "checkBox_462_3";
            this.checkBox_462_4.AutoSize = true;
            this.checkBox_462_4.Location = new System.Drawing.Point(590, 20);
            this.checkBox_462_4.Name = "checkBox_462_4";
            this.checkBox_462_5.AutoSize = true;
            this.checkBox_462_5.Location = new System.Drawing.Point(634, 20);
            this.checkBox_462_5.Name = "checkBox_462_5";
            this.checkBox_462_6.AutoSize = true;
            this.checkBox_462_6.Location = new System.Drawing.Point(678, 20);
            this.checkBox_462_6.Name = "checkBox_462_6";
            this.checkBox_462_7.AutoSize = true;
            this.checkBox_462_7.Location = new System.Drawing.Point(722, 20);
            this.checkBox_462_7.Name = "checkBox_462_7";
            this.checkBox_463_0.AutoSize = true;
            this.checkBox_463_0.Location = new System.Drawing.Point(784, 20);
            this.checkBox_463_0.Name = "checkBox_463_0";
            this.checkBox_463_1.AutoSize = true;
            this.checkBox_463_1.Location = new System.Drawing.Point(828, 20);
            this.checkBox_463_1.Name = "checkBox_463_1";
            this.checkBox_463_2.AutoSize = true;
            this.checkBox_463_2.Location = new System.Drawing.Point(872, 20);
            this.checkBox_463_2.Name = "checkBox_463_2";
            this.checkBox_463_3.AutoSize = true;
            this.checkBox_463_3.Location = new System.Drawing.Point(916, 20);
            this.checkBox_463_3.Name = "checkBox_463_3";
            this.checkBox_463_4.AutoSize = true;
            this.checkBox_463_4.Location = new System.Drawing.Point(960, 20);
            this.checkBox_463_4.Name = "checkBox_463_4";
            this.checkBox_463_5.AutoSize = true;
            this.checkBox_463_5.Location = new System.Drawing.Point(1004, 20);
            this.checkBox_463_5.Name = "checkBox_463_5";
            this.checkBox_463_6.AutoSize = true;
            this.checkBox_463_6.Location = new System.Drawing.Point(1048, 20);
            this.checkBox_463_6.Name = "checkBox_463_6";
            this.checkBox_463_7.AutoSize = true;
            this.checkBox_463_7.Location = new System.Drawing.Point(1092, 20);
            this.checkBox_463_7.Name = "checkBox_463_7";
            this.groupBox70.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox_470,
            this.panelDateTime_471,
            this.checkBox_472_0,
            this.checkBox_472_1,
            this.checkBox_472_2,
            this.checkBox_472_3,
            this.checkBox_472_4,
            this.checkBox_472_5,
            this.checkBox_472_6,
            this.checkBox_472_7,
            this.checkBox_473_0,
            this.checkBox_473_1,
            this.checkBox_473_2,
            this.checkBox_473_3,
            this.checkBox_473_4,
            this.checkBox_473_5,
            this.checkBox_473_6,
            this.checkBox_473_7});
            this.groupBox70.Location = new System.Drawing.Point(6, 356);
            this.groupBox70.Name = "groupBox70";
            this.groupBox70.Size = new System.Drawing.Size(1162, 48);
            this.groupBox70.Text = "Scheduler 7";
            this.comboBox_470.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_470.Location = new System.Drawing.Point(94, 18);
            this.comboBox_470.Name = "comboBox_470";
            this.comboBox_470.Size = new System.Drawing.Size(190, 21);
            this.panelDateTime_471.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTime_471});
            this.panelDateTime_471.Location = new System.Drawing.Point(290, 15);
            this.panelDateTime_471.Name = "panelDateTime_471";
            this.panelDateTime_471.Size = new System.Drawing.Size(110, 28);
            this.dateTime_471.CustomFormat = "HH:mm";
            this.dateTime_471.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_471.Location = new System.Drawing.Point(3, 3);
            this.dateTime_471.Name = "dateTime_471";
            this.dateTime_471.ShowCheckBox = true;
            this.dateTime_471.ShowUpDown = true;
            this.dateTime_471.Size = new System.Drawing.Size(104, 20);
            this.checkBox_472_0.AutoSize = true;
            this.checkBox_472_0.Location = new System.Drawing.Point(414, 20);
            this.checkBox_472_0.Name = "checkBox_472_0";
            this.checkBox_472_1.AutoSize = true;
            this.checkBox_472_1.Location = new System.Drawing.Point(458, 20);
            this.checkBox_472_1.Name = "checkBox_472_1";
            this.checkBox_472_2.AutoSize = true;
            this.checkBox_472_2.Location = new System.Drawing.Point(502, 20);
            this.checkBox_472_2.Name = "checkBox_472_2";
            this.checkBox_472_3.AutoSize = true;
            this.checkBox_472_3.Location = new System.Drawing.Point(546, 20);
            this.checkBox_472_3.Name = "checkBox_472_3";
            this.checkBox_472_4.AutoSize = true;
            this.checkBox_472_4.Location = new System.Drawing.Point(590, 20);
            this.checkBox_472_4.Name = "checkBox_472_4";
            this.checkBox_472_5.AutoSize = true;
            this.checkBox_472_5.Location = new System.Drawing.Point(634, 20);
            this.checkBox_472_5.Name = "checkBox_472_5";
            this.checkBox_472_6.AutoSize = true;
            this.checkBox_472_6.Location = new System.Drawing.Point(678, 20);
            this.checkBox_472_6.Name = "checkBox_472_6";
            this.checkBox_472_7.AutoSize = true;
            this.checkBox_472_7.Location = new System.Drawing.Point(722, 20);
            this.checkBox_472_7.Name = "checkBox_472_7";
            this.checkBox_473_0.AutoSize = true;
            this.checkBox_473_0.Location = new System.Drawing.Point(784, 20);
            this.checkBox_473_0.Name = "checkBox_473_0";
            this.checkBox_473_1.AutoSize = true;
            this.checkBox_473_1.Location = new System.Drawing.Point(828, 20);
            this.checkBox_473_1.Name = "checkBox_473_1";
            this.checkBox_473_2.AutoSize = true;
            this.checkBox_473_2.Location = new System.Drawing.Point(872, 20);
            this.checkBox_473_2.Name = "checkBox_473_2";
            this.checkBox_473_3.AutoSize = true;
            this.checkBox_473_3.Location = new System.Drawing.Point(916, 20);
            this.checkBox_473_3.Name = "checkBox_473_3";
            this.checkBox_473_4.AutoSize = true;
            this.checkBox_473_4.Location = new System.Drawing.Point(960, 20);
            this.checkBox_473_4.Name = "checkBox_473_4";
            this.checkBox_473_5.AutoSize = true;
            this.checkBox_473_5.Location = new System.Drawing.Point(1004, 20);
            this.checkBox_473_5.Name = "checkBox_473_5";
            this.checkBox_473_6.AutoSize = true;
            this.checkBox_473_6.Location = new System.Drawing.Point(1048, 20);
            this.checkBox_473_6.Name = "checkBox_473_6";
            this.checkBox_473_7.AutoSize = true;
            this.checkBox_473_7.Location = new System.Drawing.Point(1092, 20);
            this.checkBox_473_7.Name = "checkBox_473_7";
            this.groupBox71.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox_480,
            this.panelDateTime_481,
            this.checkBox_482_0,
            this.checkBox_482_1,
            this.checkBox_482_2,
            this.checkBox_482_3,
            this.checkBox_482_4,
            this.checkBox_482_5,
            this.checkBox_482_6,
            this.checkBox_482_7,
            this.checkBox_483_0,
            this.checkBox_483_1,
            this.checkBox_483_2,
            this.checkBox_483_3,
            this.checkBox_483_4,
            this.checkBox_483_5,
            this.checkBox_483_6,
            this.checkBox_483_7});
            this.groupBox71.Location = new System.Drawing.Point(6, 408);
            this.groupBox71.Name = "groupBox71";
            this.groupBox71.Size = new System.Drawing.Size(1162, 48);
            this.groupBox71.Text = "Scheduler 8";
            this.comboBox_480.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_480.Location = new System.Drawing.Point(94, 18);
            this.comboBox_480.Name = "comboBox_480";
            this.comboBox_480.Size = new System.Drawing.Size(190, 21);
            this.panelDateTime_481.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dateTime_481});
            this.panelDateTime_481.Location = new System.Drawing.Point(290, 15);
            this.panelDateTime_481.Name = "panelDateTime_481";
            this.panelDateTime_481.Size = new System.Drawing.Size(110, 28);
            this.dateTime_481.CustomFormat = "HH:mm";
            this.dateTime_481.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_481.Location = new System.Drawing.Point(3, 3);
            this.dateTime_481.Name = "dateTime_481";
            this.dateTime_481.ShowCheckBox = true;
            this.dateTime_481.ShowUpDown = true;
            this.dateTime_481.Size = new System.Drawing.Size(104, 20);
            this.checkBox_482_0.AutoSize = true;
            this.checkBox_482_0.Location = new System.Drawing.Point(414, 20);
            this.checkBox_482_0.Name = "checkBox_482_0";
            this.checkBox_482_1.AutoSize = true;
            this.checkBox_482_1.Location = new System.Drawing.Point(458, 20);
            this.checkBox_482_1.Name = "checkBox_482_1";
            this.checkBox_482_2.AutoSize = true;
            this.checkBox_482_2.Location = new System.Drawing.Point(502, 20);
            this.checkBox_482_2.Name = "checkBox_482_2";
            this.checkBox_482_3.AutoSize = true;
            this.checkBox_482_3.Location = new System.Drawing.Point(546, 20);
            this.checkBox_482_3.Name = "checkBox_482_3";
            this.checkBox_482_4.AutoSize = true;
            this.checkBox_482_4.Location = new System.Drawing.Point(590, 20);
            this.checkBox_482_4.Name = "checkBox_482_4";
            this.checkBox_482_5.AutoSize = true;
            this.checkBox_482_5.Location = new System.Drawing.Point(634, 20);
            this.checkBox_482_5.Name = "checkBox_482_5";
            this.checkBox_482_6.AutoSize = true;
            this.checkBox_482_6.Location = new System.Drawing.Point(678, 20);
            this.checkBox_482_6.Name = "checkBox_482_6";
            this.checkBox_482_7.AutoSize = true;
            this.checkBox_482_7.Location = new System.Drawing.Point(722, 20);
            this.checkBox_482_7.Name = "checkBox_482_7";
            this.checkBox_483_0.AutoSize = true;
            this.checkBox_483_0.Location = new System.Drawing.Point(784, 20);
            this.checkBox_483_0.Name = "checkBox_483_0";
            this.checkBox_483_1.AutoSize = true;
            this.checkBox_483_1.Location = new System.Drawing.Point(828, 20);
            this.checkBox_483_1.Name = "checkBox_483_1";
            this.checkBox_483_2.AutoSize = true;
            this.checkBox_483_2.Location = new System.Drawing.Point(872, 20);
            this.checkBox_483_2.Name = "checkBox_483_2";
            this.checkBox_483_3.AutoSize = true;
            this.checkBox_483_3.Location = new System.Drawing.Point(916, 20);
            this.checkBox_483_3.Name = "checkBox_483_3";
            this.checkBox_483_4.AutoSize = true;
            this.checkBox_483_4.Location = new System.Drawing.Point(960, 20);
            this.checkBox_483_4.Name = "checkBox_483_4";
            this.checkBox_483_5.AutoSize = true;
            this.checkBox_483_5.Location = new System.Drawing.Point(1004, 20);
            this.checkBox_483_5.Name = "checkBox_483_5";
            this.checkBox_483_6.AutoSize = true;
            this.checkBox_483_6.Location = new System.Drawing.Point(1048, 20);
            this.checkBox_483_6.Name = "checkBox_483_6";
            this.checkBox_483_7.AutoSize = true;
            this.checkBox_483_7.Location = new System.Drawing.Point(1092, 20);
            this.checkBox_483_7.Name = "checkBox_483_7";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 470);
            this.label12.Name = "label12";
            this.label12.Text = "Leave the time unticked to switch a scheduler off.";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 492);
            this.label13.Name = "label13";
            this.label13.Text = "Days: the scheduler runs on the ticked days. Targets: what its action applies to.";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 514);
            this.label14.Name = "label14";
            this.label14.Text = "Hol = holidays.";
            // 
            // gsm
            // 
            this.gsm.AutoScroll = true;
            this.gsm.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox46,
            this.groupBox62,
            this.groupBox61,
            this.label47,
            this.numericUpDown_181,
            this.label56,
            this.textBox_198,
            this.label52,
            this.checkBox_189_0,
            this.checkBox_189_1,
            this.checkBox_189_2,
            this.checkBox_189_3,
            this.checkBox_189_4,
            this.checkBox_189_5,
            this.checkBox_189_6,
            this.checkBox_189_7,
            this.groupBoxGsmproOptions,
            this.label118,
            this.label119,
            this.label120,
            this.label121,
            this.label98});
            this.gsm.Name = "gsm";
            this.gsm.Text = "GSM";
            this.groupBox46.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label103,
            this.textBox_151,
            this.label104,
            this.textBox_152,
            this.label108,
            this.numericUpDown_153,
            this.label109,
            this.label101,
            this.comboBox_154});
            this.groupBox46.Location = new System.Drawing.Point(6, 6);
            this.groupBox46.Name = "groupBox46";
            this.groupBox46.Size = new System.Drawing.Size(570, 150);
            this.groupBox46.Text = "SIM";
            this.label103.Location = new System.Drawing.Point(10, 23);
            this.label103.Name = "label103";
            this.label103.Text = "SIM PIN code";
            this.textBox_151.Location = new System.Drawing.Point(170, 20);
            this.textBox_151.MaxLength = maxSimPINCodeLength;
            this.textBox_151.Name = "textBox_151";
            this.textBox_151.Size = new System.Drawing.Size(100, 20);
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(10, 53);
            this.label104.Name = "label104";
            this.label104.Text = "SIM telephone number";
            this.textBox_152.Location = new System.Drawing.Point(170, 50);
            this.textBox_152.MaxLength = maxPhoneNumberLength;
            this.textBox_152.Name = "textBox_152";
            this.textBox_152.Size = new System.Drawing.Size(200, 20);
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(10, 83);
            this.label108.Name = "label108";
            this.label108.Text = "Signal check period";
            this.numericUpDown_153.Location = new System.Drawing.Point(170, 80);
            this.numericUpDown_153.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_153.Name = "numericUpDown_153";
            this.numericUpDown_153.Size = new System.Drawing.Size(60, 20);
            this.label109.Location = new System.Drawing.Point(236, 83);
            this.label109.Name = "label109";
            this.label109.Text = "minutes";
            this.label101.Location = new System.Drawing.Point(10, 113);
            this.label101.Name = "label101";
            this.label101.Text = "Network mode";
            this.comboBox_154.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_154.Location = new System.Drawing.Point(170, 110);
            this.comboBox_154.Name = "comboBox_154";
            this.comboBox_154.Size = new System.Drawing.Size(200, 21);
            this.groupBox62.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label48,
            this.textBox_182,
            this.label49,
            this.textBox_183,
            this.label51,
            this.textBox_184});
            this.groupBox62.Location = new System.Drawing.Point(6, 162);
            this.groupBox62.Name = "groupBox62";
            this.groupBox62.Size = new System.Drawing.Size(570, 120);
            this.groupBox62.Text = "GPRS";
            this.label48.Location = new System.Drawing.Point(10, 23);
            this.label48.Name = "label48";
            this.label48.Text = "APN";
            this.textBox_182.Location = new System.Drawing.Point(170, 20);
            this.textBox_182.Name = "textBox_182";
            this.textBox_182.Size = new System.Drawing.Size(380, 20);
            this.label49.Location = new System.Drawing.Point(10, 53);
            this.label49.Name = "label49";
            this.label49.Text = "User name";
            this.textBox_183.Location = new System.Drawing.Point(170, 50);
            this.textBox_183.Name = "textBox_183";
            this.textBox_183.Size = new System.Drawing.Size(200, 20);
            this.label51.Location = new System.Drawing.Point(10, 83);
            this.label51.Name = "label51";
            this.label51.Text = "Password";
            this.textBox_184.Location = new System.Drawing.Point(170, 80);
            this.textBox_184.Name = "textBox_184";
            this.textBox_184.Size = new System.Drawing.Size(200, 20);
            this.groupBox61.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label105,
            this.textBox_191,
            this.label106,
            this.textBox_192,
            this.label107,
            this.textBox_193,
            this.label110,
            this.textBox_194,
            this.label50,
            this.textBox_199});
            this.groupBox61.Location = new System.Drawing.Point(6, 288);
            this.groupBox61.Name = "groupBox61";
            this.groupBox61.Size = new System.Drawing.Size(570, 180);
            this.groupBox61.Text = "Balance check and remote server";
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(10, 23);
            this.label105.Name = "label105";
            this.label105.Text = "Balance request number";
            this.textBox_191.Location = new System.Drawing.Point(170, 20);
            this.textBox_191.MaxLength = maxPhoneNumberLength;
            this.textBox_191.Name = "textBox_191";
            this.textBox_191.Size = new System.Drawing.Size(380, 20);
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(10, 53);
            this.label106.Name = "label106";
            this.label106.Text = "Balance request text";
            this.textBox_192.Location = new System.Drawing.Point(170, 50);
            this.textBox_192.Name = "textBox_192";
            this.textBox_192.Size = new System.Drawing.Size(380, 20);
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(10, 83);
            this.label107.Name = "label107";
            this.label107.Text = "Balance reply sender";
            this.textBox_193.Location = new System.Drawing.Point(170, 80);
            this.textBox_193.Name = "textBox_193";
            this.textBox_193.Size = new System.Drawing.Size(380, 20);
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(10, 113);
            this.label110.Name = "label110";
            this.label110.Text = "Remote server address";
            this.textBox_194.Location = new System.Drawing.Point(170, 110);
            this.textBox_194.MaxLength = maxIpAddressLength;
            this.textBox_194.Name = "textBox_194";
            this.textBox_194.Size = new System.Drawing.Size(380, 20);
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 143);
            this.label50.Name = "label50";
            this.label50.Text = "Remote server port";
            this.textBox_199.Location = new System.Drawing.Point(170, 140);
            this.textBox_199.MaxLength = maxIpPortLength;
            this.textBox_199.Name = "textBox_199";
            this.textBox_199.Size = new System.Drawing.Size(380, 20);
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 480);
            this.label47.Name = "label47";
            this.label47.Text = "GPRS reconnect delay";
            this.numericUpDown_181.Location = new System.Drawing.Point(180, 477);
            this.numericUpDown_181.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_181.Name = "numericUpDown_181";
            this.numericUpDown_181.Size = new System.Drawing.Size(60, 20);
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 510);
            this.label56.Name = "label56";
            this.label56.Text = "SMS centre number";
            this.textBox_198.Location = new System.Drawing.Point(180, 507);
            this.textBox_198.MaxLength = maxPhoneNumberLength;
            this.textBox_198.Name = "textBox_198";
            this.textBox_198.Size = new System.Drawing.Size(200, 20);
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(590, 12);
            this.label52.Name = "label52";
            this.label52.Text = "GSM options";
            this.checkBox_189_0.Location = new System.Drawing.Point(590, 32);
            this.checkBox_189_0.Name = "checkBox_189_0";
            this.checkBox_189_0.Text = "Option 1";
            this.checkBox_189_1.Location = new System.Drawing.Point(770, 32);
            this.checkBox_189_1.Name = "checkBox_189_1";
            this.checkBox_189_1.Text = "Option 2";
            this.checkBox_189_2.Location = new System.Drawing.Point(590, 56);
            this.checkBox_189_2.Name = "checkBox_189_2";
            this.checkBox_189_2.Text = "Option 3";
            this.checkBox_189_3.Location = new System.Drawing.Point(770, 56);
            this.checkBox_189_3.Name = "checkBox_189_3";
            this.checkBox_189_3.Text = "Option 4";
            this.checkBox_189_4.Location = new System.Drawing.Point(590, 80);
            this.checkBox_189_4.Name = "checkBox_189_4";
            this.checkBox_189_4.Text = "Option 5";
            this.checkBox_189_5.Location = new System.Drawing.Point(770, 80);
            this.checkBox_189_5.Name = "checkBox_189_5";
            this.checkBox_189_5.Text = "Option 6";
            this.checkBox_189_6.Location = new System.Drawing.Point(590, 104);
            this.checkBox_189_6.Name = "checkBox_189_6";
            this.checkBox_189_6.Text = "Option 7";
            this.checkBox_189_7.Location = new System.Drawing.Point(770, 104);
            this.checkBox_189_7.Name = "checkBox_189_7";
            this.checkBox_189_7.Text = "Option 8";
            this.groupBoxGsmproOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label62,
            this.checkBox_2035_0,
            this.checkBox_2035_1,
            this.checkBox_2035_2,
            this.checkBox_2035_3,
            this.checkBox_2035_4,
            this.checkBox_2035_5,
            this.checkBox_2035_6,
            this.checkBox_2035_7,
            this.label36,
            this.numericUpDown_2033,
            this.label45,
            this.numericUpDown_2034,
            this.label8,
            this.panelGsmproInputsPrimary,
            this.label9,
            this.panelGsmproInputsSecondary});
            this.groupBoxGsmproOptions.Location = new System.Drawing.Point(590, 130);
            this.groupBoxGsmproOptions.Name = "groupBoxGsmproOptions";
            this.groupBoxGsmproOptions.Size = new System.Drawing.Size(578, 330);
            this.groupBoxGsmproOptions.Text = "GSM PRO options";
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 22);
            this.label62.Name = "label62";
            this.label62.Text = "Options";
            this.checkBox_2035_0.Location = new System.Drawing.Point(10, 42);
            this.checkBox_2035_0.Name = "checkBox_2035_0";
            this.checkBox_2035_0.Text = "Option 1";
            this.checkBox_2035_1.Location = new System.Drawing.Point(150, 42);
            this.checkBox_2035_1.Name = "checkBox_2035_1";
            this.checkBox_2035_1.Text = "Option 2";
            this.checkBox_2035_2.Location = new System.Drawing.Point(290, 42);
            this.checkBox_2035_2.Name = "checkBox_2035_2";
            this.checkBox_2035_2.Text = "Option 3";
            this.checkBox_2035_3.Location = new System.Drawing.Point(430, 42);
            this.checkBox_2035_3.Name = "checkBox_2035_3";
            this.checkBox_2035_3.Text = "Option 4";
            this.checkBox_2035_4.Location = new System.Drawing.Point(10, 66);
            this.checkBox_2035_4.Name = "checkBox_2035_4";
            this.checkBox_2035_4.Text = "Option 5";
            this.checkBox_2035_5.Location = new System.Drawing.Point(150, 66);
            this.checkBox_2035_5.Name = "checkBox_2035_5";
            this.checkBox_2035_5.Text = "Option 6";
            this.checkBox_2035_6.Location = new System.Drawing.Point(290, 66);
            this.checkBox_2035_6.Name = "checkBox_2035_6";
            this.checkBox_2035_6.Text = "Option 7";
            this.checkBox_2035_7.Location = new System.Drawing.Point(430, 66);
            this.checkBox_2035_7.Name = "checkBox_2035_7";
            this.checkBox_2035_7.Text = "Option 8";
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 93);
            this.label36.Name = "label36";
            this.label36.Text = "Input response time";
            this.numericUpDown_2033.Location = new System.Drawing.Point(170, 90);
            this.numericUpDown_2033.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_2033.Name = "numericUpDown_2033";
            this.numericUpDown_2033.Size = new System.Drawing.Size(60, 20);
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(250, 93);
            this.label45.Name = "label45";
            this.label45.Text = "Output pulse time";
            this.numericUpDown_2034.Location = new System.Drawing.Point(400, 90);
            this.numericUpDown_2034.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_2034.Name = "numericUpDown_2034";
            this.numericUpDown_2034.Size = new System.Drawing.Size(60, 20);
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 125);
            this.label8.Name = "label8";
            this.label8.Text = "Inputs reported by SIM 1";
            this.panelGsmproInputsPrimary.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label63,
            this.label65,
            this.label67,
            this.label68,
            this.label70,
            this.label71,
            this.label72,
            this.label73,
            this.checkBox_415_0,
            this.checkBox_415_1,
            this.checkBox_415_2,
            this.checkBox_415_3,
            this.checkBox_415_4,
            this.checkBox_415_5,
            this.checkBox_415_6,
            this.checkBox_415_7,
            this.label99});
            this.panelGsmproInputsPrimary.Location = new System.Drawing.Point(8, 143);
            this.panelGsmproInputsPrimary.Name = "panelGsmproInputsPrimary";
            this.panelGsmproInputsPrimary.Size = new System.Drawing.Size(562, 80);
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(4, 4);
            this.label63.Name = "label63";
            this.label63.Text = "Input 1";
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(72, 4);
            this.label65.Name = "label65";
            this.label65.Text = "Input 2";
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(140, 4);
            this.label67.Name = "label67";
            this.label67.Text = "Input 3";
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(208, 4);
            this.label68.Name = "label68";
            this.label68.Text = "Input 4";
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(276, 4);
            this.label70.Name = "label70";
            this.label70.Text = "Input 5";
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(344, 4);
            this.label71.Name = "label71";
            this.label71.Text = "Input 6";
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(412, 4);
            this.label72.Name = "label72";
            this.label72.Text = "Input 7";
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(480, 4);
            this.label73.Name = "label73";
            this.label73.Text = "Input 8";
            this.checkBox_415_0.AutoSize = true;
            this.checkBox_415_0.Location = new System.Drawing.Point(18, 24);
            this.checkBox_415_0.Name = "checkBox_415_0";
            this.checkBox_415_1.AutoSize = true;
            this.checkBox_415_1.Location = new System.Drawing.Point(86, 24);
            this.checkBox_415_1.Name = "checkBox_415_1";
            this.checkBox_415_2.AutoSize = true;
            this.checkBox_415_2.Location = new System.Drawing.Point(154, 24);
            this.checkBox_415_2.Name = "checkBox_415_2";
            this.checkBox_415_3.AutoSize = true;
            this.checkBox_415_3.Location = new System.Drawing.Point(222, 24);
            this.checkBox_415_3.Name = "checkBox_415_3";
            this.checkBox_415_4.AutoSize = true;
            this.checkBox_415_4.Location = new System.Drawing.Point(290, 24);
            this.checkBox_415_4.Name = "checkBox_415_4";
            this.checkBox_415_5.AutoSize = true;
            this.checkBox_415_5.Location = new System.Drawing.Point(358, 24);
            this.checkBox_415_5.Name = "checkBox_415_5";
            this.checkBox_415_6.AutoSize = true;
            this.checkBox_415_6.Location = new System.Drawing.Point(426, 24);
            this.checkBox_415_6.Name = "checkBox_415_6";
            this.checkBox_415_7.AutoSize = true;
            this.checkBox_415_7.Location = new System.Drawing.Point(494, 24);
            this.checkBox_415_7.Name = "checkBox_415_7";
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(4, 52);
            this.label99.Name = "label99";
            this.label99.Text = "Ticked inputs are reported through the primary SIM.";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 230);
            this.label9.Name = "label9";
            this.label9.Text = "Inputs reported by SIM 2";
            this.panelGsmproInputsSecondary.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label74,
            this.label75,
            this.label76,
            this.label93,
            this.label94,
            this.label95,
            this.label96,
            this.label97,
            this.checkBox_416_0,
            this.checkBox_416_1,
            this.checkBox_416_2,
            this.checkBox_416_3,
            this.checkBox_416_4,
            this.checkBox_416_5,
            this.checkBox_416_6,
            this.checkBox_416_7,
            this.label100});
            this.panelGsmproInputsSecondary.Location = new System.Drawing.Point(8, 248);
            this.panelGsmproInputsSecondary.Name = "panelGsmproInputsSecondary";
            this.panelGsmproInputsSecondary.Size = new System.Drawing.Size(562, 76);
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(4, 4);
            this.label74.Name = "label74";
            this.label74.Text = "Input 1";
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(72, 4);
            this.label75.Name = "label75";
            this.label75.Text = "Input 2";
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(140, 4);
            this.label76.Name = "label76";
            this.label76.Text = "Input 3";
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(208, 4);
            this.label93.Name = "label93";
            this.label93.Text = "Input 4";
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(276, 4);
            this.label94.Name = "label94";
            this.label94.Text = "Input 5";
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(344, 4);
            this.label95.Name = "label95";
            this.label95.Text = "Input 6";
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(412, 4);
            this.label96.Name = "label96";
            this.label96.Text = "Input 7";
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(480, 4);
            this.label97.Name = "label97";
            this.label97.Text = "Input 8";
            this.checkBox_416_0.AutoSize = true;
            this.checkBox_416_0.Location = new System.Drawing.Point(18, 24);
            this.checkBox_416_0.Name = "checkBox_416_0";
            this.checkBox_416_1.AutoSize = true;
            this.checkBox_416_1.Location = new System.Drawing.Point(86, 24);
            this.checkBox_416_1.Name = "checkBox_416_1";
            this.checkBox_416_2.AutoSize = true;
            this.checkBox_416_2.Location = new System.Drawing.Point(154, 24);
            this.checkBox_416_2.Name = "checkBox_416_2";
            this.checkBox_416_3.AutoSize = true;
            this.checkBox_416_3.Location = new System.Drawing.Point(222, 24);
            this.checkBox_416_3.Name = "checkBox_416_3";
            this.checkBox_416_4.AutoSize = true;
            this.checkBox_416_4.Location = new System.Drawing.Point(290, 24);
            this.checkBox_416_4.Name = "checkBox_416_4";
            this.checkBox_416_5.AutoSize = true;
            this.checkBox_416_5.Location = new System.Drawing.Point(358, 24);
            this.checkBox_416_5.Name = "checkBox_416_5";
            this.checkBox_416_6.AutoSize = true;
            this.checkBox_416_6.Location = new System.Drawing.Point(426, 24);
            this.checkBox_416_6.Name = "checkBox_416_6";
            this.checkBox_416_7.AutoSize = true;
            this.checkBox_416_7.Location = new System.Drawing.Point(494, 24);
            this.checkBox_416_7.Name = "checkBox_416_7";
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(4, 52);
            this.label100.Name = "label100";
            this.label100.Text = "Ticked inputs are reported through the secondary SIM.";
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(590, 470);
            this.label118.Name = "label118";
            this.label118.Text = "Telephone numbers: digits and + only.";
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(590, 492);
            this.label119.Name = "label119";
            this.label119.Text = "Server address: host name or IP address, up to 64 characters.";
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(590, 514);
            this.label120.Name = "label120";
            this.label120.Text = "PIN: digits only.";
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(590, 536);
            this.label121.Name = "label121";
            this.label121.Text = "Periods and delays: 0 to 255.";
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(590, 558);
            this.label98.Name = "label98";
            this.label98.Text = "SIM PIN: 4 to 6 digits.";
            // 
            // homeControl
            // 
            this.homeControl.AutoScroll = true;
            this.homeControl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBoxHomeControl});
            this.homeControl.Name = "homeControl";
            this.homeControl.Text = "Home control";
            this.groupBoxHomeControl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pictureBoxKpdImage,
            this.labelMenuTitle,
            this.pictureBoxButtonFrameF2,
            this.pictureBoxButtonIconF2,
            this.labelButtonF2,
            this.pictureBoxPointerF2,
            this.pictureBoxButtonFrameF3,
            this.pictureBoxButtonIconF3,
            this.labelButtonF3,
            this.pictureBoxPointerF3,
            this.pictureBoxButtonFrameF5,
            this.pictureBoxButtonIconF5,
            this.labelButtonF5,
            this.pictureBoxPointerF5,
            this.pictureBoxButtonFrameF6,
            this.pictureBoxButtonIconF6,
            this.labelButtonF6,
            this.pictureBoxPointerF6,
            this.homeControlGridView});
            this.groupBoxHomeControl.Location = new System.Drawing.Point(6, 6);
            this.groupBoxHomeControl.Name = "groupBoxHomeControl";
            this.groupBoxHomeControl.Size = new System.Drawing.Size(1162, 670);
            this.groupBoxHomeControl.Text = "Home control menu";
            this.pictureBoxKpdImage.Image = global::PRiMAtool.Properties.Resources.primatool_homecontrol_sl;
            this.pictureBoxKpdImage.Location = new System.Drawing.Point(10, 20);
            this.pictureBoxKpdImage.Name = "pictureBoxKpdImage";
            this.pictureBoxKpdImage.Size = new System.Drawing.Size(360, 240);
            this.pictureBoxKpdImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.labelMenuTitle.Location = new System.Drawing.Point(90, 12);
            this.labelMenuTitle.Name = "labelMenuTitle";
            this.labelMenuTitle.Size = new System.Drawing.Size(180, 20);
            this.labelMenuTitle.Text = "Menu";
            this.labelMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBoxButtonFrameF2.Image = global::PRiMAtool.Properties.Resources.control_frame_L;
            this.pictureBoxButtonFrameF2.Location = new System.Drawing.Point(20, 50);
            this.pictureBoxButtonFrameF2.Name = "pictureBoxButtonFrameF2";
            this.pictureBoxButtonFrameF2.Size = new System.Drawing.Size(150, 60);
            this.pictureBoxButtonIconF2.Location = new System.Drawing.Point(6, 14);
            this.pictureBoxButtonIconF2.Name = "pictureBoxButtonIconF2";
            this.pictureBoxButtonIconF2.Size = new System.Drawing.Size(32, 32);
            this.labelButtonF2.Location = new System.Drawing.Point(42, 22);
            this.labelButtonF2.Name = "labelButtonF2";
            this.labelButtonF2.Size = new System.Drawing.Size(104, 17);
            this.labelButtonF2.Text = "F2";
            this.pictureBoxPointerF2.Image = global::PRiMAtool.Properties.Resources.FnPointer;
            this.pictureBoxPointerF2.Location = new System.Drawing.Point(4, 72);
            this.pictureBoxPointerF2.Name = "pictureBoxPointerF2";
            this.pictureBoxPointerF2.Size = new System.Drawing.Size(14, 16);
            this.pictureBoxPointerF2.Visible = false;
            this.pictureBoxButtonFrameF3.Image = global::PRiMAtool.Properties.Resources.control_frame_L;
            this.pictureBoxButtonFrameF3.Location = new System.Drawing.Point(20, 130);
            this.pictureBoxButtonFrameF3.Name = "pictureBoxButtonFrameF3";
            this.pictureBoxButtonFrameF3.Size = new System.Drawing.Size(150, 60);
            this.pictureBoxButtonIconF3.Location = new System.Drawing.Point(6, 14);
            this.pictureBoxButtonIconF3.Name = "pictureBoxButtonIconF3";
            this.pictureBoxButtonIconF3.Size = new System.Drawing.Size(32, 32);
            this.labelButtonF3.Location = new System.Drawing.Point(42, 22);
            this.labelButtonF3.Name = "labelButtonF3";
            this.labelButtonF3.Size = new System.Drawing.Size(104, 17);
            this.labelButtonF3.Text = "F3";
            this.pictureBoxPointerF3.Image = global::PRiMAtool.Properties.Resources.FnPointer;
            this.pictureBoxPointerF3.Location = new System.Drawing.Point(4, 152);
            this.pictureBoxPointerF3.Name = "pictureBoxPointerF3";
            this.pictureBoxPointerF3.Size = new System.Drawing.Size(14, 16);
            this.pictureBoxPointerF3.Visible = false;
            this.pictureBoxButtonFrameF5.Image = global::PRiMAtool.Properties.Resources.control_frame_R;
            this.pictureBoxButtonFrameF5.Location = new System.Drawing.Point(190, 50);
            this.pictureBoxButtonFrameF5.Name = "pictureBoxButtonFrameF5";
            this.pictureBoxButtonFrameF5.Size = new System.Drawing.Size(150, 60);
            this.pictureBoxButtonIconF5.Location = new System.Drawing.Point(6, 14);
            this.pictureBoxButtonIconF5.Name = "pictureBoxButtonIconF5";
            this.pictureBoxButtonIconF5.Size = new System.Drawing.Size(32, 32);
            this.labelButtonF5.Location = new System.Drawing.Point(42, 22);
            this.labelButtonF5.Name = "labelButtonF5";
            this.labelButtonF5.Size = new System.Drawing.Size(104, 17);
            this.labelButtonF5.Text = "F5";
            this.pictureBoxPointerF5.Image = global::PRiMAtool.Properties.Resources.FnPointer;
            this.pictureBoxPointerF5.Location = new System.Drawing.Point(342, 72);
            this.pictureBoxPointerF5.Name = "pictureBoxPointerF5";
            this.pictureBoxPointerF5.Size = new System.Drawing.Size(14, 16);
            this.pictureBoxPointerF5.Visible = false;
            this.pictureBoxButtonFrameF6.Image = global::PRiMAtool.Properties.Resources.control_frame_R;
            this.pictureBoxButtonFrameF6.Location = new System.Drawing.Point(190, 130);
            this.pictureBoxButtonFrameF6.Name = "pictureBoxButtonFrameF6";
            this.pictureBoxButtonFrameF6.Size = new System.Drawing.Size(150, 60);
            this.pictureBoxButtonIconF6.Location = new System.Drawing.Point(6, 14);
            this.pictureBoxButtonIconF6.Name = "pictureBoxButtonIconF6";
            this.pictureBoxButtonIconF6.Size = new System.Drawing.Size(32, 32);
            this.labelButtonF6.Location = new System.Drawing.Point(42, 22);
            this.labelButtonF6.Name = "labelButtonF6";
            this.labelButtonF6.Size = new System.Drawing.Size(104, 17);
            this.labelButtonF6.Text = "F6";
            this.pictureBoxPointerF6.Image = global::PRiMAtool.Properties.Resources.FnPointer;
            this.pictureBoxPointerF6.Location = new System.Drawing.Point(342, 152);
            this.pictureBoxPointerF6.Name = "pictureBoxPointerF6";
            this.pictureBoxPointerF6.Size = new System.Drawing.Size(14, 16);
            this.pictureBoxPointerF6.Visible = false;
            this.homeControlGridView.AllowUserToAddRows = false;
            this.homeControlGridView.AllowUserToDeleteRows = false;
            this.homeControlGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.homeControlGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNo,
            this.columnTitle,
            this.columnF2Function,
            this.columnF2Out,
            this.columnF2Icon,
            this.columnF3Function,
            this.columnF3Out,
            this.columnF3Icon,
            this.columnF5Function,
            this.columnF5Out,
            this.columnF5Icon,
            this.columnF6Function,
            this.columnF6Out,
            this.columnF6Icon});
            this.homeControlGridView.Location = new System.Drawing.Point(6, 270);
            this.homeControlGridView.Name = "homeControlGridView";
            this.homeControlGridView.RowHeadersVisible = false;
            this.homeControlGridView.Size = new System.Drawing.Size(1150, 390);
            this.columnNo.HeaderText = "No.";
            this.columnNo.Name = "columnNo";
            this.columnNo.ReadOnly = true;
            this.columnNo.Width = 35;
            this.columnTitle.HeaderText = "Menu title";
            this.columnTitle.Name = "columnTitle";
            this.columnTitle.Width = 120;
            this.columnF2Function.HeaderText = "F2 function";
            this.columnF2Function.Name = "columnF2Function";
            this.columnF2Function.Width = 110;
            this.columnF2Out.HeaderText = "F2 output";
            this.columnF2Out.Name = "columnF2Out";
            this.columnF2Out.Width = 80;
            this.columnF2Icon.HeaderText = "F2 icon";
            this.columnF2Icon.Name = "columnF2Icon";
            this.columnF2Icon.Width = 80;
            this.columnF3Function.HeaderText = "F3 function";
            this.columnF3Function.Name = "columnF3Function";
            this.columnF3Function.Width = 110;
            this.columnF3Out.HeaderText = "F3 output";
            this.columnF3Out.Name = "columnF3Out";
            this.columnF3Out.Width = 80;
            this.columnF3Icon.HeaderText = "F3 icon";
            this.columnF3Icon.Name = "columnF3Icon";
            this.columnF3Icon.Width = 80;
            this.columnF5Function.HeaderText = "F5 function";
            this.columnF5Function.Name = "columnF5Function";
            this.columnF5Function.Width = 110;
            this.columnF5Out.HeaderText = "F5 output";
            this.columnF5Out.Name = "columnF5Out";
            this.columnF5Out.Width = 80;
            this.columnF5Icon.HeaderText = "F5 icon";
            this.columnF5Icon.Name = "columnF5Icon";
            this.columnF5Icon.Width = 80;
            this.columnF6Function.HeaderText = "F6 function";
            this.columnF6Function.Name = "columnF6Function";
            this.columnF6Function.Width = 110;
            this.columnF6Out.HeaderText = "F6 output";
            this.columnF6Out.Name = "columnF6Out";
            this.columnF6Out.Width = 80;
            this.columnF6Icon.HeaderText = "F6 icon";
            this.columnF6Icon.Name = "columnF6Icon";
            this.columnF6Icon.Width = 80;
            // 
            // wlDevices
            // 
            this.wlDevices.AutoScroll = true;
            this.wlDevices.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dataGridViewWireless,
            this.buttonAddDetector,
            this.buttonAddOut,
            this.buttonAddRelay,
            this.buttonAddKpd,
            this.buttonEdit,
            this.buttonRemove,
            this.buttonWlRefresh,
            this.buttonWlBattRssi});
            this.wlDevices.Name = "wlDevices";
            this.wlDevices.Text = "Wireless devices";
            this.dataGridViewWireless.AllowUserToAddRows = false;
            this.dataGridViewWireless.AllowUserToDeleteRows = false;
            this.dataGridViewWireless.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWireless.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.wlIndex,
            this.wlSlot,
            this.wlName,
            this.wlType,
            this.wlUID,
            this.wlRSSI,
            this.wlBattery,
            this.wlShow,
            this.wlParam});
            this.dataGridViewWireless.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewWireless.Name = "dataGridViewWireless";
            this.dataGridViewWireless.ReadOnly = true;
            this.dataGridViewWireless.RowHeadersVisible = false;
            this.dataGridViewWireless.Size = new System.Drawing.Size(1162, 620);
            this.wlIndex.HeaderText = "No.";
            this.wlIndex.Name = "wlIndex";
            this.wlIndex.Width = 40;
            this.wlSlot.HeaderText = "Slot";
            this.wlSlot.Name = "wlSlot";
            this.wlSlot.Width = 50;
            this.wlName.HeaderText = "Name";
            this.wlName.Name = "wlName";
            this.wlName.Width = 180;
            this.wlType.HeaderText = "Type";
            this.wlType.Name = "wlType";
            this.wlType.Width = 120;
            this.wlUID.HeaderText = "UID";
            this.wlUID.Name = "wlUID";
            this.wlUID.Width = 120;
            this.wlRSSI.HeaderText = "Signal";
            this.wlRSSI.Name = "wlRSSI";
            this.wlRSSI.Width = 70;
            this.wlBattery.HeaderText = "Battery";
            this.wlBattery.Name = "wlBattery";
            this.wlBattery.Width = 70;
            this.wlShow.HeaderText = "Locate";
            this.wlShow.Name = "wlShow";
            this.wlShow.Text = "Show";
            this.wlShow.UseColumnTextForButtonValue = true;
            this.wlShow.Width = 60;
            this.wlParam.HeaderText = "Parameters";
            this.wlParam.Name = "wlParam";
            this.wlParam.Width = 300;
            this.buttonAddDetector.Location = new System.Drawing.Point(6, 634);
            this.buttonAddDetector.Name = "buttonAddDetector";
            this.buttonAddDetector.Size = new System.Drawing.Size(120, 30);
            this.buttonAddDetector.Text = "Add detector";
            this.buttonAddDetector.Click += new System.EventHandler(this.buttonAddDetector_Click);
            this.buttonAddOut.Location = new System.Drawing.Point(136, 634);
            this.buttonAddOut.Name = "buttonAddOut";
            this.buttonAddOut.Size = new System.Drawing.Size(120, 30);
            this.buttonAddOut.Text = "Add siren";
            this.buttonAddOut.Click += new System.EventHandler(this.buttonAddOut_Click);
            this.buttonAddRelay.Location = new System.Drawing.Point(266, 634);
            this.buttonAddRelay.Name = "buttonAddRelay";
            this.buttonAddRelay.Size = new System.Drawing.Size(120, 30);
            this.buttonAddRelay.Text = "Add relay";
            this.buttonAddRelay.Click += new System.EventHandler(this.buttonAddRelay_Click);
            this.buttonAddKpd.Location = new System.Drawing.Point(396, 634);
            this.buttonAddKpd.Name = "buttonAddKpd";
            this.buttonAddKpd.Size = new System.Drawing.Size(120, 30);
            this.buttonAddKpd.Text = "Add keypad";
            this.buttonAddKpd.Click += new System.EventHandler(this.buttonAddKpd_Click);
            this.buttonEdit.Location = new System.Drawing.Point(526, 634);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(120, 30);
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            this.buttonRemove.Location = new System.Drawing.Point(656, 634);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(120, 30);
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            this.buttonWlRefresh.Location = new System.Drawing.Point(786, 634);
            this.buttonWlRefresh.Name = "buttonWlRefresh";
            this.buttonWlRefresh.Size = new System.Drawing.Size(120, 30);
            this.buttonWlRefresh.Text = "Refresh";
            this.buttonWlRefresh.Click += new System.EventHandler(this.buttonWlRefresh_Click);
            this.buttonWlBattRssi.Location = new System.Drawing.Point(916, 634);
            this.buttonWlBattRssi.Name = "buttonWlBattRssi";
            this.buttonWlBattRssi.Size = new System.Drawing.Size(120, 30);
            this.buttonWlBattRssi.Text = "Battery and signal";
            this.buttonWlBattRssi.Click += new System.EventHandler(this.buttonWlBattRssi_Click);
            // 
            // diagnostics
            // 
            this.diagnostics.AutoScroll = true;
            this.diagnostics.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rtfTerminal,
            this.textBoxCommand,
            this.buttonDiagSend,
            this.button1,
            this.checkBoxAutoScroll,
            this.checkBoxGrepEnable,
            this.textBoxGrepFilter,
            this.checkBoxWriteLog,
            this.buttonLogFileName,
            this.groupBox2,
            this.groupBoxTestTransmissions});
            this.diagnostics.Name = "diagnostics";
            this.diagnostics.Text = "Diagnostics";
            this.rtfTerminal.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.rtfTerminal.Location = new System.Drawing.Point(6, 6);
            this.rtfTerminal.Name = "rtfTerminal";
            this.rtfTerminal.Size = new System.Drawing.Size(760, 560);
            this.textBoxCommand.Location = new System.Drawing.Point(6, 574);
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.Size = new System.Drawing.Size(660, 20);
            this.buttonDiagSend.Location = new System.Drawing.Point(676, 572);
            this.buttonDiagSend.Name = "buttonDiagSend";
            this.buttonDiagSend.Size = new System.Drawing.Size(90, 23);
            this.buttonDiagSend.Text = "Send";
            this.buttonDiagSend.Click += new System.EventHandler(this.button1_Click);
            this.button1.Location = new System.Drawing.Point(676, 602);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 23);
            this.button1.Text = "Clear";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            this.checkBoxAutoScroll.AutoSize = true;
            this.checkBoxAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoScroll.Checked = true;
            this.checkBoxAutoScroll.Location = new System.Drawing.Point(6, 604);
            this.checkBoxAutoScroll.Name = "checkBoxAutoScroll";
            this.checkBoxAutoScroll.Text = "Auto scroll";
            this.checkBoxGrepEnable.AutoSize = true;
            this.checkBoxGrepEnable.Location = new System.Drawing.Point(130, 604);
            this.checkBoxGrepEnable.Name = "checkBoxGrepEnable";
            this.checkBoxGrepEnable.Text = "Filter";
            this.checkBoxGrepEnable.CheckedChanged += new System.EventHandler(this.checkBoxGrepEnable_CheckedChanged);
            this.textBoxGrepFilter.Enabled = false;
            this.textBoxGrepFilter.Location = new System.Drawing.Point(210, 602);
            this.textBoxGrepFilter.Name = "textBoxGrepFilter";
            this.textBoxGrepFilter.Size = new System.Drawing.Size(200, 20);
            this.checkBoxWriteLog.AutoSize = true;
            this.checkBoxWriteLog.Location = new System.Drawing.Point(6, 634);
            this.checkBoxWriteLog.Name = "checkBoxWriteLog";
            this.checkBoxWriteLog.Text = "Write log to file";
            this.checkBoxWriteLog.CheckedChanged += new System.EventHandler(this.checkBoxWriteLog_CheckedChanged);
            this.buttonLogFileName.Location = new System.Drawing.Point(170, 630);
            this.buttonLogFileName.Name = "buttonLogFileName";
            this.buttonLogFileName.Size = new System.Drawing.Size(100, 23);
            this.buttonLogFileName.Text = "Log file...";
            this.buttonLogFileName.Click += new System.EventHandler(this.buttonLogFileName_Click);
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label141,
            this.textBox5,
            this.crcCalcButton,
            this.label151,
            this.textBox1,
            this.textBoxTlv,
            this.tlvGenButton,
            this.checkBox3,
            this.label55,
            this.numericUpDown1,
            this.buttonLogPhone,
            this.buttonLogConsole,
            this.buttonSockReconnect,
            this.buttonUpdateForms});
            this.groupBox2.Location = new System.Drawing.Point(776, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(392, 250);
            this.groupBox2.Text = "Tools";
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(10, 23);
            this.label141.Name = "label141";
            this.label141.Text = "Text";
            this.textBox5.Location = new System.Drawing.Point(60, 20);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(240, 20);
            this.crcCalcButton.Location = new System.Drawing.Point(306, 18);
            this.crcCalcButton.Name = "crcCalcButton";
            this.crcCalcButton.Size = new System.Drawing.Size(76, 23);
            this.crcCalcButton.Text = "CRC";
            this.crcCalcButton.Click += new System.EventHandler(this.crcCalcButton_Click_1);
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(10, 53);
            this.label151.Name = "label151";
            this.label151.Text = "Result";
            this.textBox1.Location = new System.Drawing.Point(60, 50);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(322, 20);
            this.textBoxTlv.Location = new System.Drawing.Point(60, 80);
            this.textBoxTlv.Name = "textBoxTlv";
            this.textBoxTlv.Size = new System.Drawing.Size(240, 20);
            this.tlvGenButton.Location = new System.Drawing.Point(306, 78);
            this.tlvGenButton.Name = "tlvGenButton";
            this.tlvGenButton.Size = new System.Drawing.Size(76, 23);
            this.tlvGenButton.Text = "TLV";
            this.tlvGenButton.Click += new System.EventHandler(this.tlvGenButton_Click);
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(10, 113);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "Send periodically";
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(170, 114);
            this.label55.Name = "label55";
            this.label55.Text = "Period";
            this.numericUpDown1.Location = new System.Drawing.Point(230, 111);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.buttonLogPhone.Location = new System.Drawing.Point(10, 145);
            this.buttonLogPhone.Name = "buttonLogPhone";
            this.buttonLogPhone.Size = new System.Drawing.Size(180, 23);
            this.buttonLogPhone.Text = "Log phone";
            this.buttonLogPhone.Click += new System.EventHandler(this.buttonLogPhone_Click);
            this.buttonLogConsole.Location = new System.Drawing.Point(200, 145);
            this.buttonLogConsole.Name = "buttonLogConsole";
            this.buttonLogConsole.Size = new System.Drawing.Size(180, 23);
            this.buttonLogConsole.Text = "Log console";
            this.buttonLogConsole.Click += new System.EventHandler(this.buttonLogConsole_Click);
            this.buttonSockReconnect.Location = new System.Drawing.Point(10, 178);
            this.buttonSockReconnect.Name = "buttonSockReconnect";
            this.buttonSockReconnect.Size = new System.Drawing.Size(180, 23);
            this.buttonSockReconnect.Text = "Reconnect socket";
            this.buttonSockReconnect.Click += new System.EventHandler(this.buttonSockReconnect_Click);
            this.buttonUpdateForms.Location = new System.Drawing.Point(200, 178);
            this.buttonUpdateForms.Name = "buttonUpdateForms";
            this.buttonUpdateForms.Size = new System.Drawing.Size(180, 23);
            this.buttonUpdateForms.Text = "Refresh forms";
            this.buttonUpdateForms.Click += new System.EventHandler(this.buttonUpdateForms_Click);
            this.groupBoxTestTransmissions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonRFCW0,
            this.buttonRFFSK0,
            this.buttonRFGEN0,
            this.button_RFRX0,
            this.button_RFTXCH0,
            this.buttonRFCW1,
            this.buttonRFFSK1,
            this.buttonRFGEN1,
            this.button_RFRX1,
            this.button_RFTXCH1});
            this.groupBoxTestTransmissions.Location = new System.Drawing.Point(776, 262);
            this.groupBoxTestTransmissions.Name = "groupBoxTestTransmissions";
            this.groupBoxTestTransmissions.Size = new System.Drawing.Size(392, 200);
            this.groupBoxTestTransmissions.Text = "RF test transmissions";
            this.buttonRFCW0.Location = new System.Drawing.Point(10, 22);
            this.buttonRFCW0.Name = "buttonRFCW0";
            this.buttonRFCW0.Size = new System.Drawing.Size(180, 23);
            this.buttonRFCW0.Text = "CW 0";
            this.buttonRFCW0.Click += new System.EventHandler(this.buttonRFCW0_Click);
            this.buttonRFFSK0.Location = new System.Drawing.Point(10, 55);
            this.buttonRFFSK0.Name = "buttonRFFSK0";
            this.buttonRFFSK0.Size = new System.Drawing.Size(180, 23);
            this.buttonRFFSK0.Text = "FSK 0";
            this.buttonRFFSK0.Click += new System.EventHandler(this.buttonRFFSK0_Click);
            this.buttonRFGEN0.Location = new System.Drawing.Point(10, 88);
            this.buttonRFGEN0.Name = "buttonRFGEN0";
            this.buttonRFGEN0.Size = new System.Drawing.Size(180, 23);
            this.buttonRFGEN0.Text = "GEN 0";
            this.buttonRFGEN0.Click += new System.EventHandler(this.buttonRFGEN0_Click);
            this.button_RFRX0.Location = new System.Drawing.Point(10, 121);
            this.button_RFRX0.Name = "button_RFRX0";
            this.button_RFRX0.Size = new System.Drawing.Size(180, 23);
            this.button_RFRX0.Text = "RX 0";
            this.button_RFRX0.Click += new System.EventHandler(this.button_RFRX0_Click);
            this.button_RFTXCH0.Location = new System.Drawing.Point(10, 154);
            this.button_RFTXCH0.Name = "button_RFTXCH0";
            this.button_RFTXCH0.Size = new System.Drawing.Size(180, 23);
            this.button_RFTXCH0.Text = "TX CH 0";
            this.button_RFTXCH0.Click += new System.EventHandler(this.button_RFTXCH0_Click);
            this.buttonRFCW1.Location = new System.Drawing.Point(200, 22);
            this.buttonRFCW1.Name = "buttonRFCW1";
            this.buttonRFCW1.Size = new System.Drawing.Size(180, 23);
            this.buttonRFCW1.Text = "CW 1";
            this.buttonRFCW1.Click += new System.EventHandler(this.buttonRFCW1_Click);
            this.buttonRFFSK1.Location = new System.Drawing.Point(200, 55);
            this.buttonRFFSK1.Name = "buttonRFFSK1";
            this.buttonRFFSK1.Size = new System.Drawing.Size(180, 23);
            this.buttonRFFSK1.Text = "FSK 1";
            this.buttonRFFSK1.Click += new System.EventHandler(this.buttonRFFSK1_Click);
            this.buttonRFGEN1.Location = new System.Drawing.Point(200, 88);
            this.buttonRFGEN1.Name = "buttonRFGEN1";
            this.buttonRFGEN1.Size = new System.Drawing.Size(180, 23);
            this.buttonRFGEN1.Text = "GEN 1";
            this.buttonRFGEN1.Click += new System.EventHandler(this.buttonRFGEN1_Click);
            this.button_RFRX1.Location = new System.Drawing.Point(200, 121);
            this.button_RFRX1.Name = "button_RFRX1";
            this.button_RFRX1.Size = new System.Drawing.Size(180, 23);
            this.button_RFRX1.Text = "RX 1";
            this.button_RFRX1.Click += new System.EventHandler(this.button_RFRX1_Click);
            this.button_RFTXCH1.Location = new System.Drawing.Point(200, 154);
            this.button_RFTXCH1.Name = "button_RFTXCH1";
            this.button_RFTXCH1.Size = new System.Drawing.Size(180, 23);
            this.button_RFTXCH1.Text = "TX CH 1";
            this.button_RFTXCH1.Click += new System.EventHandler(this.button_RFTXCH1_Click);
            this.serialReadTimer.Interval = 250;
            this.serialReadTimer.Tick += new System.EventHandler(this.serialReadTimer_Tick);
            this.userEntryError.ContainerControl = this;
            this.contextMenuSelectDeselectAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectAll,
            this.toolStripMenuItemDeselectAll});
            this.contextMenuSelectDeselectAll.Name = "contextMenuSelectDeselectAll";
            this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
            this.toolStripMenuItemSelectAll.Text = "Select all";
            this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
            this.toolStripMenuItemDeselectAll.Name = "toolStripMenuItemDeselectAll";
            this.toolStripMenuItemDeselectAll.Text = "Deselect all";
            this.toolStripMenuItemDeselectAll.Click += new System.EventHandler(this.toolStripMenuItemDeselectAll_Click);
            // 
            // PRiMAtoolMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 780);
            this.Controls.Add(this.tabControlMainTabs);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "PRiMAtoolMainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRiMAtool";
            this.Shown += new System.EventHandler(this.PRiMAtoolMainWindow_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.zonesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numbersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteCtrlRightsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsControlGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customMsgGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeControlGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWireless)).EndInit();
            this.tabControlMainTabs.ResumeLayout(false);
            this.tabControlMainTabs.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem virtualKeypadToolStripMenuItem;
        private System.Windows.Forms.Button buttonWlBattRssi;
    }
}
