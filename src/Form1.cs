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
