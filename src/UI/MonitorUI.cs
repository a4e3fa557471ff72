/*
 * Edits up to eight camera records kept in a per-channel table named camera plus ch_id. On load,
 * the type list is filled, the table is read into mMonitorList, and the first eight names are
 * written onto the slot buttons. Clicking a slot copies that record into the form and sets
 * CurrentMonitor. Save inserts when CurrentMonitor is null and updates otherwise, and Delete
 * removes the chosen record. After each write the form is reset, the table is read again and the
 * slots are redrawn, so the list and buttons always follow the database rather than being patched
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EditLorlarix.UI
{
    public class MonitorUI : UserControl
    {
        /// <summary>
        /// Set once in the constructor and formatted into every table name, so a ch_id of 3 reads
        /// and writes camera3.
        /// </summary>
        private int ch_id;

        

        /// <summary>
        /// The record shown in the form, or null when none is chosen; Save and Delete branch on it,
        /// and it always refers to an entry of mMonitorList.
        /// </summary>
        private Monitor CurrentMonitor;
        private System.Windows.Forms.Label label362;
        private System.Windows.Forms.Button button190;
        private System.Windows.Forms.Button button189;
        private System.Windows.Forms.Button button188;
        private System.Windows.Forms.Button button187;
        private System.Windows.Forms.RadioButton radioButton78;
        private System.Windows.Forms.RadioButton radioButton77;
        private System.Windows.Forms.TextBox textBox74;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.ComboBox comboBox33;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Button button213;
        private System.Windows.Forms.Button button212;
        private System.Windows.Forms.Button button211;
        private System.Windows.Forms.Button button210;
        private System.Windows.Forms.Button button199;
        private System.Windows.Forms.Button button198;

        /// <summary>
        /// Rows in the order getData returns them; entry i feeds slot i, and rows past the eighth
        /// are kept but get no button.
        /// </summary>
        private List<Monitor> mMonitorList = new List<Monitor>();

        public MonitorUI(int _ch_id)
        {
            InitializeComponent();

            ch_id = _ch_id;
        }


        private void setLanguge()
        {
            // Clearing first stops a repeated call from doubling the entries. Each entry's
            // position is the value stored as Type: ShowMonitorInfo selects by int.Parse(Type) and
            // Save stores SelectedIndex, so reordering these lines changes the meaning of stored
            // rows.
            comboBox33.Items.Clear();
            comboBox33.Items.Add(Languages.hivision);
            comboBox33.Items.Add(Languages.ZHONGKE_HUIDA);
            comboBox33.Items.Add(Languages.webURl);
            comboBox33.Items.Add(Languages.IPC);
            comboBox33.Items.Add(Languages.yinshiyun);
          
        }

        private void ReadMonitorData()
        {

            // select * makes the fixed cell indexes below depend on the table's column order.
            string sql = string.Format("select * from camera{0}", ch_id);

            object[][] recordList = clsDataConnect.getData(sql);
            // CurrentMonitor is cleared because it may point at an entry of the list being thrown
            // away. getData gives null for an empty table too, which then leaves the list empty.
            CurrentMonitor = null;
            mMonitorList.Clear();
            if (recordList != null)
            {
                for (int i = 0; i < recordList.Length; i++)
                {
                    Monitor _Monitor = new Monitor();

                    // Cells are read by fixed position: indexes 0 to 9, 11 and 12, while 10 is not
                    // read. A row with fewer than 13 cells throws IndexOutOfRangeException.
                    _Monitor.ID = (int)recordList[i][0];
                    _Monitor.Name = recordList[i][1].ToString();
                    _Monitor.Type = recordList[i][2].ToString();
                    _Monitor.IP = recordList[i][3].ToString();
                    _Monitor.Port = recordList[i][4].ToString();
                    _Monitor.UserName = recordList[i][5].ToString();
                    _Monitor.Password = recordList[i][6].ToString();
                    _Monitor.URL = recordList[i][7].ToString();
                    _Monitor.ChannelCount = recordList[i][8].ToString();
                    _Monitor.ChannelNo = recordList[i][9].ToString();
                    // Only a cell that trims to "1" counts as remote, so " 1 " is remote and "0"
                    // or "" is local.
                    _Monitor.IsRemote = recordList[i][11].ToString().Trim() == "1" ? true : false;
                    _Monitor.NumberOrGid = recordList[i][12].ToString();


                    mMonitorList.Add(_Monitor);
                }
            }
        }

        /// <summary>
        /// Nulling CurrentMonitor makes the next Save insert. Fields are blanked rather than set
        /// back to the designer's starting text, and Local is rechecked.
        /// </summary>
        private void ResetInfo()
        {
            CurrentMonitor = null;
            IniWidget();
            textBox29.Text = "";
            textBox30.Text = "";
            textBox40.Text = "";
            textBox39.Text = "";
            textBox31.Text = "";
            textBox36.Text = "";
            textBox74.Text = "";
            radioButton77.Checked = true;
            // Every box is unchecked because the list allows several checks, while ShowMonitorInfo
            // checks at most one.
            for (int i = 0; i < checkedListBox1.Items.Count; i++) checkedListBox1.SetItemChecked(i, false);
        }

        // The slots show the cameras in the order ReadMonitorData read them; the rest are blank.
        private void ShowSlots()
        {
            // The array order matches the indexes passed by the click handlers, from
            // button198_Click with 0 to button190_Click with 7.
            Button[] slots = { button198, button199, button210, button211, button187, button188, button189, button190 };
            for (int i = 0; i < slots.Length; i++)
                slots[i].Text = i < mMonitorList.Count ? mMonitorList[i].Name : null;
        }

        // An empty slot leaves CurrentMonitor null, so Save then adds a camera.
        private void ShowMonitorInfo(int slot)
        {
            // Resetting first stops fields of the previously chosen camera from carrying over into
            // an empty slot.
            this.ResetInfo();
            if (slot >= mMonitorList.Count) return;
            CurrentMonitor = mMonitorList[slot];
            textBox2.Text = CurrentMonitor.Name;
            // A Type of "2" selects the third entry; a non-numeric Type throws FormatException,
            // and an index past the entries throws ArgumentOutOfRangeException.
            comboBox33.SelectedIndex = int.Parse(CurrentMonitor.Type);
            textBox29.Text = CurrentMonitor.IP;
            textBox30.Text = CurrentMonitor.Port;
            textBox40.Text = CurrentMonitor.UserName;
            textBox39.Text = CurrentMonitor.Password;
            textBox31.Text = CurrentMonitor.ChannelNo;
            // ChannelCount is matched against the strings "1" to "30"; a value such as "31" or ""
            // finds nothing and leaves every box unchecked.
            int checkedChannel = checkedListBox1.Items.IndexOf(CurrentMonitor.ChannelCount);
            if (checkedChannel >= 0) checkedListBox1.SetItemChecked(checkedChannel, true);
            textBox36.Text = CurrentMonitor.URL;
            radioButton78.Checked = CurrentMonitor.IsRemote;
            radioButton77.Checked = !CurrentMonitor.IsRemote;
            textBox74.Text = CurrentMonitor.NumberOrGid;
        }

        // Columns in the order of the table: caName, caType, caIP, caIO, caAdmin, caPW, caURL,
        // caTongDao, caTongDaoNum, remarks, remoteType, remoteCode.
        private bool AddData(Monitor _Monitor)
        {
            // The values follow the ? markers in order, so the argument list must stay aligned
            // with the column list. remarks gets an empty literal, and IsRemote is written as 1 or
            // 0, which ReadMonitorData reads back from cell 11.
            return clsDataConnect.ExceSql(string.Format("insert into camera{0}(caName,caType,caIP,caIO,caAdmin,caPW,caURL,caTongDao,caTongDaoNum,remarks,remoteType,remoteCode) values(?,?,?,?,?,?,?,?,?,'',?,?)", ch_id),
                _Monitor.Name, _Monitor.Type, _Monitor.IP, _Monitor.Port, _Monitor.UserName, _Monitor.Password, _Monitor.URL,
                _Monitor.ChannelCount, _Monitor.ChannelNo, _Monitor.IsRemote ? 1 : 0, _Monitor.NumberOrGid);
        }

        private bool SaveData(Monitor _Monitor)
        {
            // remarks is left as it is; ID goes last to fill the where clause.
            return clsDataConnect.ExceSql(string.Format("update camera{0} set caName=?,caType=?,caIP=?,caIO=?,caAdmin=?,caPW=?,caURL=?,caTongDao=?,caTongDaoNum=?,remoteType=?,remoteCode=? where id=?", ch_id),
                _Monitor.Name, _Monitor.Type, _Monitor.IP, _Monitor.Port, _Monitor.UserName, _Monitor.Password, _Monitor.URL,
                _Monitor.ChannelCount, _Monitor.ChannelNo, _Monitor.IsRemote ? 1 : 0, _Monitor.NumberOrGid, _Monitor.ID);
        }

        private bool DelData(int id)
        {
            return clsDataConnect.ExceSql(string.Format("delete * from camera{0} where id=?", ch_id), id);
        }

        private void IniWidget()
        {
           
            textBox2.Text = "";
            // Items[0] needs setLanguge to have run, or it throws ArgumentOutOfRangeException; on
            // a drop-down list, setting Text selects the matching entry.
            comboBox33.Text = comboBox33.Items[0].ToString();
        }

        


       
        private void Monitor_Load(object sender, EventArgs e)
        {
            // The order matters: setLanguge fills the items that IniWidget reads, and
            // ReadMonitorData fills the list that ShowSlots reads.
            setLanguge();
            IniWidget();
            ReadMonitorData();
            ShowSlots();
        }

        private void button198_Click(object sender, EventArgs e)
        {
            ShowMonitorInfo(0);
        }

        private void button199_Click(object sender, EventArgs e)
        {
            ShowMonitorInfo(1);
        }

        private void button210_Click(object sender, EventArgs e)
        {
            ShowMonitorInfo(2);
        }

        private void button211_Click(object sender, EventArgs e)
        {
            ShowMonitorInfo(3);
        }

        private void button187_Click(object sender, EventArgs e)
        {
            ShowMonitorInfo(4);
        }

        private void button188_Click(object sender, EventArgs e)
        {
            ShowMonitorInfo(5);
        }

        private void button189_Click(object sender, EventArgs e)
        {
            ShowMonitorInfo(6);
        }

        private void button190_Click(object sender, EventArgs e)
        {
            ShowMonitorInfo(7);
        }

        // Save: a name that is blank after trimming saves nothing; with no camera chosen it adds one,
        // else it updates the chosen one.
        private void button212_Click(object sender, EventArgs e)
        {
            if (textBox2.Text.Trim() == "") return;
            Monitor _Monitor = new Monitor();
            _Monitor.Name = textBox2.Text.Trim();
            // The selected position is stored as text, so the third type becomes "2", which
            // ShowMonitorInfo parses back.
            _Monitor.Type = comboBox33.SelectedIndex.ToString();
            _Monitor.IP = textBox29.Text;
            _Monitor.Port = textBox30.Text;
            _Monitor.UserName = textBox40.Text;
            _Monitor.Password = textBox39.Text;
            _Monitor.ChannelNo = textBox31.Text;
            // CheckedItems follows list order, so with 4 and 8 both checked only "4" is saved;
            // with none checked, "" is saved.
            _Monitor.ChannelCount = checkedListBox1.CheckedItems.Count > 0 ? checkedListBox1.CheckedItems[0].ToString() : "";
            _Monitor.URL = textBox36.Text;
            _Monitor.IsRemote = radioButton78.Checked;
            _Monitor.NumberOrGid = textBox74.Text;
            if (CurrentMonitor == null)
            {
                AddData(_Monitor);
            }
            else
            {
                // The new object's ID defaults to 0, so the chosen row's ID is copied to target
                // the right row.
                _Monitor.ID = CurrentMonitor.ID;
                SaveData(_Monitor);
            }
            // ResetInfo nulls CurrentMonitor, so a further Save adds a new camera unless a slot is
            // clicked first.
            this.ResetInfo();
            this.ReadMonitorData();
            this.ShowSlots();
        }

        // Delete: asks, then removes the chosen camera.
        private void button213_Click(object sender, EventArgs e)
        {
            if (CurrentMonitor == null) return;
            // The prompt is the question text plus the camera name; deletion and the refresh run
            // only when the call returns true.
            if (Form1.getMessageBoxYesOrNo(Languages.SureToDelete + CurrentMonitor.Name + "？", Languages.tips))
            {
                DelData(CurrentMonitor.ID);
                this.ResetInfo();
                this.ReadMonitorData();
                this.ShowSlots();
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Children are released only on an explicit Dispose; the base call then disposes the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

            this.label362 = new System.Windows.Forms.Label();
            this.button190 = new System.Windows.Forms.Button();
            this.button189 = new System.Windows.Forms.Button();
            this.button188 = new System.Windows.Forms.Button();
            this.button187 = new System.Windows.Forms.Button();
            this.radioButton78 = new System.Windows.Forms.RadioButton();
            this.radioButton77 = new System.Windows.Forms.RadioButton();
            this.textBox74 = new System.Windows.Forms.TextBox();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.label210 = new System.Windows.Forms.Label();
            this.label211 = new System.Windows.Forms.Label();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.label209 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.comboBox33 = new System.Windows.Forms.ComboBox();
            this.label176 = new System.Windows.Forms.Label();
            this.label175 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.button213 = new System.Windows.Forms.Button();
            this.button212 = new System.Windows.Forms.Button();
            this.button211 = new System.Windows.Forms.Button();
            this.button210 = new System.Windows.Forms.Button();
            this.button199 = new System.Windows.Forms.Button();
            this.button198 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label362
            // 
            this.label362.Location = new System.Drawing.Point(209, 182);
            this.label362.Name = "label362";
            this.label362.Size = new System.Drawing.Size(61, 16);
            this.label362.TabIndex = 218;
            this.label362.Text = "Number:";
            this.label362.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button190
            // 
            this.button190.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button190.Location = new System.Drawing.Point(453, 53);
            this.button190.Name = "button190";
            this.button190.Size = new System.Drawing.Size(135, 39);
            this.button190.TabIndex = 217;
            this.button190.Text = "监控8";
            this.button190.UseVisualStyleBackColor = true;
            this.button190.Click += new System.EventHandler(this.button190_Click);
            // 
            // button189
            // 
            this.button189.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button189.Location = new System.Drawing.Point(310, 53);
            this.button189.Name = "button189";
            this.button189.Size = new System.Drawing.Size(135, 39);
            this.button189.TabIndex = 216;
            this.button189.Text = "监控7";
            this.button189.UseVisualStyleBackColor = true;
            this.button189.Click += new System.EventHandler(this.button189_Click);
            // 
            // button188
            // 
            this.button188.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button188.Location = new System.Drawing.Point(169, 53);
            this.button188.Name = "button188";
            this.button188.Size = new System.Drawing.Size(135, 39);
            this.button188.TabIndex = 215;
            this.button188.Text = "监控6";
            this.button188.UseVisualStyleBackColor = true;
            this.button188.Click += new System.EventHandler(this.button188_Click);
            // 
            // button187
            // 
            this.button187.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button187.Location = new System.Drawing.Point(26, 53);
            this.button187.Name = "button187";
            this.button187.Size = new System.Drawing.Size(135, 39);
            this.button187.TabIndex = 214;
            this.button187.Text = "监控5";
            this.button187.UseVisualStyleBackColor = true;
            this.button187.Click += new System.EventHandler(this.button187_Click);
            // 
            // radioButton78
            // 
            this.radioButton78.AutoSize = true;
            this.radioButton78.Location = new System.Drawing.Point(134, 182);
            this.radioButton78.Name = "radioButton78";
            this.radioButton78.Size = new System.Drawing.Size(59, 16);
            this.radioButton78.TabIndex = 213;
            this.radioButton78.Text = "Remote";
            this.radioButton78.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButton78.UseVisualStyleBackColor = true;
            // 
            // radioButton77
            // 
            this.radioButton77.AutoSize = true;
            this.radioButton77.Checked = true;
            this.radioButton77.Location = new System.Drawing.Point(63, 182);
            this.radioButton77.Name = "radioButton77";
            this.radioButton77.Size = new System.Drawing.Size(53, 16);
            this.radioButton77.TabIndex = 212;
            this.radioButton77.TabStop = true;
            this.radioButton77.Text = "Local";
            this.radioButton77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButton77.UseVisualStyleBackColor = true;
            // 
            // textBox74
            // 
            this.textBox74.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox74.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox74.Location = new System.Drawing.Point(276, 178);
            this.textBox74.MaxLength = 180;
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new System.Drawing.Size(172, 24);
            this.textBox74.TabIndex = 194;
            // 
            // textBox39
            // 
            this.textBox39.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox39.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox39.Location = new System.Drawing.Point(425, 246);
            this.textBox39.MaxLength = 18;
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(172, 24);
            this.textBox39.TabIndex = 200;
            this.textBox39.Text = "808080";
            // 
            // textBox40
            // 
            this.textBox40.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox40.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox40.Location = new System.Drawing.Point(115, 246);
            this.textBox40.MaxLength = 180;
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new System.Drawing.Size(190, 24);
            this.textBox40.TabIndex = 199;
            this.textBox40.Text = "admin";
            // 
            // textBox31
            // 
            this.textBox31.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox31.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox31.Location = new System.Drawing.Point(115, 322);
            this.textBox31.MaxLength = 3;
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(46, 24);
            this.textBox31.TabIndex = 201;
            this.textBox31.Text = "100";
            // 
            // textBox30
            // 
            this.textBox30.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox30.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox30.Location = new System.Drawing.Point(425, 213);
            this.textBox30.MaxLength = 15;
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(172, 24);
            this.textBox30.TabIndex = 197;
            this.textBox30.Text = "8080";
            // 
            // textBox29
            // 
            this.textBox29.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox29.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox29.Location = new System.Drawing.Point(115, 213);
            this.textBox29.MaxLength = 2000;
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(190, 24);
            this.textBox29.TabIndex = 196;
            this.textBox29.Text = "192.168.255.255";
            // 
            // textBox2
            // 
            this.textBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(277, 102);
            this.textBox2.MaxLength = 160;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(172, 24);
            this.textBox2.TabIndex = 192;
            // 
            // textBox36
            // 
            this.textBox36.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox36.Location = new System.Drawing.Point(143, 397);
            this.textBox36.MaxLength = 1000;
            this.textBox36.Multiline = true;
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new System.Drawing.Size(473, 70);
            this.textBox36.TabIndex = 205;
            // 
            // label210
            // 
            this.label210.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label210.BackColor = System.Drawing.Color.Transparent;
            this.label210.Location = new System.Drawing.Point(321, 243);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(98, 30);
            this.label210.TabIndex = 211;
            this.label210.Text = "密码";
            this.label210.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label211
            // 
            this.label211.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label211.BackColor = System.Drawing.Color.Transparent;
            this.label211.Location = new System.Drawing.Point(11, 243);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(98, 30);
            this.label211.TabIndex = 210;
            this.label211.Text = "用户名";
            this.label211.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox1.BackColor = System.Drawing.SystemColors.Window;
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30"});
            this.checkedListBox1.Location = new System.Drawing.Point(165, 276);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(450, 114);
            this.checkedListBox1.TabIndex = 203;
            // 
            // label209
            // 
            this.label209.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label209.BackColor = System.Drawing.Color.Transparent;
            this.label209.Location = new System.Drawing.Point(11, 319);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(98, 30);
            this.label209.TabIndex = 209;
            this.label209.Text = "通道号";
            this.label209.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label177
            // 
            this.label177.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label177.BackColor = System.Drawing.Color.Transparent;
            this.label177.Location = new System.Drawing.Point(166, 137);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(98, 30);
            this.label177.TabIndex = 208;
            this.label177.Text = "类型";
            this.label177.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox33
            // 
            this.comboBox33.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox33.FormattingEnabled = true;
            this.comboBox33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBox33.Location = new System.Drawing.Point(277, 140);
            this.comboBox33.Name = "comboBox33";
            this.comboBox33.Size = new System.Drawing.Size(172, 20);
            this.comboBox33.TabIndex = 193;
            // 
            // label176
            // 
            this.label176.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label176.BackColor = System.Drawing.Color.Transparent;
            this.label176.Location = new System.Drawing.Point(321, 210);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(98, 30);
            this.label176.TabIndex = 204;
            this.label176.Text = "端口";
            this.label176.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label175
            // 
            this.label175.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label175.BackColor = System.Drawing.Color.Transparent;
            this.label175.Location = new System.Drawing.Point(11, 210);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(98, 30);
            this.label175.TabIndex = 202;
            this.label175.Text = "IP 地址";
            this.label175.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label139
            // 
            this.label139.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label139.BackColor = System.Drawing.Color.Transparent;
            this.label139.Location = new System.Drawing.Point(166, 99);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(98, 30);
            this.label139.TabIndex = 198;
            this.label139.Text = "摄像头名称";
            this.label139.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label138
            // 
            this.label138.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label138.BackColor = System.Drawing.Color.Transparent;
            this.label138.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label138.ForeColor = System.Drawing.Color.Black;
            this.label138.Location = new System.Drawing.Point(4, 417);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(136, 30);
            this.label138.TabIndex = 195;
            this.label138.Text = "摄像监控URL";
            this.label138.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button213
            // 
            this.button213.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button213.Location = new System.Drawing.Point(347, 472);
            this.button213.Name = "button213";
            this.button213.Size = new System.Drawing.Size(80, 27);
            this.button213.TabIndex = 207;
            this.button213.Text = "删除";
            this.button213.UseVisualStyleBackColor = true;
            this.button213.Click += new System.EventHandler(this.button213_Click);
            // 
            // button212
            // 
            this.button212.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button212.Location = new System.Drawing.Point(214, 472);
            this.button212.Name = "button212";
            this.button212.Size = new System.Drawing.Size(80, 27);
            this.button212.TabIndex = 206;
            this.button212.Text = "保存";
            this.button212.UseVisualStyleBackColor = true;
            this.button212.Click += new System.EventHandler(this.button212_Click);
            // 
            // button211
            // 
            this.button211.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button211.Location = new System.Drawing.Point(453, 8);
            this.button211.Name = "button211";
            this.button211.Size = new System.Drawing.Size(135, 39);
            this.button211.TabIndex = 191;
            this.button211.Text = "监控4";
            this.button211.UseVisualStyleBackColor = true;
            this.button211.Click += new System.EventHandler(this.button211_Click);
            // 
            // button210
            // 
            this.button210.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button210.Location = new System.Drawing.Point(310, 8);
            this.button210.Name = "button210";
            this.button210.Size = new System.Drawing.Size(135, 39);
            this.button210.TabIndex = 190;
            this.button210.Text = "监控3";
            this.button210.UseVisualStyleBackColor = true;
            this.button210.Click += new System.EventHandler(this.button210_Click);
            // 
            // button199
            // 
            this.button199.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button199.Location = new System.Drawing.Point(169, 8);
            this.button199.Name = "button199";
            this.button199.Size = new System.Drawing.Size(135, 39);
            this.button199.TabIndex = 189;
            this.button199.Text = "监控2";
            this.button199.UseVisualStyleBackColor = true;
            this.button199.Click += new System.EventHandler(this.button199_Click);
            // 
            // button198
            // 
            this.button198.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button198.Location = new System.Drawing.Point(26, 8);
            this.button198.Name = "button198";
            this.button198.Size = new System.Drawing.Size(135, 39);
            this.button198.TabIndex = 188;
            this.button198.Text = "摄像头";
            this.button198.UseVisualStyleBackColor = true;
            this.button198.Click += new System.EventHandler(this.button198_Click);
            // 
            // MonitorUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label362);
            this.Controls.Add(this.button190);
            this.Controls.Add(this.button189);
            this.Controls.Add(this.button188);
            this.Controls.Add(this.button187);
            this.Controls.Add(this.radioButton78);
            this.Controls.Add(this.radioButton77);
            this.Controls.Add(this.textBox74);
            this.Controls.Add(this.textBox39);
            this.Controls.Add(this.textBox40);
            this.Controls.Add(this.textBox31);
            this.Controls.Add(this.textBox30);
            this.Controls.Add(this.textBox29);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox36);
            this.Controls.Add(this.label210);
            this.Controls.Add(this.label211);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.label209);
            this.Controls.Add(this.label177);
            this.Controls.Add(this.comboBox33);
            this.Controls.Add(this.label176);
            this.Controls.Add(this.label175);
            this.Controls.Add(this.label139);
            this.Controls.Add(this.label138);
            this.Controls.Add(this.button213);
            this.Controls.Add(this.button212);
            this.Controls.Add(this.button211);
            this.Controls.Add(this.button210);
            this.Controls.Add(this.button199);
            this.Controls.Add(this.button198);
            this.MaximumSize = new System.Drawing.Size(621, 506);
            this.MinimumSize = new System.Drawing.Size(621, 506);
            this.Name = "Monitor";
            this.Size = new System.Drawing.Size(621, 506);
            this.Load += new System.EventHandler(this.Monitor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #endregion

    }

    /// <summary>
    /// One camera row. Every column but the id is kept as text, including Port, ChannelNo and
    /// ChannelCount.
    /// </summary>
    public class Monitor
    {
        /// <summary>
        /// Primary key from cell 0; it is used in the update and delete where clauses and stays 0
        /// on objects built by Save until they are read back.
        /// </summary>
        public int ID;
        public string Name;
        /// <summary>
        /// The position of the chosen entry in setLanguge's list, kept as text.
        /// </summary>
        public string Type;
        public string NumberOrGid;
        /// <summary>
        /// Read as true only for "1" and written as 1 or 0.
        /// </summary>
        public bool IsRemote;
        public string IP;
        public string Port;
        public string UserName;
        public string Password;
        public string ChannelNo;
        /// <summary>
        /// One of "1" to "30" from the check list, or "" when none was checked.
        /// </summary>
        public string ChannelCount;
        public string URL;
    }
}
