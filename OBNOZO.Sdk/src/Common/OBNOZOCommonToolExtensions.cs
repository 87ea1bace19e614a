/*
 * The names of the files a tool ships beside its executable and that a caller stages with the
 * input: the dictionary (read by DictionaryProvider), the licence offer, and the name a licence
 * takes in the staged folder (the engine reads every *.lic there). All tools share these names.
 */
namespace OBNOZO.Sdk.Common
{
    public static class OBNOZOCommonToolExtensions
    {
        extension(OBNOZOCommonTool tool)
        {
            public string DictionaryFile => "Dictionary.xml";

            public string LicenseOfferFile => "LicenseOffer.lic";

            public string LicenseFile => "License.lic";
        }
    }
}
