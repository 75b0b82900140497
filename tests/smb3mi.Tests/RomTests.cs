/*
 * Checks the bytes that injection and expansion leave in a ROM image: bank table, part headers and
 * track data for a two-part song, slot placement across injectSongsToROM calls, that a non-iNES
 * file is left alone, and that expandROM moves the last 0x24000 bytes once only.
 */
using System;
using System.IO;
using smb3mi.Classes;
using Xunit;

namespace smb3mi.Tests
{
    public class RomTests : Helpers
    {
        [Fact]
        public void injectToROM_writesTableHeadersTracksAndSequence()
        {
            // Sequence 1,2 plays each part once and loop 2 is stored as index 1; the first part
            // uses every channel but dmc, the second leaves noise empty and uses dmc.
            String song = this.song("a", "Two Parts", "1,2", "2",
                part("10", "8", "2-c4,d4,1-e4", "1-g4,a4", "4-c3", "1-1,2", ""),
                part("12", null, "1-e4", "1-c4", "1-c3", "", "1-1"));
            String rom = expandedRom("test.nes");

            using (MainForm form = new MainForm())
            {
                call(form, "addSong", song);
                Assert.Equal("Songs successfully inserted!", call(form, "injectToROM", rom));
            }

            byte[] data = File.ReadAllBytes(rom);
            int start = 0x20 * 0x2000 + 0x10;
            // With reuben off, the table at 7E2B4 gets the seven bank numbers unchanged.
            Assert.Equal(new byte[] { 0x20, 0x22, 0x24, 0x26, 0x28, 0x2A, 0x2C }, slice(data, 0x7E2B4, 7));
            // One header per part, opening with its tempo 10 or 12; a 00 stands where that part
            // has an empty channel, and FF follows the last header.
            Assert.Equal(new byte[] {
                0x10, 0x9A, 0xA8, 0x06, 0x09, 0x0D, 0x00,
                0x12, 0xAB, 0xA8, 0x03, 0x06, 0x00, 0x09, 0xFF }, slice(data, start + 1900, 15));
            // The tracks of both parts follow each other with no gap, each channel ending in 00
            // and empty channels taking no bytes; square1 comes first and the block ends in FF.
            Assert.Equal(new byte[] {
                0x88, 0x30, 0x34, 0x84, 0x38, 0x00,  0x9A, 0x18, 0x00,  0x94, 0x3E, 0x42, 0x00,  0x94, 0x01, 0x02, 0x00,
                0x94, 0x38, 0x00,  0x94, 0x18, 0x00,  0x94, 0x30, 0x00,  0x94, 0x01, 0x00,  0xFF }, slice(data, start + 2202, 30));
            Assert.Equal(new byte[] { 0x00, 0x07, 0xFF }, slice(data, start + 1856, 3));
            Assert.Equal(new byte[] { 0x00, 0xFF }, slice(data, start + 2157, 2));
            Assert.Equal(new byte[] { 0x01, 0xFF }, slice(data, start + 2172, 2));
            Assert.Equal(new byte[] { 0x01, 0xFF }, slice(data, start + 2187, 2));
        }

        [Fact]
        public void injectSongsToROM_writesEachSequenceWhereItsStartPoints()
        {
            Song a = IOFunctions.parseSongXML(song("a", "A", "1,1", null, part("10", null, "1-c4", "1-e4", "", "", "")), 0);
            Song b = IOFunctions.parseSongXML(simpleSong("b", "B"), 0);
            Song c = IOFunctions.parseSongXML(simpleSong("c", "C"), 0);
            String rom = expandedRom("test.nes");
            int start = 0x20 * 0x2000 + 0x10;

            using (FileStream file = new FileStream(rom, FileMode.Open, FileAccess.ReadWrite))
            {
                // Duplicates the music banks at 0x20 first, then resets the static offset that
                // earlier tests may have moved.
                IOFunctions.duplicateMusicBanks(file, 0x20);
                IOFunctions.sequenceMapPointerOffset = 0;
                // A null entry keeps its slot; a second call goes on after the first one's bytes.
                IOFunctions.injectSongsToROM(file, new Song[] { a, null, b }, 0x20, "map");
                IOFunctions.injectSongsToROM(file, new Song[] { null, null, null, c }, 0x20, "map");
            }

            byte[] data = File.ReadAllBytes(rom);
            Assert.Equal(new byte[] { 0x00, 0x00, 0x00, 0x00, 0xFF }, slice(data, start + 1856, 5));
            Assert.Equal(new byte[] { 0x00, 0xFF, 0x02, 0x03, 0xFF }, slice(data, start + 2157, 5));
            Assert.Equal(new byte[] { 0x01, 0xFF, 0x02, 0x03, 0xFF }, slice(data, start + 2172, 5));
        }

        [Fact]
        public void injectToROM_refusesAFileThatIsNotINES()
        {
            String rom = Path.Combine(dir, "notarom.nes");
            File.WriteAllText(rom, "not a rom image");

            using (MainForm form = new MainForm())
            {
                call(form, "addSong", simpleSong("a", "First"));
                // The check fails before anything is written, so the text file keeps its content.
                Assert.Equal("Specified file is not a valid iNES ROM", call(form, "injectToROM", rom));
            }
            Assert.Equal("not a rom image", File.ReadAllText(rom));
        }

        [Fact]
        public void expandROM_movesTheLastBanksOnceOnly()
        {
            String rom = this.rom("test.nes", romSize, 0x10);
            byte[] original = File.ReadAllBytes(rom);
            // (byte)(i * 7) keeps the low eight bits, e.g. i = 40 gives 280 and stores 24, so the
            // block is non-uniform and a moved copy can be told from zeros or a shifted one.
            for (int i = 0; i < 0x24000; i++)
                original[0x3C010 + i] = (byte)(i * 7);
            File.WriteAllBytes(rom, original);

            Assert.Equal("ROM expanded successfully!", IOFunctions.expandROM(rom));

            byte[] data = File.ReadAllBytes(rom);
            Assert.Equal(expandedSize, data.Length);
            // 0x3C010 + 0x24000 = 0x60010 is the old file end, so the last 0x24000 bytes move to
            // 0x7C010 and their old place is zeroed.
            Assert.Equal(slice(original, 0x3C010, 0x24000), slice(data, 0x7C010, 0x24000));
            Assert.Equal(new byte[0x24000], slice(data, 0x3C010, 0x24000));
            // Byte 4 goes from 0x10 to 0x20 while the first four bytes stay as they were.
            Assert.Equal(0x20, data[4]);
            Assert.Equal(slice(original, 0, 4), slice(data, 0, 4));

            // A second run sees the expanded image, returns the refusal and leaves every byte
            // unchanged.
            Assert.Equal("ROM is already expanded or is not a valid SMB3 ROM", IOFunctions.expandROM(rom));
            Assert.Equal(data, File.ReadAllBytes(rom));
        }
    }
}
