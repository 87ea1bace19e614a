/*
 * Reads a stream through a fixed-size byte buffer one byte at a time and refills the buffer from
 * the stream whenever it is used up. A reader is constructed with its buffer size, then Init must
 * bind a stream before any read. The processed size counts bytes taken from earlier blocks plus
 * the position inside the current block.
 */
namespace SevenZip.Buffer
{
    using System;
    using System.IO;

    public class InBuffer
    {
        private byte[] m_Buffer;
        private uint m_Limit;
        private uint m_Pos;
        private uint m_BufferSize;
        private System.IO.Stream m_Stream;
        private bool m_StreamWasExhausted;
        private ulong m_ProcessedSize;

        public InBuffer(uint bufferSize)
        {
            m_Buffer = new byte[bufferSize];
            m_BufferSize = bufferSize;
        }

        public void Init(System.IO.Stream stream)
        {
            m_Stream = stream;
            m_ProcessedSize = 0;
            m_Limit = 0;
            m_Pos = 0;
            m_StreamWasExhausted = false;
        }
        public bool ReadBlock()
        {
            if (m_StreamWasExhausted)
                return false;
            // Adds the bytes consumed from the block about to be overwritten. For example, with a
            // 4-byte buffer fully read, the total grows by 4 before the next Read.
            this.m_ProcessedSize += (ulong)m_Pos;
            int aNumProcessedBytes = m_Stream.Read(m_Buffer, 0, (int)m_BufferSize);
            m_Pos = 0;
            m_Limit = (uint)aNumProcessedBytes;
            // Once Read returns 0, the flag makes later calls return false without touching the
            // stream again.
            m_StreamWasExhausted = (aNumProcessedBytes == 0);
            return (!m_StreamWasExhausted);
        }

        public void ReleaseStream()
        {
            m_Stream = null;
        }

        public bool ReadByte(out byte b)
        {
            b = 0;
            if (m_Pos >= m_Limit)
                if (!ReadBlock())
                    return false;
            b = m_Buffer[m_Pos++];
            return true;
        }
        public byte ReadByte()
        {
            if (m_Pos >= m_Limit)
                if (!ReadBlock())
                    return 0xFF;
            return m_Buffer[m_Pos++];
        }
        public ulong GetProcessedSize()
        {
            // For example, one full 4-byte block plus 2 bytes of the next gives 4 + 2 = 6.
            return m_ProcessedSize + m_Pos;
        }
    }
}
