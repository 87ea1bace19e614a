/*
 * CRC-16 (polynomial 0x8005, reflected as 0xA001, initial value 0) of a byte sequence, returned as
 * two bytes, low byte first. An activation code carries this checksum over its payload and the
 * machine fingerprint.
 */
internal sealed class Crc16Calculator
{
    private const ushort Polynomial = 0xA001;

    internal byte[] ComputeChecksumBytes(byte[] bytes)
    {
        ushort crc = 0;
        foreach (byte value in bytes)
        {
            crc ^= value;
            for (int bit = 0; bit < 8; bit++)
            {
                crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ Polynomial) : (ushort)(crc >> 1);
            }
        }
        return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
    }
}
