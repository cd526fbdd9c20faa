namespace PRiMAtool
    {
        partial class CID_wizard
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
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CID_wizard));
                this.buttonOK = new System.Windows.Forms.Button();
                this.buttonCancel = new System.Windows.Forms.Button();
                this.label2 = new System.Windows.Forms.Label();
                this.label3 = new System.Windows.Forms.Label();
                this.numericUpDownPart = new System.Windows.Forms.NumericUpDown();
                this.numericUpDownZone = new System.Windows.Forms.NumericUpDown();
                this.label4 = new System.Windows.Forms.Label();
                this.labelTitle = new System.Windows.Forms.Label();
                this.textBoxEvtCode = new System.Windows.Forms.MaskedTextBox();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPart)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZone)).BeginInit();
                this.SuspendLayout();
                // 
                // buttonOK
                // 
                this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
                resources.ApplyResources(this.buttonOK, "buttonOK");
                this.buttonOK.Name = "buttonOK";
                this.buttonOK.UseVisualStyleBackColor = true;
                this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
                // 
                // buttonCancel
                // 
                this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                resources.ApplyResources(this.buttonCancel, "buttonCancel");
                this.buttonCancel.Name = "buttonCancel";
                this.buttonCancel.UseVisualStyleBackColor = true;
                this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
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
                // numericUpDownPart
                // 
                resources.ApplyResources(this.numericUpDownPart, "numericUpDownPart");
                this.numericUpDownPart.Maximum = new decimal(new int[] {
                99,
                0,
                0,
                0});
                this.numericUpDownPart.Name = "numericUpDownPart";
                this.numericUpDownPart.ValueChanged += new System.EventHandler(this.numericUpDownPart_ValueChanged);
                // 
                // numericUpDownZone
                // 
                resources.ApplyResources(this.numericUpDownZone, "numericUpDownZone");
                this.numericUpDownZone.Maximum = new decimal(new int[] {
                255,
                0,
                0,
                0});
                this.numericUpDownZone.Name = "numericUpDownZone";
                this.numericUpDownZone.ValueChanged += new System.EventHandler(this.numericUpDownZone_ValueChanged);
                // 
                // label4
                // 
                resources.ApplyResources(this.label4, "label4");
                this.label4.Name = "label4";
                // 
                // labelTitle
                // 
                resources.ApplyResources(this.labelTitle, "labelTitle");
                this.labelTitle.Name = "labelTitle";
                // 
                // textBoxEvtCode
                // 
                resources.ApplyResources(this.textBoxEvtCode, "textBoxEvtCode");
                this.textBoxEvtCode.Name = "textBoxEvtCode";
                this.textBoxEvtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEvtCode_KeyPress);
                // 
                // CID_wizard
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.textBoxEvtCode);
                this.Controls.Add(this.labelTitle);
                this.Controls.Add(this.label4);
                this.Controls.Add(this.numericUpDownZone);
                this.Controls.Add(this.numericUpDownPart);
                this.Controls.Add(this.label3);
                this.Controls.Add(this.label2);
                this.Controls.Add(this.buttonCancel);
                this.Controls.Add(this.buttonOK);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.Name = "CID_wizard";
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPart)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZone)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }

            #endregion

            private System.Windows.Forms.Button buttonOK;
            private System.Windows.Forms.Button buttonCancel;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.NumericUpDown numericUpDownPart;
            private System.Windows.Forms.NumericUpDown numericUpDownZone;
            private System.Windows.Forms.Label label4;
            private System.Windows.Forms.Label labelTitle;
            private System.Windows.Forms.MaskedTextBox textBoxEvtCode;
        }
    }
