/*
 * Fallback summary source for objects that do not describe themselves. The type name serves as the
 * readable name, and a parent package is looked up only for child items.
 */
using System.Xml.XPath;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model.Extensions
{
   public class MinimalElementSummaryProvider : IElementSummaryProvider
   {
      private readonly object _element;

      public MinimalElementSummaryProvider(object element)
      {
         Contract.RequiresArgumentNonNull(() => element, element);

         _element = element;
      }

      public string ReadableElementName
      {
         get { return _element.GetType().Name; }
      }

      public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
      {
         IPackage parentPackage = null;
         if (_element is IChildItem)
         {
            parentPackage = (_element as IChildItem).ParentPackage;
         }

         // The object initializer runs after the constructor, so the fixed text is only applied
         // when no package was found.
         if (parentPackage != null)
         {
            return new ElementSummary(parentPackage, _element.GetType().Name, affectedProperty);
         }
         return new ElementSummary(parentPackage, _element.GetType().Name, affectedProperty){ PackageName = "SharePointApplication" };
      }


   }
}
