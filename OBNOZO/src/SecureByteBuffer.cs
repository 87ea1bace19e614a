/*
 * A byte buffer for sensitive data: its array is pinned, so the collector never leaves copies of
 * it behind, and every byte is overwritten with zero when the buffer is cleared, grown or disposed.
 * ModifyByte at the current count appends, below it replaces.
 */
using System;
using System.Runtime.InteropServices;

internal sealed class SecureByteBuffer : IByteBuffer
{
    private byte[] bytes;
    private GCHandle handle;
    private int count;

    public SecureByteBuffer()
    {
        Pin(new byte[16]);
    }

    public void ReadByte(int index, out byte value)
    {
        if (index < 0 || index >= count)
        {
            throw new ArgumentOutOfRangeException("index");
        }
        value = bytes[index];
    }

    public void ModifyByte(int index, ref byte value)
    {
        if (index < 0 || index > count)
        {
            throw new ArgumentOutOfRangeException("index");
        }
        if (index == bytes.Length)
        {
            byte[] larger = new byte[bytes.Length * 2];
            Array.Copy(bytes, larger, count);
            Release();
            Pin(larger);
        }
        bytes[index] = value;
        if (index == count)
        {
            count++;
        }
    }

    public int GetCount()
    {
        return count;
    }

    public void Clear()
    {
        Array.Clear(bytes, 0, bytes.Length);
        count = 0;
    }

    public void Dispose()
    {
        Release();
        count = 0;
    }

    private void Pin(byte[] array)
    {
        bytes = array;
        handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
    }

    private void Release()
    {
        Array.Clear(bytes, 0, bytes.Length);
        if (handle.IsAllocated)
        {
            handle.Free();
        }
    }
}
