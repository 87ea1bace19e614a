/*
 * Builds a summary for any object. Types that provide their own summary are used directly, others
 * get a minimal one, and a null summary becomes ElementSummary.Empty, so callers never receive
 * null.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model.Extensions
{
   public static class ObjectExtensions
   {
      public static ElementSummary GetSummary(this object element, string affectedProperty, bool withLineInfo = true)
      {
         Contract.RequiresArgumentNonNull(() => element, element);

         var elementSummaryProvider = element as IElementSummaryProvider ?? new MinimalElementSummaryProvider(element);

         var summary = elementSummaryProvider.GetSummary(affectedProperty, withLineInfo);
         return summary ?? ElementSummary.Empty;
      }
   }
}
