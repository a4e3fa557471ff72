/*
 * Lists the database file just produced by an import and lets the user open or rename it. Load
 * sets the localized texts and fills one grid row with the file's path and its name without
 * extension, or leaves the grid empty when the file is missing. Double click, Enter and the Run
 * menu item all hand the path to ControlAccessData, flag Form1 to start when it is not open, close
 * the dialog and set the import flag to 1. Renaming takes two steps: CellValidated cleans the
 * typed name and stores the target path in aimRenameFilePath, then CellEndEdit moves the file
 * there.
 */
using System;
using System.Windows.Forms;


using System.Data.OleDb;
using System.Web;

using System.IO;

namespace EditLorlarix
{
    public partial class ImportDoneForm : Form
    {
       
        private string hintString = null;
        /// <summary>
        /// Localized messages for the rename checks, filled in Load before any handler can show
        /// them.
        /// </summary>
        private string hintReName = "";
        private string hintRenameString = "";
        private string hintRenameString2 = "";
        /// <summary>
        /// Rename target computed by CellValidated and read by CellEndEdit; while it is "",
        /// CellEndEdit moves nothing.
        /// </summary>
        private string aimRenameFilePath = "";
        public ImportDoneForm()
        {
            InitializeComponent();
        }

        private void ImportDoneForm_Load(object sender, EventArgs e)
        {
            // Reset to 0 each time the dialog loads; every open action below sets it to 1.
            ImportDataHelp.openDataBase_Import_or_Before = 0;//0是从导入窗口打开进来的，1是从After窗口打开进来的

            // Rows grow to fit wrapped cell text, so a long path stays readable.
            dataGridView26.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            // Any value other than "1" gets the English texts, not only "2".
            if (clsGloba.enghlish_china == "1")//"1"-Chinese,"2"-English
            {
                this.Text = "温馨提示:导入数据成功";
                label1.Text = "双击打开新导入的项目(右键点击项目名称可进行修改)";
                programPathHeader.HeaderText = "项目路径";
                programNameHeader.HeaderText = "项目名称";
                hintString = "项目名称不能包含特殊字符！";
                toolStripMenuItem1.Text = "运行项目";
                toolStripMenuItem3.Text = "重命名项目";
                hintReName = "不能重新命名正在使用的项目！";
                hintRenameString = "已经存在该项目名称，请更改为其它的！"; 
                hintRenameString2 = "重新命名项目时发生异常，请重新修改！"; 
            }
            else
            {
                this.Text = "Attention please,import data successfully.";
                label1.Text = "Double click to open the new imported project.(Right click can rename project)";
                programPathHeader.HeaderText = "Project Path";
                programNameHeader.HeaderText = "Project Name";
                hintString = "Project name cannot contain special characters!";
                toolStripMenuItem1.Text = "Run Project";
                toolStripMenuItem3.Text = "Rename Project";
                hintReName = "Cannot rename the project is being used!";
                hintRenameString = "The project name already exists, please change to the other!";
                hintRenameString2 = "Rename project exception, please try rename again!"; 
            }
            // The path of the newly created database comes from the import helper.
            showImportDataBase(ImportDataHelp.newDataBasePath_Import);
        }

        //显示新导入的那个project，且只能是该project；
        private void showImportDataBase(string importDataFilePath)
        {
            try
            {
                // Clearing first means no stale row is left; when the file is missing the grid
                // stays empty, and every action that needs exactly one selected row does nothing.
                dataGridView26.ClearSelection();//clear all selections first
                dataGridView26.Rows.Clear();
                if (!(System.IO.File.Exists(importDataFilePath)))
                    return;

                // One row: column 0 holds the full path, column 1 the file name without extension,
                // so "C:\db\Plant.mdb" shows as "Plant".
                dataGridView26.ColumnCount = 2;
                dataGridView26.RowCount = 1;
                int rowCount = 1;
                for (int i = 0; i < rowCount; i++)
                {
                    dataGridView26[0,i].Value = importDataFilePath;
                    dataGridView26[1, i].Value = System.IO.Path.GetFileNameWithoutExtension(importDataFilePath);
                }
            }
            catch
            { }
        }

        private void ImportDoneForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Closes the menu as soon as the pointer leaves it.
        /// </summary>
        private void contextMenuStrip1_MouseLeave(object sender, EventArgs e)
        {
            contextMenuStrip1.Close();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With one row selected, selects its name cell, the cell a following rename edits.
            if (dataGridView26.CurrentRow != null && dataGridView26.SelectedRows.Count == 1)
            {
                dataGridView26.CurrentRow.Cells[1].Selected = true;
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The menu is closed and the grid repainted before the selection is read.
            contextMenuStrip1.Close();
            dataGridView26.Refresh();
            if (dataGridView26.SelectedRows.Count == 1)
            {
                // When no project is open, this one becomes the open project and Form1 is flagged
                // to launch if it is not already showing. Otherwise only the _Temp path is set.
                // Either way the dialog closes.
                if (ControlAccessData.openProjectDataBasePath == null)
                {
                    // The path from column 0 becomes both the open path and the temporary path.
                    ControlAccessData.openProjectDataBasePath = dataGridView26.CurrentRow.Cells[0].Value.ToString();
                    ControlAccessData.openProjectDataBasePath_Temp = ControlAccessData.openProjectDataBasePath;
                    // Only the runForm1 flag is set here; starting Form1 is left to whatever reads
                    // that flag.
                    if (Application.OpenForms["Form1"] == null)
                    {
                        Languages.runForm1 = true;
                    }
                    Close();
                }
                else
                {
                    ControlAccessData.openProjectDataBasePath_Temp = dataGridView26.CurrentRow.Cells[0].Value.ToString();
                    Close();
                }
                // Still runs after Close, because Close does not end this handler.
                ImportDataHelp.openDataBase_Import_or_Before = 1;//0是从导入窗口打开进来的，1是从After窗口打开进来的
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.Close();
            dataGridView26.Refresh();
            if (dataGridView26.SelectedRows.Count == 1)
            {
                // The row whose file is the open project cannot be renamed; the message is shown
                // and the grid stays read-only.
                if (dataGridView26.CurrentRow.Cells[0].Value.ToString() == ControlAccessData.openProjectDataBasePath)
                {
                    MessageBox.Show(hintReName);
                }
                else
                {
                    // The path column stays read-only through its own column setting, so only the
                    // name can be edited; EditOnEnter starts editing as soon as the cell becomes
                    // current.
                    dataGridView26.ReadOnly = false;
                    dataGridView26.EditMode = DataGridViewEditMode.EditOnEnter;
                    dataGridView26.CurrentRow.Cells[1].Selected = true;//make sure the cell1 is selected and update for editing
                }
            }
        }

        private void dataGridView26_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Back to read-only, so each rename has to start again from the menu.
            dataGridView26.ReadOnly = true;
            // Mono raises CellValidated before the edited name reaches the cell, so the target is
            // worked out again from the committed name.
            dataGridView26_CellValidated(sender, e);
            try
            {
                if (dataGridView26.CurrentRow != null && dataGridView26.SelectedRows.Count == 1)//can edit like that
                {
                    // A move happens only when a target exists and its name differs from the
                    // current file's name; keeping "Plant" as "Plant" moves nothing.
                    if (aimRenameFilePath != "" && System.IO.Path.GetFileNameWithoutExtension(dataGridView26.CurrentRow.Cells[0].Value.ToString()) != System.IO.Path.GetFileNameWithoutExtension(aimRenameFilePath))
                    {
                        // An existing target file blocks the move; the name cell goes back to the
                        // current file's name so the grid keeps matching the disk. A name that
                        // differs only in letter case finds the project's own file on a
                        // case-insensitive disk, which does not block.
                        if (File.Exists(aimRenameFilePath) && !string.Equals(System.IO.Path.GetFileNameWithoutExtension(dataGridView26.CurrentRow.Cells[0].Value.ToString()), System.IO.Path.GetFileNameWithoutExtension(aimRenameFilePath), StringComparison.OrdinalIgnoreCase))
                        {
                            dataGridView26.CurrentRow.Cells[1].Value = System.IO.Path.GetFileNameWithoutExtension(dataGridView26.CurrentRow.Cells[0].Value.ToString());

                            // The message is shown and no file is moved, so the path cell keeps
                            // its old value.
                            MessageBox.Show(hintRenameString);
                            return;
                        }

                        // The shared data connection is closed first so that no connection holds
                        // the database file during the move.
                        clsDataConnect.closeDataConnect();

                        // For example "D:\data\Plant.mdb" moves to "D:\data\Line2.mdb"; the target
                        // always ends in ".mdb".
                        System.IO.File.Move(dataGridView26.CurrentRow.Cells[0].Value.ToString(), aimRenameFilePath);
                        // The path cell now follows the moved file, so a later open or rename
                        // starts from the new path.
                        dataGridView26.CurrentRow.Cells[0].Value = aimRenameFilePath;//update the file path
                    }
                }
            }
            catch (Exception err)
            {
                // On any failure the name cell shows the name from the path cell again, and the
                // message ends with the exception text.
                dataGridView26.CurrentRow.Cells[1].Value = System.IO.Path.GetFileNameWithoutExtension(dataGridView26.CurrentRow.Cells[0].Value.ToString());

                MessageBox.Show(hintRenameString2 + err.Message);
            }
        }

        private void dataGridView26_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row index -1 is the column header row.
            if (e.RowIndex == -1) return;
            // Which cell was clicked does not matter; the path is always read from column 0 of the
            // clicked row.
            if (dataGridView26[e.ColumnIndex, e.RowIndex].OwningRow.Cells[0].Value != null)
            {
                if (ControlAccessData.openProjectDataBasePath == null)
                {
                    ControlAccessData.openProjectDataBasePath = dataGridView26[e.ColumnIndex, e.RowIndex].OwningRow.Cells[0].Value.ToString();
                    ControlAccessData.openProjectDataBasePath_Temp = ControlAccessData.openProjectDataBasePath;
                    if (Application.OpenForms["Form1"] == null)
                    {
                        Languages.runForm1 = true;
                    }
                    Close();
                }
                else
                {
                    // A project is already open, so only the temporary path changes and the open
                    // path stays as it was.
                    ControlAccessData.openProjectDataBasePath_Temp = dataGridView26[e.ColumnIndex, e.RowIndex].OwningRow.Cells[0].Value.ToString();
                    Close();
                }
                ImportDataHelp.openDataBase_Import_or_Before = 1;//0是从导入窗口打开进来的，1是从After窗口打开进来的
            }
        }

        private void dataGridView26_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only the name column is handled; the path column is never edited.
            if (e.ColumnIndex != 1) return;
            if (dataGridView26.SelectedRows.Count == 1)
            {
                // A null name returns at once and leaves any earlier target unchanged.
                if (dataGridView26.CurrentRow.Cells[1].Value == null) return;
                string projectName = dataGridView26.CurrentRow.Cells[1].Value.ToString();

                // The removed characters are those Windows rejects in file names, plus ';'. For
                // example "a:b?c" becomes "abc". An empty name is treated like one made only of
                // removed characters.
                if (projectName == "" || projectName.Contains("/") == true || projectName.Contains(@"\") == true || projectName.Contains("<") == true || projectName.Contains(">") == true || projectName.Contains("*") == true || projectName.Contains("|") == true || projectName.Contains("?") == true || projectName.Contains(":") == true || projectName.Contains("\"") == true || projectName.Contains(";") == true)//name error
                {
                    projectName = projectName.Replace("/", "");
                    projectName = projectName.Replace(@"\", "");
                    projectName = projectName.Replace("<", "");
                    projectName = projectName.Replace(">", "");
                    projectName = projectName.Replace("*", "");
                    projectName = projectName.Replace("|", "");
                    projectName = projectName.Replace("?", "");
                    projectName = projectName.Replace(":", "");
                    projectName = projectName.Replace("\"", "");
                    projectName = projectName.Replace(";", "");
                    // Stripping left nothing, for example "??" gives "", so the file's current
                    // name comes back and the target equals the current file, which CellEndEdit
                    // then skips.
                    if (projectName == "")
                    {
                        dataGridView26.CurrentRow.Cells[1].Value = System.IO.Path.GetFileNameWithoutExtension(dataGridView26.CurrentRow.Cells[0].Value.ToString());
                        projectName = dataGridView26.CurrentRow.Cells[1].Value.ToString();
                        aimRenameFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(dataGridView26.CurrentRow.Cells[0].Value.ToString()), projectName + ".mdb");
                    }
                    else
                    {
                        // The cleaned name is written back so the grid shows what the file will be
                        // called.
                        dataGridView26.CurrentRow.Cells[1].Value = projectName;
                    }
                }
                aimRenameFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(dataGridView26.CurrentRow.Cells[0].Value.ToString()), projectName + ".mdb");
            }
        }

        private void dataGridView26_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with no modifier keys opens the project the same way a double click does;
            // Keys.Return and Keys.Enter are the same value.
            if (dataGridView26.SelectedRows.Count == 1 && e.KeyData == Keys.Return)
            {
                if (ControlAccessData.openProjectDataBasePath == null)
                {
                    ControlAccessData.openProjectDataBasePath = dataGridView26.CurrentRow.Cells[0].Value.ToString();
                    ControlAccessData.openProjectDataBasePath_Temp = ControlAccessData.openProjectDataBasePath;
                    if (Application.OpenForms["Form1"] == null)
                    {
                        Languages.runForm1 = true;
                    }
                    Close();
                }
                else
                {
                    ControlAccessData.openProjectDataBasePath_Temp = dataGridView26.CurrentRow.Cells[0].Value.ToString();
                    Close();
                }
                ImportDataHelp.openDataBase_Import_or_Before = 1;//0是从导入窗口打开进来的，1是从After窗口打开进来的
            }
        }
 
    }
}
