/*
 * Holds one bank's state: a list of labelled items, a fixed array of songs, and counters for
 * remaining space. Only the table byte is set by the constructor.
 */
using System.Collections.Generic;

namespace smb3mi.Classes
{
    class Bank
    {
        public List<Item> songsList = new List<Item>();
        /// <summary>
        /// Always has 27 slots, and each is null until a song is stored in it.
        /// </summary>
        public Song[] songs = new Song[27];
        public int mapSpaceAvailable = 2299;
        public int levelSpace1Available = 2242;
        public int levelSpace2Available = 3071;
        /// <summary>
        /// Typed as byte, so this counter cannot go above 255.
        /// </summary>
        public byte mapPartPointersSpaceAvailable = 44;
        public short mapPartHeadersSpaceAvailable = 252;
        public byte levelPartPointersSpaceAvailable = 45;
        public short levelPartHeadersSpaceAvailable = 259;
        public byte table { get; set; }

        public Bank(byte pTable)
        {
            table = pTable;
        }

    }
}
