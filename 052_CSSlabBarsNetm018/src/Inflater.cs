/*
 * Decompresses a bit-packed stream made of blocks: stored blocks whose bytes pass straight
 * through, and Huffman-coded blocks whose symbols are either literal bytes or length/distance
 * pairs that copy earlier output. InflaterStream.Read parses block headers and bodies on demand,
 * BitReader supplies bits least-significant first while counting its position in bits, and
 * SlidingWindow keeps recent output so back-references can be resolved. Every byte produced goes
 * both to the caller's buffer and to the window, and a match too long for the buffer is carried
 * over to the next Read. CopyStream drains the whole stream into another in 4096-byte pieces.
 */
using System;
using System.IO;

internal sealed class Inflater
{
    /// <summary>
    /// Stops when Read returns 0, which happens only after the final block is done; output is
    /// neither flushed nor closed here.
    /// </summary>
    public static void CopyStream(Stream input, Stream output)
    {
        byte[] buffer = new byte[4096];
        InflaterStream inflater = new InflaterStream(input);
        int read;
        while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, read);
        }
    }

    public sealed class InflaterStream
    {
        private const int FixedBlock = 2;
        private const int StoredBlock = 5;
        private const int DynamicBlock = 6;
        private const int EndOfBlockSymbol = 256;
        private const int LastLengthSymbol = 285;

        private SlidingWindow window = new SlidingWindow(32769);
        private BitReader reader;
        private HuffmanTrees trees;
        /// <summary>
        /// A value of -1 means no block is open, so Read must parse a header before decoding
        /// anything more.
        /// </summary>
        private int blockType = -1;
        private int distance = -1;
        private bool lastBlock;
        private int storedRemaining;
        private long blockStart;
        private long dataPosition;
        private bool finished;
        /// <summary>
        /// Bytes of the current match still owed to the caller, starting distance bytes back; this
        /// value survives between Read calls.
        /// </summary>
        private int pendingLength;
        /// <summary>
        /// Set when the end-of-block symbol is read, and set at once for stored blocks, which
        /// instead finish when storedRemaining reaches 0.
        /// </summary>
        private bool blockEnded;

        public InflaterStream(Stream input)
        {
            reader = new BitReader(input);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0 || finished)
            {
                return 0;
            }

            int total = 0;
            while (total < count)
            {
                while (blockType < 0 && !finished)
                {
                    // A false return means the final block was already drained, which ends the
                    // stream for every later call.
                    finished = !ReadBlockHeader();
                }
                if (finished)
                {
                    break;
                }

                int read = ReadBlock(buffer, offset + total, count - total);
                if (read > 0)
                {
                    total += read;
                }
                else
                {
                    // Zero bytes from ReadBlock means the block has nothing left, so clearing
                    // blockType makes the next pass read a new header. For example, a block that
                    // ends after 3 bytes returns 3 on one call and 0 on the next, which moves on.
                    blockType = -1;
                }
            }
            return total;
        }

        private bool ReadBlockHeader()
        {
            if (lastBlock)
            {
                return false;
            }

            blockStart = reader.position;
            // The first header bit flags the final block; once that block is drained,
            // ReadBlockHeader returns false.
            lastBlock = reader.ReadBits(1) > 0;
            blockType = reader.ReadBits(3);

            if (blockType == StoredBlock)
            {
                // Aligning and then reading exactly 16 bits leaves BitReader with no buffered
                // bits, so Fill can take the stored bytes straight from the stream at the right
                // place. The length is those 16 bits XORed with a fixed mask.
                reader.AlignToByte();
                int length = reader.ReadBits(16) ^ 0x65D4;
                storedRemaining = length;
                trees = null;
                blockEnded = true;
            }
            else if (blockType == FixedBlock)
            {
                // Fixed blocks reuse prebuilt trees from HuffmanTables and read none from the
                // stream.
                trees = HuffmanTables.agl;
                storedRemaining = 0;
                blockEnded = false;
            }
            else if (blockType == DynamicBlock)
            {
                DecodeEntry[] literalCodes;
                DecodeEntry[] distanceCodes;
                ReadDynamicCodes(reader, out literalCodes, out distanceCodes);
                storedRemaining = 0;
                trees = HuffmanTables.agv(literalCodes, distanceCodes);
                blockEnded = false;
            }

            dataPosition = reader.position;
            return true;
        }

        private int ReadBlock(byte[] buffer, int offset, int count)
        {
            int start = offset;

            if (blockType == StoredBlock)
            {
                if (storedRemaining > 0)
                {
                    // Fill may return fewer bytes than asked; the rest stays in storedRemaining
                    // for the next call. The bytes also go into the window because later blocks
                    // can point back into them.
                    int length = reader.Fill(buffer, offset, Math.Min(count, storedRemaining));
                    window.Write(buffer, offset, length);
                    storedRemaining -= length;
                    count -= length;
                    offset += length;
                }
            }
            else if (!blockEnded)
            {
                if (pendingLength > 0)
                {
                    // A match left over from the previous call is finished before any new symbol
                    // is decoded, which keeps the output in order.
                    CopyMatch(buffer, ref offset, ref count);
                }

                while (count > 0)
                {
                    int symbol = DecodeSymbol(reader, trees.LiteralTree);
                    // Symbol 256 closes the block. Bytes produced so far are still returned, and
                    // the next call returns 0 from this branch.
                    blockEnded = symbol == EndOfBlockSymbol;
                    if (blockEnded)
                    {
                        break;
                    }

                    if (symbol < EndOfBlockSymbol)
                    {
                        buffer[offset++] = (byte)symbol;
                        window.WriteByte((byte)symbol);
                        count -= 1;
                    }
                    else if (symbol <= LastLengthSymbol)
                    {
                        // Symbols 257 to 285 start a match: a length from the symbol plus its
                        // extra bits, then a distance from the distance tree. CopyMatch writes as
                        // much as fits and leaves the rest in pendingLength.
                        int length = ReadLength(reader, symbol);
                        int matchDistance = ReadDistance(reader, trees.DistanceTree);
                        pendingLength = length;
                        distance = matchDistance;
                        CopyMatch(buffer, ref offset, ref count);
                    }
                }
            }

            dataPosition = reader.position;
            return offset - start;
        }

        /// <summary>
        /// Copies min(pendingLength, count) bytes from distance bytes back. A match longer than its
        /// distance overlaps its own output, so the chunk of distance bytes is repeated; this gives
        /// the same bytes as rereading the window, because the output repeats with that period. For
        /// example, a window ending "ab" with distance 2 and length 5 writes "ab", "ab", then "a",
        /// giving "ababa".
        /// </summary>
        private void CopyMatch(byte[] buffer, ref int offset, ref int count)
        {
            int length = Math.Min(pendingLength, count);
            byte[] data = window.CopyLast(distance, Math.Min(length, distance));
            count = count - length;
            pendingLength -= length;

            while (length > data.Length)
            {
                Array.Copy(data, 0, buffer, offset, data.Length);
                offset = offset + data.Length;
                length -= data.Length;
                window.Write(data, 0, data.Length);
            }

            Array.Copy(data, 0, buffer, offset, length);
            offset = offset + length;
            window.Write(data, 0, length);
        }

        /// <summary>
        /// Returns false only when the stream ends before count bytes have been decoded and thrown
        /// away.
        /// </summary>
        public bool Skip(int count)
        {
            byte[] buffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
            {
                count = count - read;
            }
            return count <= 0;
        }

        public void DiscardAll()
        {
            byte[] buffer = new byte[1024];
            while (Read(buffer, 0, 1024) > 0)
            {
            }
        }

        private static int DecodeSymbol(BitReader reader, HuffmanNode node)
        {
            // Walks the tree one bit at a time, taking Right on 1 and Left on 0, until a leaf
            // gives the symbol.
            while (!node.IsLeaf)
            {
                if (reader.ReadBits(1) > 0)
                {
                    node = node.Right;
                }
                else
                {
                    node = node.Left;
                }
            }
            return node.Symbol;
        }

        private static int ReadLength(BitReader reader, int symbol)
        {
            int baseLength;
            int extraBits;
            HuffmanTables.agy(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
            {
                return baseLength + reader.ReadBits(extraBits);
            }
            return baseLength;
        }

        private static int ReadDistance(BitReader reader, HuffmanNode tree)
        {
            int code = DecodeSymbol(reader, tree);
            // Base distance and extra-bit count come from two parallel tables indexed by the
            // distance code; the extra bits, read as a number, are added to the base.
            int baseDistance = HuffmanTables.agp[code];
            int extraBits = HuffmanTables.agq[code];
            if (extraBits <= 0)
            {
                return baseDistance;
            }
            int extra = reader.ReadBits(extraBits);
            return baseDistance + extra;
        }

        private void ReadDynamicCodes(BitReader reader, out DecodeEntry[] literalCodes, out DecodeEntry[] distanceCodes)
        {
            // The header gives 257 to 288 literal/length lengths, 1 to 32 distance lengths, and 4
            // to 19 lengths for the code-length alphabet.
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeLengthCount = reader.ReadBits(4) + 4;

            int[] order = HuffmanTables.agm;
            int[] codeLengthLengths = new int[19];
            for (int i = 0; i < codeLengthCount; i++)
            {
                // Code-length lengths arrive in the order set by HuffmanTables.agm; any entry not
                // sent stays 0.
                codeLengthLengths[order[i]] = reader.ReadBits(3);
            }

            DecodeEntry[] codeLengthCodes = HuffmanTables.agt(codeLengthLengths);
            HuffmanNode codeLengthTree = HuffmanTables.agw(codeLengthCodes);
            // Literal and distance lengths are decoded as one run and then split, so a repeat code
            // may cross from the literal part into the distance part.
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);

            literalCodes = new DecodeEntry[literalCount];
            for (int i = 0; i < literalCount; i++)
            {
                literalCodes[i].Value = lengths[i];
            }
            HuffmanTables.agu(literalCodes);

            distanceCodes = new DecodeEntry[distanceCount];
            for (int i = 0; i < distanceCount; i++)
            {
                distanceCodes[i].Value = lengths[i + literalCount];
            }
            HuffmanTables.agu(distanceCodes);
        }

        private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
        {
            int[] lengths = new int[count];
            int index = 0;
            while (index < count)
            {
                int symbol = DecodeSymbol(reader, tree);
                // Symbols 0 to 15 are lengths. Symbol 16 repeats the previous length 3 to 6 times,
                // while 17 and 18 skip 3 to 10 and 11 to 138 entries, which stay 0 from the
                // array's creation.
                if (symbol < 16)
                {
                    lengths[index] = symbol;
                }
                else if (symbol == 16)
                {
                    int repeat = reader.ReadBits(2) + 3;
                    for (int i = 0; i < repeat; i++)
                    {
                        lengths[index + i] = lengths[index - 1];
                    }
                    // Each branch advances by repeat minus 1 because the shared increment below
                    // adds the last step. For example, at index 5, symbol 17 with extra bits 2
                    // gives repeat 5, leaving indices 5 to 9 at 0 and moving on to 10.
                    index += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int repeat = reader.ReadBits(3) + 3;
                    index += repeat - 1;
                }
                else if (symbol == 18)
                {
                    int repeat = reader.ReadBits(7) + 11;
                    index += repeat - 1;
                }
                index++;
            }
            return lengths;
        }
    }

    /// <summary>
    /// Position counts bits consumed, including those dropped by AlignToByte and the bytes taken by
    /// Fill.
    /// </summary>
    private sealed class BitReader
    {
        private uint bitBuffer;
        private int bitsUsed;
        private int bitsLoaded;
        private Stream stream;
        internal long position;

        internal BitReader(Stream stream)
        {
            this.stream = stream;
        }

        internal int ReadBits(int count)
        {
            position = position + count;
            int needed = count - (bitsLoaded - bitsUsed);
            while (needed > 0)
            {
                // At end of stream ReadByte gives -1, and the checked cast to uint then throws
                // OverflowException.
                bitBuffer = bitBuffer | checked((uint)stream.ReadByte()) << bitsLoaded;
                bitsLoaded = bitsLoaded + 8;
                needed -= 8;
            }

            int result = (int)(bitBuffer >> bitsUsed) & ((1 << count) - 1);
            bitsUsed += count;

            if (bitsLoaded == bitsUsed)
            {
                // When every loaded bit is used, the buffer empties, which lets Fill read straight
                // from the stream after a byte-aligned read.
                bitsLoaded = bitsUsed = 0;
                bitBuffer = 0u;
            }
            else if (bitsUsed >= 8)
            {
                // Shifting out used bits keeps newly loaded bytes within 32 bits; for example, 16
                // loaded and 10 used becomes 6 loaded and 0 used.
                bitBuffer >>= bitsUsed;
                bitsLoaded -= bitsUsed;
                bitsUsed = 0;
            }
            return result;
        }

        internal void AlignToByte()
        {
            if (bitsLoaded != bitsUsed)
            {
                position += bitsLoaded - bitsUsed;
            }
            bitsLoaded = bitsUsed = 0;
            bitBuffer = 0u;
        }

        /// <summary>
        /// Returns the number of bytes the stream gave, which may be fewer than count.
        /// </summary>
        internal int Fill(byte[] buffer, int offset, int count)
        {
            int read = stream.Read(buffer, offset, count);
            position += read << 3;
            return read;
        }
    }

    /// <summary>
    /// Ring buffer of recent output: writeIndex is where the next byte goes, and the bytes just
    /// before it, wrapping past the end, are the newest.
    /// </summary>
    private sealed class SlidingWindow
    {
        private byte[] data;
        private int writeIndex;
        internal int size;
        internal long totalWritten;

        internal SlidingWindow(int size)
        {
            this.size = size;
            data = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            data[writeIndex++] = value;
            if (writeIndex >= size)
            {
                writeIndex = 0;
            }
            totalWritten++;
        }

        internal void Write(byte[] buffer, int offset, int count)
        {
            totalWritten = totalWritten + count;

            if (count >= size)
            {
                // A write at least as long as the window keeps only its last size bytes, stored
                // from index 0.
                Array.Copy(buffer, offset + count - size, data, 0, size);
                writeIndex = 0;
                return;
            }

            if (writeIndex + count > size)
            {
                // A write that crosses the end is split, with the first part filling up to the end
                // and the rest starting again at 0.
                int first = size - writeIndex;
                int second = writeIndex + count - size;
                Array.Copy(buffer, offset, data, writeIndex, first);
                Array.Copy(buffer, offset + first, data, 0, second);
                writeIndex = second;
                return;
            }

            Array.Copy(buffer, offset, data, writeIndex, count);
            writeIndex += count;
            if (writeIndex == size)
            {
                writeIndex = 0;
            }
        }

        /// <summary>
        /// Returns length bytes starting distance bytes before writeIndex. For example, with size
        /// 10, writeIndex 2, distance 5 and length 4, tail is 3, so it reads data[7..9] and then
        /// data[0].
        /// </summary>
        internal byte[] CopyLast(int distance, int length)
        {
            byte[] result = new byte[length];
            if (writeIndex < distance)
            {
                int tail = distance - writeIndex;
                if (tail < length)
                {
                    Array.Copy(data, size - tail, result, 0, tail);
                    Array.Copy(data, 0, result, tail, length - tail);
                }
                else
                {
                    Array.Copy(data, size - tail, result, 0, length);
                }
            }
            else
            {
                Array.Copy(data, writeIndex - distance, result, 0, length);
            }
            return result;
        }
    }
}
