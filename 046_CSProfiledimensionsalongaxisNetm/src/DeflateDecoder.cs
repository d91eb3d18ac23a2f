/*
 * Decompresses a stream of Huffman-coded blocks with back-references into an output stream.
 * Decompress pulls 4096-byte chunks from an Inflater. The Inflater reads a block header, serves
 * bytes from that block until it is used up, then reads the next header, and stops after the block
 * flagged final. BitReader supplies bits lowest-first and counts the bits consumed in position.
 * OutputWindow keeps the last 32769 output bytes so back-references can be copied, and a match
 * that is still pending carries across Read calls.
 */
using System;
using System.IO;

internal sealed class DeflateDecoder
{
	public static void Decompress(Stream input, Stream output)
	{
		byte[] buffer = new byte[4096];
		Inflater inflater = new Inflater(input);
		int read;
		while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0)
		{
			output.Write(buffer, 0, read);
		}
	}

	public sealed class Inflater
	{
		private const int StoredBlock = 4;
		private const int FixedBlock = 5;
		private const int DynamicBlock = 6;
		private const int EndOfBlockSymbol = 256;
		private const int MaxLengthSymbol = 285;
		private const int StoredLengthMask = 0x874F;

		private BitReader reader;
		private HuffmanTables tables;
		private bool isFinalBlock;
		private int storedRemaining;
		private long blockStart;
		private long blockEnd;
		private bool finished;
		/// <summary>
		/// copyLength and copyDistance hold a match that did not fit in the caller's buffer, and
		/// ReadBlockData resumes it on the next call.
		/// </summary>
		private int copyLength;
		/// <summary>
		/// Set once the end symbol is decoded, and also set for stored blocks so that the Huffman
		/// branch of ReadBlockData is skipped.
		/// </summary>
		private bool endOfBlock;
		private OutputWindow window = new OutputWindow(32769);
		/// <summary>
		/// -1 means there is no current block, so Read reads a new header.
		/// </summary>
		private int blockType = -1;
		private int copyDistance = -1;

		public Inflater(Stream input)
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
				// ReadBlockHeader returns false only after the final block has been handled, which
				// ends the data for good.
				while (blockType < 0 && !finished)
				{
					finished = !ReadBlockHeader();
				}
				if (finished)
				{
					break;
				}

				int read = ReadBlockData(buffer, offset + total, count - total);
				if (read > 0)
				{
					total += read;
				}
				else
				{
					// A zero result means the current block is used up, so the next pass reads a
					// new header.
					blockType = -1;
				}
			}
			return total;
		}

		private bool ReadBlockHeader()
		{
			if (isFinalBlock)
			{
				return false;
			}

			// blockStart and blockEnd are bit offsets, because reader.position counts bits.
			blockStart = reader.position;
			isFinalBlock = reader.ReadBits(1) > 0;
			blockType = reader.ReadBits(3);

			if (blockType == StoredBlock)
			{
				// Stored bytes are read straight from the stream, so the rest of the current byte
				// is dropped first. The length is the next 16 bits XORed with StoredLengthMask.
				reader.AlignToByte();
				int length = reader.ReadBits(16) ^ StoredLengthMask;
				storedRemaining = length;
				tables = null;
				endOfBlock = true;
			}
			else if (blockType == FixedBlock)
			{
				storedRemaining = 0;
				tables = HuffmanTables2.nf;
				endOfBlock = false;
			}
			else if (blockType == DynamicBlock)
			{
				CodeEntry[] literalCodes;
				CodeEntry[] distanceCodes;
				ReadDynamicCodes(reader, out literalCodes, out distanceCodes);
				storedRemaining = 0;
				tables = HuffmanTables2.np(literalCodes, distanceCodes);
				endOfBlock = false;
			}

			blockEnd = reader.position;
			return true;
		}

		private int ReadBlockData(byte[] buffer, int offset, int count)
		{
			int start = offset;

			if (blockType == StoredBlock)
			{
				// Raw bytes also go into the window so that later back-references can reach them.
				// Once storedRemaining is 0 this returns 0, which ends the block.
				if (storedRemaining > 0)
				{
					int chunk = Math.Min(count, storedRemaining);
					reader.ReadStoredBytes(buffer, offset, chunk);
					window.Write(buffer, offset, chunk);
					storedRemaining -= chunk;
					count -= chunk;
					offset += chunk;
				}
			}
			else if (!endOfBlock)
			{
				// Finishes a match left over from when the previous call's buffer filled up.
				if (copyLength > 0)
				{
					CopyMatch(buffer, ref offset, ref count);
				}

				while (count > 0)
				{
					int symbol = DecodeSymbol(reader, tables.LiteralTree);
					endOfBlock = symbol == EndOfBlockSymbol;
					if (endOfBlock)
					{
						break;
					}

					// Symbols below 256 are literal bytes; 257..285 start a match whose length and
					// distance follow in the bit stream.
					if (symbol < EndOfBlockSymbol)
					{
						buffer[offset++] = (byte)symbol;
						window.WriteByte((byte)symbol);
						count--;
					}
					else if (symbol <= MaxLengthSymbol)
					{
						int length = ReadLength(reader, symbol);
						int distance = ReadDistance(reader, tables.DistanceTree);
						copyLength = length;
						copyDistance = distance;
						CopyMatch(buffer, ref offset, ref count);
					}
				}
			}

			blockEnd = reader.position;
			return offset - start;
		}

		private void CopyMatch(byte[] buffer, ref int offset, ref int count)
		{
			// Only the bytes that fit in count are copied now, and the rest stays in copyLength.
			// When the distance is shorter than the length, the match overlaps its own output, so
			// a chunk of distance bytes is repeated. For example, distance 2 and length 5 over
			// history "ab" write "ab", "ab", then "a", giving "ababa". Each piece is also appended
			// to the window.
			int remaining = Math.Min(copyLength, count);
			byte[] chunk = window.CopyFromHistory(copyDistance, Math.Min(remaining, copyDistance));
			count -= remaining;
			copyLength -= remaining;

			while (remaining > chunk.Length)
			{
				Array.Copy(chunk, 0, buffer, offset, chunk.Length);
				offset += chunk.Length;
				remaining -= chunk.Length;
				window.Write(chunk, 0, chunk.Length);
			}

			Array.Copy(chunk, 0, buffer, offset, remaining);
			offset += remaining;
			window.Write(chunk, 0, remaining);
		}

		public bool Skip(int count)
		{
			byte[] buffer = new byte[1024];
			int read;
			while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
			{
				count -= read;
			}
			// True when all count bytes were discarded, false if the data ended first.
			return count <= 0;
		}

		public void Drain()
		{
			byte[] buffer = new byte[1024];
			while (Read(buffer, 0, 1024) > 0)
			{
			}
		}

		private static int DecodeSymbol(BitReader reader, HuffmanNode node)
		{
			// Walks down one bit per level, 0 to Left and 1 to Right, until it reaches a leaf. A
			// missing child leaves node null, and reading node.Value then throws
			// NullReferenceException.
			while (node != null && !node.IsLeaf)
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
			return node.Value;
		}

		private static int ReadLength(BitReader reader, int symbol)
		{
			int baseLength;
			int extraBits;
			HuffmanTables2.ns(symbol, out baseLength, out extraBits);
			if (extraBits > 0)
			{
				// The extra bits are added to the baseLength that HuffmanTables2.ns gives for this
				// symbol.
				return baseLength + reader.ReadBits(extraBits);
			}
			return baseLength;
		}

		private static int ReadDistance(BitReader reader, HuffmanNode tree)
		{
			int symbol = DecodeSymbol(reader, tree);
			// The decoded symbol indexes HuffmanTables2.nj for the base distance and nk for the
			// number of extra bits that follow.
			int distance = HuffmanTables2.nj[symbol];
			int extraBits = HuffmanTables2.nk[symbol];
			if (extraBits <= 0)
			{
				return distance;
			}
			return distance + reader.ReadBits(extraBits);
		}

		private void ReadDynamicCodes(BitReader reader, out CodeEntry[] literalCodes, out CodeEntry[] distanceCodes)
		{
			// The header gives 257..288 literal/length lengths, 1..32 distance lengths and 4..19
			// code-length-code lengths.
			int literalCount = reader.ReadBits(5) + 257;
			int distanceCount = reader.ReadBits(5) + 1;
			int codeLengthCount = reader.ReadBits(4) + 4;
			int[] order = HuffmanTables2.ng;
			// Each 3-bit length goes to the slot that HuffmanTables2.ng lists at that position;
			// slots not reached stay 0.
			int[] codeLengths = new int[19];
			for (int i = 0; i < codeLengthCount; i++)
			{
				codeLengths[order[i]] = reader.ReadBits(3);
			}

			CodeEntry[] codeLengthCodes = HuffmanTables2.nn(codeLengths);
			HuffmanNode codeLengthTree = HuffmanTables2.nq(codeLengthCodes);
			// Literal and distance lengths arrive as one run, so a repeat can cross from one table
			// into the other. The first literalCount go to literal codes and the rest to distance
			// codes.
			int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);

			literalCodes = new CodeEntry[literalCount];
			for (int i = 0; i < literalCount; i++)
			{
				// The code length is kept in Code before HuffmanTables2.no processes the array.
				literalCodes[i].Code = lengths[i];
			}
			HuffmanTables2.no(literalCodes);

			distanceCodes = new CodeEntry[distanceCount];
			for (int i = 0; i < distanceCount; i++)
			{
				distanceCodes[i].Code = lengths[i + literalCount];
			}
			HuffmanTables2.no(distanceCodes);
		}

		private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
		{
			int[] lengths = new int[count];
			int index = 0;
			while (index < count)
			{
				int symbol = DecodeSymbol(reader, tree);
				// 0..15 is a length itself; 16 repeats the previous length 3..6 times; 17 and 18
				// skip 3..10 and 11..138 entries, which stay 0 from array creation. index moves by
				// repeat-1 here plus the index++ below, so symbol 18 with extra bits 5 advances 16
				// entries.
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
	/// Serves bits least-significant first from each byte. bitBuffer holds the loaded bits,
	/// bitCount how many were loaded and bitIndex how many are used; position is the total number
	/// of bits consumed.
	/// </summary>
	private sealed class BitReader
	{
		private uint bitBuffer;
		private int bitIndex;
		private int bitCount;
		private Stream stream;
		internal long position;

		internal BitReader(Stream stream)
		{
			this.stream = stream;
		}

		internal int ReadBits(int count)
		{
			position += count;

			// Loads whole bytes until enough unread bits exist. At end of stream ReadByte gives
			// -1, and the checked cast to uint throws OverflowException.
			int needed = count - (bitCount - bitIndex);
			while (needed > 0)
			{
				bitBuffer |= checked((uint)stream.ReadByte()) << bitCount;
				bitCount += 8;
				needed -= 8;
			}

			int result = (int)(bitBuffer >> bitIndex) & ((1 << count) - 1);
			bitIndex += count;

			// Used bits are dropped here. For example, ReadBits(3) on a fresh reader loads one
			// byte and leaves bitIndex at 3. ReadBits(7) then loads a second byte, returns bits
			// 3..9 and shifts by 10, leaving bitCount 6 and bitIndex 0.
			if (bitCount == bitIndex)
			{
				bitIndex = bitCount = 0;
				bitBuffer = 0u;
			}
			else if (bitIndex >= 8)
			{
				bitBuffer >>= bitIndex;
				bitCount -= bitIndex;
				bitIndex = 0;
			}
			return result;
		}

		/// <summary>
		/// Each ReadBits ends with fewer than 8 unread bits, so this drops only the rest of a
		/// partly read byte and counts the dropped bits in position.
		/// </summary>
		internal void AlignToByte()
		{
			if (bitCount != bitIndex)
			{
				position += bitCount - bitIndex;
			}
			bitCount = bitIndex = 0;
			bitBuffer = 0u;
		}

		internal void ReadStoredBytes(byte[] buffer, int offset, int count)
		{
			// Bypasses the bit buffer, so AlignToByte must come first; position grows by 8 for
			// each byte read.
			int read = stream.Read(buffer, offset, count);
			position += read << 3;
		}
	}

	/// <summary>
	/// Circular history of the last windowSize output bytes; writePosition is the next slot and
	/// bytesWritten the running total.
	/// </summary>
	private sealed class OutputWindow
	{
		private byte[] buffer;
		private int writePosition;
		internal int windowSize;
		internal long bytesWritten;

		internal OutputWindow(int size)
		{
			windowSize = size;
			buffer = new byte[size];
		}

		internal void WriteByte(byte value)
		{
			buffer[writePosition++] = value;
			if (writePosition >= windowSize)
			{
				writePosition = 0;
			}
			bytesWritten++;
		}

		internal void Write(byte[] data, int offset, int count)
		{
			bytesWritten += count;

			if (count >= windowSize)
			{
				Array.Copy(data, offset, buffer, 0, windowSize);
				writePosition = 0;
				return;
			}

			// A write that crosses the end is split. With windowSize 10, writePosition 8 and count
			// 5, two bytes go to slots 8..9, three go to 0..2, and writePosition becomes 3.
			if (writePosition + count > windowSize)
			{
				int firstPart = windowSize - writePosition;
				int secondPart = writePosition + count - windowSize;
				Array.Copy(data, offset, buffer, writePosition, firstPart);
				Array.Copy(data, offset + firstPart, buffer, 0, secondPart);
				writePosition = secondPart;
				return;
			}

			Array.Copy(data, offset, buffer, writePosition, count);
			writePosition += count;
			if (writePosition == windowSize)
			{
				writePosition = 0;
			}
		}

		internal byte[] CopyFromHistory(int distance, int length)
		{
			byte[] result = new byte[length];

			// distance counts back from writePosition; when that goes before slot 0, the start
			// lies tail bytes before the end of the buffer. For example, writePosition 3, distance
			// 5 and length 4 read the last 2 buffer bytes, then slots 0..1.
			if (writePosition < distance)
			{
				int tail = distance - writePosition;
				if (tail < length)
				{
					Array.Copy(buffer, windowSize - tail, result, 0, tail);
					Array.Copy(buffer, 0, result, tail, length - tail);
				}
				else
				{
					Array.Copy(buffer, windowSize - tail, result, 0, length);
				}
			}
			else
			{
				Array.Copy(buffer, writePosition - distance, result, 0, length);
			}
			return result;
		}
	}
}
