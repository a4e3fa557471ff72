namespace EditLorlarix.UI
{
    partial class AmMeter
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox57 = new System.Windows.Forms.ComboBox();
            this.label361 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.comboBox29 = new System.Windows.Forms.ComboBox();
            this.button140 = new System.Windows.Forms.Button();
            this.button141 = new System.Windows.Forms.Button();
            this.button142 = new System.Windows.Forms.Button();
            this.button143 = new System.Windows.Forms.Button();
            this.button144 = new System.Windows.Forms.Button();
            this.label154 = new System.Windows.Forms.Label();
            this.numericUpDown20 = new TypedNumericUpDown();
            this.numericUpDown34 = new TypedNumericUpDown();
            this.label155 = new System.Windows.Forms.Label();
            this.label173 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.button145 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown34)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox57
            // 
            this.comboBox57.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox57.FormattingEnabled = true;
            this.comboBox57.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBox57.Location = new System.Drawing.Point(284, 342);
            this.comboBox57.Name = "comboBox57";
            this.comboBox57.Size = new System.Drawing.Size(139, 22);
            this.comboBox57.TabIndex = 181;
            this.comboBox57.Text = "1";
            // 
            // label361
            // 
            this.label361.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label361.Location = new System.Drawing.Point(162, 340);
            this.label361.Name = "label361";
            this.label361.Size = new System.Drawing.Size(108, 27);
            this.label361.TabIndex = 180;
            this.label361.Text = "相数";
            this.label361.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label174
            // 
            this.label174.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label174.BackColor = System.Drawing.Color.Transparent;
            this.label174.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label174.Location = new System.Drawing.Point(193, 296);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(80, 27);
            this.label174.TabIndex = 179;
            this.label174.Text = "类型";
            this.label174.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox29
            // 
            this.comboBox29.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox29.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox29.FormattingEnabled = true;
            this.comboBox29.Items.AddRange(new object[] {
            "单相",
            "三相"});
            this.comboBox29.Location = new System.Drawing.Point(286, 297);
            this.comboBox29.Name = "comboBox29";
            this.comboBox29.Size = new System.Drawing.Size(139, 24);
            this.comboBox29.TabIndex = 178;
            this.comboBox29.Text = "单相";
            this.comboBox29.SelectedIndexChanged += new System.EventHandler(this.comboBox29_SelectedIndexChanged);
            // 
            // button140
            // 
            this.button140.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button140.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button140.Location = new System.Drawing.Point(439, 87);
            this.button140.Name = "button140";
            this.button140.Size = new System.Drawing.Size(110, 40);
            this.button140.TabIndex = 177;
            this.button140.UseVisualStyleBackColor = true;
            this.button140.Click += new System.EventHandler(this.button140_Click);
            // 
            // button141
            // 
            this.button141.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button141.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button141.Location = new System.Drawing.Point(316, 87);
            this.button141.Name = "button141";
            this.button141.Size = new System.Drawing.Size(110, 40);
            this.button141.TabIndex = 176;
            this.button141.UseVisualStyleBackColor = true;
            this.button141.Click += new System.EventHandler(this.button141_Click);
            // 
            // button142
            // 
            this.button142.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button142.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button142.Location = new System.Drawing.Point(194, 87);
            this.button142.Name = "button142";
            this.button142.Size = new System.Drawing.Size(110, 40);
            this.button142.TabIndex = 175;
            this.button142.UseVisualStyleBackColor = true;
            this.button142.Click += new System.EventHandler(this.button142_Click);
            // 
            // button143
            // 
            this.button143.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button143.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button143.Location = new System.Drawing.Point(72, 87);
            this.button143.Name = "button143";
            this.button143.Size = new System.Drawing.Size(110, 40);
            this.button143.TabIndex = 174;
            this.button143.UseVisualStyleBackColor = true;
            this.button143.Click += new System.EventHandler(this.button143_Click);
            // 
            // button144
            // 
            this.button144.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button144.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button144.Location = new System.Drawing.Point(327, 383);
            this.button144.Name = "button144";
            this.button144.Size = new System.Drawing.Size(90, 37);
            this.button144.TabIndex = 173;
            this.button144.Text = "删除";
            this.button144.UseVisualStyleBackColor = true;
            this.button144.Click += new System.EventHandler(this.button144_Click);
            // 
            // label154
            // 
            this.label154.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label154.BackColor = System.Drawing.Color.Transparent;
            this.label154.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label154.Location = new System.Drawing.Point(193, 170);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(80, 27);
            this.label154.TabIndex = 172;
            this.label154.Text = "电表名称";
            this.label154.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown20
            // 
            this.numericUpDown20.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDown20.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown20.Location = new System.Drawing.Point(286, 255);
            this.numericUpDown20.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown20.Name = "numericUpDown20";
            this.numericUpDown20.Size = new System.Drawing.Size(139, 24);
            this.numericUpDown20.TabIndex = 171;
            // 
            // numericUpDown34
            // 
            this.numericUpDown34.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDown34.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown34.Location = new System.Drawing.Point(287, 213);
            this.numericUpDown34.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown34.Name = "numericUpDown34";
            this.numericUpDown34.Size = new System.Drawing.Size(138, 24);
            this.numericUpDown34.TabIndex = 170;
            // 
            // label155
            // 
            this.label155.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label155.BackColor = System.Drawing.Color.Transparent;
            this.label155.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label155.Location = new System.Drawing.Point(193, 254);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(80, 27);
            this.label155.TabIndex = 169;
            this.label155.Text = "设备号";
            this.label155.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label173
            // 
            this.label173.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label173.BackColor = System.Drawing.Color.Transparent;
            this.label173.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label173.Location = new System.Drawing.Point(193, 212);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(80, 27);
            this.label173.TabIndex = 168;
            this.label173.Text = "子网号";
            this.label173.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox23
            // 
            this.textBox23.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox23.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox23.Location = new System.Drawing.Point(288, 171);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(137, 24);
            this.textBox23.TabIndex = 167;
            // 
            // button145
            // 
            this.button145.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button145.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button145.Location = new System.Drawing.Point(196, 383);
            this.button145.Name = "button145";
            this.button145.Size = new System.Drawing.Size(90, 37);
            this.button145.TabIndex = 166;
            this.button145.Text = "保存";
            this.button145.UseVisualStyleBackColor = true;
            this.button145.Click += new System.EventHandler(this.button145_Click);
            // 
            // AmMeter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.comboBox57);
            this.Controls.Add(this.label361);
            this.Controls.Add(this.label174);
            this.Controls.Add(this.comboBox29);
            this.Controls.Add(this.button140);
            this.Controls.Add(this.button141);
            this.Controls.Add(this.button142);
            this.Controls.Add(this.button143);
            this.Controls.Add(this.button144);
            this.Controls.Add(this.label154);
            this.Controls.Add(this.numericUpDown20);
            this.Controls.Add(this.numericUpDown34);
            this.Controls.Add(this.label155);
            this.Controls.Add(this.label173);
            this.Controls.Add(this.textBox23);
            this.Controls.Add(this.button145);
            this.MaximumSize = new System.Drawing.Size(621, 506);
            this.MinimumSize = new System.Drawing.Size(621, 506);
            this.Name = "AmMeter";
            this.Size = new System.Drawing.Size(621, 506);
            this.Load += new System.EventHandler(this.AmMeter_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AmMeter_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown34)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox57;
        private System.Windows.Forms.Label label361;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.ComboBox comboBox29;
        private System.Windows.Forms.Button button140;
        private System.Windows.Forms.Button button141;
        private System.Windows.Forms.Button button142;
        private System.Windows.Forms.Button button143;
        private System.Windows.Forms.Button button144;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.NumericUpDown numericUpDown20;
        private System.Windows.Forms.NumericUpDown numericUpDown34;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.Button button145;

    }
}
