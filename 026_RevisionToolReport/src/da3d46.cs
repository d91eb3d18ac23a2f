/*
 * Decodes a compressed bit stream into bytes and serves them to callers in pieces of any size.
 * InflateReader reads a block header, then fills the caller's buffer from that block until it runs
 * dry, then reads the next header, stopping after a block whose header flags it as last. Blocks
 * are either stored bytes copied straight through or Huffman-coded literals and back-references
 * decoded through HuffmanNode trees. BitInput supplies bits least-significant first and tracks the
 * bit position. Every output byte also goes into a circular OutputWindow, which back-references
 * read from. Decompress pumps a whole input stream into an output stream.
 */
using System;
using System.IO;

/// <summary>
/// Growable int array that starts with 16 slots and doubles when full, so the 17th Add grows it to
/// 32.
/// </summary>
internal class IntList
{
    private int[] items;

    private int count;

    public int Count
    {
        get
        {
            return this.count;
        }
    }

    public int this[int index]
    {
        get
        {
            return this.items[index];
        }
    }

    public IntList()
    {
        this.items = new int[16];
    }

    /// <summary>
    /// Returns the index the value was stored at, which is the count before the add.
    /// </summary>
    public int Add(int value)
    {
        if (this.count == this.items.Length)
        {
            int[] array = new int[this.count * 2];
            Array.Copy(this.items, 0, array, 0, this.count);
            this.items = array;
        }
        this.items[this.count] = value;
        return this.count++;
    }

    public int[] ToArray()
    {
        int[] array = new int[this.count];
        Array.Copy(this.items, 0, array, 0, this.count);
        return array;
    }
}

internal sealed class HuffmanNode
{
    internal bool isLeaf;

    internal ushort symbol;

    internal HuffmanNode left;

    internal HuffmanNode right;
}

internal sealed class DecodeTables
{
    internal HuffmanNode literalRoot;

    internal HuffmanNode distanceRoot;
}

internal sealed class Inflater
{
    /// <summary>
    /// Pull-style decoder. Its fields keep the current block's progress between Read calls, so a
    /// block or a single back-reference can span several calls.
    /// </summary>
    public sealed class InflateReader
    {
        /// <summary>
        /// Circular history of everything produced, with capacity 32769 bytes; back-reference
        /// distances are measured from its current write position.
        /// </summary>
        private Inflater.OutputWindow window = new Inflater.OutputWindow(32769);

        private Inflater.BitInput input;

        private DecodeTables tables;

        /// <summary>
        /// Negative means no block is active and the next Read must parse a header first.
        /// </summary>
        private int blockType = -1;

        private int matchDistance = -1;

        private bool lastBlock;

        private int storedRemaining;

        private long blockStart;

        private long blockEnd;

        private bool finished;

        /// <summary>
        /// Bytes still owed by a back-reference that did not fit in the caller's buffer; it is
        /// finished at the start of the next ReadBlockData.
        /// </summary>
        private int matchLength;

        private bool endOfBlock;

        public InflateReader(Stream input)
        {
            this.input = new Inflater.BitInput(input);
        }

        /// <summary>
        /// Keeps opening blocks until count bytes are produced or the last block is exhausted. It
        /// returns 0 only when no more data follows, so fewer than count bytes means the stream
        /// ended.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0 || this.finished)
            {
                return 0;
            }
            int total = 0;
            while (total < count)
            {
                while (this.blockType < 0 && !this.finished)
                {
                    this.finished = !this.ReadBlockHeader();
                }
                if (this.finished)
                {
                    break;
                }
                int num = this.ReadBlockData(buffer, offset + total, count - total);
                // A block that yields nothing is treated as finished, so the next loop pass reads
                // another header.
                if (num <= 0)
                {
                    this.blockType = -1;
                }
                else
                {
                    total += num;
                }
            }
            return total;
        }

        /// <summary>
        /// Returns false only when the previous block carried the last-block flag. The 4-bit type
        /// selects one of three layouts; blockStart and blockEnd bracket the header in bits.
        /// </summary>
        private bool ReadBlockHeader()
        {
            if (this.lastBlock)
            {
                return false;
            }
            this.blockStart = this.input.bitPosition;
            this.lastBlock = (this.input.ReadBits(1) > 0);
            this.blockType = this.input.ReadBits(4);
            if (this.blockType == 6)
            {
                this.input.AlignToByte();
                // Stored blocks start on a byte boundary, and the 16-bit length read there is
                // combined with a fixed mask before use.
                this.storedRemaining = this.input.ReadBits(16) ^ 17727;
                this.tables = null;
                this.endOfBlock = true;
            }
            else if (this.blockType == 11)
            {
                // These blocks use prebuilt tables, so no table data follows the header.
                this.endOfBlock = false;
                this.tables = ct.axg;
                this.storedRemaining = 0;
            }
            else if (this.blockType == 9)
            {
                // Table-coded blocks carry their own code lengths, read right after the header and
                // turned into trees before any data is decoded.
                GridPosition[] literalLengths;
                GridPosition[] distanceLengths;
                this.ReadDynamicTables(this.input, out literalLengths, out distanceLengths);
                this.storedRemaining = 0;
                this.tables = ct.axq(literalLengths, distanceLengths);
                this.endOfBlock = false;
            }
            this.blockEnd = this.input.bitPosition;
            return true;
        }

        /// <summary>
        /// Returns the number of bytes written at offset. A stored block copies up to
        /// storedRemaining raw bytes. A coded block decodes symbols until the buffer is full or
        /// symbol 256 marks the block's end, after which later calls return 0.
        /// </summary>
        private int ReadBlockData(byte[] array, int offset, int output_count)
        {
            int num = offset;
            if (this.blockType == 6)
            {
                if (this.storedRemaining > 0)
                {
                    int num2 = Math.Min(output_count, this.storedRemaining);
                    this.input.ReadRaw(array, offset, num2);
                    this.window.Write(array, offset, num2);
                    offset += num2;
                    output_count -= num2;
                    this.storedRemaining -= num2;
                }
            }
            else if (!this.endOfBlock)
            {
                if (this.matchLength > 0)
                {
                    this.CopyMatch(array, ref offset, ref output_count);
                }
                while (output_count > 0)
                {
                    int symbol = DecodeSymbol(this.input, this.tables.literalRoot);
                    // Symbols below 256 are literal bytes, 256 ends the block and 257 through 285
                    // start a length/distance back-reference.
                    this.endOfBlock = (symbol == 256);
                    if (this.endOfBlock)
                    {
                        break;
                    }
                    if (symbol < 256)
                    {
                        array[offset++] = (byte)symbol;
                        this.window.WriteByte((byte)symbol);
                        output_count--;
                    }
                    else if (symbol <= 285)
                    {
                        int length = ReadLength(this.input, symbol);
                        int distance = ReadDistance(this.input, this.tables.distanceRoot);
                        this.matchDistance = distance;
                        this.matchLength = length;
                        this.CopyMatch(array, ref offset, ref output_count);
                    }
                }
            }
            this.blockEnd = this.input.bitPosition;
            return offset - num;
        }

        /// <summary>
        /// Emits min(matchLength, c) bytes of the pending back-reference, advancing offset b and
        /// reducing the free space c. At most distance bytes are fetched at once, because later
        /// bytes of an overlapping match do not exist yet.
        /// </summary>
        private void CopyMatch(byte[] a, ref int b, ref int c)
        {
            int num = Math.Min(this.matchLength, c);
            byte[] array = this.window.CopyFromWindow(this.matchDistance, Math.Min(num, this.matchDistance));
            c -= num;
            this.matchLength -= num;
            // When the length exceeds the distance, the fetched chunk repeats. For distance 2,
            // length 5 and history "ab", it writes ab, ab, then a, giving "ababa". Each piece goes
            // back into the window so history stays current.
            while (num > array.Length)
            {
                Array.Copy(array, 0, a, b, array.Length);
                b += array.Length;
                num -= array.Length;
                this.window.Write(array, 0, array.Length);
            }
            Array.Copy(array, 0, a, b, num);
            b += num;
            this.window.Write(array, 0, num);
        }

        /// <summary>
        /// Discards up to a bytes through Read in 1024-byte steps. Returns false if the data ended
        /// first; Skip(0) returns true.
        /// </summary>
        public bool Skip(int a)
        {
            byte[] array = new byte[1024];
            while (a > 0)
            {
                int num;
                if ((num = this.Read(array, 0, Math.Min(1024, a))) <= 0)
                {
                    break;
                }
                a -= num;
            }
            return a <= 0;
        }

        public void SkipAll()
        {
            byte[] array = new byte[1024];
            while (this.Read(array, 0, 1024) > 0)
            {
            }
        }

        /// <summary>
        /// Walks from the root one bit per level, with 1 going right and 0 going left, until a leaf
        /// is reached.
        /// </summary>
        private static int DecodeSymbol(BitInput a, HuffmanNode b)
        {
            while (b != null && !b.isLeaf)
            {
                b = ((a.ReadBits(1) > 0) ? b.right : b.left);
            }
            return b.symbol;
        }

        private static int ReadLength(BitInput a, int b)
        {
            int baseValue;
            int extraBits;
            ct.axt(b, out baseValue, out extraBits);
            if (extraBits > 0)
            {
                return baseValue + a.ReadBits(extraBits);
            }
            return baseValue;
        }

        /// <summary>
        /// The decoded symbol indexes two ct arrays: the first value is a base and the second is
        /// how many extra bits are read and added to it.
        /// </summary>
        private static int ReadDistance(BitInput a, HuffmanNode b)
        {
            int num = DecodeSymbol(a, b);
            int num2 = ct.axk[num];
            int num3 = ct.axl[num];
            int result;
            if (num3 > 0)
            {
                int num4 = a.ReadBits(num3);
                result = num2 + num4;
            }
            else
            {
                result = num2;
            }
            return result;
        }

        /// <summary>
        /// Header fields give 257–288 literal/length codes (5 bits + 257), 1–32 distance codes (5
        /// bits + 1) and 4–19 code-length codes (4 bits + 4). For example, bits 11101 give 286
        /// literal codes.
        /// </summary>
        private void ReadDynamicTables(BitInput a, out GridPosition[] b, out GridPosition[] c)
        {
            int num = a.ReadBits(5) + 257;
            int num2 = a.ReadBits(5) + 1;
            int codeLengthCount = a.ReadBits(4) + 4;
            int[] order = ct.axh;
            // Each 3-bit code length is stored at the slot the order array names; slots that are
            // not sent stay zero.
            int[] obj = new int[19];
            for (int num3 = 0; num3 < codeLengthCount; num3++)
            {
                obj[order[num3]] = a.ReadBits(3);
            }
            GridPosition[] codeLengthCodes = ct.axo(obj);
            HuffmanNode a2 = ct.axr(codeLengthCodes);
            // Literal and distance lengths are decoded as one run, so a repeat code may cross from
            // one set into the other before the split below.
            int[] array3 = ReadCodeLengths(a, a2, num + num2);
            b = new GridPosition[num];
            for (int i = 0; i < num; i++)
            {
                b[i].Y = array3[i];
            }
            ct.axp(b);
            c = new GridPosition[num2];
            for (int j = 0; j < num2; j++)
            {
                c[j].Y = array3[j + num];
            }
            ct.axp(c);
        }

        private static int[] ReadCodeLengths(BitInput a, HuffmanNode b, int c)
        {
            int[] array = new int[c];
            int i = 0;
            while (i < c)
            {
                // Values 0–15 are literal lengths, and 16–18 are run codes. Each case advances i
                // by one less than its run because of the i++ after the switch.
                int num = DecodeSymbol(a, b);
                switch (num)
                {
                    case 16:
                        {
                            // Repeats the previous length 3–6 times; 2 bits of 1 copy it four
                            // times and move i forward by four in total.
                            int num2 = a.ReadBits(2) + 3;
                            for (int j = 0; j < num2; j++)
                            {
                                array[i + j] = array[i - 1];
                            }
                            i += num2 - 1;
                            break;
                        }
                    case 17:
                        {
                            // Runs of 3–10 and, below, 11–138 zero lengths are skipped, relying on
                            // the array's zero initialisation.
                            int num3 = a.ReadBits(3) + 3;
                            i += num3 - 1;
                            break;
                        }
                    case 18:
                        {
                            int num4 = a.ReadBits(7) + 11;
                            i += num4 - 1;
                            break;
                        }
                    default:
                        if (num < 16)
                        {
                            array[i] = num;
                        }
                        break;
                }
                i++;
            }
            return array;
        }
    }

    /// <summary>
    /// Bit reader over a Stream that keeps unread bits in a 32-bit buffer. bitPosition counts every
    /// bit consumed, including bits dropped by alignment.
    /// </summary>
    private sealed class BitInput
    {
        private uint bitBuffer;

        private int bitsUsed;

        private int bitsAvailable;

        private Stream stream;

        internal long bitPosition;

        internal BitInput(Stream a)
        {
            this.stream = a;
        }

        /// <summary>
        /// Returns a bits, least significant first, and pulls whole bytes as needed. At end of
        /// stream ReadByte returns -1, and the checked cast throws OverflowException.
        /// </summary>
        internal int ReadBits(int a)
        {
            this.bitPosition += (long)a;
            int num = a - (this.bitsAvailable - this.bitsUsed);
            while (num > 0)
            {
                this.bitBuffer |= checked((uint)this.stream.ReadByte()) << this.bitsAvailable;
                this.bitsAvailable += 8;
                num -= 8;
            }
            // Example: with 8 bits loaded and 5 used, ReadBits(6) loads one more byte to reach 16
            // bits, returns bits 5–10, and then compacts to 5 bits loaded and 0 used.
            int result = (int)(this.bitBuffer >> this.bitsUsed) & ((1 << a) - 1);
            this.bitsUsed += a;
            if (this.bitsAvailable == this.bitsUsed)
            {
                this.bitsUsed = 0;
                this.bitsAvailable = 0;
                this.bitBuffer = 0u;
            }
            else if (this.bitsUsed >= 8)
            {
                // Shifting out consumed bits once a byte or more is used keeps room in the 32-bit
                // buffer for the next loaded bytes.
                this.bitBuffer >>= this.bitsUsed;
                this.bitsAvailable -= this.bitsUsed;
                this.bitsUsed = 0;
            }
            return result;
        }

        /// <summary>
        /// Drops the rest of a partly read byte so raw reads start at the next stream byte,
        /// counting the dropped bits in bitPosition.
        /// </summary>
        internal void AlignToByte()
        {
            if (this.bitsAvailable != this.bitsUsed)
            {
                this.bitPosition += (long)(this.bitsAvailable - this.bitsUsed);
            }
            this.bitsAvailable = (this.bitsUsed = 0);
            this.bitBuffer = 0u;
        }

        /// <summary>
        /// Reads bytes straight from the stream, bypassing the bit buffer, so it is only valid
        /// right after AlignToByte. bitPosition grows by eight per byte actually read.
        /// </summary>
        internal void ReadRaw(byte[] a, int b, int c)
        {
            int num = this.stream.Read(a, b, c);
            this.bitPosition += (long)(num << 3);
        }
    }

    /// <summary>
    /// Circular buffer where position is the next write slot and wraps to 0 at capacity;
    /// totalWritten counts all bytes ever written.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] buffer;

        private int position;

        internal int capacity;

        internal long totalWritten;

        internal OutputWindow(int a)
        {
            this.capacity = a;
            this.buffer = new byte[a];
        }

        internal void WriteByte(byte a)
        {
            byte[] array = this.buffer;
            int num = this.position;
            this.position = num + 1;
            array[num] = a;
            if (this.position >= this.capacity)
            {
                this.position = 0;
            }
            this.totalWritten += 1L;
        }

        internal void Write(byte[] a, int b, int c)
        {
            this.totalWritten += (long)c;
            if (c >= this.capacity)
            {
                // Input at least as large as the window overwrites it wholesale and resets
                // position to 0.
                Array.Copy(a, b, this.buffer, 0, this.capacity);
                this.position = 0;
                return;
            }
            // Split write: with capacity 10, position 8 and 5 bytes, two bytes fill slots 8–9,
            // three fill slots 0–2, and position becomes 3.
            if (this.position + c > this.capacity)
            {
                int num = this.capacity - this.position;
                int num2 = this.position + c - this.capacity;
                Array.Copy(a, b, this.buffer, this.position, num);
                Array.Copy(a, b + num, this.buffer, 0, num2);
                this.position = num2;
            }
            else
            {
                Array.Copy(a, b, this.buffer, this.position, c);
                this.position += c;
                if (this.position == this.capacity)
                {
                    this.position = 0;
                }
            }
        }

        /// <summary>
        /// Returns b bytes starting a bytes behind position, wrapping past the start of the buffer
        /// when needed.
        /// </summary>
        internal byte[] CopyFromWindow(int a, int b)
        {
            byte[] array = new byte[b];
            if (this.position >= a)
            {
                Array.Copy(this.buffer, this.position - a, array, 0, b);
            }
            else
            {
                // Example: with capacity 10, position 3, distance 5 and count 4, num is 2, so
                // slots 8–9 are copied and then slots 0–1.
                int num = a - this.position;
                if (num < b)
                {
                    Array.Copy(this.buffer, this.capacity - num, array, 0, num);
                    Array.Copy(this.buffer, 0, array, num, b - num);
                }
                else
                {
                    Array.Copy(this.buffer, this.capacity - num, array, 0, b);
                }
            }
            return array;
        }
    }

    /// <summary>
    /// Copies all decoded output to b in 4096-byte chunks until Read returns 0.
    /// </summary>
    public static void Decompress(Stream a, Stream b)
    {
        byte[] array = new byte[4096];
        InflateReader reader = new InflateReader(a);
        int num;
        while ((num = reader.Read(array, 0, array.Length)) > 0)
        {
            b.Write(array, 0, num);
        }
    }
}
