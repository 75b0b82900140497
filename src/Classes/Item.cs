/*
 * Pairs a label with a filename; the constructor sets both, and both stay publicly settable.
 */
namespace smb3mi.Classes
{
    class Item
    {
        public string label { get; set; }
        public string filename { get; set; }

        public Item(string pLabel, string pFilename)
        {
            label = pLabel;
            filename = pFilename;
        }
    }
}
