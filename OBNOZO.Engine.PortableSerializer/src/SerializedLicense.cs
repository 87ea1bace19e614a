/*
 * How one installed licence is listed: its title and a description, or for a licence file that
 * could not be read, the file name and the reason.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedLicense
    {
        public string LicenseTitle { get; set; }
        public string LicenseDescription { get; set; }
    }
}
