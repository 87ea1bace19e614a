/*
 * Decides which script files the script rules skip altogether. The file name is matched, ignoring
 * case, against the regular expression in the appSettings key "IgnoredJavaScriptFiles" of the
 * configuration, or by default against minified files (*.min.js).
 */
namespace OBNOZO.Sdk.Helpers
{
	public static class JavaScriptHelper
	{
		private static readonly string IgnoredFilesPattern = string.IsNullOrEmpty(ConfigurationHelper.GetValue("IgnoredJavaScriptFiles")) ? @"\.min\.js$" : ConfigurationHelper.GetValue("IgnoredJavaScriptFiles");

		public static bool IsGloballyIgnoredJavaScriptFile(string fileName)
		{
			return SettingsHelper.IsIgnoredFileName(fileName, IgnoredFilesPattern);
		}
	}
}
