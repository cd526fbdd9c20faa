namespace PRiMAtool
{
    partial class UsersManagement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersManagement));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonClose = new System.Windows.Forms.Button();
            this.dataGridViewUsers = new System.Windows.Forms.DataGridView();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rights = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyfobsCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonEditUser = new System.Windows.Forms.Button();
            this.buttonAddKeyfob = new System.Windows.Forms.Button();
            this.syncWaitSpinner = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.syncWaitSpinner)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // dataGridViewUsers
            // 
            this.dataGridViewUsers.AllowUserToAddRows = false;
            this.dataGridViewUsers.AllowUserToDeleteRows = false;
            this.dataGridViewUsers.AllowUserToResizeColumns = false;
            this.dataGridViewUsers.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewUsers, "dataGridViewUsers");
            this.dataGridViewUsers.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.UserName,
            this.Code,
            this.Rights,
            this.keyfobsCount,
            this.Edit});
            this.dataGridViewUsers.Name = "dataGridViewUsers";
            this.dataGridViewUsers.ReadOnly = true;
            this.dataGridViewUsers.RowHeadersVisible = false;
            this.dataGridViewUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Index
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.Index.DefaultCellStyle = dataGridViewCellStyle1;
            this.Index.FillWeight = 35F;
            resources.ApplyResources(this.Index, "Index");
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            // 
            // UserName
            // 
            this.UserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.UserName, "UserName");
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            // 
            // Code
            // 
            this.Code.FillWeight = 65F;
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // Rights
            // 
            this.Rights.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Rights.FillWeight = 220F;
            resources.ApplyResources(this.Rights, "Rights");
            this.Rights.Name = "Rights";
            this.Rights.ReadOnly = true;
            // 
            // keyfobsCount
            // 
            this.keyfobsCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.keyfobsCount.FillWeight = 65F;
            resources.ApplyResources(this.keyfobsCount, "keyfobsCount");
            this.keyfobsCount.Name = "keyfobsCount";
            this.keyfobsCount.ReadOnly = true;
            // 
            // Edit
            // 
            this.Edit.FillWeight = 25F;
            resources.ApplyResources(this.Edit, "Edit");
            this.Edit.Name = "Edit";
            this.Edit.ReadOnly = true;
            this.Edit.Text = "...";
            this.Edit.UseColumnTextForButtonValue = true;
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonEditUser
            // 
            resources.ApplyResources(this.buttonEditUser, "buttonEditUser");
            this.buttonEditUser.Name = "buttonEditUser";
            this.buttonEditUser.UseVisualStyleBackColor = true;
            this.buttonEditUser.Click += new System.EventHandler(this.buttonEditUser_Click);
            // 
            // buttonAddKeyfob
            // 
            resources.ApplyResources(this.buttonAddKeyfob, "buttonAddKeyfob");
            this.buttonAddKeyfob.Name = "buttonAddKeyfob";
            this.buttonAddKeyfob.UseVisualStyleBackColor = true;
            this.buttonAddKeyfob.Click += new System.EventHandler(this.buttonAddKeyfob_Click);
            // 
            // syncWaitSpinner
            // 
            resources.ApplyResources(this.syncWaitSpinner, "syncWaitSpinner");
            this.syncWaitSpinner.BackColor = System.Drawing.SystemColors.Window;
            this.syncWaitSpinner.Image = global::PRiMAtool.Properties.Resources.loader_bar;
            this.syncWaitSpinner.Name = "syncWaitSpinner";
            this.syncWaitSpinner.TabStop = false;
            // 
            // UsersManagement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.syncWaitSpinner);
            this.Controls.Add(this.buttonAddKeyfob);
            this.Controls.Add(this.buttonEditUser);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.dataGridViewUsers);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "UsersManagement";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.syncWaitSpinner)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.DataGridView dataGridViewUsers;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonEditUser;
        private System.Windows.Forms.Button buttonAddKeyfob;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rights;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyfobsCount;
        private System.Windows.Forms.DataGridViewButtonColumn Edit;
        private System.Windows.Forms.PictureBox syncWaitSpinner;
    }
}
