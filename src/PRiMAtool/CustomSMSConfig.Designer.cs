namespace PRiMAtool
{
    partial class CustomSMSConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSMSConfig));
            this.groupBox51 = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_751 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_752 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_760 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_761 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_762 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_759 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_758 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_757 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_756 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_755 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_754 = new System.Windows.Forms.MaskedTextBox();
            this.textBox_753 = new System.Windows.Forms.MaskedTextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox51.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox51
            // 
            resources.ApplyResources(this.groupBox51, "groupBox51");
            this.groupBox51.Controls.Add(this.label4);
            this.groupBox51.Controls.Add(this.label3);
            this.groupBox51.Controls.Add(this.textBox_762);
            this.groupBox51.Controls.Add(this.label2);
            this.groupBox51.Controls.Add(this.textBox_761);
            this.groupBox51.Controls.Add(this.textBox_760);
            this.groupBox51.Controls.Add(this.textBox_752);
            this.groupBox51.Controls.Add(this.label1);
            this.groupBox51.Controls.Add(this.label124);
            this.groupBox51.Controls.Add(this.label123);
            this.groupBox51.Controls.Add(this.label122);
            this.groupBox51.Controls.Add(this.label121);
            this.groupBox51.Controls.Add(this.label120);
            this.groupBox51.Controls.Add(this.label119);
            this.groupBox51.Controls.Add(this.textBox_759);
            this.groupBox51.Controls.Add(this.textBox_758);
            this.groupBox51.Controls.Add(this.textBox_757);
            this.groupBox51.Controls.Add(this.textBox_756);
            this.groupBox51.Controls.Add(this.textBox_755);
            this.groupBox51.Controls.Add(this.textBox_754);
            this.groupBox51.Controls.Add(this.textBox_753);
            this.groupBox51.Controls.Add(this.label118);
            this.groupBox51.Controls.Add(this.textBox_751);
            this.groupBox51.Controls.Add(this.label69);
            this.groupBox51.Name = "groupBox51";
            this.groupBox51.TabStop = false;
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBox_751
            // 
            resources.ApplyResources(this.textBox_751, "textBox_751");
            this.textBox_751.Name = "textBox_751";
            // 
            // textBox_752
            // 
            resources.ApplyResources(this.textBox_752, "textBox_752");
            this.textBox_752.Name = "textBox_752";
            // 
            // textBox_760
            // 
            resources.ApplyResources(this.textBox_760, "textBox_760");
            this.textBox_760.Name = "textBox_760";
            // 
            // textBox_761
            // 
            resources.ApplyResources(this.textBox_761, "textBox_761");
            this.textBox_761.Name = "textBox_761";
            // 
            // textBox_762
            // 
            resources.ApplyResources(this.textBox_762, "textBox_762");
            this.textBox_762.Name = "textBox_762";
            // 
            // textBox_759
            // 
            resources.ApplyResources(this.textBox_759, "textBox_759");
            this.textBox_759.Name = "textBox_759";
            // 
            // textBox_758
            // 
            resources.ApplyResources(this.textBox_758, "textBox_758");
            this.textBox_758.Name = "textBox_758";
            // 
            // textBox_757
            // 
            resources.ApplyResources(this.textBox_757, "textBox_757");
            this.textBox_757.Name = "textBox_757";
            // 
            // textBox_756
            // 
            resources.ApplyResources(this.textBox_756, "textBox_756");
            this.textBox_756.Name = "textBox_756";
            // 
            // textBox_755
            // 
            resources.ApplyResources(this.textBox_755, "textBox_755");
            this.textBox_755.Name = "textBox_755";
            // 
            // textBox_754
            // 
            resources.ApplyResources(this.textBox_754, "textBox_754");
            this.textBox_754.Name = "textBox_754";
            // 
            // textBox_753
            // 
            resources.ApplyResources(this.textBox_753, "textBox_753");
            this.textBox_753.Name = "textBox_753";
            // 
            // label118
            // 
            resources.ApplyResources(this.label118, "label118");
            this.label118.Name = "label118";
            // 
            // label119
            // 
            resources.ApplyResources(this.label119, "label119");
            this.label119.Name = "label119";
            // 
            // label120
            // 
            resources.ApplyResources(this.label120, "label120");
            this.label120.Name = "label120";
            // 
            // label121
            // 
            resources.ApplyResources(this.label121, "label121");
            this.label121.Name = "label121";
            // 
            // label122
            // 
            resources.ApplyResources(this.label122, "label122");
            this.label122.Name = "label122";
            // 
            // label123
            // 
            resources.ApplyResources(this.label123, "label123");
            this.label123.Name = "label123";
            // 
            // label124
            // 
            resources.ApplyResources(this.label124, "label124");
            this.label124.Name = "label124";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // CustomSMSConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox51);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomSMSConfig";
            this.groupBox51.ResumeLayout(false);
            this.groupBox51.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox51;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.MaskedTextBox textBox_759;
        private System.Windows.Forms.MaskedTextBox textBox_758;
        private System.Windows.Forms.MaskedTextBox textBox_757;
        private System.Windows.Forms.MaskedTextBox textBox_756;
        private System.Windows.Forms.MaskedTextBox textBox_755;
        private System.Windows.Forms.MaskedTextBox textBox_754;
        private System.Windows.Forms.MaskedTextBox textBox_753;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.MaskedTextBox textBox_751;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.MaskedTextBox textBox_752;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox textBox_760;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox textBox_762;
        private System.Windows.Forms.MaskedTextBox textBox_761;
    }
}
