/*
 * Keeps seven song banks, each with a list of song files and a one-byte table value, and lets the
 * user edit them through the form, save and reload them as a project XML file, and write them into
 * an NES ROM. Every change to a bank's list goes through convertListToArray, which reparses each
 * file, places it in the map area or one of two level areas by remaining space, and rebuilds the
 * list labels; updateList then rebinds the list box. curBank selects the bank those methods and
 * the song buttons act on. injectToROM reads the parsed songs and level flags left by that step.
 * The loadedProject flag keeps the Reuben checkbox handler from resetting the table address while
 * a loaded project is pushed into the controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

using smb3mi.Classes;

namespace smb3mi
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Upper bound on list entries per bank, checked in addSong; it equals the 15 map songs
        /// plus 12 level songs that checkSpaceAvailable allows.
        /// </summary>
        private const int maxBankLength = 27;
        /// <summary>
        /// ROM file offset where the seven bank bytes are written; switched to 0xFE160 for Reuben
        /// ROMs and shown in hex in tb_tableAddress.
        /// </summary>
        private int bankTableAddress = 0x7E2B4;
        /// <summary>
        /// Seven banks whose default table bytes step by two from 0x20; index i matches combobox
        /// entry i and text box tb_bank(i+1).
        /// </summary>
        private Bank[] banks = new Bank[] {
            new Bank(0x20), new Bank(0x22), new Bank(0x24), new Bank(0x26),
            new Bank(0x28), new Bank(0x2A), new Bank(0x2C) };
        /// <summary>
        /// Index into banks of the bank shown in the list box; convertListToArray, updateList,
        /// addSong, removeSong and the info button act on this bank only.
        /// </summary>
        private int curBank;
        /// <summary>
        /// Set from the checkbox, a loaded project or the prompt in injectToROM; when true, 128 is
        /// added to each written bank byte.
        /// </summary>
        private bool reubenROM;
        /// <summary>
        /// True only while loadProject runs, so the CheckedChanged event raised by updateUI is
        /// skipped instead of resetting bankTableAddress.
        /// </summary>
        private bool loadedProject;

        public MainForm()
        {
            InitializeComponent();

            // Default Values for banks
            this.combobox_banks.SelectedIndex = 0;
            // Setting SelectedIndex above already raised combobox_banks_SelectedIndexChanged, so
            // curBank is 0 and the empty first bank has been converted and bound before these
            // boxes are filled.
            this.tb_bank1.Text = banks[0].table.ToString("X2");
            this.tb_bank2.Text = banks[1].table.ToString("X2");
            this.tb_bank3.Text = banks[2].table.ToString("X2");
            this.tb_bank4.Text = banks[3].table.ToString("X2");
            this.tb_bank5.Text = banks[4].table.ToString("X2");
            this.tb_bank6.Text = banks[5].table.ToString("X2");
            this.tb_bank7.Text = banks[6].table.ToString("X2");
        }

        /// <summary>
        /// Lets the user pick one song file; cancelling changes nothing, and the chosen path goes
        /// to the current bank through addSong.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.DefaultExt = "*.xml";
                d.Filter = "SMB3 Song Files (*.smb3song)|*.smb3song|XML files (*.xml)|*.xml|All files (*.*)|*.*";
                d.Multiselect = false;
                d.CheckFileExists = true;
                d.CheckPathExists = true;
                d.ValidateNames = true;

                if (d.ShowDialog() == DialogResult.OK)
                    addSong(d.FileName);
                else
                    return;
            }
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            removeSong();
        }

        private void btn_infos_Click(object sender, EventArgs e)
        {
            if (listbox_songs.SelectedIndex >= 0)
            {
                // songs is filled by convertListToArray in list order, so the list box index also
                // indexes the parsed Song; nothing happens when no row is selected.
                Song song = banks[curBank].songs[listbox_songs.SelectedIndex];
                Form form = new SongInfo(song.title, song.author, song.date, song.version, song.comments);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();
            }
        }

        private void combobox_banks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching banks reparses the newly selected bank's song files and rebuilds its
            // labels before rebinding the list.
            this.curBank = this.combobox_banks.SelectedIndex;

            this.convertListToArray();
            this.updateList();
        }

        /// <summary>
        /// Asks for a ROM, runs injectToROM on it and shows the message it returns; cancelling
        /// returns before any file is opened.
        /// </summary>
        private void insertToROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.DefaultExt = "*.nes";
                d.Filter = "NES ROM file (*.nes)|*.nes|All files (*.*)|*.*";
                d.Multiselect = false;
                d.CheckFileExists = true;

                String response;

                if (d.ShowDialog() == DialogResult.OK)
                    response = this.injectToROM(d.FileName);
                else
                    return;

                MessageBox.Show(Form.ActiveForm, response, "SMB3MI", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Asks for a ROM and hands its path to IOFunctions.expandROM, whose returned text is
        /// shown; the project's banks are not touched.
        /// </summary>
        private void expandROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.DefaultExt = "*.nes";
                d.Filter = "NES ROM file (*.nes)|*.nes|All files (*.*)|*.*";
                d.Multiselect = false;
                d.CheckFileExists = true;

                String response;

                if (d.ShowDialog() == DialogResult.OK)
                    response = IOFunctions.expandROM(d.FileName);
                else
                    return;

                MessageBox.Show(Form.ActiveForm, response, "SMB3MI", MessageBoxButtons.OK);
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newProject();
        }

        /// <summary>
        /// Loads a project file picked by the user; a cancelled dialog leaves the current banks as
        /// they are.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.DefaultExt = "*.xml";
                d.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                d.Multiselect = false;
                d.CheckFileExists = true;
                d.CheckPathExists = true;
                d.ValidateNames = true;

                if (d.ShowDialog() == DialogResult.OK)
                    loadProject(d.FileName);
                else
                    return;
            }
        }

        /// <summary>
        /// Saves to the chosen path; OverwritePrompt asks before replacing an existing file and
        /// AddExtension appends the default extension when none is typed.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog d = new SaveFileDialog())
            {
                d.DefaultExt = "*.xml";
                d.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                d.CheckFileExists = false;
                d.CheckPathExists = true;
                d.AddExtension = true;
                d.OverwritePrompt = true;
                d.ValidateNames = true;

                if (d.ShowDialog() == DialogResult.OK)
                    saveProject(d.FileName);
                else
                    return;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form form = new AboutBox();
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }

        /// <summary>
        /// Each bank box commits on focus loss: the text is parsed as hex into the bank's table
        /// byte and shown back in two-digit form, so "a" becomes "0A".
        /// </summary>
        private void tb_bank1_LostFocus(object sender, EventArgs e)
        {
            try
            {
                banks[0].table = byte.Parse(tb_bank1.Text, System.Globalization.NumberStyles.HexNumber);
                tb_bank1.Text = banks[0].table.ToString("X2");
            }
            catch
            {
                // Parsing fails for empty text, non-hex characters or a value above FF; the box
                // then goes back to the byte already stored, which stays unchanged.
                tb_bank1.Text = banks[0].table.ToString("X2");
            }
        }

        private void tb_bank2_LostFocus(object sender, EventArgs e)
        {
            try
            {
                banks[1].table = byte.Parse(tb_bank2.Text, System.Globalization.NumberStyles.HexNumber);
                tb_bank2.Text = banks[1].table.ToString("X2");
            }
            catch
            {
                tb_bank2.Text = banks[1].table.ToString("X2");
            }
        }

        private void tb_bank3_LostFocus(object sender, EventArgs e)
        {
            try
            {
                banks[2].table = byte.Parse(tb_bank3.Text, System.Globalization.NumberStyles.HexNumber);
                tb_bank3.Text = banks[2].table.ToString("X2");
            }
            catch
            {
                tb_bank3.Text = banks[2].table.ToString("X2");
            }
        }

        private void tb_bank4_LostFocus(object sender, EventArgs e)
        {
            try
            {
                banks[3].table = byte.Parse(tb_bank4.Text, System.Globalization.NumberStyles.HexNumber);
                tb_bank4.Text = banks[3].table.ToString("X2");
            }
            catch
            {
                tb_bank4.Text = banks[3].table.ToString("X2");
            }
        }

        private void tb_bank5_LostFocus(object sender, EventArgs e)
        {
            try
            {
                banks[4].table = byte.Parse(tb_bank5.Text, System.Globalization.NumberStyles.HexNumber);
                tb_bank5.Text = banks[4].table.ToString("X2");
            }
            catch
            {
                tb_bank5.Text = banks[4].table.ToString("X2");
            }
        }

        private void tb_bank6_LostFocus(object sender, EventArgs e)
        {
            try
            {
                banks[5].table = byte.Parse(tb_bank6.Text, System.Globalization.NumberStyles.HexNumber);
                tb_bank6.Text = banks[5].table.ToString("X2");
            }
            catch
            {
                tb_bank6.Text = banks[5].table.ToString("X2");
            }
        }

        private void tb_bank7_LostFocus(object sender, EventArgs e)
        {
            try
            {
                banks[6].table = byte.Parse(tb_bank7.Text, System.Globalization.NumberStyles.HexNumber);
                tb_bank7.Text = banks[6].table.ToString("X2");
            }
            catch
            {
                tb_bank7.Text = banks[6].table.ToString("X2");
            }
        }

        /// <summary>
        /// The table address box follows the same parse-or-restore rule with a 32-bit hex value; up
        /// to six digits fit, so values up to FFFFFF can be entered.
        /// </summary>
        private void tb_tableAddress_LostFocus(object sender, EventArgs e)
        {
            try
            {
                bankTableAddress = Int32.Parse(tb_tableAddress.Text, System.Globalization.NumberStyles.HexNumber);
                // X2 only sets a minimum of two digits, so 0x7E2B4 is shown as 7E2B4 and 0x5 as
                // 05.
                tb_tableAddress.Text = bankTableAddress.ToString("X2");
            }
            catch
            {
                tb_tableAddress.Text = bankTableAddress.ToString("X2");
            }
        }

        private void checkbox_reuben_CheckedChanged(object sender, EventArgs e)
        {
            // While loadProject pushes the loaded value into the checkbox, the loaded reubenROM
            // and bankTableAddress are kept and the flag is cleared here.
            if (loadedProject)
                loadedProject = false;
            else
            {
                reubenROM = checkbox_reuben.Checked;

                // Checking or unchecking resets the table address to the default for that ROM
                // type, overwriting any address typed by hand.
                if (reubenROM)
                    bankTableAddress = 0xFE160;
                else
                    bankTableAddress = 0x7E2B4;

                tb_tableAddress.Text = bankTableAddress.ToString("X2");
            }
        }

        #region Private methods

        /// <summary>
        /// The count check uses list entries, while convertListToArray enforces byte space and the
        /// 15-map and 12-level slot limits; a song failing either is not kept.
        /// </summary>
        private void addSong(String filename)
        {
            if (banks[curBank].songsList.Count < maxBankLength)
            {
                // The song is appended before conversion because convertListToArray parses the
                // whole list; on failure the last entry, the new one, is dropped and the list
                // rebound.
                banks[curBank].songsList.Add(new Item("label", filename));
                if (!convertListToArray()) // Remove song if it is too big to be inserted
                    banks[curBank].songsList.RemoveAt(banks[curBank].songsList.Count - 1);
                updateList();
            }
            else
                MessageBox.Show("Max number of songs reached for this bank!\nPlease select another bank.", "SMB3MI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void removeSong()
        {
            if (listbox_songs.SelectedIndex >= 0)
            {
                // Removing an entry shifts the later ones, so the whole bank is reconverted to
                // renumber their labels and refill songs in the new order.
                banks[curBank].songsList.RemoveAt(listbox_songs.SelectedIndex);
                convertListToArray();
                updateList();
            }
        }

        private void updateList()
        {
            // DataSource is cleared first because reassigning the same list object does not make
            // the list box reread changed labels or counts.
            listbox_songs.DataSource = null;
            listbox_songs.DataSource = banks[curBank].songsList;
            // Item's label is displayed and its filename is the value; these strings must match
            // Item's member names.
            listbox_songs.DisplayMember = "label";
            listbox_songs.ValueMember = "filename";
        }

        /// <summary>
        /// Returns a message for the user for the two checked failures; exceptions from file access
        /// or the IOFunctions calls are not caught here.
        /// </summary>
        private String injectToROM(String ROMfile)
        {
            String returnString = "Songs successfully inserted!";

            if (!File.Exists(ROMfile))
            {
                returnString = "Specified file does not exist!";
                return returnString;
            }

            // Closed when the method returns, also when a write below throws.
            using FileStream file = new FileStream(ROMfile, FileMode.Open, FileAccess.ReadWrite);

            // The format and Reuben checks read the open stream before any write.
            if (!IOFunctions.checkNESformat(file))
            {
                returnString = "Specified file is not a valid iNES ROM";
                return returnString;
            }

            // Answering yes switches reubenROM and bankTableAddress before the bank loop, so this
            // same insertion uses the offset of 128 and address 0xFE160.
            if (IOFunctions.checkReuben(file))
            {
                if (!reubenROM)
                    if (MessageBox.Show("Selected ROM appears to be made with Reuben; yet Reuben option isn't checked.\nWould you like to check it ?", "SMB3MI", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        checkReuben();
            }

            // Empty banks are skipped, so their ROM data is left as it is, but their table bytes
            // are still written below.
            for (int i = 0; i < banks.Length; i++)
            {
                if (banks[i].songsList.Count != 0)
                {
                    List<Song> mapSongList = new List<Song>();
                    List<Song> levelSongList = new List<Song>();
                    Song[] mapSongs = { };
                    Song[] levelSongs = { };

                    // songs holds the Song objects from the last convertListToArray of this bank,
                    // with null in unused slots; level and level2 were set by checkSpaceAvailable,
                    // so songs in either level area are written as level songs and the rest as map
                    // songs.
                    foreach (Song s in banks[i].songs)
                    {
                        if (s != null)
                        {
                            if (s.level || s.level2)
                                levelSongList.Add(s);
                            else
                                mapSongList.Add(s);
                        }
                    }

                    mapSongs = mapSongList.ToArray();
                    levelSongs = levelSongList.ToArray();

                    // duplicateMusicBanks is called with the bank's table byte before any of its
                    // songs are written, and the shared pointer offsets in IOFunctions are zeroed
                    // so each bank's writing starts from offset 0.
                    IOFunctions.duplicateMusicBanks(file, banks[i].table);
                    IOFunctions.sequenceLevelPointerOffset = 0;
                    IOFunctions.sequenceMapPointerOffset = 0;

                    if (mapSongs.Length > 0)
                        IOFunctions.injectSongsToROM(file, mapSongs, banks[i].table, "map");

                    if (levelSongs.Length > 0)
                        IOFunctions.injectSongsToROM(file, levelSongs, banks[i].table, "level");
                }
            }

            // Reuben ROMs get 128 added to every table byte; the byte cast wraps, so a table of
            // 0x90 is written as 0x10.
            byte offset = 0;

            if (reubenROM)
                offset = 128;

            byte[] banksTable = new byte[] {
                (byte)(banks[0].table + offset),
                (byte)(banks[1].table + offset),
                (byte)(banks[2].table + offset),
                (byte)(banks[3].table + offset),
                (byte)(banks[4].table + offset),
                (byte)(banks[5].table + offset),
                (byte)(banks[6].table + offset)
            };

            // The seven bytes go to bankTableAddress, including the table bytes of banks that had
            // no songs.
            IOFunctions.writeBanksTableAddress(file, banksTable, bankTableAddress);

            return returnString;
        }

        private void loadProject(String filename)
        {
            // Set before anything else so the checkbox update inside updateUI at the end keeps the
            // loaded address instead of the Reuben default.
            loadedProject = true;

            // Lists are cleared in place; the Bank objects and their table bytes remain until the
            // file's values replace them.
            for (int i = 0; i < banks.Length; i++)
                banks[i].songsList.Clear();

            XPathDocument doc;
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are ignored and no resolver is set, so reading the project file does not fetch
            // external entities or documents.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(filename, settings))
                doc = new XPathDocument(reader);

            String bankTables = IOFunctions.getNodeAttribute(doc, "/project", "ROMBanks");
            String[] bankNumbers;

            // ROMBanks is the comma list written by saveProject, such as 20,22,24,26,28,2A,2C;
            // value i sets banks[i]. A shorter list leaves later banks' bytes as they were, and
            // more than seven values throws an index error.
            bankNumbers = bankTables.Split(',');

            for (int i = 0; i < bankNumbers.Length; i++)
                banks[i].table = byte.Parse(bankNumbers[i], System.Globalization.NumberStyles.HexNumber);

            // BankTable and reuben are read back in the forms saveProject writes: hex digits
            // without a prefix, and True or False.
            bankTableAddress = Int32.Parse(IOFunctions.getNodeAttribute(doc, "/project", "BankTable"), System.Globalization.NumberStyles.HexNumber);
            reubenROM = Boolean.Parse(IOFunctions.getNodeAttribute(doc, "/project", "reuben"));

            // Load songs
            XPathNavigator navigator = doc.CreateNavigator();
            XPathNodeIterator bank_iterator = navigator.Select("/project/bank");

            while (bank_iterator.MoveNext())
            {
                // XPath positions start at 1, so bank element n fills banks[n - 1]; the nth song
                // under that bank is looked up again by position to read its file attribute.
                XPathNodeIterator songs_iterator = navigator.Select("/project/bank[" + bank_iterator.CurrentPosition + "]/song");

                // Each entry starts with the placeholder label "label"; convertListToArray
                // replaces it with the number and title.
                while (songs_iterator.MoveNext())
                    banks[bank_iterator.CurrentPosition - 1].songsList.Add(new Item("label", IOFunctions.getNodeAttribute(doc, "project/bank[" + bank_iterator.CurrentPosition + "]/song[" + songs_iterator.CurrentPosition + "]", "file")));
            }

            // Every bank is parsed and placed, then the selected bank is current again.
            int selectedBank = curBank;
            // curBank is the loop variable because convertListToArray only works on
            // banks[curBank]; a song that no longer fits shows an error and leaves that bank's
            // later entries unparsed.
            for (curBank = 0; curBank < banks.Length; curBank++)
                convertListToArray();
            curBank = selectedBank;
            updateUI();
            // Cleared again here in case the checkbox value did not change and the handler never
            // ran to clear it.
            loadedProject = false;
        }

        /// <summary>
        /// Writes a project element with ROMBanks, BankTable and reuben attributes, then one bank
        /// element per bank holding a song element per file path; parsed songs and labels are not
        /// stored.
        /// </summary>
        private void saveProject(String filename)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode projectNode = doc.CreateElement("project");

            XmlAttribute ROMBanksAttribute = doc.CreateAttribute("ROMBanks");
            String banksTable = "";
            for (int i = 0; i < banks.Length; i++)
            {
                banksTable += banks[i].table.ToString("X2");
                if (i < banks.Length - 1)
                    banksTable += ",";
            }
            ROMBanksAttribute.Value = banksTable;

            XmlAttribute BankTableAttribute = doc.CreateAttribute("BankTable");
            BankTableAttribute.Value = bankTableAddress.ToString("X2");

            XmlAttribute reubenAttribute = doc.CreateAttribute("reuben");
            reubenAttribute.Value = reubenROM.ToString();

            projectNode.Attributes.Append(ROMBanksAttribute);
            projectNode.Attributes.Append(BankTableAttribute);
            projectNode.Attributes.Append(reubenAttribute);
            doc.AppendChild(projectNode);

            // A bank element is written even for an empty bank, keeping element positions aligned
            // with bank indexes for loadProject.
            for (int i = 0; i < banks.Length; i++)
            {
                XmlNode bankNode = doc.CreateElement("bank");
                for (int j = 0; j < banks[i].songsList.Count; j++)
                {
                    XmlNode songNode = doc.CreateElement("song");
                    XmlAttribute fileAttribute = doc.CreateAttribute("file");
                    fileAttribute.Value = banks[i].songsList[j].filename;
                    songNode.Attributes.Append(fileAttribute);
                    bankNode.AppendChild(songNode);
                }
                projectNode.AppendChild(bankNode);
            }

            doc.Save(filename);
        }

        /// <summary>
        /// Replaces every Bank with a fresh one at its default table byte and restores the
        /// non-Reuben address; curBank stays as selected.
        /// </summary>
        private void newProject()
        {
            banks[0] = new Bank(0x20);
            banks[1] = new Bank(0x22);
            banks[2] = new Bank(0x24);
            banks[3] = new Bank(0x26);
            banks[4] = new Bank(0x28);
            banks[5] = new Bank(0x2A);
            banks[6] = new Bank(0x2C);
            bankTableAddress = 0x7E2B4;
            reubenROM = false;

            // If the checkbox was checked, unchecking it here raises its handler, which sets the
            // same default address again.
            updateUI();
        }

        /// <summary>
        /// Called from injectToROM after the user agrees; the checkbox change also raises its
        /// handler, which assigns the same two values.
        /// </summary>
        private void checkReuben()
        {
            checkbox_reuben.Checked = true;
            reubenROM = true;
            bankTableAddress = 0xFE160;

            tb_tableAddress.Text = bankTableAddress.ToString("X2");
        }
        #endregion

        #region (for inject to ROM)
        /// <summary>
        /// Tries the map area first, then level area 1, then level area 2, subtracting the song's
        /// data length, sequence length and 7 header bytes per part from the first area where all
        /// three stay above zero. Both level areas share one pointer budget, one header budget and
        /// one 12-song limit; the map allows 15 songs.
        /// </summary>
        private bool checkSpaceAvailable(Bank bank, Song song, byte nbMapSongs, byte nbLevelSongs, byte nbLevel2Songs)
        {
            // Remaining space must stay strictly positive: with 0x8FB map bytes free, a song of
            // exactly 0x8FB bytes is refused there and tried in the level areas.
            if (bank.mapSpaceAvailable - song.total_length > 0 && bank.mapPartPointersSpaceAvailable - song.sequence.Length > 0 && bank.mapPartHeadersSpaceAvailable - (song.parts.Length * 7) > 0 && nbMapSongs + 1 <= 15)
            {
                bank.mapSpaceAvailable -= song.total_length;
                bank.mapPartPointersSpaceAvailable -= (byte)song.sequence.Length;
                bank.mapPartHeadersSpaceAvailable -= (short)(song.parts.Length * 7);
            }
            else if (bank.levelSpace1Available - song.total_length > 0 && bank.levelPartPointersSpaceAvailable - song.sequence.Length > 0 && bank.levelPartHeadersSpaceAvailable - (song.parts.Length * 7) > 0 && nbLevelSongs + nbLevel2Songs + 1 <= 12)
            {
                bank.levelSpace1Available -= song.total_length;
                bank.levelPartPointersSpaceAvailable -= (byte)song.sequence.Length;
                bank.levelPartHeadersSpaceAvailable -= (short)(song.parts.Length * 7);
                // The flag records which level area took the song; convertListToArray numbers it
                // and injectToROM writes it as a level song.
                song.level = true;
            }
            else if (bank.levelSpace2Available - song.total_length > 0 && bank.levelPartPointersSpaceAvailable - song.sequence.Length > 0 && bank.levelPartHeadersSpaceAvailable - (song.parts.Length * 7) > 0 && nbLevelSongs + nbLevel2Songs + 1 <= 12)
            {
                bank.levelSpace2Available -= song.total_length;
                bank.levelPartPointersSpaceAvailable -= (byte)song.sequence.Length;
                bank.levelPartHeadersSpaceAvailable -= (short)(song.parts.Length * 7);
                song.level2 = true;
            }
            else // not enough space
                return false;

            return true;
        }
        #endregion (for inject to ROM)

        #region (for parseSong and setSequence)
        /// <summary>
        /// Rebuilds banks[curBank] from its songsList: resets every space budget to full size,
        /// zeroes this bank's sequence offsets in IOFunctions, clears the parsed array, then
        /// parses, places and labels each file in order. Returns false at the first song that does
        /// not fit, leaving that slot null and later entries untouched.
        /// </summary>
        private bool convertListToArray()
        {
            byte nbMapSongs = 0;
            byte nbLevelSongs = 0;
            byte nbLevel2Songs = 0;

            banks[curBank].mapSpaceAvailable = 0x8FB;
            banks[curBank].levelSpace1Available = 0x8C2;
            banks[curBank].levelSpace2Available = 0xBFF;
            banks[curBank].mapPartPointersSpaceAvailable = 0x2C;
            banks[curBank].mapPartHeadersSpaceAvailable = 0xFC;
            banks[curBank].levelPartPointersSpaceAvailable = 0x2D;
            banks[curBank].levelPartHeadersSpaceAvailable = 0x103;

            // Zeroed along with the budgets, as every rebuild starts this bank from nothing.
            IOFunctions.sequenceMapOffset[curBank] = 0;
            IOFunctions.sequenceLevelOffset[curBank] = 0;

            for (int j = 0; j < banks[curBank].songs.Length; j++)
                banks[curBank].songs[j] = null; // clear songs list

            for (int i = 0; i < banks[curBank].songsList.Count; i++)
            {
                banks[curBank].songs[i] = IOFunctions.parseSongXML(banks[curBank].songsList[i].filename, curBank);

                String label = "";

                if (!checkSpaceAvailable(banks[curBank], banks[curBank].songs[i], nbMapSongs, nbLevelSongs, nbLevel2Songs)) { // not enough space left for this song
                    banks[curBank].songs[i] = null;
                    MessageBox.Show("Song is too big for the currently selected bank!", "SMB3MI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;   // Remove song to prevent overflow
                }

                if (banks[curBank].songs[i].level2)
                {
                    nbLevel2Songs++;
                    // Level labels count both level areas together from 16: in bank 1 (curBank 0)
                    // the first level song is 32 + 1 + 15 = 48, shown as 30, and the twelfth is
                    // 3B.
                    label = ((((curBank + 1) << 5) + nbLevelSongs + nbLevel2Songs + 15))
                            .ToString("X2");
                }
                else if (banks[curBank].songs[i].level)
                {
                    nbLevelSongs++;
                    label = ((((curBank + 1) << 5) + nbLevelSongs + nbLevel2Songs + 15))
                            .ToString("X2");
                }
                else
                {
                    nbMapSongs++;
                    // Map labels follow the bank's base of (curBank + 1) × 32: bank 1's first map
                    // song is 33, shown as 21, bank 2's is 65, shown as 41, and 15 map songs run
                    // up to 2F in bank 1.
                    label = ((((curBank + 1) << 5) + nbMapSongs)).ToString("X2");
                }

                // setSequence is called after placement, so it sees the level or level2 flag just
                // set.
                IOFunctions.setSequence(banks[curBank].songsList[i].filename, banks[curBank].songs[i], curBank);
                // The shown label joins the hex number and the song title, such as "21 - "
                // followed by the title.
                banks[curBank].songsList[i].label = label + " - " + banks[curBank].songs[i].title;
            }
            return true; // Successfully converted!
        }
        #endregion

        #region Private UI-related methods
        /// <summary>
        /// Copies all bank bytes, the address and the Reuben flag into the controls, then rebinds
        /// the list of the current bank.
        /// </summary>
        private void updateUI()
        {
            tb_bank1.Text = banks[0].table.ToString("X2");
            tb_bank2.Text = banks[1].table.ToString("X2");
            tb_bank3.Text = banks[2].table.ToString("X2");
            tb_bank4.Text = banks[3].table.ToString("X2");
            tb_bank5.Text = banks[4].table.ToString("X2");
            tb_bank6.Text = banks[5].table.ToString("X2");
            tb_bank7.Text = banks[6].table.ToString("X2");
            tb_tableAddress.Text = bankTableAddress.ToString("X2");
            // Setting Checked raises CheckedChanged only when the value changes; loadProject
            // relies on loadedProject to stop that handler resetting the address.
            checkbox_reuben.Checked = reubenROM;

            updateList();
        }
        #endregion
    }
}
