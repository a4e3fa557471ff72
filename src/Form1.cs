using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace EditLorlarix
{
    /// <summary>
    /// The main window: opens a project database and shows its zones and each zone's devices.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Yes/No box; true on Yes.
        /// </summary>
        public static bool getMessageBoxYesOrNo(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        //打开项目
        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                openProjectDataBase(openFileDialog1.FileName);
        }

        /// <summary>
        /// Opens the project database at path and shows its zones; false when initDataBase fails.
        /// </summary>
        internal bool openProjectDataBase(string path)
        {
            clsDataConnect.closeDataConnect();
            bool opened = clsDataConnect.initDataBase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path, 0);
            if (opened) ControlTableObject.createEmptyTable();
            ControlAccessData.openProjectDataBasePath = opened ? path : null;
            this.Text = opened ? "EditLorlarix - " + path : "EditLorlarix";
            showZones();
            return opened;
        }

        //区域列表
        private void showZones()
        {
            listBoxZones.Items.Clear();
            listViewDevices.Items.Clear();
            object[][] zones = ControlAccessData.openProjectDataBasePath == null ? null : clsDataConnect.getData("select id,zoneName from sZone order by id");
            if (zones == null) return;
            foreach (object[] zone in zones)
                listBoxZones.Items.Add(new ZoneItem((int)zone[0], zone[1].ToString()));
            listBoxZones.SelectedIndex = 0;
        }

        /// <summary>
        /// The selected zone's id, or -1 when none is selected.
        /// </summary>
        internal int selectedZoneId
        {
            get { return listBoxZones.SelectedItem == null ? -1 : ((ZoneItem)listBoxZones.SelectedItem).Id; }
        }

        //设备列表
        private void listBoxZones_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewDevices.Items.Clear();
            panelDevice.Controls.Clear();
            if (selectedZoneId < 0) return;
            object[][] devices = clsDataConnect.getData("select cDevice_Name,cDevice_cid from cDeviceOrder where sZone_ID=? order by cDevice_orderNum", selectedZoneId);
            if (devices == null) return;
            foreach (object[] device in devices)
            {
                ListViewItem item = new ListViewItem(device[0].ToString());
                item.SubItems.Add(ControlTableObject.getDeviceNameDefault(device[1].ToString()));
                item.Tag = device[1].ToString();
                listViewDevices.Items.Add(item);
            }
        }

        //设备页面：所选设备的编辑页面显示在主窗口右侧
        private void listViewDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelDevice.Controls.Clear();
            if (listViewDevices.SelectedItems.Count == 1)
                showDevicePage(int.Parse((string)listViewDevices.SelectedItems[0].Tag), selectedZoneId);
        }

        /// <summary>
        /// Shows, in the right-hand panel, the page of a device of type cid in zone zoneId.
        /// </summary>
        internal void showDevicePage(int cid, int zoneId)
        {
            switch (cid)
            {
                case 7:
                    panelDevice.Controls.Add(new UI.BackMusicList(zoneId));
                    break;
                case 10:
                    panelDevice.Controls.Add(new UI.MonitorUI(zoneId));
                    break;
                case 17:
                    panelDevice.Controls.Add(new UI.Hot(zoneId.ToString()));
                    break;
                case 18:
                    panelDevice.Controls.Add(new UI.AmMeter(zoneId.ToString()));
                    break;
                case 24:
                    showHomeTheaterButtons(zoneId);
                    break;
            }
        }

        //导入备份的区域文件夹
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                importZoneFolder(folderBrowserDialog1.SelectedPath);
        }

        /// <summary>
        /// Imports the tablet's exported configuration in folder into a new project database, then
        /// opens the project chosen in ImportDoneForm, or reopens the one that was open before.
        /// </summary>
        internal void importZoneFolder(string folder)
        {
            ImportDataHelp.selectFolderPath_Import = folder;
            ImportDataHelp.fromExeFolder_Or_ExportBackUpFolder = 0;
            ImportDataHelp.countImportData_Number = 0;
            ImportDataHelp.curImportProgress_number = 0;
            if (!ImportDataHelp.isCorrectZoneFolder(folder))
            {
                MessageBox.Show("The folder holds no usable zone.txt: " + folder);
                return;
            }
            using (ImportDataProgressForm progressForm = new ImportDataProgressForm())
                progressForm.ShowDialog(this);
            using (ImportDoneForm doneForm = new ImportDoneForm())
                doneForm.ShowDialog(this);
            // The import replaced the shared connection.
            if (ImportDataHelp.openDataBase_Import_or_Before == 1)
                openProjectDataBase(ControlAccessData.openProjectDataBasePath_Temp);
            else
                reopenProject(ImportDataHelp.beforeDownloadDataBasePath_Import);
        }

        /// <summary>
        /// After an import or a download replaced the shared connection: opens the project that was
        /// open before, or with none closes the connection.
        /// </summary>
        private void reopenProject(string path)
        {
            if (path != null)
                openProjectDataBase(path);
            else
                clsDataConnect.closeDataConnect();
        }

        //从平板下载工程 (HTTP)
        private void downloadFromTabletToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] answer = prompt("Download from tablet", new[] { "Address" }, new[] { "http://" });
            if (answer != null) downloadFromTablet(answer[0].Trim().TrimEnd('/'));
        }

        /// <summary>
        /// Fetches zone.txt, each room's file and the optional files from the tablet's web server
        /// into DownZone, converts them into a new project DataBase/DownLoad(time).mdb and opens it.
        /// </summary>
        internal void downloadFromTablet(string url)
        {
            if (!ControlTableObject.UrlIsExist(url))
            {
                MessageBox.Show("The tablet does not answer at " + url);
                return;
            }
            DownLoadHelp.folderDeleteDownZone(DownLoadHelp.folderPath_DownZone);
            DownLoadHelp.folderCreateDownZone(DownLoadHelp.folderPath_DownZone);
            string errorInfo;
            DownLoadHelp.getIPADserverFile(url, "zone.txt", out errorInfo);
            if (!errorInfo.StartsWith("Error"))
                foreach (string line in File.ReadAllLines(Path.Combine(DownLoadHelp.folderPath_DownZone, "zone.txt")))
                    if (line.StartsWith("#Zone") && line.Split('*').Length > 2 && !errorInfo.StartsWith("Error"))
                        DownLoadHelp.getIPADserverFile(url, line.Split('*')[2] + ".txt", out errorInfo);
            if (errorInfo.StartsWith("Error"))
            {
                MessageBox.Show("The download from " + url + " failed: " + errorInfo);
                return;
            }
            // Optional files: a missing one is left out.
            foreach (string name in new[] { "VoiceControl.txt", "SecurityLockPWD.txt", "HDLAccess.txt" })
                DownLoadHelp.getIPADserverFile(url, name, out errorInfo);
            openDownloadedProject(DownLoadHelp.startProcessingDataChange());
        }

        //FTP下载工程
        private void downloadByFtpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] answer = prompt("Download by FTP", new[] { "Address", "Port", "User", "Password" }, new[] { "", "21", "", "" });
            int port;
            if (answer != null && int.TryParse(answer[1], out port))
                downloadByFtp(answer[0].Trim(), port, answer[2], answer[3]);
        }

        /// <summary>
        /// Lists the FTP server's /db, fetches its files into DownZone, converts them into a new
        /// project DataBase/FtpDownLoad(time).mdb and opens it.
        /// </summary>
        internal void downloadByFtp(string address, int port, string user, string password)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
            {
                MessageBox.Show("Not an IP address: " + address);
                return;
            }
            ftp ftpObj = new ftp(ip, port, user, password);
            string resultStr;
            DownLoadHelp.getFtpFileNameArrayList(ftpObj, out resultStr);
            if (DownLoadHelp.ftpFileNameList.Count == 0)
            {
                MessageBox.Show("Nothing to download from " + address + "/db: " + resultStr);
                return;
            }
            DownLoadHelp.folderDeleteDownZone(DownLoadHelp.folderPath_DownZone);
            DownLoadHelp.folderCreateDownZone(DownLoadHelp.folderPath_DownZone);
            foreach (string name in DownLoadHelp.ftpFileNameList)
                ftpObj.Download("/db", name, out resultStr);
            openDownloadedProject(DownLoadHelp.startProcessingDataChange("FtpDownLoad"));
        }

        /// <summary>
        /// After a download's conversion: opens the new project, or on failure the one before.
        /// </summary>
        private void openDownloadedProject(bool converted)
        {
            if (converted)
                openProjectDataBase(DownLoadHelp.newDataBasePath);
            else
            {
                MessageBox.Show("The downloaded files hold no usable zone.txt.");
                reopenProject(DownLoadHelp.beforeDownloadDataBasePath);
            }
        }

        //FTP上传工程
        private void uploadByFtpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ControlAccessData.openProjectDataBasePath == null)
            {
                MessageBox.Show("Open a project first.");
                return;
            }
            string[] answer = prompt("Upload by FTP", new[] { "Address" }, new[] { ControlTableObject.getUploadIPAddress() });
            if (answer != null) uploadByFtp(answer[0].Trim());
        }

        /// <summary>
        /// Uploads the open project's used pictures and the .txt files under Zone to the FTP server
        /// at address, each into its folder relative to the program's (e.g. /Scene_images, /Zone).
        /// </summary>
        internal void uploadByFtp(string address)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
            {
                MessageBox.Show("Not an IP address: " + address);
                return;
            }
            // getUploadFilesCount throws without the Zone folder.
            if (!Directory.Exists(Application.StartupPath + "\\Zone"))
            {
                MessageBox.Show("There is no Zone folder beside the program to upload.");
                return;
            }
            ControlTableObject.setUploadIPAddress(address);
            if (!ftp.ftpconnect())
            {
                MessageBox.Show("The upload server does not answer.");
                return;
            }
            ControlTableObject.handleProjectPictureUsedRecord();
            progressBarUpload.Maximum = ControlTableObject.getUploadFilesCount();
            progressBarUpload.Value = 0;
            progressBarUpload.Visible = true;
            List<string> files = new List<string>();
            object[][] pictures = clsDataConnect.getData("select picRelativePath from PictureProjectUsedList");
            if (pictures != null)
                files.AddRange(pictures.Select(p => p[0].ToString()));
            foreach (string file in Directory.GetFiles(Application.StartupPath + "\\Zone", "*", SearchOption.AllDirectories))
                if (Path.GetExtension(file).ToLower() == ".txt")
                    files.Add(file.Substring(Application.StartupPath.Length));
            ftp ftpObj = new ftp(ip, 21, ftp.UserName, ftp.PassWord);
            ControlTableObject.upLoadExceptionHappen = false;
            foreach (string file in files)
            {
                string relative = file.Replace('/', '\\'), errorInfo;
                if (!ftpObj.Upload(Application.StartupPath + relative, relative.Substring(0, relative.LastIndexOf('\\')), out errorInfo))
                    ControlTableObject.upLoadExceptionHappen = true;
                progressBarUpload.Value++;
                Application.DoEvents();
            }
            progressBarUpload.Visible = false;
            MessageBox.Show(ControlTableObject.upLoadExceptionHappen ? "Some files did not upload." : files.Count + " files uploaded.");
        }

        /// <summary>
        /// A small dialog with one text box per label, starting with values; the texts on OK, else null.
        /// </summary>
        private string[] prompt(string title, string[] labels, string[] values)
        {
            using (Form form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, labels.Length * 28 + 48) })
            {
                TextBox[] boxes = new TextBox[labels.Length];
                for (int i = 0; i < labels.Length; i++)
                {
                    form.Controls.Add(new Label { Text = labels[i], Location = new Point(10, 13 + i * 28), AutoSize = true });
                    boxes[i] = new TextBox { Text = values[i], Location = new Point(90, 10 + i * 28), Width = 220, UseSystemPasswordChar = labels[i] == "Password" };
                    form.Controls.Add(boxes[i]);
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, labels.Length * 28 + 14) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, labels.Length * 28 + 14) };
                form.Controls.AddRange(new Control[] { ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(this) == DialogResult.OK ? boxes.Select(b => b.Text).ToArray() : null;
            }
        }

        //下载多媒体影片列表到区域的语音命令
        private void mediaVoiceListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (DownLoadMediaForm form = mediaVoiceListForm())
                if (form != null) form.ShowDialog(this);
        }

        /// <summary>
        /// The media voice list form for the selected zone; null, after a message, when no zone is selected.
        /// </summary>
        internal DownLoadMediaForm mediaVoiceListForm()
        {
            return zoneChosen() ? new DownLoadMediaForm(selectedZoneId) : null;
        }

        //区域语音失败目标
        private void voiceFailTargetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (EditObjectListForm form = voiceFailTargetsForm())
                if (form != null) form.ShowDialog(this);
        }

        /// <summary>
        /// The voice fail targets (RoomVoiceFailObject&lt;zoneId&gt;) of the selected zone; null, after a
        /// message, when no zone is selected.
        /// </summary>
        internal EditObjectListForm voiceFailTargetsForm()
        {
            return zoneChosen() ? new EditObjectListForm("Voice fail targets - " + listBoxZones.SelectedItem, 1, selectedZoneId) : null;
        }

        //未选区域时提示
        private bool zoneChosen()
        {
            if (selectedZoneId < 0)
                MessageBox.Show("Open a project and select a zone first.");
            return selectedZoneId >= 0;
        }

        //家庭影院：区域的按钮列表，双击或按"Edit targets..."编辑所选按钮的目标
        private ListBox listBoxHomeButtons;

        private void showHomeTheaterButtons(int zoneId)
        {
            listBoxHomeButtons = new ListBox { Name = "listBoxHomeButtons", Dock = DockStyle.Fill };
            Button edit = new Button { Name = "buttonHomeButtonTargets", Text = "Edit targets...", Dock = DockStyle.Bottom };
            object[][] buttons = clsDataConnect.getData(string.Format("select ID,buttonName,belong_DeviceID from HomeYingYuan_Button{0} order by ID", zoneId));
            if (buttons != null)
                foreach (object[] button in buttons)
                    listBoxHomeButtons.Items.Add(new HomeButtonItem(new Label { Text = button[1].ToString(), Tag = button[0] }, (int)button[2]));
            listBoxHomeButtons.DoubleClick += homeButtonTargets_Click;
            edit.Click += homeButtonTargets_Click;
            panelDevice.Controls.Add(listBoxHomeButtons);
            panelDevice.Controls.Add(edit);
        }

        private void homeButtonTargets_Click(object sender, EventArgs e)
        {
            using (HomeYingYuanButtonObjectForm form = homeButtonTargetsForm())
                if (form != null) form.ShowDialog(this);
        }

        /// <summary>
        /// The targets of the home-theater button chosen in the device page; null, after a message,
        /// when none is chosen.
        /// </summary>
        internal HomeYingYuanButtonObjectForm homeButtonTargetsForm()
        {
            HomeButtonItem item = listBoxHomeButtons == null ? null : (HomeButtonItem)listBoxHomeButtons.SelectedItem;
            if (item == null)
            {
                MessageBox.Show("Select a home-theater button first.");
                return null;
            }
            return new HomeYingYuanButtonObjectForm(item.Label, item.DeviceId, selectedZoneId);
        }

        private class HomeButtonItem
        {
            public readonly Label Label;// Text: buttonName, Tag: ID
            public readonly int DeviceId;

            public HomeButtonItem(Label label, int deviceId)
            {
                Label = label;
                DeviceId = deviceId;
            }

            public override string ToString() { return Label.Text; }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        //检查更新
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkForUpdates();
        }

        /// <summary>
        /// Downloads the update server's XML from the xmlDownLoadURL setting; its completion handler
        /// compares versions and MD5s and asks the user; on Yes AutoUpdateForm downloads the files.
        /// </summary>
        internal void checkForUpdates()
        {
            AutoUpdateProject.isDoneLoadXMLconfig = false;
            AutoUpdateProject.isOpenAutoUpdateForm = false;
            AutoUpdateProject.xmlDownLoadURL = ControlTableObject.getAppConfig("xmlDownLoadURL", AutoUpdateProject.xmlDownLoadURL);
            AutoUpdateProject.downLoadXMLandSave(AutoUpdateProject.xmlDownLoadURL, AutoUpdateProject.xmlSaveFolderPath);
            // The completion handler comes back on this thread and returns after the user's answer.
            while (!AutoUpdateProject.isDoneLoadXMLconfig)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            if (AutoUpdateProject.isOpenAutoUpdateForm)
                using (AutoUpdateForm form = new AutoUpdateForm())
                    form.ShowDialog(this);
        }

        private class ZoneItem
        {
            public readonly int Id;
            private readonly string name;

            public ZoneItem(int id, string name)
            {
                Id = id;
                this.name = name;
            }

            public override string ToString() { return name; }
        }
    }
}
