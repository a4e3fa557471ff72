/*
 * Lets the user edit a per-room list of target rows, stored in a database table named
 * RoomVoiceFailObject followed by the room number, and then writes the whole list back. On load,
 * the table is rebuilt if a select on it returns null. Its rows then fill dataGridView18, with the
 * numeric type and second-parameter codes turned into display text. Clicking an editable cell lays
 * one hidden editor control over it, and that editor's change handler writes to the clicked row,
 * to all or the selected rows, or as an increasing series, depending on which radio button is
 * checked. A right-click menu copies, pastes and deletes rows through lists held in copyCutPaste,
 * and Save deletes every stored row and inserts the grid's rows again in display order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace EditLorlarix
{
    public partial class EditObjectListForm : Form
    {
        /// <summary>
        /// Becomes the window caption in EditObjectListForm_Load. It stays empty when the
        /// parameterless constructor is used, so such a form opens with an empty title.
        /// </summary>
        private string titleshowTxt = "";// 窗口标题
        /// <summary>
        /// Chooses which table this form reads and writes. Both EditObjectListForm_Load and
        /// button63_Click act only when it is 1. The parameterless constructor leaves it at 0, so
        /// such a form shows an empty grid and Save only clears the selection.
        /// </summary>
        private int operateTableType = 0;// 操作的表类型
        // 支持的表类型：
        // 1=房间语音控制对象
        private int operateRoomID = 0;// 操作的房间号 40
        /// <summary>
        /// Set to 180 by a right-click in dataGridView18_MouseDown. aim_copy_Click and
        /// aim_paste_Click do nothing unless it holds 180, so copy and paste only work after the
        /// grid has been right-clicked in this form instance.
        /// </summary>
        private int cur_operate_datagridview_num = 0;// 当前操作的dataGridView编号
        /// <summary>
        /// Set to 180 when this form copies rows. aim_paste_Click takes the third parameter and the
        /// remark from the copied data only when it holds 180. While it is still 0, as in a form
        /// instance that has not copied anything, pasted rows get "N/A" and an empty remark
        /// instead.
        /// </summary>
        private int copy_comefrom_datagridview_num = 0;// 复制的对象来自哪个dataGridView
        /// <summary>
        /// Row of the cell last clicked, set by dataGridView18_CellMouseClick for every data row.
        /// In single-row and auto-increment modes the editor handlers write to this row, and
        /// comboBox40's handler uses it to place comboBox39. It starts at -1 and is not adjusted
        /// when rows are deleted or appended.
        /// </summary>
        private int dgr1_row_index = -1;// dataGridView1 当前行
        /// <summary>
        /// True while a click loads the clicked cell's value into its editor: the editors' change
        /// handlers then write nothing, as the user has edited nothing yet.
        /// </summary>
        private bool isLoadingEditor = false;
        #region 构造函数
        /// <summary>
        /// Leaves the title, table type and room at their defaults, so the load and save handlers
        /// run no queries.
        /// </summary>
        public EditObjectListForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the caption, table type and room number that the Load and Save handlers
        /// read. Nothing is queried until the form loads.
        /// </summary>
        public EditObjectListForm(string showtitle, int tableType, int roomID)
        {
            InitializeComponent();
            titleshowTxt = showtitle;
            operateTableType = tableType;
            operateRoomID = roomID;
        }
        #endregion
        #region 窗体事件
        #region 窗体加载启动事件
        /// <summary>
        /// Applies the localized headers and texts, then the caption, then the data. For table type
        /// 1, createTableOfRoomVoiceFail must run before queryRoomVoiceFailObjectListShow, because
        /// the latter selects from the same table and only fills the grid when that select returns
        /// data.
        /// </summary>
        private void EditObjectListForm_Load(object sender, EventArgs e)
        {
            // 设置控件名称
            setControlName();
            this.Text = titleshowTxt;
            if (operateTableType == 1)
            {
                // 创建表
                createTableOfRoomVoiceFail(operateRoomID);
                // 加载数据列表RoomVoiceFailObject
                queryRoomVoiceFailObjectListShow(operateRoomID);
            }
            // Mono sizes the AllCells columns only at a later layout: without this the type column
            // stays too narrow to read until a cell is clicked.
            dataGridView18.AutoResizeColumn(4);
        }

        /// <summary>
        /// 创建子表
        /// </summary>
        /// <param name="roomID">房间号</param>
        private void createTableOfRoomVoiceFail(int roomID)
        {
            // Probes the table with a plain select. A null result from getData is the only case
            // that leads to the drop and create below; any other result leaves the table as it is.
            string strSql = string.Format("select * from RoomVoiceFailObject{0}", roomID);
            object[][] arrObj = clsDataConnect.getData(strSql);
            if (arrObj == null)
            {
                // 尝试删除表
                string strDropSql = string.Format("drop table RoomVoiceFailObject{0}", roomID);
                // Drops any table of that name before creating it. The drop's result is not
                // checked, so the create runs whether or not the drop did anything.
                clsDataConnect.ExceSql(strDropSql);
                // 创建子表
                string strCreateTableSql = string.Format("create table RoomVoiceFailObject{0}" +
                                                         "(ID AutoIncrement not null primary key," +
                                                         "SubNet int not null default 0, " +
                                                         "Devid int not null default 0," +
                                                         "dtype int not null default 0," +
                                                         "object1 int not null default 0," +
                                                         "object2 int not null default 0," +
                                                         "object3 int not null default 0," +
                                                         "remark memo)", roomID);
                // Column order is ID, SubNet, Devid, dtype, object1, object2, object3, remark, and
                // queryRoomVoiceFailObjectListShow reads rows by these positions (0 to 7). Every
                // numeric column defaults to 0, which is the value object3 keeps, since
                // button63_Click never writes it.
                clsDataConnect.ExceSql(strCreateTableSql);
            }
        }
        // 加载RoomVoiceFailObject数据
        private void queryRoomVoiceFailObjectListShow(int roomID)
        {
            // Ordering by the auto-increment ID returns rows in the order they were inserted.
            // button63_Click inserts them top to bottom on each save, so the list comes back in
            // the order it was saved.
            string strSql = string.Format("select * from RoomVoiceFailObject{0} order by ID asc", roomID);
            object[][] arrObj = clsDataConnect.getData(strSql);
            // Only fills the grid when data came back. Otherwise the grid keeps its nine designed
            // columns and no rows.
            if (arrObj != null)
            {
                // Nine columns match InitializeComponent: 0 hidden ID, 1 running number, 2 subnet,
                // 3 device, 4 type name, 5 to 7 parameters one to three, 8 remark. Every cell
                // index used in this form depends on that layout.
                dataGridView18.ColumnCount = 9;
                // Setting the row count creates all rows at once, so the loop below only assigns
                // cell values.
                dataGridView18.RowCount = arrObj.Length;
                int no = 1;
                for (int i = 0; i < arrObj.Length; i++)
                {
                    // The hidden column 0 keeps the database ID. Save never reads it, since it
                    // deletes and re-inserts every row.
                    dataGridView18[0, i].Value = arrObj[i][0].ToString();
                    dataGridView18[1, i].Value = no++;
                    dataGridView18[2, i].Value = arrObj[i][1].ToString();
                    dataGridView18[3, i].Value = arrObj[i][2].ToString();
                    // allSceneType turns the stored dtype code into its localized name, for
                    // example "2" into Languages.aSwitch. A code it does not know returns null and
                    // leaves the type cell empty, and such a row gets no parameter-two editor
                    // later.
                    dataGridView18[4, i].Value = allSceneType(arrObj[i][3].ToString());
                    dataGridView18[5, i].Value = arrObj[i][4].ToString();
                    // Switch rows (dtype 2) and curtain rows (dtype 3) show object2 through
                    // clsGloba's conversions, and button63_Click passes the shown text back to the
                    // same methods to get the value it stores. For example, a stored row (5, 1,
                    // 12, 2, 3, 1, 0, remark) shows hidden ID 5, subnet 1, device 12, type
                    // aSwitch, parameter one 3, and getOpenCloseType of "1" as parameter two.
                    if (arrObj[i][3].ToString() == "2")
                    {
                        dataGridView18[6, i].Value = clsGloba.getOpenCloseType(arrObj[i][5].ToString());
                    }
                    if (arrObj[i][3].ToString() == "3")
                    {
                        // 窗帘
                        dataGridView18[6, i].Value = clsGloba.allCurtainControlType(arrObj[i][5].ToString());
                    }
                    // Every other type shows object2 as its raw number, which is what lets
                    // numericUpDown8 parse it when the cell is clicked.
                    if (arrObj[i][3].ToString() != "2" && arrObj[i][3].ToString() != "3")
                    {
                        dataGridView18[6, i].Value = arrObj[i][5].ToString();
                    }
                    // object3 is never shown. The column always reads "N/A" and has no editor, and
                    // Save does not write it.
                    dataGridView18[7, i].Value = "N/A";
                    // Index 7 is the remark, the last column of the table.
                    dataGridView18[8, i].Value = arrObj[i][7].ToString();
                    // Rows are made as tall as numericUpDown14 because the editors laid over cells
                    // take their Top, Left and Width from the cell but keep their own height.
                    dataGridView18.Rows[i].Height = numericUpDown14.Height;
                }
                // 取消选中列表第一行
                dataGridView18.Rows[0].Selected = false;
            }
        }
        #endregion
        /// <summary>
        /// Closes without saving. Grid edits reach the database only through button63_Click, so
        /// unsaved changes are dropped.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 设置窗体控件名称
        /// </summary>
        private void setControlName()
        {
            // Column 0 keeps its original header, since it is hidden.
            dataGridView18.Columns[1].HeaderText = Languages.dgvNo;
            dataGridView18.Columns[2].HeaderText = Languages.dgvSubnetNo;
            dataGridView18.Columns[3].HeaderText = Languages.dgvDeviceNo;
            dataGridView18.Columns[4].HeaderText = Languages.dgvType;
            dataGridView18.Columns[5].HeaderText = Languages.dgvParameter1;
            dataGridView18.Columns[6].HeaderText = Languages.dgvParameter2;
            dataGridView18.Columns[7].HeaderText = Languages.dgvParameter3;
            dataGridView18.Columns[8].HeaderText = Languages.dgvRemarks;
            // The language flag decides the type column's sizing and the close button's text,
            // which is set here directly. Every other text comes from Languages.
            if (clsGloba.enghlish_china == "1")
            {
                // 这段代码的目的是让type这一列的width占
                // 满整个DataGridView的width
                // 它把AutoSizeMode模式调整为Fill
                dataGridView18.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                button1.Text = "关闭";
            }
            else
            {
                dataGridView18.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                button1.Text = "Close";
            }
            label227.Text = Languages.lbTaget;
            button63.Text = Languages.btSave;
            radioButton34.Text = Languages.Rs;
            radioButton33.Text = Languages.Rm;
            radioButton32.Text = Languages.Ra;
        }

        /// <summary>
        /// Leaving the menu closes it and disables copy and delete, while paste keeps its state.
        /// dataGridView18_MouseDown enables the items again on the next right-click.
        /// </summary>
        private void contextMenuStrip3_MouseLeave(object sender, EventArgs e)
        {
            // 关闭菜单
            contextMenuStrip3.Close();
            // Only copy and delete are reset here. Paste is recomputed from
            // copyCutPaste.isClickCopyCut on each right-click anyway.
            aim_copy.Enabled = false;
            aim_delete.Enabled = false;
        }

        /// <summary>
        /// Copies the visible text of columns 2 to 8 of each selected row into a new
        /// copyCutPaste.aim_object_list, replacing whatever was copied before. Type and parameter
        /// two are stored as display text, not database codes, so a paste writes them back
        /// unchanged. isClickCopyCut is set before the 180 check, and from then on right-clicks
        /// enable Paste.
        /// </summary>
        private void aim_copy_Click(object sender, EventArgs e)
        {
            //点击复制 
            copyCutPaste.isClickCopyCut = true;
            if (cur_operate_datagridview_num == 180)
            {
                copyCutPaste.aim_object_list = new ArrayList();
                // The copied list keeps the order in which SelectedRows yields the rows, and
                // aim_paste_Click appends them in that same order.
                foreach (DataGridViewRow dgr in this.dataGridView18.SelectedRows)
                {
                    CopyObjectData PartObj = new CopyObjectData();
                    // Every Value.ToString() here needs a non-null cell. Rows added by
                    // button64_Click or by a paste fill all of columns 2 to 8.
                    PartObj.Copy_subnet_value = dgr.Cells[2].Value.ToString();
                    PartObj.Copy_deviceid_value = dgr.Cells[3].Value.ToString();
                    PartObj.Copy_device_type_value = dgr.Cells[4].Value.ToString();
                    PartObj.Copy_object1_value = dgr.Cells[5].Value.ToString();
                    PartObj.Copy_object2_value = dgr.Cells[6].Value.ToString();
                    PartObj.Copy_object3_value = dgr.Cells[7].Value.ToString();
                    PartObj.Copy_remark_value = dgr.Cells[8].Value.ToString();
                    copyCutPaste.aim_object_list.Add(PartObj);
                }
                copy_comefrom_datagridview_num = 180;
            }
        }

        /// <summary>
        /// There are two cases. When at least one row is selected and exactly one row was copied,
        /// that copy overwrites each selected row in place. In every other case the copied rows are
        /// appended after the last row and all rows are renumbered. For example, two selected rows
        /// and one copied row means both selected rows take the copy, while two copied rows are
        /// appended even if rows are selected.
        /// </summary>
        private void aim_paste_Click(object sender, EventArgs e)
        {
            //点击粘贴
            if (cur_operate_datagridview_num == 180)
            {
                // count is the number of rows the append branch adds.
                int count = copyCutPaste.aim_object_list.Count;
                if (this.dataGridView18.SelectedRows.Count >= 1 && copyCutPaste.aim_object_list.Count == 1)
                {
                    //目标列表里有1行被选中，并且复制的数据只有1行，则把复制的数据粘贴到选中行
                    CopyObjectData PartObj = (CopyObjectData)copyCutPaste.aim_object_list[0];
                    if (PartObj != null)
                    {
                        // An overwrite keeps the row's hidden ID and its running number. Only
                        // columns 2 to 8 change.
                        foreach (DataGridViewRow dgr in this.dataGridView18.SelectedRows)
                        {
                            dgr.Cells[2].Value = PartObj.Copy_subnet_value;
                            dgr.Cells[3].Value = PartObj.Copy_deviceid_value;
                            dgr.Cells[4].Value = PartObj.Copy_device_type_value;
                            dgr.Cells[5].Value = PartObj.Copy_object1_value;
                            dgr.Cells[6].Value = PartObj.Copy_object2_value;
                            if (copy_comefrom_datagridview_num == 180)
                            {
                                dgr.Cells[7].Value = PartObj.Copy_object3_value;
                                dgr.Cells[8].Value = PartObj.Copy_remark_value;
                            }
                            else
                            {
                                dgr.Cells[7].Value = "N/A";
                                dgr.Cells[8].Value = "";
                            }
                        }
                    }
                }
                else
                {//执行正常粘贴
                    // Appended rows start at the old row count. With 3 rows and 2 copied,
                    // Rows.Add(2) creates indexes 3 and 4, reached as yuanlaicount plus jishu2,
                    // which counts 0 then 1.
                    int yuanlaicount = this.dataGridView18.Rows.Count;
                    this.dataGridView18.Rows.Add(count);
                    int jishu2 = -1;
                    foreach (object tmpObject in copyCutPaste.aim_object_list)
                    {
                        CopyObjectData PartObj = (CopyObjectData)tmpObject;
                        jishu2++;
                        // Pasted rows get no ID in column 0, which Save does not read.
                        dataGridView18.Rows[jishu2 + yuanlaicount].Cells[2].Value = PartObj.Copy_subnet_value;
                        dataGridView18.Rows[jishu2 + yuanlaicount].Cells[3].Value = PartObj.Copy_deviceid_value;
                        dataGridView18.Rows[jishu2 + yuanlaicount].Cells[4].Value = PartObj.Copy_device_type_value;
                        dataGridView18.Rows[jishu2 + yuanlaicount].Cells[5].Value = PartObj.Copy_object1_value;
                        dataGridView18.Rows[jishu2 + yuanlaicount].Cells[6].Value = PartObj.Copy_object2_value;
                        if (copy_comefrom_datagridview_num == 180)
                        {
                            dataGridView18.Rows[jishu2 + yuanlaicount].Cells[7].Value = PartObj.Copy_object3_value;
                            dataGridView18.Rows[jishu2 + yuanlaicount].Cells[8].Value = PartObj.Copy_remark_value;
                        }
                        else
                        {
                            dataGridView18.Rows[jishu2 + yuanlaicount].Cells[7].Value = "N/A";
                            dataGridView18.Rows[jishu2 + yuanlaicount].Cells[8].Value = "";
                        }
                    }
                    // 序号
                    int no = 1;
                    // Numbering restarts at 1 over every row, so 3 existing rows plus 2 pasted
                    // read 1 to 5.
                    for (int i = 0; i < this.dataGridView18.Rows.Count; i++)
                    {
                        dataGridView18.Rows[i].Cells[1].Value = no++;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every selected row, then renumbers column 1 from 1 so there are no gaps:
        /// deleting row 2 of 4 leaves the numbers 1, 2, 3. Deleted rows stay in the database until
        /// button63_Click rewrites the table.
        /// </summary>
        private void aim_delete_Click(object sender, EventArgs e)
        {
            // 点击删除
            // 删除选中行
            DataGridView dgv = this.dataGridView18;
            if (dgv != null)
            {
                foreach (DataGridViewRow dgr in dgv.SelectedRows)
                {
                    dgv.Rows.RemoveAt(dgr.Index);
                }
                // 重新更新序号
                int no = 1;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Cells[1].Value = no++;
                }
            }
        }

        /// <summary>
        /// Appends as many default rows as numericUpDown65 holds. Each gets subnet and device "0",
        /// type Languages.aScene, parameters one and two "0", parameter three "N/A" and an empty
        /// remark. For example, with 5 rows and a count of 3, indexes 5 to 7 are added, and after
        /// renumbering the rows read 1 to 8.
        /// </summary>
        private void button64_Click(object sender, EventArgs e)
        {
            // 在最后快速添加场景
            try
            {
                // The decimal is parsed through its text, so a whole value such as 3 prints as "3"
                // and parses cleanly.
                int addrowcount = int.Parse(numericUpDown65.Value.ToString());
                // A count of zero returns before Rows.Add, so nothing is added or renumbered.
                if (addrowcount == 0) return;
                int yuanlaicount = this.dataGridView18.Rows.Count;
                this.dataGridView18.Rows.Add(addrowcount);
                for (int i = 0; i < addrowcount; i++)
                {
                    dataGridView18.Rows[i + yuanlaicount].Cells[2].Value = "0";
                    dataGridView18.Rows[i + yuanlaicount].Cells[3].Value = "0";
                    dataGridView18.Rows[i + yuanlaicount].Cells[4].Value = Languages.aScene;
                    dataGridView18.Rows[i + yuanlaicount].Cells[5].Value = "0";
                    dataGridView18.Rows[i + yuanlaicount].Cells[6].Value = "0";
                    dataGridView18.Rows[i + yuanlaicount].Cells[7].Value = "N/A";
                    dataGridView18.Rows[i + yuanlaicount].Cells[8].Value = "";
                    // Uses the same height as queryRoomVoiceFailObjectListShow so the cell editors
                    // fit these rows too.
                    dataGridView18.Rows[i + yuanlaicount].Height = numericUpDown14.Height;
                }

                // 序号
                int no = 1;
                // Renumbers every row, not just the new ones, so earlier numbers stay consecutive.
                for (int i = 0; i < dataGridView18.Rows.Count; i++)
                {
                    dataGridView18.Rows[i].Cells[1].Value = no++;
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
            }
        }

        /// <summary>
        /// Multi-row sync mode takes the context menu off the grid, and leaving that mode puts it
        /// back. radioButton34 has no handler of its own. Checking it unchecks this button or
        /// radioButton32, and their handlers then restore the menu.
        /// </summary>
        private void radioButton33_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton33.Checked) this.dataGridView18.ContextMenuStrip = null;
            if (!radioButton33.Checked) this.dataGridView18.ContextMenuStrip = this.contextMenuStrip3;
        }

        /// <summary>
        /// Auto-increment mode likewise removes the copy, paste and delete menu while it is
        /// checked, and restores it when unchecked.
        /// </summary>
        private void radioButton32_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton32.Checked) this.dataGridView18.ContextMenuStrip = null;
            if (!radioButton32.Checked) this.dataGridView18.ContextMenuStrip = this.contextMenuStrip3;
        }
        /// <summary>
        /// 设置dataGridView18里的行样式
        /// </summary>
        private void setDataGridView18Rowstyle()
        {
            // Mono keeps the focus on a control that is hidden, so a number typed in an editor would
            // never be parsed (Windows parses it on losing the focus): hand the focus to the grid first.
            if (this.dataGridView18.ContainsFocus) this.dataGridView18.Focus();
            // Despite its name, this hides every cell editor. The editors stay inside
            // dataGridView18.Controls and are moved and shown again on the next cell click. It is
            // called on scroll, selection change, focus loss, mouse down and after errors, so an
            // editor does not linger over a cell that has moved or been deselected.
            this.numericUpDown14.Visible = false;
            this.numericUpDown13.Visible = false;
            this.comboBox40.Visible = false;
            this.comboBox39.Visible = false;
            this.numericUpDown9.Visible = false;
            this.numericUpDown8.Visible = false;
            this.textBox54.Visible = false;
        }

        #region dataGridView18 单击单元格事件
        /// <summary>
        /// Lays the matching editor over the clicked cell: numericUpDown14 for subnet (column 2),
        /// numericUpDown13 for device (3), comboBox40 for type (4), numericUpDown9 for parameter
        /// one (5), comboBox39 or numericUpDown8 for parameter two (6), and textBox54 for the
        /// remark (8). Columns 0, 1 and 7 get no editor. Since all editors are hidden first, at
        /// most one is visible at a time.
        /// </summary>
        private void dataGridView18_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 还原dataGridView18里的行样式
            setDataGridView18Rowstyle();
            // A header click (row -1) only hides the editors.
            if (e.RowIndex == -1) { return; }
            // Raised before any editor value or combo item list is set. Item clears and value
            // assignments below fire the change handlers, which must return without writing to the
            // grid. The flag is reset at the end in every case, because the catch below does not
            // rethrow.
            isLoadingEditor = true;
            try
            {
                // Both branches record the clicked row. Whether column 0 holds a database ID or
                // the row was added in this session makes no difference to the editors.
                if (dataGridView18[e.ColumnIndex, e.RowIndex].OwningRow.Cells[0].Value != null)
                {
                    // 记录当前行索引号
                    // ID来判断
                    dgr1_row_index = e.RowIndex;
                }
                else
                {
                    // 当前行是新项目行
                    dgr1_row_index = e.RowIndex;
                }
                // The e.RowIndex != -1 tests always hold here, since header clicks returned above.
                if (e.ColumnIndex == 2 && e.RowIndex != -1)
                {
                    // 还原dataGridView18里的行样式
                    setDataGridView18Rowstyle();
                    // GetCellDisplayRectangle with cutOverflow true gives the visible part of the
                    // cell in the grid's own coordinates. That is why the editor is then added to
                    // dataGridView18.Controls rather than positioned on the form.
                    this.numericUpDown14.Top = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    this.numericUpDown14.Left = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;
                    this.numericUpDown14.Width = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        // int.Parse needs a whole number in the cell, and the value must lie
                        // within the editor's -1 to 256 range set in InitializeComponent. Text or
                        // an out-of-range number throws, and the catch shows the error and hides
                        // the editors again.
                        this.numericUpDown14.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString());
                    }
                    else
                    {
                        this.numericUpDown14.Value = 0;
                    }
                    dataGridView18.Controls.Add(this.numericUpDown14);
                    this.numericUpDown14.Visible = true;
                }
                if (e.ColumnIndex == 3 && e.RowIndex != -1)
                {
                    // 还原dataGridView18里的行样式
                    setDataGridView18Rowstyle();
                    this.numericUpDown13.Top = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    this.numericUpDown13.Left = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;
                    this.numericUpDown13.Width = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        this.numericUpDown13.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString());
                    }
                    else
                    {
                        this.numericUpDown13.Value = 0;
                    }
                    dataGridView18.Controls.Add(this.numericUpDown13);
                    this.numericUpDown13.Visible = true;
                }
                // The item list is rebuilt from Languages on each click, in the order scene,
                // sequence, switch, single loop, curtain, aDiivaControl, replacing the items set
                // in InitializeComponent. Languages.aSwitchControl, which allSceneType also maps,
                // is not offered, so a loaded row of that type cannot be picked again once
                // changed.
                if (e.ColumnIndex == 4 && e.RowIndex != -1)
                {
                    // 还原dataGridView18里的行样式
                    setDataGridView18Rowstyle();
                    this.comboBox40.Items.Clear();
                    this.comboBox40.Items.Add(Languages.aScene);
                    this.comboBox40.Items.Add(Languages.aSequence);
                    this.comboBox40.Items.Add(Languages.aSwitch);
                    this.comboBox40.Items.Add(Languages.aSingleloop);
                    this.comboBox40.Items.Add(Languages.aCurtainModule);
                    this.comboBox40.Items.Add(Languages.aDiivaControl);
                    this.comboBox40.Top = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    this.comboBox40.Left = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;
                    this.comboBox40.Width = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                    // An empty type cell shows the first item (scene) in the editor. The cell
                    // itself only changes when the user changes the selection.
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        // Setting Text on a drop-down-list combo selects the matching item.
                        // isLoadingEditor keeps that selection from being written back to the
                        // grid.
                        this.comboBox40.Text = dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        this.comboBox40.Text = this.comboBox40.Items[0].ToString();
                    }
                    dataGridView18.Controls.Add(this.comboBox40);
                    this.comboBox40.Visible = true;
                }
                if (e.ColumnIndex == 5 && e.RowIndex != -1)
                {
                    // 还原dataGridView18里的行样式
                    setDataGridView18Rowstyle();
                    this.numericUpDown9.Top = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    this.numericUpDown9.Left = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;
                    this.numericUpDown9.Width = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        this.numericUpDown9.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString());
                    }
                    else
                    {
                        this.numericUpDown9.Value = 0;
                    }
                    dataGridView18.Controls.Add(this.numericUpDown9);
                    this.numericUpDown9.Visible = true;
                }
                // Parameter two's editor depends on the same row's type cell: an on/off list for a
                // switch, an on/off/stop list for a curtain, and numericUpDown8 for any other
                // type. A null type cell matches none of the three tests, so no editor appears.
                if (e.ColumnIndex == 6 && e.RowIndex != -1)
                {
                    // 还原dataGridView18里的行样式
                    setDataGridView18Rowstyle();
                    if (dataGridView18[4, e.RowIndex].Value != null && dataGridView18[4, e.RowIndex].Value.ToString() == Languages.aSwitch)
                    {
                        this.comboBox39.Items.Clear();
                        this.comboBox39.Items.Add(Languages.aOn);
                        this.comboBox39.Items.Add(Languages.aOff);
                        this.comboBox39.Top = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                        this.comboBox39.Left = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;
                        this.comboBox39.Width = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                        if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                        {
                            this.comboBox39.Text = dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                        else
                        {
                            this.comboBox39.Text = this.comboBox39.Items[0].ToString();
                        }
                        dataGridView18.Controls.Add(this.comboBox39);
                        this.comboBox39.Visible = true;
                    }
                    if (dataGridView18[4, e.RowIndex].Value != null && dataGridView18[4, e.RowIndex].Value.ToString() == Languages.aCurtainModule)
                    {
                        this.comboBox39.Items.Clear();
                        this.comboBox39.Items.Add(Languages.aOn);
                        this.comboBox39.Items.Add(Languages.aOff);
                        this.comboBox39.Items.Add(Languages.aStop);
                        this.comboBox39.Top = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                        this.comboBox39.Left = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;
                        this.comboBox39.Width = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                        if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                        {
                            this.comboBox39.Text = dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                        else
                        {
                            this.comboBox39.Text = this.comboBox39.Items[0].ToString();
                        }
                        dataGridView18.Controls.Add(this.comboBox39);
                        this.comboBox39.Visible = true;
                    }
                    // This branch covers every non-null type other than switch and curtain. The
                    // cell must then hold a whole number for the int.Parse below.
                    if (dataGridView18[4, e.RowIndex].Value != null &&
                        dataGridView18[4, e.RowIndex].Value.ToString() != Languages.aCurtainModule &&
                        dataGridView18[4, e.RowIndex].Value.ToString() != Languages.aSwitch)
                    {
                        this.numericUpDown8.Top = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                        this.numericUpDown8.Left = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;
                        this.numericUpDown8.Width = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                        if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                        {
                            this.numericUpDown8.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }
                        else
                        {
                            this.numericUpDown8.Value = 0;
                        }
                        dataGridView18.Controls.Add(this.numericUpDown8);
                        this.numericUpDown8.Visible = true;
                    }
                }
                // The remark is free text. Once loaded, every keystroke in textBox54 is written
                // back by textBox54_TextChanged.
                if (e.ColumnIndex == 8 && e.RowIndex != -1)
                {
                    // 还原dataGridView18里的行样式
                    setDataGridView18Rowstyle();
                    this.textBox54.Top = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    this.textBox54.Left = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;
                    this.textBox54.Width = dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        this.textBox54.Text = dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        // A null cell becomes an empty text box; the cell stays null until the
                        // user types.
                        this.textBox54.Text = null;
                    }
                    dataGridView18.Controls.Add(this.textBox54);
                    this.textBox54.Visible = true;
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
            isLoadingEditor = false;
        }
        #endregion
        /// <summary>
        /// Focus leaving the grid, for example to the Save or OK button, hides any open editor.
        /// </summary>
        private void dataGridView18_Leave(object sender, EventArgs e)
        {
            // 还原dataGridView18里的行样式
            setDataGridView18Rowstyle();
        }

        /// <summary>
        /// Every mouse press on the grid hides the editors first. A right press also marks the grid
        /// as the copy/paste source (180) and enables menu items by state: copy and delete need
        /// rows and a selection, and paste needs an earlier copy recorded in
        /// copyCutPaste.isClickCopyCut.
        /// </summary>
        private void dataGridView18_MouseDown(object sender, MouseEventArgs e)
        {
            // 右键,并显示右键菜单
            try
            {
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
                if (e.Button == MouseButtons.Right)
                {
                    // 获取当前操作的datagridview编号
                    cur_operate_datagridview_num = 180;
                    // Mono's grid selects the row under a right click, Windows' does not: copy, paste and
                    // delete act on the rows that were selected before, so these are selected again.
                    DataGridViewRow[] selectedRows = new DataGridViewRow[dataGridView18.SelectedRows.Count];
                    // The current selection is copied now. The BeginInvoke callback runs only
                    // after the current mouse message has been handled, then clears the selection
                    // and reselects exactly the copied rows.
                    dataGridView18.SelectedRows.CopyTo(selectedRows, 0);
                    BeginInvoke((MethodInvoker)delegate { dataGridView18.ClearSelection(); foreach (DataGridViewRow dgr in selectedRows) dgr.Selected = true; });
                    // The enable flags below are computed from the selection as it is when this
                    // handler runs, which is the set the deferred callback restores.
                    if (dataGridView18.Rows.Count > 0)
                    {
                        this.aim_copy.Enabled = true;
                        this.aim_delete.Enabled = true;
                        if (dataGridView18.SelectedRows.Count > 1)
                        {
                            this.aim_copy.Enabled = true;
                            this.aim_delete.Enabled = true;
                        }
                        // With rows present but none selected, copy and delete are turned off
                        // again.
                        if (dataGridView18.SelectedRows.Count == 0)
                        {
                            this.aim_copy.Enabled = false;
                            this.aim_delete.Enabled = false;
                        }
                        if (copyCutPaste.isClickCopyCut)
                        {
                            this.aim_paste.Enabled = true;
                        }
                        else
                        {
                            this.aim_paste.Enabled = false;
                        }
                    }
                    else
                    {
                        // An empty grid can still take a paste, which then appends the copied
                        // rows.
                        this.aim_copy.Enabled = false;
                        this.aim_delete.Enabled = false;
                        if (copyCutPaste.isClickCopyCut)
                        {
                            this.aim_paste.Enabled = true;
                        }
                        else
                        {
                            this.aim_paste.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// Scrolling moves cells out from under the editors, so they are hidden and the grid is
        /// redrawn.
        /// </summary>
        private void dataGridView18_Scroll(object sender, ScrollEventArgs e)
        {
            // 还原dataGridView18里的行样式
            setDataGridView18Rowstyle();
            // 刷新dataGridView18
            this.dataGridView18.Refresh();
        }

        /// <summary>
        /// Any selection change hides the editor, since it belongs to the previously clicked cell.
        /// </summary>
        private void dataGridView18_SelectionChanged(object sender, EventArgs e)
        {
            // 还原dataGridView18里的行样式
            setDataGridView18Rowstyle();
        }

        /// <summary>
        /// Renumbers column 1 after a row is removed through the grid's own delete. Any exception
        /// here is swallowed.
        /// </summary>
        private void dataGridView18_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // 重新序号
            try
            {
                int i = 1;
                for (int j = 0; j < this.dataGridView18.Rows.Count; j++)
                {
                    this.dataGridView18.Rows[j].Cells[1].Value = i++; // 序号
                }
            }
            catch { }
        }
        #region dataGridView18编辑框事件
        /// <summary>
        /// A middle click toggles the editor: 255 becomes 0, 0 becomes 255, and any other value
        /// becomes 255 (37 jumps to 255). The change raises numericUpDown14_ValueChanged, which
        /// writes the new value to the grid in the current mode.
        /// </summary>
        private void numericUpDown14_MouseDown(object sender, MouseEventArgs e)
        {
            // 鼠标中键设置
            if (e.Button == MouseButtons.Middle)
            {
                if (this.numericUpDown14.Value == 255)
                {
                    this.numericUpDown14.Value = 0;
                }
                else if (this.numericUpDown14.Value == 0)
                {
                    this.numericUpDown14.Value = 255;
                }
                else
                {
                    this.numericUpDown14.Value = 255;
                }
            }
        }
        private void numericUpDown14_ValueChanged(object sender, EventArgs e)
        {
            // InitializeComponent lets these editors run from -1 to 256 so that stepping wraps
            // around. Pressing up at 255 gives 256, which becomes 0, and pressing down at 0 gives
            // -1, which becomes 255. The next two lines clamp anything else into 0 to 255. Each
            // reassignment raises this handler again, and that second call finds the value already
            // in range.
            if (this.numericUpDown14.Value == 256) this.numericUpDown14.Value = 0;
            if (this.numericUpDown14.Value == -1) this.numericUpDown14.Value = 255;
            if (this.numericUpDown14.Value > 255) this.numericUpDown14.Value = 255;
            if (this.numericUpDown14.Value < 0) this.numericUpDown14.Value = 0;
            // The wrapping runs even while an editor is being loaded. Only the grid writes below
            // are skipped.
            if (isLoadingEditor) return;
            try
            {
                int colIndex = 2;
                int rowIndex = dgr1_row_index;
                // The three radio buttons choose the write mode. Single-row mode writes only to
                // the clicked row, as text.
                if (this.radioButton34.Checked)
                {
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[2].Value = this.numericUpDown14.Value.ToString();
                }
                // Sync mode: with exactly one selected row the value goes to every row in the
                // grid, with several selected rows it goes only to those, and with none nothing is
                // written.
                if (this.radioButton33.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.Rows)
                        {
                            dgr.Cells[2].Value = this.numericUpDown14.Value.ToString();
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[2].Value.ToString()) > 255)
                            {
                                dgr.Cells[2].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[2].Value.ToString()) < 0)
                            {
                                dgr.Cells[2].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            dgr.Cells[2].Value = this.numericUpDown14.Value.ToString();
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[2].Value.ToString()) > 255)
                            {
                                dgr.Cells[2].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[2].Value.ToString()) < 0)
                            {
                                dgr.Cells[2].Value = 0;
                            }
                        }
                    }
                }
                if (this.radioButton32.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        int linenum = -1;// 累加辅助
                        foreach (DataGridViewRow dgr in dataGridView18.Rows)
                        {
                            linenum++;
                            // Auto-increment with one selected row fills every row from the top,
                            // giving row k the value plus k. Starting at 250 over 8 rows gives 250
                            // to 255, then rows 6 and 7 would get 256 and 257 and are clamped to
                            // 255. The cell then holds a decimal rather than a string, but its
                            // text is the same.
                            dgr.Cells[2].Value = this.numericUpDown14.Value + linenum;
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[2].Value.ToString()) > 255)
                            {
                                dgr.Cells[2].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[2].Value.ToString()) < 0)
                            {
                                dgr.Cells[2].Value = 0;
                            }
                        }
                    }
                    // With several rows selected, only those rows form the series, in row order:
                    // rows 2, 5 and 7 selected with value 10 get 10, 11 and 12.
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        // 获取选中行的行索引号，先获取所有选中的行索引号，然后按索引从小到大排序，然后根据索引从小到大设置值
                        ArrayList arrRowIndex = new ArrayList();
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            arrRowIndex.Add(dgr.Index);
                        }
                        // Sorting makes the series follow row order rather than the order
                        // SelectedRows yields the rows in.
                        arrRowIndex.Sort();
                        int linenum = -1;// 累加辅助
                        foreach (int rowIndex2 in arrRowIndex)
                        {
                            linenum++;
                            dataGridView18[colIndex, rowIndex2].OwningRow.Cells[2].Value = this.numericUpDown14.Value + linenum;
                            // 判断值是否越界
                            if (int.Parse(dataGridView18[colIndex, rowIndex2].OwningRow.Cells[2].Value.ToString()) > 255)
                            {
                                dataGridView18[colIndex, rowIndex2].OwningRow.Cells[2].Value = 255;
                            }
                            if (int.Parse(dataGridView18[colIndex, rowIndex2].OwningRow.Cells[2].Value.ToString()) < 0)
                            {
                                dataGridView18[colIndex, rowIndex2].OwningRow.Cells[2].Value = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
        }
        /// <summary>
        /// The same middle-click toggle as numericUpDown14_MouseDown, for the device editor.
        /// </summary>
        private void numericUpDown13_MouseDown(object sender, MouseEventArgs e)
        {
            // 鼠标中键设置
            if (e.Button == MouseButtons.Middle)
            {
                if (this.numericUpDown13.Value == 255)
                {
                    this.numericUpDown13.Value = 0;
                }
                else if (this.numericUpDown13.Value == 0)
                {
                    this.numericUpDown13.Value = 255;
                }
                else
                {
                    this.numericUpDown13.Value = 255;
                }
            }
        }
        /// <summary>
        /// The column 3 (device) counterpart of numericUpDown14_ValueChanged: the same wrap and
        /// clamp, and the same single, sync and auto-increment writes.
        /// </summary>
        private void numericUpDown13_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericUpDown13.Value == 256) this.numericUpDown13.Value = 0;
            if (this.numericUpDown13.Value == -1) this.numericUpDown13.Value = 255;
            if (this.numericUpDown13.Value > 255) this.numericUpDown13.Value = 255;
            if (this.numericUpDown13.Value < 0) this.numericUpDown13.Value = 0;
            if (isLoadingEditor) return;
            try
            {
                int colIndex = 3;
                int rowIndex = dgr1_row_index;
                if (this.radioButton34.Checked)
                {
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[3].Value = this.numericUpDown13.Value.ToString();
                }
                if (this.radioButton33.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.Rows)
                        {
                            dgr.Cells[3].Value = this.numericUpDown13.Value.ToString();
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[3].Value.ToString()) > 255)
                            {
                                dgr.Cells[3].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[3].Value.ToString()) < 0)
                            {
                                dgr.Cells[3].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            dgr.Cells[3].Value = this.numericUpDown13.Value.ToString();
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[3].Value.ToString()) > 255)
                            {
                                dgr.Cells[3].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[3].Value.ToString()) < 0)
                            {
                                dgr.Cells[3].Value = 0;
                            }
                        }
                    }
                }
                if (this.radioButton32.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        int linenum = -1;// 累加辅助
                        foreach (DataGridViewRow dgr in dataGridView18.Rows)
                        {
                            linenum++;
                            dgr.Cells[3].Value = this.numericUpDown13.Value + linenum;
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[3].Value.ToString()) > 255)
                            {
                                dgr.Cells[3].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[3].Value.ToString()) < 0)
                            {
                                dgr.Cells[3].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        // 获取选中行的行索引号，先获取所有选中的行索引号，然后按索引从小到大排序，然后根据索引从小到大设置值
                        ArrayList arrRowIndex = new ArrayList();
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            arrRowIndex.Add(dgr.Index);
                        }
                        arrRowIndex.Sort();
                        int linenum = -1;// 累加辅助
                        foreach (int rowIndex2 in arrRowIndex)
                        {
                            linenum++;
                            dataGridView18[colIndex, rowIndex2].OwningRow.Cells[3].Value = this.numericUpDown13.Value + linenum;
                            // 判断值是否越界
                            if (int.Parse(dataGridView18[colIndex, rowIndex2].OwningRow.Cells[3].Value.ToString()) > 255)
                            {
                                dataGridView18[colIndex, rowIndex2].OwningRow.Cells[3].Value = 255;
                            }
                            if (int.Parse(dataGridView18[colIndex, rowIndex2].OwningRow.Cells[3].Value.ToString()) < 0)
                            {
                                dataGridView18[colIndex, rowIndex2].OwningRow.Cells[3].Value = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// 获取场景操作对象类型
        /// </summary>
        private string allSceneType(string str)
        {
            // Converts in both directions. A localized type name gives its code "0" to "6", and a
            // code gives the localized name; input matching neither gives null. So
            // allSceneType(Languages.aCurtainModule) is "3", and allSceneType("3") is
            // Languages.aCurtainModule. Load uses the code-to-name direction, while the type
            // editor and Save use name-to-code.
            string result = null;
            if (str == Languages.aScene)
            {
                // 场景
                result = "0";
            }
            if (str == Languages.aSequence)
            {
                // 序列
                result = "1";
            }
            if (str == Languages.aSwitch)
            {
                // 开关
                result = "2";
            }
            if (str == Languages.aCurtainModule)
            {
                // 窗帘
                result = "3";
            }
            if (str == Languages.aSingleloop)
            {
                // 单回路
                result = "4";
            }
            if (str == Languages.aDiivaControl)
            {
                // Diiva耳机
                result = "5";
            }
            if (str == Languages.aSwitchControl)
            {
                // 开关逻辑测试
                result = "6";
            }
            if (str == "0")
            {
                // 场景
                result = Languages.aScene;
            }
            if (str == "1")
            {
                // 序列
                result = Languages.aSequence;
            }
            if (str == "2")
            {
                // 开关
                result = Languages.aSwitch;
            }
            if (str == "3")
            {
                // 窗帘
                result = Languages.aCurtainModule;
            }
            if (str == "4")
            {
                // 单回路
                result = Languages.aSingleloop;
            }
            if (str == "5")
            {
                // Diiva耳机
                result = Languages.aDiivaControl;
            }
            if (str == "6")
            {
                // 开关逻辑测试
                result = Languages.aSwitchControl;
            }
            // All fourteen tests run, so if one input matched more than one test, the last match
            // would be returned.
            return result;
        }

        /// <summary>
        /// Writes the chosen type and keeps parameter two consistent with it. A switch keeps on or
        /// gets off, and a curtain keeps on or stop or gets off. Any other type turns an on, off or
        /// stop text into 255 and leaves numbers alone. In single-row and auto-increment modes only
        /// the clicked row changes, and the matching list editor is laid over its parameter-two
        /// cell.
        /// </summary>
        private void comboBox40_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isLoadingEditor) return;
            try
            {
                // 第四列下拉列表选择index改变相应列数量
                int colIndex = 4;
                int rowIndex = dgr1_row_index;

                // A type cannot be counted upward, so the radioButton32 branch further down
                // repeats this single-row behaviour.
                if (this.radioButton34.Checked)
                {
                    // 如果是开关控制，则第6列值为下拉列表
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[4].Value = this.comboBox40.Text;
                    string strType = allSceneType(dataGridView18[colIndex, rowIndex].OwningRow.Cells[4].Value.ToString());
                    // strType is the code from allSceneType: "2" for a switch, "3" for a curtain.
                    if (strType == "2")
                    {
                        // 如果是开关控制，则第6列值为下拉列表
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        // 开关控制第6列左对齐
                        comboBox39.Top = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Top;
                        comboBox39.Left = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Left;
                        comboBox39.Width = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Width;
                        if (dataGridView18[6, rowIndex].Value != null)
                        {
                            comboBox39.Text = dataGridView18[6, rowIndex].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        // comboBox39 is shown over parameter two straight away, so the user can
                        // pick on or off for the row's new type without clicking that cell first.
                        dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        // 如果不存在，则默认都赋予关
                        if (dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() != Languages.aOn)
                        {
                            // Any parameter two other than on becomes off. A row changed from
                            // scene with "7" in parameter two now reads off.
                            dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = Languages.aOff;
                        }
                    }
                    if (strType == "3")
                    {
                        // 如果是窗帘，则第6列值为下拉列表
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        comboBox39.Items.Add(Languages.aStop);
                        // 开关控制第6列左对齐
                        comboBox39.Top = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Top;
                        comboBox39.Left = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Left;
                        comboBox39.Width = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Width;
                        if (dataGridView18[6, rowIndex].Value != null)
                        {
                            comboBox39.Text = dataGridView18[6, rowIndex].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        // 如果不存在，则默认都赋予关
                        if (dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() != Languages.aOn && dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() != Languages.aStop)
                        {
                            dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = Languages.aOff;
                        }
                    }
                    // For example, a switch row whose parameter two is on, changed to scene, gets
                    // 255, a number numericUpDown8 can load.
                    if (strType != "2" && strType != "3")
                    {
                        comboBox39.Visible = false;
                        // 如果是改成其它选项的，则第6列默认为255（或人计划，或停止）
                        if (dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() == Languages.aOn || dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() == Languages.aOff || dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() == Languages.aStop)
                        {// 如果第6列本来是下列选项里面的，即 开 关 停止，则在非开关控制情况下，自动变为255
                            dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = 255;
                        }
                    }
                }
                // Sync mode applies the type to every row when one row is selected, and to the
                // selected rows when several are. The list editor is not shown in this mode.
                if (this.radioButton33.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.Rows)
                        {
                            dgr.Cells[4].Value = this.comboBox40.Text;
                            if (dgr.Cells[4].Value.ToString() != Languages.aSwitch && dgr.Cells[4].Value.ToString() != Languages.aCurtainModule)
                            {
                                // 如果是改成其它选项的，则第6列默认为255（或人计划，或停止）
                                if (dgr.Cells[6].Value.ToString() == Languages.aOn || dgr.Cells[6].Value.ToString() == Languages.aOff || dgr.Cells[6].Value.ToString() == Languages.aStop)
                                {// 如果第6列本来是下列选项里面的，即 开 关 停止，则在非开关控制情况下，自动变为255
                                    dgr.Cells[6].Value = 255;
                                }
                            }
                            if (dgr.Cells[4].Value.ToString() == Languages.aSwitch || dgr.Cells[4].Value.ToString() == Languages.aCurtainModule)
                            {
                                // 如果是改成开关控制，则第6列默认为关
                                // 如果是改成窗帘，则第6列默认为关  
                                if (dgr.Cells[6].Value.ToString() != Languages.aOn && (dgr.Cells[6].Value.ToString() != Languages.aStop || dgr.Cells[4].Value.ToString() == Languages.aSwitch))
                                {
                                    // The condition keeps on for both types but keeps stop only
                                    // for a curtain. A switch row holding stop becomes off, while
                                    // a curtain row holding stop keeps it.
                                    dgr.Cells[6].Value = Languages.aOff;
                                }
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            dgr.Cells[4].Value = this.comboBox40.Text;
                            if (dgr.Cells[4].Value.ToString() != Languages.aSwitch && dgr.Cells[4].Value.ToString() != Languages.aCurtainModule)
                            {
                                // 如果是改成其它选项的，则第6列默认为255（或人计划，或停止）
                                if (dgr.Cells[6].Value.ToString() == Languages.aOn || dgr.Cells[6].Value.ToString() == Languages.aOff || dgr.Cells[6].Value.ToString() == Languages.aStop)
                                {// 如果第6列本来是下列选项里面的，即 开 关 停止，则在非开关控制情况下，自动变为255
                                    dgr.Cells[6].Value = 255;
                                }
                            }
                            if (dgr.Cells[4].Value.ToString() == Languages.aSwitch || dgr.Cells[4].Value.ToString() == Languages.aCurtainModule)
                            {
                                // 如果是改成开关控制，则第6列默认为关
                                // 如果是改成窗帘，则第6列默认为关
                                if (dgr.Cells[6].Value.ToString() != Languages.aOn && (dgr.Cells[6].Value.ToString() != Languages.aStop || dgr.Cells[4].Value.ToString() == Languages.aSwitch))
                                {
                                    dgr.Cells[6].Value = Languages.aOff;
                                }
                            }
                        }
                    }
                }
                if (this.radioButton32.Checked)
                {
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[4].Value = this.comboBox40.Text;
                    string strType = allSceneType(dataGridView18[colIndex, rowIndex].OwningRow.Cells[4].Value.ToString());
                    if (strType == "2")
                    {
                        // 如果是开关控制，则第6列值为下拉列表
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        // 开关控制第6列左对齐
                        comboBox39.Top = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Top;
                        comboBox39.Left = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Left;
                        comboBox39.Width = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Width;
                        if (dataGridView18[6, rowIndex].Value != null)
                        {
                            comboBox39.Text = dataGridView18[6, rowIndex].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        // 如果不存在，则默认都赋予关
                        if (dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() != Languages.aOn)
                        {
                            dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = Languages.aOff;
                        }
                    }
                    if (strType == "3")
                    {
                        // 如果是窗帘，则第6列值为下拉列表
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        comboBox39.Items.Add(Languages.aStop);
                        // 开关控制第6列左对齐
                        comboBox39.Top = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Top;
                        comboBox39.Left = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Left;
                        comboBox39.Width = dataGridView18.GetCellDisplayRectangle(6, rowIndex, true).Width;
                        if (dataGridView18[6, rowIndex].Value != null)
                        {
                            comboBox39.Text = dataGridView18[6, rowIndex].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        // 如果不存在，则默认都赋予关
                        if (dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() != Languages.aOn && dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() != Languages.aStop)
                        {
                            dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = Languages.aOff;
                        }
                    }
                    if (strType != "2" && strType != "3")
                    {
                        comboBox39.Visible = false;
                        // 如果是改成其它选项的，则第6列默认为255（或人计划，或停止）
                        if (dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() == Languages.aOn || dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() == Languages.aOff || dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value.ToString() == Languages.aStop)
                        {// 如果第6列本来是下列选项里面的，即 开 关 停止，则在非开关控制情况下，自动变为255
                            dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = 255;
                        }
                    }
                }
                // 编辑框，top偶尔会不对应
                comboBox40.Top = dataGridView18.GetCellDisplayRectangle(4, rowIndex, true).Top;
                // Writing type or parameter texts can change the width of the auto-sized columns,
                // so the type editor is fitted again to the cell's current rectangle.
                comboBox40.Left = dataGridView18.GetCellDisplayRectangle(4, rowIndex, true).Left;
                comboBox40.Width = dataGridView18.GetCellDisplayRectangle(4, rowIndex, true).Width;
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, "ErrorF18x125！");
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// A middle-click toggle for parameter one, as in numericUpDown14_MouseDown.
        /// </summary>
        private void numericUpDown9_MouseDown(object sender, MouseEventArgs e)
        {
            // 鼠标中键设置
            if (e.Button == MouseButtons.Middle)
            {
                if (this.numericUpDown9.Value == 255)
                {
                    this.numericUpDown9.Value = 0;
                }
                else if (this.numericUpDown9.Value == 0)
                {
                    this.numericUpDown9.Value = 255;
                }
                else
                {
                    this.numericUpDown9.Value = 255;
                }
            }
        }

        /// <summary>
        /// The column 5 (parameter one) counterpart of numericUpDown14_ValueChanged: the same wrap
        /// and clamp, and the same single, sync and auto-increment writes.
        /// </summary>
        private void numericUpDown9_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericUpDown9.Value == 256) this.numericUpDown9.Value = 0;
            if (this.numericUpDown9.Value == -1) this.numericUpDown9.Value = 255;
            if (this.numericUpDown9.Value > 255) this.numericUpDown9.Value = 255;
            if (this.numericUpDown9.Value < 0) this.numericUpDown9.Value = 0;
            if (isLoadingEditor) return;
            try
            {
                // 第五列编辑组件
                int colIndex = 5;
                int rowIndex = dgr1_row_index;
                if (this.radioButton34.Checked)
                {
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[5].Value = this.numericUpDown9.Value.ToString();
                }
                if (this.radioButton33.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.Rows)
                        {
                            dgr.Cells[5].Value = this.numericUpDown9.Value.ToString();
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[5].Value.ToString()) > 255)
                            {
                                dgr.Cells[5].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[5].Value.ToString()) < 0)
                            {
                                dgr.Cells[5].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            dgr.Cells[5].Value = this.numericUpDown9.Value.ToString();
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[5].Value.ToString()) > 255)
                            {
                                dgr.Cells[5].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[5].Value.ToString()) < 0)
                            {
                                dgr.Cells[5].Value = 0;
                            }
                        }
                    }
                }
                if (this.radioButton32.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        int linenum = -1;// 累加辅助
                        foreach (DataGridViewRow dgr in dataGridView18.Rows)
                        {
                            linenum++;
                            dgr.Cells[5].Value = this.numericUpDown9.Value + linenum;
                            // 判断值是否越界
                            if (int.Parse(dgr.Cells[5].Value.ToString()) > 255)
                            {
                                dgr.Cells[5].Value = 255;
                            }
                            if (int.Parse(dgr.Cells[5].Value.ToString()) < 0)
                            {
                                dgr.Cells[5].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        // 获取选中行的行索引号，先获取所有选中的行索引号，然后按索引从小到大排序，然后根据索引从小到大设置值
                        ArrayList arrRowIndex = new ArrayList();
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            arrRowIndex.Add(dgr.Index);
                        }
                        arrRowIndex.Sort();
                        int linenum = -1;// 累加辅助
                        foreach (int rowIndex2 in arrRowIndex)
                        {
                            linenum++;
                            dataGridView18[colIndex, rowIndex2].OwningRow.Cells[5].Value = this.numericUpDown9.Value + linenum;
                            // 判断值是否越界
                            if (int.Parse(dataGridView18[colIndex, rowIndex2].OwningRow.Cells[5].Value.ToString()) > 255)
                            {
                                dataGridView18[colIndex, rowIndex2].OwningRow.Cells[5].Value = 255;
                            }
                            if (int.Parse(dataGridView18[colIndex, rowIndex2].OwningRow.Cells[5].Value.ToString()) < 0)
                            {
                                dataGridView18[colIndex, rowIndex2].OwningRow.Cells[5].Value = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// A middle-click toggle for the numeric parameter-two editor, as in
        /// numericUpDown14_MouseDown.
        /// </summary>
        private void numericUpDown8_MouseDown(object sender, MouseEventArgs e)
        {
            // 鼠标中键设置
            if (e.Button == MouseButtons.Middle)
            {
                if (this.numericUpDown8.Value == 255)
                {
                    this.numericUpDown8.Value = 0;
                }
                else if (this.numericUpDown8.Value == 0)
                {
                    this.numericUpDown8.Value = 255;
                }
                else
                {
                    this.numericUpDown8.Value = 255;
                }
            }
        }

        /// <summary>
        /// The numeric writer for parameter two. Single-row mode writes unconditionally. Sync and
        /// auto-increment modes write only when canSynchronousModify finds that every row in scope
        /// already holds a whole number in column 6, so a number does not overwrite an on, off or
        /// stop text in another row.
        /// </summary>
        private void numericUpDown8_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericUpDown8.Value == 256) this.numericUpDown8.Value = 0;
            if (this.numericUpDown8.Value == -1) this.numericUpDown8.Value = 255;
            if (this.numericUpDown8.Value > 255) this.numericUpDown8.Value = 255;
            if (this.numericUpDown8.Value < 0) this.numericUpDown8.Value = 0;
            if (isLoadingEditor) return;
            try
            {

                // 第n列编辑组件
                int colIndex = 6;
                int rowIndex = dgr1_row_index;
                if (this.radioButton34.Checked)
                {
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = this.numericUpDown8.Value.ToString();
                }
                if (this.radioButton33.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        // canSynchronousModify runs first and sets
                        // copyCutPaste.synchronous_string_or_number, which the second test then
                        // reads; swapping the operands would test the mode left by an earlier
                        // call. For example, column 6 holding 3, 7 and on gives false and an empty
                        // mode, so nothing is written.
                        if (canSynchronousModify(18, false) && copyCutPaste.synchronous_string_or_number == "number")
                        {
                            foreach (DataGridViewRow dgr in dataGridView18.Rows)
                            {
                                dgr.Cells[6].Value = this.numericUpDown8.Value.ToString();
                                // 判断值是否越界
                                if (int.Parse(dgr.Cells[6].Value.ToString()) > 255)
                                {
                                    dgr.Cells[6].Value = 255;
                                }
                                if (int.Parse(dgr.Cells[6].Value.ToString()) < 0)
                                {
                                    dgr.Cells[6].Value = 0;
                                }
                            }
                        }
                    }
                    // With several rows selected, only the selected rows are checked and written.
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        if (canSynchronousModify(18, true) && copyCutPaste.synchronous_string_or_number == "number")
                        {
                            foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                            {
                                dgr.Cells[6].Value = this.numericUpDown8.Value.ToString();
                                // 判断值是否越界
                                if (int.Parse(dgr.Cells[6].Value.ToString()) > 255)
                                {
                                    dgr.Cells[6].Value = 255;
                                }
                                if (int.Parse(dgr.Cells[6].Value.ToString()) < 0)
                                {
                                    dgr.Cells[6].Value = 0;
                                }
                            }
                        }
                    }
                }
                if (this.radioButton32.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        if (canSynchronousModify(18, false) && copyCutPaste.synchronous_string_or_number == "number")
                        {
                            int linenum = -1;// 累加辅助
                            foreach (DataGridViewRow dgr in dataGridView18.Rows)
                            {
                                linenum++;
                                dgr.Cells[6].Value = this.numericUpDown8.Value + linenum;
                                // 判断值是否越界
                                if (int.Parse(dgr.Cells[6].Value.ToString()) > 255)
                                {
                                    dgr.Cells[6].Value = 255;
                                }
                                if (int.Parse(dgr.Cells[6].Value.ToString()) < 0)
                                {
                                    dgr.Cells[6].Value = 0;
                                }
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        if (canSynchronousModify(18, true) && copyCutPaste.synchronous_string_or_number == "number")
                        {
                            // 获取选中行的行索引号，先获取所有选中的行索引号，然后按索引从小到大排序，然后根据索引从小到大设置值
                            ArrayList arrRowIndex = new ArrayList();
                            foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                            {
                                arrRowIndex.Add(dgr.Index);
                            }
                            arrRowIndex.Sort();
                            int linenum = -1;// 累加辅助
                            foreach (int rowIndex2 in arrRowIndex)
                            {
                                linenum++;
                                dataGridView18[colIndex, rowIndex2].OwningRow.Cells[6].Value = this.numericUpDown8.Value + linenum;
                                // 判断值是否越界
                                if (int.Parse(dataGridView18[colIndex, rowIndex2].OwningRow.Cells[6].Value.ToString()) > 255)
                                {
                                    dataGridView18[colIndex, rowIndex2].OwningRow.Cells[6].Value = 255;
                                }
                                if (int.Parse(dataGridView18[colIndex, rowIndex2].OwningRow.Cells[6].Value.ToString()) < 0)
                                {
                                    dataGridView18[colIndex, rowIndex2].OwningRow.Cells[6].Value = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// The list writer for parameter two of switch and curtain rows. Sync mode copies the
        /// choice only when every row in scope holds non-numeric text in column 6, so it never
        /// lands in a numeric row. Auto-increment mode writes just the clicked row, since a choice
        /// has no next value.
        /// </summary>
        private void comboBox39_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isLoadingEditor) return;
            try
            {
                int colIndex = 6;
                int rowIndex = dgr1_row_index;
                if (this.radioButton34.Checked)
                {
                    // 第六列编辑组件
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = this.comboBox39.Text;
                }
                if (this.radioButton33.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        // The same order rule as in numericUpDown8_ValueChanged applies: the call
                        // sets the mode string that the second test reads.
                        if (canSynchronousModify(18, false) && copyCutPaste.synchronous_string_or_number == "string")
                        {
                            foreach (DataGridViewRow dgr in dataGridView18.Rows)
                            {
                                dgr.Cells[6].Value = this.comboBox39.Text;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        if (canSynchronousModify(18, true) && copyCutPaste.synchronous_string_or_number == "string")
                        {
                            foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                            {
                                dgr.Cells[6].Value = this.comboBox39.Text;
                            }
                        }
                    }
                }
                if (this.radioButton32.Checked)
                {
                    // 第六列编辑组件
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[6].Value = this.comboBox39.Text;
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// Writes the remark on every text change. Single-row and auto-increment modes write the
        /// clicked row, while sync mode writes every row when one is selected and the selected rows
        /// when several are.
        /// </summary>
        private void textBox54_TextChanged(object sender, EventArgs e)
        {
            if (isLoadingEditor) return;
            try
            {
                int colIndex = 8;
                int rowIndex = dgr1_row_index;
                if (this.radioButton34.Checked)
                {
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[8].Value = this.textBox54.Text;
                }
                if (this.radioButton33.Checked)
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.Rows)
                        {
                            dgr.Cells[8].Value = this.textBox54.Text;
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            dgr.Cells[8].Value = this.textBox54.Text;
                        }
                    }
                }
                if (this.radioButton32.Checked)
                {
                    dataGridView18[colIndex, rowIndex].OwningRow.Cells[8].Value = this.textBox54.Text;
                }

            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
                // 还原dataGridView18里的行样式
                setDataGridView18Rowstyle();
            }
        }
        /// <summary>
        /// 判断是否要同步修改
        /// </summary>
        private bool canSynchronousModify(int datagridview_num, bool ismultirows)
        {
            // Classifies column 6 of all rows (ismultirows false) or of the selected rows (true).
            // All whole numbers gives true and "number", all non-numbers gives true and "string",
            // and a mix gives false and an empty string, each stored in
            // copyCutPaste.synchronous_string_or_number. Only grid number 18 is handled; any other
            // number returns false and leaves the mode string unchanged.
            bool res_flag = false;
            int Integercount = 0, Stringcount = 0;
            switch (datagridview_num)
            {
                case 18:
                    if (!ismultirows)
                    {
                        foreach (DataGridViewRow dgr in this.dataGridView18.Rows)
                        {
                            int res;
                            // A null cell makes ToString throw, and the calling handler's catch
                            // then reports the error.
                            if (int.TryParse(dgr.Cells[6].Value.ToString(), out res))
                            {
                                Integercount += 1;
                            }
                            else
                            {
                                Stringcount += 1;
                            }
                        }
                        // With no rows both counts are 0 and equal the row count, so the number
                        // case wins and true is returned.
                        if (Integercount == this.dataGridView18.Rows.Count)
                        {
                            res_flag = true;
                            copyCutPaste.synchronous_string_or_number = "number";
                        }
                        else if (Stringcount == this.dataGridView18.Rows.Count)
                        {
                            res_flag = true;
                            copyCutPaste.synchronous_string_or_number = "string";
                        }
                        else { res_flag = false; copyCutPaste.synchronous_string_or_number = ""; }
                    }
                    if (ismultirows)
                    {
                        foreach (DataGridViewRow dgr in this.dataGridView18.SelectedRows)
                        {
                            int res;
                            if (int.TryParse(dgr.Cells[6].Value.ToString(), out res))
                            {
                                Integercount += 1;
                            }
                            else
                            {
                                Stringcount += 1;
                            }
                        }
                        // For example, selected cells "0", "255" and "12" give an Integercount of
                        // 3, equal to the selection count, so the result is true with "number".
                        if (Integercount == this.dataGridView18.SelectedRows.Count)
                        {
                            res_flag = true;
                            copyCutPaste.synchronous_string_or_number = "number";
                        }
                        else if (Stringcount == this.dataGridView18.SelectedRows.Count)
                        {
                            res_flag = true;
                            copyCutPaste.synchronous_string_or_number = "string";
                        }
                        else { res_flag = false; copyCutPaste.synchronous_string_or_number = ""; }
                    }
                    break;
                default:
                    break;
            }
            return res_flag;
        }
        #endregion
        #endregion
        #region 窗体控件事件
        /// <summary>
        /// Saves by replacing. Every stored row of the room's table is deleted, then each grid row
        /// is inserted in display order, so deleted, pasted and reordered rows all reach the
        /// database and the rows get new IDs. Only table type 1 is saved, and the grid itself is
        /// left as it is apart from its selection.
        /// </summary>
        private void button63_Click(object sender, EventArgs e)
        {
            // 保存或者修改
            if (operateTableType == 1)
            {
                // 房间语音控制对象
                // 删除
                string strSql1 = string.Format("delete * from RoomVoiceFailObject{0}", operateRoomID);
                clsDataConnect.ExceSql(strSql1);
                // 插入
                for (int i = 0; i < dataGridView18.Rows.Count; i++)
                {
                    // Subnet, device and parameter one go into the SQL unquoted as numbers, so
                    // these cells must hold digits.
                    string subnet = dataGridView18.Rows[i].Cells[2].Value.ToString();
                    string devid = dataGridView18.Rows[i].Cells[3].Value.ToString();
                    // 把类型存为数字
                    string dType = allSceneType(dataGridView18.Rows[i].Cells[4].Value.ToString());
                    string object1 = dataGridView18.Rows[i].Cells[5].Value.ToString();
                    string object2 = dataGridView18.Rows[i].Cells[6].Value.ToString();
                    // The type goes back to its code. For switch and curtain rows, the on, off or
                    // stop text in parameter two goes back through the same clsGloba methods that
                    // produced it on load.
                    if (dType == "2")
                    {
                        // 开关
                        object2 = clsGloba.getOpenCloseType(object2);
                    }
                    if (dType == "3")
                    {
                        // 窗帘
                        object2 = clsGloba.allCurtainControlType(object2);
                    }
                    // 目标备注
                    string memoText = "";
                    // A null remark cell is saved as an empty string.
                    if (dataGridView18.Rows[i].Cells[8].Value != null)
                        memoText = dataGridView18.Rows[i].Cells[8].Value.ToString();
                    // object3 is not listed, so it takes the column default 0. Single quotes in
                    // the remark are doubled so the text stays one SQL string literal: it's
                    // becomes it''s.
                    string strSql2 = string.Format("insert into RoomVoiceFailObject{0}" +
                                                   "(SubNet,Devid,dtype,object1,object2,remark) " +
                                                   "values({1},{2},{3},{4},{5},'{6}')", operateRoomID, subnet, devid, dType, object1, object2, memoText.Replace("'", "''"));
                    clsDataConnect.ExceSql(strSql2);
                }
            }
            // When rows were selected, clearing the selection also raises SelectionChanged, which
            // hides any open editor.
            dataGridView18.ClearSelection();
        }
        #endregion
    }
}
