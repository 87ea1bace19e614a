/*
 * The hidden strings of this assembly. The data resource that ParallelDeflateOutputStream.cs
 * decodes them from is not part of the sources, so each id stands for the fixed token "S" + id:
 * what writes and what reads the same id still meet.
 */
internal static partial class ResourceStrings
{
	internal static string GetString(int id)
	{
		return "S" + id;
	}
}
