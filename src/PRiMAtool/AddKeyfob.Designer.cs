namespace PRiMAtool
{
    partial class AddKeyfob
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
            this.pictureBoxKeyfob = new System.Windows.Forms.PictureBox();
            this.labelSlot = new System.Windows.Forms.Label();
            this.labelSlotNumber = new System.Windows.Forms.Label();
            this.labelSerial = new System.Windows.Forms.Label();
            this.textBoxSerial = new System.Windows.Forms.TextBox();
            this.buttonBind = new System.Windows.Forms.Button();
            this.labelBindingStatus = new System.Windows.Forms.Label();
            this.labelUser = new System.Windows.Forms.Label();
            this.comboBoxUser = new System.Windows.Forms.ComboBox();
            this.labelButtonA = new System.Windows.Forms.Label();
            this.comboBoxButtonA = new System.Windows.Forms.ComboBox();
            this.labelButtonB = new System.Windows.Forms.Label();
            this.comboBoxButtonB = new System.Windows.Forms.ComboBox();
            this.labelButtonC = new System.Windows.Forms.Label();
            this.comboBoxButtonC = new System.Windows.Forms.ComboBox();
            this.labelButtonD = new System.Windows.Forms.Label();
            this.comboBoxButtonD = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeyfob)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxKeyfob
            // 
            this.pictureBoxKeyfob.Image = global::PRiMAtool.Properties.Resources.rmt4_flat_SM_greyed;
            this.pictureBoxKeyfob.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxKeyfob.Name = "pictureBoxKeyfob";
            this.pictureBoxKeyfob.Size = new System.Drawing.Size(32, 32);
            // 
            // labelSlot
            // 
            this.labelSlot.AutoSize = true;
            this.labelSlot.Location = new System.Drawing.Point(56, 12);
            this.labelSlot.Name = "labelSlot";
            this.labelSlot.Text = "Keyfob slot:";
            // 
            // labelSlotNumber
            // 
            this.labelSlotNumber.AutoSize = true;
            this.labelSlotNumber.Location = new System.Drawing.Point(150, 12);
            this.labelSlotNumber.Name = "labelSlotNumber";
            // 
            // labelSerial
            // 
            this.labelSerial.AutoSize = true;
            this.labelSerial.Location = new System.Drawing.Point(56, 38);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Text = "Serial number:";
            // 
            // textBoxSerial
            // 
            this.textBoxSerial.Location = new System.Drawing.Point(150, 35);
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.ReadOnly = true;
            this.textBoxSerial.Size = new System.Drawing.Size(190, 20);
            // 
            // buttonBind
            // 
            this.buttonBind.Location = new System.Drawing.Point(12, 66);
            this.buttonBind.Name = "buttonBind";
            this.buttonBind.Size = new System.Drawing.Size(90, 25);
            this.buttonBind.Click += new System.EventHandler(this.buttonBind_Click);
            // 
            // labelBindingStatus
            // 
            this.labelBindingStatus.AutoSize = true;
            this.labelBindingStatus.Location = new System.Drawing.Point(110, 71);
            this.labelBindingStatus.Name = "labelBindingStatus";
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(12, 110);
            this.labelUser.Name = "labelUser";
            this.labelUser.Text = "User:";
            // 
            // comboBoxUser
            // 
            this.comboBoxUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUser.Location = new System.Drawing.Point(130, 107);
            this.comboBoxUser.Name = "comboBoxUser";
            this.comboBoxUser.Size = new System.Drawing.Size(210, 21);
            // 
            // labelButtonA
            // 
            this.labelButtonA.AutoSize = true;
            this.labelButtonA.Location = new System.Drawing.Point(12, 141);
            this.labelButtonA.Name = "labelButtonA";
            this.labelButtonA.Text = "Button A:";
            // 
            // comboBoxButtonA
            // 
            this.comboBoxButtonA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonA.Location = new System.Drawing.Point(130, 138);
            this.comboBoxButtonA.Name = "comboBoxButtonA";
            this.comboBoxButtonA.Size = new System.Drawing.Size(210, 21);
            // 
            // labelButtonB
            // 
            this.labelButtonB.AutoSize = true;
            this.labelButtonB.Location = new System.Drawing.Point(12, 168);
            this.labelButtonB.Name = "labelButtonB";
            this.labelButtonB.Text = "Button B:";
            // 
            // comboBoxButtonB
            // 
            this.comboBoxButtonB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonB.Location = new System.Drawing.Point(130, 165);
            this.comboBoxButtonB.Name = "comboBoxButtonB";
            this.comboBoxButtonB.Size = new System.Drawing.Size(210, 21);
            // 
            // labelButtonC
            // 
            this.labelButtonC.AutoSize = true;
            this.labelButtonC.Location = new System.Drawing.Point(12, 195);
            this.labelButtonC.Name = "labelButtonC";
            this.labelButtonC.Text = "Button C:";
            // 
            // comboBoxButtonC
            // 
            this.comboBoxButtonC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonC.Location = new System.Drawing.Point(130, 192);
            this.comboBoxButtonC.Name = "comboBoxButtonC";
            this.comboBoxButtonC.Size = new System.Drawing.Size(210, 21);
            // 
            // labelButtonD
            // 
            this.labelButtonD.AutoSize = true;
            this.labelButtonD.Location = new System.Drawing.Point(12, 222);
            this.labelButtonD.Name = "labelButtonD";
            this.labelButtonD.Text = "Button D:";
            // 
            // comboBoxButtonD
            // 
            this.comboBoxButtonD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonD.Location = new System.Drawing.Point(130, 219);
            this.comboBoxButtonD.Name = "comboBoxButtonD";
            this.comboBoxButtonD.Size = new System.Drawing.Size(210, 21);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(184, 260);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(265, 260);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = "Cancel";
            // 
            // AddKeyfob
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(352, 297);
            this.Controls.Add(this.pictureBoxKeyfob);
            this.Controls.Add(this.labelSlot);
            this.Controls.Add(this.labelSlotNumber);
            this.Controls.Add(this.labelSerial);
            this.Controls.Add(this.textBoxSerial);
            this.Controls.Add(this.buttonBind);
            this.Controls.Add(this.labelBindingStatus);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.comboBoxUser);
            this.Controls.Add(this.labelButtonA);
            this.Controls.Add(this.comboBoxButtonA);
            this.Controls.Add(this.labelButtonB);
            this.Controls.Add(this.comboBoxButtonB);
            this.Controls.Add(this.labelButtonC);
            this.Controls.Add(this.comboBoxButtonC);
            this.Controls.Add(this.labelButtonD);
            this.Controls.Add(this.comboBoxButtonD);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddKeyfob";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add keyfob";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeyfob)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxKeyfob;
        private System.Windows.Forms.Label labelSlot;
        private System.Windows.Forms.Label labelSlotNumber;
        private System.Windows.Forms.Label labelSerial;
        private System.Windows.Forms.TextBox textBoxSerial;
        private System.Windows.Forms.Button buttonBind;
        private System.Windows.Forms.Label labelBindingStatus;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.ComboBox comboBoxUser;
        private System.Windows.Forms.Label labelButtonA;
        private System.Windows.Forms.ComboBox comboBoxButtonA;
        private System.Windows.Forms.Label labelButtonB;
        private System.Windows.Forms.ComboBox comboBoxButtonB;
        private System.Windows.Forms.Label labelButtonC;
        private System.Windows.Forms.ComboBox comboBoxButtonC;
        private System.Windows.Forms.Label labelButtonD;
        private System.Windows.Forms.ComboBox comboBoxButtonD;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
