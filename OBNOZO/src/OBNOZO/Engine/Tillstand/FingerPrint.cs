/*
 * Computes a machine identifier by reading processor, disk and baseboard properties through WMI,
 * joining them into one string and hashing it with MD5 into grouped hexadecimal text. Value builds
 * that string from four gatherers, and each gatherer asks identifier for the first non-null value
 * of a WMI property. The result is cached in a static field the first time it succeeds. Any
 * exception while gathering or hashing returns an empty string and leaves the cache unset, so the
 * next call tries again.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Security.Cryptography;

namespace OBNOZO.Engine.Tillstand
{
    public class FingerPrint
    {
        /// <summary>
        /// Shared by every caller for the rest of the process; an empty value means "not computed
        /// yet", so Value recomputes it.
        /// </summary>
        private static string fingerPrint = String.Empty;
        public static string Value()
        {
            try
            {
                if (String.IsNullOrEmpty(fingerPrint))
                {
                    // The four parts are joined in this order with no separators before the final
                    // hash. Reordering them, or changing any property a gatherer reads, changes
                    // the fingerprint of every machine.
                    fingerPrint = GetHash(GetHash()
                        + GetHash_CPU()
                        + GetHash_HardDrives()
                        + GetHash_MotherBoard());
                }

                return fingerPrint;
            }
            catch
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// ASCIIEncoding turns every non-ASCII character into '?' before hashing. MD5 yields 16
        /// bytes, which GetHexString then formats.
        /// </summary>
        private static string GetHash(string s)
        {
            var sec = new MD5CryptoServiceProvider();
            var enc = new System.Text.ASCIIEncoding();
            var bt = enc.GetBytes(s);
            return GetHexString(sec.ComputeHash(bt));
        }
        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first, and puts a dash after
        /// every second byte except the last. A 16-byte digest becomes 8 groups of 4 digits joined
        /// by 7 dashes, 39 characters in all.
        /// </summary>
        private static string GetHexString(byte[] bt)
        {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = bt[i];
                int n, n1, n2;
                n = (int)b;
                // Example: byte 0xAB gives n1 = 11 and n2 = 10, which are written as "A" then "B".
                n1 = n & 15;
                n2 = (n >> 4) & 15;
                if (n2 > 9)
                    s += ((char)(n2 - 10 + (int)'A')).ToString();
                else
                    s += n2.ToString();
                if (n1 > 9)
                    s += ((char)(n1 - 10 + (int)'A')).ToString();
                else
                    s += n1.ToString();
                // A dash goes in only when i + 1 is even and is not the byte count. For bytes 3A
                // F0 1C the output is "3AF0-1C".
                if ((i + 1) != bt.Length && (i + 1) % 2 == 0) s += "-";
            }
            return s;
        }

        /// <summary>
        /// Takes the first WMI instance whose property is non-null and returns that value as text.
        /// Returns an empty string when the class has no instances or none of them has the
        /// property. An exception while reading one instance is ignored and the loop moves to the
        /// next instance.
        /// </summary>
        private static string identifier(string wmiClass, string wmiProperty)
        {
            string[] s = { "" };
            ManagementClass mObject = new ManagementClass(wmiClass);
            foreach (ManagementObject mObj in mObject.GetInstances().Cast<ManagementObject>())
            {
                //Only get the first one
                try
                {
                    if (mObj[wmiProperty] != null)
                    {
                        s[0] = mObj[wmiProperty].ToString();
                        break;
                    }
                }
                catch
                {
                }
            }
            return s[0];
        }

        /// <summary>
        /// Returns at the first non-empty value, trying the disk serial number first and then the
        /// baseboard serial number. If both are empty, it uses the disk model, or the manufacturer
        /// when the model is also empty, and appends a network adapter MAC address.
        /// </summary>
        private static string GetHash()
        {
            //Main physical hard drive ID
            string strResult = identifier("Win32_DiskDrive", "SerialNumber");
            if (strResult != string.Empty) return strResult;

            //Motherboard ID
            strResult = identifier("Win32_BaseBoard", "SerialNumber");
            if (strResult != string.Empty) return strResult;

            //Main physical hard drive ID
            strResult = identifier("Win32_DiskDrive", "Model");
            if (strResult == string.Empty) strResult = identifier("Win32_DiskDrive", "Manufacturer");

            //First enabled network card ID
            strResult += identifier("Win32_NetworkAdapterConfiguration", "MACAddress");

            return strResult;
        }
        private static string GetHash_HardDrives()
        {
            // Each identifier call runs its own WMI query. An empty property adds nothing to the
            // string rather than failing.
            return identifier("Win32_DiskDrive", "Model") + identifier("Win32_DiskDrive", "Manufacturer") +
                identifier("Win32_DiskDrive", "Signature") + identifier("Win32_DiskDrive", "TotalHeads");
        }
        private static string GetHash_CPU()
        {
            return identifier("Win32_Processor", "UniqueId") + identifier("Win32_Processor", "ProcessorId") +
                identifier("Win32_Processor", "Name") + identifier("Win32_Processor", "Manufacturer");
        }
        private static string GetHash_MotherBoard()
        {
            return identifier("Win32_BaseBoard", "Model") + identifier("Win32_BaseBoard", "Manufacturer");
        }
    }
}
