/*
 * Plain license data: type, product version, ID, holder and contact details, creation, license and
 * upgrade expiry dates, trial flag and run count, email domains allowed for activation, grace
 * period in days, and core and seat counts. The type holds values only and does no checking of its
 * own.
 */
using System;

namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOLicense
    {
        public string LicenseType { get; set; }
        public string OBNOZOVersion { get; set; }
        public string ID { get; set; }
        public string CompanyName { get; set; }
        public string Username { get; set; }
        public string BuildServerDomain { get; set; }
        public string Email { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLicenseExpiration { get; set; }
        public DateTime DateUpgradeExpiration { get; set; }
        public bool IsTrial { get; set; }
        public int TrialRuns { get; set; }
        public string AllowedEmailDomainsForActivation { get; set; }
        public int GracePeriodDays { get; set; }
        public int NumberOfCoresForServer { get; set; }
        public int NumberOfSeats { get; set; }
    }
}
