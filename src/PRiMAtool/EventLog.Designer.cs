namespace PRiMAtool
{
    partial class EventLog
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
            this.eventLogGridView = new System.Windows.Forms.DataGridView();
            this.columnTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDescr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnVoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.logReader = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.eventLogGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // eventLogGridView
            // 
            this.eventLogGridView.AllowUserToAddRows = false;
            this.eventLogGridView.AllowUserToDeleteRows = false;
            this.eventLogGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eventLogGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.eventLogGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eventLogGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnTimeStamp,
            this.columnDescr,
            this.columnS1,
            this.columnS2,
            this.columnSMS,
            this.columnVoice});
            this.eventLogGridView.Location = new System.Drawing.Point(12, 12);
            this.eventLogGridView.Name = "eventLogGridView";
            this.eventLogGridView.ReadOnly = true;
            this.eventLogGridView.RowHeadersVisible = false;
            this.eventLogGridView.Size = new System.Drawing.Size(660, 380);
            this.eventLogGridView.TabIndex = 0;
            // 
            // columnTimeStamp
            // 
            this.columnTimeStamp.FillWeight = 90F;
            this.columnTimeStamp.HeaderText = Properties.Resources.CsvTitleTimeStamp;
            this.columnTimeStamp.Name = "columnTimeStamp";
            // 
            // columnDescr
            // 
            this.columnDescr.FillWeight = 190F;
            this.columnDescr.HeaderText = Properties.Resources.CsvTitleDescr;
            this.columnDescr.Name = "columnDescr";
            // 
            // columnS1
            // 
            this.columnS1.FillWeight = 40F;
            this.columnS1.HeaderText = Properties.Resources.CsvTitleS1status;
            this.columnS1.Name = "columnS1";
            this.columnS1.ToolTipText = Properties.Resources.ReportingStatusToolTipS1;
            // 
            // columnS2
            // 
            this.columnS2.FillWeight = 40F;
            this.columnS2.HeaderText = Properties.Resources.CsvTitleS2status;
            this.columnS2.Name = "columnS2";
            this.columnS2.ToolTipText = Properties.Resources.ReportingStatusToolTipS2;
            // 
            // columnSMS
            // 
            this.columnSMS.FillWeight = 40F;
            this.columnSMS.HeaderText = Properties.Resources.CsvTitleSMSstatus;
            this.columnSMS.Name = "columnSMS";
            this.columnSMS.ToolTipText = Properties.Resources.ReportingStatusToolTipS;
            // 
            // columnVoice
            // 
            this.columnVoice.FillWeight = 40F;
            this.columnVoice.HeaderText = Properties.Resources.CsvTitleVoiceStatus;
            this.columnVoice.Name = "columnVoice";
            this.columnVoice.ToolTipText = Properties.Resources.ReportingStatusToolTipV;
            // 
            // buttonRead
            // 
            this.buttonRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRead.Location = new System.Drawing.Point(12, 402);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(120, 23);
            this.buttonRead.TabIndex = 1;
            this.buttonRead.Text = "Read from panel";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExport.Location = new System.Drawing.Point(138, 402);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(120, 23);
            this.buttonExport.TabIndex = 2;
            this.buttonExport.Text = "Export to CSV...";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(597, 402);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // logReader
            // 
            this.logReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.logReader_DoWork);
            this.logReader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.logReader_RunWorkerCompleted);
            // 
            // EventLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(684, 437);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.eventLogGridView);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "EventLog";
            this.ShowIcon = false;
            this.Text = Properties.Resources.DownloadEventsTitle;
            this.Activated += new System.EventHandler(this.EventLog_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.eventLogGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView eventLogGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnTimeStamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDescr;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnS2;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnVoice;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonClose;
        private System.ComponentModel.BackgroundWorker logReader;
    }
}
