using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// MainForm and IOFunctions keep shared static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace smb3mi.Tests
{
    /// <summary>
    /// Temp files and reflection access to MainForm's private members, as the tests need them.
    /// </summary>
    public class Helpers : IDisposable
    {
        /// <summary>
        /// 393232 is 0x60010 bytes; expandedSize is 0x7C010 + 0x24000 = 0xA0010, so expanding grows
        /// a file by 0x40000 bytes.
        /// </summary>
        public const int romSize = 393232;
        public const int expandedSize = 0x7C010 + 0x24000;
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder, created in the
        /// constructor and deleted with everything in it by Dispose.
        /// </summary>
        public readonly String dir = Path.Combine(Path.GetTempPath(), "smb3mi-" + Guid.NewGuid().ToString("N"));

        public Helpers()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A song file with a title and author only, the given parts and sequence.
        /// </summary>
        public String song(String name, String title, String sequence, String loop, params String[] parts)
        {
            // Arguments go into the markup as given, without escaping; a null loop leaves out the
            // loop attribute.
            String file = Path.Combine(dir, name + ".xml");
            File.WriteAllText(file, "<song><title>" + title + "</title><author>Tester</author><data>" +
                "<sequence" + (loop == null ? "" : " loop=\"" + loop + "\"") + ">" + sequence + "</sequence>" +
                "<parts>" + String.Concat(parts) + "</parts></data></song>");
            return file;
        }

        public static String part(String tempo, String instrument, String square1, String square2, String triangle, String noise, String dmc)
        {
            // Only square1 takes an instrument attribute, left out when null; empty channel
            // strings still give their elements.
            return "<part tempo=\"" + tempo + "\"><square1" + (instrument == null ? "" : " instrument=\"" + instrument + "\"") + ">" +
                square1 + "</square1><square2>" + square2 + "</square2><triangle>" + triangle +
                "</triangle><noise>" + noise + "</noise><dmc>" + dmc + "</dmc></part>";
        }

        public String simpleSong(String name, String title)
        {
            // One part at tempo 10, played once: one note each on square1, square2 and triangle,
            // nothing on noise and dmc.
            return song(name, title, "1", null, part("10", null, "1-c4", "1-e4", "1-g3", "", ""));
        }

        /// <summary>
        /// An iNES image of zero bytes: "NES" 0x1A, then byte 4 as given.
        /// </summary>
        public String rom(String name, int size, byte prgBanks)
        {
            byte[] data = new byte[size];
            data[0] = 0x4E; data[1] = 0x45; data[2] = 0x53; data[3] = 0x1A;
            // In iNES, byte 4 counts 16 KB PRG-ROM banks, so 0x20 gives 32 and 0x10 gives 16; size
            // must be at least 5 for this index.
            data[4] = prgBanks;
            String file = Path.Combine(dir, name);
            File.WriteAllBytes(file, data);
            return file;
        }

        public String expandedRom(String name)
        {
            return rom(name, expandedSize, 0x20);
        }

        public static object call(object target, String method, params object[] args)
        {
            // Reaches non-public instance methods by name only; an overloaded name makes GetMethod
            // throw, and exceptions raised inside come back wrapped in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static T get<T>(object target, String field)
        {
            // Finds public or private instance fields on the runtime type; the cast throws if the
            // field holds another type.
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static String[] labels(MainForm form)
        {
            ListBox list = get<ListBox>(form, "listbox_songs");
            String[] result = new String[list.Items.Count];
            // GetItemText gives the text the list box shows for each item.
            for (int i = 0; i < result.Length; i++)
                result[i] = list.GetItemText(list.Items[i]);
            return result;
        }

        public static byte[] slice(byte[] data, int start, int length)
        {
            byte[] result = new byte[length];
            // Array.Copy throws if start plus length runs past the data.
            Array.Copy(data, start, result, 0, length);
            return result;
        }
    }
}
