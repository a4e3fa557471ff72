/*
 * Shows a small progress dialog while an import runs on a background thread, and closes itself
 * when the import ends. Load sets the localized texts, removes the close button, sizes the bar to
 * the helper's total count, starts the timer and then starts the worker thread. On each timer tick
 * the form copies the helper's current count into the bar and draws a percentage over it. Reaching
 * the maximum closes the form, and a failed import closes it from the worker through BeginInvoke.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EditLorlarix
{
    public partial class ImportDataProgressForm : Form
    {
        //show import progress
        private Graphics gph;
        /// <summary>
        /// Font, brush and position of the percentage text; the position is in the bar's own
        /// coordinates, since gph draws on the bar's surface.
        /// </summary>
        private Font mf;
        private Brush mb;
        private Point mp;

        #region close button -remove close button
        [DllImport("user32.dll")]
        internal static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);

        [DllImport("user32.dll")]
        internal static extern int GetMenuItemCount(IntPtr hMenu);

        [DllImport("user32.dll")]
        internal static extern int RemoveMenu(IntPtr hMenu, int uPosition, int uFlags);

        /// <summary>
        /// Removes the last two entries of the window's system menu, which on a standard menu are
        /// Close and the separator above it; with Close gone the title-bar close button is disabled
        /// too. Passing false gets the menu copy that may be changed.
        /// </summary>
        protected void CloseButtonEnable(bool enableTF)
        {
            IntPtr hMenu = GetSystemMenu(Handle, enableTF);
            int count = GetMenuItemCount(hMenu);
            RemoveMenu(hMenu, count - 1, 0x400);
            RemoveMenu(hMenu, count - 2, 0x400);
        }
        
        #endregion
        private Thread importHandleThread = null;
        private string mentionString = "";
        public ImportDataProgressForm()
        {
            InitializeComponent();
        }

        private void ImportDataProgressForm_Load(object sender, EventArgs e)
        {
            if (clsGloba.enghlish_china == "1")
            {
                this.Text = "温馨提示:导入数据中，请耐心等待...";
                mentionString = "导入总进度:";
            }
            else
            {
                this.Text = "Attention,importing data please wait...";
                mentionString = "Import progress:";
            }

            CloseButtonEnable(false);
            progressBar1.Value = 0;

            gph = this.progressBar1.CreateGraphics();
            mf = new Font("微软雅黑", 10);
            mb = Brushes.Blue;
            mp = new Point(100, 5);

            progressBar1.Step = 1;
            // ProgressBar.Value throws outside Minimum..Maximum, so the helper's current count
            // must stay between 0 and this total.
            progressBar1.Maximum = ImportDataHelp.countImportData_Number;//总共格数
            timer1.Start();

            //start import thread
            importHandleThread = new Thread(new ThreadStart(importDataStart));
            // A background thread does not keep the process alive if the application exits
            // mid-import.
            importHandleThread.IsBackground = true;
            importHandleThread.Start();
        }

        //执行导入任务
        private void importDataStart()
        {
            //导入失败(如新数据库打不开)时进度不会走完，也关掉该窗体
            if (!ImportDataHelp.startProcessingDataChange())
                BeginInvoke(new MethodInvoker(Close));
        }
        //显示进度条
        private void timer1_Tick(object sender, EventArgs e)
        {
            progressBar1.Value = ImportDataHelp.curImportProgress_number;
            if (progressBar1.Value < progressBar1.Maximum)
            {
                // Integer percentage, truncated: with Maximum 200 and Value 50, 100*50/200 gives
                // 25.
                var value = (100 * (progressBar1.Value - progressBar1.Minimum)) / (progressBar1.Maximum - progressBar1.Minimum);//已完成任务的百分比
                // Refresh repaints the bar and wipes the previous text, because text drawn through
                // CreateGraphics is not kept by the control.
                progressBar1.Refresh();
                gph.DrawString(String.Format(mentionString+" {0}%", value), mf, mb, mp);

                Application.DoEvents();
            }
            else
            {
                // Also reached when the total is 0, since 0 is not below 0, so the percentage
                // division never runs with a zero divisor.
                timer1.Stop();
                progressBar1.Refresh();
                gph.DrawString(String.Format(mentionString + " {0}%", 100), mf, mb, mp);

                Application.DoEvents();
                Close();//当progressBar1的值大于等于progressBar1.Maximum的值，就关掉该窗体。
            }
        }

        //关闭时释放画进度文字的Graphics和Font
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer1.Stop();
            // mb is not disposed because Brushes.Blue is a shared system brush.
            gph.Dispose();
            mf.Dispose();
            base.OnFormClosed(e);
        }

    }
}
