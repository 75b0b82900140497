/*
 * Describes a song as text metadata plus an array of parts and a byte sequence. Each part holds a
 * tempo, five byte arrays and a length. Neither type checks its values.
 */
namespace smb3mi.Classes
{
    public class Song
    {
        public string title { get; set; }
        public string author { get; set; }
        public string date { get; set; }
        public string version { get; set; }
        public string comments { get; set; }
        
        public Part[] parts { get; set; }
        public byte[] sequence { get; set; }
        /// <summary>
        /// A single byte, so its value stays within 0 to 255.
        /// </summary>
        public byte sequence_loop { get; set; }
        public int total_length { get; set; }
        /// <summary>
        /// The two flags are separate, and nothing here stops both from being true.
        /// </summary>
        public bool level { get; set; }
        public bool level2 { get; set; }
    }
    
    public class Part
    {
        public string comments { get; set; }
        public byte tempo { get; set; }
        public byte[] square1 { get; set; }
        public byte[] square2 { get; set; }
        public byte[] triangle { get; set; }
        public byte[] noise { get; set; }
        public byte[] dmc { get; set; }
        public int length { get; set; }
    }
}
