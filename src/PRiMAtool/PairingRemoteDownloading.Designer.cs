using System;

namespace PRiMAtool
{
    partial class PairingRemoteDownloading
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PairingRemoteDownloading));
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.textBoxPairingCodePrompt = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxInstCode = new System.Windows.Forms.MaskedTextBox();
            this.spinningWheel = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxConnectWithKey = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinningWheel)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PRiMAtool.Properties.Resources.network_cloud_icon;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // buttonAbort
            // 
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // textBoxPairingCodePrompt
            // 
            resources.ApplyResources(this.textBoxPairingCodePrompt, "textBoxPairingCodePrompt");
            this.textBoxPairingCodePrompt.Name = "textBoxPairingCodePrompt";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxInstCode
            // 
            resources.ApplyResources(this.textBoxInstCode, "textBoxInstCode");
            this.textBoxInstCode.Name = "textBoxInstCode";
            this.textBoxInstCode.UseSystemPasswordChar = true;
            this.textBoxInstCode.Click += new System.EventHandler(this.textBoxInstCode_Click);
            // 
            // spinningWheel
            // 
            resources.ApplyResources(this.spinningWheel, "spinningWheel");
            this.spinningWheel.Name = "spinningWheel";
            this.spinningWheel.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // checkBoxConnectWithKey
            // 
            resources.ApplyResources(this.checkBoxConnectWithKey, "checkBoxConnectWithKey");
            this.checkBoxConnectWithKey.Name = "checkBoxConnectWithKey";
            this.checkBoxConnectWithKey.UseVisualStyleBackColor = true;
            this.checkBoxConnectWithKey.CheckedChanged += new System.EventHandler(this.checkBoxConnectWithKey_CheckedChanged);
            // 
            // PairingRemoteDownloading
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxConnectWithKey);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.spinningWheel);
            this.Controls.Add(this.textBoxInstCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPairingCodePrompt);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PairingCodePrompt";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinningWheel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.MaskedTextBox textBoxPairingCodePrompt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox textBoxInstCode;
        private System.Windows.Forms.PictureBox spinningWheel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxConnectWithKey;

    }
}
