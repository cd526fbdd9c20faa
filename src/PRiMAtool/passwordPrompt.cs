/*
 * A dialog that asks for the tool password and compares it with the PRiMAtoolPassword setting. A
 * match sets closeFlag and closes the form; a mismatch shows an error box and leaves the form
 * open. Closing the form any other way exits the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PRiMAtool
{
    public class passwordPrompt : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox passwordBox;
        private Button buttonOK;
        private PictureBox pictureBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(passwordPrompt));
            this.label1 = new System.Windows.Forms.Label();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // passwordBox
            // 
            resources.ApplyResources(this.passwordBox, "passwordBox");
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PRiMAtool.Properties.Resources.Padlock_icon;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // passwordPrompt
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "passwordPrompt";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public passwordPrompt()
        {
            InitializeComponent();
            this.ActiveControl = this.passwordBox;
            this.AcceptButton = this.buttonOK;
        }

        /// <summary>
        /// Set only after a matching password; OnFormClosing reads it.
        /// </summary>
        bool closeFlag = false;

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive comparison with no trimming of the entry.
            if (passwordBox.Text == Properties.Settings.Default.PRiMAtoolPassword)
            {
                this.closeFlag = true;
                Close();
            }
            else
            {
                MessageBox.Show(Properties.Resources.PasswdPromptIncorrectPasswdBody, Properties.Resources.PasswdPromptIncorrectPasswdTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // closeFlag is false for every close except the one after a match, so the close box
            // also ends the application.
            if(this.closeFlag == false)
                Application.Exit();
        }
    }
}
