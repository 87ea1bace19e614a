/*
 * Lists license types with explicit numeric values, so stored numbers keep their meaning if
 * members are reordered.
 */
namespace OBNOZO.Engine.PortableSerializer
{

    public enum OBNOZOLicenseType
    {
        None = 0,
        SPCOP = 1,
        SPDEPEND = 2,
        SPMETRIC = 3,
        SPINVENTORY = 4,
        PROFESSIONAL = 5,
        SERVER = 6,
        ENTERPRISE = 7,
        TRIAL = 8,
        SPCOPv2 = 9,
        FARM = 10,
        Messenger = 11,
        OEM = 12,
        SharePointApps = 13,
        OfficeAutomation = 14,

    }
}
