namespace EditLorlarix
{
    partial class Form1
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadFromTabletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadByFtpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadByFtpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progressBarUpload = new System.Windows.Forms.ProgressBar();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediaVoiceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voiceFailTargetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listBoxZones = new System.Windows.Forms.ListBox();
            this.listViewDevices = new System.Windows.Forms.ListView();
            this.columnDeviceName = new System.Windows.Forms.ColumnHeader();
            this.columnDeviceType = new System.Windows.Forms.ColumnHeader();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.zoneToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProjectToolStripMenuItem,
            this.importToolStripMenuItem,
            this.downloadFromTabletToolStripMenuItem,
            this.downloadByFtpToolStripMenuItem,
            this.uploadByFtpToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Text = "&Open project...";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Text = "&Import...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // downloadFromTabletToolStripMenuItem
            // 
            this.downloadFromTabletToolStripMenuItem.Name = "downloadFromTabletToolStripMenuItem";
            this.downloadFromTabletToolStripMenuItem.Text = "&Download from tablet...";
            this.downloadFromTabletToolStripMenuItem.Click += new System.EventHandler(this.downloadFromTabletToolStripMenuItem_Click);
            // 
            // downloadByFtpToolStripMenuItem
            // 
            this.downloadByFtpToolStripMenuItem.Name = "downloadByFtpToolStripMenuItem";
            this.downloadByFtpToolStripMenuItem.Text = "Download by &FTP...";
            this.downloadByFtpToolStripMenuItem.Click += new System.EventHandler(this.downloadByFtpToolStripMenuItem_Click);
            // 
            // uploadByFtpToolStripMenuItem
            // 
            this.uploadByFtpToolStripMenuItem.Name = "uploadByFtpToolStripMenuItem";
            this.uploadByFtpToolStripMenuItem.Text = "&Upload by FTP...";
            this.uploadByFtpToolStripMenuItem.Click += new System.EventHandler(this.uploadByFtpToolStripMenuItem_Click);
            // 
            // progressBarUpload
            // 
            this.progressBarUpload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarUpload.Name = "progressBarUpload";
            this.progressBarUpload.Visible = false;
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // zoneToolStripMenuItem
            // 
            this.zoneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mediaVoiceListToolStripMenuItem,
            this.voiceFailTargetsToolStripMenuItem});
            this.zoneToolStripMenuItem.Name = "zoneToolStripMenuItem";
            this.zoneToolStripMenuItem.Text = "&Zone";
            // 
            // mediaVoiceListToolStripMenuItem
            // 
            this.mediaVoiceListToolStripMenuItem.Name = "mediaVoiceListToolStripMenuItem";
            this.mediaVoiceListToolStripMenuItem.Text = "&Media voice list...";
            this.mediaVoiceListToolStripMenuItem.Click += new System.EventHandler(this.mediaVoiceListToolStripMenuItem_Click);
            // 
            // voiceFailTargetsToolStripMenuItem
            // 
            this.voiceFailTargetsToolStripMenuItem.Name = "voiceFailTargetsToolStripMenuItem";
            this.voiceFailTargetsToolStripMenuItem.Text = "&Voice fail targets...";
            this.voiceFailTargetsToolStripMenuItem.Click += new System.EventHandler(this.voiceFailTargetsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Text = "Check for &updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // listBoxZones
            // 
            this.listBoxZones.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBoxZones.Name = "listBoxZones";
            this.listBoxZones.Size = new System.Drawing.Size(180, 537);
            this.listBoxZones.TabIndex = 1;
            this.listBoxZones.SelectedIndexChanged += new System.EventHandler(this.listBoxZones_SelectedIndexChanged);
            // 
            // listViewDevices
            // 
            this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDeviceName,
            this.columnDeviceType});
            this.listViewDevices.Dock = System.Windows.Forms.DockStyle.Left;
            this.listViewDevices.FullRowSelect = true;
            this.listViewDevices.HideSelection = false;
            this.listViewDevices.MultiSelect = false;
            this.listViewDevices.Name = "listViewDevices";
            this.listViewDevices.Size = new System.Drawing.Size(300, 537);
            this.listViewDevices.TabIndex = 2;
            this.listViewDevices.View = System.Windows.Forms.View.Details;
            this.listViewDevices.SelectedIndexChanged += new System.EventHandler(this.listViewDevices_SelectedIndexChanged);
            // 
            // columnDeviceName
            // 
            this.columnDeviceName.Text = "Device";
            this.columnDeviceName.Width = 150;
            // 
            // columnDeviceType
            // 
            this.columnDeviceType.Text = "Type";
            this.columnDeviceType.Width = 140;
            // 
            // panelDevice
            // 
            this.panelDevice.AutoScroll = true;
            this.panelDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.TabIndex = 3;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Project database (*.mdb)|*.mdb|All files (*.*)|*.*";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Choose the folder that holds zone.txt";
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 640);
            this.Controls.Add(this.panelDevice);
            this.Controls.Add(this.listViewDevices);
            this.Controls.Add(this.listBoxZones);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.progressBarUpload);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "EditLorlarix";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadFromTabletToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadByFtpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadByFtpToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBarUpload;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediaVoiceListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem voiceFailTargetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ListBox listBoxZones;
        private System.Windows.Forms.ListView listViewDevices;
        private System.Windows.Forms.ColumnHeader columnDeviceName;
        private System.Windows.Forms.ColumnHeader columnDeviceType;
        private System.Windows.Forms.Panel panelDevice;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
