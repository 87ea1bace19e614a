/*
 * Reads and writes an ApplicationSummary as XML with XmlSerializer, through LongFilenameHelper
 * streams that the using blocks close even when serialization fails.
 */
using OBNOZO.Engine.PortableSerializer.Comparison;
using System.Xml.Serialization;

namespace OBNOZO.Engine.Compare
{
    public static class ApplicationSummaryLoader
    {
        public static ApplicationSummary Load(string path)
        {
            using (var fs = LongFilenameHelper.OpenRead(path))
            {
                var x = new XmlSerializer(typeof(ApplicationSummary));
                // The as cast gives null rather than throwing if the deserialized object isn't an
                // ApplicationSummary.
                return x.Deserialize(fs) as ApplicationSummary;
            }
        }

        public static void Save(ApplicationSummary summary, string path)
        {
            using (var fs = LongFilenameHelper.OpenWrite(path))
            {
                var x = new XmlSerializer(typeof(ApplicationSummary));
                x.Serialize(fs, summary);
            }
        }
    }
}
