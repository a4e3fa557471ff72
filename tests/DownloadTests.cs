/*
 * Runs the program's download and upload paths against local servers started as python3 processes:
 * http.server for the tablet download and pyftpdlib for FTP download and upload. Start launches a
 * server, records the process and polls its port until a TCP connect succeeds. Dispose kills every
 * recorded server and removes the folders and downloaded database the jobs left beside the
 * program. Most facts drive Form1's downloadFromTablet, downloadByFtp or uploadByFtp, then check
 * the zones and devices shown and the rows in the project. The rest call DownLoadHelp, ftp and
 * IniFile directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// File, Download from tablet / Download by FTP / Upload by FTP, against the stand-ins: python3's
    /// http.server over tests/data and Debian's pyftpdlib.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// Every server this instance started, so that Dispose can stop them even when a fact
        /// fails.
        /// </summary>
        readonly List<Process> servers = new List<Process>();

        public void Dispose()
        {
            foreach (Process server in servers)
            {
                // Each kill is awaited so the port is free before a later fact starts a server on
                // the same port.
                server.Kill();
                server.WaitForExit();
            }
            // What the jobs made beside the program.
            foreach (string folder in new[] { "DownZone", "Zone", "HomeYingYuan_images", "Scene_images" })
                DownLoadHelp.folderDeleteDownZone(Application.StartupPath + "\\" + folder);
            // newDataBasePath is static and may hold a path from another fact or be empty, so the
            // file is passed to Forget only if it exists.
            if (File.Exists(DownLoadHelp.newDataBasePath))
                ImportTests.Forget(DownLoadHelp.newDataBasePath);
        }

        void Start(string python, string arguments, int port)
        {
            // The process is recorded before the wait, so Dispose kills it even if its port never
            // opens.
            servers.Add(Process.Start(new ProcessStartInfo(python, arguments) { UseShellExecute = false }));
            // Polls up to 100 times, 100 ms apart, for about ten seconds in all. A refused connect
            // throws SocketException and the loop tries again. If the port never opens, the method
            // returns silently and the fact fails later.
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                try { new TcpClient("127.0.0.1", port).Close(); return; } catch (SocketException) { }
        }

        /// <summary>The tablet's FTP server on port 2121: the sample and a RemoteSwitch.ini in /db.</summary>
        void StartTabletFtp()
        {
            // The server root holds db, the folder the FTP download lists, filled with every file
            // of the sample folder.
            string root = TestProject.NewFolder(), db = Path.Combine(root, "db");
            Directory.CreateDirectory(db);
            foreach (string file in Directory.GetFiles(ImportTests.SampleFolder))
                File.Copy(file, Path.Combine(db, Path.GetFileName(file)));
            // One remote switch with two rooms, which the FTP download fact expects as rows of
            // WechatMAC and WechatRoomMAC.
            File.WriteAllText(Path.Combine(db, "RemoteSwitch.ini"), "[MAC]\nCount=1\n[MAC1]\nRemark=Hall phone\nMAC=AA-BB-CC-DD-EE-FF\nPassword=123456\nRoomCount=2\nRoomName1=Hall\nRoomName2=Bedroom\n");
            // Without -w the login can only list and fetch, which is all the download needs.
            Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 2121 -u tablet -P secret -d " + root, 2121);
        }

        /// <summary>
        /// The upload server on port 21 over a new folder holding the given server folders, and a
        /// Zone/zone.txt beside the program to send; gives the server's folder.
        /// </summary>
        string StartUploadServer(params string[] folders)
        {
            string served = TestProject.NewFolder();
            foreach (string folder in folders)
                Directory.CreateDirectory(Path.Combine(served, folder));
            // Logs in with the user and password held by ftp, so that uploadByFtp can connect; -w
            // grants write access for the upload.
            Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 21 -u " + ftp.UserName + " -P " + ftp.PassWord + " -w -d " + served, 21);
            // The upload sends this Zone folder, and the one zone.txt written here gives a known
            // file to compare on the server.
            Directory.CreateDirectory(Application.StartupPath + "\\Zone");
            File.WriteAllText(Application.StartupPath + "\\Zone\\zone.txt", "#Zone*1*Hall\n");
            return served;
        }

        static string[] Devices(Form1 form)
        {
            // Texts of the main window's device list, in list order.
            return ((ListView)form.Controls.Find("listViewDevices", true)[0]).Items.Cast<ListViewItem>().Select(d => d.Text).ToArray();
        }

        [Fact]
        public void TheSampleDownloadedFromTheTabletOpensAsANewProject()
        {
            // Serves the folder that contains the sample folder.
            Start("python3", "-m http.server 8000 --bind 127.0.0.1 --directory " + Path.GetDirectoryName(ImportTests.SampleFolder), 8000);
            using (Form1 form = new Form1())
            {
                form.Show();
                // A project is already open, so the fact also checks that the download switches to
                // its new database.
                form.openProjectDataBase(TestProject.Create("before"));
                form.downloadFromTablet("http://127.0.0.1:8000");

                Assert.Equal(DownLoadHelp.newDataBasePath, ControlAccessData.openProjectDataBasePath);
                Assert.StartsWith("DownLoad(", Path.GetFileName(DownLoadHelp.newDataBasePath));
                Assert.Equal(new[] { "Hall", "Bedroom" }, ImportTests.Zones(form));
                Assert.Equal(new[] { "Lights", "Drapes", "Scenes", "Music", "Cinema" }, Devices(form));
                Assert.Equal(3, clsDataConnect.getData("select * from RoomVoiceFailObject1").Length);
                Assert.Equal(2, clsDataConnect.getData("select * from yuyinDevice where yuyinid=2").Length);
                Assert.Equal(3, clsDataConnect.getData("select * from HomeYingYuan_ButtonObject1").Length);
                Assert.Equal(new object[] { "Main meter", 1, 70 }, clsDataConnect.getData("select emName,snet,sdevid from emName2 order by id")[0]);
                Assert.Equal(new object[] { "1234", "127.0.0.1" }, clsDataConnect.getData("select SecurityLockPWD,MediaServerIP from LocalSettingTable")[0]);
                // HDLAccess.txt is the download's access file.
                Assert.Equal("Leaving home", clsDataConnect.getData("select listName from menjinName")[0][0]);
            }
        }

        [Fact]
        public void NamesWithAQuoteInTheDownloadedFilesReachTheProject()
        {
            // The zone name holds an apostrophe, and so does the device file named after it; the
            // fact checks that these names reach the tables intact.
            string root = TestProject.NewFolder(), files = Path.Combine(root, "files");
            Directory.CreateDirectory(files);
            File.WriteAllText(Path.Combine(files, "zone.txt"), "#Zone*1*Kid's room\nKid's lamp/2\n#EndZone\n");
            File.WriteAllText(Path.Combine(files, "Kid's room.txt"), "#deviceLamp*Kid's lamp\n1,12,0,1,100,0,0,0,Kid's ceiling\n#Enddevice\n");
            Start("python3", "-m http.server 8000 --bind 127.0.0.1 --directory " + root, 8000);
            using (Form1 form = new Form1())
            {
                form.Show();
                form.downloadFromTablet("http://127.0.0.1:8000");

                Assert.Equal(new[] { "Kid's room" }, ImportTests.Zones(form));
                Assert.Equal(new[] { "Kid's lamp" }, Devices(form));
                // SubNet 1 and Devid 12 come from the first two fields of the lamp line, channelNo
                // 1 from the fourth and lightName from the last.
                Assert.Equal(new object[] { "Kid's ceiling", 1, 12, 1 }, clsDataConnect.getData("select lightName,SubNet,Devid,channelNo from light1")[0]);
            }
        }

        [Fact]
        public void APictureIsWholeOnDiskWhenItsDownloadReturns()
        {
            Start("python3", "-m http.server 8000 --bind 127.0.0.1 --directory " + Path.GetDirectoryName(ImportTests.SampleFolder), 8000);
            // The DownZone folder is created first, since getIPADserverFile saves into it.
            DownLoadHelp.folderCreateDownZone(DownLoadHelp.folderPath_DownZone);
            string errorInfo;
            DownLoadHelp.getIPADserverFile("http://127.0.0.1:8000", "movie.png", out errorInfo);
            Assert.Equal("SuccessFully:", errorInfo);
            // The bytes match as soon as the call returns, which shows the file was fully written
            // before it returned.
            Assert.Equal(File.ReadAllBytes(Path.Combine(ImportTests.SampleFolder, "movie.png")), File.ReadAllBytes(Path.Combine(DownLoadHelp.folderPath_DownZone, "movie.png")));
        }

        [Fact]
        public void AWrongAddressGetsAMessageAndNoNewProject()
        {
            string before = TestProject.Create("before");
            using (Dialogs dialogs = new Dialogs())
            using (Form1 form = new Form1())
            {
                form.Show();
                form.openProjectDataBase(before);
                // Cleared so that any value after the call could only come from this download.
                DownLoadHelp.newDataBasePath = "";
                // Nothing listens on port 8009.
                form.downloadFromTablet("http://127.0.0.1:8009");
                Assert.Contains(dialogs.Texts, t => t.StartsWith("The tablet does not answer at http://127.0.0.1:8009"));
                Assert.Equal("", DownLoadHelp.newDataBasePath);
                Assert.Equal(before, ControlAccessData.openProjectDataBasePath);
            }
        }

        [Fact]
        public void TheFtpDownloadListsDbConvertsItAndFillsTheRemoteSwitches()
        {
            StartTabletFtp();
            using (Form1 form = new Form1())
            {
                form.Show();
                form.downloadByFtp("127.0.0.1", 2121, "tablet", "secret");

                // ftpFileNameList holds the listing from the last listing call.
                Assert.Contains("RemoteSwitch.ini", DownLoadHelp.ftpFileNameList.Cast<string>());
                Assert.StartsWith("FtpDownLoad(", Path.GetFileName(ControlAccessData.openProjectDataBasePath));
                Assert.Equal(new[] { "Hall", "Bedroom" }, ImportTests.Zones(form));
                Assert.Equal(new object[] { "AA-BB-CC-DD-EE-FF", "123456", "Hall phone" }, clsDataConnect.getData("select MAC,Pwd,Remark from WechatMAC")[0]);
                Assert.Equal(new object[] { "Hall", "Bedroom" }, clsDataConnect.getData("select RoomName from WechatRoomMAC where MAC='AA-BB-CC-DD-EE-FF' order by ID").Select(r => r[0]));
                // The pictures came too.
                Assert.Equal("movie.png", clsDataConnect.getData("select pic_extendname from HomeYingYuan_images")[0][0]);
            }
        }

        [Fact]
        public void TheUploadPutsTheUsedPicturesAndTheZoneTextFilesOnTheServer()
        {
            StartTabletFtp();
            // The server folders match the three places the upload writes to.
            string served = StartUploadServer("Zone", "HomeYingYuan_images", "Scene_images");
            using (Dialogs dialogs = new Dialogs())
            using (Form1 form = new Form1())
            {
                form.Show();
                // The FTP download fills the project with pictures first, so the upload has used
                // pictures to send.
                form.downloadByFtp("127.0.0.1", 2121, "tablet", "secret");
                form.uploadByFtp("127.0.0.1");

                // Exactly one message: three files, zone.txt and the two pictures checked below.
                Assert.Equal(new[] { "3 files uploaded.|" }, dialogs.Texts);
                Assert.Equal("#Zone*1*Hall\n", File.ReadAllText(Path.Combine(served, "Zone", "zone.txt")));
                Assert.Equal(File.ReadAllBytes(Path.Combine(ImportTests.SampleFolder, "movie.png")), File.ReadAllBytes(Path.Combine(served, "HomeYingYuan_images", "movie.png")));
                Assert.True(File.Exists(Path.Combine(served, "Scene_images", "welcome.png")));
                // The address used for the upload is kept in the project and read back by
                // getUploadIPAddress.
                Assert.Equal("127.0.0.1", ControlTableObject.getUploadIPAddress());
            }
        }

        [Fact]
        public void TheUploadLeavesNoConnectionToTheServerOpen()
        {
            StartUploadServer("Zone");
            using (Dialogs dialogs = new Dialogs())
            using (Form1 form = new Form1())
            {
                form.Show();
                form.openProjectDataBase(TestProject.Create());
                form.uploadByFtp("127.0.0.1");
                // With a new, empty project and only the Zone folder, zone.txt is the one file
                // sent.
                Assert.Equal(new[] { "1 files uploaded.|" }, dialogs.Texts);
            }
            // Checked after the form is disposed: no established connection to port 21 may remain.
            Assert.DoesNotContain(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections(), c => c.RemoteEndPoint.Port == 21 && c.State == TcpState.Established);
        }

        [Fact]
        public void AnUnreachableOrMissingServerGivesErrorsAndNoFiles()
        {
            string errorInfo;
            DownLoadHelp.folderCreateDownZone(DownLoadHelp.folderPath_DownZone);
            // No server is on port 8009, so errorInfo starts with Error: and no file is left in
            // DownZone.
            DownLoadHelp.getIPADserverFile("http://127.0.0.1:8009", "zone.txt", out errorInfo);
            Assert.StartsWith("Error:", errorInfo);
            Assert.False(File.Exists(Path.Combine(DownLoadHelp.folderPath_DownZone, "zone.txt")));

            // Port 2129 has no server either, so the listing reports Error: and leaves
            // ftpFileNameList empty.
            DownLoadHelp.getFtpFileNameArrayList(new ftp(IPAddress.Loopback, 2129, "tablet", "secret"), out errorInfo);
            Assert.StartsWith("Error:", errorInfo);
            Assert.Empty(DownLoadHelp.ftpFileNameList);
            Assert.False(new ftp(IPAddress.Loopback, 2129, "tablet", "secret").Download("/db", "zone.txt", out errorInfo));
            Assert.False(ftp.ftpconnect());
        }

        [Fact]
        public void ABlockRunsFromItsHeaderToTheNextEnd()
        {
            string zone = "#Zone*1*Hall\nLights/2\n#EndZone\n#Zone*12*Hall2\nMeter/18\n#EndZone\n";
            // Gives the text strictly between the header and the next end marker after it,
            // newlines included.
            Assert.Equal("\nLights/2\n", DownLoadHelp.getAppointedStringValue(zone, "#Zone*1*Hall", "#EndZone"));
            // The second block is found even though the first block's end marker comes earlier, so
            // the search for the end starts after the header.
            Assert.Equal("\nMeter/18\n", DownLoadHelp.getAppointedStringValue(zone, "#Zone*12*Hall2", "#EndZone"));
            // A header that does not occur gives an empty string.
            Assert.Equal("", DownLoadHelp.getAppointedStringValue(zone, "#Zone*2*Bedroom", "#EndZone"));
        }

        [Fact]
        public void TheIniFileGivesTheKeysValueOrTheDefault()
        {
            string path = Path.Combine(TestProject.NewFolder(), "RemoteSwitch.ini");
            // A comment line and spaces around = test how ReadString parses the file.
            File.WriteAllText(path, "; remote switches\n[MAC]\nCount = 2\n[MAC1]\nMAC=AA-BB\n");
            IniFile ini = new IniFile(path);
            Assert.Equal("2", ini.ReadString("MAC", "Count", "0"));
            // Section and key names match regardless of case.
            Assert.Equal("AA-BB", ini.ReadString("mac1", "mac", ""));
            Assert.Equal("x", ini.ReadString("MAC1", "Count", "x"));
            // A missing key, a missing section and a missing file each give the default passed in.
            Assert.Equal("x", ini.ReadString("MAC2", "MAC", "x"));
            Assert.Equal("0", new IniFile(path + ".missing").ReadString("MAC", "Count", "0"));
        }
    }
}
