/*
 * Checks whether a string looks like a locale code: either two letters, or two letters, a hyphen
 * and two more letters. The public check tests the length and the hyphen position itself and
 * leaves the letters-only test to a private regular expression helper.
 */
using System.Text.RegularExpressions;

namespace OBNOZO.Sdk.Helpers
{
	/// <summary>
	/// This class provides helperfunction for locales
	/// </summary>
	public static class LocaleHelper
	{
		/// <summary>
		/// Determines whether the string has the pattern of a locale (e.g. "en" or "en-US").
		/// </summary>
		/// <param name="locale">The locale.</param>
		/// <returns></returns>
		public static bool IsLocalePattern( string locale )
		{
			if ( locale.Length == 5 )
			{
				// With length 5 and a hyphen at index 2, "en-US" splits into "en" and "US".
				// "e--US" splits into "e", "" and "US", and the empty second part fails IsAlpha.
				if ( locale[2] == '-')
				{
					string[] localeparts = locale.Split(new char[]{'-'});
					if ( IsAlpha( localeparts[0] ) && IsAlpha( localeparts[1] ) )
					{
						return true;
					}
				}
			}
			else if ( locale.Length == 2 && IsAlpha( locale ) )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the string consists of letters only.
		/// </summary>
		/// <param name="alphastring">The alphastring.</param>
		/// <returns></returns>
		private static bool IsAlpha(string alphastring)
		{
			return Regex.IsMatch(alphastring, @"^[a-zA-Z]+$");
		}
	}
}
