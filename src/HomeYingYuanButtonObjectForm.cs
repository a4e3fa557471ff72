/*
 * Edits the target rows attached to one button of one device, stored in a per-room database table.
 * Load fills the grid from one query. A click on a cell lays a hidden editor control over that
 * cell and preloads it with the cell's value. The editor's change handler then writes to the
 * clicked row, to all or the selected rows, or an ascending run of values, depending on which of
 * the three mode radio buttons is checked. Copy, paste, delete and quick-add change only the grid;
 * Save deletes the button's stored rows and inserts every grid row again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EditLorlarix
{
	/// <summary>
	/// HomeYingYuanButtonObjectForm 的摘要说明。
	/// </summary>
	public class HomeYingYuanButtonObjectForm : System.Windows.Forms.Form
	{
        #region
        /// <summary>
        /// Its Tag gives the belong_BtnID value in the select, delete and insert statements, and
        /// its Text goes into the window title, so both are read when Load and Save run.
        /// </summary>
        private System.Windows.Forms.Label curButtonLabel = null;//按钮对象
        /// <summary>
        /// Matched against belong_DeviceID when this button's rows are loaded, deleted and
        /// inserted.
        /// </summary>
        private int curDeviceID = 0;
        /// <summary>
        /// Appended to the table name, so room 3 reads and writes HomeYingYuan_ButtonObject3.
        /// </summary>
        private int operateRoomID = 0;

        /// <summary>
        /// Set to 180 by a right mouse press on the grid. Copy and paste act only when it holds
        /// 180, so the menu does nothing until the grid has been right-clicked once.
        /// </summary>
        private int cur_operate_datagridview_num = 0;//记录来源的快捷菜单
        /// <summary>
        /// Set to 180 by a copy made in this form instance. Paste takes delay and remark from the
        /// copied data only when it is 180. A list copied in another instance still pastes, but
        /// with "N/A" and an empty remark, because this field starts at 0 in every new form.
        /// </summary>
        private int copy_comefrom_datagridview_num = 0;
        /// <summary>
        /// Save button: replaces this button's stored rows with the rows now in the grid.
        /// </summary>
        private System.Windows.Forms.Button button63;
        /// <summary>
        /// Overlay editor for column 6 when the row's type is switch or curtain; its items are
        /// rebuilt every time it is shown.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox39;
        /// <summary>
        /// Overlay editor for the remark column 8.
        /// </summary>
        private System.Windows.Forms.TextBox textBox54;
        /// <summary>
        /// Overlay editor for the type column 4.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox40;
        /// <summary>
        /// Overlay editor for column 6 when the row's type is neither switch nor curtain.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        /// <summary>
        /// Overlay editor for parameter column 5.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        /// <summary>
        /// Overlay editor for the device number column 3.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown13;
        /// <summary>
        /// Overlay editor for the subnet column 2. Its height also sets the height of loaded and
        /// quick-added rows, so the overlays cover their cells.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown14;
        /// <summary>
        /// Accumulate mode: numeric editors write an ascending run of values over several rows.
        /// While it is checked the grid has no context menu.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton32;
        /// <summary>
        /// Sync mode: editors write the same value to several rows. While it is checked the grid
        /// has no context menu.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton33;
        /// <summary>
        /// Single-row mode, checked by default: editors write only to the last clicked row.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton34;
        /// <summary>
        /// Quick-add button: appends as many default rows as numericUpDown65 holds.
        /// </summary>
        private System.Windows.Forms.Button button64;
        /// <summary>
        /// Row count for quick-add; zero adds nothing.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown65;
        private System.Windows.Forms.Label label227;
        /// <summary>
        /// The target list. Column 0 holds the first database field and is hidden. Column 1 is a
        /// 1-based running number that is rebuilt after every add, paste or delete. Columns 2 to 8
        /// hold the fields that Save writes.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView18;
        /// <summary>
        /// Grid columns 0 to 8 in this order. Every handler addresses cells by index, so the column
        /// order and the index constants in the handlers must stay in step.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn112;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn122;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn123;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn124;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn125;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn126;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn127;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn128;
        /// <summary>
        /// Close button; closing does not save.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Copy, paste and delete menu for the grid. It is detached while either bulk mode is
        /// checked.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem aim_copy;
        private System.Windows.Forms.ToolStripMenuItem aim_paste;
        private System.Windows.Forms.ToolStripMenuItem aim_delete;
        /// <summary>
        /// Overlay editor for the delay column 7, range 0 to 60000. A cell holding "N/A" opens in
        /// it as 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        /// <summary>
        /// Row of the last clicked data cell. In single-row mode every editor handler writes to
        /// this row, and the type handler places comboBox39 and comboBox40 by it. It stays -1 until
        /// a data cell is clicked.
        /// </summary>
        private int dgr1_row_index = -1;
        /// <summary>
        /// True while a click loads the clicked cell's value into its editor: the editors' change
        /// handlers then write nothing, as the user has edited nothing yet.
        /// </summary>
        private bool isLoadingEditor = false;


        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region
        /// <summary>
        /// Leaves curButtonLabel null. Load reads its Text and Tag, so only the three-argument
        /// constructor yields a form that can run Load.
        /// </summary>
        public HomeYingYuanButtonObjectForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
        /// <summary>
        /// The label is kept by reference, so its Tag and Text are read when Load and Save run, not
        /// when the form is built.
        /// </summary>
        public HomeYingYuanButtonObjectForm(System.Windows.Forms.Label btnLab, int devID, int roomID)
        {
            InitializeComponent();
            curButtonLabel = btnLab;//按钮对象
            curDeviceID = devID;
            operateRoomID = roomID;
        }

        #endregion

        #region
        private void HomeYingYuanButtonForm_Load(object sender, System.EventArgs e)
        {
            // Picks column 4's size mode for the language before the query fills the grid, so the
            // explicit resize below measures the loaded labels.
            setControlName();
            // After this the grid holds one row per stored target. Nothing is selected, and every
            // overlay editor is still hidden.
            queryHomeButtonObjectListShow();        //目标清单
            // Mono sizes the AllCells columns only at a later layout: without this the type column
            // stays too narrow to read until a cell is clicked.
            dataGridView18.AutoResizeColumn(4);
        }
        #region
        /// <summary>
        /// Maps database fields to grid columns in order: field 0 to column 0, fields 1 and 2 to
        /// columns 2 and 3, field 3 to column 4, fields 4 to 6 to columns 5 to 7, and field 9 to
        /// the remark. Column 1 gets a running number instead.
        /// </summary>
        private void queryHomeButtonObjectListShow()//目标清单查询
        {            
            // The button ID comes from the label's Tag and the room number completes the table
            // name. For example, room 2, tag 5 and device 10 select from
            // HomeYingYuan_ButtonObject2 where belong_BtnID=5 and belong_DeviceID=10.
            string str3 = string.Format("select * from HomeYingYuan_ButtonObject{0} where belong_BtnID={1} and belong_DeviceID={2}", operateRoomID, curButtonLabel.Tag.ToString(), curDeviceID);
            object[][] query_result1 = clsDataConnect.getData(str3);
            // A null result leaves the grid as the designer built it, with no rows.
            if (query_result1 != null)
            {
                // Setting RowCount to the result length replaces any rows the grid held.
                // ColumnCount 9 matches the designer's nine columns.
                this.dataGridView18.ColumnCount = 9;
                this.dataGridView18.RowCount = query_result1.Length;
                int obj_num = 1;
                for (int r = 0; r < query_result1.Length; r++)
                {
                    this.dataGridView18[0, r].Value = query_result1[r][0].ToString();
                    // obj_num counts from 1, so the grid shows 1, 2, 3… no matter what is stored
                    // in field 0.
                    this.dataGridView18[1, r].Value =obj_num++;
                    this.dataGridView18[2, r].Value = query_result1[r][1].ToString();
                    this.dataGridView18[3, r].Value = query_result1[r][2].ToString();
                    // The stored type code becomes its display label, so "2" shows as the switch
                    // label. An unknown code gives null and leaves the cell empty.
                    this.dataGridView18[4, r].Value = allSceneType(query_result1[r][3].ToString());                    
                    this.dataGridView18[5, r].Value = query_result1[r][4].ToString();
                    // Column 6's display depends on the type code. Switch rows ("2") and curtain
                    // rows ("3") are shown through clsGloba, and every other type shows the raw
                    // stored value. The click handler and Save depend on this: they choose a combo
                    // box or a number box from the type label, and they turn switch and curtain
                    // values back through the same clsGloba functions.
                    if (query_result1[r][3].ToString() == "2")
                    {
                        this.dataGridView18[6, r].Value = clsGloba.getOpenCloseType(query_result1[r][5].ToString());
                    }
                    if (query_result1[r][3].ToString() == "3")
                    {
                        this.dataGridView18[6, r].Value = clsGloba.allCurtainControlType(query_result1[r][5].ToString());
                    }
                    // This is the numeric case. The number box editor later parses it with
                    // int.Parse, so it must be integer text.
                    if (query_result1[r][3].ToString() != "2" && query_result1[r][3].ToString() != "3")
                    {
                        this.dataGridView18[6, r].Value = query_result1[r][5].ToString();
                    }
                    this.dataGridView18[7, r].Value = query_result1[r][6].ToString();
                    // Field 9 is shown as the remark; fields 7 and 8 are not shown.
                    this.dataGridView18[8, r].Value = query_result1[r][9].ToString();
                    // Rows take the subnet editor's height, so each overlay editor covers its cell
                    // exactly.
                    this.dataGridView18.Rows[r].Height = numericUpDown14.Height; //NU子网号控件的高度给datagridview中行的高度
                }
                // Clears the first row's default selection so no row starts selected. With exactly
                // one row selected, both bulk modes act on every row of the grid.
                dataGridView18.Rows[0].Selected = false;//设置不要选中行0
            }
        }
        #endregion
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Closes without saving; grid edits that were not saved are lost.
            this.Close();
        }
        #endregion

        #region
        private void setControlName()
        {
            // Header texts are localized for columns 1 to 8; hidden column 0 keeps its designer
            // text.
            dataGridView18.Columns[1].HeaderText = Languages.dgvNo;
            dataGridView18.Columns[2].HeaderText = Languages.dgvSubnetNo;
            dataGridView18.Columns[3].HeaderText = Languages.dgvDeviceNo;
            dataGridView18.Columns[4].HeaderText = Languages.dgvType;
            dataGridView18.Columns[5].HeaderText = Languages.dgvParameter1;
            dataGridView18.Columns[6].HeaderText = Languages.dgvParameter2;
            dataGridView18.Columns[7].HeaderText = Languages.delaytime_txt;
            dataGridView18.Columns[8].HeaderText = Languages.dgvRemarks;
            // Chinese mode ("1") lets the type column fill the free width. Otherwise the column
            // sizes to its longest label, which Load forces once the rows exist.
            if (clsGloba.enghlish_china == "1")
            {
                dataGridView18.Columns[4].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                button1.Text = "关闭";
                // The title shows the button label's text inside the brackets, so the window names
                // the button being edited.
                this.Text = "【 " + curButtonLabel.Text + " 】目标数据编辑";
            }
            else
            {
                dataGridView18.Columns[4].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                button1.Text = "Close";
                this.Text = "【 " + curButtonLabel.Text + " 】Data Editor";
            }
            // Captions for the quick-add label, Save and the three mode buttons come from
            // Languages in both language modes.
            label227.Text = Languages.lbTaget;
            button63.Text = Languages.btSave;
            radioButton34.Text = Languages.Rs;
            radioButton33.Text = Languages.Rm;
            radioButton32.Text = Languages.Ra;
        }
        #endregion

        #region
        /// <summary>
        /// When the pointer leaves the menu, the menu closes and copy and delete are disabled. The
        /// next right press on the grid enables them again if rows are selected. Paste keeps its
        /// state.
        /// </summary>
        private void contextMenuStrip3_MouseLeave(object sender, System.EventArgs e)
        {
            this.contextMenuStrip3.Close();
            this.aim_copy.Enabled = false;
            this.aim_delete.Enabled = false;
        }

        /// <summary>
        /// Copies columns 2 to 8 of each selected row into copyCutPaste.aim_object_list as
        /// CopyObjectData items. The list belongs to a type rather than to this form, so it
        /// outlives the form. isClickCopyCut is what the right-press handler reads to enable paste.
        /// </summary>
        private void aim_copy_Click(object sender, System.EventArgs e)
        {
            copyCutPaste.isClickCopyCut = true;
            if (cur_operate_datagridview_num == 180)
            {
                #region
                // A new list replaces any earlier copy, so each copy starts fresh.
                copyCutPaste.aim_object_list = new ArrayList();
                CopyObjectData copy_obj_in;
                // The list keeps SelectedRows' order, which need not match top-to-bottom row
                // order, so an appended paste can come out in a different order.
                foreach (DataGridViewRow get_selectedrow in dataGridView18.SelectedRows)
                {
                    copy_obj_in = new CopyObjectData();
                    
                    // Each cell is read with ToString, so a null cell throws here.
                    copy_obj_in.Copy_subnet_value = get_selectedrow.Cells[2].Value.ToString();
                    copy_obj_in.Copy_deviceid_value = get_selectedrow.Cells[3].Value.ToString();
                    copy_obj_in.Copy_device_type_value = get_selectedrow.Cells[4].Value.ToString();
                    copy_obj_in.Copy_object1_value = get_selectedrow.Cells[5].Value.ToString();
                    copy_obj_in.Copy_object2_value = get_selectedrow.Cells[6].Value.ToString();
                    copy_obj_in.Copy_object3_value = get_selectedrow.Cells[7].Value.ToString();
                    copy_obj_in.Copy_remark_value = get_selectedrow.Cells[8].Value.ToString();
                    copyCutPaste.aim_object_list.Add(copy_obj_in);
                }
                copy_comefrom_datagridview_num = 180;
                #endregion
            }
        }

        /// <summary>
        /// Takes one of two paths. If the list has one copied item and at least one row is
        /// selected, that item overwrites columns 2 to 8 of each selected row. In any other case
        /// the whole list is appended after the last row.
        /// </summary>
        private void aim_paste_Click(object sender, System.EventArgs e)
        {
            if (cur_operate_datagridview_num == 180)
            {
                #region
                // Taken before any rows are added; the append path adds exactly this many rows.
                int copylist_count = copyCutPaste.aim_object_list.Count;
                CopyObjectData copy_value_get;
                // With one copied item and no row selected the append path runs, so the item is
                // added as a new row instead of overwriting one.
                if (dataGridView18.SelectedRows.Count >= 1 && copyCutPaste.aim_object_list.Count == 1)
                {
                    #region
                    // Only index 0 is read, because this path runs only when the list holds
                    // exactly one item.
                    copy_value_get = (CopyObjectData)copyCutPaste.aim_object_list[0];
                    if (copy_value_get != null)
                    {
                        foreach (DataGridViewRow dgr in dataGridView18.SelectedRows)
                        {
                            dgr.Cells[2].Value = copy_value_get.Copy_subnet_value;
                            dgr.Cells[3].Value = copy_value_get.Copy_deviceid_value;
                            dgr.Cells[4].Value = copy_value_get.Copy_device_type_value;
                            dgr.Cells[5].Value = copy_value_get.Copy_object1_value;
                            dgr.Cells[6].Value = copy_value_get.Copy_object2_value;
                            // Delay and remark come from the copy only if this instance made it.
                            // Otherwise they get the same defaults quick-add uses.
                            if (copy_comefrom_datagridview_num == 180)
                            {
                                dgr.Cells[7].Value = copy_value_get.Copy_object3_value;
                                dgr.Cells[8].Value = copy_value_get.Copy_remark_value;
                            }
                            else
                            {
                                dgr.Cells[7].Value = "N/A";
                                dgr.Cells[8].Value = "";
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region
                    int paste_row_no = 0;//行号
                    // Rows.Add(n) appends n empty rows after the existing ones, so item i lands at
                    // row paste_rowcount + i. With 3 rows and 2 items, the items fill rows 3 and 4
                    // and the numbering then runs 1 to 5.
                    int paste_rowcount = dataGridView18.Rows.Count;
                    // The appended rows keep the template height and get no value in column 0.
                    // Save reads neither.
                    dataGridView18.Rows.Add(copylist_count);
                    int store_row_i = 0;
                    foreach (Object tmpObject in copyCutPaste.aim_object_list)
                    {
                        copy_value_get = (CopyObjectData)tmpObject;
                        paste_row_no = store_row_i;
                        store_row_i++;
                        dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[2].Value = copy_value_get.Copy_subnet_value;
                        dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[3].Value = copy_value_get.Copy_deviceid_value;
                        dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[4].Value = copy_value_get.Copy_device_type_value;
                        dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[5].Value = copy_value_get.Copy_object1_value;
                        dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[6].Value = copy_value_get.Copy_object2_value;
                        if (copy_comefrom_datagridview_num == 180)
                        {
                            dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[7].Value = copy_value_get.Copy_object3_value;
                            dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[8].Value = copy_value_get.Copy_remark_value;
                        }
                        else
                        {
                            dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[7].Value = "N/A";
                            dataGridView18.Rows[paste_row_no + paste_rowcount].Cells[8].Value = "";
                        }
                    }
                    // Renumbering covers all rows, so column 1 reads 1 to n again after the
                    // append.
                    int obj_num = 1;
                    for (int r = 0; r < dataGridView18.Rows.Count; r++)
                    {
                        dataGridView18.Rows[r].Cells[1].Value = obj_num++;
                    }
                    #endregion
                }
                #endregion
            }
        }

        /// <summary>
        /// Removes every selected row from the grid and then renumbers column 1 from 1. Nothing is
        /// deleted from the database until Save replaces the stored rows.
        /// </summary>
        private void aim_delete_Click(object sender, System.EventArgs e)
        {
            DataGridView cur_dgv = dataGridView18;
            if (cur_dgv != null)
            {               
                foreach (DataGridViewRow dgr1 in cur_dgv.SelectedRows)
                {
                    cur_dgv.Rows.RemoveAt(dgr1.Index);//当dataGridView的行允许用户增加时，不可使用这种方法否则会出错
                }
                // Renumbering runs after all removals, so the remaining rows read 1 to n with no
                // gaps.
                int obj_num = 1;
                for (int r = 0; r < cur_dgv.Rows.Count; r++)
                {
                    cur_dgv.Rows[r].Cells[1].Value = obj_num++;

                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// Appends numericUpDown65 rows of defaults: subnet 0, device 0, type scene, parameters 0
        /// and 0, delay "N/A" and an empty remark. It then renumbers every row. Any exception is
        /// shown in an error box and the grid keeps whatever was added before it.
        /// </summary>
        private void button64_Click(object sender, System.EventArgs e)
        {
            try
            {
                #region
                // The box's decimal Value is turned into an int by parsing its text form.
                int insert_linecount = int.Parse(numericUpDown65.Value.ToString());
                // Zero returns before the grid is touched, so no rows are added and no renumbering
                // happens.
                if (insert_linecount == 0) return;
                // The row count before the add is the index of the first new row. With 4 rows and
                // a count of 2, rows 4 and 5 get the defaults.
                int insert_rowcount = dataGridView18.Rows.Count;
                dataGridView18.Rows.Add(insert_linecount);
                for (int r = 0; r < insert_linecount; r++)
                {
                    dataGridView18.Rows[r + insert_rowcount].Cells[2].Value = "0";
                    dataGridView18.Rows[r + insert_rowcount].Cells[3].Value = "0";
                    // The type cell holds the display label, not the code "0"; Save converts it
                    // back with allSceneType.
                    dataGridView18.Rows[r + insert_rowcount].Cells[4].Value = Languages.aScene;
                    dataGridView18.Rows[r + insert_rowcount].Cells[5].Value = "0";
                    dataGridView18.Rows[r + insert_rowcount].Cells[6].Value = "0";
                    // "N/A" marks a delay that was never set. The delay editor opens it as 0 and
                    // Save stores it as 0.
                    dataGridView18.Rows[r + insert_rowcount].Cells[7].Value = "N/A";
                    dataGridView18.Rows[r + insert_rowcount].Cells[8].Value = "";
                    dataGridView18.Rows[r + insert_rowcount].Height = numericUpDown14.Height; //NU子网号控件的高度给datagridview中行的高度
                }
                // The running number is rebuilt for every row, so new rows continue the sequence:
                // 4 old rows plus 2 new ones read 1 to 6.
                int obj_num = 1;
                for (int r = 0; r < dataGridView18.Rows.Count; r++)
                {
                    dataGridView18.Rows[r].Cells[1].Value = obj_num++;                    
                }
                #endregion
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
            }
        }

        /// <summary>
        /// Checking sync mode removes the grid's menu, and unchecking it puts contextMenuStrip3
        /// back.
        /// </summary>
        private void radioButton33_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton33.Checked) dataGridView18.ContextMenuStrip = null;
            if (!radioButton33.Checked) dataGridView18.ContextMenuStrip = this.contextMenuStrip3;
        }

        /// <summary>
        /// Same rule for accumulate mode. radioButton34 has no handler, so the menu changes only on
        /// these two buttons' events.
        /// </summary>
        private void radioButton32_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton32.Checked) dataGridView18.ContextMenuStrip = null;
            if (!radioButton32.Checked) dataGridView18.ContextMenuStrip = this.contextMenuStrip3;
        }
        #endregion

        #region
        /// <summary>
        /// Hides every overlay editor. The editors stay in the grid's Controls and are placed and
        /// shown again on the next cell click. Grid events that could leave an editor over the
        /// wrong cell or row call this method.
        /// </summary>
        private void setDataGridView18Rowstyle()
        {
            // Mono keeps the focus on a control that is hidden, so a number typed in an editor would
            // never be parsed (Windows parses it on losing the focus): hand the focus to the grid first.
            if (dataGridView18.ContainsFocus) dataGridView18.Focus();
            numericUpDown14.Visible = false;
            numericUpDown13.Visible = false;
            comboBox40.Visible = false;
            comboBox39.Visible = false;
            numericUpDown9.Visible = false;
            numericUpDown8.Visible = false;
            numericUpDown1.Visible = false;
            textBox54.Visible = false;
        }
        /// <summary>
        /// Runs after each cell click. It hides all editors, then for columns 2 to 8 of a data row
        /// it places that column's editor over the cell, loads the cell value, parents the editor
        /// to the grid and shows it. Columns 0 and 1 get no editor.
        /// </summary>
        private void dataGridView18_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)////目标清单中 "设备字段" 添加NU  循环 经过       
        {
            #region
            setDataGridView18Rowstyle();
            // A header click (row -1) only hides the editors, and it returns before
            // isLoadingEditor is set.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Set before any editor value is assigned and cleared after the try/catch, so it is
            // cleared even when loading throws.
            isLoadingEditor = true;
            try
            {
                // Both branches store the clicked row, so the index is kept whether or not column
                // 0 holds a database value. Rows from quick-add or paste have none.
                if (dataGridView18[e.ColumnIndex, e.RowIndex].OwningRow.Cells[0].Value != null)
                {
                    dgr1_row_index = e.RowIndex;
                }
                else
                {
                    dgr1_row_index = e.RowIndex;
                }

                if (e.ColumnIndex == 2 && e.RowIndex != -1)//子网号
                {
                    #region
                    setDataGridView18Rowstyle();
                    // The display rectangle is in grid coordinates. The editor is added to the
                    // grid's Controls below, so these Top and Left values line up with the cell.
                    numericUpDown14.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                    numericUpDown14.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                    numericUpDown14.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width; ;//设置宽度
                    // int.Parse throws on text that is not an integer, and assigning a value
                    // outside the editor's range throws too. In both cases the catch shows the
                    // message and hides the editors.
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        // The editor is loaded from the cell before it is shown. The ValueChanged
                        // this raises writes nothing (isLoadingEditor), so opening an editor in a
                        // bulk mode changes no row.
                        numericUpDown14.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString()); //设置初值
                    }
                    else
                    {
                        numericUpDown14.Value = 0;
                    }
                    // Adding the editor to the grid moves it from the form into the grid, so it is
                    // drawn over the grid's cells and clipped to the grid. Adding it again on
                    // later clicks keeps it there.
                    this.dataGridView18.Controls.Add(numericUpDown14);
                    numericUpDown14.Visible = true;
                    #endregion
                }

                if (e.ColumnIndex == 3 && e.RowIndex != -1)//设备号
                {
                    #region
                    setDataGridView18Rowstyle();
                    numericUpDown13.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                    numericUpDown13.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                    numericUpDown13.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width; ;//设置宽度
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        numericUpDown13.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString()); //设置初值
                    }
                    else
                    {
                        numericUpDown13.Value = 0;
                    }
                    this.dataGridView18.Controls.Add(numericUpDown13);
                    numericUpDown13.Visible = true;
                    #endregion
                }

                if (e.ColumnIndex == 4 && e.RowIndex != -1)//类型
                {
                    #region
                    setDataGridView18Rowstyle();
                    // Items are rebuilt from Languages every time, replacing the designer's fixed
                    // list. Switch control (code "6") is not offered, although allSceneType maps
                    // it.
                    comboBox40.Items.Clear();
                    comboBox40.Items.Add(Languages.aScene);
                    comboBox40.Items.Add(Languages.aSequence);//序列
                    comboBox40.Items.Add(Languages.aSwitch);
                    comboBox40.Items.Add(Languages.aSingleloop);//单回路调节
                    comboBox40.Items.Add(Languages.aCurtainModule);
                    comboBox40.Items.Add(Languages.aDiivaControl);
                    comboBox40.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                    comboBox40.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                    comboBox40.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        // Setting Text selects the matching item. Because isLoadingEditor is set,
                        // the change handler writes nothing.
                        comboBox40.Text = dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString(); //设置初值
                    }
                    else
                    {
                        // An empty type cell shows the first item, scene.
                        comboBox40.Text = comboBox40.Items[0].ToString();
                    }
                    this.dataGridView18.Controls.Add(comboBox40);
                    comboBox40.Visible = true;
                    #endregion
                }

                if (e.ColumnIndex == 5 && e.RowIndex != -1)//参数一
                {
                    #region
                    setDataGridView18Rowstyle();
                    numericUpDown9.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                    numericUpDown9.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                    numericUpDown9.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        numericUpDown9.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString());
                    }
                    else
                    {
                        numericUpDown9.Value = 0;
                    }

                    this.dataGridView18.Controls.Add(numericUpDown9);
                    numericUpDown9.Visible = true;
                    #endregion
                }

                if (e.ColumnIndex == 6 && e.RowIndex != -1)//参数二
                {
                    #region
                    setDataGridView18Rowstyle();
                    // The editor for column 6 follows the type label in column 4. Switch gets a
                    // combo with on and off, curtain gets one with on, off and stop, and any other
                    // type gets the number box. A row with a null type cell gets no editor.
                    if (dataGridView18[4, e.RowIndex].Value != null && dataGridView18[4, e.RowIndex].Value.ToString() == Languages.aSwitch)
                    {
                        #region 控制类型开关
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        comboBox39.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                        comboBox39.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                        comboBox39.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                        if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                        {
                            // An existing on or off label is selected as is.
                            comboBox39.Text = dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        this.dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        #endregion
                    }
                    if (dataGridView18[4, e.RowIndex].Value != null && dataGridView18[4, e.RowIndex].Value.ToString() == Languages.aCurtainModule)
                    {
                        #region 窗帘控制类型
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        comboBox39.Items.Add(Languages.aStop);
                        comboBox39.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                        comboBox39.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                        comboBox39.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                        if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                        {
                            comboBox39.Text = dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        this.dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;                        

                        #endregion
                    }
                    // This is the numeric case. A label left in column 6 makes int.Parse throw
                    // below, and the catch reports it.
                    if (dataGridView18[4, e.RowIndex].Value != null && dataGridView18[4, e.RowIndex].Value.ToString() != Languages.aCurtainModule && dataGridView18[4, e.RowIndex].Value.ToString() != Languages.aSwitch)
                    {                        
                        #region NU类型
                        numericUpDown8.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                        numericUpDown8.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                        numericUpDown8.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;
                        if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                        {
                            numericUpDown8.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }
                        else
                        {
                            numericUpDown8.Value =0;
                        }
                        this.dataGridView18.Controls.Add(numericUpDown8);
                        numericUpDown8.Visible = true;
                        #endregion
                    }
                    #endregion
                }

                if (e.ColumnIndex == 7 && e.RowIndex != -1)// 参数三
                {
                    #region
                    setDataGridView18Rowstyle();
                    numericUpDown1.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                    numericUpDown1.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                    numericUpDown1.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width;//设置宽度
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        // "N/A" is the quick-add and paste default, so it opens as 0. The cell
                        // keeps "N/A" until the user changes the value.
                        if (dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString() == "N/A")
                        {
                            numericUpDown1.Value = 0; //设置初值                           
                        }
                        else
                        {
                            numericUpDown1.Value = int.Parse(dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString());   
                        }
                    }
                    else
                    {
                        numericUpDown1.Value = 0; //设置初值
                    }
                    this.dataGridView18.Controls.Add(numericUpDown1);
                    numericUpDown1.Visible = true;
                    #endregion
                }

                if (e.ColumnIndex == 8 && e.RowIndex != -1)//目标备注
                {
                    #region
                    setDataGridView18Rowstyle();
                    textBox54.Top = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;//向下移动
                    textBox54.Left = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left;//向下移动
                    textBox54.Width = this.dataGridView18.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width; ;//设置宽度
                    if (dataGridView18[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        textBox54.Text = dataGridView18[e.ColumnIndex, e.RowIndex].Value.ToString(); //设置初值
                    }
                    else
                    {
                        // The TextChanged this raises writes nothing (isLoadingEditor), so the
                        // cell stays null until the user types.
                        textBox54.Text = null; //设置初值
                    }
                    this.dataGridView18.Controls.Add(textBox54);
                    textBox54.Visible = true;
                    #endregion
                }
            }
            catch (Exception ERR)
            {
                // On any failure the error is shown and all editors are hidden, so no half-loaded
                // editor stays on screen.
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
            // From here on, the shown editor's change events write to the grid.
            isLoadingEditor = false;
            #endregion
        }

        /// <summary>
        /// When focus moves to a control outside the grid, the editors are hidden, so none is left
        /// over a row while the form's other controls are used.
        /// </summary>
        private void dataGridView18_Leave(object sender, System.EventArgs e)
        {
            setDataGridView18Rowstyle();
        }

        /// <summary>
        /// Every press on the grid hides the editors. A right press also prepares the menu: it sets
        /// cur_operate_datagridview_num to 180, restores the earlier selection, and enables copy
        /// and delete only when rows exist and some are selected. Paste is enabled whenever
        /// copyCutPaste.isClickCopyCut is set, even on an empty grid.
        /// </summary>
        private void dataGridView18_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                setDataGridView18Rowstyle();
                if (e.Button == MouseButtons.Right)
                {
                    cur_operate_datagridview_num = 180;
                    // Mono's grid selects the row under a right click, Windows' does not: copy, paste and
                    // delete act on the rows that were selected before, so these are selected again.
                    DataGridViewRow[] selectedRows = new DataGridViewRow[dataGridView18.SelectedRows.Count];
                    dataGridView18.SelectedRows.CopyTo(selectedRows, 0);
                    // BeginInvoke runs the restore after the grid has finished handling this
                    // press, so the grid's own selection change cannot undo it.
                    BeginInvoke((MethodInvoker)delegate { dataGridView18.ClearSelection(); foreach (DataGridViewRow dgr1 in selectedRows) dgr1.Selected = true; });
                    if (dataGridView18.Rows.Count > 0)
                    {
                        #region  
                        this.aim_copy.Enabled = true;
                        this.aim_delete.Enabled = true;
                        if (dataGridView18.SelectedRows.Count > 1)
                        {
                            this.aim_copy.Enabled = true;
                            this.aim_delete.Enabled = true;
                        }
                        // The enable flags use the selection count as it stands during this press.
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
                        #endregion
                    }
                    else
                    {
                        #region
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
                        #endregion
                    }
                }
            }
            catch (Exception ERR)
            {
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// Editors sit at fixed pixel positions inside the grid, so scrolling would leave one over
        /// a different cell. The editor is hidden and the grid is repainted.
        /// </summary>
        private void dataGridView18_Scroll(object sender, ScrollEventArgs e)
        {
            setDataGridView18Rowstyle();
            dataGridView18.Refresh();

        }

        /// <summary>
        /// Any selection change hides the editors, so reopening one takes a fresh click. In bulk
        /// modes the selection decides which rows an edit reaches.
        /// </summary>
        private void dataGridView18_SelectionChanged(object sender, System.EventArgs e)
        {
            setDataGridView18Rowstyle();
        }

        /// <summary>
        /// Rows removed with the Delete key are renumbered from 1, since the grid allows users to
        /// delete rows by default. An error during renumbering is ignored.
        /// </summary>
        private void dataGridView18_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                int obj_num = 1;
                for (int r = 0; r < dataGridView18.Rows.Count; r++)
                {
                    dataGridView18.Rows[r].Cells[1].Value = obj_num++;

                }
            }
            catch
            {
            }
        }
        #endregion

        #region
        /// <summary>
        /// The middle button toggles the value: 255 goes to 0, 0 goes to 255, and any other value
        /// jumps to 255, so 37 goes to 255 and then to 0. Each change runs ValueChanged, so it
        /// writes to the grid like any other edit.
        /// </summary>
        private void numericUpDown14_MouseDown(object sender, MouseEventArgs e)//鼠标中间按键修改
        {
            if (e.Button == MouseButtons.Middle)
            {
                if (numericUpDown14.Value == 255)
                {
                    numericUpDown14.Value = 0;
                }
                else if (numericUpDown14.Value == 0)
                {
                    numericUpDown14.Value = 255;
                }
                else
                {
                    numericUpDown14.Value = 255;
                }
            }
        }
        /// <summary>
        /// Keeps the value in 0 to 255 and writes it to column 2 according to the mode. The
        /// editor's Maximum is 256, one above the range, so stepping up from 255 reaches 256 and
        /// wraps to 0. A value of -1 wraps to 255 the same way, and values further out are clamped.
        /// </summary>
        private void numericUpDown14_ValueChanged(object sender, System.EventArgs e)//目标子网号的值改变
        {
            // Each correction sets Value again, which re-enters this handler. The inner call
            // writes the corrected value, and then this call writes it again.
            if (numericUpDown14.Value == 256) numericUpDown14.Value = 0;
            if (numericUpDown14.Value == -1) numericUpDown14.Value = 255;
            if (numericUpDown14.Value > 255) numericUpDown14.Value = 255;
            if (numericUpDown14.Value < 0) numericUpDown14.Value = 0;
            // The range is corrected even while an editor is loading, but nothing is written until
            // the user edits.
            if (isLoadingEditor) return;
            try
            {
                int column_index = 2;
                int row_index = dgr1_row_index;
                // Single-row mode writes the value's text to the last clicked row only.
                if (radioButton34.Checked)//单行修改
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = numericUpDown14.Value.ToString();
                }
                // In sync mode, with exactly one row selected the value goes to every row in the
                // grid. With several selected it goes to those rows only, and with none selected
                // nothing is written. The 0 to 255 checks after each write cannot trigger here,
                // because the value is already in range.
                if (radioButton33.Checked) //多行同步修改
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            dgr1.Cells[column_index].Value = numericUpDown14.Value.ToString();
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            dgr1.Cells[column_index].Value = numericUpDown14.Value.ToString();
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                }
                // In accumulate mode with one row selected, value+0, value+1 and so on go down all
                // rows in grid order, capped at 255. Starting from 250 over 8 rows gives 250 to
                // 255, then 255 and 255. These cells get decimal values rather than strings, and
                // every reader uses ToString, so both forms work.
                if (radioButton32.Checked)//多行自动累加                    
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        int linenum = -1;
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            linenum = linenum + 1;
                            dgr1.Cells[column_index].Value = numericUpDown14.Value + linenum;
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                    // With several rows selected the run follows row order, not selection order.
                    // Selected rows 7, 2 and 4 with value 10 give row 2 = 10, row 4 = 11 and row 7
                    // = 12. Unselected rows in between are skipped.
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        ArrayList myarraylist = new ArrayList();
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            myarraylist.Add(dgr1.Index);
                        }
                        // ArrayList.Sort orders the boxed row indexes in ascending order; this
                        // sort is what makes the run follow row order.
                        myarraylist.Sort();
                        int linenum = -1;
                        foreach (int s in myarraylist)
                        {
                            linenum = linenum + 1;
                            dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = numericUpDown14.Value + linenum;
                            if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) > 255)
                            {
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) < 0)
                            {
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ERR)
            {
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
        }
        /// <summary>
        /// Same middle-button toggle as the subnet editor, for the device number.
        /// </summary>
        private void numericUpDown13_MouseDown(object sender, MouseEventArgs e)//鼠标中间按键修改
        {
            if (e.Button == MouseButtons.Middle)
            {
                if (numericUpDown13.Value == 255)
                {
                    numericUpDown13.Value = 0;
                }
                else if (numericUpDown13.Value == 0)
                {
                    numericUpDown13.Value = 255;
                }
                else
                {
                    numericUpDown13.Value = 255;
                }
            }
        }
        /// <summary>
        /// Same wrap, clamp and three modes as the subnet handler, writing column 3. In accumulate
        /// mode, device numbers 20 over rows 0 to 3 become 20, 21, 22 and 23.
        /// </summary>
        private void numericUpDown13_ValueChanged(object sender, System.EventArgs e)//目标设备号的值改变
        {
            if (numericUpDown13.Value == 256) numericUpDown13.Value = 0;
            if (numericUpDown13.Value == -1) numericUpDown13.Value = 255;
            if (numericUpDown13.Value > 255) numericUpDown13.Value = 255;
            if (numericUpDown13.Value < 0) numericUpDown13.Value = 0;
            if (isLoadingEditor) return;
            try
            {
                int column_index = 3;
                int row_index = dgr1_row_index;
                if (radioButton34.Checked)//单行修改
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = numericUpDown13.Value.ToString();
                }
                if (radioButton33.Checked) //多行同步修改
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            dgr1.Cells[column_index].Value = numericUpDown13.Value.ToString();
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            dgr1.Cells[column_index].Value = numericUpDown13.Value.ToString();
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                }
                if (radioButton32.Checked)//多行自动累加                    
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        int linenum = -1;
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            linenum = linenum + 1;
                            dgr1.Cells[column_index].Value = numericUpDown13.Value + linenum;
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        ArrayList myarraylist = new ArrayList();
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            myarraylist.Add(dgr1.Index);
                        }
                        myarraylist.Sort();
                        int linenum = -1;
                        foreach (int s in myarraylist)
                        {
                            linenum = linenum + 1;
                            dataGridView18[column_index, s].OwningRow.Cells[column_index].Value =numericUpDown13.Value + linenum;
                            if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) > 255)
                            {
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) < 0)
                            {
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ERR)
            {
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
        }
        #endregion

        #region
        /// <summary>
        /// Converts both ways between a localized type label and its stored code. scene→"0",
        /// sequence→"1", switch→"2", curtain→"3", single loop→"4", DiiVA→"5" and switch control→"6",
        /// and the digits map back to the same labels. Any other input, including null-free but
        /// unknown text, returns null.
        /// </summary>
        private string allSceneType(string str) //目标设备类型转换  (中文转数字)(数字转中文)
        {
            string allSceneType_Str = null;
            if (str == Languages.aScene)
            {
                allSceneType_Str = "0";
            }
            if (str == Languages.aSequence)
            {
                allSceneType_Str = "1";
            }
            if (str == Languages.aSwitch)
            {
                allSceneType_Str = "2";
            }
            if (str == Languages.aCurtainModule)
            {
                allSceneType_Str = "3";
            }
            if (str == Languages.aSingleloop)
            {
                allSceneType_Str = "4";
            }
            if (str == Languages.aDiivaControl)
            {
                allSceneType_Str = "5";
            }
            if (str == Languages.aSwitchControl)
            {
                allSceneType_Str = "6";
            }

            if (str == "0")
            {
                allSceneType_Str = Languages.aScene;
            }
            if (str == "1")
            {
                allSceneType_Str = Languages.aSequence;
            }
            if (str == "2")
            {
                allSceneType_Str = Languages.aSwitch;
            }
            if (str == "3")
            {
                allSceneType_Str = Languages.aCurtainModule;
            }
            if (str == "4")
            {
                allSceneType_Str = Languages.aSingleloop;
            }
            if (str == "5")
            {
                allSceneType_Str = Languages.aDiivaControl;
            }
            if (str == "6")
            {
                allSceneType_Str = Languages.aSwitchControl;
            }
            return allSceneType_Str;
        }

        /// <summary>
        /// Writes the new type label and keeps column 6 consistent with it. Switch rows keep an on
        /// label, and anything else becomes off. Curtain rows keep on or stop, and anything else
        /// becomes off. For other types an on, off or stop label is replaced by 255 and a number is
        /// kept. A scene row with parameter 0 changed to curtain becomes off; changed back to
        /// scene, off becomes 255.
        /// </summary>
        private void comboBox40_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (isLoadingEditor) return;
            try
            {
                int column_index = 4;
                int row_index = dgr1_row_index;
                string allSceneType_Str;
                if (radioButton34.Checked)//单行修改
                {
                    // In single-row mode the column-6 combo is shown over the same row right after
                    // the type is written, so the user can pick on or off without another click.
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = comboBox40.Text;
                    // The new label is turned into its code only to choose the branch below.
                    allSceneType_Str = allSceneType(dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value.ToString());
                    if (allSceneType_Str == "2")
                    {
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        comboBox39.Top = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Top;//向下移动
                        comboBox39.Left = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Left;//向下移动
                        comboBox39.Width = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Width;
                        if (dataGridView18[6, row_index].Value != null)
                        {
                            // isLoadingEditor is false here, so setting comboBox39's Text can run
                            // its change handler, which writes to column 6 in the current mode.
                            // The check below then turns anything other than on into off.
                            comboBox39.Text = dataGridView18[6, row_index].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        this.dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        // A null column-6 cell throws on ToString here. The catch reports it and
                        // hides the editors.
                        if (dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() != Languages.aOn)
                        {
                            dataGridView18[column_index, row_index].OwningRow.Cells[6].Value = Languages.aOff;
                        }
                    }
                    // Curtain keeps on or stop. A switch row changed to curtain keeps its on, and
                    // its off stays off.
                    if (allSceneType_Str == "3")
                    {
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        comboBox39.Items.Add(Languages.aStop);
                        comboBox39.Top = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Top;//向下移动
                        comboBox39.Left = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Left;//向下移动
                        comboBox39.Width = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Width;
                        if (dataGridView18[6, row_index].Value != null)
                        {
                            comboBox39.Text = dataGridView18[6, row_index].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        this.dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        if (dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() != Languages.aOn && dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() != Languages.aStop)
                        {
                            dataGridView18[column_index, row_index].OwningRow.Cells[6].Value = Languages.aOff;
                        }
                    }
                    // A type without a combo hides comboBox39 and turns any label back into 255,
                    // so column 6 again holds a number that the number box and Save can parse.
                    if (allSceneType_Str != "2" && allSceneType_Str != "3")
                    {
                        comboBox39.Visible = false;
                        if (dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() == Languages.aOn
                            || dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() == Languages.aOff
                            || dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() == Languages.aStop)
                        {
                            dataGridView18[column_index, row_index].OwningRow.Cells[6].Value = 255;
                        }
                    }
                }
                // Sync mode applies the same per-row rule to every row (one selected) or to the
                // selected rows (several), without showing comboBox39.
                if (radioButton33.Checked) //多行同步修改
                {

                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            dgr1.Cells[column_index].Value = comboBox40.Text;
                            if (dgr1.Cells[column_index].Value.ToString() != Languages.aSwitch &&//开关类
                                dgr1.Cells[column_index].Value.ToString() != Languages.aCurtainModule)//窗帘控制器
                            {
                                if (dgr1.Cells[6].Value.ToString() == Languages.aOn
                                || dgr1.Cells[6].Value.ToString() == Languages.aOff
                                || dgr1.Cells[6].Value.ToString() == Languages.aStop)
                                {
                                    dgr1.Cells[6].Value = 255;
                                }
                            }
                            if (dgr1.Cells[column_index].Value.ToString() == Languages.aSwitch ||//开关类
                                dgr1.Cells[column_index].Value.ToString() == Languages.aCurtainModule)//窗帘控制器
                            {
                                // For curtain rows on and stop survive. For switch rows only on
                                // survives, so a stop left over from a curtain type becomes off.
                                if (dgr1.Cells[6].Value.ToString() != Languages.aOn
                                && (dgr1.Cells[6].Value.ToString() != Languages.aStop || dgr1.Cells[column_index].Value.ToString() == Languages.aSwitch))
                                {
                                    dgr1.Cells[6].Value = Languages.aOff;
                                }
                            }
                        }
                    }
                    // With several rows selected, only those rows get the new type; rows outside
                    // the selection keep their type and column 6.
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            dgr1.Cells[column_index].Value = comboBox40.Text;
                            if (dgr1.Cells[column_index].Value.ToString() != Languages.aSwitch &&//开关类
                                dgr1.Cells[column_index].Value.ToString() != Languages.aCurtainModule)//窗帘控制器
                            {
                                if (dgr1.Cells[6].Value.ToString() == Languages.aOn
                                || dgr1.Cells[6].Value.ToString() == Languages.aOff
                                || dgr1.Cells[6].Value.ToString() == Languages.aStop)
                                {
                                    dgr1.Cells[6].Value = 255;
                                }
                            }
                            if (dgr1.Cells[column_index].Value.ToString() == Languages.aSwitch ||//开关类
                                dgr1.Cells[column_index].Value.ToString() == Languages.aCurtainModule)//窗帘控制器
                            {
                                if (dgr1.Cells[6].Value.ToString() != Languages.aOn
                                && (dgr1.Cells[6].Value.ToString() != Languages.aStop || dgr1.Cells[column_index].Value.ToString() == Languages.aSwitch))
                                {
                                    dgr1.Cells[6].Value = Languages.aOff;
                                }
                            }
                        }
                    }
                }
                // A label cannot be stepped, so accumulate mode acts like single-row mode on the
                // clicked row.
                if (radioButton32.Checked)//多行自动累加                    
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = comboBox40.Text;
                    allSceneType_Str = allSceneType(dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value.ToString());
                    if (allSceneType_Str == "2")
                    {
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        comboBox39.Top = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Top;//向下移动
                        comboBox39.Left = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Left;//向下移动
                        comboBox39.Width = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Width;
                        if (dataGridView18[6, row_index].Value != null)
                        {
                            comboBox39.Text = dataGridView18[6, row_index].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        this.dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        if (dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() != Languages.aOn)
                        {
                            dataGridView18[column_index, row_index].OwningRow.Cells[6].Value = Languages.aOff;
                        }
                    }
                    if (allSceneType_Str == "3")
                    {
                        comboBox39.Items.Clear();
                        comboBox39.Items.Add(Languages.aOn);
                        comboBox39.Items.Add(Languages.aOff);
                        comboBox39.Items.Add(Languages.aStop);
                        comboBox39.Top = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Top;//向下移动
                        comboBox39.Left = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Left;//向下移动
                        comboBox39.Width = this.dataGridView18.GetCellDisplayRectangle(6, row_index, true).Width;
                        if (dataGridView18[6, row_index].Value != null)
                        {
                            comboBox39.Text = dataGridView18[6, row_index].Value.ToString();
                        }
                        else
                        {
                            comboBox39.Text = comboBox39.Items[0].ToString();
                        }
                        this.dataGridView18.Controls.Add(comboBox39);
                        comboBox39.Visible = true;
                        if (dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() != Languages.aOn && dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() != Languages.aStop)
                        {
                            dataGridView18[column_index, row_index].OwningRow.Cells[6].Value = Languages.aOff;
                        }
                    }
                    if (allSceneType_Str != "2" && allSceneType_Str != "3")
                    {
                        comboBox39.Visible = false;
                        if (dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() == Languages.aOn
                            || dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() == Languages.aOff
                            || dataGridView18[column_index, row_index].OwningRow.Cells[6].Value.ToString() == Languages.aStop)
                        {
                            dataGridView18[column_index, row_index].OwningRow.Cells[6].Value = 255;
                        }
                    }
                }
                // Re-aligns the type editor with its cell after the write, because a new label can
                // change column 4's width.
                comboBox40.Top = this.dataGridView18.GetCellDisplayRectangle(4, row_index, true).Top;//向下移动
                comboBox40.Left = this.dataGridView18.GetCellDisplayRectangle(4, row_index, true).Left;//向下移动
                comboBox40.Width = this.dataGridView18.GetCellDisplayRectangle(4, row_index, true).Width;//设置宽度  
            }
            catch (Exception objException1)
            {
                clsGloba.MessageBoxError(objException1.Message, "ErrorF18x125！");
                setDataGridView18Rowstyle();
            }
        }

        #endregion

        #region
        /// <summary>
        /// Same middle-button toggle as the subnet editor, for parameter one.
        /// </summary>
        private void numericUpDown9_MouseDown(object sender, MouseEventArgs e)//鼠标中间按键修改
        {
            if (e.Button == MouseButtons.Middle)
            {
                if (numericUpDown9.Value == 255)
                {
                    numericUpDown9.Value = 0;
                }
                else if (numericUpDown9.Value == 0)
                {
                    numericUpDown9.Value = 255;
                }
                else
                {
                    numericUpDown9.Value = 255;
                }
            }
        }
        /// <summary>
        /// Same wrap, clamp and three modes as the subnet handler, writing column 5, with no check
        /// on the row type.
        /// </summary>
        private void numericUpDown9_ValueChanged(object sender, System.EventArgs e)//目标参数一的值改变
        {
            if (numericUpDown9.Value == 256) numericUpDown9.Value = 0;
            if (numericUpDown9.Value == -1) numericUpDown9.Value = 255;
            if (numericUpDown9.Value > 255) numericUpDown9.Value = 255;
            if (numericUpDown9.Value < 0) numericUpDown9.Value = 0;
            if (isLoadingEditor) return;
            try
            {
                int column_index = 5;
                int row_index = dgr1_row_index;
                if (radioButton34.Checked)//单行修改
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = numericUpDown9.Value.ToString();
                }
                if (radioButton33.Checked) //多行同步修改
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            dgr1.Cells[column_index].Value = numericUpDown9.Value.ToString();
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            dgr1.Cells[column_index].Value = numericUpDown9.Value.ToString();
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                }
                if (radioButton32.Checked)//多行自动累加                    
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        int linenum = -1;
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            linenum = linenum + 1;
                            dgr1.Cells[column_index].Value = numericUpDown9.Value + linenum;
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                            {
                                dgr1.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        ArrayList myarraylist = new ArrayList();
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            myarraylist.Add(dgr1.Index);
                        }
                        myarraylist.Sort();
                        int linenum = -1;
                        foreach (int s in myarraylist)
                        {
                            linenum = linenum + 1;
                            dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = numericUpDown9.Value + linenum;
                            if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) > 255)
                            {
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 255;

                            }
                            if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) < 0)
                            {
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ERR)
            {
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
        }
        #endregion

        #region
        private void numericUpDown8_MouseDown(object sender, MouseEventArgs e)//鼠标中间按键修改
        {
            if (e.Button == MouseButtons.Middle)
            {
                if (numericUpDown8.Value == 255)
                {
                    numericUpDown8.Value = 0;
                }
                else if (numericUpDown8.Value == 0)
                {
                    numericUpDown8.Value = 255;
                }
                else
                {                    
                    numericUpDown8.Value = 255;
                }
            }
        }
        /// <summary>
        /// Same wrap and clamp as the subnet editor, for column 6. Bulk modes write only when
        /// canSynchronousModify finds every target row's column 6 holding an integer. If any target
        /// holds an on, off or stop label, nothing is written. Single-row mode writes without that
        /// check.
        /// </summary>
        private void numericUpDown8_ValueChanged(object sender, System.EventArgs e)//目标参数二的值改变
        {
            if (numericUpDown8.Value == 256) numericUpDown8.Value = 0;
            if (numericUpDown8.Value == -1) numericUpDown8.Value = 255;
            if (numericUpDown8.Value > 255) numericUpDown8.Value = 255;
            if (numericUpDown8.Value < 0) numericUpDown8.Value = 0;
            if (isLoadingEditor) return;
            try
            {
                int column_index = 6;
                int row_index = dgr1_row_index;
                if (radioButton34.Checked)//单行修改
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = numericUpDown8.Value.ToString();
                }
                if (radioButton33.Checked) //多行同步修改
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        // Passing false checks every row, matching the all-rows write below. The
                        // call also stores "number" or "string" in
                        // copyCutPaste.synchronous_string_or_number, and the condition then reads
                        // that flag.
                        if (canSynchronousModify(18, false) && copyCutPaste.synchronous_string_or_number == "number")
                        {
                            foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                            {
                                dgr1.Cells[column_index].Value = numericUpDown8.Value.ToString();
                                if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                                {
                                    dgr1.Cells[column_index].Value = 255;

                                }
                                if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                                {
                                    dgr1.Cells[column_index].Value = 0;
                                }
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        // Passing true checks only the selected rows, matching the selected-rows
                        // write below.
                        if (canSynchronousModify(18, true) && copyCutPaste.synchronous_string_or_number == "number")
                        {
                            foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                            {
                                dgr1.Cells[column_index].Value = numericUpDown8.Value.ToString();
                                if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                                {
                                    dgr1.Cells[column_index].Value = 255;

                                }
                                if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                                {
                                    dgr1.Cells[column_index].Value = 0;
                                }
                            }
                        }
                    }
                }
                // Accumulate mode uses the same guard, so a run such as 5, 6, 7 lands only when
                // every target cell in column 6 is numeric.
                if (radioButton32.Checked)//多行自动累加                    
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        if (canSynchronousModify(18, false) && copyCutPaste.synchronous_string_or_number == "number")
                        {
                            int linenum = -1;
                            foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                            {
                                linenum = linenum + 1;
                                dgr1.Cells[column_index].Value = numericUpDown8.Value + linenum;
                                if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 255)
                                {
                                    dgr1.Cells[column_index].Value = 255;

                                }
                                if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                                {
                                    dgr1.Cells[column_index].Value = 0;
                                }
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        if (canSynchronousModify(18, true) && copyCutPaste.synchronous_string_or_number == "number")
                        {
                            ArrayList myarraylist = new ArrayList();
                            foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                            {
                                myarraylist.Add(dgr1.Index);
                            }
                            myarraylist.Sort();
                            int linenum = -1;
                            foreach (int s in myarraylist)
                            {
                                linenum = linenum + 1;
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = numericUpDown8.Value + linenum;
                                if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) > 255)
                                {
                                    dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 255;

                                }
                                if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) < 0)
                                {
                                    dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ERR)
            {
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// Writes the chosen on, off or stop label to column 6. Sync mode writes only when every
        /// target row's column 6 is non-numeric, so a label never replaces a number parameter.
        /// Accumulate mode writes just the clicked row.
        /// </summary>
        private void comboBox39_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (isLoadingEditor) return;
            try
            {
                int column_index = 6;
                int row_index = dgr1_row_index;
                if (radioButton34.Checked)//单行修改
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = comboBox39.Text;
                }
                if (radioButton33.Checked) //多行同步修改
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        // The flag must read "string": a grid where all rows hold switch or
                        // curtain labels passes, but a grid with any number in column 6 does not.
                        if (canSynchronousModify(18, false) && copyCutPaste.synchronous_string_or_number == "string")
                        {
                            foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                            {
                                dgr1.Cells[column_index].Value = comboBox39.Text;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        if (canSynchronousModify(18, true) && copyCutPaste.synchronous_string_or_number == "string")
                        {
                            foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                            {
                                dgr1.Cells[column_index].Value = comboBox39.Text;
                            }
                        }
                    }
                }
                // A label cannot be stepped, so accumulate mode writes only the clicked row.
                if (radioButton32.Checked)//多行自动累加                    
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value =comboBox39.Text;
                }

            }
            catch (Exception ERR)
            {
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// Writes the remark on every keystroke. Single-row and accumulate modes change only the
        /// clicked row. Sync mode copies the text to every row when one row is selected, or to the
        /// selected rows when there are several.
        /// </summary>
        private void textBox54_TextChanged(object sender, System.EventArgs e)
        {
            if (isLoadingEditor) return;
            try
            {
                int column_index = 8;
                int row_index = dgr1_row_index;
                if (radioButton34.Checked)//单行修改
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = textBox54.Text;
                }
                if (radioButton33.Checked) //多行同步修改
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            dgr1.Cells[column_index].Value = textBox54.Text;
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            dgr1.Cells[column_index].Value = textBox54.Text;
                        }
                    }
                }
                if (radioButton32.Checked)//多行自动累加                    
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = textBox54.Text;
                }
            }
            catch (Exception ERR)
            {
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
        }

        /// <summary>
        /// Checks whether column 6 of the target rows is uniform: every row when ismultirows is
        /// false, the selected rows when it is true. It counts values int.TryParse accepts against
        /// those it rejects and returns true when one kind covers every target. It also records
        /// "number", "string", or "" for mixed in copyCutPaste.synchronous_string_or_number. Any
        /// datagridview_num other than 18 returns false and leaves the flag unchanged.
        /// </summary>
        private bool canSynchronousModify(int datagridview_num, bool ismultirows)
        {
            bool state_can_synchronousModify = false;
            int all_of_number = 0;
            int all_of_string = 0;
            int number_temp;
            switch (datagridview_num)
            {
                case 18:
                    if (!ismultirows)//列表全选
                    {
                        foreach (DataGridViewRow dgRow in dataGridView18.Rows)
                        {                            
                            // A null cell throws on ToString here, and the exception reaches the
                            // caller's catch.
                            if (int.TryParse(dgRow.Cells[6].Value.ToString(), out number_temp))
                            {
                                all_of_number = all_of_number + 1;
                                
                            }
                            else
                            {
                                all_of_string = all_of_string + 1;
                            }
                        }
                        // Three rows holding "255", "0" and the on label count 2 numbers and 1
                        // string, so neither count equals 3 and the result is false. An empty set
                        // counts as all numbers, because 0 equals 0.
                        if (all_of_number == dataGridView18.Rows.Count)
                        {
                            state_can_synchronousModify = true;
                            copyCutPaste.synchronous_string_or_number = "number";
                        }                        
                        else if (all_of_string == dataGridView18.Rows.Count)
                        {
                            state_can_synchronousModify = true;
                            copyCutPaste.synchronous_string_or_number = "string";
                        }
                        else
                        {
                            state_can_synchronousModify = false;
                            copyCutPaste.synchronous_string_or_number = "";
                        }
                    }
                    if (ismultirows)
                    {
                        foreach (DataGridViewRow dgRow in dataGridView18.SelectedRows)
                        {                            
                            if (int.TryParse(dgRow.Cells[6].Value.ToString(),out number_temp))
                            {
                                all_of_number = all_of_number + 1;
                                
                            }
                            else
                            {
                                all_of_string = all_of_string + 1;
                            }
                        }
                        if (all_of_number == dataGridView18.SelectedRows.Count)
                        {
                            state_can_synchronousModify = true;
                            copyCutPaste.synchronous_string_or_number = "number";
                        }
                        else if (all_of_string == dataGridView18.SelectedRows.Count)
                        {
                            state_can_synchronousModify = true;
                            copyCutPaste.synchronous_string_or_number = "string";
                        }
                        else
                        {
                            state_can_synchronousModify = false;
                            copyCutPaste.synchronous_string_or_number = "";
                        }
                    }
                    break;
                default:
                    break;
            }
            return state_can_synchronousModify;
        }
        #endregion

        #region
        /// <summary>
        /// Saves by replacing: it deletes every stored row for this room, button and device, then
        /// inserts one row per grid row in grid order. Columns 0 and 1 are not written, and column
        /// 1 is rebuilt from 1 on the next load.
        /// </summary>
        private void button63_Click(object sender, System.EventArgs e)//保存入库
        {
            string str3 = string.Format("delete * from HomeYingYuan_ButtonObject{0} where belong_BtnID={1} and belong_DeviceID={2}", operateRoomID, curButtonLabel.Tag.ToString(), curDeviceID);
            clsDataConnect.ExceSql(str3);//不应在循环内进行否则只能保存最后一行

            for (int r = 0; r < dataGridView18.Rows.Count; r++)
            {//得到列表的数据
                // Subnet, device, type code and parameters go into the statement without quotes,
                // so these cells must hold numeric text.
                string subnet_str = dataGridView18.Rows[r].Cells[2].Value.ToString();
                string device_str = dataGridView18.Rows[r].Cells[3].Value.ToString();
                // The type column holds a display label, and this converts it back to its stored
                // code "0".."6" with the same mapping used on load.
                string scene_type_str = allSceneType(dataGridView18.Rows[r].Cells[4].Value.ToString());
                string parameter1_str = dataGridView18.Rows[r].Cells[5].Value.ToString();
                string parameter2_string = dataGridView18.Rows[r].Cells[6].Value.ToString();
                //开关类型
                if (scene_type_str == "2")
                {
                    // Switch and curtain rows hold labels in column 6. They pass through the same
                    // clsGloba functions that Load applied to the stored value.
                    parameter2_string = clsGloba.getOpenCloseType(parameter2_string);
                }
                //窗帘类型
                if (scene_type_str == "3")
                {
                    parameter2_string = clsGloba.allCurtainControlType(parameter2_string);
                }
                string remarks_str="";
                // A null remark, such as on a row whose remark was never typed, is saved as empty
                // text.
                if (dataGridView18.Rows[r].Cells[8].Value != null) remarks_str = dataGridView18.Rows[r].Cells[8].Value.ToString();

                string parameter3_str = dataGridView18.Rows[r].Cells[7].Value.ToString();//缺省为N/A
                // The "N/A" default is stored as delay 0.
                if (parameter3_str == "N/A") parameter3_str = "0";

                string strOP = "insert into HomeYingYuan_ButtonObject{0}(SubnetID,DeviceID,Stype,Object1,Object2,Object3,belong_BtnID,belong_DeviceID,remarks) values({1},{2},{3},{4},{5},{6},{7},{8},'{9}')";
                // Only the remark is quoted. Doubling single quotes keeps it one SQL string
                // literal, so it's is written as 'it''s'.
                string StaSql = string.Format(strOP, operateRoomID, subnet_str, device_str, scene_type_str, parameter1_str, parameter2_string, parameter3_str, curButtonLabel.Tag.ToString(), curDeviceID, remarks_str.Replace("'", "''"));
                clsDataConnect.ExceSql(StaSql);//状态表插入一条数据行
            }
            // Clearing the selection after saving means the next bulk edit starts with no rows
            // selected.
            dataGridView18.ClearSelection();
        }
        #endregion

        #region
        /// <summary>
        /// Same wrap, clamp and modes as the subnet handler, but for the delay range 0 to 60000.
        /// Maximum is 60001, so stepping up from 60000 wraps to 0, and -1 wraps to 60000.
        /// Accumulate runs are capped at 60000, so 59998 over four rows gives 59998, 59999, 60000
        /// and 60000.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            if (numericUpDown1.Value == 60001) numericUpDown1.Value = 0;
            if (numericUpDown1.Value == -1) numericUpDown1.Value = 60000;
            if (numericUpDown1.Value > 60000) numericUpDown1.Value = 60000;
            if (numericUpDown1.Value < 0) numericUpDown1.Value = 0;
            if (isLoadingEditor) return;
            try
            {
                int column_index =7;
                int row_index = dgr1_row_index;
                if (radioButton34.Checked)//单行修改
                {
                    dataGridView18[column_index, row_index].OwningRow.Cells[column_index].Value = numericUpDown1.Value.ToString();
                }
                if (radioButton33.Checked) //多行同步修改
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            dgr1.Cells[column_index].Value = numericUpDown1.Value.ToString();
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 60000)
                            {
                                dgr1.Cells[column_index].Value = 60000;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            dgr1.Cells[column_index].Value = numericUpDown1.Value.ToString();
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 60000)
                            {
                                dgr1.Cells[column_index].Value = 60000;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                }
                if (radioButton32.Checked)//多行自动累加                    
                {
                    if (dataGridView18.SelectedRows.Count == 1)
                    {
                        int linenum = -1;
                        foreach (DataGridViewRow dgr1 in dataGridView18.Rows)
                        {
                            linenum = linenum + 1;
                            dgr1.Cells[column_index].Value = numericUpDown1.Value + linenum;
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) > 60000)
                            {
                                dgr1.Cells[column_index].Value = 60000;

                            }
                            if (int.Parse(dgr1.Cells[column_index].Value.ToString()) < 0)
                            {
                                dgr1.Cells[column_index].Value = 0;
                            }
                        }
                    }
                    if (dataGridView18.SelectedRows.Count > 1)
                    {
                        ArrayList myarraylist = new ArrayList();
                        foreach (DataGridViewRow dgr1 in dataGridView18.SelectedRows)
                        {
                            myarraylist.Add(dgr1.Index);
                        }
                        myarraylist.Sort();
                        int linenum = -1;
                        foreach (int s in myarraylist)
                        {
                            linenum = linenum + 1;
                            dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = numericUpDown1.Value + linenum;
                            if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) > 60000)
                            {
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 60000;

                            }
                            if (int.Parse(dataGridView18[column_index, s].OwningRow.Cells[column_index].Value.ToString()) < 0)
                            {
                                dataGridView18[column_index, s].OwningRow.Cells[column_index].Value = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ERR)
            {
                clsGloba.MessageBoxError(ERR.Message, Languages.Errors);
                setDataGridView18Rowstyle();
            }
        }
        /// <summary>
        /// The middle button toggles between 60000 and 0, and any other value jumps to 60000.
        /// </summary>
        private void numericUpDown1_MouseDown(object sender, MouseEventArgs e)//鼠标中间按键修改
        {
            if (e.Button == MouseButtons.Middle)
            {
                if (numericUpDown1.Value == 60000)
                {
                    numericUpDown1.Value = 0;
                }
                else if (numericUpDown1.Value == 0)
                {
                    numericUpDown1.Value = 60000;
                }
                else
                {
                    numericUpDown1.Value = 60000;
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, which InitializeComponent creates with it, so
            // disposing the form also disposes the menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button63 = new System.Windows.Forms.Button();
            this.comboBox39 = new System.Windows.Forms.ComboBox();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.comboBox40 = new System.Windows.Forms.ComboBox();
            this.numericUpDown8 = new TypedNumericUpDown();
            this.numericUpDown9 = new TypedNumericUpDown();
            this.numericUpDown13 = new TypedNumericUpDown();
            this.numericUpDown14 = new TypedNumericUpDown();
            this.radioButton32 = new System.Windows.Forms.RadioButton();
            this.radioButton33 = new System.Windows.Forms.RadioButton();
            this.radioButton34 = new System.Windows.Forms.RadioButton();
            this.button64 = new System.Windows.Forms.Button();
            this.numericUpDown65 = new TypedNumericUpDown();
            this.label227 = new System.Windows.Forms.Label();
            this.dataGridView18 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn112 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn122 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn123 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn124 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn125 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn126 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn127 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn128 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aim_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.aim_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.aim_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.numericUpDown1 = new TypedNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView18)).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // button63
            // 
            this.button63.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button63.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button63.Location = new System.Drawing.Point(589, 26);
            this.button63.Name = "button63";
            this.button63.Size = new System.Drawing.Size(80, 27);
            this.button63.TabIndex = 266;
            this.button63.Text = "保存";
            this.button63.UseVisualStyleBackColor = true;
            this.button63.Click += new System.EventHandler(this.button63_Click);
            // 
            // comboBox39
            // 
            this.comboBox39.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox39.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox39.FormattingEnabled = true;
            this.comboBox39.Items.AddRange(new object[] {
            "开",
            "关"});
            this.comboBox39.Location = new System.Drawing.Point(428, 209);
            this.comboBox39.Name = "comboBox39";
            this.comboBox39.Size = new System.Drawing.Size(56, 24);
            this.comboBox39.TabIndex = 265;
            this.comboBox39.Visible = false;
            this.comboBox39.SelectedValueChanged += new System.EventHandler(this.comboBox39_SelectedValueChanged);
            // 
            // textBox54
            // 
            this.textBox54.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox54.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox54.Location = new System.Drawing.Point(565, 209);
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new System.Drawing.Size(104, 24);
            this.textBox54.TabIndex = 264;
            this.textBox54.Visible = false;
            this.textBox54.TextChanged += new System.EventHandler(this.textBox54_TextChanged);
            // 
            // comboBox40
            // 
            this.comboBox40.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox40.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox40.FormattingEnabled = true;
            this.comboBox40.Items.AddRange(new object[] {
            "场景",
            "序列",
            "开关",
            "单回路"});
            this.comboBox40.Location = new System.Drawing.Point(226, 208);
            this.comboBox40.Name = "comboBox40";
            this.comboBox40.Size = new System.Drawing.Size(73, 24);
            this.comboBox40.TabIndex = 263;
            this.comboBox40.Visible = false;
            this.comboBox40.SelectedValueChanged += new System.EventHandler(this.comboBox40_SelectedValueChanged);
            // 
            // numericUpDown8
            // 
            this.numericUpDown8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDown8.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown8.Location = new System.Drawing.Point(362, 209);
            this.numericUpDown8.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown8.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown8.Name = "numericUpDown8";
            this.numericUpDown8.Size = new System.Drawing.Size(49, 24);
            this.numericUpDown8.TabIndex = 262;
            this.numericUpDown8.Visible = false;
            this.numericUpDown8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDown8_MouseDown);
            this.numericUpDown8.ValueChanged += new System.EventHandler(this.numericUpDown8_ValueChanged);
            // 
            // numericUpDown9
            // 
            this.numericUpDown9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDown9.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown9.Location = new System.Drawing.Point(305, 209);
            this.numericUpDown9.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown9.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown9.Name = "numericUpDown9";
            this.numericUpDown9.Size = new System.Drawing.Size(51, 24);
            this.numericUpDown9.TabIndex = 261;
            this.numericUpDown9.Visible = false;
            this.numericUpDown9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDown9_MouseDown);
            this.numericUpDown9.ValueChanged += new System.EventHandler(this.numericUpDown9_ValueChanged);
            // 
            // numericUpDown13
            // 
            this.numericUpDown13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDown13.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown13.Location = new System.Drawing.Point(160, 208);
            this.numericUpDown13.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown13.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown13.Name = "numericUpDown13";
            this.numericUpDown13.Size = new System.Drawing.Size(60, 24);
            this.numericUpDown13.TabIndex = 260;
            this.numericUpDown13.Visible = false;
            this.numericUpDown13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDown13_MouseDown);
            this.numericUpDown13.ValueChanged += new System.EventHandler(this.numericUpDown13_ValueChanged);
            // 
            // numericUpDown14
            // 
            this.numericUpDown14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDown14.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown14.Location = new System.Drawing.Point(87, 208);
            this.numericUpDown14.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown14.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown14.Name = "numericUpDown14";
            this.numericUpDown14.Size = new System.Drawing.Size(67, 24);
            this.numericUpDown14.TabIndex = 259;
            this.numericUpDown14.Visible = false;
            this.numericUpDown14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDown14_MouseDown);
            this.numericUpDown14.ValueChanged += new System.EventHandler(this.numericUpDown14_ValueChanged);
            // 
            // radioButton32
            // 
            this.radioButton32.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton32.AutoSize = true;
            this.radioButton32.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton32.Location = new System.Drawing.Point(448, 31);
            this.radioButton32.Name = "radioButton32";
            this.radioButton32.Size = new System.Drawing.Size(110, 20);
            this.radioButton32.TabIndex = 258;
            this.radioButton32.Text = "多行自动累加";
            this.radioButton32.UseVisualStyleBackColor = true;
            this.radioButton32.CheckedChanged += new System.EventHandler(this.radioButton32_CheckedChanged);
            // 
            // radioButton33
            // 
            this.radioButton33.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton33.AutoSize = true;
            this.radioButton33.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton33.Location = new System.Drawing.Point(328, 31);
            this.radioButton33.Name = "radioButton33";
            this.radioButton33.Size = new System.Drawing.Size(110, 20);
            this.radioButton33.TabIndex = 257;
            this.radioButton33.Text = "多行同步修改";
            this.radioButton33.UseVisualStyleBackColor = true;
            this.radioButton33.CheckedChanged += new System.EventHandler(this.radioButton33_CheckedChanged);
            // 
            // radioButton34
            // 
            this.radioButton34.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton34.AutoSize = true;
            this.radioButton34.Checked = true;
            this.radioButton34.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton34.Location = new System.Drawing.Point(236, 31);
            this.radioButton34.Name = "radioButton34";
            this.radioButton34.Size = new System.Drawing.Size(82, 20);
            this.radioButton34.TabIndex = 256;
            this.radioButton34.TabStop = true;
            this.radioButton34.Text = "单行修改";
            this.radioButton34.UseVisualStyleBackColor = true;
            // 
            // button64
            // 
            this.button64.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button64.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button64.Location = new System.Drawing.Point(176, 28);
            this.button64.Name = "button64";
            this.button64.Size = new System.Drawing.Size(50, 27);
            this.button64.TabIndex = 255;
            this.button64.Text = "OK";
            this.button64.UseVisualStyleBackColor = true;
            this.button64.Click += new System.EventHandler(this.button64_Click);
            // 
            // numericUpDown65
            // 
            this.numericUpDown65.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDown65.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown65.Location = new System.Drawing.Point(120, 29);
            this.numericUpDown65.Name = "numericUpDown65";
            this.numericUpDown65.Size = new System.Drawing.Size(50, 24);
            this.numericUpDown65.TabIndex = 254;
            // 
            // label227
            // 
            this.label227.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label227.BackColor = System.Drawing.Color.Transparent;
            this.label227.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label227.Location = new System.Drawing.Point(12, 28);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(100, 27);
            this.label227.TabIndex = 253;
            this.label227.Text = "快速添加目标";
            this.label227.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridView18
            // 
            this.dataGridView18.AllowUserToAddRows = false;
            this.dataGridView18.AllowUserToResizeColumns = false;
            this.dataGridView18.AllowUserToResizeRows = false;
            this.dataGridView18.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView18.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(229)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView18.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridView18.ColumnHeadersHeight = 28;
            this.dataGridView18.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView18.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn112,
            this.dataGridViewTextBoxColumn122,
            this.dataGridViewTextBoxColumn123,
            this.dataGridViewTextBoxColumn124,
            this.dataGridViewTextBoxColumn125,
            this.dataGridViewTextBoxColumn126,
            this.dataGridViewTextBoxColumn127,
            this.dataGridViewTextBoxColumn128});
            this.dataGridView18.ContextMenuStrip = this.contextMenuStrip3;
            this.dataGridView18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView18.Location = new System.Drawing.Point(0, 86);
            this.dataGridView18.Name = "dataGridView18";
            this.dataGridView18.RowHeadersVisible = false;
            this.dataGridView18.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView18.RowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridView18.RowTemplate.Height = 23;
            this.dataGridView18.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView18.Size = new System.Drawing.Size(780, 260);
            this.dataGridView18.TabIndex = 252;
            this.dataGridView18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView18_MouseDown);
            this.dataGridView18.Leave += new System.EventHandler(this.dataGridView18_Leave);
            this.dataGridView18.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView18_UserDeletedRow);
            this.dataGridView18.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView18_Scroll);
            this.dataGridView18.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView18_CellMouseClick);
            this.dataGridView18.SelectionChanged += new System.EventHandler(this.dataGridView18_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn20.HeaderText = "目标号";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn20.Visible = false;
            this.dataGridViewTextBoxColumn20.Width = 56;
            // 
            // dataGridViewTextBoxColumn112
            // 
            this.dataGridViewTextBoxColumn112.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn112.HeaderText = "功能号";
            this.dataGridViewTextBoxColumn112.Name = "dataGridViewTextBoxColumn112";
            this.dataGridViewTextBoxColumn112.ReadOnly = true;
            this.dataGridViewTextBoxColumn112.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn112.Width = 75;
            // 
            // dataGridViewTextBoxColumn122
            // 
            this.dataGridViewTextBoxColumn122.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn122.HeaderText = "子网号";
            this.dataGridViewTextBoxColumn122.Name = "dataGridViewTextBoxColumn122";
            this.dataGridViewTextBoxColumn122.ReadOnly = true;
            this.dataGridViewTextBoxColumn122.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn122.Width = 75;
            // 
            // dataGridViewTextBoxColumn123
            // 
            this.dataGridViewTextBoxColumn123.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn123.HeaderText = "设备号";
            this.dataGridViewTextBoxColumn123.Name = "dataGridViewTextBoxColumn123";
            this.dataGridViewTextBoxColumn123.ReadOnly = true;
            this.dataGridViewTextBoxColumn123.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn123.Width = 75;
            // 
            // dataGridViewTextBoxColumn124
            // 
            this.dataGridViewTextBoxColumn124.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn124.HeaderText = "类型";
            this.dataGridViewTextBoxColumn124.Name = "dataGridViewTextBoxColumn124";
            this.dataGridViewTextBoxColumn124.ReadOnly = true;
            this.dataGridViewTextBoxColumn124.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn125
            // 
            this.dataGridViewTextBoxColumn125.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn125.HeaderText = "参数一";
            this.dataGridViewTextBoxColumn125.Name = "dataGridViewTextBoxColumn125";
            this.dataGridViewTextBoxColumn125.ReadOnly = true;
            this.dataGridViewTextBoxColumn125.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn125.Width = 75;
            // 
            // dataGridViewTextBoxColumn126
            // 
            this.dataGridViewTextBoxColumn126.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn126.HeaderText = "参数二";
            this.dataGridViewTextBoxColumn126.Name = "dataGridViewTextBoxColumn126";
            this.dataGridViewTextBoxColumn126.ReadOnly = true;
            this.dataGridViewTextBoxColumn126.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn126.Width = 75;
            // 
            // dataGridViewTextBoxColumn127
            // 
            this.dataGridViewTextBoxColumn127.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn127.HeaderText = "参数三";
            this.dataGridViewTextBoxColumn127.Name = "dataGridViewTextBoxColumn127";
            this.dataGridViewTextBoxColumn127.ReadOnly = true;
            this.dataGridViewTextBoxColumn127.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn127.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn127.Width = 56;
            // 
            // dataGridViewTextBoxColumn128
            // 
            this.dataGridViewTextBoxColumn128.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn128.HeaderText = "目标备注";
            this.dataGridViewTextBoxColumn128.Name = "dataGridViewTextBoxColumn128";
            this.dataGridViewTextBoxColumn128.ReadOnly = true;
            this.dataGridViewTextBoxColumn128.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aim_copy,
            this.aim_paste,
            this.aim_delete});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(95, 70);
            this.contextMenuStrip3.MouseLeave += new System.EventHandler(this.contextMenuStrip3_MouseLeave);
            // 
            // aim_copy
            // 
            this.aim_copy.Enabled = false;
            this.aim_copy.Name = "aim_copy";
            this.aim_copy.Size = new System.Drawing.Size(94, 22);
            this.aim_copy.Text = "复制";
            this.aim_copy.Click += new System.EventHandler(this.aim_copy_Click);
            // 
            // aim_paste
            // 
            this.aim_paste.Enabled = false;
            this.aim_paste.Name = "aim_paste";
            this.aim_paste.Size = new System.Drawing.Size(94, 22);
            this.aim_paste.Text = "粘贴";
            this.aim_paste.Click += new System.EventHandler(this.aim_paste_Click);
            // 
            // aim_delete
            // 
            this.aim_delete.Enabled = false;
            this.aim_delete.Name = "aim_delete";
            this.aim_delete.Size = new System.Drawing.Size(94, 22);
            this.aim_delete.Text = "删除";
            this.aim_delete.Click += new System.EventHandler(this.aim_delete_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(675, 26);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 27);
            this.button1.TabIndex = 267;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDown1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown1.Location = new System.Drawing.Point(490, 210);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            60001,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(51, 24);
            this.numericUpDown1.TabIndex = 268;
            this.numericUpDown1.Visible = false;
            this.numericUpDown1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDown1_MouseDown);
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // HomeYingYuanButtonObjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 346);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.textBox54);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button63);
            this.Controls.Add(this.comboBox39);
            this.Controls.Add(this.radioButton32);
            this.Controls.Add(this.comboBox40);
            this.Controls.Add(this.radioButton33);
            this.Controls.Add(this.numericUpDown8);
            this.Controls.Add(this.numericUpDown9);
            this.Controls.Add(this.numericUpDown13);
            this.Controls.Add(this.numericUpDown14);
            this.Controls.Add(this.dataGridView18);
            this.Controls.Add(this.radioButton34);
            this.Controls.Add(this.button64);
            this.Controls.Add(this.numericUpDown65);
            this.Controls.Add(this.label227);
            this.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HomeYingYuanButtonObjectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "按钮的目标编辑窗口";
            this.Load += new System.EventHandler(this.HomeYingYuanButtonForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView18)).EndInit();
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
