/*
 * A growable byte buffer on a list: ModifyByte at the current count appends, below it replaces.
 */
using System.Collections.Generic;

internal sealed class ListByteBuffer : IByteBuffer
{
    private readonly List<byte> bytes = new List<byte>();

    public void ReadByte(int index, out byte value)
    {
        value = bytes[index];
    }

    public void ModifyByte(int index, ref byte value)
    {
        if (index == bytes.Count)
        {
            bytes.Add(value);
        }
        else
        {
            bytes[index] = value;
        }
    }

    public int GetCount()
    {
        return bytes.Count;
    }

    public void Clear()
    {
        bytes.Clear();
    }

    public void Dispose()
    {
        Clear();
    }
}
