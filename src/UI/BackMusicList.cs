/*
 * Loads the zone's music buttons once, in id order, and reloads the dependent lists on each
 * selection: a button's playlists come from PlsListMusicList by its id and the zone, and a
 * playlist's songs come from PlsMusicNameList by its ID. The buttons and playlists arrays hold the
 * query rows in list order, so a list box index picks the row whose first column feeds the next
 * query. Adding and deleting go through ControlTableObject. Each handler reloads the playlists
 * afterwards, whether or not the user confirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EditLorlarix.UI
{
    /// <summary>
    /// Background-music page (device type 7): the zone's music buttons (musicName&lt;zoneId&gt;), the
    /// chosen button's playlists (PlsListMusicList) and the chosen playlist's songs (PlsMusicNameList).
    /// </summary>
    public class BackMusicList : UserControl
    {
        private readonly int zoneId;
        /// <summary>
        /// Starts empty so that a null result from getData still leaves an array to loop over and
        /// index.
        /// </summary>
        private object[][] buttons = new object[0][];   //id, musicName
        private object[][] playlists = new object[0][]; //ID, plsName
        private ListBox listBoxButtons = new ListBox();
        private ListBox listBoxPlaylists = new ListBox();
        private ListBox listBoxSongs = new ListBox();
        private OpenFileDialog openFileDialog1 = new OpenFileDialog { Filter = "Playlist (*.pls)|*.pls|All files (*.*)|*.*" };

        public BackMusicList(int zoneId)
        {
            this.zoneId = zoneId;
            Name = "backMusicList";
            Size = new Size(500, 340);
            place(new Label(), "labelButtons", "Music buttons", 8, 8, 230, 16);
            place(listBoxButtons, "listBoxButtons", "", 8, 26, 230, 95);
            place(new Label(), "labelPlaylists", "Playlists", 8, 128, 230, 16);
            place(listBoxPlaylists, "listBoxPlaylists", "", 8, 146, 230, 150);
            place(new Label(), "labelSongs", "Songs", 250, 8, 240, 16);
            place(listBoxSongs, "listBoxSongs", "", 250, 26, 240, 270);
            place(new Button(), "buttonAdd", "Add playlist...", 8, 305, 110, 25).Click += buttonAdd_Click;
            place(new Button(), "buttonDelete", "Delete", 122, 305, 70, 25).Click += buttonDelete_Click;
            place(new Button(), "buttonDeleteButton", "Delete all (button)", 196, 305, 130, 25).Click += buttonDeleteButton_Click;
            place(new Button(), "buttonDeleteZone", "Delete all in zone", 330, 305, 130, 25).Click += buttonDeleteZone_Click;
            listBoxButtons.SelectedIndexChanged += (sender, e) => showPlaylists(null);
            listBoxPlaylists.SelectedIndexChanged += (sender, e) => showSongs();

            // The table name carries the zone number; for example, zone 3 reads musicName3.
            buttons = clsDataConnect.getData(string.Format("select id,musicName from musicName{0} order by id", zoneId)) ?? buttons;
            foreach (object[] row in buttons)
                listBoxButtons.Items.Add(row[1].ToString());
            // Setting the index raises SelectedIndexChanged, which loads the first button's
            // playlists; with no buttons all lists stay empty and buttonId stays null.
            if (buttons.Length > 0) listBoxButtons.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the control so that a Click handler can be attached in the same statement.
        /// </summary>
        private Control place(Control control, string name, string text, int x, int y, int width, int height)
        {
            control.Name = name;
            control.Text = text;
            control.SetBounds(x, y, width, height);
            Controls.Add(control);
            return control;
        }

        //所选音乐按钮的id (musicName表的id = 播放列表的music_btn_id)，未选时为null
        private string buttonId
        {
            get { return listBoxButtons.SelectedIndex < 0 ? null : buttons[listBoxButtons.SelectedIndex][0].ToString(); }
        }

        //所选按钮的播放列表，选中名称为plsName的一项
        private void showPlaylists(string plsName)
        {
            listBoxPlaylists.Items.Clear();
            listBoxSongs.Items.Clear();
            // The two ? markers take buttonId and zoneId in that order, as the parameters are
            // positional.
            playlists = buttonId == null ? null : clsDataConnect.getData("select ID,plsName from PlsListMusicList where music_btn_id=? and zone_id=? order by ID", buttonId, zoneId);
            playlists = playlists ?? new object[0][];
            foreach (object[] row in playlists)
                listBoxPlaylists.Items.Add(row[1].ToString());
            // IndexOf gives -1 when no playlist has that name, which leaves nothing selected;
            // setting the index runs showSongs, which then returns with the songs list empty.
            listBoxPlaylists.SelectedIndex = plsName == null ? -1 : listBoxPlaylists.Items.IndexOf(plsName);
        }

        //所选播放列表的歌曲
        private void showSongs()
        {
            listBoxSongs.Items.Clear();
            if (listBoxPlaylists.SelectedIndex < 0) return;
            // Column 0 of the chosen playlist row is its ID, which is matched against plsID.
            object[][] songs = clsDataConnect.getData("select musicName from PlsMusicNameList where plsID=? order by ID", playlists[listBoxPlaylists.SelectedIndex][0]);
            if (songs != null)
                foreach (object[] row in songs)
                    listBoxSongs.Items.Add(row[0].ToString());
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Without a chosen button, no dialog opens and nothing is added.
            if (buttonId != null && openFileDialog1.ShowDialog(this) == DialogResult.OK)
                addPlaylist(openFileDialog1.FileName);
        }

        /// <summary>
        /// Reads the .pls file at path into the chosen button's playlists; a file that is refused gets a message.
        /// </summary>
        internal void addPlaylist(string path)
        {
            if (!ControlTableObject.addBackMusicListAndPlsMusicNameList(path, buttonId, zoneId.ToString()))
                MessageBox.Show("The file holds no playlist (a header record and songs): " + path, Languages.tips);
            // Selects the playlist named like the file, e.g. Jazz for /music/Jazz.pls; the list is
            // reloaded even when the file was refused.
            showPlaylists(System.IO.Path.GetFileNameWithoutExtension(path));
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxPlaylists.SelectedIndex < 0) return;
            // Deletion goes by this name within the chosen button and zone.
            string plsName = listBoxPlaylists.SelectedItem.ToString();
            if (Form1.getMessageBoxYesOrNo(Languages.SureToDelete + plsName + "?", Languages.tips))
                ControlTableObject.deleteBackMusicListWithName(plsName, buttonId, zoneId.ToString());
            // Reloads even after No, which clears the selection and the songs.
            showPlaylists(null);
        }

        private void buttonDeleteButton_Click(object sender, EventArgs e)
        {
            if (buttonId != null && Form1.getMessageBoxYesOrNo(Languages.SureToDelete + "all playlists of " + listBoxButtons.SelectedItem + "?", Languages.tips))
                ControlTableObject.deleteOneButtonBackMusicListWithbtnidandzoneid(buttonId, zoneId.ToString());
            showPlaylists(null);
        }

        private void buttonDeleteZone_Click(object sender, EventArgs e)
        {
            // Needs no selection, because every button's playlists in this zone are the target.
            if (Form1.getMessageBoxYesOrNo(Languages.SureToDelete + "all playlists of this zone?", Languages.tips))
                ControlTableObject.deleteAllButtonBMCwithZoneid(zoneId.ToString());
            showPlaylists(null);
        }
    }
}
