/*
 * Lets the user change the tool password held in the application settings. Both boxes start with
 * the current value. OK writes the typed value back only when every check passes, and Cancel
 * closes with the setting unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PRiMAtool.Properties;

namespace PRiMAtool
{
    public class ConfigSetPassword : Form
    {
        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private Label label1;
        private Label label2;
        private TextBox passwordType;
        private TextBox passwordRetype;

        public ConfigSetPassword()
        {
            InitializeComponent();
            // Both boxes are filled with the current value, so pressing OK without editing passes
            // the match check and writes the same password again.
            passwordType.Text = Settings.Default.PRiMAtoolPassword;
            passwordRetype.Text = Settings.Default.PRiMAtoolPassword;
        }

        /// <summary>
        /// This is the only place the setting is assigned, and it is reached only from
        /// buttonOK_Click after all three checks pass.
        /// </summary>
        private void updatePRiMAtoolPassword(string newPassword)
        {
            Settings.Default.PRiMAtoolPassword = newPassword;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Checks run in order: mismatch, too long, too short. The first failure shows its
            // message and returns, so the dialog stays open. Accepted lengths are 4 to 16
            // inclusive. For example, "abc" typed twice matches and is under 16, then fails the
            // length < 4 test.
            if (passwordType.Text != passwordRetype.Text)
            {
                MessageBox.Show(this,Resources.PasswordsDontMatch, Resources.IncorrectPasswordTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (passwordType.Text.Length > 16)
            {
                MessageBox.Show(this, Resources.PasswordTooLongPreMsg + 16 + Resources.PasswordTooLongPostMsg, Resources.IncorrectPasswordTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (passwordType.Text.Length < 4)
            {
                MessageBox.Show(this, Resources.PasswordTooShortPreMsg + 4 + Resources.PasswordTooShortPostMsg, Resources.IncorrectPasswordTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                updatePRiMAtoolPassword(passwordType.Text);
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigSetPassword));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.passwordType = new System.Windows.Forms.TextBox();
            this.passwordRetype = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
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
            // passwordType
            // 
            resources.ApplyResources(this.passwordType, "passwordType");
            this.passwordType.Name = "passwordType";
            this.passwordType.UseSystemPasswordChar = true;
            // 
            // passwordRetype
            // 
            resources.ApplyResources(this.passwordRetype, "passwordRetype");
            this.passwordRetype.Name = "passwordRetype";
            this.passwordRetype.UseSystemPasswordChar = true;
            // 
            // ConfigSetPassword
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.passwordRetype);
            this.Controls.Add(this.passwordType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigSetPassword";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }   
}
