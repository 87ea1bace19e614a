/*
 * Tools that can be resolved to an executable; the compare runner uses OBNOZOCompare. Aspose names
 * the report converters' licence (its licence folder is the common one).
 */
namespace OBNOZO.Sdk.Common
{
    public enum OBNOZOCommonTool
    {
        OBNOZO = 1,
        SPCop = 2,
        SPMetrics = 3,
        SPDepend = 4,
        SPInventory = 5,
        SPCopCE = 6,
        SPCopPro = 7,
        SPCAFMA = 8,
        OBNOZOCompare = 16,
        Aspose = 32
    }
}
