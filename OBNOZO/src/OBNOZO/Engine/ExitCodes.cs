/*
 * Named process exit codes, ranging from 0 for success to 3.
 */
namespace OBNOZO.Engine
{
	public class ExitCodes
	{
		public const int DefectsWhereFound = 1;
		public const int NoError = 0;
		public const int UnhandledException = 3;
		public const int ValidationError = 2;
	}
}
