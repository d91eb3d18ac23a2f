/*
 * Decompresses a bit-packed, Huffman-coded stream into an output stream. Inflate pulls 4096-byte
 * chunks from an Inflater. The Inflater reads block headers through a BitReader, takes or builds
 * Huffman trees via DeflateTables, and decodes literals and length/distance pairs. It copies
 * back-references out of a SlidingWindow that holds recent output. Block and match state persist
 * across Read calls, so a match longer than the caller's buffer resumes on the next call.
 * GrowableIntList is a separate int buffer that doubles its capacity as it grows.
 */
using System;
using pelnovel;


    internal class GrowableIntList
    {
        private int[] items;
        private int count;
        public int Count
        {
            get {return this.count;}
        }
        public int this[int index] 
        { 
            get { return this.items[index]; }
        }
        public GrowableIntList()
        {
            this.items = new int[16];
        }
        /// <summary>
        /// Doubles capacity when full (16, 32, 64, ...) and returns the slot the value went into,
        /// so the first Add returns 0.
        /// </summary>
        public int Add(int index)
        {
            if (this.count == this.items.Length)
            {
                int[] array = new int[this.count * 2];
                System.Array.Copy(this.items, 0, array, 0, this.count);
                this.items = array;
            }
            this.items[this.count] = index;
            return this.count++;
        }
        public int[] ToArray()
        {
            int[] array = new int[this.count];
            System.Array.Copy(this.items, 0, array, 0, this.count);
            return array;
        }
    }

	#region /* StreamManipulator */
	sealed class DeflateUtil
	{
		#region /* Stream */
		/// <summary>
		/// Copies decompressed bytes until Read returns 0; neither stream is closed or flushed
		/// here.
		/// </summary>
		public static void Inflate(System.IO.Stream inp, System.IO.Stream os) 
		{
			byte[] array = new byte[4096];
			DeflateUtil.Inflater inflater = new DeflateUtil.Inflater(inp);
			int count;
			while ((count = inflater.Read(array, 0, array.Length)) > 0)
			{
				os.Write(array, 0, count);
			}
		}
		#endregion
			#region /* InflaterInputStream */

			public sealed class Inflater
			{
				private DeflateUtil.BitReader reader;
				private HuffmanTables tables;
				private bool lastBlock;
				private int storedLength;
				private long blockStart;
				private long blockEnd;
				private bool finished;
				private int matchLength;
				private bool blockDone;
				/// <summary>
				/// Holds recent output so back-references can reach it; ReadBlockData rejects
				/// distances beyond Size or beyond total output.
				/// </summary>
				private DeflateUtil.SlidingWindow window = new DeflateUtil.SlidingWindow(32769);
				/// <summary>
				/// -1 means no block is open, which makes Read fetch the next header.
				/// </summary>
				private int blockType = -1;
				private int matchDistance = -1;

				public Inflater(System.IO.Stream l)
				{
					this.reader = new DeflateUtil.BitReader(l);
				}

				/// <summary>
				/// Fills j from offset k with up to m bytes, crossing block boundaries as needed;
				/// returns fewer than m only after the last block ends, and 0 once finished.
				/// </summary>
				public int Read(byte[] j, int k, int m)
				{
					if (m == 0)
					{
						return 0;
					}
					if (this.finished)
					{
						return 0;
					}
					int num = 0;
					while (num < m)
					{
						while (this.blockType < 0 && !this.finished)
						{
							this.finished = !this.ReadBlockHeader();
						}
						if (this.finished)
						{
							break;
						}
						int num2 = this.ReadBlockData(j, k + num, m - num);
						if (num2 > 0)
						{
							num += num2;
						}
						else
						{
							// A block that yields nothing is exhausted, so the next pass reads a
							// new header.
							this.blockType = -1;
						}
					}
					return num;
				}

				/// <summary>
				/// Returns false once the block flagged last has been consumed, which marks the
				/// stream finished.
				/// </summary>
				private bool ReadBlockHeader()
				{
					if (this.lastBlock)
					{
						return false;
					}
					this.blockStart = this.reader.Position;
					// Each header is one last-block bit followed by a three-bit type; types other
					// than 3, 5 and 1 set no fields in the switch.
					this.lastBlock = this.reader.ReadBits(1) > 0;
					this.blockType = this.reader.ReadBits(3);
					switch (this.blockType)
					{
						case 3:
							// Stored data starts on a byte boundary, so the unread bits of the
							// current byte are dropped before the 16-bit length is read.
							this.reader.AlignToByte();
							this.storedLength = this.reader.ReadBits(16) ^ 0xC3C9;
							this.tables = null;
							// blockDone stays true for stored blocks, so the Huffman branch of
							// ReadBlockData never runs for them.
							this.blockDone = true;
							break;
						case 5:
							this.storedLength = 0;
							this.tables = DeflateTables.ju;
							this.blockDone = false;
							break;
						case 1:
							CodeSlot[] dynamicLiteralLengths;
							CodeSlot[] dynamicDistanceLengths;
							this.ReadDynamicTables(this.reader, out dynamicLiteralLengths, out dynamicDistanceLengths);
							this.storedLength = 0;
							this.tables = DeflateTables.ke(dynamicLiteralLengths, dynamicDistanceLengths);
							this.blockDone = false;
							break;
					}
					this.blockEnd = this.reader.Position;
					return true;
				}

				/// <summary>
				/// Returns the number of bytes written into j, where 0 means the block is
				/// exhausted. Stored blocks copy raw bytes; Huffman blocks decode symbols until m
				/// is used up or symbol 256 ends the block.
				/// </summary>
				private int ReadBlockData(byte[] j, int k, int m)
				{
					int num = k;
					if (this.blockType == 3)
					{
						if (this.storedLength > 0)
						{
							int num4 = Math.Min(m, this.storedLength);
							this.reader.ReadRaw(j, k, num4);
							this.window.Write(j, k, num4);
							k += num4;
							this.storedLength -= num4;
							m -= num4;
						}
					}
					else if (!this.blockDone)
					{
						// Finishes a match cut short by the previous call's buffer limit before
						// any new symbol is decoded.
						if (this.matchLength > 0)
						{
							this.CopyPendingMatch(j, ref k, ref m);
						}
						while (m > 0)
						{
							int num5 = DeflateUtil.Inflater.DecodeSymbol(this.reader, this.tables.LiteralRoot);
							this.blockDone = (num5 == 256);
							if (this.blockDone)
							{
								break;
							}
							if (num5 < 256)
							{
								j[k++] = (byte)num5;
								this.window.Put((byte)num5);
								m--;
							}
							else if (num5 <= 285)
							{
								// Symbols 257-285 are lengths followed by a distance code; the
								// distance is checked against what the window actually holds.
								int count = DeflateUtil.Inflater.DecodeLength(this.reader, num5);
								int num7 = DeflateUtil.Inflater.DecodeDistance(this.reader, this.tables.DistanceRoot);
								if (num7 <= 0 || num7 > this.window.Size || num7 > this.window.TotalWritten)
								{
									throw new System.IO.InvalidDataException();
								}
								this.matchLength = count;
								this.matchDistance = num7;
								this.CopyPendingMatch(j, ref k, ref m);
							}
						}
					}
					this.blockEnd = this.reader.Position;
					return k - num;
				}

				/// <summary>
				/// Copies min(matchLength, m) bytes from matchDistance back and leaves the rest in
				/// matchLength. When the distance is shorter than the length, the source overlaps
				/// the bytes being produced, so the first distance bytes repeat. For example,
				/// distance 2 and length 5 after "ab" yields "ababa".
				/// </summary>
				private void CopyPendingMatch(byte[] j, ref int k, ref int m)
				{
					int num = Math.Min(this.matchLength, m);
					byte[] array = this.window.CopyMatch(this.matchDistance, Math.Min(num, this.matchDistance));
					m -= num;
					this.matchLength -= num;
					while (num > array.Length)
					{
						Array.Copy(array, 0, j, k, array.Length);
						k += array.Length;
						num -= array.Length;
						this.window.Write(array, 0, array.Length);
					}
					Array.Copy(array, 0, j, k, num);
					k += num;
					this.window.Write(array, 0, num);
				}

				/// <summary>
				/// Returns true only if all i bytes were consumed before the data ended.
				/// </summary>
				public bool Skip(int i)
				{
					byte[] array = new byte[1024];
					while (i > 0)
					{
						int num;
						if ((num = this.Read(array, 0, Math.Min(1024, i))) <= 0)
						{
							break;
						}
						i -= num;
					}
					return i <= 0;
				}

				/// <summary>
				/// Reads to the end of the compressed data and discards the output.
				/// </summary>
				public void Drain()
				{
					byte[] array = new byte[1024];
					while (this.Read(array, 0, 1024) > 0)
					{
					}
				}

				/// <summary>
				/// Walks the tree one bit at a time, going right on 1 and left on 0; a missing
				/// branch means a code with no symbol.
				/// </summary>
				private static int DecodeSymbol(DeflateUtil.BitReader j, HuffmanNode k)
				{
					while (k != null && !k.IsLeaf)
					{
						if (j.ReadBits(1) > 0)
						{
							k = k.Right;
						}
						else
						{
							k = k.Left;
						}
					}
					if (k == null)
					{
						throw new System.IO.InvalidDataException();
					}
					return k.Symbol;
				}

				private static int DecodeLength(DeflateUtil.BitReader j, int k)
				{
					int num;
					int num2;
					// DeflateTables.kh supplies the base length and the number of extra bits to
					// add from the stream.
					DeflateTables.kh(k, out num, out num2);
					if (num2 > 0)
					{
						return num + j.ReadBits(num2);
					}
					return num;
				}

				private static int DecodeDistance(DeflateUtil.BitReader j, HuffmanNode k)
				{
					int count = DeflateUtil.Inflater.DecodeSymbol(j, k);
					// The distance symbol indexes the base table jy and the extra-bit table jz; a
					// symbol past either table is rejected.
					if (count >= DeflateTables.jy.Length || count >= DeflateTables.jz.Length)
					{
						throw new System.IO.InvalidDataException();
					}
					int result = DeflateTables.jy[count];
					int extraBits = DeflateTables.jz[count];
					if (extraBits <= 0)
					{
						return result;
					}
					return result + j.ReadBits(extraBits);
				}

				private void ReadDynamicTables(DeflateUtil.BitReader j, out CodeSlot[] k, out CodeSlot[] l)
				{
					// Header counts: literal/length codes are 257 plus 5 bits, distance codes are
					// 1 plus 5 bits, and code-length codes are 4 plus 4 bits. The code-length
					// codes' 3-bit lengths are stored in the order jv gives.
					int num = j.ReadBits(5) + 257;
					int num2 = j.ReadBits(5) + 1;
					int num3 = j.ReadBits(4) + 4;
					int[] array2 = DeflateTables.jv;
					int[] array = new int[19];
					for (int num4 = 0; num4 < num3; num4++)
					{
						array[array2[num4]] = j.ReadBits(3);
					}
					CodeSlot[] codeSlots = DeflateTables.kc(array);
					HuffmanNode v = DeflateTables.kf(codeSlots);
					// Both alphabets are decoded as one sequence, so a repeat can run from the
					// literal lengths into the distance lengths.
					int[] array4 = DeflateUtil.Inflater.ReadCodeLengths(j, v, num + num2);
					k = new CodeSlot[num];
					for (int num7 = 0; num7 < num; num7++)
					{
						k[num7].Value = array4[num7];
					}
					DeflateTables.kd(k);
					l = new CodeSlot[num2];
					for (int num9 = 0; num9 < num2; num9++)
					{
						l[num9].Value = array4[num9 + num];
					}
					DeflateTables.kd(l);
				}

				private static int[] ReadCodeLengths(DeflateUtil.BitReader j, HuffmanNode k, int l)
				{
					// Entries that are never assigned stay 0.
					int[] array = new int[l];
					int num = 0;
					while (num < l)
					{
						int num3 = DeflateUtil.Inflater.DecodeSymbol(j, k);
						if (num3 < 16)
						{
							array[num] = num3;
						}
						else if (num3 == 16)
						{
							// Symbol 16 repeats the previous length 3-6 times; num4 - 1 is added
							// because the num++ at the loop end counts one of them.
							int num4 = j.ReadBits(2) + 3;
							if (num == 0 || num + num4 > l)
							{
								throw new System.IO.InvalidDataException();
							}
							for (int i = 0; i < num4; i++)
							{
								array[num + i] = array[num - 1];
							}
							num += num4 - 1;
						}
						else if (num3 == 17)
						{
							// Symbols 17 and 18 leave 3-10 or 11-138 entries at their zero default
							// just by advancing num.
							int num5 = j.ReadBits(3) + 3;
							num += num5 - 1;
						}
						else if (num3 == 18)
						{
							int num6 = j.ReadBits(7) + 11;
							num += num6 - 1;
						}
						num++;
					}
					return array;
				}
			}
			#endregion
			#region /* StreamManipulator */
			/// <summary>
			/// Consumes bits least significant first from bytes read one at a time; Position counts
			/// bits consumed, not bytes read.
			/// </summary>
			private sealed class BitReader
			{
				private uint bitBuffer;
				private int bitOffset;
				private int bitCount;
				private System.IO.Stream stream;
				internal long Position;
				internal BitReader(System.IO.Stream j)
				{
					this.stream = j;
				}
				
				internal int ReadBits(int k)
				{
					this.Position += (long)k;
					// Loads whole bytes above the unread bits until at least k bits are buffered.
					// Starting empty with k = 3, one byte is loaded and its low 3 bits are
					// returned.
					int needed = k - (this.bitCount - this.bitOffset);
					while (needed > 0)
					{
						this.bitBuffer = this.bitBuffer | checked((uint)this.stream.ReadByte()) << this.bitCount;
						this.bitCount += 8;
						needed -= 8;
					}
					int n = (int)(this.bitBuffer >> this.bitOffset) & (1 << k) - 1;
					this.bitOffset += k;
					// Clears the buffer when every loaded bit is used; otherwise shifts out
					// consumed whole bytes so the 32-bit buffer keeps room for more.
					if (this.bitCount == this.bitOffset)
					{
						this.bitOffset = 0;
						this.bitCount = 0;
						this.bitBuffer = 0u;
					}
					else if (this.bitOffset >= 8)
					{
						this.bitBuffer >>= this.bitOffset;
						this.bitCount -= this.bitOffset;
						this.bitOffset = 0;
					}
					return n;
				}
				
				/// <summary>
				/// Discards every buffered bit not yet read while still counting it in Position, so
				/// the next read starts at a byte boundary.
				/// </summary>
				internal void AlignToByte()
				{
					if (this.bitCount != this.bitOffset)
					{
						this.Position += (long)(this.bitCount - this.bitOffset);
					}
					this.bitCount = (this.bitOffset = 0);
					this.bitBuffer = 0u;
				}
				
				/// <summary>
				/// Reads bytes straight from the stream and bypasses the bit buffer, so it is
				/// called after AlignToByte; Position grows by eight bits per byte returned.
				/// </summary>
				internal void ReadRaw(byte[] j, int k, int l)
				{
					int num = this.stream.Read(j, k, l);
					this.Position += (long)(num << 3);
				}
			}			
			#endregion
			#region /* OutputWindow */
			/// <summary>
			/// Circular buffer of recent output: index is the next slot to write and TotalWritten
			/// counts all bytes ever written.
			/// </summary>
			private sealed class SlidingWindow
			{
				private byte[] buffer;
				private int index;
				internal int Size;
				internal long TotalWritten;
				internal SlidingWindow(int j)
				{
					this.Size = j;
					this.buffer = new byte[j];
				}
				internal void Put(byte j)
				{
					int num = this.index;
					this.index = num + 1;
					byte[] array = this.buffer;
					array[num] = j;
					if (this.index >= this.Size)
					{
						this.index = 0;
					}
					this.TotalWritten += 1L;
				}
				internal void Write(byte[] j, int k, int l)
				{
					this.TotalWritten += (long)l;
					if (l >= this.Size)
					{
						Array.Copy(j, k, this.buffer, 0, this.Size);
						this.index = 0;
						return;
					}
					// Wraps a write that passes the end: r bytes fill up to the end and s bytes
					// continue from slot 0. For example, Size 10, index 8 and l 5 give r 2, s 3
					// and a new index of 3.
					if (this.index + l > this.Size)
					{
						int r = this.Size - this.index;
						int s = this.index + l - this.Size;
						Array.Copy(j, k, this.buffer, this.index, r);
						Array.Copy(j, k + r, this.buffer, 0, s);
						this.index = s;
					}
					else
					{
						Array.Copy(j, k, this.buffer, this.index, l);
						this.index += l;
						if (this.index == this.Size)
						{
							this.index = 0;
						}
					}
				}
				/// <summary>
				/// Returns k bytes starting j back from index. When j exceeds index the start lies
				/// before the wrap point, so the copy begins at Size - (j - index) and may continue
				/// from slot 0.
				/// </summary>
				internal byte[] CopyMatch(int j, int k)
				{
					byte[] array = new byte[k];
					if (this.index < j)
					{
						int num = j - this.index;
						if (num < k)
						{
							Array.Copy(this.buffer, this.Size - num, array, 0, num);
							Array.Copy(this.buffer, 0, array, num, k - num);
						}
						else
						{
							Array.Copy(this.buffer, this.Size - num, array, 0, k);
						}
					}
					else
					{
						Array.Copy(this.buffer, this.index - j, array, 0, k);
					}
					return array;
				}
			}
			#endregion
		}
	#endregion
		#region /* TreeComponentSupport */
	/// <summary>
	/// Tree node for bit-by-bit decoding; only the Symbol of a leaf is read.
	/// </summary>
	internal sealed class HuffmanNode
	{
		internal bool IsLeaf;
		internal ushort Symbol;
		internal HuffmanNode Left;
		internal HuffmanNode Right;
	}
	internal sealed class HuffmanTables
	{
		internal HuffmanNode LiteralRoot;
		internal HuffmanNode DistanceRoot;
	}
	/// <summary>
	/// ReadDynamicTables fills Value with a decoded code length before passing the array to
	/// DeflateTables.kd.
	/// </summary>
	internal struct CodeSlot
	{
		public int Length;
		public int Value;
	}
	#endregion
