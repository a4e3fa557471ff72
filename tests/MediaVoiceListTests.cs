/*
 * Tests the media voice list. DownLoadMediaForm asks a media server for its movie and music lists,
 * RecvPic receives them over TCP and writes two list files, and the form's timer turns those files
 * into voice commands (yuyinName and yuyinDevice rows) for the selected zone. The receiver and the
 * form share static flags in clsGloba for being connected and for the list being done. The tests
 * either run a Python server process over a folder of empty media files, feed RecvPic directly
 * through Send, or write the list files themselves and tick the timers by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// Zone, Media voice list...: DownLoadMediaForm and RecvPic, against the media server's stand-in.
    /// </summary>
    public class MediaVoiceListTests
    {
        /// <summary>
        /// The text of the message box the form shows when it cannot reach the media server.
        /// </summary>
        const string Failed = "连接MediaServer服务器失败，有可能服务器未启动或网络异常";

        [Fact]
        public void TheListsBecomeTheZonesVoiceCommandsAndTheFormOpensAgain()
        {
            string media = TestProject.NewFolder();
            // Folder names become list names and file names become titles: two lists of two files
            // each.
            foreach (string f in new[] { "Action/Big Chase.mkv", "Action/Alpha Run.mp4", "Songs/Blue Moon.mp3", "Songs/Rain.flac" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(media, f)));
                File.WriteAllText(Path.Combine(media, f), "");
            }
            Process server = StartServer(media);
            try
            {
                using (Form1 main = OpenZone(out int zone))
                {
                    Assert.Equal("", Download(main, "127.0.0.1", Done));
                    // Each command is the title and a suffix, then subnet, device ID, type 4, list
                    // number and title number. Titles are sorted within a list, so Alpha Run is
                    // title 1 though it was created second, and Blue Moon is list 2, title 1.
                    Assert.Equal(new[] { "Alpha Run,一|1,100,4,1,1", "Big Chase,二|1,100,4,1,2", "Blue Moon,三|1,100,4,2,1", "Rain,四|1,100,4,2,2" }, VoiceCommands(zone));
                    // Once the commands are built, the movie list file no longer exists.
                    Assert.False(File.Exists(AutoUpdateProject.movieDefaultFilePath));

                    // Closing freed port 600: a new form, at the stored address, gets the new list.
                    File.WriteAllText(Path.Combine(media, "Songs/Zebra.mp3"), "");
                    // A null address keeps the one the form stored, and the new file comes back as
                    // list 2, title 3.
                    Assert.Equal("", Download(main, null, Done));
                    Assert.Equal("Zebra,五|1,100,4,2,3", VoiceCommands(zone)[4]);
                }
            }
            finally
            {
                // The server process is ended even when an assertion fails.
                server.Kill();
                server.WaitForExit();
            }
        }

        [Fact]
        public void NoServerGetsTheFailureMessageAndKeepsTheVoiceCommands()
        {
            using (Form1 main = OpenZone(out int zone))
            {
                // An existing command, which must survive the failed download.
                clsDataConnect.ExceSql("insert into yuyinName(yuyinName,sZoneID) values('lights on',?)", zone);
                // done always returns false, so only the failure message box ends the wait.
                Assert.Equal(Failed, Download(main, "127.0.0.1", f => false));
                Assert.Single(clsDataConnect.getData("select * from yuyinName"));
            }
        }

        [Fact]
        public void EachListGoesToItsFileAndBothMustBeIn()
        {
            // Both list files are deleted so the test sees which one RecvPic writes.
            File.Delete(AutoUpdateProject.movieDefaultFilePath);
            File.Delete(AutoUpdateProject.musicDefaultFilePath);
            // The flags are static and shared with the form, so earlier tests may have set them.
            clsGloba.isConnectMediaServer = clsGloba.isDoneMediaList = false;
            // RecvPic listens on port 6600. A background thread does not keep the test process
            // alive.
            RecvPic recv = new RecvPic(6600);
            new Thread(recv.thread) { IsBackground = true }.Start();
            try
            {
                // A list with a music title goes to the music file. The connected flag is set, but
                // done stays false until the movie file is written too.
                Send("#list*老歌\r\n#MusicFileMessage*1*1*月光*1*100\r\n#endlist\r\n");
                Assert.True(clsGloba.isConnectMediaServer);
                Assert.False(clsGloba.isDoneMediaList);
                // A list without titles goes to the file still missing.
                Send("#list*Empty\r\n#endlist\r\n");
                Assert.True(clsGloba.isDoneMediaList);
                // The movie file starts with the list header line.
                Assert.Equal("#list*Empty", File.ReadAllLines(AutoUpdateProject.movieDefaultFilePath, Encoding.Default)[0]);
                Assert.Equal("#MusicFileMessage*1*1*月光*1*100", File.ReadAllLines(AutoUpdateProject.musicDefaultFilePath, Encoding.Default)[1]);
            }
            finally
            {
                // closeDisPose frees port 6600, which the Start below checks: TcpListener.Start
                // throws if the port is still bound.
                recv.closeDisPose();
            }
            // The port is free again.
            TcpListener again = new TcpListener(IPAddress.Any, 6600);
            again.Start();
            again.Stop();
        }

        [Fact]
        public void TheFormReadsTitlesWithQuotesAndSkipsLinesThatAreNoTitle()
        {
            using (Form1 main = OpenZone(out int zone))
            using (DownLoadMediaForm form = main.mediaVoiceListForm())
            {
                form.Show();
                Directory.CreateDirectory(AutoUpdateProject.movieDefaultSaveFolderPath);
                // The lines test title parsing. A title with quotes is kept, a line missing its
                // name and numbers is skipped, a name with an extra star field is skipped, and
                // Lost keeps its own title number 4.
                File.WriteAllText(AutoUpdateProject.movieDefaultFilePath, "#list*Old\r\n#MovieFileMessage*1*1*Rock 'n' Roll*2*9\r\n#MovieFileMessage*1*2\r\n#MovieFileMessage*1*3*Star*Wars*2*9\r\n#MovieFileMessage*1*4*Lost*2*9\r\n");
                File.WriteAllText(AutoUpdateProject.musicDefaultFilePath, "#MusicFileMessage*1*1*Lost too*2*9\r\n");
                // Marks the lists as received so timer1_Tick reads the two files.
                clsGloba.isDoneMediaList = true;
                Tick(form, "timer1_Tick");
                // The number suffixes go on from the movie file into the music file, and the
                // subnet and device ID (2 and 9) come from each line's last two fields.
                Assert.Equal(new[] { "Rock 'n' Roll,一|2,9,4,1,1", "Lost,二|2,9,4,1,4", "Lost too,三|2,9,4,1,1" }, VoiceCommands(zone));
            }
        }

        [Fact]
        public void WithoutTheListFilesTheScrollTimerStopsQuietly()
        {
            using (Form1 main = OpenZone(out int zone))
            using (DownLoadMediaForm form = main.mediaVoiceListForm())
            {
                form.Show();
                File.Delete(AutoUpdateProject.movieDefaultFilePath);
                File.Delete(AutoUpdateProject.musicDefaultFilePath);
                clsGloba.isDoneMediaList = true;
                Tick(form, "timer1_Tick");
                Tick(form, "timer2_Tick");
                // With no list files, the ticks end without an exception and timer2 is left
                // disabled.
                Assert.False(((System.Windows.Forms.Timer)typeof(DownLoadMediaForm).GetField("timer2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Enabled);
            }
        }

        /// <summary>Runs one tick of the form's timer handler (timer1_Tick or timer2_Tick).</summary>
        static void Tick(DownLoadMediaForm form, string handler)
        {
            // The handlers are private, so they are invoked by reflection with a null sender.
            typeof(DownLoadMediaForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static Process StartServer(string media)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "mediaserver.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Process server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" \"{1}\" --bind 127.0.0.1", Path.Combine(dir, "stubs", "mediaserver.py"), media)) { UseShellExecute = false, RedirectStandardOutput = true });
            // The read blocks until the process writes its first line, so downloads start only
            // after that line appears.
            server.StandardOutput.ReadLine();
            return server;
        }

        static Form1 OpenZone(out int zone)
        {
            // The project gets Hall and Cinema. Selecting index 1 picks Cinema, whose ID is given
            // back as zone.
            string path = TestProject.Create();
            clsDataConnect.getIdentity("insert into sZone(zoneName,backimage) values('Hall','')", "sZone");
            zone = clsDataConnect.getIdentity("insert into sZone(zoneName,backimage) values('Cinema','')", "sZone");
            // Closed so the form opens the file itself.
            clsDataConnect.closeDataConnect();
            Form1 main = new Form1();
            main.Show();
            Assert.True(main.openProjectDataBase(path));
            ((ListBox)main.Controls.Find("listBoxZones", true)[0]).SelectedIndex = 1;
            return main;
        }

        /// <summary>Opens the zone's form, presses download at address (null: the stored one), answers
        /// OK, waits until done(form) or a message box; gives that box's text and closes the form.</summary>
        static string Download(Form1 main, string address, Func<DownLoadMediaForm, bool> done)
        {
            // Every message box is answered OK and its text is recorded in Texts.
            using (Dialogs dialogs = new Dialogs(DialogResult.OK))
            using (DownLoadMediaForm form = main.mediaVoiceListForm())
            {
                form.Show();
                TextBox box = (TextBox)form.Controls.Find("textBox2", true)[0];
                // A null address keeps the one already in the box.
                box.Text = address ?? box.Text;
                ((Button)form.Controls.Find("button63", true)[0]).PerformClick();
                // DoEvents lets the form's timers and handlers run on this thread. The wait ends
                // on done, on a second message box, or after 20 seconds.
                for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end && !done(form) && dialogs.Texts.Count < 2; Thread.Sleep(20))
                    Application.DoEvents();
                form.Close();
                // The first box is the one answered OK after pressing download, so only later
                // boxes count. The text before '|' of the last of them is returned, or "" if there
                // is none.
                return dialogs.Texts.Skip(1).Select(t => t.Split('|')[0]).LastOrDefault() ?? "";
            }
        }

        static bool Done(DownLoadMediaForm form)
        {
            // The status box ending with the completion text marks a finished download.
            return ((TextBox)form.Controls.Find("textBox1", true)[0]).Text.EndsWith("更新完成");
        }

        static string[] VoiceCommands(int zone)
        {
            // Pairs each command name with its device row in the zone, ordered by name ID.
            object[][] rows = clsDataConnect.getData("select n.yuyinName,d.SubNet,d.Devid,d.dtype,d.object1,d.object2 from yuyinName n inner join yuyinDevice d on d.yuyinid=n.ID where n.sZoneID=? and d.sZoneID=? order by n.ID", zone, zone);
            // A null from getData is read as no rows.
            return (rows ?? new object[0][]).Select(r => r[0] + "|" + string.Join(",", r.Skip(1))).ToArray();
        }

        static void Send(string list)
        {
            TcpClient client = new TcpClient();
            // The receiving thread may not be listening yet.
            for (int tries = 0; !client.Connected; tries++)
            {
                try { client.Connect("127.0.0.1", 6600); }
                catch (SocketException) when (tries < 50) { Thread.Sleep(20); }
            }
            using (client)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(list);
                client.GetStream().Write(bytes, 0, bytes.Length);
            }
            // Gives the receiver time to write its files and set the flags before the caller
            // asserts.
            Thread.Sleep(300);
        }
    }
}
