/*
 * Uploads files to an FTP server, downloads them and lists them, using FtpWebRequest. Each
 * instance keeps a server address, port and credentials. The private connect method builds the URI
 * from these and stores a new request in the static ftpWebRequest field, which each public method
 * then configures and sends. Because that field is static, all instances and the static ftpconnect
 * check share it. Each transfer returns a bool and passes back a message through an out parameter,
 * either the file name with its size in KB or "Error:" plus the exception text.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace EditLorlarix
{
    public class ftp
    {
        private IPAddress serverIP;
        private int port;
        private string userID;
        private string password;

        /// <summary>
        /// Static credentials used only by ftpconnect. Instance transfers use the userID and
        /// password given to the constructor.
        /// </summary>
        public static string UserName = "FTP_USERNAME";
        public static string PassWord = "FTP_PASSWORD";
        /// <summary>
        /// One list per instance, cleared and refilled by every GetFileList call, so a list
        /// returned earlier changes when the method is called again.
        /// </summary>
        private ArrayList ftpFileNameList = new ArrayList();

        public ftp(IPAddress serverIP, int port, string userID, string password)
        {
            this.serverIP = serverIP;
            this.port = port;
            this.userID = userID;
            this.password = password;
        }

        /// <summary>
        /// Shared by every instance. The last request created by connect or ftpconnect replaces the
        /// one before it.
        /// </summary>
        private static FtpWebRequest ftpWebRequest = null;

        #region "连接FTP"

        /// <summary>
        /// 连接FTP
        /// </summary>
        public static bool ftpconnect()
        {
            // Uses the static credentials and a server read through
            // ControlTableObject.getAppConfig, with a built-in fallback address. It does not use
            // any instance's address or port.
            string UploadFTPUsername = UserName;
            string UploadFTPPassword = PassWord;
            try
            {
                // Reachability is judged only by whether a directory listing on the UploadFTPServer
                // setting's address succeeds; any exception yields false.
                ftpWebRequest = (FtpWebRequest)WebRequest.Create(new System.Uri(ControlTableObject.getAppConfig("UploadFTPServer", @"ftp://203.0.113.24:21"))); //服务器路径
                ftpWebRequest.Method = WebRequestMethods.Ftp.ListDirectory;    //方法
                ftpWebRequest.UseBinary = true;
                ftpWebRequest.Credentials = new NetworkCredential(UploadFTPUsername, UploadFTPPassword);
                FtpWebResponse response = (FtpWebResponse)ftpWebRequest.GetResponse();
                response.Close();
                return true;
            }
            catch 
            {
                return false;
            }
        }

        #endregion

        #region "连接FTP方法"

        /// <summary>
        /// 连接FTP方法
        /// </summary>
        private void connect(string path)
        {
            ftpWebRequest = (FtpWebRequest)WebRequest.Create(new System.Uri("ftp://" + serverIP + ":" + port + path));
            ftpWebRequest.UseBinary = true;
            ftpWebRequest.Credentials = new NetworkCredential(userID, password);
        }

        #endregion

        #region "上传函数"

        /// <summary>
        /// 上传函数
        /// </summary>
        public bool Upload(string sourceFilePath, string path, out string errorInfo)
        {
            // Backslashes become slashes, so "\data\in" becomes "/data/in". The local file name is
            // then appended, giving "/data/in/report.csv".
            path = path.Replace("\\", "/");
            FileInfo fileInf = new FileInfo(sourceFilePath);
            connect(path + "/" + fileInf.Name);
            ftpWebRequest.KeepAlive = false;
            ftpWebRequest.Method = WebRequestMethods.Ftp.UploadFile;
            FileStream fileStream=null;
            Stream stream=null;
            try
            {
                // Sets the upload size from the local file length before the request stream is
                // opened; a missing local file lands in the catch and reports false.
                ftpWebRequest.ContentLength = fileInf.Length;
                fileStream = fileInf.OpenRead();
                stream = ftpWebRequest.GetRequestStream();
                byte[] buff = new byte[2048];
                int readc = fileStream.Read(buff, 0, buff.Length);
                while (readc != 0)
                {
                    stream.Write(buff, 0, readc);
                    readc = fileStream.Read(buff, 0, buff.Length);
                }
                // Closing the request stream completes the upload on the server side; a rejection
                // by the server throws here and reports false.
                stream.Close();
                // Integer division plus one always rounds up and never shows 0. A 2048-byte file
                // shows as 3KB, and an empty file as 1KB.
                long sizeKB = fileInf.Length / 1024 + 1;
                errorInfo = fileInf.Name+" (" + sizeKB + "KB)";
                return true;
            }
            catch (Exception ex)
            {
                errorInfo = string.Format("Error:{0}", ex.Message);
                return false;
            }
            finally
            {
                // The request stream is closed before the file stream (a second close after the
                // one above does nothing).
                if (null != stream)
                {
                    stream.Close();
                }
                if (null != fileStream)
                {
                    fileStream.Close();
                }
            }
        }

        #endregion

        #region "下载函数"

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="folderPath">网络文件夹路径</param>
        /// <param name="fileName">文件名</param>
        /// <param name="errorinfo"></param>
        /// <returns></returns>
        public bool Download(string folderPath, string fileName, out string errorinfo)
        {
            // The local target is the DownLoadHelp.folderPath_DownZone folder plus the same file
            // name. An existing file there is overwritten.
            string destPath = System.IO.Path.Combine(DownLoadHelp.folderPath_DownZone, fileName);
            folderPath = folderPath.Replace("\\", "/");
            connect(folderPath + "/" + fileName);
            ftpWebRequest.KeepAlive = false;
            ftpWebRequest.Method = WebRequestMethods.Ftp.DownloadFile;
            FtpWebResponse response = null;
            Stream ftpStream = null;
            FileStream outputStream = null;
            try
            {
                response = (FtpWebResponse)ftpWebRequest.GetResponse();
                ftpStream = response.GetResponseStream();
                //取出文件大小
                long cl = response.ContentLength;
                //缓冲大小设置为2kb
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];
                readCount = ftpStream.Read(buffer, 0, bufferSize);
                // The local file is created only after the response and the first read succeed. If
                // connecting fails, no empty file is left behind. If a later read fails, the
                // partly written file remains.
                outputStream = new FileStream(destPath, FileMode.Create);
                while (readCount > 0)
                {
                    outputStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }
                // The size comes from the server's reported ContentLength, not from the bytes
                // written. For example, 5000 bytes gives 5000/1024 = 4, plus 1, so 5KB.
                long sizeKB = cl / 1024 + 1;
                errorinfo = fileName + " (" +sizeKB+ "KB)";
                return true;
            }
            catch (Exception ex)
            {
                errorinfo = string.Format("Error:{0}", ex.Message);
                return false;
            }
            finally
            {
                #region "关闭并释放内存函数"

                // 关闭并释放内存函数
                if (ftpStream != null)
                    ftpStream.Close();
                if (outputStream != null)
                    outputStream.Close();
                // The streams are closed before the response that owns the FTP data connection.
                if (response != null)
                    response.Close();

                #endregion
            }
        }

        #endregion

        #region "获取文件列表函数"

        /// <summary>
        /// 获取文件列表函数
        /// </summary>
        /// <returns></returns>
        public ArrayList GetFileList(string ftpPath,out string errorinfo)
        {
            // Clearing first keeps names from an earlier call out of this result.
            ftpFileNameList.Clear();
            ftpPath = ftpPath.Replace("\\", "/");
            connect(ftpPath);
            ftpWebRequest.KeepAlive = false;
            ftpWebRequest.Method = WebRequestMethods.Ftp.ListDirectory;
            StringBuilder result = new StringBuilder();
            try
            {
                WebResponse response = ftpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                string line = reader.ReadLine();
                while (line != null)
                {
                    result.Append(line);
                    result.Append("\n");
                    line = reader.ReadLine();
                }
                // Drops the trailing newline; an empty listing has none and gives an empty list.
                if (result.Length > 0) result.Remove(result.ToString().LastIndexOf('\n'), 1);
                reader.Close();
                response.Close();
                // Splitting with RemoveEmptyEntries also drops any blank lines the server sent, so
                // the list holds only non-empty names.
                string[] strfileArray = result.ToString().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < strfileArray.Length; i++)
                {
                    ftpFileNameList.Add(strfileArray[i]);
                }
                errorinfo = "Finish UP";
                // Returns the shared field itself, not a copy.
                return ftpFileNameList;
            }
            catch (Exception ex)
            {
                errorinfo = string.Format("Error:{0}", ex.Message);
                ftpFileNameList.Clear();          //为当文件列表没能取到时，列表清空。避免在网路断开后，文件传输后，再用此连接时的文件不一致的情况。
                return ftpFileNameList;
            }
        }
        #endregion
    }
}
