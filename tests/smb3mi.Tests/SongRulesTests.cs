/*
 * Parses small song files with parseSongXML to pin the byte encoding of notes, lengths and rests
 * and the zero-based loop index, and through MainForm checks which area each added song lands in.
 */
using System;
using System.Linq;
using smb3mi.Classes;
using Xunit;

namespace smb3mi.Tests
{
    public class SongRulesTests : Helpers
    {
        [Fact]
        public void parseSongXML_encodesNotesLengthsAndInstrument()
        {
            Song song = IOFunctions.parseSongXML(this.song("a", "Rules", "1", null,
                part("1A", "8", "2-c4,d4,1-e4", "1-g4,a4", "_,x", "1-1,_", "")), 0);

            Part p = song.parts[0];
            // Tempo text is read as hex: 1A gives 26.
            Assert.Equal(0x1A, p.tempo);
            // A length prefix carries to the notes after it: 88 stands once before c4 and d4, 84
            // before e4, and each track ends in 00.
            Assert.Equal(new byte[] { 0x88, 0x30, 0x34, 0x84, 0x38, 0x00 }, p.square1);
            Assert.Equal(new byte[] { 0x94, 0x3E, 0x42, 0x00 }, p.square2);
            // An entry with no prefix gets the same 94 that 1- gives in square2; _ becomes 7E and
            // x becomes FF.
            Assert.Equal(new byte[] { 0x94, 0x7E, 0xFF, 0x00 }, p.triangle);
            Assert.Equal(new byte[] { 0x94, 0x01, 0x7E, 0x00 }, p.noise);
            Assert.Empty(p.dmc);
            // 18 = 6 + 4 + 4 + 4; the empty dmc adds no bytes, not even a 00, and the single-part
            // sequence makes the total the same.
            Assert.Equal(18, p.length);
            Assert.Equal(18, song.total_length);
        }

        [Fact]
        public void parseSongXML_storesTheLoopZeroBased()
        {
            // Loop 3 is stored as index 2; a loop of none gives 0.
            Assert.Equal(2, IOFunctions.parseSongXML(song("a", "Loop", "1,1,1", "3", part("10", null, "c4", "c4", "", "", "")), 0).sequence_loop);
            Assert.Equal(0, IOFunctions.parseSongXML(song("b", "None", "1,1,1", "none", part("10", null, "c4", "c4", "", "", "")), 0).sequence_loop);
        }

        private String longSong(String name, int notes)
        {
            // Repeated c4 entries share the one 1- prefix, so each extra note adds one byte.
            return song(name, name, "1", null, part("10", null, "1-c4" + String.Concat(Enumerable.Repeat(",c4", notes - 1)), "", "", "", ""));
        }

        [Fact]
        public void checkSpaceAvailable_placesSongsInTheFirstAreaWithRoomLeft()
        {
            using (MainForm form = new MainForm())
            {
                call(form, "addSong", longSong("Map", 2000));
                call(form, "addSong", longSong("Level", 400));
                call(form, "addSong", longSong("Level2", 2300));
                // Songs are placed in add order: the first takes label 21, the next two 30 and 31,
                // and the level and level2 flags below show which area each went to.
                Assert.Equal(new[] { "21 - Map", "30 - Level", "31 - Level2" }, labels(form));

                object bank = get<Array>(form, "banks").GetValue(0);
                Song[] songs = get<Song[]>(bank, "songs");
                Assert.False(songs[0].level || songs[0].level2);
                Assert.True(songs[1].level && !songs[1].level2);
                Assert.True(songs[2].level2 && !songs[2].level);
            }
        }
    }
}
