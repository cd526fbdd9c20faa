namespace PRiMAtool
{
    partial class OnlineView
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxPartitions = new System.Windows.Forms.GroupBox();
            this.labelPanelStatus = new System.Windows.Forms.Label();
            this.groupBoxInputs = new System.Windows.Forms.GroupBox();
            this.zonesListView = new System.Windows.Forms.ListView();
            this.zoneImages = new System.Windows.Forms.ImageList(this.components);
            this.buttonClose = new System.Windows.Forms.Button();
            this.viewInputsTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxPartitions.SuspendLayout();
            this.groupBoxInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPartitions
            // 
            this.groupBoxPartitions.Controls.Add(this.labelPanelStatus);
            this.groupBoxPartitions.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPartitions.Name = "groupBoxPartitions";
            this.groupBoxPartitions.Size = new System.Drawing.Size(400, 52);
            this.groupBoxPartitions.TabIndex = 0;
            this.groupBoxPartitions.TabStop = false;
            this.groupBoxPartitions.Text = Properties.Resources.PartSelectorNamePartitions;
            // 
            // labelPanelStatus
            // 
            this.labelPanelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelPanelStatus.Location = new System.Drawing.Point(10, 20);
            this.labelPanelStatus.Name = "labelPanelStatus";
            this.labelPanelStatus.Size = new System.Drawing.Size(380, 22);
            this.labelPanelStatus.TabIndex = 0;
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.Controls.Add(this.zonesListView);
            this.groupBoxInputs.Location = new System.Drawing.Point(12, 72);
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.Size = new System.Drawing.Size(400, 250);
            this.groupBoxInputs.TabIndex = 1;
            this.groupBoxInputs.TabStop = false;
            this.groupBoxInputs.Text = Properties.Resources.PartSelectorNameInputs;
            // 
            // zonesListView
            // 
            this.zonesListView.Location = new System.Drawing.Point(10, 20);
            this.zonesListView.MultiSelect = false;
            this.zonesListView.Name = "zonesListView";
            this.zonesListView.Size = new System.Drawing.Size(380, 220);
            this.zonesListView.SmallImageList = this.zoneImages;
            this.zonesListView.TabIndex = 0;
            this.zonesListView.UseCompatibleStateImageBehavior = false;
            this.zonesListView.View = System.Windows.Forms.View.List;
            // 
            // zoneImages
            // 
            this.zoneImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.zoneImages.ImageSize = new System.Drawing.Size(16, 16);
            this.zoneImages.Images.Add("zone_normal", Properties.Resources.zone_normal);
            this.zoneImages.Images.Add("zone_viol", Properties.Resources.zone_viol);
            this.zoneImages.Images.Add("zone_tamper", Properties.Resources.zone_tamper);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(337, 332);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // viewInputsTimer
            // 
            this.viewInputsTimer.Interval = 1000;
            this.viewInputsTimer.Tick += new System.EventHandler(this.viewInputsTimer_Tick);
            // 
            // OnlineView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(424, 367);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxInputs);
            this.Controls.Add(this.groupBoxPartitions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnlineView";
            this.ShowIcon = false;
            this.Text = Properties.Resources.PrimatoolStateOnLineView;
            this.Load += new System.EventHandler(this.OnlineView_Load);
            this.groupBoxPartitions.ResumeLayout(false);
            this.groupBoxInputs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPartitions;
        private System.Windows.Forms.Label labelPanelStatus;
        private System.Windows.Forms.GroupBox groupBoxInputs;
        private System.Windows.Forms.ListView zonesListView;
        private System.Windows.Forms.ImageList zoneImages;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Timer viewInputsTimer;
    }
}
