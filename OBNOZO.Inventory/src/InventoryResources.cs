/*
 * Reads text embedded in this assembly as a manifest resource; the configuration property rereads
 * it on every access.
 */
using System.IO;
using System.Reflection;

namespace OBNOZO.Inventory
{
    public class InventoryResources
    {
        public static string SharepointConfiguration14
        {
            get { return GetResourceTextFile("SharepointConfiguration14.xml"); }
        }

        public static string GetResourceTextFile(string filename)
        {
            string result = string.Empty;

            // A missing resource gives a null stream, so the StreamReader constructor throws
            // ArgumentNullException.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("OBNOZO.Inventory.Resources." + filename))
            {
                using (StreamReader sr = new StreamReader(stream))
                {
                    result = sr.ReadToEnd();
                }
            }

            return result;
        }
    }
}
