/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV derived by PBKDF2
 * (Rfc2898DeriveBytes) from a fixed passphrase and a salt supplied by the caller. Encryption
 * writes the text through a CryptoStream and returns Base64. Decryption first checks that the
 * input looks like Base64, then reverses those steps. Both sides build their cipher with
 * NewRijndaelManaged, so ciphertext decrypts only with the same salt that produced it.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace OBNOZO.Engine.Tillstand
{
    public class RijndaelManagedEncryption
    {
        //============================================================
        // Encrypt the given string using the specified salt.
        //============================================================
        public static string EncryptRijndael(string text, string salt)
        {
            if (string.IsNullOrEmpty(text))
                throw new ArgumentNullException("text");

            // The key and IV depend only on the salt, so the same text encrypted with the same
            // salt always gives the same ciphertext.
            var aesAlg = NewRijndaelManaged(salt);
            {
                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (var msEncrypt = new MemoryStream())
                {
                    // Both writers must be disposed before msEncrypt is read below. Disposal
                    // flushes the final padded block, and reading earlier would drop the tail of
                    // the ciphertext.
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        swEncrypt.Write(text);
                    }

                    return Convert.ToBase64String(msEncrypt.ToArray());
                }
            }
        }

        /// <summary>
        /// Checks only the shape of the input: after trimming, the length must be a multiple of 4
        /// and the text must be Base64 alphabet characters followed by at most three '='. "abc"
        /// fails on length and "YWJj" passes. An empty string passes, and null throws at Trim.
        /// </summary>
        public static bool IsBase64String(string base64String)
        {
            base64String = base64String.Trim();
            return (base64String.Length % 4 == 0) &&
                   Regex.IsMatch(base64String, @"^[a-zA-Z0-9\+/]*={0,3}$", RegexOptions.None);

        }
        //============================================================
        // Decrypt the given string using the specified salt.
        //============================================================
        public static string DecryptRijndael(string cipherText, string salt)
        {
            if (string.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException("cipherText");
            if (IsBase64String(cipherText) == false)
            {
                throw new Exception("cipherText is not a successfully decrypted base64-encoded string.");
            }
            var aesAlg = NewRijndaelManaged(salt);
            {
                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (var msDecrypt = new MemoryStream(Convert.FromBase64String(cipherText)))
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (var srDecrypt = new StreamReader(csDecrypt))
                    return srDecrypt.ReadToEnd();
            }
        }

        private static RijndaelManaged NewRijndaelManaged(string salt)
        {
            // Only null is rejected here. Rfc2898DeriveBytes itself throws ArgumentException when
            // the UTF-8 salt is shorter than 8 bytes.
            if (salt == null) throw new ArgumentNullException("salt");
            var saltBytes = Encoding.UTF8.GetBytes(salt);
            var key = new Rfc2898DeriveBytes("SPCOP v2 Licensing Engine", saltBytes);

            var aesAlg = new RijndaelManaged();
            // With the default sizes this reads 32 key bytes and then 16 IV bytes from the same
            // derivation stream. Swapping these two lines would change both values and make
            // existing ciphertext unreadable.
            aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
            aesAlg.IV = key.GetBytes(aesAlg.BlockSize / 8);

            return aesAlg;
        }
    }
}
