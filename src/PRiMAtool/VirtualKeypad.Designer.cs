using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PRiMAtool
{
    partial class VirtualKeypad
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

        private System.Windows.Forms.GroupBox groupBox49;
        private System.Windows.Forms.Button buttonQuickArmStay;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonQuickArmAway;
        private System.Windows.Forms.RichTextBox virtualKeypadDisplay;
        private System.Windows.Forms.Button keyF4;
        private System.Windows.Forms.Button keyF5;
        private System.Windows.Forms.Button keyF6;
        private System.Windows.Forms.Button keyF2;
        private System.Windows.Forms.Button keyF3;
        private System.Windows.Forms.Button key0;
        private System.Windows.Forms.Button keyF1;
        private System.Windows.Forms.Button keySHARP;
        private System.Windows.Forms.Button keyASTRX;
        private System.Windows.Forms.Button key9;
        private System.Windows.Forms.Button key8;
        private System.Windows.Forms.Button key7;
        private System.Windows.Forms.Button key6;
        private System.Windows.Forms.Button key5;
        private System.Windows.Forms.Button key4;
        private System.Windows.Forms.Button key3;
        private System.Windows.Forms.Button key2;
        private System.Windows.Forms.Button key1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualKeypad));
            this.groupBox49 = new System.Windows.Forms.GroupBox();
            this.buttonQuickArmStay = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonQuickArmAway = new System.Windows.Forms.Button();
            this.virtualKeypadDisplay = new System.Windows.Forms.RichTextBox();
            this.keyF4 = new System.Windows.Forms.Button();
            this.keyF5 = new System.Windows.Forms.Button();
            this.keyF6 = new System.Windows.Forms.Button();
            this.keyF2 = new System.Windows.Forms.Button();
            this.keyF3 = new System.Windows.Forms.Button();
            this.key0 = new System.Windows.Forms.Button();
            this.keyF1 = new System.Windows.Forms.Button();
            this.keySHARP = new System.Windows.Forms.Button();
            this.keyASTRX = new System.Windows.Forms.Button();
            this.key9 = new System.Windows.Forms.Button();
            this.key8 = new System.Windows.Forms.Button();
            this.key7 = new System.Windows.Forms.Button();
            this.key6 = new System.Windows.Forms.Button();
            this.key5 = new System.Windows.Forms.Button();
            this.key4 = new System.Windows.Forms.Button();
            this.key3 = new System.Windows.Forms.Button();
            this.key2 = new System.Windows.Forms.Button();
            this.key1 = new System.Windows.Forms.Button();
            this.groupBox49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox49
            // 
            this.groupBox49.Controls.Add(this.buttonQuickArmStay);
            this.groupBox49.Controls.Add(this.pictureBox1);
            this.groupBox49.Controls.Add(this.buttonQuickArmAway);
            this.groupBox49.Controls.Add(this.virtualKeypadDisplay);
            this.groupBox49.Controls.Add(this.keyF4);
            this.groupBox49.Controls.Add(this.keyF5);
            this.groupBox49.Controls.Add(this.keyF6);
            this.groupBox49.Controls.Add(this.keyF2);
            this.groupBox49.Controls.Add(this.keyF3);
            this.groupBox49.Controls.Add(this.key0);
            this.groupBox49.Controls.Add(this.keyF1);
            this.groupBox49.Controls.Add(this.keySHARP);
            this.groupBox49.Controls.Add(this.keyASTRX);
            this.groupBox49.Controls.Add(this.key9);
            this.groupBox49.Controls.Add(this.key8);
            this.groupBox49.Controls.Add(this.key7);
            this.groupBox49.Controls.Add(this.key6);
            this.groupBox49.Controls.Add(this.key5);
            this.groupBox49.Controls.Add(this.key4);
            this.groupBox49.Controls.Add(this.key3);
            this.groupBox49.Controls.Add(this.key2);
            this.groupBox49.Controls.Add(this.key1);
            this.groupBox49.Location = new System.Drawing.Point(12, 2);
            this.groupBox49.Name = "groupBox49";
            this.groupBox49.Size = new System.Drawing.Size(320, 253);
            this.groupBox49.TabIndex = 122;
            this.groupBox49.TabStop = false;
            // 
            // buttonQuickArmStay
            // 
            this.buttonQuickArmStay.Location = new System.Drawing.Point(87, 221);
            this.buttonQuickArmStay.Name = "buttonQuickArmStay";
            this.buttonQuickArmStay.Size = new System.Drawing.Size(75, 23);
            this.buttonQuickArmStay.TabIndex = 123;
            this.buttonQuickArmStay.Text = "Q - Stay";
            this.buttonQuickArmStay.UseVisualStyleBackColor = true;
            this.buttonQuickArmStay.Click += new System.EventHandler(this.buttonQuickArmStay_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PRiMAtool.Properties.Resources.small_rays;
            this.pictureBox1.Location = new System.Drawing.Point(227, 218);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(87, 26);
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.TabStop = false;
            // 
            // buttonQuickArmAway
            // 
            this.buttonQuickArmAway.Location = new System.Drawing.Point(6, 221);
            this.buttonQuickArmAway.Name = "buttonQuickArmAway";
            this.buttonQuickArmAway.Size = new System.Drawing.Size(75, 23);
            this.buttonQuickArmAway.TabIndex = 122;
            this.buttonQuickArmAway.Text = "Q - Away";
            this.buttonQuickArmAway.UseVisualStyleBackColor = true;
            this.buttonQuickArmAway.Click += new System.EventHandler(this.buttonQuickArmAway_Click);
            // 
            // virtualKeypadDisplay
            // 
            this.virtualKeypadDisplay.Font = new System.Drawing.Font("Lucida Console", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.virtualKeypadDisplay.Location = new System.Drawing.Point(70, 44);
            this.virtualKeypadDisplay.Name = "virtualKeypadDisplay";
            this.virtualKeypadDisplay.Size = new System.Drawing.Size(181, 81);
            this.virtualKeypadDisplay.TabIndex = 37;
            this.virtualKeypadDisplay.Text = "";
            // 
            // keyF4
            // 
            this.keyF4.Location = new System.Drawing.Point(257, 44);
            this.keyF4.Name = "keyF4";
            this.keyF4.Size = new System.Drawing.Size(55, 23);
            this.keyF4.TabIndex = 36;
            this.keyF4.Text = "Away";
            this.keyF4.UseVisualStyleBackColor = true;
            this.keyF4.Click += new System.EventHandler(this.keyF4_Click);
            // 
            // keyF5
            // 
            this.keyF5.Location = new System.Drawing.Point(257, 73);
            this.keyF5.Name = "keyF5";
            this.keyF5.Size = new System.Drawing.Size(55, 23);
            this.keyF5.TabIndex = 35;
            this.keyF5.Text = "Stay";
            this.keyF5.UseVisualStyleBackColor = true;
            this.keyF5.Click += new System.EventHandler(this.keyF5_Click);
            // 
            // keyF6
            // 
            this.keyF6.Location = new System.Drawing.Point(257, 102);
            this.keyF6.Name = "keyF6";
            this.keyF6.Size = new System.Drawing.Size(55, 23);
            this.keyF6.TabIndex = 34;
            this.keyF6.Text = "Disarm";
            this.keyF6.UseVisualStyleBackColor = true;
            this.keyF6.Click += new System.EventHandler(this.keyF6_Click);
            // 
            // keyF2
            // 
            this.keyF2.Location = new System.Drawing.Point(9, 73);
            this.keyF2.Name = "keyF2";
            this.keyF2.Size = new System.Drawing.Size(55, 23);
            this.keyF2.TabIndex = 32;
            this.keyF2.Text = "F2";
            this.keyF2.UseVisualStyleBackColor = true;
            this.keyF2.Click += new System.EventHandler(this.keyF2_Click);
            // 
            // keyF3
            // 
            this.keyF3.Location = new System.Drawing.Point(9, 102);
            this.keyF3.Name = "keyF3";
            this.keyF3.Size = new System.Drawing.Size(55, 23);
            this.keyF3.TabIndex = 33;
            this.keyF3.Text = "Menu";
            this.keyF3.UseVisualStyleBackColor = true;
            this.keyF3.Click += new System.EventHandler(this.keyF3_Click);
            // 
            // key0
            // 
            this.key0.Location = new System.Drawing.Point(215, 189);
            this.key0.Name = "key0";
            this.key0.Size = new System.Drawing.Size(45, 23);
            this.key0.TabIndex = 30;
            this.key0.Text = "0";
            this.key0.UseVisualStyleBackColor = true;
            this.key0.Click += new System.EventHandler(this.key0_Click_1);
            // 
            // keyF1
            // 
            this.keyF1.Location = new System.Drawing.Point(9, 44);
            this.keyF1.Name = "keyF1";
            this.keyF1.Size = new System.Drawing.Size(55, 23);
            this.keyF1.TabIndex = 31;
            this.keyF1.Text = "F1";
            this.keyF1.UseVisualStyleBackColor = true;
            this.keyF1.Click += new System.EventHandler(this.keyF1_Click);
            // 
            // keySHARP
            // 
            this.keySHARP.Location = new System.Drawing.Point(215, 160);
            this.keySHARP.Name = "keySHARP";
            this.keySHARP.Size = new System.Drawing.Size(45, 23);
            this.keySHARP.TabIndex = 29;
            this.keySHARP.Text = "#";
            this.keySHARP.UseVisualStyleBackColor = true;
            this.keySHARP.Click += new System.EventHandler(this.keySHARP_Click);
            // 
            // keyASTRX
            // 
            this.keyASTRX.Location = new System.Drawing.Point(215, 131);
            this.keyASTRX.Name = "keyASTRX";
            this.keyASTRX.Size = new System.Drawing.Size(45, 23);
            this.keyASTRX.TabIndex = 28;
            this.keyASTRX.Text = "*";
            this.keyASTRX.UseVisualStyleBackColor = true;
            this.keyASTRX.Click += new System.EventHandler(this.keyASTRX_Click);
            // 
            // key9
            // 
            this.key9.Location = new System.Drawing.Point(164, 189);
            this.key9.Name = "key9";
            this.key9.Size = new System.Drawing.Size(45, 23);
            this.key9.TabIndex = 27;
            this.key9.Text = "9";
            this.key9.UseVisualStyleBackColor = true;
            this.key9.Click += new System.EventHandler(this.key9_Click);
            // 
            // key8
            // 
            this.key8.Location = new System.Drawing.Point(113, 189);
            this.key8.Name = "key8";
            this.key8.Size = new System.Drawing.Size(45, 23);
            this.key8.TabIndex = 26;
            this.key8.Text = "8";
            this.key8.UseVisualStyleBackColor = true;
            this.key8.Click += new System.EventHandler(this.key8_Click);
            // 
            // key7
            // 
            this.key7.Location = new System.Drawing.Point(62, 189);
            this.key7.Name = "key7";
            this.key7.Size = new System.Drawing.Size(45, 23);
            this.key7.TabIndex = 25;
            this.key7.Text = "7";
            this.key7.UseVisualStyleBackColor = true;
            this.key7.Click += new System.EventHandler(this.key7_Click);
            // 
            // key6
            // 
            this.key6.Location = new System.Drawing.Point(164, 160);
            this.key6.Name = "key6";
            this.key6.Size = new System.Drawing.Size(45, 23);
            this.key6.TabIndex = 24;
            this.key6.Text = "6";
            this.key6.UseVisualStyleBackColor = true;
            this.key6.Click += new System.EventHandler(this.key6_Click);
            // 
            // key5
            // 
            this.key5.Location = new System.Drawing.Point(113, 160);
            this.key5.Name = "key5";
            this.key5.Size = new System.Drawing.Size(45, 23);
            this.key5.TabIndex = 23;
            this.key5.Text = "5";
            this.key5.UseVisualStyleBackColor = true;
            this.key5.Click += new System.EventHandler(this.key5_Click);
            // 
            // key4
            // 
            this.key4.Location = new System.Drawing.Point(62, 160);
            this.key4.Name = "key4";
            this.key4.Size = new System.Drawing.Size(45, 23);
            this.key4.TabIndex = 22;
            this.key4.Text = "4";
            this.key4.UseVisualStyleBackColor = true;
            this.key4.Click += new System.EventHandler(this.key4_Click);
            // 
            // key3
            // 
            this.key3.Location = new System.Drawing.Point(164, 131);
            this.key3.Name = "key3";
            this.key3.Size = new System.Drawing.Size(45, 23);
            this.key3.TabIndex = 21;
            this.key3.Text = "3";
            this.key3.UseVisualStyleBackColor = true;
            this.key3.Click += new System.EventHandler(this.key3_Click);
            // 
            // key2
            // 
            this.key2.Location = new System.Drawing.Point(113, 131);
            this.key2.Name = "key2";
            this.key2.Size = new System.Drawing.Size(45, 23);
            this.key2.TabIndex = 20;
            this.key2.Text = "2";
            this.key2.UseVisualStyleBackColor = true;
            this.key2.Click += new System.EventHandler(this.key2_Click);
            // 
            // key1
            // 
            this.key1.Location = new System.Drawing.Point(62, 131);
            this.key1.Name = "key1";
            this.key1.Size = new System.Drawing.Size(45, 23);
            this.key1.TabIndex = 19;
            this.key1.Text = "1";
            this.key1.UseVisualStyleBackColor = true;
            this.key1.Click += new System.EventHandler(this.key1_Click);
            // 
            // VirtualKeypad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(344, 264);
            this.Controls.Add(this.groupBox49);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VirtualKeypad";
            this.Text = "Virtual keypad";
            this.groupBox49.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
