/*
 * Checks a server-hosted XML manifest for a newer release and for local files whose MD5 differs
 * from the listed one, and supplies the helpers the update form relies on: MD5 hashing, writing a
 * batch script and running it. downLoadXMLandSave fetches the manifest asynchronously. Its
 * completion handler resets the file count, reads the version and update notes through
 * getSoftwareVersionFromXML, counts mismatched files with judgeMD5notSame, then asks the user
 * whether to update. All state lives in public static fields, so softWareNewVersion, the update
 * notes and batCmdList are shared process-wide and overwritten by each check.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace EditLorlarix
{
    class AutoUpdateProject
    {
        public static string xmlDownLoadURL = "http://203.0.113.24:800/UploadFiles/welneZaConfig.xml";
        public static string xmlSaveFolderPath = Application.StartupPath + "\\DataBase\\temp";
        /// <summary>
        /// Equals xmlSaveFolderPath plus the file name downLoadXMLandSave always writes; the
        /// completion handler reads this fixed path whatever folder was passed to the download.
        /// </summary>
        public static string xmlSaveFilePath = Application.StartupPath + "\\DataBase\\temp\\welneZaConfig.xml";
        public static string movieDefaultSaveFolderPath = Application.StartupPath + "\\Log";
        public static string movieDefaultFilePath = Application.StartupPath + "\\Log\\MovieMessage.txt";
        public static string musicDefaultFilePath = Application.StartupPath + "\\Log\\MusicMessage.txt";

        public static bool isDoneLoadXMLconfig = false;//当前加载是否完毕
        public static bool isOpenAutoUpdateForm = false;//打开自动更新窗体

        public static string softWareNewVersion = "";//版本号
        public static string showUpdateMessageCN = "";//显示更新信息
        public static string showUpdateMessageEN = "";//显示更新信息
        /// <summary>
        /// Counts FileInfo entries; getSoftwareVersionFromXML only increments it, and the
        /// completion handler resets it first.
        /// </summary>
        public static int allFilesDownLoadCount = 0;

        //批处理命令集合
        public static ArrayList batCmdList = new ArrayList();

        #region 下载文件相关配置
        /// <summary>
        /// Returns at once; the result is handled in webClient_DownloadFileCompleted. Pass
        /// xmlSaveFolderPath as savePath, because the handler parses xmlSaveFilePath and the two
        /// paths match only then.
        /// </summary>
        public static void downLoadXMLandSave(string xmlServerURL, string savePath)
        {
            //创建目录
            if (!System.IO.Directory.Exists(savePath))
            {
                System.IO.Directory.CreateDirectory(savePath);
            }
            string savefilepath = Path.Combine(savePath, "welneZaConfig.xml");
            WebClient client = new WebClient();
            client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            client.DownloadFileAsync(new Uri(xmlServerURL), savefilepath);
        }

        private static void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            isDoneLoadXMLconfig = true;
            // Reset before parsing, because getSoftwareVersionFromXML adds to the count and a
            // second check would otherwise add to the first total.
            allFilesDownLoadCount = 0;
            softWareNewVersion = getSoftwareVersionFromXML(xmlSaveFilePath);//获得新版配置文件新版本号
            if (softWareNewVersion == "Exception")
            {
                isOpenAutoUpdateForm = false;
                string _warnString = string.Empty;
                if (clsGloba.enghlish_china == "1")
                {
                    _warnString = "服务器更新配置文件异常，请重试！";
                }
                else
                {
                    _warnString = "Exception:The server configuration file error, please try again!";
                }
                MessageBox.Show(_warnString);
            }
            else
            {
                //加载xml数据并解析文档
                int md5notSameQuantity = judgeMD5notSame(xmlSaveFilePath);//MD5值不同的数量
                // Either condition leads to the prompt: server version 2.1 against local 2.0
                // offers the upgrade, while equal versions with, say, 3 mismatched files switch
                // the caption to the missing-files question. Only a Yes answer sets
                // isOpenAutoUpdateForm, and No is the default button.
                if (softWareNewVersion != ControlAccessData.softVersionNumber || md5notSameQuantity > 0)//版本不同或文件不全则提示升级，版本相同但是文件丢失一样弹窗提醒。
                {   //软件继续升级
                    string _showString = string.Empty;
                    string _showString2 = string.Empty;
                    if (clsGloba.enghlish_china == "1")
                    {
                        _showString = showUpdateMessageCN;
                        _showString2 = "你可以升级到：welneZa Editor " + softWareNewVersion + " ，是否需要更新？";
                        if (softWareNewVersion == ControlAccessData.softVersionNumber)
                        {
                            _showString2 = "检测到你的文件有丢失，是否需要同步服务器的文件？";
                        }
                    }
                    else
                    {
                        _showString = showUpdateMessageEN;
                        _showString2 = "Find A New Version : welneZa Editor " + softWareNewVersion + " ,sure you want to upgrade?";
                        if (softWareNewVersion == ControlAccessData.softVersionNumber)
                        {
                            _showString2 = "Detect some files lost, whether to need synchronization server file?";
                        }
                    }
                    //提示更新内容
                    if (MessageBox.Show(_showString, _showString2, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        //打开更新页面
                        isOpenAutoUpdateForm = true;
                    }
                }
                else//客户端为最新版本
                {
                    string _showString = string.Empty;
                    if (clsGloba.enghlish_china == "1")
                    {
                        _showString = "客户端已经是最新版本！";
                    }
                    else
                    {
                        _showString = "The client is the latest version!";
                    }
                    MessageBox.Show(_showString);
                }
            }
        }
        #endregion        
        //-----------------------------更新------------------------------------

        #region 判断MD5值方式
        private static int judgeMD5notSame(string xmlSaveFilePath)//判断MD5值方式文件是否相同
        {
            //加载xml数据并解析文档
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Normalize();
            // With no resolver, external resources the manifest refers to are not fetched while
            // loading.
            xmldoc.XmlResolver = null;
            xmldoc.Load(xmlSaveFilePath);
            // SelectSingleNode returns null when the root is not named welneZaEditor, and then
            // this line throws; this method is called only after getSoftwareVersionFromXML has
            // parsed the same file without error.
            XmlNodeList xnl = xmldoc.SelectSingleNode("welneZaEditor").ChildNodes;
            int notsameNumber = 0;
            foreach (XmlNode xn in xnl)
            {
                XmlElement xe = (XmlElement)xn;
                if (xe.Name == "FileInfo")
                {
                    // FolderPath is appended straight to the startup path, so it must begin with a
                    // backslash: "\DataBase" with startup folder C:\App gives C:\App\DataBase.
                    string folderPath = xe.Attributes.GetNamedItem("FolderPath").Value;
                    string localMD5 = string.Empty;
                    string serverMD5 = string.Empty;
                    string path_Localfullname = string.Empty;
                    XmlNodeList xnl2 = xe.ChildNodes;
                    foreach (XmlNode xn2 in xnl2)
                    {
                        XmlElement xe2 = (XmlElement)xn2;
                        if (xe2.Name == "FileName")
                        {
                            path_Localfullname = Path.Combine(Application.StartupPath + folderPath, xe2.InnerText);
                            if (path_Localfullname.Contains(".rar"))
                            {
                                // Entries named .rar are compared against the local .ini of the
                                // same name, so a.rar is checked as a.ini. Replace works on the
                                // whole path, so a folder name containing .rar is rewritten too.
                                path_Localfullname = path_Localfullname.Replace(".rar", ".ini");
                            }
                            if (xe2.InnerText == "welneZa Editor.exe")
                            {
                                // The main executable is listed under a fixed name but hashed
                                // under the name this process actually runs as, so a renamed exe
                                // is still compared.
                                path_Localfullname = Path.Combine(Application.StartupPath + folderPath, Path.GetFileName(Application.ExecutablePath));
                                localMD5 = getMD5_HashValue(path_Localfullname);
                            }
                            else
                            {
                                localMD5 = getMD5_HashValue(path_Localfullname);
                            }
                        }
                        if (xe2.Name == "MD5")
                        {
                            serverMD5 = xe2.InnerText;
                        }
                    }
                    // A missing or unreadable local file hashes to "NULL" and counts as differing
                    // unless the manifest's MD5 text is also "NULL". The comparison is
                    // case-sensitive, so the manifest must hold lowercase hex.
                    if (localMD5 != serverMD5) notsameNumber++;
                }
            }
            return notsameNumber;
        }
        #endregion

        #region

        /// <summary>
        /// Returns the Version attribute of the last VersionMessage element, or an empty string
        /// when there is none. As side effects it counts FileInfo entries and stores the CN and EN
        /// update notes found as children of any top-level element. Any failure, such as a missing
        /// file, a wrong root name or a non-element child, returns "Exception".
        /// </summary>
        public static string getSoftwareVersionFromXML(string xmlFilePath)//获得新版本软件信息
        {
            string result = string.Empty;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Normalize();
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlFilePath);
                XmlNodeList xnl = xmldoc.SelectSingleNode("welneZaEditor").ChildNodes;
                foreach (XmlNode xn in xnl)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.Name == "FileInfo") allFilesDownLoadCount++;
                    if (xe.Name == "VersionMessage")
                    {
                        result = xe.Attributes.GetNamedItem("Version").Value;
                    }
                    XmlNodeList xnl2 = xe.ChildNodes;
                    foreach (XmlNode xn2 in xnl2)
                    {
                        XmlElement xe2 = (XmlElement)xn2;
                        if (xe2.Name == "UpdateMessageCN")
                        {
                            showUpdateMessageCN = xe2.InnerText;
                        }
                        if (xe2.Name == "UpdateMessageEN")
                        {
                            showUpdateMessageEN = xe2.InnerText;
                        }
                    }
                }
            }
            catch
            {
                result = "Exception";
            }
            return result;
        }

        /// <summary>
        /// Hashes the file as a stream, so it is not loaded whole, and FileShare.Read lets other
        /// readers open it meanwhile. Bytes AB 01 … come out of BitConverter as "AB-01-…" and end
        /// as "ab01…", 32 characters in all.
        /// </summary>
        public static string getMD5_HashValue(string fileFullPath)//获取MD5验证值
        {
            try
            {
                using (FileStream file = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    byte[] hash = md5.ComputeHash(file);
                    string str = BitConverter.ToString(hash);//16进制转换
                    str = str.Replace("-", "");
                    return str.ToLower();
                }
            }
            catch
            {
                // Any failure, such as a missing file or one locked for writing, yields the marker
                // "NULL" instead of an exception.
                return "NULL";
            }
        }
        #endregion

        #region 静默方式运行bat文件
        /// <summary>
        /// Runs the script with its own folder as the working directory, so bare file names in its
        /// ren and del commands resolve there. It then blocks the calling thread until the script
        /// exits. When the update form calls it, the script's Taskkill ends this very process, so
        /// the wait normally ends with the process itself.
        /// </summary>
        public static void RunBat(string batFullPath)
        {
            Process processBat = new Process();
            FileInfo finfo = new FileInfo(batFullPath);
            processBat.StartInfo.WorkingDirectory = finfo.Directory.FullName; //设置工作目录
            processBat.StartInfo.FileName = batFullPath; //目标文件
            // Shell execution is off so that CreateNoWindow takes effect and the script runs
            // without a console window.
            processBat.StartInfo.UseShellExecute = false;    //是否使用操作系统shell启动,默认使用system32\cmd.exe
            processBat.StartInfo.CreateNoWindow = true;

            processBat.Start();
            processBat.WaitForExit();
        }
        #endregion

        #region 动态创建bat文件
        /// <summary>
        /// Writes each entry of batList as one line, in list order, replacing any earlier content,
        /// so the list order is the order in which the script runs. The folder is created if it is
        /// missing.
        /// </summary>
        public static void createBat(ArrayList batList, string batFolderPath, string batFileName)//更新完毕后创建一个脚本，复制下载临时文件夹中内容到原目录覆盖并重启
        {
            if (!Directory.Exists(batFolderPath))
            {
                Directory.CreateDirectory(batFolderPath);
            }
            string batFilePath = Path.Combine(batFolderPath, batFileName);
            if (!File.Exists(batFilePath))//不存在文件
            {
                var fs = File.Create(batFilePath);
                // The stream from File.Create is closed at once so that the writer below can open
                // the same file.
                fs.Close();
            }
            //写文件
            StreamWriter sw = new StreamWriter(batFilePath, false, Encoding.Default);
            for (int i = 0; i < batList.Count; i++)
            {
                sw.WriteLine(batList[i].ToString());
            }
            sw.Close();
        }
        #endregion
    }
}
