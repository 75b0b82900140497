/*
 * Turns a song described in XML into byte data and writes it into a ROM image held in a
 * FileStream. parseSongXML reads the metadata and, for each part, a tempo and five channel
 * strings, which parseTrackData and parseRythmData turn into length and note bytes through the
 * convert helpers. setSequence turns the part order into header offsets, and injectSongsToROM
 * writes headers, track bytes, sequences and the start, end and loop tables. Static offset fields
 * keep positions between calls, so later songs are placed after earlier ones. duplicateMusicBanks,
 * expandROM and the check methods prepare and test the file around these writes.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Globalization;



namespace smb3mi.Classes
{
    /// <summary>
    /// Every member is static. The only shared state is the four offset fields below; nothing in
    /// this class resets them.
    /// </summary>
    public class IOFunctions
    {
        // Variables for Sequences
        public static Int32[] sequenceMapOffset = new Int32[7];
        /// <summary>
        /// Running byte offsets into the part-header tables, one slot per bank index from 0 to 6.
        /// setSequence adds the slot to every sequence entry and then advances it. Map songs use
        /// sequenceMapOffset above; level and level2 songs share this array. A bank outside 0..6
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static Int32[] sequenceLevelOffset = new Int32[7];
        /// <summary>
        /// Count of sequence bytes already written to the level sequence area. injectSongsToROM
        /// starts from it and adds each song's sequence length, so the next call continues after
        /// the last sequence.
        /// </summary>
        public static Int32 sequenceLevelPointerOffset = 0;
        /// <summary>
        /// Same running count as the level field, for the map sequence area.
        /// </summary>
        public static Int32 sequenceMapPointerOffset = 0;


        /// <summary>
        /// Builds a Song from the XML file. Metadata falls back to placeholder text when empty.
        /// Each part becomes five byte arrays plus a total length. The sequence is only sized here;
        /// setSequence fills it in.
        /// </summary>
        public static Song parseSongXML(String file, int bank)
        {
            Console.WriteLine("\nParsing song into game data...");

            Song song = new Song();

            XPathDocument xmlDoc = new XPathDocument(file);
            song.title = getNodeElement(xmlDoc, "/song/title");
            if (song.title == "") { song.title = "N/A"; }

            song.author = getNodeElement(xmlDoc, "/song/author");
            if (song.author == "") { song.author = "N/A"; }

            song.date = getNodeElement(xmlDoc, "/song/date");
            if (song.date == "") { song.date = "N/A"; }

            song.version = getNodeElement(xmlDoc, "/song/version");
            if (song.version == "") { song.version = "N/A"; }

            song.comments = getNodeElement(xmlDoc, "/song/comments");
            if (song.comments == "") { song.comments = "No Comments"; }

            // The array length is the number of comma-separated entries. Its bytes stay zero until
            // setSequence rebuilds the array.
            song.sequence = new byte[getNodeElement(xmlDoc, "/song/data/sequence").Split(',').Length];
            String sequence_loop = getNodeAttribute(xmlDoc, "/song/data/sequence", "loop");
            // A missing loop attribute gives "" from getNodeAttribute, so it is handled the same
            // as "none".
            if (sequence_loop == "none" || sequence_loop == "")
            {
                song.sequence_loop = 0;
            }
            else
            {
                // The attribute is parsed as a decimal byte and stored one lower. For example,
                // loop="3" is stored as 2. A non-numeric value throws FormatException.
                song.sequence_loop = byte.Parse(getNodeAttribute(xmlDoc, "/song/data/sequence", "loop"));
                song.sequence_loop -= 1;
            }

            // getNodeCount returns -1 when no part element exists, so the song needs at least one
            // part for the array allocation to succeed.
            int partsCount = getNodeCount(xmlDoc, "/song/data/parts/part");
            song.parts = new Part[partsCount];

            for (int i = 0; i < partsCount; i++)
            {
                song.parts[i] = new Part();
                // XPath positions are 1-based, hence i + 1. The tempo attribute is parsed as
                // hexadecimal, so "1A" becomes 0x1A.
                song.parts[i].tempo = byte.Parse(getNodeAttribute(xmlDoc, "/song/data/parts/part[" + (i+1).ToString() + "]", "tempo"), NumberStyles.HexNumber);


                String instrument;
                instrument = getNodeAttribute(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/square1", "instrument");

                // The instrument attribute, when present, becomes the high hex digit of every
                // length byte on this channel. Without it, parseTrackData falls back to "9".
                if (instrument != "")
                    song.parts[i].square1 = parseTrackData(getNodeElement(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/square1"), instrument);
                else
                    song.parts[i].square1 = parseTrackData(getNodeElement(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/square1"));

                instrument = getNodeAttribute(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/square2", "instrument");
                if (instrument != "")
                    song.parts[i].square2 = parseTrackData(getNodeElement(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/square2"), instrument);
                else
                    song.parts[i].square2 = parseTrackData(getNodeElement(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/square2"));

                // The triangle channel takes no instrument attribute and always gets the default
                // "9".
                song.parts[i].triangle = parseTrackData(getNodeElement(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/triangle"));

                // Noise and DMC use the rhythm parser. It accepts an empty element and returns an
                // empty array, which injectSongsToROM treats as an absent channel.
                song.parts[i].noise = parseRythmData(getNodeElement(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/noise"));
                song.parts[i].dmc = parseRythmData(getNodeElement(xmlDoc, "/song/data/parts/part[" + (i + 1).ToString() + "]/dmc"));

                // The sum includes each track's trailing zero byte. injectSongsToROM advances its
                // track position by this value.
                song.parts[i].length = song.parts[i].square1.Length + song.parts[i].square2.Length + song.parts[i].triangle.Length + song.parts[i].noise.Length + song.parts[i].dmc.Length;
                song.total_length += song.parts[i].length;
            }

            return song;
        }

        /// <summary>
        /// Re-reads the sequence from the file. Each 1-based part number n becomes (n-1)*7 plus the
        /// bank's running offset. The offset is then advanced past the highest part used. Branches
        /// on song.level and song.level2, which parseSongXML leaves untouched, so they must be set
        /// before this call.
        /// </summary>
        public static void setSequence(String file, Song song, Int32 bank)
        {
            XPathDocument xmlDoc = new XPathDocument(file);
            String sequenceString = getNodeElement(xmlDoc, "/song/data/sequence");
            String[] sequenceToParse = sequenceString.Split(',');
            song.sequence = new byte[sequenceToParse.Length];

            // Level and level2 songs share one offset array; every other song uses the map array.
            if (song.level || song.level2)
            {
                byte maxLvlItemValue = 0;
                for (var i = 0; i < sequenceToParse.Length; i++)
                {  
                    // The factor 7 matches the seven-byte part header written by injectSongsToROM.
                    // Example: offset 0x0E and entries "1,2,1" give 0x0E, 0x15, 0x0E. The result
                    // is cast to byte, so it wraps above 255.
                    song.sequence[i] = (byte)(((byte.Parse(sequenceToParse[i]) - 1) * 7) + sequenceLevelOffset[bank]);

                    if ((byte.Parse(sequenceToParse[i]) - 1) > maxLvlItemValue)
                        maxLvlItemValue = (byte)(byte.Parse(sequenceToParse[i]) - 1);

                }
                // The highest zero-based index is turned into a count of headers. In the example,
                // the maximum is 1, so 2 headers, and the offset grows by 14 to 0x1C.
                maxLvlItemValue++;
                // The offset is advanced only after all entries are built, so every entry of this
                // song uses the old offset.
                sequenceLevelOffset[bank] += (maxLvlItemValue * 7);                
            }
            else
            {
                byte maxMapItemValue = 0;
                for (var i = 0; i < sequenceToParse.Length; i++)
                {
                    song.sequence[i] = (byte)(((byte.Parse(sequenceToParse[i]) - 1) * 7) + sequenceMapOffset[bank]);

                    if ((byte.Parse(sequenceToParse[i]) - 1) > maxMapItemValue)
                        maxMapItemValue = (byte)(byte.Parse(sequenceToParse[i]) - 1);
                }
                maxMapItemValue++;
                sequenceMapOffset[bank] += (maxMapItemValue * 7);                
            }

            // The log prints the offsets after they were advanced, so they show where the next
            // song will start, not this one.
            if (song.level == true)
            {
                Console.WriteLine("\nSong is LEVEL  - sequence : " + arrayToString(song.sequence) + " lvl-offset: " + sequenceLevelOffset[bank].ToString("X2") + " map-offset: " + sequenceMapOffset[bank].ToString("X2") + "\n");
            }
            else if (song.level2 == true)
            {
                Console.WriteLine("\nSong is LEVEL2 - sequence : " + arrayToString(song.sequence) + " lvl-offset: " + sequenceLevelOffset[bank].ToString("X2") + " map-offset: " + sequenceMapOffset[bank].ToString("X2") + "\n");
            }
            else
            {
                Console.WriteLine("\nSong is MAP - sequence : " + arrayToString(song.sequence) + " lvl-offset: " + sequenceLevelOffset[bank].ToString("X2") + " map-offset: " + sequenceMapOffset[bank].ToString("X2") + "\n");
            }
        }

        /// <summary>
        /// Returns the text value of the last node matching the expression, or "" when nothing
        /// matches. Callers rely on that "" for their defaults.
        /// </summary>
        public static String getNodeElement(XPathDocument XML, String expression)
        {
            XPathNavigator Nav = XML.CreateNavigator();
            XPathExpression XPath = Nav.Compile(expression);
            String Element = "";
            XPathNodeIterator nodeIter = Nav.Select(XPath);
            while (nodeIter.MoveNext())
            {
                Element = nodeIter.Current.Value;
            }
            return Element;
        }

        /// <summary>
        /// Returns the named attribute of the last matching node. The result is "" when no node
        /// matches or the attribute is absent, because XPathNavigator.GetAttribute returns an empty
        /// string for a missing attribute.
        /// </summary>
        public static String getNodeAttribute(XPathDocument XML, String expression, String attribute)
        {
            XPathNavigator Nav = XML.CreateNavigator();
            XPathExpression XPath = Nav.Compile(expression);
            String AttributeValue = "";
            XPathNodeIterator nodeIter = Nav.Select(XPath);
            while (nodeIter.MoveNext())
            {
                AttributeValue = nodeIter.Current.GetAttribute(attribute, nodeIter.Current.NamespaceURI);
            }
            return AttributeValue;
        }

        /// <summary>
        /// Returns the number of matches. The loop only runs when there is at least one match, so
        /// no match leaves the result at -1 rather than 0.
        /// </summary>
        public static Int32 getNodeCount(XPathDocument XML, String expression)
        {
            XPathNavigator Nav = XML.CreateNavigator();
            XPathExpression XPath = Nav.Compile(expression);
            Int32 Nb = -1;
            XPathNodeIterator nodeIter = Nav.Select(XPath);
            while (nodeIter.MoveNext())
            {
                Nb = nodeIter.Count;
            }
            return Nb; 
        }


        /// <summary>
        /// Parses a melodic track with the default instrument digit "9".
        /// </summary>
        private static byte[] parseTrackData(String stringData)
        {
            return parseTrackData(stringData, "9");

        }

        /// <summary>
        /// Tokens are comma-separated, either "length-note" or a bare "note". A bare note reuses
        /// the last given length, starting at "1". Output holds a length byte wherever the length
        /// byte changes (compared with the previous one, starting from 0), a byte for each note,
        /// and a closing 0. Example with instrument "9": "2-c4,d4,1-e4" gives 98 30 34 94 38 00. An
        /// empty string is not special-cased: it yields one empty note token.
        /// </summary>
        private static byte[] parseTrackData(String stringData, String instrument)
        {
            String[] splitStringData = stringData.Split(',');
            String[] noteLength = new String[splitStringData.Length];
            String[] noteValue = new String[splitStringData.Length];

            String currentStringLength = "1";
            for (int i = 0; i < splitStringData.Length; i++)
            {
                if (splitStringData[i].Contains('-') == true)
                {
                    String[] data = splitStringData[i].Split('-');
                    // The chained assignment makes this length the default for the bare tokens
                    // that follow.
                    noteLength[i] = currentStringLength = data[0];
                    noteValue[i] = data[1];
                }
                else
                {
                    noteValue[i] = splitStringData[i];
                    noteLength[i] = currentStringLength;
                }
            }


            // Calculate track data length
            int trackParsedLength = 0;
            byte lastLengthByte = 0;
            // The first pass only counts bytes so the array can be sized exactly. It compares
            // length bytes built with the default instrument, while the writing pass uses the real
            // one.
            for (int i = 0; i < noteValue.Length; i++)
            {
                if (convertLengthToByte(noteLength[i]) != lastLengthByte)
                {
                    lastLengthByte = convertLengthToByte(noteLength[i]);
                    trackParsedLength++;
                }
                trackParsedLength++;
            }


            // The extra slot holds the closing 0 byte.
            byte[] parsedData = new byte[trackParsedLength + 1];
            parsedData[trackParsedLength] = 0;
            lastLengthByte = 0;

            // Parse string data to MML
            trackParsedLength = 0;
            for (int i = 0; i < noteValue.Length; i++)
            {
                // The length byte is always written at the current slot but kept only when it
                // differs from the last one. Otherwise the slot is not advanced, and the note byte
                // below overwrites it.
                parsedData[trackParsedLength] = convertLengthToByte(noteLength[i], instrument);
                if (parsedData[trackParsedLength] != lastLengthByte)
                {
                    lastLengthByte = parsedData[trackParsedLength];
                    trackParsedLength++;
                }
                parsedData[trackParsedLength] = convertNoteToByte(noteValue[i]);
                trackParsedLength++;
            }

            return parsedData;
        }

        /// <summary>
        /// Works like parseTrackData, with two differences: an empty string returns an empty array,
        /// and note tokens are decimal byte values or "_" instead of note names. Length bytes
        /// always use the default instrument digit "9".
        /// </summary>
        private static byte[] parseRythmData(String stringData)
        {
            if (stringData == "") 
                return new byte[0];

            String[] splitStringData = stringData.Split(',');
            String[] noteLength = new String[splitStringData.Length];
            String[] noteValue = new String[splitStringData.Length];

            String currentStringLength = "1";
            for (int i = 0; i < splitStringData.Length; i++)
            {
                if (splitStringData[i].Contains('-') == true)
                {
                    String[] data = splitStringData[i].Split('-');
                    noteLength[i] = currentStringLength = data[0];
                    noteValue[i] = data[1];
                }
                else
                {
                    noteValue[i] = splitStringData[i];
                    noteLength[i] = currentStringLength;
                }
            }


            // Calculate track data length
            int trackParsedLength = 0;
            byte lastLengthByte = 0;
            for (int i = 0; i < noteValue.Length; i++)
            {
                if (convertLengthToByte(noteLength[i]) != lastLengthByte)
                {
                    lastLengthByte = convertLengthToByte(noteLength[i]);
                    trackParsedLength++;
                }
                trackParsedLength++;
            }


            byte[] parsedData = new byte[trackParsedLength + 1];
            parsedData[trackParsedLength] = 0;
            lastLengthByte = 0;

            // Parse string data to MML
            trackParsedLength = 0;
            for (int i = 0; i < noteValue.Length; i++)
            {
                // Same write-then-maybe-keep trick as in parseTrackData: an unchanged length byte
                // is overwritten by the value that follows.
                parsedData[trackParsedLength] = convertLengthToByte(noteLength[i]);
                if (parsedData[trackParsedLength] != lastLengthByte)
                {
                    lastLengthByte = parsedData[trackParsedLength];
                    trackParsedLength++;
                }
                parsedData[trackParsedLength] = convertRythmToByte(noteValue[i]);
                trackParsedLength++;
            }

            return parsedData;
        }

        /// <summary>
        /// Matches names exactly, so case matters and "C4" is not found. Each step up the list adds
        /// 2. For example, c#2 is 0x02 and c4, 23 steps higher, is 0x30. Any unlisted name gives
        /// 0xFF.
        /// </summary>
        private static byte convertNoteToByte(String note)
        {
            switch (note)
            {
                case "c#2":
                    return 0x02;
                case "d2":
                    return 0x04;
                case "d#2":
                    return 0x06;
                case "e2":
                    return 0x08;
                case "f2":
                    return 0x0A;
                case "f#2":
                    return 0x0C;
                case "g2":
                    return 0x0E;
                case "g#2":
                    return 0x10;
                case "a2":
                    return 0x12;
                case "a#2":
                    return 0x14;
                case "b2":
                    return 0x16;
                case "c3":
                    return 0x18;
                case "c#3":
                    return 0x1A;
                case "d3":
                    return 0x1C;
                case "d#3":
                    return 0x1E;
                case "e3":
                    return 0x20;
                case "f3":
                    return 0x22;
                case "f#3":
                    return 0x24;
                case "g3":
                    return 0x26;
                case "g#3":
                    return 0x28;
                case "a3":
                    return 0x2A;
                case "a#3":
                    return 0x2C;
                case "b3":
                    return 0x2E;
                case "c4":
                    return 0x30;
                case "c#4":
                    return 0x32;
                case "d4":
                    return 0x34;
                case "d#4":
                    return 0x36;
                case "e4":
                    return 0x38;
                case "f4":
                    return 0x3A;
                case "f#4":
                    return 0x3C;
                case "g4":
                    return 0x3E;
                case "g#4":
                    return 0x40;
                case "a4":
                    return 0x42;
                case "a#4":
                    return 0x44;
                case "b4":
                    return 0x46;
                case "c5":
                    return 0x48;
                case "c#5":
                    return 0x4A;
                case "d5":
                    return 0x4C;
                case "d#5":
                    return 0x4E;
                case "e5":
                    return 0x50;
                case "f5":
                    return 0x52;
                case "f#5":
                    return 0x54;
                case "g5":
                    return 0x56;
                case "g#5":
                    return 0x58;
                case "a5":
                    return 0x5A;
                case "a#5":
                    return 0x5C;
                case "b5":
                    return 0x5E;
                case "c6":
                    return 0x60;
                case "c#6":
                    return 0x62;
                case "d6":
                    return 0x64;
                case "d#6":
                    return 0x66;
                case "e6":
                    return 0x68;
                case "f6":
                    return 0x6A;
                case "f#6":
                    return 0x6C;
                case "g6":
                    return 0x6E;
                case "g#6":
                    return 0x70;
                case "a6":
                    return 0x72;
                case "a#6":
                    return 0x74;
                case "b6":
                    return 0x76;
                case "c7":
                    return 0x78;
                case "c#7":
                    return 0x7A;
                case "d7":
                    return 0x7C;

                // The underscore token maps to 0x7E here and in convertRythmToByte alike.
                case "_":
                    return 0x7E;

                default:
                    return 0xFF;
            }
        }
        /// <summary>
        /// Parses the token as a decimal byte. Values above 255 or non-numeric text throw; "_"
        /// gives 0x7E.
        /// </summary>
        private static byte convertRythmToByte(String note)
        {
            if (note != "_")
                return byte.Parse(note);
            else
                return 0x7E;
        }

        private static byte convertLengthToByte(String length)
        {
            return convertLengthToByte(length, "9");
        }

        /// <summary>
        /// The instrument hex digit is multiplied by 16 into the high nibble, and the length code
        /// fills the low nibble. Example: instrument "A" and length "2" give 0xA0 + 0x08 = 0xA8.
        /// The byte multiply wraps, so only the low hex digit of a longer instrument value
        /// survives.
        /// </summary>
        private static byte convertLengthToByte(String length, String instrument)
        {
            byte parsedLength;
            byte parsedInstrument = byte.Parse(instrument, NumberStyles.HexNumber);
            parsedInstrument *= 16;

            // Lengths are matched as exact strings. Anything unlisted, such as "1.0", falls to the
            // default and gets the same code as "0.5".
            switch (length)
            {
                case "0.5":
                    parsedLength = 0x00;
                    break;
                case "0.7":
                    parsedLength = 0x02;
                    break;
                case "1":
                    parsedLength = 0x04;
                    break;
                case "1.5":
                    parsedLength = 0x05;
                    break;
                case "1.3":
                    parsedLength = 0x06;
                    break;
                case "2":
                    parsedLength = 0x08;
                    break;
                case "3":
                    parsedLength = 0x09;
                    break;
                case "4":
                    parsedLength = 0x0A;
                    break;
                case "6":
                    parsedLength = 0x0B;
                    break;
                case "8":
                    parsedLength = 0x0C;
                    break;
                default:
                    parsedLength = 0x00;
                    break;
            }

            return (byte)(parsedInstrument + parsedLength);
        }

        /// <summary>
        /// Uses the level address set.
        /// </summary>
        public static void injectSongsToROM(FileStream ROM, Song[] songs, byte bank)
        {
            injectSongsToROM(ROM, songs, bank, "level");
        }
        /// <summary>
        /// Writes each non-null song's part headers, track bytes and sequence into the bank
        /// starting at bank*0x2000+0x10. For example, bank 0x1C gives 0x38010. Headers advance by 7
        /// per part and tracks by each part's length, both across all songs in the call. In every
        /// address set below, startHeader equals tracksAddress + 0xA000. Any location other than
        /// "map" or "level" writes nothing.
        /// </summary>
        public static void injectSongsToROM(FileStream ROM, Song[] songs, byte bank, String location)
        {
            Addresses adr = new Addresses();
            if (location == "map")
            {
                adr.partsAddress = 1856;
                adr.headersAddress = 1900;
                adr.startAddress = 2157;
                adr.endAddress = 2172;
                adr.loopAddress = 2187;
                adr.tracksAddress = 2202;
                adr.startHeader = 0xA89A;
            }
            else if (location == "level")
            {
                adr.partsAddress = 5120;
                adr.headersAddress = 5165;
                adr.startAddress = 5424;
                adr.endAddress = 5436;
                adr.loopAddress = 5448;
                adr.tracksAddress = 5460;
                adr.startHeader = 0xB554;
            }
            else
            {
                Console.WriteLine("Error: Wrong location.");
                return;
            }


            

            Console.WriteLine("\nInjecting songs into game...");
            int currentBlockLength = 0;
            int currentHeaderLength = 0;
            int sequencePointerOffset = 0;
            if (location == "level")
                sequencePointerOffset = sequenceLevelPointerOffset;
            else if (location == "map")
                sequencePointerOffset = sequenceMapPointerOffset;

            

            for (int i = 0; i < songs.Length; i++)
            {
                
                // A per-song flag can switch the track area and header base away from the
                // location's defaults. The switch stays in effect for later songs unless another
                // flag changes it back.
                if (songs[i] != null && songs[i].level == true) 
                {
                    adr.tracksAddress = 5460;
                    adr.startHeader = 0xB554;
                }

                if (songs[i] != null && songs[i].level2 == true)
                {
                    adr.tracksAddress = 0x2000;
                    adr.startHeader = 0xC000;
                }

                if (songs[i] != null)
                {
                    int songStart = bank * 0x2000 + 0x0010;
                    int currentTotalStart = adr.startHeader;

                    for (int j = 0; j < songs[i].parts.Length; j++)
                    {
                        // The header pointer and the file offset where the tracks are written
                        // below both grow by the same currentBlockLength. Example: startHeader
                        // 0xB554 and 0x20 bytes already written give 0xB574.
                        currentTotalStart = adr.startHeader + currentBlockLength;

                        
                        

                        // Build Header and calculate position bytes              
                        int partLength = 0;
                        // Write Header to ROM
                        byte[] part = new byte[7] { 
                            songs[i].parts[j].tempo, 
                            System.BitConverter.GetBytes(currentTotalStart)[0], 
                            System.BitConverter.GetBytes(currentTotalStart)[1], 
                            0x00,
                            0x00,
                            0x00, 
                            0x00
                        };

                        if (songs[i].parts[j].triangle.Length == 0)
                            part[3] = 0x00;
                        else
                        {
                            part[3] = (byte)songs[i].parts[j].square1.Length;
                            partLength += (byte)songs[i].parts[j].square1.Length;
                        }

                        if (songs[i].parts[j].square2.Length == 0)
                            part[4] = 0x00;
                        else
                        {
                            part[4] = (byte)(songs[i].parts[j].triangle.Length + partLength);
                            partLength += (byte)songs[i].parts[j].triangle.Length;
                        }

                        if (songs[i].parts[j].noise.Length == 0)
                            part[5] = 0x00;
                        else
                        {
                            part[5] = (byte)(songs[i].parts[j].square2.Length + partLength);
                        }
                        partLength += (byte)songs[i].parts[j].square2.Length;

                        if (songs[i].parts[j].dmc.Length == 0)
                            part[6] = 0x00;
                        else
                        {
                            part[6] = (byte)(songs[i].parts[j].noise.Length + partLength);
                        }

                        // Headers are packed back to back, seven bytes each. The sequence bytes
                        // from setSequence are multiples of 7 plus an offset, which index into
                        // this table.
                        ROM.Position = songStart + adr.headersAddress + currentHeaderLength;
                        ROM.Write(part, 0, part.Length);
                        currentHeaderLength += 7;

                        // Write Tracks to ROM
                        ROM.Position = songStart + adr.tracksAddress + currentBlockLength;
                        ROM.Write(songs[i].parts[j].square1, 0, songs[i].parts[j].square1.Length);
                        if (songs[i].parts[j].triangle.Length != 0)
                        {
                            ROM.Write(songs[i].parts[j].triangle, 0, songs[i].parts[j].triangle.Length);
                        }
                        if (songs[i].parts[j].square2.Length != 0)
                        {
                            ROM.Write(songs[i].parts[j].square2, 0, songs[i].parts[j].square2.Length);
                        }
                        if (songs[i].parts[j].noise.Length != 0)
                        {
                             ROM.Write(songs[i].parts[j].noise, 0, songs[i].parts[j].noise.Length);
                        }
                        if (songs[i].parts[j].dmc.Length != 0)
                        {
                            ROM.Write(songs[i].parts[j].dmc, 0, songs[i].parts[j].dmc.Length);
                        }

                        currentBlockLength += songs[i].parts[j].length;
                    }

                    // Write Sequence blocks to ROM
                    ROM.Position = songStart + adr.startAddress + i;
                    // The start, end and loop tables hold one byte per song index. They count in
                    // sequence entries from the start of the area, earlier calls included, so the
                    // start byte is the offset the sequence is written at below.
                    ROM.WriteByte((byte)sequencePointerOffset);

                    // The end byte is the position of the song's last sequence entry. Example:
                    // length 4 and offset 6 give a start of 6 and an end of 9.
                    ROM.Position = songStart + adr.endAddress + i;
                    ROM.WriteByte((byte)((songs[i].sequence.Length - 1) + sequencePointerOffset));

                    ROM.Position = songStart + adr.loopAddress + i;
                    // A stored loop of 0 is written as 0x00. Otherwise the expression reduces to
                    // sequence_loop + offset. For example, length 5, loop 2 and offset 10 give 12.
                    if (songs[i].sequence_loop == 0)
                        ROM.WriteByte(0x00);
                    else
                        ROM.WriteByte((byte)(songs[i].sequence.Length - (songs[i].sequence.Length - songs[i].sequence_loop) + sequencePointerOffset));

                    // Write Sequence to ROM                                 
                    ROM.Position = songStart + adr.partsAddress + sequencePointerOffset;
                    Console.WriteLine("Writing Song " + (i + 1) + " sequence at " + ROM.Position.ToString("X"));
                    ROM.Write(songs[i].sequence, 0, songs[i].sequence.Length);

                    // Update variable for sequences
                    sequencePointerOffset += songs[i].sequence.Length;
                    if (location == "level" || location == "level2")
                        sequenceLevelPointerOffset += songs[i].sequence.Length;
                    if (location == "map")
                        sequenceMapPointerOffset += songs[i].sequence.Length;

                    Console.WriteLine("Song " + (i + 1) + " successfully injected!");
                }
            }
        }

        /// <summary>
        /// Copies 16384 bytes from 0x38010 to the target bank, then fills three areas of the copy
        /// with 0xFF. Their start offsets, 5120, 0x2000 and 1856, are the level parts, level2
        /// tracks and map parts bases used by injectSongsToROM. The copy must come first, or it
        /// would overwrite the fill.
        /// </summary>
        public static void duplicateMusicBanks(FileStream ROM, byte bank)
        {
            Console.WriteLine("Duplicating music bank to " + (bank * 0x2000 + 0x0010).ToString("X"));
            ROM.Position = 0x38010;
            byte[] music = new byte[16384];
            ROM.Read(music, 0, music.Length);
            int bankAdr = bank * 0x2000 + 0x0010;
            ROM.Position = bankAdr;
            ROM.Write(music, 0, music.Length);

            // This fill covers bank offsets 5120 to 7701.
            ROM.Position = bankAdr + 5120;
            music = new byte[2582];
            for (int k = 0; k < music.Length; k++)
                music[k] = 0xFF;
            ROM.Write(music, 0, music.Length);

            // This fill covers the 3071 bytes starting 0x2000 into the bank, the area used by
            // level2 songs.
            ROM.Position = bankAdr + 0x2000;
            music = new byte[3071];
            for (int k = 0; k < music.Length; k++)
                music[k] = 0xFF;
            ROM.Write(music, 0, music.Length);

            // This fill covers bank offsets 1856 to 4500, which ends before the level area at
            // 5120.
            ROM.Position = bankAdr + 1856;
            music = new byte[2645];
            for (int k = 0; k < music.Length; k++)
                music[k] = 0xFF;
            ROM.Write(music, 0, music.Length);
        }
        /// <summary>
        /// Writes the table bytes unchanged at an absolute file position.
        /// </summary>
        public static void writeBanksTableAddress(FileStream ROM, byte[] table, int address)
        {
            ROM.Position = address;
            ROM.Write(table, 0, table.Length);
        }

        /// <summary>
        /// Expands the file when byte 4 is 0x10 or the length is at most 393232 bytes. It moves the
        /// 0x24000 bytes at 0x3C010 up to 0x7C010 and zeroes their old place. That block ends at
        /// 0x60010, which is 393232, the old file end. Setting byte 4 to 0x20 afterwards, together
        /// with the longer file, makes a second call fail both tests and leave the file alone.
        /// </summary>
        public static String expandROM(String ROMfile)
        {
            FileStream ROM = new FileStream(ROMfile, FileMode.Open, FileAccess.ReadWrite);
            ROM.Position = 0x04;
            if (ROM.ReadByte() == 0x10 || ROM.Length <= 393232)
            {
                ROM.SetLength(655375);
                ROM.Position = 0x3C010;
                byte[] data = new byte[0x24000];
                // The data is read before the region is zeroed; the reverse order would move only
                // zeros.
                ROM.Read(data, 0, 0x24000);
                ROM.Position = 0x7C010;
                ROM.Write(data, 0, 0x24000);
                ROM.Position = 0x3C010;
                data = new byte[0x24000];
                ROM.Write(data, 0, 0x24000);
                ROM.Position = 0x04;
                ROM.WriteByte(0x20);
                ROM.Close();
                return "ROM expanded successfully!";
            }
            ROM.Close();
            return "ROM is already expanded or is not a valid SMB3 ROM";
        }

        /// <summary>
        /// Reads four bytes from the stream's current position, with no seek, so the caller must
        /// position it at the start. All four must equal the fixed values for the result to be
        /// true.
        /// </summary>
        public static bool checkNESformat(FileStream ROM)
        {
            byte[] headerdata = new byte[4];
            ROM.Read(headerdata, 0, 4);
            if (headerdata[0] != 0x4E || headerdata[1] != 0x45 || headerdata[2] != 0x53 || headerdata[3] != 0x1A)
                return false;
            return true;
        }

        /// <summary>
        /// Seeks to byte 6 and reports whether it equals 0x50. The stream is left at position 7.
        /// </summary>
        public static bool checkReuben(FileStream ROM)
        {
            ROM.Position = 6;
            if (ROM.ReadByte() == 0x50)
                return true;
            return false;
        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits followed by a space, trailing space
        /// included. An empty array gives "".
        /// </summary>
        private static String arrayToString(byte[] array)
        {
            String result = "";
            for (int i = 0; i < array.Length; i++)
                result += array[i].ToString("X2") + " ";
            return result;
        }
    }
}
