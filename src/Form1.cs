using System;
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
            if (!clsDataConnect.initDataBase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path, 0))
            {
                ControlAccessData.openProjectDataBasePath = null;
                this.Text = "EditLorlarix";
                showZones();
                return false;
            }
            ControlTableObject.createEmptyTable();
            ControlAccessData.openProjectDataBasePath = path;
            this.Text = "EditLorlarix - " + path;
            showZones();
            return true;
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
            object[][] devices = clsDataConnect.getData(string.Format("select cDevice_Name,cDevice_cid from cDeviceOrder where sZone_ID={0} order by cDevice_orderNum", selectedZoneId));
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
            else if (ImportDataHelp.beforeDownloadDataBasePath_Import != null)
                openProjectDataBase(ImportDataHelp.beforeDownloadDataBasePath_Import);
            else
                clsDataConnect.closeDataConnect();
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
            if (selectedZoneId < 0)
            {
                MessageBox.Show("Open a project and select a zone first.");
                return null;
            }
            return new DownLoadMediaForm(selectedZoneId);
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
            if (selectedZoneId < 0)
            {
                MessageBox.Show("Open a project and select a zone first.");
                return null;
            }
            return new EditObjectListForm("Voice fail targets - " + listBoxZones.SelectedItem, 1, selectedZoneId);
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
