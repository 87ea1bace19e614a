/*
 * Fixed-layout licence and activation record that can be marshalled to unmanaged code or
 * serialised. Sequential layout with Pack = 1 leaves no padding, and the Ansi strings are inline
 * buffers. With the default 4-byte bool, Marshal.SizeOf therefore gives
 * 3000+254+254+40+24+254+20+20+4+4+4+254+4+4+20+4 = 4164 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace OBNOZO.Engine.Tillstand
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1),
     Serializable]
    internal struct ClientInformation
    {
        /// <summary>
        /// ByValTStr keeps at most SizeConst minus one characters plus a terminator, so a longer
        /// key is cut to 2999 characters when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3000)]
        internal string OriginalLicenseKey;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 254)]
        internal string PurchasingEmail;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 254)]
        internal string EmailAddress;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        internal string MachineId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        internal string LicenseType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 254)]
        internal string CompanyName;

        /// <summary>
        /// Dates are held as text of at most 19 characters, not as DateTime values.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        internal string DateCreated;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        internal string DateLicenseExpiration;

        internal bool IsTrial;

        internal int TrialRuns;

        internal int NumberOfSeats;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 254)]
        internal string AllowedEmailDomainsForActivation;

        internal int GracePeriodDays;

        internal int NumberOfCoresForServer;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        internal string ActivatedAt;

        internal bool Force;
    }
}
