/*
 * Runs the program's update check and update against a local HTTP server, which python3's
 * http.server runs for each test on port 8081. Serve adds a file with its MD5 entry, and Publish
 * then writes the listing from every entry added so far, so Publish must follow the Serve calls it
 * should include. Check drives AutoUpdateProject directly, while UpdateFromTheMainWindow goes
 * through Form1. Both install ThisThread so that completions run on the test's thread, and both
 * return the message box texts that were recorded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EditLorlarix.Tests
{
    public class AutoUpdateTests : IDisposable
    {
        /// <summary>
        /// The port and path match the server started below, which serves the parent of served, so
        /// this prefix maps onto that folder.
        /// </summary>
        const string Url = "http://127.0.0.1:8081/UploadFiles/";
        /// <summary>
        /// The one box text expected when the served version 9.9.9 is newer; it is matched whole.
        /// </summary>
        const string Newer = "Version 9.9.9 notes|Find A New Version : welneZa Editor 9.9.9 ,sure you want to upgrade?";
        readonly string served = Path.Combine(TestProject.NewFolder(), "UploadFiles");
        /// <summary>
        /// Collects the FileInfo elements that Publish writes; its length also names each served
        /// file.
        /// </summary>
        readonly StringBuilder fileInfos = new StringBuilder();
        readonly Process server;

        // The update server stand-in: python3's http.server over a new folder; the check's XML is
        // saved to a folder of the test's own.
        public AutoUpdateTests()
        {
            Directory.CreateDirectory(served);
            WindowsFormsSynchronizationContext.AutoInstall = false;
            AutoUpdateProject.xmlSaveFolderPath = TestProject.NewFolder();
            AutoUpdateProject.xmlSaveFilePath = Path.Combine(AutoUpdateProject.xmlSaveFolderPath, "welneZaConfig.xml");
            server = Process.Start(new ProcessStartInfo("python3", "-m http.server 8081 --bind 127.0.0.1 --directory " + Path.GetDirectoryName(served)) { UseShellExecute = false });
            // Polls up to 100 times, 100 ms apart, for the server to accept a connection; the
            // first success returns, and if none comes the constructor ends anyway.
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                try { new TcpClient("127.0.0.1", 8081).Close(); return; } catch (SocketException) { }
        }

        public void Dispose()
        {
            server.Kill();
            // Waiting for the exit lets the next test's server bind port 8081 again.
            server.WaitForExit();
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        // Serves content as the file name in the program's folderPath, listed with its MD5.
        void Serve(string folderPath, string name, byte[] content)
        {
            // Names come from the listing's current length, so they don't repeat: the first file
            // is f0.bin, and after one entry of, say, 200 characters the next is f200.bin.
            string file = "f" + fileInfos.Length + ".bin";
            File.WriteAllBytes(Path.Combine(served, file), content);
            string md5 = BitConverter.ToString(MD5.Create().ComputeHash(content)).Replace("-", "").ToLower();
            fileInfos.AppendFormat("<FileInfo FolderPath=\"{0}\"><FileName>{1}</FileName><FileServerPath>{2}</FileServerPath><MD5>{3}</MD5></FileInfo>", folderPath, name, Url + file, md5);
        }

        void Publish(string version)
        {
            File.WriteAllText(Path.Combine(served, "welneZaConfig.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><welneZaEditor><VersionMessage Version=\"" + version
                + "\"><UpdateMessageCN>9.9.9</UpdateMessageCN><UpdateMessageEN>Version 9.9.9 notes</UpdateMessageEN></VersionMessage>" + fileInfos + "</welneZaEditor>");
        }

        // Posts to the thread that runs the test, as they come back to the program's UI thread. Mono's
        // WindowsFormsSynchronizationContext posts to the thread that first made one, and the tests
        // run on pool threads, so a download's completion could wait on another thread for ever;
        // while these tests run, Mono's controls do not put that context in place of this one.
        sealed class ThisThread : SynchronizationContext
        {
            readonly Control control = new Control();

            /// <summary>
            /// Creating the control on this thread gives it a handle here, so BeginInvoke runs
            /// callbacks on this thread during message pumping.
            /// </summary>
            public ThisThread() { control.CreateControl(); }

            public override void Post(SendOrPostCallback d, object state) { control.BeginInvoke(d, new[] { state }); }
        }

        // The check as the main window starts it; the completion handler comes back on the UI thread.
        static string[] Check()
        {
            SynchronizationContext.SetSynchronizationContext(new ThisThread());
            // Clears both flags so the wait below ends on this check and the assertions see only
            // its outcome.
            AutoUpdateProject.isDoneLoadXMLconfig = AutoUpdateProject.isOpenAutoUpdateForm = false;
            using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
            {
                AutoUpdateProject.downLoadXMLandSave(Url + "welneZaConfig.xml", AutoUpdateProject.xmlSaveFolderPath);
                // DoEvents pumps this thread's messages, which runs the posted completion that
                // sets the flag; the loop has no timeout.
                while (!AutoUpdateProject.isDoneLoadXMLconfig)
                    Application.DoEvents();
                return dialogs.Texts.ToArray();
            }
        }

        // Help, Check for updates from the main window, answered Yes; the texts of the boxes shown.
        static string[] UpdateFromTheMainWindow()
        {
            SynchronizationContext.SetSynchronizationContext(new ThisThread());
            using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
            using (Form1 form = new Form1())
            {
                form.Show();
                form.checkForUpdates();
                // Taken as soon as checkForUpdates returns, before the form and dialogs are
                // disposed.
                return dialogs.Texts.ToArray();
            }
        }

        static byte[] ThisProgram()
        {
            // A file served with these bytes has the same MD5 as the running program.
            return File.ReadAllBytes(Application.ExecutablePath);
        }

        [Fact]
        public void ANewerVersionIsOfferedAndYesOpensTheUpdateForm()
        {
            // The served version 9.9.9 gives the offer; answered Yes, it sets
            // isOpenAutoUpdateForm.
            Serve("", "welneZa Editor.exe", ThisProgram());
            Publish("9.9.9");
            Assert.Equal(new[] { Newer }, Check());
            Assert.True(AutoUpdateProject.isOpenAutoUpdateForm);
        }

        [Fact]
        public void TheSameVersionWithMatchingFilesIsTheLatestAndAMissingFileIsOffered()
        {
            Serve("", "welneZa Editor.exe", ThisProgram());
            Serve("", Path.GetFileName(Application.ExecutablePath), ThisProgram());
            // Publishing the program's own version with these entries gives the latest-version box
            // and no update form.
            Publish(ControlAccessData.softVersionNumber);
            Assert.Equal(new[] { "The client is the latest version!|" }, Check());
            Assert.False(AutoUpdateProject.isOpenAutoUpdateForm);

            // fileInfos still holds the two entries above; this third one names a file absent from
            // the program folder, so the same version now offers to sync lost files.
            Serve("", "no such file.txt", new byte[] { 1 });
            Publish(ControlAccessData.softVersionNumber);
            Assert.Equal(new[] { "Version 9.9.9 notes|Detect some files lost, whether to need synchronization server file?" }, Check());
            Assert.True(AutoUpdateProject.isOpenAutoUpdateForm);
        }

        [Fact]
        public void ABrokenServerFileGivesTheErrorMessage()
        {
            File.WriteAllText(Path.Combine(served, "welneZaConfig.xml"), "<welneZaEditor><VersionMessage Version=\"9.9.9\">");
            // A truncated listing yields the server-file error box and no update form.
            Assert.Equal(new[] { "Exception:The server configuration file error, please try again!|" }, Check());
            Assert.False(AutoUpdateProject.isOpenAutoUpdateForm);
        }

        [Fact]
        public void TheVersionFileCountAndMD5AreReadFromTheFiles()
        {
            Serve("", "a.dll", new byte[0]);
            Serve("\\Language", "b.ini", new byte[0]);
            Publish("9.9.9");
            // Reset first, so the expected 2 counts just this listing's two FileInfo entries.
            AutoUpdateProject.allFilesDownLoadCount = 0;
            Assert.Equal("9.9.9", AutoUpdateProject.getSoftwareVersionFromXML(Path.Combine(served, "welneZaConfig.xml")));
            Assert.Equal(2, AutoUpdateProject.allFilesDownLoadCount);
            Assert.Equal("Version 9.9.9 notes", AutoUpdateProject.showUpdateMessageEN);
            // A missing listing gives the string Exception rather than throwing.
            Assert.Equal("Exception", AutoUpdateProject.getSoftwareVersionFromXML(Path.Combine(served, "missing.xml")));

            File.WriteAllText(Path.Combine(served, "abc.txt"), "abc");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", AutoUpdateProject.getMD5_HashValue(Path.Combine(served, "abc.txt")));
            // A missing file hashes to the string NULL.
            Assert.Equal("NULL", AutoUpdateProject.getMD5_HashValue(Path.Combine(served, "missing.txt")));
        }

        [Fact]
        public void CheckForUpdatesFromTheMainWindowDownloadsTheDifferingFilesAndWritesTheBatch()
        {
            // AutoUpdateForm works in the program's folder, which is the test host's here.
            string updatetemp = Application.StartupPath + "\\updatetemp";
            string bat = Path.Combine(Application.StartupPath, "updateProject.bat");
            // This entry's content is new, while the next is the running program's own bytes, so
            // only the first is expected in updatetemp.
            Serve("", "welneZa Editor.exe", Encoding.ASCII.GetBytes("new program"));
            Serve("", Path.GetFileName(Application.ExecutablePath), ThisProgram());
            Publish("9.9.9");
            try
            {
                // Two boxes: the offer, answered Yes, then the completion message.
                Assert.Equal(new[] { Newer, "Upgrade is completed, press OK to restart the program!|Upgrade Information :" }, UpdateFromTheMainWindow());
                Assert.Equal(new[] { "welneZa Editor.exe" }, Directory.GetFiles(updatetemp).Select(Path.GetFileName));
                Assert.Equal("new program", File.ReadAllText(Path.Combine(updatetemp, "welneZa Editor.exe")));
                string[] lines = File.ReadAllLines(bat);
                // The batch kills the running program by its file name and copies the downloaded
                // file over.
                Assert.Contains("Taskkill /f /im \"" + Path.GetFileName(Application.ExecutablePath) + "\"", lines);
                Assert.Contains(lines, l => l.StartsWith("copy /y ") && l.Contains("welneZa Editor.exe"));
            }
            finally
            {
                // Cleaned up in finally, so a failed assertion leaves no temp folder or batch in
                // the program folder for other tests.
                if (Directory.Exists(updatetemp)) Directory.Delete(updatetemp, true);
                File.Delete(bat);
            }
        }

        [Fact]
        public void AFileThatFailsToDownloadStopsTheUpdateBeforeTheBatch()
        {
            string updatetemp = Application.StartupPath + "\\updatetemp";
            string bat = Path.Combine(Application.StartupPath, "updateProject.bat");
            Serve("", "welneZa Editor.exe", Encoding.ASCII.GetBytes("new program"));
            // Listed but not on the server: its download ends in 404 Not Found.
            fileInfos.AppendFormat("<FileInfo FolderPath=\"\"><FileName>extra.txt</FileName><FileServerPath>{0}missing.bin</FileServerPath><MD5>0</MD5></FileInfo>", Url);
            Publish("9.9.9");
            try
            {
                string[] texts = UpdateFromTheMainWindow();
                // The offer, then the failure box naming the missing file.
                Assert.Equal(2, texts.Length);
                Assert.StartsWith("Download failed, the upgrade is stopped: extra.txt", texts[1]);
                // The stop comes before the batch, so none exists.
                Assert.False(File.Exists(bat));
            }
            finally
            {
                if (Directory.Exists(updatetemp)) Directory.Delete(updatetemp, true);
                File.Delete(bat);
            }
        }

        [Fact]
        public void TheCheckLeavesTheListedFilesFreeToWrite()
        {
            // Written in the program folder so that the check finds and hashes it.
            string local = Path.Combine(Application.StartupPath, "updatecheck.txt");
            File.WriteAllText(local, "old");
            try
            {
                Serve("", "updatecheck.txt", Encoding.ASCII.GetBytes("new"));
                Publish("9.9.9");
                // Different content and version 9.9.9 give the usual offer.
                Assert.Equal(new[] { Newer }, Check());
                // The check hashed the file; the program can write it again.
                File.WriteAllText(local, "edited");
            }
            finally
            {
                File.Delete(local);
            }
        }
    }
}
