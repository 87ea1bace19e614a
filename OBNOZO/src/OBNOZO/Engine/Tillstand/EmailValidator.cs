/*
 * Checks an address in two passes. The text after the first "@" is converted to its ASCII IDN
 * form, then the whole string must match a pattern for the local part and the domain. The invalid
 * field carries a failed conversion from the callback back to IsValidEmail, which is why each call
 * resets it first.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace OBNOZO.Engine.Tillstand
{
    public class EmailValidator
    {
        private bool invalid;

        public EmailValidator()
        {
        }

        public bool IsValidEmail(string strIn)
        {
            invalid = false;
            if (String.IsNullOrEmpty(strIn))
            {
                return false;
            }

            // Use IdnMapping class to convert Unicode domain names.
            strIn = Regex.Replace(strIn, "(@)(.+)$", DomainMapper);
            // Set by DomainMapper when IdnMapping rejects the domain; the pattern check is skipped
            // in that case.
            if (invalid)
            {
                return false;
            }

            // Return true if strIn is in valid e-mail format.
            return Regex.IsMatch(strIn,
                   @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                   @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$",
                   RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Group 1 is the "@" and group 2 is everything after the first "@" to the end. If
        /// conversion throws, the original text is returned unchanged and invalid is set.
        /// </summary>
        private string DomainMapper(Match match)
        {
            string domainName = match.Groups[2].Value;
            var idn = new IdnMapping();

            // Pull out and process domain name (throws ArgumentException on invalid)
            try
            {
                domainName = idn.GetAscii(domainName);
            }
            catch (ArgumentException)
            {
                invalid = true;
            }

            return match.Groups[1].Value + domainName;
        }
    }
}
