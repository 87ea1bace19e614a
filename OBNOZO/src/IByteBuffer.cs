/*
 * Disposable indexed byte buffer whose bytes can be read, modified by reference, counted and
 * cleared.
 */
using System;

internal interface IByteBuffer : IDisposable
{
    void ReadByte(int index, out byte value);
    void ModifyByte(int index, ref byte value);
    int GetCount();
    void Clear();
}
