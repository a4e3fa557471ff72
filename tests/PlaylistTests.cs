/*
 * Tests the background-music page, which turns playlist files into database rows. Each test writes
 * .pls files byte by byte and opens a project, either the imported sample or a two-zone database
 * built here. It then selects a zone's Music device to reach the page and calls addPlaylist.
 * Finally it checks the page's list boxes and the rows of PlsListMusicList, PlsMusicNameList and
 * Z_Audio_List, read through the program's single shared connection.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// The background-music page (device type 7): playlists (.pls) of a zone's music buttons.
    /// </summary>
    public class PlaylistTests
    {
        /// <summary>
        /// Writes name.pls: a 128-byte header whose bytes 9 and 10 are number (big-endian), then a
        /// 128-byte record a song, its UTF-16 name from byte 2; extra is appended as it is.
        /// </summary>
        private static string Pls(string folder, string name, int number, string[] songs, byte[] extra = null)
        {
            // The list starts as 128 zero bytes so that the header can be patched in place and the
            // song records appended after it.
            List<byte> bytes = new List<byte>(new byte[128]);
            // The number is stored high byte first: 0x012C gives byte 9 = 0x01 and byte 10 = 0x2C,
            // which the page reads back as 300.
            bytes[9] = (byte)(number >> 8);
            bytes[10] = (byte)number;
            foreach (string song in songs)
            {
                byte[] record = new byte[128];
                // Encoding.Unicode is UTF-16 little-endian, and the record is zero-filled, so a
                // shorter name is followed by a 0x0000 pair. Only 126 bytes fit after offset 2, so
                // a name longer than 63 characters makes CopyTo throw.
                Encoding.Unicode.GetBytes(song).CopyTo(record, 2);
                bytes.AddRange(record);
            }
            string path = Path.Combine(folder, name + ".pls");
            // Extra bytes are not padded to a record. The 100-byte partial in the first test gives
            // a file of 128 + 3 × 128 + 100 bytes.
            File.WriteAllBytes(path, bytes.Concat(extra ?? new byte[0]).ToArray());
            return path;
        }

        /// <summary>The page of the zone's Music device, chosen in the main window.</summary>
        private static UI.BackMusicList Page(Form1 form, int zoneIndex)
        {
            ((ListBox)form.Controls.Find("listBoxZones", true)[0]).SelectedIndex = zoneIndex;
            // Selecting the zone first lists that zone's devices. The item tagged "7" is the Music
            // device, and selecting it brings up the backMusicList control.
            ListView devices = (ListView)form.Controls.Find("listViewDevices", true)[0];
            devices.Items.Cast<ListViewItem>().First(d => (string)d.Tag == "7").Selected = true;
            return (UI.BackMusicList)form.Controls.Find("backMusicList", true)[0];
        }

        private static string[] Items(Control page, string listBox)
        {
            return ((ListBox)page.Controls.Find(listBox, true)[0]).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static string[] Rows(string sql)
        {
            // A query with no rows may return null, and ?? turns that into an empty array so that
            // Assert.Empty works. Each row's values are joined with "|".
            return (clsDataConnect.getData(sql) ?? new object[0][]).Select(r => string.Join("|", r)).ToArray();
        }

        /// <summary>Two zones with a Music device each; zone 1 has buttons 1 and 2, zone 2 button 1.</summary>
        private static string MusicProject()
        {
            // Create leaves the shared connection open on the new database, so the statements
            // below go into it.
            string path = TestProject.Create("music");
            for (int zone = 1; zone <= 2; zone++)
            {
                clsDataConnect.ExceSql("insert into sZone(zoneName,backimage) values(?,'')", "Zone " + zone);
                clsDataConnect.ExceSql("insert into cDeviceOrder(cDevice_Name,cDevice_cid,cDevice_orderNum,sZone_ID) values('Music',7,7,?)", zone);
                // Each zone gets its own musicName table, numbered by the zone's ID, whose row IDs
                // are the button numbers.
                clsDataConnect.ExceSql(string.Format("create table musicName{0}(id AutoIncrement not null primary key,musicName string)", zone));
                // 3 - zone gives zone 1 two buttons and zone 2 one.
                for (int button = 1; button <= 3 - zone; button++)
                    clsDataConnect.ExceSql(string.Format("insert into musicName{0}(musicName) values(?)", zone), "Button " + button);
            }
            // The connection is closed so that the form's openProjectDataBase can open this file
            // itself.
            clsDataConnect.closeDataConnect();
            return path;
        }

        [Fact]
        public void PlaylistsAreAddedToTheImportedSamplesMusicButtonAndAddingOneAgainReplacesItsSongs()
        {
            string folder = TestProject.NewFolder();
            // A 0x0000 pair ends a name; a trailing partial record (100 bytes) is left out.
            byte[] partial = new byte[100];
            Encoding.Unicode.GetBytes("Lost").CopyTo(partial, 2);
            string morning = Pls(folder, "早晨", 0x012C, new[] { "晴天 Sunny", "Yesterday\0junk", "月亮代表我的心" }, partial);
            string evening = Pls(folder, "Evening", 2, new[] { "Night song", "夜曲" });
            using (Form1 form = new Form1())
            {
                form.Show();
                // In the imported sample, the first zone's Music device has the single button
                // "Hall music", so both playlists go to button 1 of zone 1.
                ImportTests.ImportAndRun(form, ImportTests.SampleFolder);
                UI.BackMusicList page = Page(form, 0);
                Assert.Equal(new[] { "Hall music" }, Items(page, "listBoxButtons"));

                page.addPlaylist(morning);
                page.addPlaylist(evening);
                Assert.Equal(new[] { "1|早晨|300|1|1", "2|Evening|2|1|1" }, Rows("select ID,plsName,plsNumber,music_btn_id,zone_id from PlsListMusicList order by ID"));
                Assert.Equal(new[] { "早晨", "Evening" }, Items(page, "listBoxPlaylists"));
                Assert.Equal(new[] { "Night song", "夜曲" }, Items(page, "listBoxSongs"));
                Assert.Equal(new[] { "晴天 Sunny|1", "Yesterday|1", "月亮代表我的心|1", "Night song|2", "夜曲|2" }, Rows("select musicName,plsID from PlsMusicNameList order by ID"));

                // The same file is rewritten with new songs. Re-adding it replaces playlist 1's
                // songs instead of adding a third playlist, and the new song rows get higher IDs,
                // so they are listed last.
                Pls(folder, "早晨", 0x012C, new[] { "Sunrise", "日出" });
                page.addPlaylist(morning);
                Assert.Equal(new[] { "Sunrise", "日出" }, Items(page, "listBoxSongs"));
                Assert.Equal(new[] { "Night song|2", "夜曲|2", "Sunrise|1", "日出|1" }, Rows("select musicName,plsID from PlsMusicNameList order by ID"));
                Assert.Equal(2, Rows("select * from PlsListMusicList").Length);
                Assert.Equal(new[] { "1|早晨", "1|Evening" }, Rows("select ZAudioID,ZAudioName from Z_Audio_List order by ID"));
                ImportTests.Forget(ControlAccessData.openProjectDataBasePath);
            }
        }

        [Fact]
        public void EachDeleteRemovesWhatItSaysAndNoMore()
        {
            string folder = TestProject.NewFolder();
            string jazz = Pls(folder, "Jazz", 1, new[] { "So What", "Blue" });
            string rock = Pls(folder, "Rock", 2, new[] { "摇滚" });
            using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
            using (Form1 form = new Form1())
            {
                form.Show();
                form.openProjectDataBase(MusicProject());
                // The setup is Jazz on zone 2's button; Jazz and Rock on zone 1's button 1; Jazz
                // and Rock on zone 1's button 2.
                UI.BackMusicList page = Page(form, 1);
                page.addPlaylist(jazz);
                page = Page(form, 0);
                page.addPlaylist(jazz);
                page.addPlaylist(rock);
                ListBox buttons = (ListBox)page.Controls.Find("listBoxButtons", true)[0];
                buttons.SelectedIndex = 1;
                page.addPlaylist(jazz);
                page.addPlaylist(rock);
                buttons.SelectedIndex = 0;
                // Jazz of zone 1's button 1 only.
                ((ListBox)page.Controls.Find("listBoxPlaylists", true)[0]).SelectedIndex = 0;
                ((Button)page.Controls.Find("buttonDelete", true)[0]).PerformClick();
                Assert.Equal(new[] { "Rock" }, Items(page, "listBoxPlaylists"));
                Assert.Equal(new[] { "Jazz|1|2", "Rock|1|1", "Jazz|2|1", "Rock|2|1" }, Rows("select plsName,music_btn_id,zone_id from PlsListMusicList order by zone_id desc,music_btn_id,ID"));
                // The six songs that remain are Jazz 2 + Rock 1 on zone 1's button 2, Rock 1 on
                // button 1, and Jazz 2 on zone 2.
                Assert.Equal(6, Rows("select * from PlsMusicNameList").Length);

                ((Button)page.Controls.Find("buttonDeleteButton", true)[0]).PerformClick();
                Assert.Empty(Items(page, "listBoxPlaylists"));
                // Deleting the selected button removes only its remaining Rock. Button 2's
                // playlists keep music_btn_id 2.
                Assert.Equal(new[] { "Jazz|1|2", "Jazz|2|1", "Rock|2|1" }, Rows("select plsName,music_btn_id,zone_id from PlsListMusicList order by zone_id desc,music_btn_id,ID"));

                ((Button)page.Controls.Find("buttonDeleteZone", true)[0]).PerformClick();
                // Deleting zone 1 removes all of that zone's playlists and songs, leaving zone 2's
                // Jazz with its two songs.
                Assert.Equal(new[] { "Jazz|1|2" }, Rows("select plsName,music_btn_id,zone_id from PlsListMusicList"));
                Assert.Equal(new[] { "So What", "Blue" }, Rows("select musicName from PlsMusicNameList order by ID"));
                Assert.Equal(3, dialogs.Texts.Count);
            }
        }

        [Fact]
        public void AFileWithoutAHeaderAndSongsGetsTheMessageAndSavesNothing()
        {
            string folder = TestProject.NewFolder();
            string empty = Path.Combine(folder, "Empty.pls");
            File.WriteAllBytes(empty, new byte[0]);
            string shortFile = Path.Combine(folder, "Short.pls");
            File.WriteAllBytes(shortFile, new byte[100]);
            // The four rejected cases are a zero-byte file, a file shorter than the header, a
            // header with no songs, and a playlist number of 0.
            string[] files = { empty, shortFile, Pls(folder, "HeaderOnly", 5, new string[0]), Pls(folder, "NumberZero", 0, new[] { "Song" }) };
            using (Dialogs dialogs = new Dialogs())
            using (Form1 form = new Form1())
            {
                form.Show();
                form.openProjectDataBase(MusicProject());
                UI.BackMusicList page = Page(form, 0);
                foreach (string file in files)
                    page.addPlaylist(file);
                // Each file must raise its own "holds no playlist" message, and none of them may
                // write a row to any of the three tables.
                Assert.Equal(files.Length, dialogs.Texts.Count(t => t.Contains("holds no playlist")));
                Assert.Empty(Rows("select * from PlsListMusicList"));
                Assert.Empty(Rows("select * from PlsMusicNameList"));
                Assert.Empty(Rows("select * from Z_Audio_List"));
            }
        }
    }
}
