/*
 * Carries plain string properties for one translated resource entry and has no behaviour of its
 * own. Every property is settable and starts as null.
 */
namespace OBNOZO.Sdk
{
    /// <summary>
    /// Used for passing information about translation for language capture and resource creation
    /// </summary>
    public class ResourceTranslation
    {                                                
        /// <summary>
        /// These strings are independent of each other; nothing in this class ties Locale to
        /// Translation or checks that any of them is set.
        /// </summary>
        public string LocalizedKey { get; set; }
        public string LocalizedString { get; set; }
        public string Locale { get; set; }        
        public string Translation { get; set; }

        /// <summary>
        /// Resource file name containing location key e.g. Elements.xml.resx
        /// </summary>
        public string ResXFile { get; set; }   
        /// <summary>
        /// Resourve file for a solution related to Fiel/Feature. The main solution could be a parent solution
        /// </summary>
        public string ResXFileSolution { get; set; }
    }
}
