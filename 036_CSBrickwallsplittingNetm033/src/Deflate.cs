/*
 * Decompresses a stream of Huffman-coded blocks with back-references, keeping the last 32769
 * output bytes in a ring window. CopyStream drives an Inflater, whose Read parses block headers
 * through a bit reader and fills the caller's buffer from InflateBlock. Every output byte also
 * goes into the window so that later matches can copy from it. Code trees come from DeflateTables,
 * either a fixed set or one built from lengths read out of the stream. Read may stop partway
 * through a match; the unfinished length is kept so the next call resumes it.
 */
#pragma warning disable 1591

using System;
using System.IO;

internal sealed class Deflate
{
	/// <summary>
	/// Copies the whole inflated content to output in 4096-byte chunks and stops when Read returns
	/// 0.
	/// </summary>
	public static void CopyStream(Stream input, Stream output)
	{
		byte[] buffer = new byte[4096];
		Deflate.Inflater inflater = new Deflate.Inflater(input);
		int read;
		while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0) {
			output.Write(buffer, 0, read);
		}
	}

	public sealed class Inflater
	{
		private BitReader reader;
		private CodeTrees trees;
		private bool lastBlock;
		private int storedRemaining;
		private long blockStart;
		private long blockEnd;
		private bool finished;
		/// <summary>
		/// Bytes of the current match still owed when the caller's buffer filled; CopyMatch emits
		/// them on the next Read.
		/// </summary>
		private int matchLength;
		/// <summary>
		/// True once a coded block has decoded symbol 256, and set up front for stored blocks so
		/// that InflateBlock skips its Huffman branch.
		/// </summary>
		private bool endOfBlock;
		private OutputWindow window = new OutputWindow(32769);
		/// <summary>
		/// -1 means no block is active, so Read must parse the next header.
		/// </summary>
		private int blockType = -1;
		private int matchDistance = -1;

		public Inflater(Stream input)
		{
			reader = new BitReader(input);
		}

		/// <summary>
		/// Loops until count bytes are produced or the last block ends. A block counts as exhausted
		/// when InflateBlock yields nothing, and blockType is then reset so the next pass reads a
		/// new header.
		/// </summary>
		public int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0 || finished) {
				return 0;
			}
			int total = 0;
			while (total < count) {
				while (blockType < 0 && !finished) {
					// ReadBlockHeader returns false only once the block flagged as last is done,
					// which ends the stream for good.
					finished = !ReadBlockHeader();
				}
				if (finished) {
					break;
				}
				int read = InflateBlock(buffer, offset + total, count - total);
				if (read > 0) {
					total += read;
				} else {
					blockType = -1;
				}
			}
			return total;
		}

		/// <summary>
		/// Reads a 1-bit last flag and a 4-bit type. Type 1 is a stored block whose 16-bit length,
		/// read after byte alignment, is XORed with a constant. Type 11 uses the fixed trees, and
		/// type 14 reads its trees from the stream.
		/// </summary>
		private bool ReadBlockHeader()
		{
			if (lastBlock) {
				return false;
			}
			blockStart = reader.position;
			lastBlock = reader.ReadBits(1) > 0;
			blockType = reader.ReadBits(4);
			if (blockType == 1) {
				reader.AlignToByte();
				storedRemaining = reader.ReadBits(16) ^ 0x8D75;
				trees = null;
				endOfBlock = true;
			} else if (blockType == 11) {
				storedRemaining = 0;
				trees = DeflateTables.yb;
				endOfBlock = false;
			} else if (blockType == 14) {
				HuffmanEntry[] literals;
				HuffmanEntry[] distances;
				ReadDynamicTrees(reader, out literals, out distances);
				storedRemaining = 0;
				trees = DeflateTables.yl(literals, distances);
				endOfBlock = false;
			}
			blockEnd = reader.position;
			return true;
		}

		/// <summary>
		/// Returns the number of bytes written. A stored block copies raw input straight through. A
		/// coded block first finishes any pending match, then decodes symbols until count is used
		/// up or symbol 256 ends the block.
		/// </summary>
		private int InflateBlock(byte[] buffer, int offset, int count)
		{
			int start = offset;
			if (blockType == 1) {
				if (storedRemaining > 0) {
					int n = Math.Min(count, storedRemaining);
					reader.ReadInput(buffer, offset, n);
					window.Append(buffer, offset, n);
					storedRemaining -= n;
					count -= n;
					offset += n;
				}
			} else if (!endOfBlock) {
				if (matchLength > 0) {
					CopyMatch(buffer, ref offset, ref count);
				}
				while (count > 0) {
					int symbol = DecodeSymbol(reader, trees.LiteralRoot);
					endOfBlock = symbol == 256;
					if (endOfBlock) {
						break;
					}
					// Symbols below 256 are literal bytes, and 257 to 285 start a length/distance
					// match.
					if (symbol < 256) {
						buffer[offset++] = (byte)symbol;
						window.WriteByte((byte)symbol);
						count--;
					} else if (symbol <= 285) {
						int length = DecodeLength(reader, symbol);
						int distance = DecodeDistance(reader, trees.DistanceRoot);
						matchDistance = distance;
						matchLength = length;
						// If the match is longer than the space left, the remainder stays in
						// matchLength.
						CopyMatch(buffer, ref offset, ref count);
					}
				}
			}
			blockEnd = reader.position;
			return offset - start;
		}

		/// <summary>
		/// Copies min(matchLength, count) bytes from matchDistance back. When the distance is
		/// shorter than the length, the chunk repeats: with the window ending in "ab", distance 2
		/// and length 5 give ab, ab, then a, which is "ababa".
		/// </summary>
		private void CopyMatch(byte[] buffer, ref int offset, ref int count)
		{
			int length = Math.Min(matchLength, count);
			byte[] data = window.ReadRecent(matchDistance, Math.Min(length, matchDistance));
			count -= length;
			matchLength -= length;
			while (length > data.Length) {
				Array.Copy(data, 0, buffer, offset, data.Length);
				offset += data.Length;
				length -= data.Length;
				window.Append(data, 0, data.Length);
			}
			Array.Copy(data, 0, buffer, offset, length);
			offset += length;
			window.Append(data, 0, length);
		}

		/// <summary>
		/// Returns true when count bytes were consumed, and false if the stream ended first.
		/// </summary>
		public bool Skip(int count)
		{
			byte[] buffer = new byte[1024];
			int read;
			while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0) {
				count -= read;
			}
			return count <= 0;
		}

		public void Drain()
		{
			byte[] buffer = new byte[1024];
			while (Read(buffer, 0, 1024) > 0) {
			}
		}

		/// <summary>
		/// Walks down from the root one bit per level, with 1 going Right and 0 going Left, until
		/// it reaches a leaf.
		/// </summary>
		private static int DecodeSymbol(BitReader reader, HuffmanNode node)
		{
			while (node != null && !node.IsLeaf) {
				node = reader.ReadBits(1) > 0 ? node.Right : node.Left;
			}
			return node.Symbol;
		}

		/// <summary>
		/// When extraBits is positive, that many further bits are read and added to baseLength.
		/// </summary>
		private static int DecodeLength(BitReader reader, int symbol)
		{
			int baseLength;
			int extraBits;
			DeflateTables.yo(symbol, out baseLength, out extraBits);
			if (extraBits > 0) {
				return baseLength + reader.ReadBits(extraBits);
			}
			return baseLength;
		}

		private static int DecodeDistance(BitReader reader, HuffmanNode root)
		{
			int symbol = DecodeSymbol(reader, root);
			int baseDistance = DeflateTables.yf[symbol];
			int extraBits = DeflateTables.yg[symbol];
			if (extraBits <= 0) {
				return baseDistance;
			}
			return baseDistance + reader.ReadBits(extraBits);
		}

		/// <summary>
		/// The header gives 257-288 literal codes, 1-32 distance codes and 4-19 code-length codes.
		/// Each code-length code takes 3 bits and is placed at the index listed in order, and the
		/// unlisted ones stay 0. Literal and distance lengths are decoded as one array and then
		/// split.
		/// </summary>
		private void ReadDynamicTrees(BitReader reader, out HuffmanEntry[] literals, out HuffmanEntry[] distances)
		{
			int literalCount = reader.ReadBits(5) + 257;
			int distanceCount = reader.ReadBits(5) + 1;
			int codeLengthCount = reader.ReadBits(4) + 4;
			int[] order = DeflateTables.yc;
			int[] codeLengths = new int[19];
			for (int i = 0; i < codeLengthCount; i++) {
				codeLengths[order[i]] = reader.ReadBits(3);
			}
			HuffmanEntry[] codeLengthEntries = DeflateTables.yj(codeLengths);
			HuffmanNode codeLengthTree = DeflateTables.ym(codeLengthEntries);
			int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
			literals = new HuffmanEntry[literalCount];
			for (int i = 0; i < literalCount; i++) {
				literals[i].Value = lengths[i];
			}
			DeflateTables.yk(literals);
			distances = new HuffmanEntry[distanceCount];
			for (int i = 0; i < distanceCount; i++) {
				distances[i].Value = lengths[i + literalCount];
			}
			DeflateTables.yk(distances);
		}

		/// <summary>
		/// Symbols 0-15 are lengths, and 16 repeats the previous length 3-6 times. Symbols 17 and
		/// 18 advance over 3-10 and 11-138 entries, which stay 0 because the array starts zeroed.
		/// For example, 18 with extra bits 5 skips 16 entries.
		/// </summary>
		private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
		{
			int[] lengths = new int[count];
			int index = 0;
			while (index < count) {
				int symbol = DecodeSymbol(reader, tree);
				if (symbol < 16) {
					lengths[index] = symbol;
				} else if (symbol == 16) {
					int repeat = reader.ReadBits(2) + 3;
					for (int i = 0; i < repeat; i++) {
						lengths[index + i] = lengths[index - 1];
					}
					// The step is one short because the index++ below adds the final step.
					index += repeat - 1;
				} else if (symbol == 17) {
					int repeat = reader.ReadBits(3) + 3;
					index += repeat - 1;
				} else if (symbol == 18) {
					int repeat = reader.ReadBits(7) + 11;
					index += repeat - 1;
				}
				index++;
			}
			return lengths;
		}
	}

	private sealed class BitReader
	{
		private uint bitBuffer;
		private int bitsUsed;
		private int bitsLoaded;
		private Stream input;
		/// <summary>
		/// Counts input bits consumed, not bytes.
		/// </summary>
		internal long position;

		internal BitReader(Stream input)
		{
			this.input = input;
		}

		/// <summary>
		/// Bits are taken least-significant first. Bytes are ORed in above the loaded bits until
		/// count bits are available, so 5 bits with 3 left loads one byte. At stream end ReadByte
		/// returns -1, and the checked cast turns that into an OverflowException.
		/// </summary>
		internal int ReadBits(int count)
		{
			position += count;
			int missing = count - (bitsLoaded - bitsUsed);
			while (missing > 0) {
				bitBuffer |= checked((uint)input.ReadByte()) << bitsLoaded;
				bitsLoaded += 8;
				missing -= 8;
			}
			int result = (int)(bitBuffer >> bitsUsed) & ((1 << count) - 1);
			bitsUsed += count;
			if (bitsLoaded == bitsUsed) {
				bitsUsed = bitsLoaded = 0;
				bitBuffer = 0u;
			} else if (bitsUsed >= 8) {
				bitBuffer >>= bitsUsed;
				bitsLoaded -= bitsUsed;
				bitsUsed = 0;
			}
			return result;
		}

		/// <summary>
		/// Discards the unread bits of the current byte and counts them as consumed.
		/// </summary>
		internal void AlignToByte()
		{
			if (bitsLoaded != bitsUsed) {
				position += bitsLoaded - bitsUsed;
			}
			bitsLoaded = bitsUsed = 0;
			bitBuffer = 0u;
		}

		/// <summary>
		/// Reads bytes straight from the stream, bypassing the bit buffer. In the stored path that
		/// buffer is already empty, because the 16-bit length used up whole bytes.
		/// </summary>
		internal void ReadInput(byte[] buffer, int offset, int count)
		{
			int read = input.Read(buffer, offset, count);
			position += read << 3;
		}
	}

	/// <summary>
	/// Fixed-size ring buffer of output: writePosition is where the next byte goes, and
	/// totalWritten counts every byte ever added.
	/// </summary>
	private sealed class OutputWindow
	{
		private byte[] buffer;
		private int writePosition;
		internal int size;
		internal long totalWritten;

		internal OutputWindow(int size)
		{
			this.size = size;
			buffer = new byte[size];
		}

		internal void WriteByte(byte value)
		{
			buffer[writePosition++] = value;
			if (writePosition >= size) {
				writePosition = 0;
			}
			totalWritten++;
		}

		internal void Append(byte[] data, int offset, int count)
		{
			totalWritten += count;
			if (count >= size) {
				Array.Copy(data, offset, buffer, 0, size);
				writePosition = 0;
				return;
			}
			// Wrapping write: with size 10, writePosition 8 and count 5, two bytes go to the end
			// and three to the start, leaving writePosition at 3.
			if (writePosition + count > size) {
				int first = size - writePosition;
				int rest = writePosition + count - size;
				Array.Copy(data, offset, buffer, writePosition, first);
				Array.Copy(data, offset + first, buffer, 0, rest);
				writePosition = rest;
				return;
			}
			Array.Copy(data, offset, buffer, writePosition, count);
			writePosition += count;
			if (writePosition == size) {
				writePosition = 0;
			}
		}

		/// <summary>
		/// Returns length bytes starting distance back from writePosition, wrapping past index 0.
		/// With writePosition 3, distance 5 and length 4, two bytes come from the buffer's end and
		/// two from its start.
		/// </summary>
		internal byte[] ReadRecent(int distance, int length)
		{
			byte[] result = new byte[length];
			if (writePosition < distance) {
				int wrapped = distance - writePosition;
				if (wrapped < length) {
					Array.Copy(buffer, size - wrapped, result, 0, wrapped);
					Array.Copy(buffer, 0, result, wrapped, length - wrapped);
				} else {
					Array.Copy(buffer, size - wrapped, result, 0, length);
				}
			} else {
				Array.Copy(buffer, writePosition - distance, result, 0, length);
			}
			return result;
		}
	}
}
#pragma warning restore 1591
