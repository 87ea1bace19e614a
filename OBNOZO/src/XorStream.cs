/*
 * Wraps another stream and XORs every byte read or written with a mask built from the key and the
 * byte's absolute position, so the same key and positions both scramble and unscramble. All other
 * members pass straight to the base stream, whose Position must be readable for Read and Write.
 */
using System;
using System.IO;

internal sealed class XorStream : Stream
{
    private readonly int key;
    private Stream baseStream;

    public XorStream(Stream stream, int key)
    {
        SetBaseStream(stream);
        this.key = key;
    }

    public Stream GetBaseStream()
    {
        return baseStream;
    }

    private void SetBaseStream(Stream stream)
    {
        baseStream = stream;
    }

    public override bool CanRead
    {
        get
        {
            return GetBaseStream().CanRead;
        }
    }

    public override bool CanSeek
    {
        get
        {
            return GetBaseStream().CanSeek;
        }
    }

    public override bool CanWrite
    {
        get
        {
            return GetBaseStream().CanWrite;
        }
    }

    public override void Flush()
    {
        GetBaseStream().Flush();
    }

    public override long Length
    {
        get
        {
            return GetBaseStream().Length;
        }
    }

    public override long Position
    {
        get
        {
            return GetBaseStream().Position;
        }
        set
        {
            GetBaseStream().Position = value;
        }
    }

    /// <summary>
    /// Only the low 8 bits survive the byte cast, so the mask depends on key, the constant and
    /// position modulo 256; XORing twice with one mask returns the original byte.
    /// </summary>
    private byte Transform(byte value, long position)
    {
        byte mask = (byte)(key ^ -559030707 ^ ((int)((uint)position)));
        return (byte)(value ^ mask);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        var temp = new byte[count];
        Buffer.BlockCopy(buffer, offset, temp, 0, count);

        // Read before the base write advances it, so byte i gets position + i; the caller's buffer
        // stays unchanged because only the copy is transformed.
        var position = Position;
        for (var i = 0; i < count; i += 1)
        {
            temp[i] = Transform(temp[i], position + i);
        }

        GetBaseStream().Write(temp, 0, count);
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        var start = Position;
        var temp = new byte[count];
        var read = GetBaseStream().Read(temp, 0, count);
        // Only the bytes actually read are transformed; the rest of buffer keeps its old contents.
        for (var i = 0; i < read; i += 1)
        {
            buffer[i + offset] = Transform(temp[i], start + i);
        }

        return read;
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        return GetBaseStream().Seek(offset, origin);
    }

    public override void SetLength(long value)
    {
        GetBaseStream().SetLength(value);
    }
}
