/*
 * Drives each job of FrmMain through its menu handlers, its key handler or its dialogs, and checks
 * the grid, title, status bar and bytes of ModData.dataBuffer. Each test opens its own main window
 * with Ui.Start. Ui.Cell and Ui.Type address the grid by column, then row. Ui.Answer runs an
 * action and answers the dialogs it raises in the order given.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using A588.Model;
using Xunit;

namespace A588.Tests
{
    /// <summary>
    /// The jobs of the program, each started where the user starts it.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartShowsTheDefaultChannelsBandPortAndClock()
        {
            // A new window starts in the 136 - 174 MHz band with Chinese texts, 128 channel rows,
            // the default channels, port COM1 and today's date in the clock.
            using (FrmMain main = Ui.Start())
            {
                Assert.Equal("A588 [136 - 174 MHz]", main.Text);
                Assert.Equal("文件(&F)", Ui.Get<ToolStripMenuItem>(main, "menu_File").Text);
                Assert.Equal(128, Ui.Grid(main).Rows.Count);
                Assert.Equal("149.02500", Ui.Cell(main, 0, 0));
                Assert.Equal("149.11250", Ui.Cell(main, 1, 5));
                Assert.Equal("", Ui.Cell(main, 0, 6));
                Assert.Equal("COM1", Ui.Get<ToolStripStatusLabel>(main, "lblPort").Text);
                Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), Ui.Get<ToolStripStatusLabel>(main, "lblTime").Text);
            }
        }

        [Fact]
        public void SavedFileOpensAgainAndAnotherFormatIsRefused()
        {
            // The save path is a new name in the temp folder; the other file holds plain text,
            // which Open has to refuse.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".data"), other = Path.GetTempFileName();
            File.WriteAllText(other, "not a data file");
            using (FrmMain main = Ui.Start())
            {
                // Clearing channel 0's transmit frequency and naming channel 1 gives Open two
                // edits to bring back.
                Ui.Type(main, 1, 0, "");
                Ui.Type(main, 10, 1, "Base");
                string saved = null;
                Ui.Answer(() => Ui.Click(main, "Menu_Save_Click"), Ui.FileDialog(path), Ui.MessageBox(text => saved = text));
                Assert.Equal(Ui.Text("9008"), saved);
                // Channel 0 has no name, so its ten name bytes at addrChName are left as 0xFF.
                Assert.All(new ArraySegment<byte>(ModData.dataBuffer, ModData.addrChName, 10), b => Assert.Equal(0xFF, b));
                Assert.Equal("A588 [136 - 174 MHz] [" + path + "]", main.Text);

                Ui.Click(main, "Menu_New_Click");
                // New restores the default transmit frequency and drops the path from the title.
                Assert.Equal("149.02500", Ui.Cell(main, 1, 0));
                Assert.Equal("A588 [136 - 174 MHz]", main.Text);

                Ui.Answer(() => Ui.Click(main, "Menu_Open_Click"), Ui.FileDialog(path));
                Assert.Equal("A588 [136 - 174 MHz] [" + path + "]", main.Text);
                Assert.Equal("", Ui.Cell(main, 1, 0));
                // Column 3 is empty as well, since a channel without a transmit frequency keeps no
                // encode tone.
                Assert.Equal("", Ui.Cell(main, 3, 0));
                Assert.Equal("Base", Ui.Cell(main, 10, 1));

                byte[] kept = (byte[])ModData.dataBuffer.Clone();
                string refused = null;
                Ui.Answer(() => Ui.Click(main, "Menu_Open_Click"), Ui.FileDialog(other), Ui.MessageBox(text => refused = text));
                // The refused file leaves the buffer byte for byte as it was and keeps the earlier
                // path in the title.
                Assert.Equal(Ui.Text("9007"), refused);
                Assert.Equal(kept, ModData.dataBuffer);
                Assert.Equal("A588 [136 - 174 MHz] [" + path + "]", main.Text);
            }
        }

        [Fact]
        public void GridEditingFillsNewRowsAndClearsRows()
        {
            using (FrmMain main = Ui.Start())
            {
                // Typing a receive frequency into the empty row 7 fills in the same transmit
                // frequency, the first tone code and power item 2.
                Ui.Type(main, 0, 7, "145.5");
                Assert.Equal("145.50000", Ui.Cell(main, 0, 7));
                Assert.Equal("145.50000", Ui.Cell(main, 1, 7));
                Assert.Equal(MemoryChannel.QtDqtCode[0], Ui.Cell(main, 3, 7));
                Assert.Equal(MemoryChannel.PowerItems[2], Ui.Cell(main, 5, 7));

                // Choosing a decode tone in column 2 carries the same code into encode column 3.
                Ui.Choose(main, 2, 7, "D023N");
                Assert.Equal("D023N", Ui.Cell(main, 3, 7));

                // Clearing the transmit frequency empties the encode tone. 12 MHz lies outside the
                // band, so its cell stays empty, and clearing row 0's receive frequency also
                // empties its decode column.
                Ui.Type(main, 1, 7, "");
                Assert.Equal("", Ui.Cell(main, 3, 7));
                Ui.Type(main, 0, 8, "12");
                Assert.Equal("", Ui.Cell(main, 0, 8));
                Ui.Type(main, 0, 0, "");
                Assert.Equal("", Ui.Cell(main, 2, 0));

                // SaveData writes the grid into ModData.dataBuffer, so LoadCH reads back what the
                // edits left.
                main.SaveData();
                MemoryChannel ch = ModData.LoadCH(7);
                Assert.Equal("", ch.TxFreq);
                Assert.Equal("D023N", ch.Dec);
                Assert.Equal("", ModData.LoadCH(0).RxFreq);
            }
        }

        [Fact]
        public void ChosenBandBlanksTheGridAndSurvivesSaveOpenAndLanguage()
        {
            string path = Path.GetTempFileName();
            using (FrmMain main = Ui.Start())
            {
                ComboBox band = Ui.Get<ComboBox>(Ui.Get<FrmModel>(main, "frmModel"), "cboModel");
                band.SelectedIndex = 4;
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, which
                // fires only on a user's choice, so the handler is called directly.
                Ui.Call(Ui.Get<FrmModel>(main, "frmModel"), "CboModel_SelectionChangeCommitted", band, EventArgs.Empty);
                Assert.Equal("A588 [400 - 470 MHz]", main.Text);
                // The default 149.02500 of channel 0 lies outside 400 - 470 MHz and now reads
                // empty.
                Assert.Equal("", Ui.Cell(main, 0, 0));

                Ui.Type(main, 0, 0, "435.125");
                // 145 MHz is refused in this band, while 435.125 is completed to five decimals.
                Ui.Type(main, 0, 1, "145");
                Assert.Equal("435.12500", Ui.Cell(main, 0, 0));
                Assert.Equal("", Ui.Cell(main, 0, 1));

                // With curPath set, Save writes there without a file dialog, so only its message
                // box needs an answer.
                main.curPath = path;
                Ui.Answer(() => Ui.Click(main, "Menu_Save_Click"), Ui.MessageBox(text => { }));
                Ui.Click(main, "Menu_New_Click");
                // New goes back to band 0; opening the file brings back band 4 together with the
                // channel.
                Assert.Equal(0, band.SelectedIndex);
                Ui.Call(main, "OpenFile", path);
                main.RefreshAll();
                Assert.Equal(4, band.SelectedIndex);
                Assert.Equal("435.12500", Ui.Cell(main, 0, 0));

                // Switching the language has to keep the chosen band and channel.
                main.SetLang("ENG");
                Assert.Equal(4, band.SelectedIndex);
                Assert.Equal("435.12500", Ui.Cell(main, 0, 0));
            }
        }

        [Fact]
        public void LanguageSwitchChangesEveryTextBothWays()
        {
            using (FrmMain main = Ui.Start())
            {
                main.SetLang("ENG");
                Assert.Equal("File(&F)", Ui.Get<ToolStripMenuItem>(main, "menu_File").Text);
                Assert.Equal("RX Freq", Ui.Grid(main).Columns[0].HeaderText);
                Assert.Equal("Band", Ui.Get<Label>(Ui.Get<FrmModel>(main, "frmModel"), "lblModel").Text);
                // The language is also kept in the memory image: 0 after ENG and 1 after CHS.
                Assert.Equal(0, ModData.LoadLang());

                main.SetLang("CHS");
                Assert.Equal("文件(&F)", Ui.Get<ToolStripMenuItem>(main, "menu_File").Text);
                Assert.Equal("接收频率", Ui.Grid(main).Columns[0].HeaderText);
                Assert.Equal(1, ModData.LoadLang());
            }
        }

        [Fact]
        public void OptionalFunctionsOkStoresAndCancelDrops()
        {
            using (FrmMain main = Ui.Start())
            {
                // OK stores squelch index 5, and dual watch as 1, into the image.
                Ui.Answer(() => Ui.Click(main, "menu_CommonSet_Click"), Ui.On<FrmCommonSet>(dialog =>
                {
                    Ui.Get<ComboBox>(dialog, "cboSQL").SelectedIndex = 5;
                    Ui.Get<CheckBox>(dialog, "chkDualWatch").Checked = true;
                    Ui.Get<Button>(dialog, "btnOk").PerformClick();
                }));
                Assert.Equal(5, ModData.LoadSQL());
                Assert.Equal(1, ModData.LoadDualWatch());

                Ui.Answer(() => Ui.Click(main, "menu_CommonSet_Click"), Ui.On<FrmCommonSet>(dialog =>
                {
                    // The dialog opens showing the stored 5, and Cancel drops the change to 7.
                    Assert.Equal(5, Ui.Get<ComboBox>(dialog, "cboSQL").SelectedIndex);
                    Ui.Get<ComboBox>(dialog, "cboSQL").SelectedIndex = 7;
                    Ui.Get<Button>(dialog, "btnCancel").PerformClick();
                }));
                Assert.Equal(5, ModData.LoadSQL());
            }
        }

        [Fact]
        public void ChosenPortShowsInTheStatusBarAndIsKeptInConfigOnExit()
        {
            string config = Path.Combine(Common.appDir, "res", "config.json");
            // Exit writes the chosen port into res/config.json, so the file's text is kept here
            // and written back in finally.
            string original = File.ReadAllText(config);
            try
            {
                using (FrmMain main = Ui.Start())
                {
                    Ui.Answer(() => Ui.Click(main, "Menu_Port_Click"), Ui.On<FrmPort>(dialog =>
                    {
                        Ui.Get<ComboBox>(dialog, "cboPort").SelectedItem = "COM3";
                        Ui.Get<Button>(dialog, "btnOk").PerformClick();
                    }));
                    // OK shows COM3 in the status bar; the next dialog picks COM5 but cancels,
                    // which leaves COM3.
                    Assert.Equal("COM3", Ui.Get<ToolStripStatusLabel>(main, "lblPort").Text);

                    Ui.Answer(() => Ui.Click(main, "Menu_Port_Click"), Ui.On<FrmPort>(dialog =>
                    {
                        Ui.Get<ComboBox>(dialog, "cboPort").SelectedItem = "COM5";
                        Ui.Get<Button>(dialog, "btnCancel").PerformClick();
                    }));
                    Assert.Equal("COM3", Ui.Get<ToolStripStatusLabel>(main, "lblPort").Text);

                    Ui.Click(main, "Menu_Exit_Click");
                }
                // Reading the file again shows that Exit saved port 3.
                Config.LoadAppConfig();
                Assert.Equal(3, Config.appConfig.port);
            }
            finally
            {
                File.WriteAllText(config, original);
            }
        }

        [Fact]
        public void AboutShowsNameVersionAndDate()
        {
            using (FrmMain main = Ui.Start())
            {
                string info = null;
                Ui.Answer(() => Ui.Click(main, "Menu_About_Click"), Ui.On<FrmAbout>(dialog =>
                {
                    info = Ui.Get<Label>(dialog, "lblInfo").Text;
                    dialog.Close();
                }));
                Assert.Contains("A588", info);
                Assert.Contains("1.0.0.0", info);
                Assert.Contains("2021-03-31", info);
            }
        }

        [Fact]
        public void MemoryEditorChangesReloadTheGridAndNonHexChangesNothing()
        {
            // Ctrl+Shift+Alt+M opens the memory editor; FrmMain_KeyDown is called with these keys
            // directly.
            KeyEventArgs keys = new KeyEventArgs(Keys.M | Keys.Control | Keys.Shift | Keys.Alt);
            using (FrmMain main = Ui.Start())
            {
                Ui.Answer(() => Ui.Call(main, "FrmMain_KeyDown", main, keys), Ui.On<FrmMemory>(dialog =>
                {
                    TextBox text = Ui.Get<TextBox>(dialog, "txtData");
                    // The line at 0x1000 holds channel 0's receive frequency 149.02500 as 00 25 90
                    // 14; changing the last three bytes to 50 12 14 makes it 141.25000 once the
                    // grid reloads.
                    text.Text = text.Text.Replace("1000: 00 25 90 14", "1000: 00 50 12 14");
                    Ui.Get<Button>(dialog, "btnOk").PerformClick();
                }));
                Assert.Equal("141.25000", Ui.Cell(main, 0, 0));

                string said = null;
                byte[] kept = (byte[])ModData.dataBuffer.Clone();
                Ui.Answer(() => Ui.Call(main, "FrmMain_KeyDown", main, keys),
                    Ui.On<FrmMemory>(dialog =>
                    {
                        TextBox text = Ui.Get<TextBox>(dialog, "txtData");
                        text.Text = text.Text.Replace("0000: FF", "0000: 00").Replace("1000: 00", "1000: ZZ");
                        Ui.Get<Button>(dialog, "btnOk").PerformClick();
                    }),
                    Ui.MessageBox(text => said = text),
                    Ui.On<FrmMemory>(dialog => Ui.Get<Button>(dialog, "btnCancel").PerformClick()));
                Assert.StartsWith(Ui.Text("9011"), said);
                Assert.Equal(kept, ModData.dataBuffer);
                Assert.Equal("141.25000", Ui.Cell(main, 0, 0));
            }
        }
    }
}
