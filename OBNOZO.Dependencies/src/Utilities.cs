/*
 * Declares an empty internal class named Utilities in the dependency rules' namespace.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Web.Extensions;
using OBNOZO.Sdk.Web.LINQ;

namespace OBNOZO.Dependencies
{
    internal class Utilities
    {
    }
}
