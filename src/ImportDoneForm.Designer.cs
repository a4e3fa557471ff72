namespace EditLorlarix
{
    partial class ImportDoneForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDoneForm));
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView26 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.programPathHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.programNameHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView26)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(499, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Double click to open the new imported project.(Right click can rename project)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView26
            // 
            this.dataGridView26.AllowUserToAddRows = false;
            this.dataGridView26.AllowUserToDeleteRows = false;
            this.dataGridView26.AllowUserToResizeColumns = false;
            this.dataGridView26.AllowUserToResizeRows = false;
            this.dataGridView26.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.dataGridView26.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(229)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView26.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView26.ColumnHeadersHeight = 28;
            this.dataGridView26.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView26.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.programPathHeader,
            this.programNameHeader});
            this.dataGridView26.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView26.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView26.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView26.Location = new System.Drawing.Point(0, 37);
            this.dataGridView26.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView26.MultiSelect = false;
            this.dataGridView26.Name = "dataGridView26";
            this.dataGridView26.ReadOnly = true;
            this.dataGridView26.RowHeadersVisible = false;
            this.dataGridView26.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView26.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView26.RowTemplate.Height = 40;
            this.dataGridView26.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView26.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView26.Size = new System.Drawing.Size(792, 95);
            this.dataGridView26.TabIndex = 168;
            this.dataGridView26.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView26_KeyDown);
            this.dataGridView26.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView26_CellValidated);
            this.dataGridView26.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView26_CellEndEdit);
            this.dataGridView26.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView26_CellMouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(147, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.MouseLeave += new System.EventHandler(this.contextMenuStrip1_MouseLeave);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItem1.Text = "运行项目";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItem3.Text = "重命名项目";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // programPathHeader
            // 
            this.programPathHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.programPathHeader.DefaultCellStyle = dataGridViewCellStyle4;
            this.programPathHeader.HeaderText = "项目路径";
            this.programPathHeader.Name = "programPathHeader";
            this.programPathHeader.ReadOnly = true;
            this.programPathHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.programPathHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // programNameHeader
            // 
            this.programNameHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.programNameHeader.HeaderText = "项目名称";
            this.programNameHeader.Name = "programNameHeader";
            this.programNameHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.programNameHeader.Width = 250;
            // 
            // ImportDoneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 132);
            this.Controls.Add(this.dataGridView26);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 166);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 166);
            this.Name = "ImportDoneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "温馨提示:导入数据成功";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDoneForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportDoneForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView26)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView26;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.DataGridViewTextBoxColumn programPathHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn programNameHeader;
    }
}
