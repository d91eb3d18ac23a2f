using System;
using System.IO;
internal sealed class Inflater
{
    /// <summary>
    /// Inflates all of stream into stream2 in 4096-byte chunks until the decoder returns 0, which
    /// happens only once the final block is exhausted.
    /// </summary>
    public static void Inflate(Stream stream, Stream stream2)
    {
        byte[] array = new byte[4096];
        Inflater.InflateDecoder decoder = new Inflater.InflateDecoder(stream);
        int read;
        while ((read = decoder.Read(array, 0, array.Length)) > 0)
        {
            stream2.Write(array, 0, read);
        }
    }

    /// <summary>
    /// Pull-based decoder; any pending back-reference is kept in copyLength and copyDistance so one
    /// match can be spread across several Read calls.
    /// </summary>
    public sealed class InflateDecoder
    {
        private Inflater.BitReader reader;

        private HuffmanTree tree;

        private bool isFinalBlock;

        private int storedRemaining;

        private long blockStartPosition;

        private long dataPosition;

        private bool finished;

        private int copyLength;

        private bool blockEnded;

        /// <summary>
        /// Keeps 32769 bytes of history, one more than the 32768 maximum distance used by standard
        /// deflate.
        /// </summary>
        private Inflater.OutputWindow window = new Inflater.OutputWindow(32769);

        /// <summary>
        /// A blockType of -1 means no block is open, so the next Read must parse a header first.
        /// </summary>
        private int blockType = -1;

        private int copyDistance = -1;

        public InflateDecoder(Stream stream)
        {
            this.reader = new Inflater.BitReader(stream);
        }

        /// <summary>
        /// Fills up to num1 bytes at offset num and returns how many were written; it returns fewer
        /// only once the stream has ended.
        /// </summary>
        public int Read(byte[] array, int num, int num1)
        {
            if (num1 == 0 || this.finished)
            {
                return 0;
            }
            int total = 0;
            while (total < num1)
            {
                while (this.blockType < 0 && !this.finished)
                {
                    this.finished = !this.ReadBlockHeader();
                }
                if (this.finished)
                {
                    break;
                }
                int read = this.ReadBlockData(array, num + total, num1 - total);
                // A block that yields nothing is treated as used up, and the next header is read
                // on the following pass.
                if (read <= 0)
                {
                    this.blockType = -1;
                }
                else
                {
                    total += read;
                }
            }
            return total;
        }

        /// <summary>
        /// Returns false after the final block, which ends decoding; header layout is one
        /// final-block bit and then a three-bit type.
        /// </summary>
        private bool ReadBlockHeader()
        {
            if (this.isFinalBlock)
            {
                return false;
            }
            this.blockStartPosition = this.reader.Position;
            this.isFinalBlock = (this.reader.ReadBits(1) > 0);
            this.blockType = this.reader.ReadBits(3);
            // Type 1 is a stored block: its 16-bit length is masked with an XOR constant and read
            // only after aligning to a byte boundary.
            if (this.blockType == 1)
            {
                this.reader.AlignToByte();
                this.storedRemaining = this.reader.ReadBits(16) ^ 0xD0D2;
                this.tree = null;
                // Marked ended so the Huffman path in ReadBlockData is skipped; only
                // storedRemaining drives this block.
                this.blockEnded = true;
            }
            else if (this.blockType == 2)
            {
                this.blockEnded = false;
                // Type 2 uses a fixed shared tree pair; type 5 reads its own code lengths. Any
                // other type leaves tree unchanged.
                this.tree = DeflateTables.qq;
                this.storedRemaining = 0;
            }
            else if (this.blockType == 5)
            {
                CodeEntry[] literalCodes;
                CodeEntry[] distanceCodes;
                this.ReadDynamicTables(this.reader, out literalCodes, out distanceCodes);
                this.storedRemaining = 0;
                this.tree = DeflateTables.ra(literalCodes, distanceCodes);
                this.blockEnded = false;
            }
            this.dataPosition = this.reader.Position;
            return true;
        }

        /// <summary>
        /// Writes decoded bytes at offset num and returns how many; every emitted byte is also fed
        /// to the window so later matches can refer to it.
        /// </summary>
        private int ReadBlockData(byte[] array, int num, int num1)
        {
            int start = num;
            if (this.blockType == 1)
            {
                if (this.storedRemaining > 0)
                {
                    int length = Math.Min(num1, this.storedRemaining);
                    this.reader.ReadRaw(array, num, length);
                    this.window.Write(array, num, length);
                    this.storedRemaining -= length;
                    num += length;
                    num1 -= length;
                }
            }
            else if (!this.blockEnded)
            {
                // Finishes a match left over from the previous call before decoding new symbols.
                if (this.copyLength > 0)
                {
                    this.CopyMatch(array, ref num, ref num1);
                }
                while (num1 > 0)
                {
                    int symbol = DecodeSymbol(this.reader, this.tree.LiteralRoot);
                    // Symbol 256 marks the end of the block; 257 to 285 are length codes followed
                    // by a distance.
                    this.blockEnded = (symbol == 256);
                    if (this.blockEnded)
                    {
                        break;
                    }
                    if (symbol < 256)
                    {
                        array[num++] = (byte)symbol;
                        this.window.WriteByte((byte)symbol);
                        num1--;
                    }
                    else if (symbol <= 285)
                    {
                        int length = ReadLength(this.reader, symbol);
                        int distance = ReadDistance(this.reader, this.tree.DistanceRoot);
                        // A distance beyond the window size would read past the retained history,
                        // so it is rejected.
                        if (distance <= 0 || distance > this.window.Size)
                        {
                            throw new InvalidDataException("Invalid back-reference distance.");
                        }
                        this.copyLength = length;
                        this.copyDistance = distance;
                        this.CopyMatch(array, ref num, ref num1);
                    }
                }
            }
            this.dataPosition = this.reader.Position;
            return num - start;
        }

        /// <summary>
        /// Copies up to num1 bytes of the pending match. When the distance is shorter than the
        /// length, the same history slice is repeated, so a distance of 1 and a length of 5 emits
        /// one byte five times.
        /// </summary>
        private void CopyMatch(byte[] array, ref int num, ref int num1)
        {
            int num2 = Math.Min(this.copyLength, num1);
            byte[] history = this.window.CopyFromHistory(this.copyDistance, Math.Min(num2, this.copyDistance));
            num1 -= num2;
            this.copyLength -= num2;
            while (num2 > history.Length)
            {
                Array.Copy(history, 0, array, num, history.Length);
                num += history.Length;
                num2 -= history.Length;
                this.window.Write(history, 0, history.Length);
            }
            Array.Copy(history, 0, array, num, num2);
            num += num2;
            this.window.Write(history, 0, num2);
        }

        /// <summary>
        /// Decodes and discards num bytes; returns false if the stream ended first.
        /// </summary>
        public bool Skip(int num)
        {
            byte[] array = new byte[1024];
            while (num > 0)
            {
                int num2;
                if ((num2 = this.Read(array, 0, Math.Min(1024, num))) <= 0)
                {
                    break;
                }
                num -= num2;
            }
            return num <= 0;
        }

        public void Discard()
        {
            byte[] array = new byte[1024];
            while (this.Read(array, 0, 1024) > 0)
            {
            }
        }

        /// <summary>
        /// Walks from the root one bit at a time until it reaches a leaf.
        /// </summary>
        private static int DecodeSymbol(Inflater.BitReader reader, HuffmanNode node)
        {
            while (node != null && !node.IsLeaf)
            {
                int bit = reader.ReadBits(1);
                node = (bit > 0) ? node.Right : node.Left;
            }
            return node.Symbol;
        }

        private static int ReadLength(Inflater.BitReader reader, int num)
        {
            int baseLength;
            int extraBits;
            DeflateTables.rd(num, out baseLength, out extraBits);
            if (extraBits > 0)
            {
                return baseLength + reader.ReadBits(extraBits);
            }
            return baseLength;
        }

        private static int ReadDistance(Inflater.BitReader reader, HuffmanNode node)
        {
            int code = DecodeSymbol(reader, node);
            int baseDistance = DeflateTables.qu[code];
            int extraBits = DeflateTables.qv[code];
            if (extraBits > 0)
            {
                return baseDistance + reader.ReadBits(extraBits);
            }
            return baseDistance;
        }

        /// <summary>
        /// Header is five bits for literals (257 to 288), five for distances (1 to 32), and four
        /// for code-length codes (4 to 19), which are stored in the permuted order from qr.
        /// </summary>
        private void ReadDynamicTables(Inflater.BitReader reader, out CodeEntry[] literalCodes, out CodeEntry[] distanceCodes)
        {
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeLengthCount = reader.ReadBits(4) + 4;
            int[] order = DeflateTables.qr;
            int[] codeLengths = new int[19];
            for (int i = 0; i < codeLengthCount; i++)
            {
                codeLengths[order[i]] = reader.ReadBits(3);
            }
            CodeEntry[] codeLengthCodes = DeflateTables.qy(codeLengths);
            HuffmanNode codeLengthTree = DeflateTables.rb(codeLengthCodes);
            // Literal and distance lengths are read as one run, so repeat codes can cross from one
            // table to the other.
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
            literalCodes = new CodeEntry[literalCount];
            for (int i = 0; i < literalCount; i++)
            {
                literalCodes[i].Length = lengths[i];
            }
            DeflateTables.qz(literalCodes);
            distanceCodes = new CodeEntry[distanceCount];
            for (int i = 0; i < distanceCount; i++)
            {
                distanceCodes[i].Length = lengths[i + literalCount];
            }
            DeflateTables.qz(distanceCodes);
        }

        /// <summary>
        /// Symbols 0 to 15 are literal lengths. Symbol 16 repeats the previous length 3 to 6 times,
        /// 17 writes 3 to 10 zeros, and 18 writes 11 to 138 zeros. Zeros need no writes because the
        /// array is already zeroed.
        /// </summary>
        private static int[] ReadCodeLengths(Inflater.BitReader reader, HuffmanNode node, int num)
        {
            int[] array = new int[num];
            int i = 0;
            while (i < num)
            {
                int symbol = DecodeSymbol(reader, node);
                if (symbol < 16)
                {
                    array[i] = symbol;
                }
                else if (symbol == 16)
                {
                    int repeat = reader.ReadBits(2) + 3;
                    if (i == 0 || i + repeat > num)
                    {
                        throw new InvalidDataException("Invalid code length repeat.");
                    }
                    for (int j = 0; j < repeat; j++)
                    {
                        array[i + j] = array[i - 1];
                    }
                    // Subtracts one because the shared i++ below advances past the last repeated
                    // entry.
                    i += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int zeros = reader.ReadBits(3) + 3;
                    if (i + zeros > num)
                    {
                        throw new InvalidDataException("Invalid code length repeat.");
                    }
                    i += zeros - 1;
                }
                else if (symbol == 18)
                {
                    int zeros = reader.ReadBits(7) + 11;
                    if (i + zeros > num)
                    {
                        throw new InvalidDataException("Invalid code length repeat.");
                    }
                    i += zeros - 1;
                }
                i++;
            }
            return array;
        }
    }

    /// <summary>
    /// Least-significant-bit-first bit reader; Position counts bits consumed, not bytes.
    /// </summary>
    private sealed class BitReader
    {
        private uint bitBuffer;

        private int bitOffset;

        private int bitCount;

        private Stream stream;

        internal long Position;

        internal BitReader(Stream stream)
        {
            this.stream = stream;
        }

        internal int ReadBits(int num)
        {
            this.Position += (long)num;
            int needed = num - (this.bitCount - this.bitOffset);
            while (needed > 0)
            {
                // ReadByte returns -1 at end of stream; the checked cast then throws an
                // OverflowException.
                this.bitBuffer |= checked((uint)this.stream.ReadByte()) << this.bitCount;
                this.bitCount += 8;
                needed -= 8;
            }
            int result = (int)(this.bitBuffer >> this.bitOffset) & ((1 << num) - 1);
            this.bitOffset += num;
            if (this.bitCount == this.bitOffset)
            {
                this.bitCount = 0;
                this.bitOffset = 0;
                this.bitBuffer = 0u;
            }
            else
            {
                // Drops bytes that have been fully consumed so the 32-bit buffer does not overflow
                // while bits are added on top.
                if (this.bitOffset >= 8)
                {
                    this.bitBuffer >>= this.bitOffset;
                    this.bitCount -= this.bitOffset;
                    this.bitOffset = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Throws away any leftover bits of the current byte, but still counts them in Position.
        /// </summary>
        internal void AlignToByte()
        {
            if (this.bitCount != this.bitOffset)
            {
                this.Position += (long)(this.bitCount - this.bitOffset);
            }
            this.bitCount = 0;
            this.bitOffset = 0;
            this.bitBuffer = 0u;
        }

        /// <summary>
        /// Reads bytes straight from the stream, so the reader must be byte-aligned with an empty
        /// bit buffer first.
        /// </summary>
        internal void ReadRaw(byte[] array, int num, int num1)
        {
            int num2 = this.stream.Read(array, num, num1);
            this.Position += (long)num2 * 8L;
        }
    }

    /// <summary>
    /// Circular buffer of recent output; position is the next write slot.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] buffer;

        private int position;

        internal int Size;

        internal long TotalWritten;

        internal OutputWindow(int size)
        {
            this.Size = size;
            this.buffer = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            this.buffer[this.position++] = value;
            if (this.position >= this.Size)
            {
                this.position = 0;
            }
            this.TotalWritten += 1L;
        }

        internal void Write(byte[] array, int num, int num1)
        {
            this.TotalWritten += (long)num1;
            // A write at least as large as the window keeps only its first Size bytes and places
            // them starting at slot 0.
            if (num1 >= this.Size)
            {
                Array.Copy(array, num, this.buffer, 0, this.Size);
                this.position = 0;
                return;
            }
            if (this.position + num1 > this.Size)
            {
                int first = this.Size - this.position;
                int rest = this.position + num1 - this.Size;
                Array.Copy(array, num, this.buffer, this.position, first);
                Array.Copy(array, num + first, this.buffer, 0, rest);
                this.position = rest;
                return;
            }
            Array.Copy(array, num, this.buffer, this.position, num1);
            this.position += num1;
            if (this.position == this.Size)
            {
                this.position = 0;
            }
        }

        /// <summary>
        /// Returns num1 bytes that start num bytes back from the write position, joining the tail
        /// and head of the buffer when the span wraps around.
        /// </summary>
        internal byte[] CopyFromHistory(int num, int num1)
        {
            byte[] array = new byte[num1];
            if (this.position < num)
            {
                int wrapped = num - this.position;
                if (wrapped < num1)
                {
                    Array.Copy(this.buffer, this.Size - wrapped, array, 0, wrapped);
                    Array.Copy(this.buffer, 0, array, wrapped, num1 - wrapped);
                }
                else
                {
                    Array.Copy(this.buffer, this.Size - wrapped, array, 0, num1);
                }
            }
            else
            {
                Array.Copy(this.buffer, this.position - num, array, 0, num1);
            }
            return array;
        }
    }
}
