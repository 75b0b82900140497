/*
 * Groups seven integer addresses as plain get/set properties with no logic; each starts at zero
 * until assigned.
 */
namespace smb3mi.Classes
{
    class Addresses
    {
        public int partsAddress { get; set; }
        public int headersAddress { get; set; }
        public int startAddress { get; set; }
        public int endAddress { get; set; }
        public int loopAddress { get; set; }
        public int tracksAddress { get; set; }
        public int startHeader { get; set; }
    }
}
