namespace PRiMAtool
{
    partial class PRiMAtoolConfigWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelComPort = new System.Windows.Forms.Label();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.labelCustomComPort = new System.Windows.Forms.Label();
            this.textBoxCustomComPort = new System.Windows.Forms.TextBox();
            this.labelNetworkPort = new System.Windows.Forms.Label();
            this.numericUpDownNetworkPort = new System.Windows.Forms.NumericUpDown();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelDefaultDevice = new System.Windows.Forms.Label();
            this.comboBoxDefaultDevice = new System.Windows.Forms.ComboBox();
            this.labelDataPath = new System.Windows.Forms.Label();
            this.textBoxDataPath = new System.Windows.Forms.TextBox();
            this.buttonDataPath = new System.Windows.Forms.Button();
            this.labelKeyAllMight = new System.Windows.Forms.Label();
            this.textBoxKeyAllMight = new System.Windows.Forms.TextBox();
            this.checkBoxProgramKeyAllMight = new System.Windows.Forms.CheckBox();
            this.checkBoxAdvancedMode = new System.Windows.Forms.CheckBox();
            this.checkBoxTemplateMode = new System.Windows.Forms.CheckBox();
            this.checkBoxAlwaysUploadAll = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.buttonPassword = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNetworkPort)).BeginInit();
            this.SuspendLayout();
            // 
            // labelComPort
            // 
            this.labelComPort.AutoSize = true;
            this.labelComPort.Location = new System.Drawing.Point(12, 15);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.TabIndex = 0;
            this.labelComPort.Text = "COM port:";
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComPort.Location = new System.Drawing.Point(150, 12);
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.Size = new System.Drawing.Size(250, 21);
            this.comboBoxComPort.TabIndex = 1;
            this.comboBoxComPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxComPort_SelectedIndexChanged);
            // 
            // labelCustomComPort
            // 
            this.labelCustomComPort.AutoSize = true;
            this.labelCustomComPort.Location = new System.Drawing.Point(12, 42);
            this.labelCustomComPort.Name = "labelCustomComPort";
            this.labelCustomComPort.TabIndex = 2;
            // 
            // textBoxCustomComPort
            // 
            this.textBoxCustomComPort.Location = new System.Drawing.Point(150, 39);
            this.textBoxCustomComPort.Name = "textBoxCustomComPort";
            this.textBoxCustomComPort.Size = new System.Drawing.Size(250, 20);
            this.textBoxCustomComPort.TabIndex = 3;
            // 
            // labelNetworkPort
            // 
            this.labelNetworkPort.AutoSize = true;
            this.labelNetworkPort.Location = new System.Drawing.Point(12, 68);
            this.labelNetworkPort.Name = "labelNetworkPort";
            this.labelNetworkPort.TabIndex = 4;
            this.labelNetworkPort.Text = "Network port:";
            // 
            // numericUpDownNetworkPort
            // 
            this.numericUpDownNetworkPort.Location = new System.Drawing.Point(150, 66);
            this.numericUpDownNetworkPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownNetworkPort.Name = "numericUpDownNetworkPort";
            this.numericUpDownNetworkPort.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownNetworkPort.TabIndex = 5;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(12, 95);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.TabIndex = 6;
            this.labelLanguage.Text = "Language:";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Location = new System.Drawing.Point(150, 92);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(80, 21);
            this.comboBoxLanguage.TabIndex = 7;
            // 
            // labelDefaultDevice
            // 
            this.labelDefaultDevice.AutoSize = true;
            this.labelDefaultDevice.Location = new System.Drawing.Point(12, 122);
            this.labelDefaultDevice.Name = "labelDefaultDevice";
            this.labelDefaultDevice.TabIndex = 8;
            this.labelDefaultDevice.Text = "Default device:";
            // 
            // comboBoxDefaultDevice
            // 
            this.comboBoxDefaultDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefaultDevice.Location = new System.Drawing.Point(150, 119);
            this.comboBoxDefaultDevice.Name = "comboBoxDefaultDevice";
            this.comboBoxDefaultDevice.Size = new System.Drawing.Size(250, 21);
            this.comboBoxDefaultDevice.TabIndex = 9;
            // 
            // labelDataPath
            // 
            this.labelDataPath.AutoSize = true;
            this.labelDataPath.Location = new System.Drawing.Point(12, 149);
            this.labelDataPath.Name = "labelDataPath";
            this.labelDataPath.TabIndex = 10;
            this.labelDataPath.Text = "Data folder:";
            // 
            // textBoxDataPath
            // 
            this.textBoxDataPath.Location = new System.Drawing.Point(150, 146);
            this.textBoxDataPath.Name = "textBoxDataPath";
            this.textBoxDataPath.ReadOnly = true;
            this.textBoxDataPath.Size = new System.Drawing.Size(214, 20);
            this.textBoxDataPath.TabIndex = 11;
            // 
            // buttonDataPath
            // 
            this.buttonDataPath.Location = new System.Drawing.Point(370, 145);
            this.buttonDataPath.Name = "buttonDataPath";
            this.buttonDataPath.Size = new System.Drawing.Size(30, 22);
            this.buttonDataPath.TabIndex = 12;
            this.buttonDataPath.Text = "...";
            this.buttonDataPath.UseVisualStyleBackColor = true;
            this.buttonDataPath.Click += new System.EventHandler(this.buttonDataPath_Click);
            // 
            // labelKeyAllMight
            // 
            this.labelKeyAllMight.AutoSize = true;
            this.labelKeyAllMight.Location = new System.Drawing.Point(12, 176);
            this.labelKeyAllMight.Name = "labelKeyAllMight";
            this.labelKeyAllMight.TabIndex = 13;
            this.labelKeyAllMight.Text = "Master key:";
            // 
            // textBoxKeyAllMight
            // 
            this.textBoxKeyAllMight.Location = new System.Drawing.Point(150, 173);
            this.textBoxKeyAllMight.Name = "textBoxKeyAllMight";
            this.textBoxKeyAllMight.Size = new System.Drawing.Size(250, 20);
            this.textBoxKeyAllMight.TabIndex = 14;
            // 
            // checkBoxProgramKeyAllMight
            // 
            this.checkBoxProgramKeyAllMight.AutoSize = true;
            this.checkBoxProgramKeyAllMight.Location = new System.Drawing.Point(150, 199);
            this.checkBoxProgramKeyAllMight.Name = "checkBoxProgramKeyAllMight";
            this.checkBoxProgramKeyAllMight.TabIndex = 15;
            this.checkBoxProgramKeyAllMight.Text = "Always program the master key";
            // 
            // checkBoxAdvancedMode
            // 
            this.checkBoxAdvancedMode.AutoSize = true;
            this.checkBoxAdvancedMode.Location = new System.Drawing.Point(12, 230);
            this.checkBoxAdvancedMode.Name = "checkBoxAdvancedMode";
            this.checkBoxAdvancedMode.TabIndex = 16;
            this.checkBoxAdvancedMode.Text = "Advanced mode (diagnostics tab)";
            // 
            // checkBoxTemplateMode
            // 
            this.checkBoxTemplateMode.AutoSize = true;
            this.checkBoxTemplateMode.Location = new System.Drawing.Point(12, 253);
            this.checkBoxTemplateMode.Name = "checkBoxTemplateMode";
            this.checkBoxTemplateMode.TabIndex = 17;
            this.checkBoxTemplateMode.Text = "Template programming mode";
            // 
            // checkBoxAlwaysUploadAll
            // 
            this.checkBoxAlwaysUploadAll.AutoSize = true;
            this.checkBoxAlwaysUploadAll.Location = new System.Drawing.Point(12, 276);
            this.checkBoxAlwaysUploadAll.Name = "checkBoxAlwaysUploadAll";
            this.checkBoxAlwaysUploadAll.TabIndex = 18;
            this.checkBoxAlwaysUploadAll.Text = "Always upload all settings";
            // 
            // checkBoxCheckForUpdates
            // 
            this.checkBoxCheckForUpdates.AutoSize = true;
            this.checkBoxCheckForUpdates.Location = new System.Drawing.Point(12, 299);
            this.checkBoxCheckForUpdates.Name = "checkBoxCheckForUpdates";
            this.checkBoxCheckForUpdates.TabIndex = 19;
            this.checkBoxCheckForUpdates.Text = "Check for updates at start";
            // 
            // buttonPassword
            // 
            this.buttonPassword.Location = new System.Drawing.Point(12, 330);
            this.buttonPassword.Name = "buttonPassword";
            this.buttonPassword.Size = new System.Drawing.Size(150, 23);
            this.buttonPassword.TabIndex = 20;
            this.buttonPassword.Text = "Start-up password...";
            this.buttonPassword.UseVisualStyleBackColor = true;
            this.buttonPassword.Click += new System.EventHandler(this.buttonPassword_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(244, 372);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 21;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(325, 372);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 22;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PRiMAtoolConfigWindow
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(412, 407);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonPassword);
            this.Controls.Add(this.checkBoxCheckForUpdates);
            this.Controls.Add(this.checkBoxAlwaysUploadAll);
            this.Controls.Add(this.checkBoxTemplateMode);
            this.Controls.Add(this.checkBoxAdvancedMode);
            this.Controls.Add(this.checkBoxProgramKeyAllMight);
            this.Controls.Add(this.textBoxKeyAllMight);
            this.Controls.Add(this.labelKeyAllMight);
            this.Controls.Add(this.buttonDataPath);
            this.Controls.Add(this.textBoxDataPath);
            this.Controls.Add(this.labelDataPath);
            this.Controls.Add(this.comboBoxDefaultDevice);
            this.Controls.Add(this.labelDefaultDevice);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.numericUpDownNetworkPort);
            this.Controls.Add(this.labelNetworkPort);
            this.Controls.Add(this.textBoxCustomComPort);
            this.Controls.Add(this.labelCustomComPort);
            this.Controls.Add(this.comboBoxComPort);
            this.Controls.Add(this.labelComPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PRiMAtoolConfigWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure PRiMAtool";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNetworkPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.ComboBox comboBoxComPort;
        private System.Windows.Forms.Label labelCustomComPort;
        private System.Windows.Forms.TextBox textBoxCustomComPort;
        private System.Windows.Forms.Label labelNetworkPort;
        private System.Windows.Forms.NumericUpDown numericUpDownNetworkPort;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelDefaultDevice;
        private System.Windows.Forms.ComboBox comboBoxDefaultDevice;
        private System.Windows.Forms.Label labelDataPath;
        private System.Windows.Forms.TextBox textBoxDataPath;
        private System.Windows.Forms.Button buttonDataPath;
        private System.Windows.Forms.Label labelKeyAllMight;
        private System.Windows.Forms.TextBox textBoxKeyAllMight;
        private System.Windows.Forms.CheckBox checkBoxProgramKeyAllMight;
        private System.Windows.Forms.CheckBox checkBoxAdvancedMode;
        private System.Windows.Forms.CheckBox checkBoxTemplateMode;
        private System.Windows.Forms.CheckBox checkBoxAlwaysUploadAll;
        private System.Windows.Forms.CheckBox checkBoxCheckForUpdates;
        private System.Windows.Forms.Button buttonPassword;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
