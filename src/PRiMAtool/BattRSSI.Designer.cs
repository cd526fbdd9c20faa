namespace PRiMAtool
{
    partial class BattRSSI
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BattRSSI));
            this.BattRSSIGridView = new System.Windows.Forms.DataGridView();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.ZoneNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZoneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Battery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Show = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.BattRSSIGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // BattRSSIGridView
            // 
            resources.ApplyResources(this.BattRSSIGridView, "BattRSSIGridView");
            this.BattRSSIGridView.AllowUserToAddRows = false;
            this.BattRSSIGridView.AllowUserToDeleteRows = false;
            this.BattRSSIGridView.AllowUserToResizeColumns = false;
            this.BattRSSIGridView.AllowUserToResizeRows = false;
            this.BattRSSIGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BattRSSIGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ZoneNo,
            this.ZoneName,
            this.RSSI,
            this.Battery,
            this.UID,
            this.Show});
            this.BattRSSIGridView.Name = "BattRSSIGridView";
            this.BattRSSIGridView.RowHeadersVisible = false;
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // ZoneNo
            // 
            this.ZoneNo.FillWeight = 40F;
            resources.ApplyResources(this.ZoneNo, "ZoneNo");
            this.ZoneNo.Name = "ZoneNo";
            this.ZoneNo.ReadOnly = true;
            this.ZoneNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ZoneName
            // 
            this.ZoneName.FillWeight = 140F;
            resources.ApplyResources(this.ZoneName, "ZoneName");
            this.ZoneName.Name = "ZoneName";
            this.ZoneName.ReadOnly = true;
            this.ZoneName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // RSSI
            // 
            this.RSSI.FillWeight = 60F;
            resources.ApplyResources(this.RSSI, "RSSI");
            this.RSSI.Name = "RSSI";
            this.RSSI.ReadOnly = true;
            this.RSSI.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Battery
            // 
            this.Battery.FillWeight = 60F;
            resources.ApplyResources(this.Battery, "Battery");
            this.Battery.Name = "Battery";
            this.Battery.ReadOnly = true;
            this.Battery.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // UID
            // 
            this.UID.FillWeight = 95F;
            resources.ApplyResources(this.UID, "UID");
            this.UID.Name = "UID";
            this.UID.ReadOnly = true;
            this.UID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Show
            // 
            this.Show.FillWeight = 40F;
            resources.ApplyResources(this.Show, "Show");
            this.Show.Name = "Show";
            this.Show.Text = "...";
            this.Show.UseColumnTextForButtonValue = true;
            // 
            // BattRSSI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.BattRSSIGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BattRSSI";
            ((System.ComponentModel.ISupportInitialize)(this.BattRSSIGridView)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView BattRSSIGridView;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZoneNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZoneName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RSSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn Battery;
        private System.Windows.Forms.DataGridViewTextBoxColumn UID;
        private System.Windows.Forms.DataGridViewButtonColumn Show;
    }
}
