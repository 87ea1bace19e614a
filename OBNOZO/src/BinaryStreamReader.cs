/// <summary>
/// Reads primitive values, characters and length-prefixed strings from a ByteBuffer. Multi-byte
/// numbers are decoded in little-endian order, and text goes through a stateful decoder for the
/// chosen encoding, which is UTF-8 unless another is given. Fixed-size values go through FillBuffer
/// into a small scratch array. Text goes through InternalReadChars or InternalReadOneChar, which
/// share a 128-byte chunk array and the decoder. Closing clears the stream and every buffer, after
/// which each read throws.
/// </summary>
internal sealed class BinaryStreamReader : System.IDisposable
{
	private ByteBuffer stream;
	/// <summary>
	/// Scratch array for fixed-size reads, sized to at least 16 bytes so ReadDecimal fits.
	/// </summary>
	private byte[] buffer;
	private System.Text.Decoder decoder;
	/// <summary>
	/// 128-byte chunk array, created on the first text read and shared by all character and string
	/// paths.
	/// </summary>
	private byte[] charBytes;
	private char[] singleChar;
	private char[] charBuffer;
	/// <summary>
	/// Number of chars the encoding can produce from 128 bytes, so a full chunk always decodes into
	/// charBuffer.
	/// </summary>
	private int maxCharsSize;
	/// <summary>
	/// True for UTF-16, where each char needs two bytes. The char readers use it to size their byte
	/// requests.
	/// </summary>
	private bool is2BytesPerChar;
	private bool isByteBuffer;
	public BinaryStreamReader(ByteBuffer input) : this(input, new System.Text.UTF8Encoding())
	{
	}
	public BinaryStreamReader(ByteBuffer input, System.Text.Encoding encoding)
	{
		if (input == null)
		{
			throw new System.ArgumentNullException(EncodedStringLoader.DecryptString(2070510093));
		}
		if (encoding == null)
		{
			throw new System.ArgumentNullException(EncodedStringLoader.DecryptString(2070510081));
		}
		if (!input.IsOpen())
		{
			throw new System.ArgumentException(EncodedStringLoader.DecryptString(2070510096));
		}
		this.stream = input;
		// One decoder is kept for the reader's lifetime, so the next call completes a multi-byte
		// sequence that was split across reads.
		this.decoder = encoding.GetDecoder();
		this.maxCharsSize = encoding.GetMaxCharCount(128);
		int minBufferSize = encoding.GetMaxByteCount(1);
		if (minBufferSize < 16)
		{
			minBufferSize = 16;
		}
		this.buffer = new byte[minBufferSize];
		this.charBuffer = null;
		this.charBytes = null;
		this.is2BytesPerChar = encoding is System.Text.UnicodeEncoding;
		// Compares the exact runtime type, so a subclass of ByteBuffer takes the generic paths.
		this.isByteBuffer = this.stream.GetType() == typeof(ByteBuffer);
	}
	public ByteBuffer BaseStream()
	{
		return this.stream;
	}
	public void Close()
	{
		this.Dispose(true);
	}
	private void Dispose(bool disposing)
	{
		// Only the disposing path closes the underlying stream. The fields below are cleared
		// either way, so every later read hits the null-stream check.
		if (disposing)
		{
			ByteBuffer copyOfStream = this.stream;
			this.stream = null;
			if (copyOfStream != null)
			{
				copyOfStream.Close();
			}
		}
		this.stream = null;
		this.buffer = null;
		this.decoder = null;
		this.charBytes = null;
		this.singleChar = null;
		this.charBuffer = null;
	}
	void System.IDisposable.Dispose()
	{
		this.Dispose(true);
	}
	public int PeekChar()
	{
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		if (!this.stream.IsAvailable())
		{
			return -1;
		}
		// The position is saved and restored so the next ReadChar reads the peeked character
		// again.
		long originalPosition = this.stream.GetRelativePosition();
		int character = this.ReadCharCode();
		this.stream.SetPosition(originalPosition);
		return character;
	}
	public int ReadCharCode()
	{
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		return this.InternalReadOneChar();
	}
	public bool ReadBoolean()
	{
		this.FillBuffer(1);
		return this.buffer[0] != 0;
	}
	public byte ReadByte()
	{
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		// Reads straight from the stream rather than through the scratch buffer. A result of -1
		// means end of data and becomes an exception.
		int value = this.stream.ReadByte();
		if (value == -1)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510275));
		}
		return (byte)value;
	}
	public sbyte ReadSByte()
	{
		this.FillBuffer(1);
		return (sbyte)this.buffer[0];
	}
	public char ReadChar()
	{
		int value = this.ReadCharCode();
		if (value == -1)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510275));
		}
		return (char)value;
	}
	public short ReadInt16()
	{
		this.FillBuffer(2);
		// Little-endian: the bytes 0x34, 0x12 give 0x1234, which is 4660.
		return (short)(this.buffer[0] | this.buffer[1] << 8);
	}
	public ushort ReadUInt16()
	{
		this.FillBuffer(2);
		return (ushort)(this.buffer[0] | this.buffer[1] << 8);
	}
	public int ReadInt32()
	{
		if (this.isByteBuffer)
		{
			// Uses ByteBuffer's own Int32 read, so the byte order here follows that method.
			return this.stream.ReadInt32();
		}
		this.FillBuffer(4);
		return this.buffer[0] | this.buffer[1] << 8 | this.buffer[2] << 16 | this.buffer[3] << 24;
	}
	public uint ReadUInt32()
	{
		this.FillBuffer(4);
		return this.buffer[0] | (uint)this.buffer[1] << 8 | (uint)this.buffer[2] << 16 | (uint)this.buffer[3] << 24;
	}
	public long ReadInt64()
	{
		this.FillBuffer(8);
		// low is a uint, so OR-ing it into the long zero-extends. As an int, a set top bit would
		// sign-extend and overwrite the high word.
		uint low = this.buffer[0] | (uint)this.buffer[1] << 8 | (uint)this.buffer[2] << 16 | (uint)this.buffer[3] << 24;
		return (long)(uint)(this.buffer[4] | this.buffer[5] << 8 | this.buffer[6] << 16 | this.buffer[7] << 24) << 32 | low;
	}
	public ulong ReadUInt64()
	{
		this.FillBuffer(8);
		uint low = this.buffer[0] | (uint)this.buffer[1] << 8 | (uint)this.buffer[2] << 16 | (uint)this.buffer[3] << 24;
		return (ulong)(uint)(this.buffer[4] | this.buffer[5] << 8 | this.buffer[6] << 16 | this.buffer[7] << 24) << 32 | low;
	}
	public float ReadSingle()
	{
		this.FillBuffer(4);
		uint bits = this.buffer[0] | (uint)this.buffer[1] << 8 | (uint)this.buffer[2] << 16 | (uint)this.buffer[3] << 24;
		// FloatUnion overlays a uint and a float at one offset to reinterpret bits without unsafe
		// code. The bytes 00 00 80 3F give 0x3F800000, which is 1.0f.
		BinaryStreamReader.FloatUnion union;
		union = default(BinaryStreamReader.FloatUnion);
		union.bits = bits;
		return union.floatValue;
	}
	public double ReadDouble()
	{
		this.FillBuffer(8);
		uint low = this.buffer[0] | (uint)this.buffer[1] << 8 | (uint)this.buffer[2] << 16 | (uint)this.buffer[3] << 24;
		return System.BitConverter.Int64BitsToDouble((long)(uint)(this.buffer[4] | this.buffer[5] << 8 | this.buffer[6] << 16 | this.buffer[7] << 24) << 32 | low);
	}
	private static decimal ToDecimal(int lo, int mid, int hi, int flags)
	{
		// Bit 31 of flags is the sign and bits 16 to 23 are the scale. For example, lo 12345 with
		// flags 0x00020000 gives 123.45.
		bool isNegative = (flags & int.MinValue) != 0;
		byte scale = (byte)(flags >> 16);
		return new decimal(lo, mid, hi, isNegative, scale);
	}
	internal static decimal DecimalFromBytes(byte[] bytes)
	{
		int lo = bytes[0] | bytes[1] << 8 | bytes[2] << 16 | bytes[3] << 24;
		int mid = bytes[4] | bytes[5] << 8 | bytes[6] << 16 | bytes[7] << 24;
		int hi = bytes[8] | bytes[9] << 8 | bytes[10] << 16 | bytes[11] << 24;
		int flags = bytes[12] | bytes[13] << 8 | bytes[14] << 16 | bytes[15] << 24;
		return ToDecimal(lo, mid, hi, flags);
	}
	public decimal ReadDecimal()
	{
		this.FillBuffer(16);
		return DecimalFromBytes(this.buffer);
	}
	public string ReadString()
	{
		int stringLength;
		int currentPosition = 0;
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		// The prefix counts encoded bytes, not characters.
		stringLength = this.Read7BitEncodedInt();
		if (stringLength < 0)
		{
			throw new System.IO.IOException(string.Format(System.Globalization.CultureInfo.CurrentCulture, EncodedStringLoader.DecryptString(2070510291), new object[0]), stringLength);
		}
		if (stringLength == 0)
		{
			return string.Empty;
		}
		if (this.charBytes == null)
		{
			this.charBytes = new byte[128];
		}
		if (this.charBuffer == null)
		{
			this.charBuffer = new char[this.maxCharsSize];
		}
		System.Text.StringBuilder builder = null;
		do
		{
			int bytesRead, charsRead;
			// At most 128 bytes are read per pass. A 300-byte string takes passes of 128, 128 and
			// 44, or more passes if the stream returns fewer bytes.
			int readLength = stringLength - currentPosition > 128 ? 128 : stringLength - currentPosition;
			bytesRead = this.stream.Read(this.charBytes, 0, readLength);
			if (bytesRead == 0)
			{
				throw new System.Exception(EncodedStringLoader.DecryptString(2070510275));
			}
			// A chunk may end in the middle of a character. The decoder holds those bytes and
			// emits the character with the next chunk.
			charsRead = this.decoder.GetChars(this.charBytes, 0, bytesRead, this.charBuffer, 0);
			// A string that arrives in one read is returned without allocating a StringBuilder.
			if (currentPosition == 0 && bytesRead == stringLength)
			{
				return new string(this.charBuffer, 0, charsRead);
			}
			if (builder == null)
			{
				builder = new System.Text.StringBuilder(stringLength);
			}
			builder.Append(this.charBuffer, 0, charsRead);
			currentPosition += bytesRead;
		}
		while (currentPosition < stringLength);
		return builder.ToString();
	}
	public int ReadCharsInto(char[] buffer, int index, int count)
	{
		if (buffer == null)
		{
			throw new System.ArgumentNullException(EncodedStringLoader.DecryptString(2070510220), EncodedStringLoader.DecryptString(2070510215));
		}
		if (index < 0)
		{
			throw new System.ArgumentOutOfRangeException(EncodedStringLoader.DecryptString(2070510441), EncodedStringLoader.DecryptString(2070510460));
		}
		if (count < 0)
		{
			throw new System.ArgumentOutOfRangeException(EncodedStringLoader.DecryptString(2070510427), EncodedStringLoader.DecryptString(2070510460));
		}
		if (buffer.Length - index < count)
		{
			throw new System.ArgumentException(EncodedStringLoader.DecryptString(2070510382));
		}
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		return this.InternalReadChars(buffer, index, count);
	}
	private int InternalReadChars(char[] buffer, int index, int count)
	{
		int charsRead = 0;
		int numBytes = 0;
		int charsRemaining = count;
		if (this.charBytes == null)
		{
			this.charBytes = new byte[128];
		}
		while (charsRemaining > 0)
		{
			// Asks for one byte per remaining char, or two for UTF-16, capped at 128. Multi-byte
			// UTF-8 can then decode fewer chars than requested, so the loop continues.
			numBytes = charsRemaining;
			if (this.is2BytesPerChar)
			{
				numBytes <<= 1;
			}
			if (numBytes > 128)
			{
				numBytes = 128;
			}
			if (this.isByteBuffer)
			{
				ByteBuffer byteBuffer = this.stream;
				// Records the start position before Skip, then decodes from the backing array at
				// that position, using Skip's return value as the byte count.
				int position = byteBuffer.GetPosition();
				numBytes = byteBuffer.Skip(numBytes);
				if (numBytes == 0)
				{
					// At end of data the chars decoded so far are reported instead of throwing.
					return count - charsRemaining;
				}
				charsRead = this.decoder.GetChars(byteBuffer.GetBuffer(), position, numBytes, buffer, index);
			}
			else
			{
				numBytes = this.stream.Read(this.charBytes, 0, numBytes);
				if (numBytes == 0)
				{
					return count - charsRemaining;
				}
				charsRead = this.decoder.GetChars(this.charBytes, 0, numBytes, buffer, index);
			}
			charsRemaining -= charsRead;
			index += charsRead;
		}
		return count;
	}
	private int InternalReadOneChar()
	{
		int charsRead = 0;
		int numBytes = 0;
		long position;
		position = 0L;
		if (this.stream.IsAvailable())
		{
			position = this.stream.GetRelativePosition();
		}
		if (this.charBytes == null)
		{
			this.charBytes = new byte[128];
		}
		if (this.singleChar == null)
		{
			this.singleChar = new char[1];
		}
		// Feeds one byte per pass, or two for UTF-16, until the decoder completes a character. A
		// three-byte UTF-8 character therefore takes three passes.
		while (charsRead == 0)
		{
			numBytes = this.is2BytesPerChar ? 2 : 1;
			int value = this.stream.ReadByte();
			this.charBytes[0] = (byte)value;
			if (value == -1)
			{
				numBytes = 0;
			}
			if (numBytes == 2)
			{
				value = this.stream.ReadByte();
				this.charBytes[1] = (byte)value;
				if (value == -1)
				{
					numBytes = 1;
				}
			}
			if (numBytes == 0)
			{
				return -1;
			}
			try
			{
				charsRead = this.decoder.GetChars(this.charBytes, 0, numBytes, this.singleChar, 0);
			}
			catch
			{
				// On a decoding error the stream moves back to where this call started, so the
				// bytes can be reread, and then the error is rethrown.
				if (this.stream.IsAvailable())
				{
					this.stream.Seek(position - this.stream.GetRelativePosition(), System.IO.SeekOrigin.Current);
				}
				throw;
			}
		}
		return this.singleChar[0];
	}
	public char[] ReadCharArray(int count)
	{
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		if (count < 0)
		{
			throw new System.ArgumentOutOfRangeException(EncodedStringLoader.DecryptString(2070510387), EncodedStringLoader.DecryptString(2070510460));
		}
		char[] chars = new char[count];
		int charsRead = this.InternalReadChars(chars, 0, count);
		// Trims the array to the chars actually read. BlockCopy counts bytes, hence two per char.
		if (charsRead != count)
		{
			char[] copy = new char[charsRead];
			System.Buffer.BlockCopy(chars, 0, copy, 0, 2 * charsRead);
			chars = copy;
		}
		return chars;
	}
	public int ReadBytesInto(byte[] buffer, int index, int count)
	{
		if (buffer == null)
		{
			throw new System.ArgumentNullException(EncodedStringLoader.DecryptString(2070510342), EncodedStringLoader.DecryptString(2070510215));
		}
		if (index < 0)
		{
			throw new System.ArgumentOutOfRangeException(EncodedStringLoader.DecryptString(2070510361), EncodedStringLoader.DecryptString(2070510460));
		}
		if (count < 0)
		{
			throw new System.ArgumentOutOfRangeException(EncodedStringLoader.DecryptString(2070510572), EncodedStringLoader.DecryptString(2070510460));
		}
		if (buffer.Length - index < count)
		{
			throw new System.ArgumentException(EncodedStringLoader.DecryptString(2070510382));
		}
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		return this.stream.Read(buffer, index, count);
	}
	public byte[] ReadBytes(int count)
	{
		if (count < 0)
		{
			throw new System.ArgumentOutOfRangeException(EncodedStringLoader.DecryptString(2070510567), EncodedStringLoader.DecryptString(2070510460));
		}
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		byte[] result = new byte[count];
		int numRead = 0;
		do
		{
			// count shrinks as bytes arrive, so each Read asks only for what is still missing. End
			// of data shortens the result rather than padding it.
			int n = this.stream.Read(result, numRead, count);
			if (n == 0)
			{
				break;
			}
			numRead += n;
			count -= n;
		}
		while (count > 0);
		if (numRead != result.Length)
		{
			byte[] copy = new byte[numRead];
			System.Buffer.BlockCopy(result, 0, copy, 0, numRead);
			result = copy;
		}
		return result;
	}
	private void FillBuffer(int numBytes)
	{
		int bytesRead = 0;
		int n = 0;
		if (this.stream == null)
		{
			throw new System.Exception(EncodedStringLoader.DecryptString(2070510321));
		}
		// A single byte uses ReadByte without the loop. Both paths throw rather than return a
		// partial value when data runs out.
		if (numBytes == 1)
		{
			n = this.stream.ReadByte();
			if (n == -1)
			{
				throw new System.Exception(EncodedStringLoader.DecryptString(2070510275));
			}
			this.buffer[0] = (byte)n;
			return;
		}
		do
		{
			n = this.stream.Read(this.buffer, bytesRead, numBytes - bytesRead);
			if (n == 0)
			{
				throw new System.Exception(EncodedStringLoader.DecryptString(2070510275));
			}
			bytesRead += n;
		}
		while (bytesRead < numBytes);
	}
	internal int Read7BitEncodedInt()
	{
		// Each byte adds its low seven bits, lowest group first, and a set top bit means another
		// byte follows. The bytes 0xAC 0x02 give 44 + 2×128 = 300.
		int count = 0;
		int shift = 0;
		byte current;
		do
		{
			// After five bytes shift is 35, so needing a sixth byte means the value cannot fit in
			// 32 bits.
			if (shift == 35)
			{
				throw new System.FormatException(EncodedStringLoader.DecryptString(2070510586));
			}
			current = this.ReadByte();
			count |= (current & 127) << shift;
			shift += 7;
		}
		while ((current & 128) != 0);
		return count;
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
	private struct FloatUnion
	{
		[System.Runtime.InteropServices.FieldOffset(0)]
		public float floatValue;
		[System.Runtime.InteropServices.FieldOffset(0)]
		public uint bits;
	}
}
