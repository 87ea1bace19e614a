/*
 * Supplies text decoded from an embedded resource, and provides a table-driven CRC and bit-tree
 * decoding over range-coded models (ChartRenderer, once here, is in ChartRenderer.cs).
 * ResourceStrings.GetString is the entry point for text: it checks a shared cache under a lock and
 * otherwise decodes one record from a lazily opened resource stream, whose keys are derived once
 * and dropped after enough strings are cached. Crc32 and BitTreeDecoder stand alone and keep only
 * per-instance state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static partial class ResourceStrings
{
	/// <summary>
	/// Built up from the caller checks during loading; particular values make Load return a fixed
	/// short string, switch the token pass, or replace the text with a formatted number.
	/// </summary>
	private static int state;

	/// <summary>
	/// Set by the static constructor to one caller category; Load resets state to a fixed value
	/// when none of a chosen set of these bits is present.
	/// </summary>
	private static LoaderFlags loaderFlags;

	/// <summary>
	/// Key shared by every record when the resource header gives a non-zero key size; when it is
	/// null, each record carries its own key bytes.
	/// </summary>
	private static byte[] fixedKey;

	private static byte[] publicKeyToken;

	/// <summary>
	/// Folded from the caller check in the static constructor and consumed once into key, after
	/// which it is set to zero.
	/// </summary>
	private static int seed;

	/// <summary>
	/// Read only when fixedKey is null; -1 means every record stores its own key length before its
	/// key bytes.
	/// </summary>
	private static short keyLength;

	/// <summary>
	/// Per-reader value mixed into record offsets, headers and key bytes; it is derived again
	/// whenever the reader is reopened.
	/// </summary>
	private static int key;

	/// <summary>
	/// Opened on the first cache miss and closed once the cache reaches its threshold, so a later
	/// miss reopens it and repeats the whole setup.
	/// </summary>
	private static ResourceReader reader;

	/// <summary>
	/// Also the lock object for GetString, so all loads and cache writes run one at a time.
	/// </summary>
	private static StringCache cache;

	/// <summary>
	/// Classifies the method that triggered type initialisation as a runtime-reflection call, no
	/// caller, another assembly or this assembly, sets the matching loaderFlags bit and folds a
	/// per-category value into seed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static ResourceStrings()
	{
		int hash;
		int mixA = -1525807340;
		int mixB = -1418951125 - mixA;
		cache = new StringCache(1632664021 + mixA - mixB);
		int depth = 1;
		// Skipping one frame and then taking frame 0 gives the method just above the static
		// constructor; depth goes back to 0 and is later added into the hash.
		StackTrace trace = new StackTrace(depth, false);
		depth--;
		StackFrame frame = trace.GetFrame(depth);
		hash = ~-(-~~-~-~-~((-471768720 ^ mixA) + mixB)) ^
			-~-~-~~-(-~~(-1876302819 - mixA ^ mixB));
		MethodBase methodBase = frame == null ? null : frame.GetMethod();
		if (frame != null)
			hash ^= -~-~~-(-~~(1104771542 + mixA + mixB));
		Type type = methodBase == null ? null : methodBase.DeclaringType;

		if (type == typeof (RuntimeMethodHandle))
		{
			hash ^= (-1418951868 - mixA ^ mixB) + depth;
			loaderFlags = LoaderFlags.RuntimeCaller | loaderFlags;
		}
		else if (type == null)
		{
			loaderFlags |= LoaderFlags.NoCaller;
			hash ^= -~~-~-~-~(1418914076 + mixA + mixB);
		}
		else if (type.Assembly != typeof (ResourceStrings).Assembly)
		{
			loaderFlags |= LoaderFlags.ForeignCaller;
			hash ^= (mixA ^ -1803094764) - mixB;
		}
		else
		{
			loaderFlags = LoaderFlags.OwnCaller | loaderFlags;
			hash ^= -~-~~-(-~~(mixA + 1418927090 + mixB)) - depth;
		}
		seed = hash + seed;
	}

	/// <summary>
	/// A cache hit returns without touching the stream; the whole lookup and decode runs under the
	/// cache lock because Load changes reader, key and cache.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string GetString(int id)
	{
		lock (cache)
		{
			string text = cache.Find(id);
			if (text != null)
				return text;
			return Load(id);
		}
	}

	/// <summary>
	/// Decodes the record for id, opening the stream and deriving keys on first use. A record
	/// header either redirects to another id or gives flags and a payload length; the payload is
	/// unmasked with a keyed byte stream, may be XORed with the public key token, may be
	/// decompressed, and is then turned into text.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string Load(int id)
	{
		int mixA = 835828324;
		int mixB = 151565092 + mixA;
		int scratch;
		string text = null;

		// Loops only to follow redirect records; every other path returns.
		while (true)
		{
			int key0;
			if (reader == null)
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Assembly assembly = Assembly.GetCallingAssembly();
				state |= (mixA ^ -185622882) + mixB;
				// Builds the resource name two UTF-16 characters at a time from each scratch
				// value, high half first or low half first as each pair dictates.
				StringBuilder stringBuilder = new StringBuilder();
				scratch = -1934276618 - mixA - mixB;
				stringBuilder.Append((char) (scratch >> 16)).Append((char) scratch);
				scratch = (mixA ^ -721483546) + mixB;
				stringBuilder.Append((char) scratch).Append((char) (scratch >> 16));
				scratch = mixA + -385445078 ^ mixB;
				stringBuilder.Append((char) (scratch >> 16)).Append((char) scratch);
				scratch = (mixA ^ 1796159466) - mixB;
				stringBuilder.Append((char) (scratch >> 16)).Append((char) scratch);
				scratch = 385838306 - mixA + mixB;
				stringBuilder.Append((char) scratch).Append((char) (scratch >> 16));
				scratch = -385772761 + mixA ^ mixB;
				stringBuilder.Append((char) scratch).Append((char) (scratch >> 16));
				Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(stringBuilder.ToString());
				int depth = 2;
				// Repeats the caller classification two frames up; here the result only alters
				// state.
				StackTrace stackTrace = new StackTrace(depth, false);
				state ^= (-185331238 ^ mixA) + mixB | depth;
				depth -= 2;
				StackFrame frame = stackTrace.GetFrame(depth);
				MethodBase methodBase = frame == null ? null : frame.GetMethod();
				state ^= depth + (mixA + 151564964 ^ mixB);
				Type type = methodBase == null ? null : methodBase.DeclaringType;
				if (frame == null)
					state ^= (-184987313 ^ mixA) + mixB;
				bool flag = type == typeof (RuntimeMethodHandle);
				state ^= mixA + 151564996 ^ mixB;
				if (!flag)
				{
					flag = type == null;
					if (flag)
						state ^= (mixA ^ 185367679) - mixB;
				}
				if (flag == (stackTrace != null)) state = 32 ^ state;
				state ^= 1823223634 - mixA ^ mixB | depth + 1;
				reader = new ResourceReader(manifestResourceStream);
				// Non-zero is the size of one key shared by all records; zero means the next field
				// gives the per-record key length setting.
				short keySize = (short) (reader.ReadInt16()
				                         ^
				                         (short) ~-
				                         (-~~-(-~-~~((mixA ^ 185275716) - mixB))));
				if (keySize == 0)
					keyLength = (short) (reader.ReadInt16()
					                     ^
					                     (short) (-~~-(-~~-~-~(-151536572 - mixA + mixB))));
				else
					fixedKey = reader.ReadBytes(keySize);
				// The token always comes from the executing assembly; if GetName throws, the name
				// is parsed from FullName instead.
				assembly = executingAssembly;
				AssemblyName assemblyName;
				try
				{
					assemblyName = assembly.GetName();
				}
				catch
				{
					assemblyName = new AssemblyName(assembly.FullName);
				}
				publicKeyToken = assemblyName.GetPublicKeyToken();
				// An empty token is normalised to null, the same as an unsigned assembly.
				if (publicKeyToken != null && publicKeyToken.Length == 0) publicKeyToken = null;
				// The key mixes seed, constants, the low 32 bits of TimeSource.GetTimestamp's
				// value and a pass over iterator values; seed is zeroed so it feeds only one
				// derivation.
				key0 = seed;
				key0 ^= mixA + 651908250 ^ mixB;
				seed = 0;
				long timestamp = TimeSource.GetTimestamp();
				key0 ^= (int) (uint) timestamp;
				key0 ^= (-628255645 ^ mixA) + mixB;
				int step = 1823221857 - mixA - mixB;
				int product = (1823227033 - mixA - mixB) * key0 % (179083777 ^ mixA ^ mixB);
				int mixed = product - (mixA ^ -1760292843 ^ mixB) ^ -1231102265 - mixA - mixB;
				int start = mixed;
				// Every value the iterator yields is mixed into mixed, with step shrinking by
				// mixed's bits above the low byte; the iterator is disposed even if iteration
				// throws.
				IIterator<int> iterator = ((IIterable2<int>) new Iterators.RangeIteratorThree(-185325550 ^ mixA | mixB) {Current = start}).GetIterator();
				try
				{
					while (((IIterable) iterator).MoveNext())
					{
						int value = iterator.GetCurrent();
						mixed ^= value - step;
						step -= mixed + 3 >> 8;
					}
				}
				finally
				{
					if (iterator != null)
						iterator.Dispose();
				}
				key0 ^= -~~-(-~-~-~~(-495375959 - mixA ^ mixB));
				key0 += mixed;
				key = key0;
				state = state & mixA + -1554786426 + mixB ^ (185283176 ^ mixA) -
				        mixB;
				if (((int) loaderFlags & ~-(-~~-(-~~-~(-151565110 - mixA | mixB))))
				    ==
				    0) state = 151609054 + mixA - mixB;
			}
			else
				key0 = key;

			// With state at this value the stream is not read and a fixed three-character string
			// is returned.
			if (state ==
			    (mixA ^ 185302102 ^
			     mixB))
			{
				text = new string(new char[3]
				{
					(char) (-1823221652 + mixA + mixB),
					'0',
					(char) (1823221812 - mixA ^ mixB)
				});
				return text;
			}

			// The offset combines id with constants and key0, so the same id maps to a different
			// offset under a different key.
			int position = id ^ (2138430107 ^ mixA) + mixB ^ key0;
			position ^= -1714940981 - mixA ^ mixB;
			reader.BaseStream().Position = position;

			byte[] keyBytes;
			if (fixedKey != null)
				keyBytes = fixedKey;
			else
			{
				short length;
				if (keyLength == -1)
					length = (short) (reader.ReadInt16()
					                  ^
					                  -1823251420 + mixA + mixB ^
					                  position);
				else
					length = keyLength;
				if (length == 0)
					keyBytes = null;
				else
				{
					keyBytes = reader.ReadBytes(length);
					// Each key byte is XORed with byte i mod 4 of key, lowest first: for i = 5, 3
					// & 5 = 1, so the shift of 8 takes the second-lowest byte.
					for (int i = 0; i != keyBytes.Length; i++)
						keyBytes[i] ^= (byte) (key >> ((3 & i) << 3));
				}
			}

			// The header is unmasked with position and key0, so it decodes to the intended value
			// only when read at the intended offset.
			int header = reader.ReadInt32() ^ position ^
			             -~~-~-~-~((-1456165124 ^ mixA) - mixB) ^
			             key0;
			// A redirect carries four bytes placed at bits 8-15, 24-31, 0-7 and 16-23 and XORed
			// with a negated value to form another id; a cached string is returned, otherwise the
			// loop reads that id with the same key.
			if (header == (-151565094 - mixA | mixB))
			{
				byte[] redirect = reader.ReadBytes(4);
				id = mixA ^ -1426157823 ^ mixB ^ key0;
				id = (redirect[2] | redirect[3] << 16 |
				      redirect[0] << 8 | redirect[1] << 24) ^ -id;
				text = cache.Find(id);
				if (text != null)
					return text;
				continue;
			}

			// Three flag bits are tested, then the mask leaves only the payload byte length.
			bool noConversion = (header & 922176732 - mixA + mixB) != 0;
			bool compressed = (header & (mixA + -1995918556 ^ mixB)) != 0;
			bool transient = (header & -1934874644 - mixA - mixB) != 0;
			header &= -1554786285 + mixA + mixB;

			byte[] cipherKey = keyBytes;
			// ReadBytes can return fewer bytes than requested at stream end, and the unmasking
			// loop runs over data.Length.
			byte[] data = reader.ReadBytes(header);
			// The record key must hold at least three bytes, since indexes 0 to 2 are used.
			byte keyByte = cipherKey[1];
			int dataLength = data.Length;
			// Addition binds tighter than XOR, giving (11 + dataLength) ^ (keyByte + 7); with 20
			// bytes and keyByte 0x10 that is 31 ^ 23 = 8.
			byte previous = (byte) (11 + dataLength ^ keyByte + 7);
			uint generator = (cipherKey[0] | (uint) cipherKey[2] << 8) + ((uint) previous << 3);
			ushort random = 0;
			int index = 0;
			// Each output byte is cipher ^ keyByte ^ (previous + 3) ^ mask, where previous is the
			// prior ciphertext byte, so every byte depends on the one before it.
			while (index < dataLength)
			{
				// The generator steps on every even index; its high 16 bits give the mask for the
				// even byte from the low half and for the odd byte from the high half.
				if ((index & 1) == 0)
				{
					generator = generator *
					            (uint) (1823140057 - mixA ^ mixB) +
					            (uint) ((mixA ^ -191001761) + mixB);
					random = (ushort) (generator >> 16);
				}
				byte mask = (byte) random;
				random >>= 8;
				byte current = data[index];
				data[index] = (byte) (current ^ keyByte ^ previous + 3 ^ mask);
				index = 1 + index;
				previous = current;
			}

			byte[] plain = data;
			if (publicKeyToken != null != !(state == 1824829554 - mixA - mixB))
			{
				// Byte i is XORed with token byte i mod 8 rotated left by three, so 0x81 becomes
				// 0x0C.
				for (int i = 0; i < header; i = 1 + i)
				{
					byte tokenByte = publicKeyToken[7 & i];
					tokenByte = (byte) (tokenByte << 3 | tokenByte >> 5);
					plain[i] = (byte) (plain[i] ^ tokenByte);
				}
			}

			// Derived from state; decides the one-byte-per-char decoding and whether the text is
			// replaced by a number.
			int marker = state - 12;
			int outputLength;
			byte[] output;
			if (!compressed)
			{
				outputLength = header;
				output = plain;
			}
			else
			{
				// The first four payload bytes give the decompressed length in byte order 2, 3, 0,
				// 1 from lowest, so 00 00 10 00 gives 16; output is allocated exactly that size.
				outputLength = plain[2] |
				               plain[0] << 16 |
				               plain[3] << 8 |
				               plain[1] << 24;
				output = new byte[outputLength];
				Decompress(plain, 4, output);
			}

			if (noConversion && marker == (mixA + 150023054 ^ mixB))
			{
				// Each byte becomes one char with value 0-255, without a code page.
				char[] chars = new char[outputLength];
				for (int i = 0; i < outputLength; i++)
					chars[i] = (char) output[i];
				text = new string(chars);
			}
			else
			{
				text = Encoding.Unicode.GetString(output, 0, output.Length);
			}

			// The shift applies to the sum of the constant and marker & 3, and that result is
			// added to marker.
			marker += 1823221867 - mixA - mixB + (marker & 3) << 5;
			if (marker != (mixA ^ 185814902 ^ mixB))
			{
				// When marker differs, the text is replaced by number formatted with a
				// one-character format string built from scratch.
				int number = id + header ^ -150628524 - mixA + mixB ^ marker & 151566385 + mixA - mixB;
				StringBuilder stringBuilder = new StringBuilder();
				scratch = -151565004 - mixA + mixB;
				stringBuilder.Append((char) (byte) scratch);
				text = number.ToString(stringBuilder.ToString());
			}

			// Transient records are returned without interning or caching, so every request
			// decodes them again.
			if (!transient)
			{
				text = string.Intern(text);
				cache.Store(id, text);
				// At this count the reader is closed and key material dropped; a later miss
				// reopens the stream and derives the key again.
				if (cache.Count() == (185324862 ^ mixA) - mixB)
				{
					reader.Close();
					reader = null;
					fixedKey = null;
					publicKeyToken = null;
				}
			}
			return text;
		}
	}

	/// <summary>
	/// Expands an LZ-style stream until target is full. A flag byte precedes each group of eight
	/// items, read lowest bit first; a clear bit copies a literal byte, a set bit reads a two-byte
	/// match with count (b0 &gt;&gt; 2) + 3 and distance from the low ten bits of b0:b1, so 0x09
	/// 0x05 copies five bytes from 261 back. A byte-by-byte copy lets a short distance repeat a
	/// run, and a distance past the start stops decoding, leaving the rest zero.
	/// </summary>
	private static void Decompress(byte[] source, int offset, byte[] target)
	{
		int written = 0;
		int bit, from;
		int flags = 0;
		// Starting at 128 makes the first shift reach 256, so the first flag byte is read before
		// any item.
		bit = 128;
		int length = target.Length;
		while (written < length)
		{
			if ((bit = bit << 1) == 256)
			{
				bit = 1;
				flags = source[offset++];
			}
			if ((flags & bit) != 0)
			{
				int count = (source[offset] >> 2) +
				       3;
				int distance = ((source[offset] << 8) | source[offset + 1]) & 0x3FF;
				offset += 2;
				from = written - distance;
				if (from < 0) return;
				while ((count = count - 1) >= 0 && written < length)
				{
					target[written++] = target[from++];
				}
			}
			else
				target[written++] = source[offset++];
		}
	}

	/// <summary>
	/// Open-addressing table from id to string with linear probing; the id is its own hash and the
	/// size stays a power of two, so masking picks the start bucket. Store keeps at most half the
	/// buckets full by doubling through Grow, so a Find probe always reaches an empty bucket and
	/// stops.
	/// </summary>
	internal sealed class StringCache
	{
		private CacheEntry[] entries;
		private int count;

		public StringCache()
		{
			// Hash table with 16 buckets to start with.
			entries = new CacheEntry[16];
		}

		/// <summary>
		/// Rounds twice the capacity up to a power of two, at least 16: 20 becomes 40, then 64; if
		/// the doubling overflows, the size falls back to 16.
		/// </summary>
		public StringCache(int capacity)
		{
			int initialSize = 16;

			capacity <<= 1;

			for (;
			     initialSize < capacity && initialSize > 0;
			     initialSize <<= 1) ;
			if (initialSize < 0) initialSize = 16;
			entries = new CacheEntry[initialSize];
		}

		public int Count()
		{
			return count;
		}

		/// <summary>
		/// Rehashes every entry into a table twice the size and recounts; if doubling overflows,
		/// the table is left as is.
		/// </summary>
		private void Grow()
		{
			CacheEntry[] oldEntries = entries;
			int oldSize = oldEntries.Length;
			int newSize = oldSize * 2;
			if (newSize <= 0)
			{
				return;
			}

			CacheEntry[] newEntries = new CacheEntry[newSize];
			int stored = 0;
			for (int i = 0; i < oldSize; i++)
			{
				string text = oldEntries[i].text;
				if (text != null)
				{
					int hash = oldEntries[i].hash;
					int bucket = hash & newSize - 1;
					while (true)
					{
						if (newEntries[bucket].text == null)
						{
							newEntries[bucket].text = text;
							newEntries[bucket].hash = hash;
							stored++;
							break;
						}

						bucket++; // Linear hashing, continue at next bucket

						if (bucket >= newSize)
						{
							// Wrap-around at the table start.
							bucket = 0;
						}
					}
				}
			}

			entries = newEntries;
			count = stored;
		}

		/// <summary>
		/// An empty bucket has hash 0 and null text, so a lookup for id 0 that lands on one still
		/// returns null.
		/// </summary>
		public string Find(int typeToken)
		{
			CacheEntry[] tableBuckets = entries;
			int tableSize = tableBuckets.Length;

			// Initial hash bucket index.
			int bucket = typeToken & (tableSize - 1);

			string result = null;

			while (true)
			{
				if (tableBuckets[bucket].hash == typeToken)
				{
					// Hit : same token, string should be found.
					result = tableBuckets[bucket].text;
					break;
				}
				else
				{
					if (tableBuckets[bucket].text == null)
					{
						// Miss : same bucket is empty.
						break;
					}

					bucket++; // Linear hashing, continue at next bucket

					if (bucket >= tableSize)
					{
						// Wrap-around at the table start.
						bucket = 0;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// An existing id has its text overwritten in place without changing count; a new id takes
		/// the first empty bucket on its probe path.
		/// </summary>
		public void Store(int typeToken, string knownString)
		{
			CacheEntry[] array = entries;
			int tableSize = array.Length;

			// Maximum load factor of 0.5 defined here, so 2x bucket size.
			int halfTableSize = tableSize >> 1;

			int bucket = typeToken & (tableSize - 1);

			while (true)
			{
				int currentBucketToken = array[bucket].hash;
				bool isEmptyBucket = array[bucket].text == null;
				if (currentBucketToken == typeToken || isEmptyBucket)
				{
					// Same token, or empty table cell, can occupy.
					array[bucket].text = knownString;

					if (isEmptyBucket)
					{
						// Update of empty bucket, also mark token
						array[bucket].hash = typeToken;

						// New entry for key, track key count
						count++;

						if (count > halfTableSize)
						{
							// Pushing load factor threshold (50%), also scale table up.
							Grow();
						}
					}

					return;
				}

				bucket++; // linear hashing

				if (bucket >= tableSize)
				{
					// Wrap-around at the table start.
					bucket = 0;
				}
			}
		}

		/// <summary>
		/// A default entry has hash 0 and null text; null text is what marks a bucket empty.
		/// </summary>
		internal struct CacheEntry
		{
			public int hash;
			public string text;
		}
	}

	/// <summary>
	/// Little-endian reader over the resource stream; the four-byte buffer is reused for the 16-
	/// and 32-bit reads.
	/// </summary>
	private sealed class ResourceReader
	{
		private Stream stream;
		private byte[] buffer;

		public ResourceReader(Stream stream)
		{
			this.stream = stream;
			buffer = new byte[4];
		}

		public Stream BaseStream()
		{
			return stream;
		}

		public short ReadInt16()
		{
			Fill(2);
			// Bytes 0x34 0x12 give 0x1234.
			return (short) (buffer[0] | (buffer[1] << 8));
		}

		public int ReadInt32()
		{
			Fill(4);
			return buffer[0] | (buffer[1] << 8) | (buffer[2] << 16) | (buffer[3] << 24);
		}

		private void ThrowEndOfStream()
		{
			throw new EndOfStreamException();
		}

		/// <summary>
		/// Fills the buffer with exactly count bytes, looping over short reads and throwing
		/// EndOfStreamException at end of stream; count must not exceed four.
		/// </summary>
		private void Fill(int count)
		{
			int num = 0;
			int read = 0;
			if (count == 1)
			{
				read = stream.ReadByte();
				if (read == -1) ThrowEndOfStream();
				buffer[0] = (byte) read;
				return;
			}

			do
			{
				read = stream.Read(buffer, num, count - num);

				if (read == 0)
				{
					ThrowEndOfStream();
				}

				num += read;
			} while (num < count);
		}

		/// <summary>
		/// Clearing the field first means a repeated Close does not close the stream twice.
		/// </summary>
		public void Close()
		{
			Stream current = stream;
			stream = null;
			if (current != null) current.Close();
			buffer = null;
		}

		/// <summary>
		/// Unlike Fill, stops at end of stream and returns a shorter array instead of throwing; a
		/// negative count throws.
		/// </summary>
		public byte[] ReadBytes(int count)
		{
			if (count < 0)
				throw
					new ArgumentOutOfRangeException();
			byte[] array = new byte[count];
			int num = 0;
			do
			{
				int read = stream.Read(array, num, count);
				if (read == 0) break;
				num += read;
				count -= read;
			} while (count > 0);

			if (num != array.Length)
			{
				// fewer bytes were available than requested,
				// so keep only the bytes actually read
				byte[] destinationArray = new byte[num];
				Buffer.BlockCopy(array, 0, destinationArray, 0, num);
				array = destinationArray;
			}

			return array;
		}
	}
}

/// <summary>
/// Table-driven reflected CRC: the register starts all ones, each input byte picks a table entry by
/// the low byte of register XOR input, and Finish inverts the register. Reset lets one instance
/// checksum another input.
/// </summary>
internal sealed class Crc32
{
	/// <summary>
	/// Each entry is its byte shifted right eight times, XORing in the polynomial whenever the bit
	/// shifted out is 1.
	/// </summary>
	static Crc32()
	{
		CrcTable = new uint[256];
		for (uint i = 0u;
		     i < 256u;
		     i++)
		{
			uint num = i;
			for (int j = 0; j < 8; j++)
			{
				if ((num & 1u) != 0u)
				{
					num = (num >> 1 ^ 3988292384u);
				}
				else
				{
					num >>= 1;
				}
			}

			CrcTable[i] =
				num;
		}
	}

	public static readonly
		uint[] CrcTable;
	private uint value = uint.MaxValue;

	public void Reset()
	{
		value = uint.MaxValue;
	}


	public void Update(byte b)
	{
		value = CrcTable[(value ^ b) & 255u] ^ value >> 8;
	}

	/// <summary>
	/// Processes bytes[offset] through bytes[offset + count - 1]; a count of zero leaves the
	/// register unchanged.
	/// </summary>
	public void Update(
		byte[] bytes,
		uint offset,
		uint count)
	{
		uint num = 0u;
		while (num < count)
		{
			value = CrcTable[
				     (value
				      ^
				      bytes [offset + num])
				     & 255u] ^
			     value >> 8;
			num += 1u;
		}
	}


	public uint Finish()
	{
		return value ^ uint.MaxValue;
	}


	/// <summary>
	/// One-shot checksum on a new instance; Verify compares it with the expected value.
	/// </summary>
	private static
		uint Compute(
			byte[] bytes,
			uint offset,
			uint count)
	{
		Crc32 crc = new Crc32();
		crc.Update(bytes, offset, count);
		return crc.Finish();
	}

	private static
		bool Verify(
			uint expected,
			byte[] bytes,
			uint offset,
			uint count)
	{
		return Compute(bytes, offset, count)
		       ==
		       expected;
	}
}

/// <summary>
/// Decodes numBitLevels-bit symbols by walking a binary tree of bit models stored heap-style: node
/// 1 is the root and node n's children are 2n and 2n + 1, so slot 0 is never used.
/// </summary>
internal struct BitTreeDecoder
{
	private BitModel[] models;

	private int numBitLevels;

	public BitTreeDecoder(int bitLevels)
	{
		numBitLevels = bitLevels;
		models = new BitModel[1 << bitLevels];
	}


	public void InitModels()
	{
		for (uint num = 1u;
		     num < 1u << numBitLevels;
		     num += 1u)
		{
			models[num].Reset();
		}
	}


	/// <summary>
	/// Most significant bit first: with three levels, bits 1, 0, 1 take num from 1 to 3, 6 and 13,
	/// and subtracting 8 gives 5.
	/// </summary>
	public uint Decode(RangeCoderInput rangeDecoder)
	{
		uint num = 1u;
		for (int level = numBitLevels; level > 0; level--)
		{
			num = (num << 1) + models [num].Decode(rangeDecoder);
		}

		return num - (1u << numBitLevels);
	}


	/// <summary>
	/// The first decoded bit is the least significant, so bits 1, 1, 0 give 3 where Decode gives 6.
	/// </summary>
	public uint DecodeReverse(RangeCoderInput rangeDecoder)
	{
		uint num = 1u;
		uint result = 0u;
		for (int i = 0; i < numBitLevels; i++)
		{
			uint bit = models[num].Decode(rangeDecoder);
			num <<= 1;
			num += bit;
			result |= bit << i;
		}

		return result;
	}

	/// <summary>
	/// Same walk as DecodeReverse over a caller-owned array; it reads indexes startIndex + 1
	/// through startIndex + 2^bitLevels - 1.
	/// </summary>
	public static
		uint DecodeStatic(BitModel[] models, uint startIndex, RangeCoderInput rangeDecoder,
			int bitLevels)
	{
		uint num = 1u;
		uint result = 0u;
		for (int i = 0;
		     i < bitLevels;
		     i++)
		{
			uint bit =
				models [startIndex + num].Decode(rangeDecoder);
			num <<= 1;
			num += bit;
			result |= bit << i;
		}

		return
			result;
	}
}
