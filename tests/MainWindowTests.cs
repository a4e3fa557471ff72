/*
 * Builds small project databases and checks what Form1 shows after openProjectDataBase opens one:
 * the zones in list order, the selected zone's devices with their type names, and how a file that
 * is not a database is refused.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EditLorlarix.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OpeningAProjectListsItsZonesAndTheSelectedZonesDevices()
        {
            string path = TestProject.Create("two zones");
            // getIdentity returns the new row's ID, which the device rows use as sZone_ID.
            int hall = clsDataConnect.getIdentity("insert into sZone(zoneName,backimage) values('Hall','')", "sZone");
            int bath = clsDataConnect.getIdentity("insert into sZone(zoneName,backimage) values('Bath','')", "sZone");
            // Drapes is inserted before Lamp but has order number 2, so Lamp listed first shows
            // the list is sorted by cDevice_orderNum. The cid values 2, 6 and 18 show as Light,
            // Curtain and Electricity meter.
            clsDataConnect.ExceSql("insert into cDeviceOrder(cDevice_Name,cDevice_cid,cDevice_orderNum,sZone_ID) values('Drapes',6,2,?)", hall);
            clsDataConnect.ExceSql("insert into cDeviceOrder(cDevice_Name,cDevice_cid,cDevice_orderNum,sZone_ID) values('Lamp',2,1,?)", hall);
            clsDataConnect.ExceSql("insert into cDeviceOrder(cDevice_Name,cDevice_cid,cDevice_orderNum,sZone_ID) values('Meter',18,1,?)", bath);
            // Closed so that the form opens the file through its own path.
            clsDataConnect.closeDataConnect();

            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.True(form.openProjectDataBase(path));
                Assert.Equal(path, ControlAccessData.openProjectDataBasePath);
                Assert.Contains(path, form.Text);

                ListBox zones = (ListBox)form.Controls.Find("listBoxZones", true)[0];
                ListView devices = (ListView)form.Controls.Find("listViewDevices", true)[0];
                Assert.Equal(new[] { "Hall", "Bath" }, zones.Items.Cast<object>().Select(z => z.ToString()));
                // On open, the first zone (Hall) is selected and its devices are listed.
                Assert.Equal(new[] { "Lamp|Light", "Drapes|Curtain" }, devices.Items.Cast<ListViewItem>().Select(d => d.Text + "|" + d.SubItems[1].Text));

                // Changing the selection reloads the device list for Bath.
                zones.SelectedIndex = 1;
                Assert.Equal(new[] { "Meter|Electricity meter" }, devices.Items.Cast<ListViewItem>().Select(d => d.Text + "|" + d.SubItems[1].Text));
            }
        }

        [Fact]
        public void AFileThatIsNotADatabaseIsNotOpened()
        {
            string path = Path.Combine(TestProject.NewFolder(), "notes.mdb");
            File.WriteAllText(path, "not a database");
            using (Dialogs dialogs = new Dialogs())
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.False(form.openProjectDataBase(path));
                // A failed open leaves no path recorded, and the message box text names the cause.
                Assert.Null(ControlAccessData.openProjectDataBasePath);
                Assert.Contains(dialogs.Texts, t => t.Contains("not a database"));
            }
        }
    }
}
