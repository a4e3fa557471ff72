namespace EditLorlarix
{
    partial class EditObjectListForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aim_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.aim_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.aim_delete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView18)).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button63
            // 
            this.button63.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button63.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button63.Location = new System.Drawing.Point(571, 20);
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
            this.comboBox39.Location = new System.Drawing.Point(353, 192);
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
            this.textBox54.Location = new System.Drawing.Point(490, 192);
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
            this.comboBox40.Location = new System.Drawing.Point(151, 191);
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
            this.numericUpDown8.Location = new System.Drawing.Point(287, 192);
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
            this.numericUpDown9.Location = new System.Drawing.Point(230, 192);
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
            this.numericUpDown13.Location = new System.Drawing.Point(85, 191);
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
            this.numericUpDown14.Location = new System.Drawing.Point(12, 191);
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
            this.radioButton32.Location = new System.Drawing.Point(440, 23);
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
            this.radioButton33.Location = new System.Drawing.Point(320, 23);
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
            this.radioButton34.Location = new System.Drawing.Point(228, 23);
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
            this.button64.Location = new System.Drawing.Point(168, 20);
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
            this.numericUpDown65.Location = new System.Drawing.Point(112, 21);
            this.numericUpDown65.Name = "numericUpDown65";
            this.numericUpDown65.Size = new System.Drawing.Size(50, 24);
            this.numericUpDown65.TabIndex = 254;
            // 
            // label227
            // 
            this.label227.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label227.BackColor = System.Drawing.Color.Transparent;
            this.label227.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label227.Location = new System.Drawing.Point(4, 20);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(229)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView18.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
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
            this.dataGridView18.Location = new System.Drawing.Point(0, 61);
            this.dataGridView18.Name = "dataGridView18";
            this.dataGridView18.RowHeadersVisible = false;
            this.dataGridView18.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView18.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView18.RowTemplate.Height = 23;
            this.dataGridView18.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView18.Size = new System.Drawing.Size(744, 303);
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
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(657, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 27);
            this.button1.TabIndex = 267;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            // EditObjectListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 364);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button63);
            this.Controls.Add(this.comboBox39);
            this.Controls.Add(this.textBox54);
            this.Controls.Add(this.comboBox40);
            this.Controls.Add(this.numericUpDown8);
            this.Controls.Add(this.numericUpDown9);
            this.Controls.Add(this.numericUpDown13);
            this.Controls.Add(this.numericUpDown14);
            this.Controls.Add(this.radioButton32);
            this.Controls.Add(this.radioButton33);
            this.Controls.Add(this.radioButton34);
            this.Controls.Add(this.button64);
            this.Controls.Add(this.numericUpDown65);
            this.Controls.Add(this.label227);
            this.Controls.Add(this.dataGridView18);
            this.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "EditObjectListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.EditObjectListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView18)).EndInit();
            this.contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button63;
        private System.Windows.Forms.ComboBox comboBox39;
        private System.Windows.Forms.TextBox textBox54;
        private System.Windows.Forms.ComboBox comboBox40;
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        private System.Windows.Forms.NumericUpDown numericUpDown13;
        private System.Windows.Forms.NumericUpDown numericUpDown14;
        private System.Windows.Forms.RadioButton radioButton32;
        private System.Windows.Forms.RadioButton radioButton33;
        private System.Windows.Forms.RadioButton radioButton34;
        private System.Windows.Forms.Button button64;
        private System.Windows.Forms.NumericUpDown numericUpDown65;
        private System.Windows.Forms.Label label227;
        private System.Windows.Forms.DataGridView dataGridView18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn112;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn122;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn123;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn124;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn125;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn126;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn127;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn128;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem aim_copy;
        private System.Windows.Forms.ToolStripMenuItem aim_paste;
        private System.Windows.Forms.ToolStripMenuItem aim_delete;
    }
}
