using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace EditLorlarix
{
    public class AutoUpdateForm : System.Windows.Forms.Form
    {
        XmlDocument xmldoc;
        [DllImport("user32.dll")]//引用API函数
        internal static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);
        [DllImport("user32.dll")]
        internal static extern int GetMenuItemCount(IntPtr hMenu);
        [DllImport("user32.dll")]
        internal static extern int RemoveMenu(IntPtr hMenu, int uPosition, int uFlags);

        private string hintString1 = "";
        private string hintString2 = "";
        private string hintString3 = "";
        private string hintString4 = "";
        private string hintString5 = "";
        private string hintString6 = "";
        private string hintString7 = "";

        private ArrayList serverFilePathList = new ArrayList();
        private ArrayList localFilePathList = new ArrayList();
        private ArrayList localTempFilePathList = new ArrayList();

        private int handleFileNumber = 0;
        private bool isFileExist = false;

        DateTime startTime = new DateTime();       

        private System.ComponentModel.IContainer components = null;

        public AutoUpdateForm()
        {
            InitializeComponent();
        }

        private void AutoUpdateForm_Load(object sender, System.EventArgs e)
        {
            if (clsGloba.enghlish_china == "1")
            {
                this.Text = "更新程序中：下载完更新文件后请按确定，然后等待软件自动重启！";
                hintString1 = "文件更新完毕，按确定重启程序！";
                hintString2 = "在线更新提示：";

                label1.Text = "正在为你升级到最新版本： welneZa Editor " + AutoUpdateProject.softWareNewVersion;
                label2.Text = "详细更新信息：";
                label3.Text = "正在下载文件：";
                hintString3 = "更新原文件： ";
                hintString4 = "下载增加新文件： ";
                hintString5 = "自动更新完毕！";
                label6.Text = "下载速度";
                hintString6 = "秒";
                hintString7 = "下载文件失败，已停止更新：";

            }
            else
            {
                this.Text = "Upgrade: Download the update file after you click OK, and then wait for software to automatically restart!";
                hintString1 = "Upgrade is completed, press OK to restart the program!";
                hintString2 = "Upgrade Information :";

                label1.Text = "Now upgrade to the latest version： welneZa Editor " + AutoUpdateProject.softWareNewVersion;
                label2.Text = "Upgrade detailed messages :";
                label3.Text = "Downloading file :";
                hintString3 = "Update the original file: ";
                hintString4 = "Download a new file: ";
                hintString5 = "Done,upgrade successfully!";
                label6.Text = "Download speed :";
                hintString6 = "S";
                hintString7 = "Download failed, the upgrade is stopped: ";
            }
            //禁用关闭窗体X按钮
            CloseButtonEnable(false);
            startDownLoadFile(AutoUpdateProject.xmlSaveFilePath);
        }

        private void emptyDownloadTempFolder(String tempFolder)//清空临时目录
        {
            try
            {
                System.IO.Directory.Delete(tempFolder, true);
            }
            catch
            { }//防止文件暂时无法删除
        }

        private void startDownLoadFile(String xmlSaveFilePath)
        {
            if (xmldoc == null) xmldoc = new XmlDocument();
            string updateTempFolder = Application.StartupPath + "\\updatetemp";
            emptyDownloadTempFolder(updateTempFolder);
            if (!System.IO.Directory.Exists(updateTempFolder))
            {
                System.IO.Directory.CreateDirectory(updateTempFolder);
            }
            xmldoc.Normalize();
            xmldoc.XmlResolver = null;
            xmldoc.Load(xmlSaveFilePath);
            XmlNodeList xnl = xmldoc.SelectSingleNode("welneZaEditor").ChildNodes;
            if(serverFilePathList == null) serverFilePathList = new ArrayList();
            if(localFilePathList == null) localFilePathList = new ArrayList();
            if(localTempFilePathList == null) localTempFilePathList = new ArrayList();
            serverFilePathList.Clear();
            localFilePathList.Clear();
            localTempFilePathList.Clear();
            foreach (XmlNode xn in xnl)//添加文件列表
            {
                XmlElement xe = (XmlElement)xn;
                if (xe.Name == "FileInfo")
                {
                    string FolderPath = xe.Attributes.GetNamedItem("FolderPath").Value;
                    string fileServerPath = string.Empty;
                    string localMD5 = string.Empty;
                    string serverMD5 = string.Empty;
                    string fileLocalPath = string.Empty;
                    string tempFileLocalPath = string.Empty;
                    string fileName = string.Empty;
                    XmlNodeList xnl2 = xe.ChildNodes;
                    foreach (XmlNode xn2 in xnl2)//文件属性
                    {
                        XmlElement xe2 = (XmlElement)xn2;
                        if (xe2.Name == "FileName")
                        {
                            fileLocalPath = Path.Combine(Application.StartupPath + FolderPath, xe2.InnerText);
                            tempFileLocalPath = Path.Combine(updateTempFolder + FolderPath, xe2.InnerText);
                            if (fileLocalPath.Contains(".rar"))
                            {
                                fileLocalPath = fileLocalPath.Replace(".rar", ".ini");
                            }
                            if (tempFileLocalPath.Contains(".rar"))
                            {
                                tempFileLocalPath = tempFileLocalPath.Replace(".rar", ".ini");
                            }
                            if (!System.IO.Directory.Exists(Path.GetDirectoryName(tempFileLocalPath))) System.IO.Directory.CreateDirectory(Path.GetDirectoryName(tempFileLocalPath));//建立临时目录
                            fileName = Path.GetFileName(fileLocalPath);
                            if (xe2.InnerText == "welneZa Editor.exe")
                            {
                                string exeLocalPath = Path.Combine(Application.StartupPath + FolderPath, Path.GetFileName(Application.ExecutablePath));
                                localMD5 = AutoUpdateProject.getMD5_HashValue(exeLocalPath);
                            }
                            else
                            {
                                localMD5 = AutoUpdateProject.getMD5_HashValue(fileLocalPath);
                            }
                        }
                        if (xe2.Name == "FileServerPath")
                        {
                            fileServerPath = xe2.InnerText;
                        }
                        if (xe2.Name == "MD5")
                        {
                            serverMD5 = xe2.InnerText;
                        }
                    }
                    if (localMD5 != serverMD5)
                    {
                        serverFilePathList.Add(fileServerPath);
                        localFilePathList.Add(fileLocalPath);
                        localTempFilePathList.Add(tempFileLocalPath);
                    }
                }
            }
            if (serverFilePathList.Count > 0 && serverFilePathList.Count == localFilePathList.Count)
            {
                progressBar1.Maximum = serverFilePathList.Count;
                progressBar1.Minimum = 0;
                progressBar1.Value = 0;
                handleFileNumber = 0;
                textBox1.Text = string.Empty;
                downLoadNow();//开始下载                
            }
            else
            {
                this.Close();
            }
        }

        private void downLoadNow()
        {
            string tempPath;
            string serverFilePath = serverFilePathList[handleFileNumber].ToString();
            string localPath = localFilePathList[handleFileNumber].ToString();
            string tempLocalPath = localTempFilePathList[handleFileNumber].ToString();
            tempPath = Path.GetFileName(serverFilePath);
            if (File.Exists(localPath))//存在即将更新文件
            {
                isFileExist = true;
            }
            else//不存在文件
            {
                isFileExist = false;
            }
            WebClient client = new WebClient();
            client.BaseAddress = localPath;
            client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            client.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            startTime = DateTime.Now;
            client.DownloadFileAsync(new Uri(serverFilePath), tempLocalPath);
        }

        private void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            WebClient client = (WebClient)sender;
            string localPath = client.BaseAddress;
            localPath = localPath.Replace("file:///", "");
            client.Dispose();
            if (e.Error != null)//下载失败：不计为已更新，不生成批处理
            {
                System.Windows.Forms.MessageBox.Show(hintString7 + Path.GetFileName(localPath) + "\r\n" + e.Error.Message, hintString2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();//关闭窗口
                return;
            }

            handleFileNumber++;
            progressBar1.Value = handleFileNumber;
            string str1 = "";
            if (isFileExist)
            {
                str1 = hintString3 + Path.GetFileName(localPath);
            }
            else
            {
                str1 = hintString4 + Path.GetFileName(localPath);
            }
            textBox1.Text = textBox1.Text + str1 + "\r\n";
            textBox1.SelectedText = null;
            textBox1.SelectionLength = 0;
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.ScrollToCaret();
            if (handleFileNumber < serverFilePathList.Count)
            {
                downLoadNow();
            }
            else
            {
                textBox1.Text = textBox1.Text + hintString5 + "\r\n";
                if (System.Windows.Forms.MessageBox.Show(hintString1, hintString2, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)//文件更新完毕
                {
                    Close();//关闭窗口
                    //获取temp文件夹的路径
                    string userUpdatetempFolderPathtemp = Application.StartupPath + "\\updatetemp";
                    //清理批处理命令集合
                    AutoUpdateProject.batCmdList.Clear();
                    //添加bat命令，关闭当前exe所有进程关闭
                    string exeName = "\"" + Path.GetFileName(Application.ExecutablePath) + "\"";//软件名称
                    AutoUpdateProject.batCmdList.Add("@echo off");
                    AutoUpdateProject.batCmdList.Add("Taskkill /f /im " + exeName);
                    AutoUpdateProject.batCmdList.Add("ping 127.1 -n 3 1>nul");//等待3秒加载删除原文件bat脚本
                    AutoUpdateProject.batCmdList.Add("ren " + exeName + " tempCache.temp");
                    //添加批处理命令：将temp文件夹内部的文件以及文件夹复制到当前exe根路径下
                    batUpdateTempPath(userUpdatetempFolderPathtemp, AutoUpdateProject.batCmdList);
                    //添加批处理命令，将新下载的exe改为当前exe名称，成功则删除原exe缓存临时文件
                    AutoUpdateProject.batCmdList.Add("ren \"welneZa Editor.exe\" " + exeName);
                    AutoUpdateProject.batCmdList.Add("if exist " + exeName + " (Del tempCache.temp) else ren tempCache.temp " + exeName);
                    //添加批处理命令，重新启动exe程序
                    AutoUpdateProject.batCmdList.Add("start \"\" " + exeName);
                    //添加批处理命令，删除自身bat脚本
                    AutoUpdateProject.batCmdList.Add("Del %0");
                    AutoUpdateProject.batCmdList.Add("Exit");
                    //创建bat文件到当前exe根路径下，并且运行.
                    string batFolderPath = Application.StartupPath;
                    string updateProjectName = "updateProject.bat";
                    string batFullPath = Path.Combine(batFolderPath, updateProjectName);
                    AutoUpdateProject.createBat(AutoUpdateProject.batCmdList, batFolderPath, updateProjectName);
                    AutoUpdateProject.RunBat(batFullPath);
                }
            }
        }

        private void batUpdateTempPath(string folderpath, ArrayList batcmdList)//批处理更新temp
        {
            string[] entries = System.IO.Directory.GetFileSystemEntries(folderpath);
            foreach (String entry in entries)
            {
                if (System.IO.Directory.Exists(entry))
                {
                    string path = "\"" + entry + "\"";
                    string folderName = System.IO.Path.GetDirectoryName(entry + "\\x.png");
                    string[] folderPart = folderName.Split('\\');
                    string lastFolderName = folderPart[folderPart.Length - 1];
                    lastFolderName = Application.StartupPath + "\\" + lastFolderName;
                    string lastpath = "\"" + lastFolderName + "\"";
                    //新建目录
                    batcmdList.Add("if not exist " + lastpath + " md " + lastpath);
                    //复制目录
                    batcmdList.Add("xcopy /e /h /r /q " + path + " " + lastpath + " /y ");
                }
                else
                {
                    string path = "\"" + entry + "\"";
                    string destRule = "\"" + Application.StartupPath + "\\" + Path.GetFileName(entry) + "\"";
                    batcmdList.Add("copy /y " + path + " " + destRule);
                }
            }
        }

        private void webClient_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            WebClient client = (WebClient)sender;
            string localPath = client.BaseAddress;
            localPath = localPath.Replace("file:///", "");
            //修改信息
            label4.Text = Path.GetFileName(localPath);
            progressBar2.Value = e.ProgressPercentage;
            TimeSpan ts = DateTime.Now - startTime;
            label5.Text = (e.BytesReceived / 1024 / ts.TotalSeconds).ToString("0.00") + "KB/" + hintString6;
        }

        protected void CloseButtonEnable(bool enableTF)
        {
            IntPtr sysmenu = GetSystemMenu(this.Handle, enableTF);
            int cnt = GetMenuItemCount(sysmenu);
            RemoveMenu(sysmenu, cnt - 1, 0x400);
            RemoveMenu(sysmenu, cnt - 2, 0x400);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoUpdateForm));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox1.Location = new System.Drawing.Point(0, 151);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(672, 176);
            this.textBox1.TabIndex = 3;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 37);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(649, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "正在为你升级到最新版本：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "详细更新信息：";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(12, 118);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(649, 23);
            this.progressBar2.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "正在下载文件：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(111, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "Name";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(518, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "速度";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(419, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "下载速度：";
            // 
            // AutoUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 327);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.textBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoUpdateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更新程序";
            this.Load += new System.EventHandler(this.AutoUpdateForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
