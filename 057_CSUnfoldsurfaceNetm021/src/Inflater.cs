/// <summary>
/// Decompresses a bit stream of blocks that are either stored raw or Huffman-coded as literals,
/// match lengths and back-reference distances. CopyStream pulls data through BlockInflater.Read,
/// which reads a header whenever no block is active and then lets ReadBlockData decode into the
/// caller's buffer. BitReader serves the bits, and OutputWindow keeps recent output so matches can
/// copy from it. The window, a pending match and the current block all carry over between Read
/// calls.
/// </summary>
internal sealed class Inflater
{
    /// <summary>
    /// Stops when Read returns 0, which happens once the last-flagged block is used up.
    /// </summary>
    public static void CopyStream(System.IO.Stream input, System.IO.Stream output)
    {
        var buffer = new byte[4096];
        var inflater = new Inflater.BlockInflater(input);
        while (true)
        {
            var read = inflater.Read(buffer, 0, buffer.Length);
            if (read <= 0)
                return;
            output.Write(buffer, 0, read);
        }
    }

    public sealed class BlockInflater
    {
        private const int FixedBlock = 1;
        private const int StoredBlock = 3;
        private const int DynamicBlock = 5;
        /// <summary>
        /// Ends a Huffman block; lower symbols are literal bytes, and 257 to 285 start matches.
        /// </summary>
        private const int EndOfBlockSymbol = 256;

        private Inflater.BitReader input;
        private HuffmanTree tree;
        private bool lastBlock;
        private int storedRemaining;
        private long blockStart;
        private long position;
        private bool finished;
        /// <summary>
        /// Match bytes still owed when the caller's buffer filled; the next ReadBlockData finishes
        /// them first.
        /// </summary>
        private int pendingLength;
        private bool endOfBlock;
        /// <summary>
        /// Keeps the last 32769 output bytes; match distances larger than this are rejected.
        /// </summary>
        private Inflater.OutputWindow window = new Inflater.OutputWindow(32769);
        /// <summary>
        /// -1 means no block is active, so Read must read a header first.
        /// </summary>
        private int blockType = -1;
        private int distance = -1;

        public BlockInflater(System.IO.Stream stream)
        {
            this.input = new Inflater.BitReader(stream);
        }

        /// <summary>
        /// Moves through successive blocks until count bytes are produced, so a short return
        /// happens only at the end; later calls return 0.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0)
                return 0;
            if (finished)
                return 0;
            var total = 0;
            while (total < count)
            {
                // ReadBlockHeader refuses once the last-flagged block has been entered, so running
                // out of that block sets finished.
                while (blockType < 0 && !finished)
                    finished = !this.ReadBlockHeader();
                if (finished)
                    break;
                var read = this.ReadBlockData(buffer, offset + total, count - total);
                // Zero means the block is used up; resetting blockType forces a new header on the
                // next pass.
                if (read <= 0)
                    blockType = -1;
                else
                    total += read;
            }
            return total;
        }

        private bool ReadBlockHeader()
        {
            if (lastBlock)
                return false;
            blockStart = input.Position;
            lastBlock = input.ReadBits(1) > 0;
            blockType = input.ReadBits(3);
            if (blockType == StoredBlock)
            {
                // Stored data starts on a byte boundary; its 16-bit length field is XORed with
                // 8058 to give the byte count.
                input.AlignToByte();
                storedRemaining = input.ReadBits(16) ^ 8058;
                tree = null;
                endOfBlock = true;
            }
            else if (blockType == FixedBlock)
            {
                storedRemaining = 0;
                // Fixed blocks share one prebuilt tree; dynamic blocks build one from code lengths
                // read from the stream.
                tree = DeflateTables.bbc;
                endOfBlock = false;
            }
            else if (blockType == DynamicBlock)
            {
                CodeEntry[] literalCodes;
                CodeEntry[] distanceCodes;
                this.ReadDynamicTables(input, out literalCodes, out distanceCodes);
                storedRemaining = 0;
                tree = DeflateTables.bbm(literalCodes, distanceCodes);
                endOfBlock = false;
            }
            position = input.Position;
            return true;
        }

        /// <summary>
        /// Returns the bytes written; 0 means the stored length is used up or the end symbol was
        /// decoded by an earlier call.
        /// </summary>
        private int ReadBlockData(byte[] buffer, int offset, int count)
        {
            var start = offset;
            if (blockType == StoredBlock)
            {
                if (storedRemaining > 0)
                {
                    var length = System.Math.Min(count, storedRemaining);
                    input.ReadRaw(buffer, offset, length);
                    window.Write(buffer, offset, length);
                    storedRemaining -= length;
                    offset += length;
                    count -= length;
                }
            }
            else if (!endOfBlock)
            {
                // A match cut short by the previous call is finished before any new symbols are
                // decoded.
                if (pendingLength > 0)
                    this.CopyMatch(buffer, ref offset, ref count);
                while (count > 0)
                {
                    var symbol = DecodeSymbol(input, tree.LiteralRoot);
                    this.endOfBlock = symbol == EndOfBlockSymbol;
                    if (endOfBlock)
                        break;
                    if (symbol < 256)
                    {
                        buffer[offset++] = (byte)symbol;
                        // Each output byte also enters the window, so distances count back over
                        // exactly the output.
                        window.WriteByte((byte)symbol);
                        --count;
                    }
                    else if (symbol <= 285)
                    {
                        var length = ReadLength(input, symbol);
                        var matchDistance = ReadDistance(input, tree.DistanceRoot);
                        if (matchDistance <= 0 || matchDistance > window.WindowSize)
                            throw new System.IO.InvalidDataException();
                        // Kept in fields so CopyMatch can stop when count hits zero and resume on
                        // a later call.
                        pendingLength = length;
                        distance = matchDistance;
                        this.CopyMatch(buffer, ref offset, ref count);
                    }
                }
            }
            position = input.Position;
            return offset - start;
        }

        /// <summary>
        /// Only min(length, distance) bytes exist before the copy, so an overlapping match repeats
        /// that chunk: distance 2 over "ab" with length 5 yields ab, ab, a, and each chunk is also
        /// written to the window.
        /// </summary>
        private void CopyMatch(byte[] buffer, ref int offset, ref int count)
        {
            var length = System.Math.Min(pendingLength, count);
            var history = this.window.CopyHistory(distance, System.Math.Min(length, distance));
            count -= length;
            pendingLength -= length;
            while (length > history.Length)
            {
                System.Array.Copy(history, 0, buffer, offset, history.Length);
                offset += history.Length;
                length -= history.Length;
                window.Write(history, 0, history.Length);
            }
            System.Array.Copy(history, 0, buffer, offset, length);
            offset += length;
            window.Write(history, 0, length);
        }

        /// <summary>
        /// Discards up to count decoded bytes; returns false if the data ended first.
        /// </summary>
        public bool Skip(int count)
        {
            var buffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(buffer, 0, System.Math.Min(1024, count))) > 0)
                count -= read;
            return count <= 0;
        }

        public void Drain()
        {
            var buffer = new byte[1024];
            while (Read(buffer, 0, 1024) > 0)
            {
            }
        }

        /// <summary>
        /// Reads one bit per level, with 0 going Left and 1 going Right, until it reaches a leaf.
        /// </summary>
        private static int DecodeSymbol(Inflater.BitReader reader, HuffmanNode node)
        {
            while (node != null && !node.IsLeaf)
            {
                var bit = reader.ReadBits(1);
                node = bit > 0 ? node.Right : node.Left;
            }
            return node.Symbol;
        }

        /// <summary>
        /// DeflateTables.bbp gives the base length and the extra-bit count; the extra bits are
        /// added to the base.
        /// </summary>
        private static int ReadLength(Inflater.BitReader reader, int symbol)
        {
            int baseLength;
            int extraBits;
            DeflateTables.bbp(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
                return baseLength + reader.ReadBits(extraBits);
            return baseLength;
        }

        private static int ReadDistance(Inflater.BitReader reader, HuffmanNode root)
        {
            var symbol = DecodeSymbol(reader, root);
            var baseDistance = DeflateTables.bbg[symbol];
            var extraBits = DeflateTables.bbh[symbol];
            if (extraBits <= 0)
                return baseDistance;
            var extra = reader.ReadBits(extraBits);
            return baseDistance + extra;
        }

        private void ReadDynamicTables(Inflater.BitReader reader, out CodeEntry[] literalCodes, out CodeEntry[] distanceCodes)
        {
            // Header counts: 257 to 288 literal/length lengths, 1 to 32 distance lengths and 4 to
            // 19 code-length lengths.
            var literalCount = reader.ReadBits(5) + 257;
            var distanceCount = reader.ReadBits(5) + 1;
            var codeLengthCount = reader.ReadBits(4) + 4;
            var order = DeflateTables.bbd;
            var codeLengths = new int[19];
            // Code-length lengths arrive in DeflateTables.bbd order; entries that are not sent
            // stay 0.
            for (var i = 0; i < codeLengthCount; i++)
                codeLengths[order[i]] = reader.ReadBits(3);
            var codeLengthCodes = DeflateTables.bbk(codeLengths);
            var codeLengthTree = DeflateTables.bbn(codeLengthCodes);
            // Both length sets are read as one run, so repeat codes may span them; with
            // literalCount 260, the distance lengths start at lengths[260].
            var lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
            literalCodes = new CodeEntry[literalCount];
            for (var i = 0; i < literalCount; i++)
                literalCodes[i].Value = lengths[i];
            DeflateTables.bbl(literalCodes);
            distanceCodes = new CodeEntry[distanceCount];
            for (var i = 0; i < distanceCount; i++)
                distanceCodes[i].Value = lengths[i + literalCount];
            DeflateTables.bbl(distanceCodes);
        }

        /// <summary>
        /// Symbols 0 to 15 are lengths; 16 to 18 are runs followed by extra bits, and each run must
        /// fit within count.
        /// </summary>
        private static int[] ReadCodeLengths(Inflater.BitReader reader, HuffmanNode root, int count)
        {
            var lengths = new int[count];
            var index = 0;
            while (index < count)
            {
                var symbol = DecodeSymbol(reader, root);
                if (symbol < 16)
                {
                    lengths[index] = symbol;
                }
                else if (symbol == 16)
                {
                    // Repeats the previous length 3 to 6 times, so a previous entry must exist.
                    var repeat = reader.ReadBits(2) + 3;
                    if (index == 0 || index + repeat > count)
                        throw new System.IO.InvalidDataException();
                    for (var i = 0; i < repeat; i++)
                        lengths[index + i] = lengths[index - 1];
                    index += repeat - 1;
                }
                else if (symbol == 17)
                {
                    // Zeros need no writing because the array starts zeroed; from index 5 with
                    // extra bits 2, five entries stay 0 and index ends at 10.
                    var zeros = reader.ReadBits(3) + 3;
                    if (index + zeros > count)
                        throw new System.IO.InvalidDataException();
                    index += zeros - 1;
                }
                else if (symbol == 18)
                {
                    var zeros = reader.ReadBits(7) + 11;
                    if (index + zeros > count)
                        throw new System.IO.InvalidDataException();
                    index += zeros - 1;
                }
                // This step covers the symbol itself, which is why the run branches add one less
                // than their length.
                index++;
            }
            return lengths;
        }
    }

    /// <summary>
    /// Serves bits least-significant first; Position counts consumed bits, including bytes read
    /// raw.
    /// </summary>
    private sealed class BitReader
    {
        private uint bitBuffer;
        private int bitOffset;
        private int bitCount;
        private System.IO.Stream stream;
        internal long Position;

        internal BitReader(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Fetches bytes above the unread bits until count bits are available, then masks them out.
        /// With bitOffset 3, bitCount 8 and count 7, one byte is fetched, bits 3 to 9 are returned,
        /// and a shift by 10 leaves 6 unread bits.
        /// </summary>
        internal int ReadBits(int count)
        {
            Position += count;
            var missing = count - (bitCount - bitOffset);
            while (missing > 0)
            {
                // At the end of the stream ReadByte gives -1, and the checked cast throws
                // OverflowException.
                bitBuffer |= checked((uint)stream.ReadByte()) << bitCount;
                bitCount += 8;
                missing -= 8;
            }
            var value = (int)(bitBuffer >> bitOffset) & ((1 << count) - 1);
            bitOffset += count;
            // Afterwards bitOffset is below 8 and at most 7 bits are unread, so a 16-bit read
            // needs at most 30 buffer bits.
            if (bitCount == bitOffset)
            {
                bitOffset = bitCount = 0;
                bitBuffer = 0u;
            }
            else if (bitOffset >= 8)
            {
                bitBuffer >>= bitOffset;
                bitCount -= bitOffset;
                bitOffset = 0;
            }
            return value;
        }

        /// <summary>
        /// At most 7 bits are unread, so dropping them reaches the next byte boundary.
        /// </summary>
        internal void AlignToByte()
        {
            if (bitCount != bitOffset)
                Position += bitCount - bitOffset;
            bitCount = bitOffset = 0;
            bitBuffer = 0u;
        }

        /// <summary>
        /// Bypasses bitBuffer; ReadBlockData uses it only for stored blocks, whose aligned 16-bit
        /// length read left the buffer empty. Position grows by 8 for each byte actually read.
        /// </summary>
        internal void ReadRaw(byte[] buffer, int offset, int count)
        {
            var read = stream.Read(buffer, offset, count);
            Position += read << 3;
        }
    }

    /// <summary>
    /// Circular buffer of recent output; position is the next write index and wraps at WindowSize.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] buffer;
        private int position;
        internal int WindowSize;
        internal long TotalWritten;

        internal OutputWindow(int size)
        {
            this.WindowSize = size;
            this.buffer = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            this.buffer[this.position++] = value;
            if (this.position >= this.WindowSize)
                this.position = 0;
            ++this.TotalWritten;
        }

        internal void Write(byte[] data, int offset, int count)
        {
            this.TotalWritten += count;
            if (count >= this.WindowSize)
            {
                System.Array.Copy(data, offset, this.buffer, 0, this.WindowSize);
                this.position = 0;
                return;
            }
            // With WindowSize 32769, position 32760 and count 20, 9 bytes go to the end, 11 go to
            // the start, and position becomes 11.
            if (this.position + count > this.WindowSize)
            {
                var first = this.WindowSize - this.position;
                var second = this.position + count - this.WindowSize;
                System.Array.Copy(data, offset, this.buffer, this.position, first);
                System.Array.Copy(data, offset + first, this.buffer, 0, second);
                this.position = second;
                return;
            }
            System.Array.Copy(data, offset, this.buffer, this.position, count);
            this.position += count;
            if (this.position == this.WindowSize)
                this.position = 0;
        }

        /// <summary>
        /// Returns length bytes starting distance behind position; with position 5, distance 10 and
        /// length 8, the buffer's last 5 bytes come first, then buffer[0..2].
        /// </summary>
        internal byte[] CopyHistory(int distance, int length)
        {
            var result = new byte[length];
            if (position < distance)
            {
                var wrapped = distance - position;
                if (wrapped < length)
                {
                    System.Array.Copy(buffer, WindowSize - wrapped, result, 0, wrapped);
                    System.Array.Copy(buffer, 0, result, wrapped, length - wrapped);
                }
                else
                {
                    System.Array.Copy(buffer, WindowSize - wrapped, result, 0, length);
                }
            }
            else
            {
                System.Array.Copy(buffer, position - distance, result, 0, length);
            }
            return result;
        }
    }
}
internal enum Variant
{
    Standard,
    Alternate
}
internal enum Slot
{
    Low,
    High
}
/// <summary>
/// ReadDynamicTables puts each symbol's code length in Value before calling DeflateTables.bbl.
/// </summary>
internal struct CodeEntry
{
    public int Code;
    public int Value;
}
