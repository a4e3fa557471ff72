/*
 * A fixed-size WinForms user control that edits up to nine named entries stored in the table
 * hotName{n}, where n is the number passed to the constructor. On load, init blanks nine slot
 * buttons, fills them in row order from the query result, and stores each row's id in the button's
 * Tag, with -1 marking an empty slot. Clicking a slot records it in the static CurrentButton,
 * reloads that row by id, and copies its name, subnet, device, channel and panel/module flag into
 * the editor fields. Save inserts a new row when no filled slot is selected and otherwise updates
 * the selected row. Delete asks for confirmation and removes the selected row. Both then reset the
 * fields and rerun init to refresh the buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EditLorlarix.UI
{
    public class Hot : UserControl
    {
        #region 声明变量
        private IContainer components = null;
        /// <summary>
        /// Static, so every Hot instance shares it. The constructor sets it and every query appends
        /// it to the table name, so 3 gives hotName3.
        /// </summary>
        private static int ch_id;///当前文件名--第几办公室
        /// <summary>
        /// The selected slot button, or null when nothing is selected; it is static and shared like
        /// ch_id. Save and Delete read its Tag for the row id, and a Tag of -1 marks an empty slot,
        /// so Save adds a row instead of updating one.
        /// </summary>
        private static Button CurrentButton;//当前按钮
        private RadioButton radioButton79;
        private RadioButton radioButton71;
        private Button button186;
        private Button button185;
        private Button button184;
        private Button button183;
        private Button button182;
        private NumericUpDown numericUpDown102;
        private Label label358;
        private Button button202;
        private Button button203;
        private Button button215;
        private Button button216;
        private Button button217;
        private Label label197;
        private NumericUpDown numericUpDown89;
        private NumericUpDown numericUpDown90;
        private Label label198;
        private Label label208;
        private TextBox textBox45;
        private Button button218;
        #endregion

        #region 构造函数
        public Hot(string _ch_id)
        {
            // int.Parse throws on a non-numeric argument, so the control cannot be built without a
            // valid number. Because the field is static, this also changes the table used by any
            // other Hot instance already open.
            ch_id = int.Parse(_ch_id);//当前文件名--第几办公室
            this.InitializeComponent();
        }

        #endregion

        #region 方法

        #region 初始化
        /// <summary>
        /// 初始化--显示全部名称
        /// </summary>
        private void init()
        {
            // Every slot is first blanked with Tag -1, so slots without a matching row stay empty
            // and Save treats them as new-entry slots.
            CurrentButton = null;
            button216.Text = null; button216.Tag = -1;
            button215.Text = null; button215.Tag = -1;
            button203.Text = null; button203.Tag = -1;
            button202.Text = null; button202.Tag = -1;
            button182.Text = null; button182.Tag = -1;
            button183.Text = null; button183.Tag = -1;
            button184.Text = null; button184.Tag = -1;
            button185.Text = null; button185.Tag = -1;
            button186.Text = null; button186.Tag = -1;
            setLanguage();
            this.ResetInfo();

            try
            {
                this.radioButton71.Checked = true;//Panel
                this.textBox45.Text = null;
                this.textBox45.Focus();
                // Rows fill the slots in the order the query returns them. Column 0 must be a
                // boxed int id and column 1 the name.
                string sqlStr = string.Format("select * from hotName{0}", ch_id);
                object[][] dataObjects = clsDataConnect.getData(sqlStr);
                if (dataObjects != null)
                {
                    for (int i = 0; i < dataObjects.Length; i++)
                    {
                        // Only the first nine rows get a slot, and the default branch ignores any
                        // further rows. With four rows, for example, the first four buttons are
                        // filled and the other five keep Text null and Tag -1.
                        switch (i)
                        {
                            case 0:
                                this.button216.Text = dataObjects[i][1].ToString();
                                // The id goes into Tag so that a later click can reload and update
                                // exactly this row.
                                this.button216.Tag = (int)dataObjects[i][0];
                                break;
                            case 1:
                                this.button215.Text = dataObjects[i][1].ToString();
                                this.button215.Tag = (int)dataObjects[i][0];
                                break;
                            case 2:
                                this.button203.Text = dataObjects[i][1].ToString();
                                this.button203.Tag = (int)dataObjects[i][0];
                                break;
                            case 3:
                                this.button202.Text = dataObjects[i][1].ToString();
                                this.button202.Tag = (int)dataObjects[i][0];
                                break;
                            case 4:
                                this.button182.Text = dataObjects[i][1].ToString();
                                this.button182.Tag = (int)dataObjects[i][0];
                                break;
                            case 5:
                                this.button183.Text = dataObjects[i][1].ToString();
                                this.button183.Tag = (int)dataObjects[i][0];
                                break;
                            case 6:
                                this.button184.Text = dataObjects[i][1].ToString();
                                this.button184.Tag = (int)dataObjects[i][0];
                                break;
                            case 7:
                                this.button185.Text = dataObjects[i][1].ToString();
                                this.button185.Tag = (int)dataObjects[i][0];
                                break;
                            case 8:
                                this.button186.Text = dataObjects[i][1].ToString();
                                this.button186.Tag = (int)dataObjects[i][0];
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failing query or a non-int id ends the loop. Slots filled before the failure
                // keep their values, and the rest stay blank.
                clsGloba.MessageBoxError(e.Message, Languages.Errors);
            }
        }

        /// <summary>
        /// Picks Chinese captions when the global setting equals "1" and English ones otherwise. It
        /// runs on every init, so a changed setting shows on the next refresh.
        /// </summary>
        private void setLanguage()
        {
            if (clsGloba.enghlish_china == "1")
            {
                this.label197.Text = "名称";
                this.radioButton71.Text = "面板";
                this.radioButton79.Text = "模块";
                this.label208.Text = "子网号";
                this.label198.Text = "设备号";
                this.label358.Text = "通道号";
                this.button218.Text = "保存";
                this.button217.Text = "删除";
            }
            else
            {
                this.label197.Text = "Name";
                this.radioButton71.Text = "Panel";
                this.radioButton79.Text = "Module";
                this.label208.Text = "SubNet No.";
                this.label198.Text = "Device No.";
                this.label358.Text = "Channel No."; 
                this.button218.Text = "Save";
                this.button217.Text = "Delete";
            }
        }

        #endregion

        #region 重置信息
        /// <summary>
        /// Clears the selection and returns the editor to a blank panel entry. The click handlers
        /// run it before loading a slot, so a failed load leaves blank fields rather than those of
        /// the previous slot.
        /// </summary>
        private void ResetInfo()
        {
            CurrentButton = null;
            this.textBox45.Text = "";
            this.numericUpDown90.Value = 0;
            this.numericUpDown89.Value = 0;
            this.numericUpDown102.Value = 0;
            this.radioButton71.Checked = true;
            this.radioButton79.Checked = false;
        }
        #endregion

        #region 读取按键情况
        /// <summary>
        /// 读取按键情况
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        private HotDataObject read_hot_ButtonInfo(Button button)
        {
            try
            {
                if (button == null) return null;
                // Set before the query, so the clicked button stays selected even when loading
                // fails and null is returned. A blank slot selected this way makes Save insert a
                // new row.
                CurrentButton = button;//当前按钮

                HotDataObject _HotDataObject = new HotDataObject();

                // The Tag cast relies on init having stored an int in every slot button's Tag.
                string sqlStr = string.Format("select * from hotName{0} where id={1} ", ch_id, (int)CurrentButton.Tag);
                object[][] dataObjects = clsDataConnect.getData(sqlStr);

                // Columns are read by position: 1 name, 2 subnet, 3 device, 4 channel, 5 module
                // flag, each non-name value as a boxed int. A null or empty result makes
                // dataObjects[0] throw, and that, like any other exception here, is caught and
                // turned into null.
                _HotDataObject.Name = dataObjects[0][1].ToString();//name
                _HotDataObject.SubNetID = (int)dataObjects[0][2];//SubID
                _HotDataObject.DeviceID = (int)dataObjects[0][3];//DeviceID
                _HotDataObject.LoopID = (int)dataObjects[0][4];//LoopID
                _HotDataObject.IsModule = (int)dataObjects[0][5];//IsModule

                return _HotDataObject;
            }
            catch { return null; }
        }
        #endregion

        #region 显示回路信息
        /// <summary>
        /// 显示回路信息
        /// </summary>
        /// <param name="_HotDataObject"></param>
        private void ShowHotInfo(HotDataObject _HotDataObject)
        {
            if (_HotDataObject == null) return;
            this.textBox45.Text = _HotDataObject.Name; //Name
            this.numericUpDown90.Value = _HotDataObject.SubNetID; //SubNetID           
            this.numericUpDown89.Value = _HotDataObject.DeviceID; //DeviceID
            this.numericUpDown102.Value = _HotDataObject.LoopID;//LoopID
            if (_HotDataObject.IsModule == 0)// IsModule
            {
                this.radioButton71.Checked = true;//panel
                this.radioButton79.Checked = false;
            }
            else
            {
                this.radioButton71.Checked = false;
                this.radioButton79.Checked = true;//module

            }
        }
        #endregion

        #region 数据库操作 添加数据
        /// <summary>
        /// 数据库操作 添加数据
        /// </summary>
        /// <param name="_HotDataObject"></param>
        /// <returns></returns>
        private static bool AddData(HotDataObject _HotDataObject)
        {
            // Only the name is quoted, with single quotes doubled so that an apostrophe stays
            // inside the string literal, and a null name is stored as an empty string. LoopID goes
            // into panelTemprature and IsModule into controlType.
            string sqlStr = string.Format("insert into hotName{0}(hotName,snet,sdevid,panelTemprature,controlType) values('{1}'," +
                                    "{2},{3},{4},{5})",
                                      ch_id, (_HotDataObject.Name ?? "").Replace("'", "''"),
                                     _HotDataObject.SubNetID,
                                     _HotDataObject.DeviceID,
                                     _HotDataObject.LoopID,
                                     _HotDataObject.IsModule);

            // Returns whatever ExceSql reports; button218_Click does not look at the result.
            return clsDataConnect.ExceSql(sqlStr);
        }
        #endregion

        #region 数据库操作 修改数据
        /// <summary>
        /// 数据库操作 修改数据
        /// </summary>
        /// <param name="_HotDataObject"></param>
        /// <returns></returns>
        private static bool SaveData(HotDataObject _HotDataObject)
        {
            // Depends on the static CurrentButton holding a button whose Tag is the row id.
            // button218_Click only calls this after checking that the button is non-null and its
            // Tag is not -1.
            string sqlStr = string.Format("update hotName{0} set snet={1},sdevid={2},panelTemprature={3},controlType={4},hotName='{5}' where ID={6}",
                                ch_id,
                                _HotDataObject.SubNetID,
                                _HotDataObject.DeviceID,
                                _HotDataObject.LoopID,
                                _HotDataObject.IsModule,
                                (_HotDataObject.Name ?? "").Replace("'", "''"),
                                (int)CurrentButton.Tag);

            return clsDataConnect.ExceSql(sqlStr);
        }
        #endregion

        #region 数据库操作 删除数据
        /// <summary>
        /// 数据库操作 删除数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private static bool DelData(int id)
        {
            // id is the Tag of the selected slot, and button217_Click only passes a value other
            // than -1.
            string sqlStr = string.Format("delete * from hotName{0} where ID={1}", ch_id, id);
            return clsDataConnect.ExceSql(sqlStr);
        }
        #endregion

        #endregion
        #region 下面手动添加代码
        /// <summary>
        /// 加载窗体时初始化控件内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hot_Load(object sender, EventArgs e)
        {
            // Loading the control triggers the first fill of the slot buttons.
            this.init();
        }

        #region 按键 Click
        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button216_Click(object sender, EventArgs e)
        {
            // All nine slot handlers follow the same steps: clear the editor, load the clicked
            // button's row, and show it only when loading succeeded.
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            // On a null result the fields stay cleared, but the button remains selected through
            // CurrentButton.
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }

        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button215_Click(object sender, EventArgs e)
        {
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }

        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button203_Click(object sender, EventArgs e)
        {
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }

        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button202_Click(object sender, EventArgs e)
        {
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }

        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button182_Click(object sender, EventArgs e)
        {
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }

        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button183_Click(object sender, EventArgs e)
        {
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }

        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button184_Click(object sender, EventArgs e)
        {
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }

        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button185_Click(object sender, EventArgs e)
        {
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }

        /// <summary>
        /// read data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button186_Click(object sender, EventArgs e)
        {
            this.ResetInfo();//重置信息
            HotDataObject _HotDataObject = read_hot_ButtonInfo(sender as Button);
            if (_HotDataObject == null) return;
            this.ShowHotInfo(_HotDataObject);//显示回路信息
        }
        #endregion



        /// <summary>
        /// Keeps exactly one of the two options checked. Setting radioButton79 here raises its
        /// handler, which sets radioButton71 to the value it already has, so no further event fires
        /// and the pair does not loop.
        /// </summary>
        private void radioButton71_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton71.Checked)
            {
                this.radioButton79.Checked = false;
            }
            else
            {
                this.radioButton79.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of radioButton71_CheckedChanged. Between them, Panel checked means IsModule 0 and
        /// Module checked means 1.
        /// </summary>
        private void radioButton79_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton79.Checked)
            {
                this.radioButton71.Checked = false;
            }
            else
            {
                this.radioButton71.Checked = true;
            }
        }

        private void button218_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name ends the save without any message.
            if (this.textBox45.Text.Trim() == "") return;
            HotDataObject _HotDataObject = new HotDataObject();
            _HotDataObject.Name = this.textBox45.Text.Trim();//Name
            // These editors have a Maximum of 255, set in InitializeComponent, before the decimal
            // value is cast to int.
            _HotDataObject.SubNetID = (int)this.numericUpDown90.Value;//SubNetID
            _HotDataObject.DeviceID = (int)this.numericUpDown89.Value;//DeviceID
            _HotDataObject.LoopID = (int)this.numericUpDown102.Value;//LoopID
            _HotDataObject.IsModule = (this.radioButton71.Checked ? 0 : 1);// IsModule
            // No selection, or a blank slot with Tag -1, means a new row; a filled slot means its
            // row is updated in place. For example, clicking an empty button and saving inserts a
            // row, which then appears when init reloads the slots.
            if ((CurrentButton == null) || ((int)CurrentButton.Tag == -1))//当前选中按钮
            {//添加
                Hot.AddData(_HotDataObject);
            }
            else
            {//更新当前选中按钮
                Hot.SaveData(_HotDataObject);
            }

            // Clearing and reloading afterwards drops the selection, so a second Save without
            // clicking a slot inserts another row.
            this.ResetInfo();
            this.init();
        }

        private void button217_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless a filled slot is selected.
            if ((CurrentButton == null) || ((int)CurrentButton.Tag == -1))//当前选中按钮
            {
                return;
            }
            else
            {//删除当前选中按钮
                // The prompt names the slot by its button caption, which init set to the stored
                // name.
                bool answer = Form1.getMessageBoxYesOrNo(Languages.SureToDelete + CurrentButton.Text + "？",
                                          Languages.tips);
                if (answer)
                {
                    Hot.DelData((int)CurrentButton.Tag);//id
                    this.ResetInfo();//重置信息
                    this.init();
                }

            }
        }

        private void Hot_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press on the control's own background, not on a child control, clears the
            // selection and the editor, so the next Save adds a new row.
            this.ResetInfo();//重置信息
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// The components field is never assigned by InitializeComponent, so it stays null and only
        /// base.Dispose does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with nine 125x36 slot buttons in a three-by-three grid, captioned 1 to 9
        /// until init replaces their text. It also creates three numeric editors capped at 255 and
        /// the Save and Delete buttons. The control is fixed at 621x506 and hooks Load to Hot_Load
        /// and MouseDown to Hot_MouseDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton79 = new RadioButton();
            this.radioButton71 = new RadioButton();
            this.button186 = new Button();
            this.button185 = new Button();
            this.button184 = new Button();
            this.button183 = new Button();
            this.button182 = new Button();
            this.numericUpDown102 = new TypedNumericUpDown();
            this.label358 = new Label();
            this.button202 = new Button();
            this.button203 = new Button();
            this.button215 = new Button();
            this.button216 = new Button();
            this.button217 = new Button();
            this.label197 = new Label();
            this.numericUpDown89 = new TypedNumericUpDown();
            this.numericUpDown90 = new TypedNumericUpDown();
            this.label198 = new Label();
            this.label208 = new Label();
            this.textBox45 = new TextBox();
            this.button218 = new Button();
            ((ISupportInitialize)(this.numericUpDown102)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown89)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown90)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButton79
            // 
            this.radioButton79.AutoSize = true;
            this.radioButton79.Font = new Font("宋体", 10.5F);
            this.radioButton79.Location = new Point(351, 237);
            this.radioButton79.Name = "radioButton79";
            this.radioButton79.Size = new Size(53, 18);
            this.radioButton79.TabIndex = 203;
            this.radioButton79.Text = "模块";
            this.radioButton79.UseVisualStyleBackColor = true;
            this.radioButton79.CheckedChanged += new EventHandler(this.radioButton79_CheckedChanged);
            // 
            // radioButton71
            // 
            this.radioButton71.AutoSize = true;
            this.radioButton71.Checked = true;
            this.radioButton71.Font = new Font("宋体", 10.5F);
            this.radioButton71.Location = new Point(246, 237);
            this.radioButton71.Name = "radioButton71";
            this.radioButton71.Size = new Size(53, 18);
            this.radioButton71.TabIndex = 202;
            this.radioButton71.TabStop = true;
            this.radioButton71.Text = "面板";
            this.radioButton71.UseVisualStyleBackColor = true;
            this.radioButton71.CheckedChanged += new EventHandler(this.radioButton71_CheckedChanged);
            // 
            // button186
            // 
            this.button186.Anchor = AnchorStyles.None;
            this.button186.Font = new Font("宋体", 10.5F);
            this.button186.Location = new Point(380, 149);
            this.button186.Name = "button186";
            this.button186.Size = new Size(125, 36);
            this.button186.TabIndex = 201;
            this.button186.Text = "9";
            this.button186.UseVisualStyleBackColor = true;
            this.button186.Click += new EventHandler(this.button186_Click);
            // 
            // button185
            // 
            this.button185.Anchor = AnchorStyles.None;
            this.button185.Font = new Font("宋体", 10.5F);
            this.button185.Location = new Point(247, 149);
            this.button185.Name = "button185";
            this.button185.Size = new Size(125, 36);
            this.button185.TabIndex = 200;
            this.button185.Text = "8";
            this.button185.UseVisualStyleBackColor = true;
            this.button185.Click += new EventHandler(this.button185_Click);
            // 
            // button184
            // 
            this.button184.Anchor = AnchorStyles.None;
            this.button184.Font = new Font("宋体", 10.5F);
            this.button184.Location = new Point(115, 149);
            this.button184.Name = "button184";
            this.button184.Size = new Size(125, 36);
            this.button184.TabIndex = 199;
            this.button184.Text = "7";
            this.button184.UseVisualStyleBackColor = true;
            this.button184.Click += new EventHandler(this.button184_Click);
            // 
            // button183
            // 
            this.button183.Anchor = AnchorStyles.None;
            this.button183.Font = new Font("宋体", 10.5F);
            this.button183.Location = new Point(380, 103);
            this.button183.Name = "button183";
            this.button183.Size = new Size(125, 36);
            this.button183.TabIndex = 198;
            this.button183.Text = "6";
            this.button183.UseVisualStyleBackColor = true;
            this.button183.Click += new EventHandler(this.button183_Click);
            // 
            // button182
            // 
            this.button182.Anchor = AnchorStyles.None;
            this.button182.Font = new Font("宋体", 10.5F);
            this.button182.Location = new Point(247, 103);
            this.button182.Name = "button182";
            this.button182.Size = new Size(125, 36);
            this.button182.TabIndex = 197;
            this.button182.Text = "5";
            this.button182.UseVisualStyleBackColor = true;
            this.button182.Click += new EventHandler(this.button182_Click);
            // 
            // numericUpDown102
            // 
            this.numericUpDown102.Anchor = AnchorStyles.None;
            this.numericUpDown102.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown102.Location = new Point(297, 366);
            this.numericUpDown102.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown102.Name = "numericUpDown102";
            this.numericUpDown102.Size = new Size(108, 24);
            this.numericUpDown102.TabIndex = 196;
            // 
            // label358
            // 
            this.label358.Anchor = AnchorStyles.None;
            this.label358.BackColor = Color.Transparent;
            this.label358.Font = new Font("宋体", 10.5F);
            this.label358.Location = new Point(204, 365);
            this.label358.Name = "label358";
            this.label358.Size = new Size(86, 27);
            this.label358.TabIndex = 195;
            this.label358.Text = "通道号";
            this.label358.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button202
            // 
            this.button202.Anchor = AnchorStyles.None;
            this.button202.Font = new Font("宋体", 10.5F);
            this.button202.Location = new Point(115, 103);
            this.button202.Name = "button202";
            this.button202.Size = new Size(125, 36);
            this.button202.TabIndex = 194;
            this.button202.Text = "4";
            this.button202.UseVisualStyleBackColor = true;
            this.button202.Click += new EventHandler(this.button202_Click);
            // 
            // button203
            // 
            this.button203.Anchor = AnchorStyles.None;
            this.button203.Font = new Font("宋体", 10.5F);
            this.button203.Location = new Point(380, 57);
            this.button203.Name = "button203";
            this.button203.Size = new Size(125, 36);
            this.button203.TabIndex = 193;
            this.button203.Text = "3";
            this.button203.UseVisualStyleBackColor = true;
            this.button203.Click += new EventHandler(this.button203_Click);
            // 
            // button215
            // 
            this.button215.Anchor = AnchorStyles.None;
            this.button215.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button215.Location = new Point(247, 57);
            this.button215.Name = "button215";
            this.button215.Size = new Size(125, 36);
            this.button215.TabIndex = 192;
            this.button215.Text = "2";
            this.button215.UseVisualStyleBackColor = true;
            this.button215.Click += new EventHandler(this.button215_Click);
            // 
            // button216
            // 
            this.button216.Anchor = AnchorStyles.None;
            this.button216.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button216.Location = new Point(115, 57);
            this.button216.Name = "button216";
            this.button216.Size = new Size(125, 36);
            this.button216.TabIndex = 191;
            this.button216.Text = "1";
            this.button216.UseVisualStyleBackColor = true;
            this.button216.Click += new EventHandler(this.button216_Click);
            // 
            // button217
            // 
            this.button217.Anchor = AnchorStyles.None;
            this.button217.Font = new Font("宋体", 10.5F);
            this.button217.Location = new Point(326, 412);
            this.button217.Name = "button217";
            this.button217.Size = new Size(90, 37);
            this.button217.TabIndex = 190;
            this.button217.Text = "删除";
            this.button217.UseVisualStyleBackColor = true;
            this.button217.Click += new EventHandler(this.button217_Click);
            // 
            // label197
            // 
            this.label197.Anchor = AnchorStyles.None;
            this.label197.BackColor = Color.Transparent;
            this.label197.Font = new Font("宋体", 10.5F);
            this.label197.Location = new Point(210, 197);
            this.label197.Name = "label197";
            this.label197.Size = new Size(80, 27);
            this.label197.TabIndex = 189;
            this.label197.Text = "名称";
            this.label197.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numericUpDown89
            // 
            this.numericUpDown89.Anchor = AnchorStyles.None;
            this.numericUpDown89.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown89.Location = new Point(297, 318);
            this.numericUpDown89.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown89.Name = "numericUpDown89";
            this.numericUpDown89.Size = new Size(108, 24);
            this.numericUpDown89.TabIndex = 188;
            // 
            // numericUpDown90
            // 
            this.numericUpDown90.Anchor = AnchorStyles.None;
            this.numericUpDown90.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown90.Location = new Point(297, 270);
            this.numericUpDown90.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown90.Name = "numericUpDown90";
            this.numericUpDown90.Size = new Size(108, 24);
            this.numericUpDown90.TabIndex = 187;
            // 
            // label198
            // 
            this.label198.Anchor = AnchorStyles.None;
            this.label198.BackColor = Color.Transparent;
            this.label198.Font = new Font("宋体", 10.5F);
            this.label198.Location = new Point(210, 317);
            this.label198.Name = "label198";
            this.label198.Size = new Size(80, 27);
            this.label198.TabIndex = 186;
            this.label198.Text = "设备号";
            this.label198.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label208
            // 
            this.label208.Anchor = AnchorStyles.None;
            this.label208.BackColor = Color.Transparent;
            this.label208.Font = new Font("宋体", 10.5F);
            this.label208.Location = new Point(210, 269);
            this.label208.Name = "label208";
            this.label208.Size = new Size(80, 27);
            this.label208.TabIndex = 185;
            this.label208.Text = "子网号";
            this.label208.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox45
            // 
            this.textBox45.Anchor = AnchorStyles.None;
            this.textBox45.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox45.Location = new Point(297, 198);
            this.textBox45.Name = "textBox45";
            this.textBox45.Size = new Size(108, 24);
            this.textBox45.TabIndex = 184;
            // 
            // button218
            // 
            this.button218.Anchor = AnchorStyles.None;
            this.button218.Font = new Font("宋体", 10.5F);
            this.button218.Location = new Point(204, 412);
            this.button218.Name = "button218";
            this.button218.Size = new Size(90, 37);
            this.button218.TabIndex = 183;
            this.button218.Text = "保存";
            this.button218.UseVisualStyleBackColor = true;
            this.button218.Click += new EventHandler(this.button218_Click);
            // 
            // Hot
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.radioButton79);
            this.Controls.Add(this.radioButton71);
            this.Controls.Add(this.button186);
            this.Controls.Add(this.button185);
            this.Controls.Add(this.button184);
            this.Controls.Add(this.button183);
            this.Controls.Add(this.button182);
            this.Controls.Add(this.numericUpDown102);
            this.Controls.Add(this.label358);
            this.Controls.Add(this.button202);
            this.Controls.Add(this.button203);
            this.Controls.Add(this.button215);
            this.Controls.Add(this.button216);
            this.Controls.Add(this.button217);
            this.Controls.Add(this.label197);
            this.Controls.Add(this.numericUpDown89);
            this.Controls.Add(this.numericUpDown90);
            this.Controls.Add(this.label198);
            this.Controls.Add(this.label208);
            this.Controls.Add(this.textBox45);
            this.Controls.Add(this.button218);
            this.MaximumSize = new Size(621, 506);
            this.MinimumSize = new Size(621, 506);
            this.Name = "Hot";
            this.Size = new Size(621, 506);
            this.Load += new EventHandler(this.Hot_Load);
            this.MouseDown += new MouseEventHandler(this.Hot_MouseDown);
            ((ISupportInitialize)(this.numericUpDown102)).EndInit();
            ((ISupportInitialize)(this.numericUpDown89)).EndInit();
            ((ISupportInitialize)(this.numericUpDown90)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 供外部类调用的参数
        /// <summary>
        /// HotDataObject
        /// </summary>
        public class HotDataObject
        {
            /// <summary>
            /// Carries one row between the database and the editor. Name maps to column hotName,
            /// SubNetID to snet, DeviceID to sdevid, LoopID to panelTemprature and IsModule to
            /// controlType.
            /// </summary>
            public string Name;
            public int SubNetID;
            public int DeviceID;
            public int LoopID;
            /// <summary>
            /// Save writes 0 for panel and 1 for module. ShowHotInfo treats any non-zero value as
            /// module.
            /// </summary>
            public int IsModule;
        }
        #endregion
    }
}
