/// <summary>
/// Keeps only the top eight bits: 0x12345678 becomes 0x12000000.
/// </summary>
internal static class HighByteMask
{
	public static int MaskHighByte(int value)
	{
		return value & -16777216;
	}
}
