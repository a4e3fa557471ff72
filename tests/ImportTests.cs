/*
 * Drives the import of an exported tablet folder through the main window, then checks the project
 * database it builds and which project is open afterwards. Import wraps Form1.importZoneFolder in
 * a Dialogs scope that hands the ImportDoneForm to a callback, where a test clicks the new
 * project's grid: context menu item 0 runs the project and item 1 starts a rename. Results are
 * read from static state in ImportDataHelp, ControlAccessData and clsDataConnect, so tests reset
 * the counters and paths they assert on. Forget closes the shared connection before deleting a
 * project file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// File, Import...: the tablet's exported folder becomes a new project database.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// The import source. Besides zone.txt and one file per room, it holds VoiceControl.txt,
        /// RENVETOAccess.txt and SecurityLockPWD.txt, whose contents the first test checks table by
        /// table.
        /// </summary>
        public static readonly string SampleFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "files");

        internal static string[] Zones(Form1 form)
        {
            // Find searches nested controls too. Each item is turned into its text, in list order,
            // so tests can compare zone order directly.
            return ((ListBox)form.Controls.Find("listBoxZones", true)[0]).Items.Cast<object>().Select(z => z.ToString()).ToArray();
        }

        /// <summary>Runs the import from the main window; ImportDoneForm is handed to onDone.</summary>
        private static void Import(Form1 form, string folder, Action<ImportDoneForm> onDone)
        {
            // Only an ImportDoneForm reaches onDone, and it does so inside the importZoneFolder
            // call. Whatever the callback clicks therefore decides which project is open when the
            // call returns.
            using (new Dialogs(onForm: f => { if (f is ImportDoneForm) onDone((ImportDoneForm)f); }))
                form.importZoneFolder(folder);
        }

        /// <summary>Runs the import from the main window and opens the new project with Run Project.</summary>
        internal static void ImportAndRun(Form1 form, string folder)
        {
            // Item 0 of the grid's context menu is Run Project.
            Import(form, folder, done => ProjectGrid(done).ContextMenuStrip.Items[0].PerformClick());
        }

        /// <summary>Removes a project that an import made beside the program.</summary>
        internal static void Forget(string project)
        {
            // Closing first, because the path being deleted can be the database the shared
            // connection has open.
            clsDataConnect.closeDataConnect();
            File.Delete(project);
        }

        private static DataGridView ProjectGrid(ImportDoneForm done)
        {
            // The grid lists the new project in row 0, and its name is in column 1, the cell the
            // rename test edits.
            return (DataGridView)done.Controls.Find("dataGridView26", true)[0];
        }

        [Fact]
        public void TheImportedSampleOpensInTheMainWindowWithItsZonesDevicesAndTargets()
        {
            // Opening a project first gives the case where Run Project must switch from it to the
            // imported one.
            string before = TestProject.Create("before");
            using (Form1 form = new Form1())
            {
                form.Show();
                form.openProjectDataBase(before);
                // Run Project: with a project open, the form keeps the new path and closes.
                ImportAndRun(form, SampleFolder);

                // The progress counter reaching the total counted before the import means every
                // counted step ran.
                Assert.Equal(ImportDataHelp.countImportData_Number, ImportDataHelp.curImportProgress_number);
                Assert.Equal(ImportDataHelp.newDataBasePath_Import, ControlAccessData.openProjectDataBasePath);
                Assert.Equal(new[] { "Hall", "Bedroom" }, Zones(form));
                ListView devices = (ListView)form.Controls.Find("listViewDevices", true)[0];
                Assert.Equal(new[] { "Lights", "Drapes", "Scenes", "Music", "Cinema" }, devices.Items.Cast<ListViewItem>().Select(d => d.Text));

                // Each query below checks one table the import fills from the sample folder: voice
                // failure rows, voice names and their devices, curtain rows, cinema buttons,
                // meters, hot names, cameras, local settings, access lists and images.
                Assert.Equal(3, clsDataConnect.getData("select * from RoomVoiceFailObject1").Length);
                Assert.Equal("Drapes open", clsDataConnect.getData("select yuyinName from yuyinName where ID=2")[0][0]);
                Assert.Equal(2, clsDataConnect.getData("select * from yuyinDevice where yuyinid=2").Length);
                // Curtain rows: open, close and stop, in that order.
                Assert.Equal(new object[] { 1, 2, 0 }, clsDataConnect.getData("select ctrlobject from cur1 order by id").Select(r => r[0]));
                Assert.Equal(3, clsDataConnect.getData("select * from HomeYingYuan_ButtonObject1 where belong_BtnID=1").Length);
                Assert.Equal(new object[] { "Main meter", 1, 70 }, clsDataConnect.getData("select emName,snet,sdevid from emName2 order by id")[0]);
                Assert.Equal(2, clsDataConnect.getData("select * from hotName2").Length);
                Assert.Equal("rtsp://192.168.1.65/live", clsDataConnect.getData("select caURL from camera2 where caType='2'")[0][0]);
                Assert.Equal(new object[] { "1234", "127.0.0.1" }, clsDataConnect.getData("select SecurityLockPWD,MediaServerIP from LocalSettingTable")[0]);
                Assert.Equal("Coming home", clsDataConnect.getData("select listName from menjinName")[0][0]);
                Assert.Equal("movie.png", clsDataConnect.getData("select pic_extendname from HomeYingYuan_images")[0][0]);
                // Only the imported project is removed here.
                Forget(ControlAccessData.openProjectDataBasePath);
            }
        }

        [Fact]
        public void ARenamedProjectIsTheOneThatOpens()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                form.openProjectDataBase(TestProject.Create("before"));
                Import(form, SampleFolder, done =>
                {
                    DataGridView grid = ProjectGrid(done);
                    // Item 1 starts the rename, and the name is typed into column 1 of row 0
                    // through the grid's editing control.
                    grid.ContextMenuStrip.Items[1].PerformClick();
                    grid.CurrentCell = grid[1, 0];
                    grid.BeginEdit(true);
                    // The GUID in "N" form is 32 hex digits without hyphens, so each run gets a
                    // file name that cannot already exist beside the program.
                    grid.EditingControl.Text = "Renamed " + Guid.NewGuid().ToString("N");
                    grid.EndEdit();
                    grid.ContextMenuStrip.Items[0].PerformClick();
                });
                string renamed = ControlAccessData.openProjectDataBasePath;
                Assert.StartsWith("Renamed ", Path.GetFileNameWithoutExtension(renamed));
                Assert.True(File.Exists(renamed));
                // The rename moved the file, so the path the import first wrote is gone.
                Assert.False(File.Exists(ImportDataHelp.newDataBasePath_Import));
                Assert.Equal(new[] { "Hall", "Bedroom" }, Zones(form));
                Forget(renamed);
            }
        }

        [Fact]
        public void WithNoProjectOpenOneDoubleClickOrRunProjectOpensTheNewProject()
        {
            // Both ways are run, each with a fresh form.
            foreach (bool doubleClick in new[] { true, false })
                using (Form1 form = new Form1())
                {
                    // As at the program's start.
                    clsDataConnect.closeDataConnect();
                    // A null path is how the program marks that no project is open.
                    ControlAccessData.openProjectDataBasePath = null;
                    form.Show();
                    // The FormClosing handler sets closing. Copying it into closed right after the
                    // action records whether the action itself closed the form. If it did not, the
                    // test closes the form itself so the run goes on, and the later assertion then
                    // fails.
                    bool closing = false, closed = false;
                    Import(form, SampleFolder, done =>
                    {
                        done.FormClosing += (sender, e) => closing = true;
                        DataGridView grid = ProjectGrid(done);
                        // The double-click handler is private, so it is called by reflection with
                        // a left-button event of two clicks on column 0, row 0.
                        if (doubleClick)
                            typeof(ImportDoneForm).GetMethod("dataGridView26_CellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(done, new object[] { grid, new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)) });
                        else
                            grid.ContextMenuStrip.Items[0].PerformClick();
                        closed = closing;
                        if (!closed) done.Close();
                    });
                    Assert.True(closed);
                    Assert.Equal(ImportDataHelp.newDataBasePath_Import, ControlAccessData.openProjectDataBasePath);
                    Assert.Equal(new[] { "Hall", "Bedroom" }, Zones(form));
                    Forget(ControlAccessData.openProjectDataBasePath);
                }
        }

        [Fact]
        public void WithoutOpeningTheNewProjectTheOneBeforeIsOpenAgain()
        {
            string before = TestProject.Create("before");
            // TestProject.Create leaves the shared connection on the new project, so this zone
            // lands in the "before" project.
            clsDataConnect.ExceSql("insert into sZone(zoneName,backimage) values('Office','')");
            using (Form1 form = new Form1())
            {
                form.Show();
                form.openProjectDataBase(before);
                // Closing the done form without running the new project.
                Import(form, SampleFolder, done => done.Close());
                Assert.Equal(before, ControlAccessData.openProjectDataBasePath);
                Assert.Equal(new[] { "Office" }, Zones(form));
                // A single zone shows that none of the imported zones went into the project that
                // was reopened.
                Assert.Single(clsDataConnect.getData("select * from sZone"));
                // The new database was still written, so it is deleted.
                Forget(ImportDataHelp.newDataBasePath_Import);
            }
        }

        [Fact]
        public void AFolderWithoutZoneTxtGetsAMessageAndNoProject()
        {
            string folder = TestProject.NewFolder();
            // The folder has a room file but no zone.txt.
            File.WriteAllText(Path.Combine(folder, "Hall.txt"), "#deviceLamp*Lights\n#Enddevice\n");
            using (Dialogs dialogs = new Dialogs())
            using (Form1 form = new Form1())
            {
                form.Show();
                // Cleared first so the last assertion shows that the refused import wrote no path.
                ImportDataHelp.newDataBasePath_Import = "";
                form.importZoneFolder(folder);
                Assert.Contains(dialogs.Texts, t => t.Contains("zone.txt"));
                Assert.Equal("", ImportDataHelp.newDataBasePath_Import);
            }
        }

        [Fact]
        public void TheProgressTotalMatchesTheWorkWithoutVoiceControlTxt()
        {
            string folder = TestProject.NewFolder();
            foreach (string file in Directory.GetFiles(SampleFolder).Where(f => Path.GetFileName(f) != "VoiceControl.txt"))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            // The counters are static and keep values from earlier tests.
            ImportDataHelp.countImportData_Number = 0;
            ImportDataHelp.curImportProgress_number = 0;
            // isCorrectZoneFolder both accepts the folder and counts the work total: 8 + 2 + 1 + 1
            // = 12.
            Assert.True(ImportDataHelp.isCorrectZoneFolder(folder));
            // 8 devices, 2 rooms, RENVETOAccess.txt and SecurityLockPWD.txt.
            Assert.Equal(12, ImportDataHelp.countImportData_Number);
            // Without the form, startProcessingDataChange needs the source folder set in this
            // static field first.
            ImportDataHelp.selectFolderPath_Import = folder;
            ImportDataHelp.startProcessingDataChange();
            // Each counted step raises the progress by one. With no VoiceControl.txt, nothing is
            // counted or done for voice control, so the two totals still agree.
            Assert.Equal(12, ImportDataHelp.curImportProgress_number);
            Forget(ImportDataHelp.newDataBasePath_Import);
        }

        [Fact]
        public void ABlockRunsFromItsHeaderToTheNextEnd()
        {
            string text = "#deviceObject*s1\n1,2\n#Enddevice\n#deviceObject*s12\n3,4\n#Enddevice\n";
            // The result is the text between the header and the end marker, without either, so it
            // keeps the newline after the header and before the marker.
            Assert.Equal("\n1,2\n", ImportDataHelp.getAppointedStringValue(text, "#deviceObject*s1", "#Enddevice"));
            // The end marker is searched for after the header, so the block for s12 ends at the
            // second #Enddevice, not the first.
            Assert.Equal("\n3,4\n", ImportDataHelp.getAppointedStringValue(text, "#deviceObject*s12", "#Enddevice"));
            // A header that is not in the text gives an empty string.
            Assert.Equal("", ImportDataHelp.getAppointedStringValue(text, "#deviceObject*s2", "#Enddevice"));
        }
    }
}
