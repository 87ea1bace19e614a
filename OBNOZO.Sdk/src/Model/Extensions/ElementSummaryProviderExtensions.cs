/*
 * Shortcut that asks an element summary provider for its summary with an empty affected property,
 * passing the line-info choice through.
 */
using System.Xml.XPath;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model.Extensions
{
   public static class ElementSummaryProviderExtensions
   {
      public static ElementSummary GetSummary(this IElementSummaryProvider summaryProvider, bool withLineInfo = true)
      {
         Contract.RequiresArgumentNonNull(() => summaryProvider, summaryProvider);

         return summaryProvider.GetSummary(string.Empty, withLineInfo);
      }
   }
}
