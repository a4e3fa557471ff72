using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// The two target-list editors from the main window: Zone, Voice fail targets...
    /// (EditObjectListForm over RoomVoiceFailObject&lt;zone&gt;) and a home theater's buttons
    /// (HomeYingYuanButtonObjectForm over HomeYingYuan_ButtonObject&lt;zone&gt;), on the imported sample.
    /// </summary>
    public class TargetListTests
    {
        /// <summary>Runs job on the imported sample, answering message boxes (none may show), then removes it.</summary>
        static void Sample(Action<Form1> job)
        {
            using (Dialogs dialogs = new Dialogs())
            using (Form1 main = OpenSample())
                try
                {
                    job(main);
                    Assert.Empty(dialogs.Texts);
                }
                finally
                {
                    ImportTests.Forget(ControlAccessData.openProjectDataBasePath);
                }
        }

        /// <summary>The main window on the imported sample project, with Hall (zone 1) selected.</summary>
        static Form1 OpenSample()
        {
            Form1 main = new Form1();
            main.Show();
            ImportTests.ImportAndRun(main, ImportTests.SampleFolder);
            Assert.Equal(1, main.selectedZoneId);
            return main;
        }

        static T Get<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>Subnet, device, type, parameters 1 and 2, parameter 3 or delay, remark.</summary>
        static string[] Rows(Form form)
        {
            return Get<DataGridView>(form, "dataGridView18").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(2).Select(c => c.Value))).ToArray();
        }

        static string[] Stored(string sql)
        {
            return clsDataConnect.getData(sql).Select(r => string.Join("|", r)).ToArray();
        }

        /// <summary>A left click on a cell: the form puts its editor for that column over it.</summary>
        static void Click(Form form, int column, int row)
        {
            Call(form, "dataGridView18_CellMouseClick", Get<DataGridView>(form, "dataGridView18"), new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
        }

        /// <summary>A right click on the grid at (x, y), through the grid itself, then a menu item.</summary>
        static void Menu(Form form, string item, int x = 5, int y = 200)
        {
            DataGridView grid = Get<DataGridView>(form, "dataGridView18");
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, x, y, 0) });
            Application.DoEvents();
            Call(form, item + "_Click", null, EventArgs.Empty);
        }

        /// <summary>Text typed into a number box the way a keystroke reaches it: one change of its text.</summary>
        static void Type(Form form, string box, string text)
        {
            NumericUpDown number = Get<NumericUpDown>(form, box);
            number.Focus();
            number.Controls.OfType<TextBox>().Single().Text = text;
        }

        static void Select(Form form, params int[] rows)
        {
            DataGridView grid = Get<DataGridView>(form, "dataGridView18");
            grid.ClearSelection();
            foreach (int r in rows) grid.Rows[r].Selected = true;
        }

        /// <summary>Chooses the home theater, then its button "Movie mode".</summary>
        static HomeYingYuanButtonObjectForm MovieMode(Form1 main)
        {
            Get<ListView>(main, "listViewDevices").Items.Cast<ListViewItem>().First(i => i.Text == "Cinema").Selected = true;
            ListBox buttons = Get<ListBox>(main, "listBoxHomeButtons");
            Assert.Equal(new object[] { "Movie mode" }, buttons.Items.Cast<object>().Select(i => i.ToString()));
            buttons.SelectedIndex = 0;
            HomeYingYuanButtonObjectForm form = main.homeButtonTargetsForm();
            form.Show();
            return form;
        }

        [Fact]
        public void VoiceFailTargetsAreEditedSavedAndShownAgain()
        {
            Sample(main =>
            {
                using (EditObjectListForm form = main.voiceFailTargetsForm())
                {
                    form.Show();
                    Assert.Equal("Voice fail targets - Hall", form.Text);
                    Assert.Equal(new[] { "1|10|Universal switch|1|Off|N/A|", "1|20|Curtain module|1|Off|N/A|", "1|21|Scene|5|0|N/A|" }, Rows(form));

                    // Quick add one row, make it a curtain that stops, on subnet 7, with a remark.
                    Get<NumericUpDown>(form, "numericUpDown65").Value = 1;
                    Get<Button>(form, "button64").PerformClick();
                    Click(form, 4, 3);
                    Get<ComboBox>(form, "comboBox40").Text = Languages.aCurtainModule;
                    Click(form, 6, 3);
                    Get<ComboBox>(form, "comboBox39").Text = Languages.aStop;
                    Click(form, 2, 3);
                    Get<NumericUpDown>(form, "numericUpDown14").Value = 7;
                    Click(form, 8, 3);
                    Get<TextBox>(form, "textBox54").Text = "it's";
                    // The switch goes on; the scene row goes.
                    Click(form, 6, 0);
                    Get<ComboBox>(form, "comboBox39").Text = Languages.aOn;
                    Select(form, 2);
                    Menu(form, "aim_delete");
                    Get<Button>(form, "button63").PerformClick();
                }
                Assert.Equal(new[] { "1|10|2|1|255|", "1|20|3|1|2|", "7|0|3|0|0|it's" }, Stored("select SubNet,Devid,dtype,object1,object2,remark from RoomVoiceFailObject1 order by ID"));
                using (EditObjectListForm form = main.voiceFailTargetsForm())
                {
                    form.Show();
                    Assert.Equal(new[] { "1|10|Universal switch|1|On|N/A|", "1|20|Curtain module|1|Off|N/A|", "7|0|Curtain module|0|Stop|N/A|it's" }, Rows(form));
                }
            });
        }

        [Fact]
        public void WithoutAZoneTheVoiceFailTargetsDoNotOpen()
        {
            using (Dialogs dialogs = new Dialogs())
            using (Form1 main = new Form1())
            {
                main.Show();
                Assert.Null(main.voiceFailTargetsForm());
                Assert.Contains(dialogs.Texts, t => t.Contains("select a zone"));
            }
        }

        [Fact]
        public void AHomeTheaterButtonsTargetsAreEditedSavedAndShownAgain()
        {
            Sample(main =>
            {
                using (HomeYingYuanButtonObjectForm form = MovieMode(main))
                {
                    Assert.Contains("Movie mode", form.Text);
                    // The type 6 row shows its label, so Save keeps it.
                    Assert.Equal(new[] { "1|40|Universal switch|1|On|0|", "1|20|Curtain module|1|Off|0|", "1|41|Switch control|1|0|0|" }, Rows(form));
                    Click(form, 7, 0);
                    Get<NumericUpDown>(form, "numericUpDown1").Value = 250;
                    Click(form, 6, 2);
                    Get<NumericUpDown>(form, "numericUpDown8").Value = 9;
                    Click(form, 6, 1);
                    Get<ComboBox>(form, "comboBox39").Text = Languages.aOn;
                    Get<Button>(form, "button63").PerformClick();
                }
                Assert.Equal(new[] { "1|40|2|1|255|250", "1|20|3|1|1|0", "1|41|6|1|9|0" }, Stored("select SubnetID,DeviceID,Stype,Object1,Object2,Object3 from HomeYingYuan_ButtonObject1 where belong_BtnID=1 and belong_DeviceID=1 order by ID"));

                // The device page's button opens it again.
                string[] shown = null;
                using (new Dialogs(onForm: f => { shown = Rows(f); f.Close(); }))
                    Get<Button>(main, "buttonHomeButtonTargets").PerformClick();
                Assert.Equal(new[] { "1|40|Universal switch|1|On|250|", "1|20|Curtain module|1|On|0|", "1|41|Switch control|1|9|0|" }, shown);
            });
        }

        [Fact]
        public void ARowCopiedInOneFormIsPastedIntoTheOther()
        {
            Sample(main =>
            {
                using (HomeYingYuanButtonObjectForm buttons = MovieMode(main))
                using (EditObjectListForm voice = main.voiceFailTargetsForm())
                {
                    voice.Show();
                    // Rows 0 and 2 stay selected under the right click on row 1.
                    Select(buttons, 0, 2);
                    Menu(buttons, "aim_copy", 50, 28 + 35);
                    Assert.Equal(2, copyCutPaste.aim_object_list.Count);
                    // No row selected: the copies are added; parameter 3 and the remark are not carried.
                    Menu(voice, "aim_paste");
                    Assert.Equal(new[] { "1|40|Universal switch|1|On|N/A|", "1|41|Switch control|1|0|N/A|" }, Rows(voice).Skip(3).OrderBy(r => r));
                    Get<Button>(voice, "button63").PerformClick();
                    Assert.Equal(new[] { "1|40|2|1|255", "1|41|6|1|0" }, Stored("select SubNet,Devid,dtype,object1,object2 from RoomVoiceFailObject1 where ID>3").OrderBy(r => r));

                    // One row copied onto a selected row replaces it; its delay becomes N/A and is stored as 0.
                    Select(voice, 1);
                    Menu(voice, "aim_copy");
                    Select(buttons, 0);
                    Menu(buttons, "aim_paste");
                    Assert.Equal("1|20|Curtain module|1|Off|N/A|", Rows(buttons)[0]);
                    Get<Button>(buttons, "button63").PerformClick();
                    Assert.Equal("1|20|3|1|2|0", Stored("select SubnetID,DeviceID,Stype,Object1,Object2,Object3 from HomeYingYuan_ButtonObject1 order by ID")[0]);
                }
            });
        }

        [Fact]
        public void TheEditModesWriteOneRowAllRowsOrCountingRowsAndATypedValueWraps()
        {
            Sample(main =>
            {
                EditObjectListForm form = main.voiceFailTargetsForm();
                form.Show();
                Get<NumericUpDown>(form, "numericUpDown65").Value = 2;
                Get<Button>(form, "button64").PerformClick();
                NumericUpDown device = Get<NumericUpDown>(form, "numericUpDown13");
                Func<string> devices = () => string.Join(",", Rows(form).Select(r => r.Split('|')[1]));

                // Single row: only the clicked row.
                Select(form, 1);
                Click(form, 3, 1);
                device.Value = 30;
                Assert.Equal("10,30,21,0,0", devices());
                // All rows: one selected row means every row; more mean the selected ones.
                Get<RadioButton>(form, "radioButton33").Checked = true;
                device.Value = 40;
                Assert.Equal("40,40,40,40,40", devices());
                Select(form, 4, 2);
                device.Value = 41;
                Assert.Equal("40,40,41,40,41", devices());
                // Auto increment: the selected rows count up from the top one and stop at 255.
                Get<RadioButton>(form, "radioButton32").Checked = true;
                Select(form, 3, 0, 1);
                device.Value = 254;
                Assert.Equal("254,255,41,255,41", devices());
                // Parameter 2 counts only where every row holds a number: with On/Off rows, nothing.
                Select(form, 2);
                Click(form, 6, 2);
                Get<NumericUpDown>(form, "numericUpDown8").Value = 3;
                Assert.Equal(new[] { "Off", "Off", "0", "0", "0" }, Rows(form).Select(r => r.Split('|')[4]));

                // A number typed past the editor's range wraps when the grid moves on: 300 (held at
                // 256) becomes 0 and -5 (held at -1) becomes 255.
                Get<RadioButton>(form, "radioButton34").Checked = true;
                foreach (string typed in new[] { "300", "-5" })
                {
                    Select(form, 0);
                    Click(form, 2, 0);
                    for (int keys = 1; keys <= typed.Length; keys++)
                        Type(form, "numericUpDown14", typed.Substring(0, keys));
                    Select(form, 1);
                    Assert.Equal(typed == "300" ? "0" : "255", Rows(form)[0].Split('|')[0]);
                }
                form.Close();
            });
        }

        [Fact]
        public void AClickThatOnlyOpensAnEditorChangesNoRowInTheBulkModes()
        {
            Sample(main =>
            {
                using (HomeYingYuanButtonObjectForm buttons = MovieMode(main))
                using (EditObjectListForm voice = main.voiceFailTargetsForm())
                {
                    voice.Show();
                    foreach (Form form in new Form[] { voice, buttons })
                    {
                        Click(form, 8, 0);
                        Get<TextBox>(form, "textBox54").Text = "first";
                        Click(form, 8, 1);
                        Get<TextBox>(form, "textBox54").Text = "second";
                        string[] rows = Rows(form);
                        // All rows, then Auto increment: each cell of each row is clicked with its row selected.
                        foreach (string mode in new[] { "radioButton33", "radioButton32" })
                        {
                            Get<RadioButton>(form, mode).Checked = true;
                            for (int column = 2; column <= 8; column++)
                                for (int row = 0; row < rows.Length; row++)
                                {
                                    Select(form, row);
                                    Click(form, column, row);
                                }
                            Assert.Equal(rows, Rows(form));
                        }
                        // A remark typed in All rows still goes into every row.
                        Get<RadioButton>(form, "radioButton33").Checked = true;
                        Select(form, 2);
                        Click(form, 8, 2);
                        Get<TextBox>(form, "textBox54").Text = "all";
                        Assert.All(Rows(form), r => Assert.EndsWith("|all", r));
                    }
                }
            });
        }

        [Fact]
        public void AOneCharacterNumberTypedOverTheShownValueIsKept()
        {
            Sample(main =>
            {
                using (EditObjectListForm form = main.voiceFailTargetsForm())
                {
                    form.Show();
                    // The second count is typed after the form has read the first.
                    Type(form, "numericUpDown65", "1");
                    Get<Button>(form, "button64").PerformClick();
                    Type(form, "numericUpDown65", "2");
                    Get<Button>(form, "button64").PerformClick();
                    Assert.Equal(6, Rows(form).Length);
                    // A new row's subnet editor opens at the 0 that it already shows.
                    Click(form, 2, 5);
                    Type(form, "numericUpDown14", "7");
                    Select(form, 1);
                    Assert.Equal("7", Rows(form)[5].Split('|')[0]);
                }
            });
        }

        [Fact]
        public void TheStoredCodesAndTheirLabelsConvertBothWays()
        {
            foreach (string[] pair in new[] { new[] { "255", Languages.aOn }, new[] { "0", Languages.aOff }, new[] { "7", "7" } })
            {
                Assert.Equal(pair[1], clsGloba.getOpenCloseType(pair[0]));
                Assert.Equal(pair[0], clsGloba.getOpenCloseType(pair[1]));
            }
            foreach (string[] pair in new[] { new[] { "1", Languages.aOn }, new[] { "2", Languages.aOff }, new[] { "0", Languages.aStop }, new[] { "9", "9" } })
            {
                Assert.Equal(pair[1], clsGloba.allCurtainControlType(pair[0]));
                Assert.Equal(pair[0], clsGloba.allCurtainControlType(pair[1]));
            }
            string[] labels = { Languages.aScene, Languages.aSequence, Languages.aSwitch, Languages.aCurtainModule, Languages.aSingleloop, Languages.aDiivaControl, Languages.aSwitchControl };
            foreach (Form form in new Form[] { new EditObjectListForm(), new HomeYingYuanButtonObjectForm() })
                using (form)
                {
                    for (int code = 0; code < labels.Length; code++)
                    {
                        Assert.Equal(labels[code], Call(form, "allSceneType", code.ToString()));
                        Assert.Equal(code.ToString(), Call(form, "allSceneType", labels[code]));
                    }
                    Assert.Null(Call(form, "allSceneType", "7"));
                }
        }
    }
}
