/*
 * Declares an internal class with no members in the OperationsCompatibility namespace.
 */
using Microsoft.SharePoint.Administration;
using Mono.Cecil;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using System.Linq.Expressions;

namespace OBNOZO.Metrics.OperationsCompatibility
{
    class OperationUtilities
    {

    }
}
