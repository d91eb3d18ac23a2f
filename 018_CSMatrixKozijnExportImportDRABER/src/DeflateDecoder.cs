/// <summary>
/// Decodes a compressed bit stream block by block into plain bytes. DeflateDecoder.Decompress pumps
/// an InflateStream, which reads block headers and code data through a BitReader, walks HuffmanNode
/// trees to get symbols, and turns them into literal bytes or back-references. Every byte it emits
/// is also written into an OutputWindow ring buffer so later matches can copy recent output, and a
/// match longer than the caller's buffer is carried over to the next Read call. Block tables and
/// trees come from DeflateTables; IntList is a growable int array and CodeEntry pairs a code with
/// its bit length.
/// </summary>
internal class IntList {
    private int[] items;

    private int count;

    public int Count {
      get {
        return this.count;
      }
    }

    public int this[int index] {
      get {
        return this.items[index];
      }
    }

    public IntList()
    {
      this.items = new int[16];
    }

    /// <summary>
    /// When the array is full its contents move into one twice as long (16, 32, 64, ...); the value
    /// then goes at index count and that index is returned.
    /// </summary>
    public int Add(int value)
    {
      if (this.count == this.items.Length)
      {
        int[] array = new int[this.count * 2];
        System.Array.Copy(this.items, 0, array, 0, this.count);
        this.items = array;
      }
      this.items[this.count] = value;
      int index;
      this.count = (index = this.count) + 1;
      return index;
    }

    /// <summary>
    /// Returns a copy trimmed to Count, so later Adds do not show up in it.
    /// </summary>
    public int[] ToArray()
    {
      int[] array = new int[this.count];
      System.Array.Copy(this.items, 0, array, 0, this.count);
      return array;
    }
  }
/// <summary>
/// A tree node: a leaf carries the decoded symbol, and any other node branches on one input bit to
/// zeroChild or oneChild.
/// </summary>
internal sealed class HuffmanNode
    {
      internal bool isLeaf;

      internal ushort symbol;

      internal HuffmanNode zeroChild;

      internal HuffmanNode oneChild;
    }

internal sealed class HuffmanTrees
  {
    internal HuffmanNode lengthTree;

    internal HuffmanNode distanceTree;
  }

internal sealed class DeflateDecoder
  {
    /// <summary>
    /// Pulls up to 4096 decoded bytes at a time and writes each batch to output until Read returns
    /// 0.
    /// </summary>
    public static void Decompress(System.IO.Stream input, System.IO.Stream output)
    {
      byte[] array = new byte[4096];
      DeflateDecoder.InflateStream inflater = new DeflateDecoder.InflateStream(input);
      int num;
      while ((num = inflater.Read(array, 0, array.Length)) > 0)
      {
        output.Write(array, 0, num);
      }
    }

    public sealed class InflateStream
  {
    private DeflateDecoder.BitReader reader;

    private HuffmanTrees trees;

    private bool lastBlock;

    /// <summary>
    /// Bytes still to copy from the current stored block.
    /// </summary>
    private int storedRemaining;

    /// <summary>
    /// Bit positions taken from BitReader.position at the start of the latest header and after the
    /// latest header or data read.
    /// </summary>
    private long blockStart;

    private long blockEnd;

    private bool finished;

    /// <summary>
    /// Bytes of the current back-reference not yet delivered; nonzero when a match outran the
    /// caller's buffer and must be resumed on the next Read.
    /// </summary>
    private int matchLength;

    private bool blockDone;

    /// <summary>
    /// Keeps the most recent 32769 output bytes for back-references.
    /// </summary>
    private DeflateDecoder.OutputWindow window = new DeflateDecoder.OutputWindow(32769);

    /// <summary>
    /// -1 means no block is active, so Read must read a header before decoding.
    /// </summary>
    private int blockType = -1;

    private int matchDistance = -1;

    public InflateStream(System.IO.Stream input)
    {
      this.reader = new DeflateDecoder.BitReader(input);
    }

    /// <summary>
    /// Fills the request across block boundaries: while no block is active it reads headers until
    /// one starts or the stream ends, and a ReadBlockData result of 0 marks the block used up so
    /// the next pass reads a new header. Fewer than count bytes come back only once decoding has
    /// finished.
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
        int read = this.ReadBlockData(buffer, offset + total, count - total);
        if (read > 0)
        {
          total += read;
        }
        else
        {
          this.blockType = -1;
        }
      }
      return total;
    }

    /// <summary>
    /// Returns false once a block flagged as last has been consumed, which Read turns into
    /// finished; one bit gives that flag and the next three the block type.
    /// </summary>
    private bool ReadBlockHeader()
    {
      if (this.lastBlock)
      {
        return false;
      }
      this.blockStart = this.reader.position;
      this.lastBlock = this.reader.ReadBits(1) > 0;
      this.blockType = this.reader.ReadBits(3);
      if (this.blockType == 2)
      {
        // Stored data starts on a byte boundary and its 16-bit length field is XORed with a
        // constant; the stored branch of ReadBlockData then copies that many bytes.
        this.reader.AlignToByte();
        this.storedRemaining = this.reader.ReadBits(16) ^ 8878;
        this.trees = null;
        this.blockDone = true;
      }
      else if (this.blockType == 6)
      {
        // Type 6 takes its trees from DeflateTables.nd, with nothing to read before the symbols.
        this.storedRemaining = 0;
        this.trees = DeflateTables.nd;
        this.blockDone = false;
      }
      else if (this.blockType == 3)
      {
        // Type 3 first reads its code lengths from the stream and builds its trees from them.
        CodeEntry[] literalCodes;
        CodeEntry[] distanceCodes;
        this.ReadDynamicCodes(this.reader, out literalCodes, out distanceCodes);
        this.storedRemaining = 0;
        this.trees = DeflateTables.nn(literalCodes, distanceCodes);
        this.blockDone = false;
      }
      this.blockEnd = this.reader.position;
      return true;
    }

    /// <summary>
    /// Returns how many bytes went into buffer, where 0 tells Read the block has nothing more.
    /// Stored bytes are copied raw; coded blocks first finish any pending match, then decode
    /// symbols until the buffer is full or end-of-block symbol 256 appears.
    /// </summary>
    private int ReadBlockData(byte[] buffer, int offset, int count)
    {
      int start = offset;
      if (this.blockType == 2)
      {
        if (this.storedRemaining > 0)
        {
          int length = System.Math.Min(count, this.storedRemaining);
          this.reader.ReadBytes(buffer, offset, length);
          this.window.Write(buffer, offset, length);
          this.storedRemaining -= length;
          count -= length;
          offset += length;
        }
      }
      else if (!this.blockDone)
      {
        if (this.matchLength > 0)
        {
          this.CopyMatch(buffer, ref offset, ref count);
        }
        while (count > 0)
        {
          int symbol = DecodeSymbol(this.reader, this.trees.lengthTree);
          this.blockDone = (symbol == 256);
          if (this.blockDone)
          {
            break;
          }
          // Symbols 0 to 255 are literal bytes; 257 to 285 start a back-reference whose length and
          // distance follow.
          if (symbol < 256)
          {
            buffer[offset++] = (byte)symbol;
            this.window.WriteByte((byte)symbol);
            count--;
          }
          else if (symbol <= 285)
          {
            int length = ReadLength(this.reader, symbol);
            int distance = ReadDistance(this.reader, this.trees.distanceTree);
            // The distance must fall inside the window and not before the first byte ever written:
            // after 10 output bytes, a distance of 11 is rejected.
            if (distance <= 0 || distance >= this.window.windowSize || distance > this.window.totalWritten)
            {
              throw new System.IO.InvalidDataException("Invalid match distance in compressed data.");
            }
            this.matchDistance = distance;
            this.matchLength = length;
            this.CopyMatch(buffer, ref offset, ref count);
          }
        }
      }
      this.blockEnd = this.reader.position;
      return offset - start;
    }

    /// <summary>
    /// Delivers min(matchLength, count) bytes and leaves the rest in matchLength. When distance is
    /// shorter than the length, the source overlaps the bytes being produced, so only distance
    /// bytes are fetched and repeated: distance 2 over "ab" with length 5 gives "ab", "ab", then
    /// "a". Each piece also goes into the window.
    /// </summary>
    private void CopyMatch(byte[] buffer, ref int offset, ref int count)
    {
      int length = System.Math.Min(this.matchLength, count);
      byte[] chunk = this.window.CopyRecent(this.matchDistance, System.Math.Min(length, this.matchDistance));
      count -= length;
      this.matchLength -= length;
      while (length > chunk.Length)
      {
        System.Array.Copy(chunk, 0, buffer, offset, chunk.Length);
        offset += chunk.Length;
        length -= chunk.Length;
        this.window.Write(chunk, 0, chunk.Length);
      }
      System.Array.Copy(chunk, 0, buffer, offset, length);
      offset += length;
      this.window.Write(chunk, 0, length);
    }

    /// <summary>
    /// Decodes and discards count bytes in steps of up to 1024; returns false if the data ends
    /// first.
    /// </summary>
    public bool Skip(int count)
    {
      byte[] array = new byte[1024];
      while (count > 0)
      {
        int num;
        if ((num = this.Read(array, 0, System.Math.Min(1024, count))) <= 0)
        {
          return count <= 0;
        }
        int num2 = count - num;
        count = num2;
      }
      return true;
    }

    public void Drain()
    {
      byte[] array = new byte[1024];
      while (this.Read(array, 0, 1024) > 0)
      {
      }
    }

    /// <summary>
    /// Walks down from the given node one bit at a time, a 1 bit taking oneChild, until it reaches
    /// a leaf.
    /// </summary>
    private static int DecodeSymbol(DeflateDecoder.BitReader reader, HuffmanNode node)
    {
      while (!node.isLeaf)
      {
        int bit = reader.ReadBits(1);
        node = bit > 0 ? node.oneChild : node.zeroChild;
      }
      return node.symbol;
    }

    /// <summary>
    /// The length set by DeflateTables.nq is increased by a number read from the next extraBits
    /// bits; with no extra bits it is returned unchanged.
    /// </summary>
    private static int ReadLength(DeflateDecoder.BitReader reader, int symbol)
    {
      int length;
      int extraBits;
      DeflateTables.nq(symbol, out length, out extraBits);
      if (extraBits > 0)
      {
        return length + reader.ReadBits(extraBits);
      }
      return length;
    }

    /// <summary>
    /// Decodes a distance symbol, then adds the next ni[symbol] bits, read as a number, to
    /// nh[symbol].
    /// </summary>
    private static int ReadDistance(DeflateDecoder.BitReader reader, HuffmanNode tree)
    {
      int symbol = DecodeSymbol(reader, tree);
      int distance = DeflateTables.nh[symbol];
      int extraBits = DeflateTables.ni[symbol];
      if (extraBits > 0)
      {
        return distance + reader.ReadBits(extraBits);
      }
      return distance;
    }

    /// <summary>
    /// Reads counts of literal codes (257 to 288), distance codes (1 to 32) and code-length codes
    /// (4 to 19), then 3-bit lengths for the 19-entry code-length alphabet in the order given by
    /// DeflateTables.ne, where unlisted entries stay 0. The tree built from those lengths decodes
    /// one combined length list, which is split into the literal and distance arrays before each
    /// goes to DeflateTables.nm.
    /// </summary>
    private void ReadDynamicCodes(DeflateDecoder.BitReader reader, out CodeEntry[] literalCodes, out CodeEntry[] distanceCodes)
    {
      int literalCount = reader.ReadBits(5) + 257;
      int distanceCount = reader.ReadBits(5) + 1;
      int codeLengthCount = reader.ReadBits(4) + 4;
      int[] order = DeflateTables.ne;
      int[] codeLengthLengths = new int[19];
      for (int i = 0; i < codeLengthCount; i++)
      {
        codeLengthLengths[order[i]] = reader.ReadBits(3);
      }
      CodeEntry[] codeLengthCodes = DeflateTables.nl(codeLengthLengths);
      HuffmanNode codeLengthTree = DeflateTables.no(codeLengthCodes);
      int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
      literalCodes = new CodeEntry[literalCount];
      for (int i = 0; i < literalCount; i++)
      {
        literalCodes[i].Length = lengths[i];
      }
      DeflateTables.nm(literalCodes);
      distanceCodes = new CodeEntry[distanceCount];
      for (int i = 0; i < distanceCount; i++)
      {
        distanceCodes[i].Length = lengths[i + literalCount];
      }
      DeflateTables.nm(distanceCodes);
    }

    /// <summary>
    /// Symbols 0 to 15 are lengths themselves; 16 repeats the previous length 3 to 6 times and is
    /// rejected at index 0 or past the end; 17 and 18 skip 3 to 10 and 11 to 138 entries, which
    /// stay 0 from array creation. Each branch advances index by its run minus one because the
    /// shared index++ adds the last step.
    /// </summary>
    private static int[] ReadCodeLengths(DeflateDecoder.BitReader reader, HuffmanNode tree, int count)
    {
      int[] lengths = new int[count];
      int index = 0;
      while (index < count)
      {
        int symbol = DecodeSymbol(reader, tree);
        if (symbol < 16)
        {
          lengths[index] = symbol;
        }
        else if (symbol == 16)
        {
          int repeat = reader.ReadBits(2) + 3;
          if (index == 0 || index + repeat > count)
          {
            throw new System.IO.InvalidDataException("Invalid code length repeat in compressed data.");
          }
          for (int i = 0; i < repeat; i++)
          {
            lengths[index + i] = lengths[index - 1];
          }
          index += repeat - 1;
        }
        else if (symbol == 17)
        {
          int zeros = reader.ReadBits(3) + 3;
          index += zeros - 1;
        }
        else if (symbol == 18)
        {
          int zeros = reader.ReadBits(7) + 11;
          index += zeros - 1;
        }
        index++;
      }
      return lengths;
    }
  }

  /// <summary>
  /// Reads bits least significant first from a byte stream; position counts bits consumed, skipped
  /// padding included.
  /// </summary>
  private sealed class BitReader
  {
    private uint bitBuffer;

    private int bitOffset;

    private int bitCount;

    private System.IO.Stream stream;

    internal long position;

    internal BitReader(System.IO.Stream input)
    {
      this.stream = input;
    }

    /// <summary>
    /// Loads whole bytes above the bits already held until count bits are there, masks them off,
    /// and drops used bytes. With bitCount 8, bitOffset 5 and count 7, one byte is loaded (bitCount
    /// 16), bits 5 to 11 are returned, then the buffer shifts by 12, leaving bitCount 4. At end of
    /// stream ReadByte gives -1 and the checked cast throws OverflowException.
    /// </summary>
    internal int ReadBits(int count)
    {
      this.position += count;
      int needed = count - (this.bitCount - this.bitOffset);
      while (needed > 0)
      {
        this.bitBuffer |= checked((uint)this.stream.ReadByte()) << this.bitCount;
        this.bitCount += 8;
        needed -= 8;
      }
      int result = (int)(this.bitBuffer >> this.bitOffset) & ((1 << count) - 1);
      this.bitOffset += count;
      if (this.bitCount == this.bitOffset)
      {
        this.bitCount = (this.bitOffset = 0);
        this.bitBuffer = 0u;
      }
      else if (this.bitOffset >= 8)
      {
        this.bitBuffer >>= this.bitOffset;
        this.bitCount -= this.bitOffset;
        this.bitOffset = 0;
      }
      return result;
    }

    /// <summary>
    /// Drops the unread bits of the partly used byte and counts them in position, so the next read
    /// starts on a byte boundary; ReadBytes needs this because it reads the stream directly.
    /// </summary>
    internal void AlignToByte()
    {
      int num = this.bitCount;
      int num2 = this.bitOffset;
      if (num != num2)
      {
        this.position += this.bitCount - this.bitOffset;
      }
      this.bitCount = (this.bitOffset = 0);
      this.bitBuffer = 0u;
    }

    internal void ReadBytes(byte[] buffer, int offset, int count)
    {
      int num = this.stream.Read(buffer, offset, count);
      // position grows by eight per byte the stream actually returned.
      this.position += num << 3;
    }
  }

  /// <summary>
  /// Ring buffer of recent output: writePos is the next slot and wraps to 0 at windowSize, while
  /// totalWritten counts every byte ever written.
  /// </summary>
  private sealed class OutputWindow
  {
    private byte[] buffer;

    private int writePos;

    internal int windowSize;

    internal long totalWritten;

    internal OutputWindow(int size)
    {
      this.windowSize = size;
      this.buffer = new byte[size];
    }

    internal void WriteByte(byte value)
    {
      this.buffer[this.writePos] = value;
      this.writePos = this.writePos + 1;
      if (this.writePos >= this.windowSize)
      {
        this.writePos = 0;
      }
      this.totalWritten += 1L;
    }

    internal void Write(byte[] data, int offset, int count)
    {
      this.totalWritten += count;
      if (count >= this.windowSize)
      {
        System.Array.Copy(data, offset, this.buffer, 0, this.windowSize);
        this.writePos = 0;
        return;
      }
      // Writes that cross the end wrap: with windowSize 10, writePos 8 and count 5, two bytes go
      // to slots 8 and 9, three to slots 0 to 2, and writePos becomes 3.
      if (this.writePos + count > this.windowSize)
      {
        int firstPart = this.windowSize - this.writePos;
        int secondPart = this.writePos + count - this.windowSize;
        System.Array.Copy(data, offset, this.buffer, this.writePos, firstPart);
        System.Array.Copy(data, offset + firstPart, this.buffer, 0, secondPart);
        this.writePos = secondPart;
        return;
      }
      System.Array.Copy(data, offset, this.buffer, this.writePos, count);
      this.writePos += count;
      if (this.writePos == this.windowSize)
      {
        this.writePos = 0;
      }
    }

    /// <summary>
    /// Copies length bytes starting distance back from writePos, taking them from the end of the
    /// buffer when that start lies before slot 0. With windowSize 10, writePos 3, distance 5 and
    /// length 4, tail is 2, so slots 8 and 9 come first, then 0 and 1.
    /// </summary>
    internal byte[] CopyRecent(int distance, int length)
    {
      byte[] array = new byte[length];
      if (this.writePos >= distance)
      {
        System.Array.Copy(this.buffer, this.writePos - distance, array, 0, length);
        return array;
      }
      int tail = distance - this.writePos;
      if (tail < length)
      {
        System.Array.Copy(this.buffer, this.windowSize - tail, array, 0, tail);
        System.Array.Copy(this.buffer, 0, array, tail, length - tail);
      }
      else
      {
        System.Array.Copy(this.buffer, this.windowSize - tail, array, 0, length);
      }
      return array;
    }
  }
    }

/// <summary>
/// ReadDynamicCodes sets only Length before handing these arrays to DeflateTables.nm.
/// </summary>
internal struct CodeEntry
  {
    public int Code;

    public int Length;
  }
