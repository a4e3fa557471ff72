/*
 * Drives the main window's meter, guest-room and camera pages through their buttons, then checks
 * both the rows left in the zone's tables and what a freshly built page shows. Each fact imports a
 * text folder through ImportTests.ImportAndRun and chooses a zone and device with Page. It then
 * fills fields, clicks a numbered slot button, Save or Delete, and finally passes the open
 * database path to ImportTests.Forget. Delete runs under Dialogs, which answers the confirmation
 * box Yes and records its text. The second fact shows that emName1 and emName2 hold the meters of
 * the zones with IDs 1 and 2.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EditLorlarix.UI;
using Xunit;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// The meter, guest-room and camera pages that the main window shows for a zone's device.
    /// </summary>
    public class DevicePageTests
    {
        /// <summary>The main window with folder imported from File, Import... and opened with Run Project.</summary>
        private static Form1 OpenImported(string folder)
        {
            // The caller owns the returned form, and each fact disposes it through using.
            Form1 form = new Form1();
            form.Show();
            ImportTests.ImportAndRun(form, folder);
            return form;
        }

        /// <summary>Chooses the zone and its device in the main window and gives the page it shows.</summary>
        private static Control Page(Form1 form, int zone, string device)
        {
            ListBox zones = (ListBox)Find(form, "listBoxZones");
            // Setting -1 first makes the next assignment a real change, so the list raises
            // SelectedIndexChanged even when zone is already selected. Reopening a page after
            // saving relies on this.
            zones.SelectedIndex = -1;
            zones.SelectedIndex = zone;
            ((ListView)Find(form, "listViewDevices")).Items.Cast<ListViewItem>().First(d => d.Text == device).Selected = true;
            // Single fails the test unless the device panel holds exactly one control, the page
            // for the chosen device.
            return Find(form, "panelDevice").Controls.Cast<Control>().Single();
        }

        private static Control Find(Control parent, string name)
        {
            // The search covers all descendants and takes the first match; a name that is not
            // found makes [0] throw IndexOutOfRangeException, which fails the test.
            return parent.Controls.Find(name, true)[0];
        }

        private static void Click(Control page, string button)
        {
            ((Button)Find(page, button)).PerformClick();
        }

        private static string[] Texts(Control page, params string[] names)
        {
            // Gives each named control's Text, in the order the names were passed.
            return names.Select(n => Find(page, n).Text).ToArray();
        }

        private static string[][] Rows(string sql)
        {
            // Every cell is turned to its string form so rows compare with string arrays. getData
            // gives null when nothing matches, so this is used only where rows are expected.
            return clsDataConnect.getData(sql).Select(r => r.Select(c => c.ToString()).ToArray()).ToArray();
        }

        private static void Delete(Control page, string button, string name)
        {
            // Yes answers the delete confirmation; the recorded texts let the test check that the
            // box named the item being deleted.
            using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
            {
                Click(page, button);
                Assert.Contains(dialogs.Texts, t => t.Contains(name));
            }
        }

        [Fact]
        public void TheMeterPageShowsAddsChangesAndDeletesTheZonesMeters()
        {
            using (Form1 form = OpenImported(ImportTests.SampleFolder))
            {
                // The first two of the four slot buttons carry the existing meters' names; the
                // empty ones are for adding a meter.
                Control page = Page(form, 1, "Meter");
                Assert.IsType<AmMeter>(page);
                Assert.Equal(new[] { "Main meter", "Pump meter", "", "" }, Texts(page, "button143", "button142", "button141", "button140"));
                // A filled slot loads that meter into the edit fields, and Save then changes that
                // meter's row in place.
                Click(page, "button142");
                Assert.Equal(new[] { "Pump meter", "1", "71" }, Texts(page, "textBox23", "numericUpDown34", "numericUpDown20"));
                Find(page, "textBox23").Text = "Pump meter B";
                Click(page, "button145");

                // An empty slot starts a new meter, so the next Save inserts a row instead of
                // changing the pump meter.
                Click(page, "button141");
                Find(page, "textBox23").Text = "Heater";
                ((NumericUpDown)Find(page, "numericUpDown34")).Value = 1;
                ((NumericUpDown)Find(page, "numericUpDown20")).Value = 72;
                ((ComboBox)Find(page, "comboBox29")).SelectedIndex = 1;
                // comboBox57 is set by its Text and its value lands in Phase; comboBox29's index
                // lands in emtype, as the check after Save shows.
                Find(page, "comboBox57").Text = "3";
                Click(page, "button145");

                Click(page, "button143");
                // Deleting the main meter leaves the renamed meter and the new one, in id order.
                Delete(page, "button144", "Main meter");

                Assert.Equal(new[] { new[] { "Pump meter B", "71" }, new[] { "Heater", "72" } }, Rows("select emName,sdevid from emName2 order by id"));
                Assert.Equal(new[] { "1", "3" }, Rows("select emtype,Phase from emName2 where emName='Heater'")[0]);
                // Asking for the page again shows the slots in table order, with the empty slots
                // after the filled ones.
                page = Page(form, 1, "Meter");
                Assert.Equal(new[] { "Pump meter B", "Heater", "", "" }, Texts(page, "button143", "button142", "button141", "button140"));
                // After the delete, the new meter sits in the second slot.
                Click(page, "button142");
                Assert.Equal(new[] { "Heater", "1", "72", "3" }, Texts(page, "textBox23", "numericUpDown34", "numericUpDown20", "comboBox57"));
                Assert.Equal(1, ((ComboBox)Find(page, "comboBox29")).SelectedIndex);
                ImportTests.Forget(ControlAccessData.openProjectDataBasePath);
            }
        }

        [Fact]
        public void AMeterWithoutANameIsNotSavedAndAnotherZonesPageDoesNotActOnTheLastPagesMeter()
        {
            // There are two zones, each with a meter device and one meter in its own file, so the
            // North and South pages use emName1 and emName2.
            string folder = TestProject.NewFolder();
            File.WriteAllText(Path.Combine(folder, "zone.txt"), "#Zone*1*North\nMeter/18\n#EndZone\n#Zone*2*South\nMeter/18\n#EndZone\n");
            File.WriteAllText(Path.Combine(folder, "North.txt"), "#deviceEM*电表\nNorth meter,1,10,0\n#Enddevice\n");
            File.WriteAllText(Path.Combine(folder, "South.txt"), "#deviceEM*电表\nSouth meter,1,20,0\n#Enddevice\n");
            using (Form1 form = OpenImported(folder))
            {
                Control north = Page(form, 0, "Meter");
                Click(north, "button143");
                // A name of a single space counts as no name.
                Find(north, "textBox23").Text = " ";
                Click(north, "button145");
                // The chosen meter keeps its old name, so Save rejected the blank name instead of
                // writing it.
                Assert.Equal(new[] { new[] { "North meter" } }, Rows("select emName from emName1"));

                // Nothing is chosen on the new page, so Save adds to this zone's meters.
                Control south = Page(form, 1, "Meter");
                Find(south, "textBox23").Text = "South sub";
                Click(south, "button145");
                // North's table is untouched even though a North meter was chosen when that page
                // was left.
                Assert.Equal(new[] { new[] { "North meter" } }, Rows("select emName from emName1"));
                Assert.Equal(new[] { new[] { "South meter" }, new[] { "South sub" } }, Rows("select emName from emName2 order by id"));
                ImportTests.Forget(ControlAccessData.openProjectDataBasePath);
            }
        }

        [Fact]
        public void TheGuestRoomPageShowsAddsChangesAndDeletesTheZonesRooms()
        {
            using (Form1 form = OpenImported(ImportTests.SampleFolder))
            {
                // The guest-room page is the Hot control, with three slots.
                Control page = Page(form, 1, "Guest room");
                Assert.IsType<Hot>(page);
                Assert.Equal(new[] { "Suite 101", "Suite 102", "" }, Texts(page, "button216", "button215", "button203"));
                Click(page, "button215");
                // The fields are name, subnet, device ID and the value that Save stores in
                // panelTemprature.
                Assert.Equal(new[] { "Suite 102", "1", "61", "0" }, Texts(page, "textBox45", "numericUpDown90", "numericUpDown89", "numericUpDown102"));
                Find(page, "textBox45").Text = "Suite 102B";
                ((RadioButton)Find(page, "radioButton79")).Checked = true;
                // radioButton79 makes Save store controlType 1, as the row check below shows.
                Click(page, "button218");

                // The empty third slot makes this Save add a room, which keeps controlType 0.
                Click(page, "button203");
                Find(page, "textBox45").Text = "Suite 103";
                ((NumericUpDown)Find(page, "numericUpDown90")).Value = 1;
                ((NumericUpDown)Find(page, "numericUpDown89")).Value = 62;
                ((NumericUpDown)Find(page, "numericUpDown102")).Value = 2;
                Click(page, "button218");

                Click(page, "button216");
                Delete(page, "button217", "Suite 101");

                Assert.Equal(new[] { new[] { "Suite 102B", "1", "61", "0", "1" }, new[] { "Suite 103", "1", "62", "2", "0" } },
                    Rows("select hotName,snet,sdevid,panelTemprature,controlType from hotName2 order by id"));
                // On reopening, the remaining rooms have moved up into the first slots.
                page = Page(form, 1, "Guest room");
                Assert.Equal(new[] { "Suite 102B", "Suite 103", "" }, Texts(page, "button216", "button215", "button203"));
                Click(page, "button216");
                Assert.Equal("Suite 102B", Find(page, "textBox45").Text);
                // The stored controlType 1 is shown again as radioButton79 checked.
                Assert.True(((RadioButton)Find(page, "radioButton79")).Checked);
                ImportTests.Forget(ControlAccessData.openProjectDataBasePath);
            }
        }

        [Fact]
        public void TheCameraPageShowsAddsChangesAndDeletesTheZonesCameras()
        {
            using (Form1 form = OpenImported(ImportTests.SampleFolder))
            {
                Control page = Page(form, 1, "Camera");
                // The camera page is the MonitorUI control, with three slots.
                Assert.IsType<MonitorUI>(page);
                Assert.Equal(new[] { "Door camera", "Garden camera", "" }, Texts(page, "button198", "button199", "button210"));
                Click(page, "button199");
                Assert.Equal(new[] { "Garden camera", "viewer", "secret", "rtsp://192.168.1.65/live" }, Texts(page, "textBox2", "textBox40", "textBox39", "textBox36"));
                // comboBox33's index is stored as caType, so 2 here matches the Garden camera's
                // row.
                Assert.Equal(2, ((ComboBox)Find(page, "comboBox33")).SelectedIndex);
                Find(page, "textBox2").Text = "Garden cam";
                Find(page, "textBox36").Text = "rtsp://192.168.1.66/live";
                // Only the name and URL change; the row keeps caType 2 and its empty IP and port
                // fields.
                Click(page, "button212");

                Click(page, "button210");
                Find(page, "textBox2").Text = "Gate's camera";
                ((ComboBox)Find(page, "comboBox33")).SelectedIndex = 3;
                Find(page, "textBox29").Text = "192.168.1.70";
                Find(page, "textBox30").Text = "554";
                Find(page, "textBox40").Text = "admin";
                Find(page, "textBox39").Text = "x";
                Find(page, "textBox31").Text = "101";
                ((CheckedListBox)Find(page, "checkedListBox1")).SetItemChecked(1, true);
                ((RadioButton)Find(page, "radioButton78")).Checked = true;
                // textBox74 is stored as remoteCode, radioButton78 as remoteType 1, and checking
                // the second item of checkedListBox1 as caTongDao "2".
                Find(page, "textBox74").Text = "D123";
                Click(page, "button212");

                Click(page, "button198");
                Delete(page, "button213", "Door camera");

                // Columns are named one by one so each expected array lines up; remarks stays
                // empty for both cameras.
                Assert.Equal(new[]
                {
                    new[] { "Garden cam", "2", "", "", "viewer", "secret", "rtsp://192.168.1.66/live", "", "", "", "0", "" },
                    new[] { "Gate's camera", "3", "192.168.1.70", "554", "admin", "x", "", "2", "101", "", "1", "D123" },
                }, Rows("select caName,caType,caIP,caIO,caAdmin,caPW,caURL,caTongDao,caTongDaoNum,remarks,remoteType,remoteCode from camera2 order by id"));
                page = Page(form, 1, "Camera");
                Assert.Equal(new[] { "Garden cam", "Gate's camera", "" }, Texts(page, "button198", "button199", "button210"));
                Click(page, "button199");
                Assert.Equal(new[] { "Gate's camera", "192.168.1.70", "554", "101", "D123" }, Texts(page, "textBox2", "textBox29", "textBox30", "textBox31", "textBox74"));
                Assert.Equal(3, ((ComboBox)Find(page, "comboBox33")).SelectedIndex);
                // The checked list is filled again from caTongDao, so only the item "2" is
                // checked.
                Assert.Equal(new object[] { "2" }, ((CheckedListBox)Find(page, "checkedListBox1")).CheckedItems.Cast<object>());
                Assert.True(((RadioButton)Find(page, "radioButton78")).Checked);

                // With the last camera deleted the table is empty and so are the slots.
                Delete(page, "button213", "Gate's camera");
                // After the first delete, Garden cam is the only camera and sits in the first
                // slot, so that slot is chosen before the second delete.
                Click(page, "button198");
                Delete(page, "button213", "Garden cam");
                Assert.Null(clsDataConnect.getData("select * from camera2"));
                // Both slots are cleared on the page itself, without reopening it.
                Assert.Equal(new[] { "", "" }, Texts(page, "button198", "button199"));
                ImportTests.Forget(ControlAccessData.openProjectDataBasePath);
            }
        }
    }
}
