/*
 * Edits up to four meter records stored in the table named by the constructor's channel id. On
 * load, init fills the four slot buttons from that table and keeps each row's id in the button's
 * Tag, with -1 for an empty slot. Clicking a slot makes it CurrentButton and shows its row in the
 * form. Save inserts a row or updates the selected one, and Delete removes it. Both then call
 * ResetInfo and init to clear the form and reload the buttons.
 */
using System;
using System.Linq;
using System.Windows.Forms;



namespace EditLorlarix.UI
{
    public partial class AmMeter : UserControl
    {
        /// <summary>
        /// Static, so it is shared by every AmMeter instance. Null or a button whose Tag is -1
        /// means the next save inserts a new row instead of updating one.
        /// </summary>
        private static Button CurrentButton;
        /// <summary>
        /// Static. The static AddData, SaveData and DelData read it to build the table name.
        /// </summary>
        private static int ch_id;

        /// <summary>
        /// int.Parse throws on text that is not a number. For example, "2" selects table emName2.
        /// </summary>
        public AmMeter(string _ch_id)
        {
            ch_id = int.Parse(_ch_id);
            InitializeComponent();
        }

        /// <summary>
        /// Clears all four slots first, so a slot the query does not fill keeps Tag -1 and no text.
        /// </summary>
        private void init()
        {
            CurrentButton = null;
            button143.Text = null;
            button143.Tag = -1;
            button142.Text = null;
            button142.Tag = -1;
            button141.Text = null;
            button141.Tag = -1;
            button140.Text = null;
            button140.Tag = -1;

            // Replaces the designer's type items with the localized ones, so index 0 stays single
            // phase and index 1 three phase.
            comboBox29.Items.Clear();
            comboBox29.Text = Languages.em1;
            comboBox29.Items.Add(Languages.em1);
            comboBox29.Items.Add(Languages.em3);
            comboBox29.Text = comboBox29.Items[0].ToString();

            comboBox57.Items.Clear();
            comboBox57.Items.Add("1");
            comboBox57.Items.Add("2");
            comboBox57.Items.Add("3");
            comboBox57.Text = comboBox57.Items[0].ToString();

            label361.Visible = false;
            comboBox57.Visible = false;

            textBox23.Text = "";
            numericUpDown34.Value = 0;
            numericUpDown20.Value = 0;

            this.setLanguage();
            try
            {
                string str = string.Format("select * from emName{0}",ch_id);

                object[][] obj = clsDataConnect.getData(str);

                if (obj != null)
                {
                    // The switch has cases only for rows 0 to 3, so any rows after the fourth get
                    // no button.
                    for (int i = 0; i < obj.Length; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                button143.Text = obj[i][1].ToString();
                                // Column 0 is unboxed as int to serve as the row id that later
                                // queries use.
                                button143.Tag = (int)obj[i][0];
                                break;
                            case 1:
                                button142.Text = obj[i][1].ToString();
                                button142.Tag = (int)obj[i][0];
                                break;
                            case 2:
                                button141.Text = obj[i][1].ToString();
                                button141.Tag = (int)obj[i][0];
                                break;
                            case 3:
                                button140.Text = obj[i][1].ToString();
                                button140.Tag = (int)obj[i][0];
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsGloba.MessageBoxError(ex.Message, Languages.Errors);
            }
        }

        /// <summary>
        /// A setting of "1" gives the Chinese captions, and any other value gives the English ones.
        /// </summary>
        private void setLanguage()
        {
            if (clsGloba.enghlish_china == "1")
            {
                this.label154.Text = "名称";
                this.label173.Text = "子网号";
                this.label155.Text = "设备号";
                this.label174.Text = "类型";
                this.label361.Text = "相数";
                this.button145.Text = "保存";
                this.button144.Text = "删除";
            }
            else
            {
                this.label154.Text = "Name";
                this.label173.Text = "SubNet No.";
                this.label155.Text = "Device No.";
                this.label174.Text = "Type";
                this.label361.Text = "Number Phase";
                this.button145.Text = "Save";
                this.button144.Text = "Delete";
            }
        }

        /// <summary>
        /// Clears the selection and the fields, and sets both combo boxes to their first item. This
        /// leaves the phase box at "1".
        /// </summary>
        private void ResetInfo()
        {
            CurrentButton = null;

            textBox23.Text = "";
            numericUpDown34.Value = 0;
            numericUpDown20.Value = 0;
            comboBox29.Text = comboBox29.Items[0].ToString();
            comboBox57.Text = comboBox57.Items[0].ToString();

            label361.Visible = false;
            comboBox57.Visible = false;
        }

        /// <summary>
        /// Sets CurrentButton before the query, so a failed read still leaves that button selected.
        /// Any exception returns null, for example when no row matches the Tag. Columns 1 to 5 are
        /// read in order as name, subnet, device, type and phase.
        /// </summary>
        private MeterObject read_Meter_ButtonInfo(Button button)
        {
            try
            {
                if (button == null) return null;

                CurrentButton = button;

                MeterObject _MeterObject = new MeterObject();

                string str = string.Format("select * from emName{0} where id={1} order by id asc", ch_id, (int)CurrentButton.Tag);

                object[][] obj = clsDataConnect.getData(str);

                _MeterObject.Name = obj[0][1].ToString();
                _MeterObject.SubnetID = (int)obj[0][2];
                _MeterObject.DeviceID = (int)obj[0][3];
                _MeterObject.Type = (int)obj[0][4];
                _MeterObject.Phase = (int)obj[0][5];

                return _MeterObject;
            }
            catch { return null; }
        }

        private void ShowMeterInfo(MeterObject _MeterObject)
        {
            textBox23.Text = _MeterObject.Name;
            // NumericUpDown throws if the value is outside 0 to 255, the range set in the
            // designer. This call sits outside any try.
            numericUpDown34.Value = _MeterObject.SubnetID;
            numericUpDown20.Value = _MeterObject.DeviceID;

            // Type 0 means single phase, so the phase box is hidden and reset to "1". Any other
            // type selects item 1 and shows the stored phase.
            if (_MeterObject.Type == 0)
            {
                comboBox29.Text = comboBox29.Items[0].ToString();
                comboBox57.Visible = false;
                comboBox57.Text = comboBox57.Items[0].ToString();
            }
            else
            {
                comboBox29.Text = comboBox29.Items[1].ToString();
                comboBox57.Visible = true;
                comboBox57.Text = _MeterObject.Phase.ToString();
            }
        }

        /// <summary>
        /// Doubles single quotes so the name stays inside its SQL string literal. For example,
        /// O'Neil becomes O''Neil. Null is returned as it is.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private static bool AddData(MeterObject _MeterObject)
        {
            string str = "insert into emName{0}(emName,snet,sdevid,emtype,Phase) values('{1}',{2},{3},{4},{5})";
            str = string.Format(str, ch_id, EscapeSql(_MeterObject.Name), _MeterObject.SubnetID, _MeterObject.DeviceID, _MeterObject.Type, _MeterObject.Phase);
            return clsDataConnect.ExceSql(str);
        }
        
        /// <summary>
        /// The WHERE id comes from CurrentButton.Tag, so a slot holding a real id must be selected
        /// before this runs.
        /// </summary>
        private static bool SaveData(MeterObject _MeterObject)
        {
            string str = "update emName{0} set snet={1},sdevid={2},emtype={3},Phase={4},emName='{5}' where ID={6}";
            str = string.Format(str, ch_id, _MeterObject.SubnetID, _MeterObject.DeviceID, _MeterObject.Type, _MeterObject.Phase, EscapeSql(_MeterObject.Name),(int)CurrentButton.Tag);
            return clsDataConnect.ExceSql(str);
        }

        private static bool DelData(int id)
        {
            string str = string.Format("delete * from emName{0} where ID={1}",ch_id ,id);
            return clsDataConnect.ExceSql(str);
        }

        #region Event

        private void AmMeter_Load(object sender, EventArgs e)
        {
            init();
        }

        private void button143_Click(object sender, EventArgs e)
        {
            this.ResetInfo();
            MeterObject _MeterObject = this.read_Meter_ButtonInfo(sender as Button);
            if (_MeterObject == null) return;
            this.ShowMeterInfo(_MeterObject);
        }

        private void button142_Click(object sender, EventArgs e)
        {
            this.ResetInfo();
            MeterObject _MeterObject = this.read_Meter_ButtonInfo(sender as Button);
            if (_MeterObject == null) return;
            this.ShowMeterInfo(_MeterObject);
        }

        private void button141_Click(object sender, EventArgs e)
        {
            this.ResetInfo();
            MeterObject _MeterObject = this.read_Meter_ButtonInfo(sender as Button);
            if (_MeterObject == null) return;
            this.ShowMeterInfo(_MeterObject);
        }

        private void button140_Click(object sender, EventArgs e)
        {
            this.ResetInfo();
            MeterObject _MeterObject = this.read_Meter_ButtonInfo(sender as Button);
            if (_MeterObject == null) return;
            this.ShowMeterInfo(_MeterObject);
        }

        private void button145_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is ignored, with no message shown.
            if (textBox23.Text.Trim() == "") return;

            MeterObject _MeterObject = new MeterObject();
            _MeterObject.Name = textBox23.Text.Trim();
            _MeterObject.SubnetID = (int)numericUpDown34.Value;
            _MeterObject.DeviceID = (int)numericUpDown20.Value;
            // The selected index is stored as the type, 0 or 1.
            _MeterObject.Type = comboBox29.SelectedIndex;
            // The phase is parsed even while its box is hidden. After ResetInfo it reads "1", so a
            // single-phase meter is saved with phase 1.
            _MeterObject.Phase = int.Parse(comboBox57.Text);

            // With no selection or an empty slot, the form's values are inserted as a new row.
            // Otherwise the selected row is updated.
            if ((CurrentButton == null) || ((int)CurrentButton.Tag == -1))
            {
                AddData(_MeterObject);
            }
            else
            {
                SaveData(_MeterObject);
            }
            // init reloads the slot buttons so a new or renamed meter shows up at once.
            this.ResetInfo();
            this.init();
        }

        private void button144_Click(object sender, EventArgs e)
        {
            // Delete needs a selected slot that holds a real row id.
            if ((CurrentButton == null) || ((int)CurrentButton.Tag == -1)) return;

            bool isDelete = Form1.getMessageBoxYesOrNo(Languages.SureToDelete + CurrentButton.Text + "？", Languages.tips);
            if (isDelete)
            {
                DelData((int)CurrentButton.Tag);
                this.ResetInfo();
                this.init();
            }
        }

        /// <summary>
        /// Clicking an empty part of the control drops the selection, so the next save inserts.
        /// </summary>
        private void AmMeter_MouseDown(object sender, MouseEventArgs e)
        {
            this.ResetInfo();
        }

        private void comboBox29_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0, single phase, hides the phase box and its label. Any other index shows
            // both.
            if (comboBox29.SelectedIndex == 0)
            {
                comboBox57.Visible = false;
                label361.Visible = false;
            }
            else
            {
                label361.Visible = true;
                comboBox57.Visible = true;
            }
        }

        #endregion

        /// <summary>
        /// Holds one row's values between the form fields and the SQL statements.
        /// </summary>
        private class MeterObject
        {
            public string Name;
            public int SubnetID;
            public int DeviceID;
            public int Type;
            public int Phase;
        }
    }
}
