/*
 * Loads a media server's movie and music lists into the database for one room zone. On load the
 * form shows the saved server address and starts a background receiver thread; the button checks
 * and pings the address, clears the run state, starts timer1 and sends two TCP requests. timer1
 * then polls flags in clsGloba: if the server is not marked connected it reports failure, while
 * waiting it disables the window's close button, and once the lists are done it deletes the zone's
 * old rows and imports the movie file and then the music file line by line, one name row and one
 * device row per title. timer2 then keeps the log scrolled to its end, and closing the form stops
 * the receiver and deletes both list files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.NetworkInformation;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Globalization;

namespace EditLorlarix
{
    public partial class DownLoadMediaForm : Form
    {
        /// <summary>
        /// Created in Load and released in FormClosing; its thread method runs on the background
        /// thread started there.
        /// </summary>
        RecvPic recvPic;

        [DllImport("user32.dll")]
        internal extern static IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);

        [DllImport("user32.dll")]
        internal extern static int GetMenuItemCount(IntPtr hMenu);

        [DllImport("user32.dll")]
        internal extern static int RemoveMenu(IntPtr hMenu, int uPosition, int uFlags);

        /// <summary>
        /// Zone given to the constructor; every delete and insert in timer1_Tick is limited to or
        /// tagged with this value.
        /// </summary>
        private int curRoomZoneID = 0;

        string hintString1 = "";
        string hintString2 = "";
        string hintString3 = "";
        string hintString4 = "";
        string hintString5 = "";
        string hintString6 = "";

        /// <summary>
        /// Running count of imported titles over both files, reset for each download, so music
        /// numbering continues after the movies.
        /// </summary>
        int movieNumber = 0;

        /// <summary>
        /// Holds the same text that is appended to textBox1; timer2 uses its length as the caret
        /// position and its ending as the completion test.
        /// </summary>
        string textboxTextString = "";
        public DownLoadMediaForm(int sZoneID)
        {
            InitializeComponent();
            curRoomZoneID = sZoneID;
        }
        private string getMediaIPAddress()
        {
            string ipString = "";

            // Only the first row and its third column are read; with no rows the address stays
            // empty.
            string sqlQuery = string.Format("select * from SoftDefaultSetting");
            object[][] userobjval = clsDataConnect.getData(sqlQuery);
            if (userobjval != null)
            {
                ipString = userobjval[0][2].ToString();
            }
            return ipString;
        }
        private void setMediaIPAddress(string ipaddress)
        {
            // Single quotes are doubled so the address fits inside a quoted SQL literal; a null
            // address is formatted by string.Format as an empty string, giving ''.
            string safeAddress = ipaddress == null ? ipaddress : ipaddress.Replace("'", "''");

            string sqlQuery = string.Format("select * from SoftDefaultSetting");
            // The select only decides between update and insert: if rows exist, the update with no
            // WHERE sets every row, otherwise one new row is added.
            object[][] userobjval = clsDataConnect.getData(sqlQuery);
            if (userobjval != null)
            {
                string sqlQuery2 = string.Format("update SoftDefaultSetting set downDefaultMovieListAddr='{0}'", safeAddress);
                clsDataConnect.ExceSql(sqlQuery2);
            }
            else
            {
                string sqlQuery2 = string.Format("insert into SoftDefaultSetting(downDefaultMovieListAddr) values('{0}')", safeAddress);
                clsDataConnect.ExceSql(sqlQuery2);
            }
        }
        private void DownLoadMediaForm_Load(object sender, EventArgs e)
        {
            // Shows the last saved address so the user can start a download without typing it
            // again.
            textBox2.Text = getMediaIPAddress();

            ////开启接收数据的线程
            int recvPicPortNum = 600;
            // The receiver is built with port 600, while requests go to port 400; a background
            // thread does not keep the process alive once the foreground threads end.
            recvPic = new RecvPic(recvPicPortNum);
            Thread thre = new Thread(new ThreadStart(recvPic.thread));
            thre.IsBackground = true;
            thre.Start();
        }

        //清空主机下载的临时文件夹
        private void emptyDownloadTempFolder(string tempFolder)
        {
            try
            {
                // The recursive delete removes the folder and everything in it; any exception,
                // including a folder that does not exist, is swallowed.
                Directory.Delete(tempFolder, true);
            }
            catch (Exception ex)
            {
            }
        }

        /// 窗体右上角的关闭按钮状态
        /// <summary>
        /// 使窗体右上角的关闭按钮contorl状态
        /// </summary>
        /// <param name="enableTF">是否可用</param>
        protected void CloseButtonEnable(bool enableTF)
        {
            //使右上角关闭按钮失效
            IntPtr windowHandle = this.Handle;
            // When bRevert is true, GetSystemMenu resets the window menu to its default and returns
            // NULL, so the RemoveMenu calls below do nothing and the close button is back. The menu
            // is reset before disabling too, so each call with false takes the last two items off
            // the default menu and not off a copy stripped by an earlier call.
            GetSystemMenu(windowHandle, true);
            IntPtr closeMenu = GetSystemMenu(windowHandle, enableTF);
            int closeMenuItemCount = GetMenuItemCount(closeMenu);
            // 1024 is MF_BYPOSITION, so the items are removed by index. The last item is removed
            // first so that index count-2 still points at the item that was second to last.
            RemoveMenu(closeMenu, closeMenuItemCount - 1, 1024);
            RemoveMenu(closeMenu, closeMenuItemCount - 2, 1024);
        }

        /// <summary>
        /// Returns true only when the reply status is Success; a timeout, an unreachable host or an
        /// exception during Send all give false. The call blocks the UI thread until the reply or
        /// the timeout.
        /// </summary>
        private bool PingIPGetReturnValue(string ipaddress)
        {
            bool pingReturnBool = false;
            try
            {
                //创建Ping对象，用完释放
                using (Ping ping = new Ping())
                {
                    //调用Send方法来发送ICMP回送消息
                    PingReply pr = ping.Send(ipaddress);

                    if (pr.Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        pingReturnBool = true;
                    }
                    else
                    {
                        pingReturnBool = false;
                    }
                }


            }
            catch (Exception ee)
            {
                pingReturnBool = false;
            }

            return pingReturnBool;
        }

        private bool IsIPv4(string input)
        {
            if (input == null || input == "")
                return false;
            Regex reg = new Regex(@"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$");
            if (reg.IsMatch(input))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps each decimal digit to its Chinese numeral in turn, so "105" becomes "一零五"; here it
        /// is only called with the text of a non-negative counter.
        /// </summary>
        private string getChineseFromNumber(string nvalue)
        {
            string fanhuiString = "";
            for (int jj = 0; jj < nvalue.Length; jj++)
            {
                string subString = nvalue.Substring(jj, 1);
                fanhuiString = fanhuiString + getStringWithNumber(int.Parse(subString));
            }
            return fanhuiString;
        }

        /// <summary>
        /// Accepts only an optional sign, surrounding spaces and a decimal point, read with the
        /// invariant culture, and returns the number in invariant form: " -3.50 " gives "-3.50".
        /// Anything else throws, which isTitleLine relies on.
        /// </summary>
        private static string toSqlNumber(string value)
        {
            decimal number = decimal.Parse(value,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Whether a title line has the six fields that the import reads, with plain numbers where
        /// toSqlNumber reads them (fields 1, 2, 4 and 5).
        /// </summary>
        private static bool isTitleLine(string[] ar)
        {
            // An array with fewer than six fields throws on the index, and that is caught here as
            // well, so the line counts as no title line.
            try
            {
                toSqlNumber(ar[1]); toSqlNumber(ar[2]); toSqlNumber(ar[4]); toSqlNumber(ar[5]);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any value outside 0 to 9 returns an empty string.
        /// </summary>
        private string getStringWithNumber(int num)
        {
            string fanhuiString = "";
            switch (num)
            {
                case 0: fanhuiString = "零"; break;
                case 1: fanhuiString = "一"; break;
                case 2: fanhuiString = "二"; break;
                case 3: fanhuiString = "三"; break;
                case 4: fanhuiString = "四"; break;
                case 5: fanhuiString = "五"; break;
                case 6: fanhuiString = "六"; break;
                case 7: fanhuiString = "七"; break;
                case 8: fanhuiString = "八"; break;
                case 9: fanhuiString = "九"; break;
               
                default:
                    break;
            }
            return fanhuiString;
        }

        private void button63_Click(object sender, EventArgs e)
        {
            // The import deletes the zone's existing rows, so the user confirms first; Cancel
            // leaves everything as it was.
            if (MessageBox.Show("开始下载会清空房间之前的语音数据?", "注意提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (!IsIPv4(textBox2.Text))
                {
                    MessageBox.Show(textBox2.Text + "IP地址无效", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Checking reachability first stops the form from waiting on a host that does not
                // answer.
                if (!PingIPGetReturnValue(textBox2.Text))
                {
                    MessageBox.Show(textBox2.Text + "连接失败");
                    return;
                }
                // Clears the counter and both text stores so a second download starts numbering
                // and logging from the beginning.
                movieNumber = 0;
                textBox1.Text = "";
                textboxTextString = "";
               

                // Timer ticks are handled on the UI thread, so the first tick cannot run before
                // this handler, including the blocking sends, returns; clearing the flag after
                // Start is therefore still seen by that tick.
                timer1.Start();
                clsGloba.isConnectMediaServer = false;

                //发送请求下载多媒体列表
                string mediaServerIP = textBox2.Text;
                int requestPort = 400;

                // Each request uses its own TCP connection, movie list first and then music list.
                SendStrMsg(mediaServerIP, requestPort, "MovieRequest");
                SendStrMsg(mediaServerIP, requestPort, "MusicRequest");
                // The address is saved only after it has passed the format and ping checks.
                setMediaIPAddress(textBox2.Text);
            }
        }
        private static void SendStrMsg(string mediaServerIP, int sendRequestPort, string requestType)
        {
            
            // The request is the type name ended by a semicolon, for example "MovieRequest;", sent
            // as UTF-8 bytes.
            string requestString = requestType + ";";

            IPEndPoint targetIP = new IPEndPoint(IPAddress.Parse(mediaServerIP), sendRequestPort);

            Socket dataSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                dataSocket.Connect(targetIP);

                byte[] requestBuf = Encoding.UTF8.GetBytes(requestString);
                dataSocket.Send(requestBuf, requestBuf.Length, SocketFlags.None);
            }
            catch (Exception ex)
            {
                // Connect or send failures are only written to the console, so the button handler
                // goes on; whether the server answered is decided later by timer1 through the
                // shared flags.
                Console.Write(ex.Message);
            }
            finally
            {
                // The socket is closed in every case, right after the single send.
                dataSocket.Close();
            }
        }

        /// <summary>
        /// 关闭窗体事件，结束线程，清空临时文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownLoadMediaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (recvPic != null)
            {
                recvPic.closeDisPose();
            } 
           // File.Delete does not throw when the file is missing, so closing before any download
           // works.
           File.Delete(AutoUpdateProject.movieDefaultFilePath);
           File.Delete(AutoUpdateProject.musicDefaultFilePath);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (clsGloba.isDoneMediaList) //如果文件传送完成
                {
                    // The flag is cleared at once so the import runs once per finished download.
                    clsGloba.isDoneMediaList = false;

                    //开始删除数据库该房间中之前所有影片信息
                    string sqlQuery0 = string.Format("delete * from yuyinDevice where sZoneID=" + curRoomZoneID);
                    clsDataConnect.ExceSql(sqlQuery0);

                    string sqlQuery1 = string.Format("delete * from yuyinName where sZoneID=" + curRoomZoneID);
                    clsDataConnect.ExceSql(sqlQuery1);



                    // timer1 is stopped before the import because Application.DoEvents below
                    // processes messages, and a running timer1 could otherwise tick again during
                    // the loop.
                    timer1.Stop();
                    timer2.Start();

                    

                    if (File.Exists(AutoUpdateProject.movieDefaultFilePath))
                    {
                        using (StreamReader sr = new StreamReader(AutoUpdateProject.movieDefaultFilePath, Encoding.Default))
                        {
                            string line = null;
                            while ((line = sr.ReadLine()) != null)
                            {
                                // Lines are split on '*': "#list" opens a category whose name is
                                // field 1, and "#endlist" closes it with a blank line in the log.
                                string[] ar = line.Split('*');
                                if (ar[0] == "#list")
                                {
                                    textboxTextString = textboxTextString+ "影片类型:【" + ar[1] + "】\r\n\r\n";
                                    textBox1.Text = textBox1.Text + "影片类型:【" + ar[1] + "】\r\n\r\n";
                                    Application.DoEvents();
                                }
                                if (ar[0] == "#MovieFileMessage" && isTitleLine(ar)) //影片名称消息，字段不符的行跳过
                                {
                                    Application.DoEvents();
                                    movieNumber = movieNumber + 1;
                                    textboxTextString = textboxTextString+ "影片名称:《" + ar[3] + "》\r\n";
                                    textBox1.Text = textBox1.Text + "影片名称:《" + ar[3] + "》\r\n";
                                    string safeName = ar[3].Replace("'", "''");
                                    // The name row gets the title, a comma and the counter in
                                    // Chinese numerals: the third title "Star" is stored as
                                    // "Star,三".
                                    string sqlQueryName = string.Format("insert into yuyinName(yuyinName,sZoneID) values('{0}',{1})",
                                        safeName + "," + getChineseFromNumber(movieNumber.ToString()), curRoomZoneID);
                                    // The identity of the new name row becomes the device row's
                                    // yuyinid, which links the two rows; dtype is always 4.
                                    int yuyinNameID = clsDataConnect.getIdentity(sqlQueryName, "yuyinName");
                                    string sqlQuery2 = "insert into yuyinDevice(SubNet,Devid,dtype,object1,object2,yuyinid,remark,sZoneID) values({0},{1},{2},{3},{4},{5},'{6}',{7})";
                                    // The fields are split on '*'. Field 1 and field 2 are the
                                    // object values, fields 4 and 5 are SubNet and Devid, and
                                    // field 3 is the title. A line with fewer than six fields or
                                    // with a number field that is no number fails isTitleLine and
                                    // is skipped, so it cannot end the import half way.
                                    object[] obj = { toSqlNumber(ar[4]),toSqlNumber(ar[5]),4,toSqlNumber(ar[1]),toSqlNumber(ar[2]),yuyinNameID,safeName,curRoomZoneID};
                                    // For the line "#MovieFileMessage*1*20*Star*5*7" this produces
                                    // values(5,7,4,1,20,id,'Star',zone).
                                    string sqlQuery = string.Format(sqlQuery2, obj);
                                    clsDataConnect.ExceSql(sqlQuery);
                                }
                                if (ar[0] == "#endlist")
                                {
                                    textboxTextString = textboxTextString + "\r\n";
                                    textBox1.Text = textBox1.Text + "\r\n";
                                }
                            }
                        }
                        textboxTextString = textboxTextString + "\r\n电影文件处理完成\r\n================\r\n";
                        textBox1.Text = textBox1.Text + "\r\n电影文件处理完成\r\n================\r\n";
                     
                        // The close button comes back as soon as the movie file is done, before
                        // the music file is read.
                        CloseButtonEnable(true);
                    }

                    if (File.Exists(AutoUpdateProject.musicDefaultFilePath))
                    {
                        using (StreamReader sr = new StreamReader(AutoUpdateProject.musicDefaultFilePath, Encoding.Default))
                        {
                            string line = null;
                            while ((line = sr.ReadLine()) != null)
                            {
                                string[] ar = line.Split('*');
                                if (ar[0] == "#list")
                                {
                                    textboxTextString = textboxTextString+ "音乐类型:【" + ar[1] + "】\r\n\r\n";
                                    textBox1.Text = textBox1.Text + "音乐类型:【" + ar[1] + "】\r\n\r\n";
                                    Application.DoEvents();
                                }
                                if (ar[0] == "#MusicFileMessage" && isTitleLine(ar)) //音乐消息，字段不符的行跳过
                                {
                                    Application.DoEvents();
                                    // The counter is not reset between the files: after ten movies
                                    // the first music title ends in ",一一".
                                    movieNumber = movieNumber + 1;
                                    textboxTextString = textboxTextString + "音乐名称:《" + ar[3] + "》\r\n";
                                    textBox1.Text = textBox1.Text + "音乐名称:《" + ar[3] + "》\r\n";
                                    string safeName = ar[3].Replace("'", "''");
                                    string sqlQueryName = string.Format("insert into yuyinName(yuyinName,sZoneID) values('{0}',{1})",
                                        safeName + "," + getChineseFromNumber(movieNumber.ToString()), curRoomZoneID);
                                    int yuyinNameID = clsDataConnect.getIdentity(sqlQueryName, "yuyinName");
                                    string sqlQuery2 = "insert into yuyinDevice(SubNet,Devid,dtype,object1,object2,yuyinid,remark,sZoneID) values({0},{1},{2},{3},{4},{5},'{6}',{7})";
                                    object[] obj = { toSqlNumber(ar[4]), toSqlNumber(ar[5]), 4, toSqlNumber(ar[1]), toSqlNumber(ar[2]), yuyinNameID, safeName, curRoomZoneID };
                                    string sqlQuery = string.Format(sqlQuery2, obj);
                                    clsDataConnect.ExceSql(sqlQuery);
                                }
                                if (ar[0] == "#endlist")
                                {
                                    textboxTextString = textboxTextString + "\r\n";
                                    textBox1.Text = textBox1.Text + "\r\n";
                                }
                            }
                        }
                        // This marker is what timer2 waits for before it stops scrolling.
                        textboxTextString = textboxTextString + "\r\n更新完成";
                        textBox1.Text = textBox1.Text + "\r\n更新完成";
            
                        CloseButtonEnable(true);
                    }
                }
                else
                {
                    // The button handler cleared this flag, so by the first tick it must have been
                    // set true again, otherwise the wait ends with an error message.
                    if (!clsGloba.isConnectMediaServer)
                    {
                        timer1.Stop();
                        MessageBox.Show("连接MediaServer服务器失败，有可能服务器未启动或网络异常");
                        CloseButtonEnable(true);
                        return;
                    }
                    // While the lists are still arriving, the close button is disabled again on
                    // each tick so the window cannot be closed mid-download.
                    CloseButtonEnable(false);
                }
            }
            catch
            {
              
                // Any exception during the deletes or the import ends here with the close button
                // back on; timer1 is not restarted.
                CloseButtonEnable(true);
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            textBox1.SelectedText = null;

            //确保显示最后一行记录
            textBox1.SelectionLength = 0;
            // Putting the caret at the end of the text and scrolling to it keeps the newest log
            // line in view once a second.
            textBox1.SelectionStart = textboxTextString.Length;
            textBox1.ScrollToCaret();

            // timer2 stops once the text ends in the completion marker, which is appended only when
            // the music file exists; without that file the marker never comes, so it stops at once.
            if (textboxTextString.EndsWith("更新完成") || !File.Exists(AutoUpdateProject.musicDefaultFilePath))
            {
                timer2.Stop();
            }
        }
    }
}
