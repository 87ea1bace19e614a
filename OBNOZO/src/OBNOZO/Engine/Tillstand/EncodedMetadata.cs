/*
 * Key of a licence text as stored in a licence file name (SPCv2_<key>.lic): the hexadecimal MD5
 * hash of the text, so the same licence always gets the same file.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace OBNOZO.Engine.Tillstand
{
    internal static class EncodedMetadata
    {
        internal static string GetValue(string license)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(license))).Replace("-", string.Empty);
            }
        }
    }
}
