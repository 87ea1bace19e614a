/*
 * Holds bytes in an array that is read and written through a movable cursor. All fields are
 * absolute array indices: origin marks where the visible bytes start, limit where they end, and
 * allocatedSize how much of the array may be used. The public Get, Set and Seek methods convert to
 * and from offsets relative to origin. A buffer built from a capacity grows on demand, while one
 * that wraps a caller's array keeps a fixed size. Nearly every member throws once Close or Dispose
 * has cleared the open flag.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

internal sealed class ByteBuffer : IDisposable
{
	private byte[]	data;	// the actual buffer

	private int origin;	// the start index into the buffer
	private int position;	// the current index into the buffer

	private int limit;	// the limit of bytes in the buffer
	private int allocatedSize;	// the capacity of the buffer

	/// <summary>
	/// Only the capacity constructor sets this, so wrapped arrays cannot be resized by SetCapacity
	/// or by growing writes.
	/// </summary>
	private bool expandable;	// whether the capacity can be expanded arbitrarily

	private bool writeEnabled;	// whether the buffer can be written to

	private bool open;	// whether the buffer is 'open'
	private bool closed;	// whether the buffer has been closed

	public ByteBuffer()
		: this(0)
	{
	}			

	public ByteBuffer(int capacity)
	{
		if (capacity < 0)
			throw new ArgumentOutOfRangeException();

		data = new byte[capacity];
		allocatedSize = capacity;
		expandable = true;
		writeEnabled = true;

		origin = 0;
		open = true;
	}

	public ByteBuffer(byte[] buffer)
		: this(buffer, true)
	{
	}

	/// <summary>
	/// Wraps the caller's array itself, and its whole length counts as content; expandable stays
	/// false, so the size is fixed.
	/// </summary>
	public ByteBuffer(byte[] buffer, bool writable)
	{
		if (buffer == null)
			throw new ArgumentNullException();

		data = buffer;
		limit = allocatedSize = buffer.Length;
		writeEnabled = writable;

		origin = 0;
		open = true;
	}

	public ByteBuffer(byte[] buffer, int offset, int length)
		: this(buffer, offset, length, true)
	{
	}

	/// <summary>
	/// Exposes only buffer[offset..offset+length), with offset acting as position zero for Seek and
	/// SetPosition; offset 4 and length 10 give origin 4 and limit 14.
	/// </summary>
	public ByteBuffer(byte[] buffer, int offset, int length, bool writable)
	{
		if (buffer == null)
			throw new ArgumentNullException();
		if (offset < 0)
			throw new ArgumentOutOfRangeException();
		if (length < 0)
			throw new ArgumentOutOfRangeException();
		if (buffer.Length - offset < length)
			throw new ArgumentException();

		data = buffer;

		origin = position = offset;
		limit = allocatedSize = offset + length;

		writeEnabled = writable;
		expandable = false;
		open = true;
	}

	public bool IsOpen()
	{
		return open;
	}

	public bool IsAvailable()
	{
		return open;
	}

	public bool CanWrite()
	{
		return writeEnabled;
	}

	public void Close()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	public void Dispose()
	{
		Close();
	}

	/// <summary>
	/// Only the first call has an effect; after that, the closed flag makes repeated Close or
	/// Dispose calls do nothing.
	/// </summary>
	private void Dispose(bool disposing)
	{
		if (!closed)
		{
			if (disposing)
			{
				open = false;
				writeEnabled = false;
				expandable = false;
			}

			closed = true;
		}
	}

	/// <summary>
	/// Grows to at least 256 bytes and at least double the current capacity, and returns true only
	/// when the array was replaced; capacity 300 with a request for 310 gives 600, and capacity 0
	/// with a request for 10 gives 256.
	/// </summary>
	private bool EnsureCapacity(int newCapacity)
	{
		if (newCapacity < 0)
			throw new IOException();

		if (newCapacity > allocatedSize)
		{
			int size = newCapacity;

			if (size < 256)
				size = 256;

			if (size < allocatedSize * 2)
				size = allocatedSize * 2;

			SetCapacity(size);

			return true;
		}

		return false;
	}

	public void Flush()
	{
	}

	internal byte[] GetBuffer()
	{
		return data;
	}

	internal void GetBounds(out int pos, out int end)
	{
		if (!open)
			throw new Exception();

		pos = origin;
		end = limit;
	}

	internal int GetPosition()
	{
		if (!open)
			throw new Exception();

		return position;
	}

	/// <summary>
	/// Reads four bytes little-endian, so bytes 01 02 00 00 give 513; on a short read the cursor is
	/// left at limit before the throw.
	/// </summary>
	internal int ReadInt32()
	{
		if (!open)
			throw new Exception();

		int num = (position += 4);

		if (num > limit)
		{
			position = limit;
			throw new Exception();
		}

		return (data[num - 4])
			| (data[num - 3] << 8)
			| (data[num - 2] << 16)
			| (data[num - 1] << 24);
	}

	/// <summary>
	/// Advances by at most the bytes remaining and returns the count skipped; a negative count, or
	/// a cursor already past limit, yields 0.
	/// </summary>
	internal int Skip(int count)
	{
		if (!open)
			throw new Exception();

		int num = limit - position;

		if (num > count)
			num = count;
		if (num < 0)
			num = 0;

		position += num;

		return num;
	}

	public int GetCapacity()
	{
		if (!open)
			throw new Exception();

		return allocatedSize - origin;
	}

	/// <summary>
	/// Replaces the array with a copy of its first limit bytes. Shrinking below limit or resizing a
	/// fixed buffer throws, and a capacity of 0 drops the array.
	/// </summary>
	public void SetCapacity(int newCapacity)
	{
		if (!open)
			throw new Exception();

		if (newCapacity != allocatedSize)
		{
			if (!expandable)
				throw new Exception();

			if (newCapacity < limit)
				throw new ArgumentOutOfRangeException();

			if (newCapacity > 0)
			{
				byte[] array = new byte[newCapacity];

				if (limit > 0)
					Buffer.BlockCopy(data, 0, array, 0, limit);

				data = array;
			}
			else
			{
				data = null;
			}

			allocatedSize = newCapacity;
		}
	}

	public long GetLength()
	{
		if (!open)
			throw new Exception();

		return limit - origin;
	}

	public long GetRelativePosition()
	{
		if (!open)
			throw new Exception();

		return position - origin;
	}

	public void SetPosition(long pos)
	{
		if (!open)
			throw new Exception();

		if (pos < 0L)
			throw new ArgumentOutOfRangeException();

		if (pos > 2147483647L)
			throw new ArgumentOutOfRangeException();

		position = origin + (int)pos;
	}

	public int Read([In, Out] byte[] buffer, int offset, int count)
	{
		if (!open)
			throw new Exception();
		if (buffer == null)
			throw new ArgumentNullException();
		if (offset < 0)
			throw new ArgumentOutOfRangeException();
		if (count < 0)
			throw new ArgumentOutOfRangeException();
		if (buffer.Length - offset < count)
			throw new ArgumentException();

		int num = limit - position;

		if (num > count)
			num = count;
		if (num <= 0)
			return 0;

		if (num <= 8)
		{
			int num2 = num;
			while (--num2 >= 0)
			{
				buffer[offset + num2] = data[position + num2];
			}
		}
		else
		{
			Buffer.BlockCopy(data, position, buffer, offset, num);
		}

		position += num;

		return num;
	}

	public int ReadByte()
	{
		if (!open)
			throw new Exception();

		if (position >= limit)
			return -1;

		return data[position++];
	}

	/// <summary>
	/// Each branch only checks that the result is not before origin, so the cursor may pass limit;
	/// reads there return nothing, and writes zero-fill the gap.
	/// </summary>
	public long Seek(long offset, SeekOrigin loc)
	{
		if (!open)
			throw new Exception();

		if (offset > 2147483647L)
			throw new ArgumentOutOfRangeException();

		switch (loc)
		{
			case SeekOrigin.Begin:
				if (offset < 0L)
					throw new IOException();

				position = origin + (int)offset;
				break;

			case SeekOrigin.Current:
				if (offset + position < origin)
					throw new IOException();

				position += (int)offset;
				break;

			case SeekOrigin.End:
				if (limit + offset < origin)
					throw new IOException();

				position = limit + (int)offset;
				break;

			default:
				throw new ArgumentException();
		}

		return position - origin;
	}

	/// <summary>
	/// Moves limit to origin + value. Growth inside the existing array clears the newly exposed
	/// bytes, because they may hold old data. Growth that reallocates needs no clearing, since a
	/// new array is already zeroed. A cursor left past the new end is pulled back to it.
	/// </summary>
	public void SetLength(long value)
	{
		if (!writeEnabled)
			throw new Exception();

		if (value > 2147483647L)
			throw new ArgumentOutOfRangeException();
		if (value < 0L || value > int.MaxValue - origin)
			throw new ArgumentOutOfRangeException();

		int num = origin + (int)value;

		if (!EnsureCapacity(num) && num > limit)
			Array.Clear(data, limit, num - limit);

		limit = num;

		if (position > num)
			position = num;
	}

	public byte[] ToArray()
	{
		byte[] array = new byte[limit - origin];

		Buffer.BlockCopy(data, origin, array, 0, limit - origin);

		return array;
	}

	public void Write(byte[] buffer, int offset, int count)
	{
		if (!open)
			throw new Exception();
		if (!writeEnabled)
			throw new Exception();
		if (buffer == null)
			throw new ArgumentNullException();
		if (offset < 0)
			throw new ArgumentOutOfRangeException();
		if (count < 0)
			throw new ArgumentOutOfRangeException();
		if (buffer.Length - offset < count)
			throw new ArgumentException();

		// A negative sum means position + count overflowed int.
		int num = position + count;

		if (num < 0)
			throw new IOException();

		if (num > limit)
		{
			// With the cursor past limit, the bytes from the old limit on would expose old data,
			// so they are cleared unless EnsureCapacity has just supplied a fresh zeroed array.
			bool flag = position > limit;

			if (num > allocatedSize && EnsureCapacity(num))
				flag = false;
			if (flag)
				Array.Clear(data, limit, num - limit);

			limit = num;
		}

		if (count <= 8)
		{
			int num2 = count;
			while (--num2 >= 0)
			{
				data[position + num2] = buffer[offset + num2];
			}
		}
		else
		{
			Buffer.BlockCopy(buffer, offset, data, position, count);
		}

		position = num;
	}

	public void WriteByte(byte value)
	{
		if (!open)
			throw new Exception();
		if (!writeEnabled)
			throw new Exception();

		// Applies the same gap rule to a single byte: with limit 5 and position 8, bytes 5 to 7
		// are cleared, the value is stored at 8, and limit becomes 9.
		if (position >= limit)
		{
			int size = position + 1;
			bool flag = position > limit;

			if (size >= allocatedSize && EnsureCapacity(size))
				flag = false;
			if (flag)
				Array.Clear(data, limit, position - limit);

			limit = size;
		}

		data[position++] = value;
	}

	public void WriteTo(Stream outStream)
	{
		if (!open)
			throw new Exception();
		if (outStream == null)
			throw new ArgumentNullException();

		outStream.Write(data, origin, limit - origin);
	}
}
