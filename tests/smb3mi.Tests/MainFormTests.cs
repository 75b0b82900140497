/*
 * Drives MainForm without showing it, through its private methods and controls by reflection, and
 * checks list labels, per-bank song counts, the saved project XML and the bytes written to a ROM.
 * Setting a text box's Text raises no LostFocus, so the tests call those handlers themselves. Each
 * test gets a fresh form and its own temp folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace smb3mi.Tests
{
    public class MainFormTests : Helpers
    {
        /// <summary>
        /// banks is read as a plain Array so the test needs no access to its element type; each
        /// element's songsList gives the count.
        /// </summary>
        private static int songCount(MainForm form, int bank)
        {
            return get<ICollection>(get<Array>(form, "banks").GetValue(bank), "songsList").Count;
        }

        [Fact]
        public void addSong_listsFirstMapSongOfBank1()
        {
            using (MainForm form = new MainForm())
            {
                call(form, "addSong", simpleSong("a", "Overworld"));
                // The first song in bank index 0 is labelled 21 before its title.
                Assert.Equal(new[] { "21 - Overworld" }, labels(form));
            }
        }

        [Fact]
        public void removeSong_relabelsTheSongLeft()
        {
            using (MainForm form = new MainForm())
            {
                call(form, "addSong", simpleSong("a", "First"));
                call(form, "addSong", simpleSong("b", "Second"));
                Assert.Equal(new[] { "21 - First", "22 - Second" }, labels(form));

                get<ListBox>(form, "listbox_songs").SelectedIndex = 0;
                // removeSong acts on the selected row, so index 0 is chosen first; the song left
                // then takes label 21.
                call(form, "removeSong");
                Assert.Equal(new[] { "21 - Second" }, labels(form));
            }
        }

        [Fact]
        public void switchingBanks_addsToTheSelectedBankOnly()
        {
            using (MainForm form = new MainForm())
            {
                ComboBox banks = get<ComboBox>(form, "combobox_banks");
                banks.SelectedIndex = 2;
                call(form, "addSong", simpleSong("a", "Castle"));
                // With bank index 2 selected the first song is labelled 61; switching back to
                // index 0 shows an empty list, so the song went to bank 2 only.
                Assert.Equal(new[] { "61 - Castle" }, labels(form));

                banks.SelectedIndex = 0;
                Assert.Empty(labels(form));
            }
        }

        [Fact]
        public void newProject_emptiesBanksAndRestoresOptions()
        {
            using (MainForm form = new MainForm())
            {
                call(form, "addSong", simpleSong("a", "First"));
                get<ComboBox>(form, "combobox_banks").SelectedIndex = 4;
                call(form, "addSong", simpleSong("b", "Second"));
                get<TextBox>(form, "tb_bank1").Text = "31";
                // The handler is called by hand so the typed 31 is taken as if the box had lost
                // focus; newProject must then put back 20.
                call(form, "tb_bank1_LostFocus", null, EventArgs.Empty);
                get<CheckBox>(form, "checkbox_reuben").Checked = true;

                call(form, "newProject");

                for (int i = 0; i < 7; i++)
                {
                    Assert.Equal(0, songCount(form, i));
                    // Defaults are 0x20 + 2 * i in two hex digits: i = 0 gives 20, i = 6 gives 2C.
                    Assert.Equal((0x20 + 2 * i).ToString("X2"), get<TextBox>(form, "tb_bank" + (i + 1)).Text);
                }
                Assert.Empty(labels(form));
                Assert.Equal("7E2B4", get<TextBox>(form, "tb_tableAddress").Text);
                Assert.False(get<CheckBox>(form, "checkbox_reuben").Checked);
                Assert.False(get<bool>(form, "reubenROM"));
            }
        }

        [Fact]
        public void saveProject_writesBanksOptionsAndSongFiles()
        {
            using (MainForm form = new MainForm())
            {
                String a = simpleSong("a", "First");
                String b = simpleSong("b", "Second");
                call(form, "addSong", a);
                get<ComboBox>(form, "combobox_banks").SelectedIndex = 2;
                call(form, "addSong", b);
                String file = Path.Combine(dir, "project.xml");

                call(form, "saveProject", file);

                String nl = Environment.NewLine;
                // Seven bank elements in order, two-space indent and Environment.NewLine line
                // ends; empty banks are self-closing and song paths are written as passed to
                // addSong.
                Assert.Equal("<project ROMBanks=\"20,22,24,26,28,2A,2C\" BankTable=\"7E2B4\" reuben=\"False\">" + nl +
                    "  <bank>" + nl + "    <song file=\"" + a + "\" />" + nl + "  </bank>" + nl +
                    "  <bank />" + nl +
                    "  <bank>" + nl + "    <song file=\"" + b + "\" />" + nl + "  </bank>" + nl +
                    "  <bank />" + nl + "  <bank />" + nl + "  <bank />" + nl + "  <bank />" + nl +
                    "</project>", Encoding.UTF8.GetString(File.ReadAllBytes(file)));
            }
        }

        [Fact]
        public void loadProject_placesTheSongsOfEveryBank()
        {
            String project = Path.Combine(dir, "project.xml");
            // The project lists only two banks and has no whitespace; bank indexes 0 and 1 each
            // get one song.
            File.WriteAllText(project, "<project ROMBanks=\"20,22,24,26,28,2A,2C\" BankTable=\"7E2B4\" reuben=\"False\">" +
                "<bank><song file=\"" + simpleSong("a", "First") + "\"/></bank>" +
                "<bank><song file=\"" + simpleSong("b", "Second") + "\"/></bank></project>");
            String rom = expandedRom("test.nes");

            using (MainForm form = new MainForm())
            {
                call(form, "loadProject", project);
                Assert.Equal(new[] { "21 - First" }, labels(form));
                Assert.Equal("Songs successfully inserted!", call(form, "injectToROM", rom));

                byte[] data = File.ReadAllBytes(rom);
                foreach (int bank in new[] { 0x20, 0x22 })
                {
                    // Bank 0x20 starts at 0x20 * 0x2000 + 0x10 = 0x40010 and bank 0x22 at 0x44010,
                    // past the 16-byte iNES header.
                    int start = bank * 0x2000 + 0x10;
                    // Both banks carry identical bytes because each holds one simpleSong built the
                    // same way.
                    Assert.Equal(new byte[] { 0x00, 0xFF }, slice(data, start + 1856, 2));
                    Assert.Equal(new byte[] { 0x10, 0x9A, 0xA8, 0x03, 0x06, 0x00, 0x00, 0xFF }, slice(data, start + 1900, 8));
                }

                get<ComboBox>(form, "combobox_banks").SelectedIndex = 1;
                // Bank index 1 labels its first song 41.
                Assert.Equal(new[] { "41 - Second" }, labels(form));
            }
        }

        [Fact]
        public void options_keepLastValueOnBadTextAndReubenOffsetsTheTable()
        {
            using (MainForm form = new MainForm())
            {
                TextBox bank1 = get<TextBox>(form, "tb_bank1");
                bank1.Text = "G1";
                call(form, "tb_bank1_LostFocus", null, EventArgs.Empty);
                // G1 is not hex, so the box falls back to its last value 20; the address box below
                // does the same with 7Z2B4.
                Assert.Equal("20", bank1.Text);

                TextBox address = get<TextBox>(form, "tb_tableAddress");
                address.Text = "7Z2B4";
                call(form, "tb_tableAddress_LostFocus", null, EventArgs.Empty);
                Assert.Equal("7E2B4", address.Text);

                get<CheckBox>(form, "checkbox_reuben").Checked = true;
                // Checking the reuben box alone rewrites the address from 7E2B4 to FE160.
                Assert.Equal("FE160", address.Text);

                String rom = expandedRom("test.nes");
                call(form, "addSong", simpleSong("a", "First"));
                Assert.Equal("Songs successfully inserted!", call(form, "injectToROM", rom));
                // With reuben on, the seven default bank numbers are written at FE160 with 0x80
                // added to each: 0x20 becomes 0xA0, 0x2C becomes 0xAC.
                Assert.Equal(new byte[] { 0xA0, 0xA2, 0xA4, 0xA6, 0xA8, 0xAA, 0xAC }, slice(File.ReadAllBytes(rom), 0xFE160, 7));
            }
        }
    }
}
