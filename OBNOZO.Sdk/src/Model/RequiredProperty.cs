/*
 * Wraps a reflected property of an element and reads its current value through reflection each
 * time PropertyValue is accessed.
 */
using System.Reflection;

namespace OBNOZO.Sdk.Model
{
   public class RequiredProperty : BaseProperty<object>
   {
      public RequiredProperty(object sharePointElement, PropertyInfo propertyInfo)
         : base(sharePointElement, propertyInfo)
      {

      }

      public override object PropertyValue
      {
         get { return propertyInfo.GetValue(SharePointElement, null); }
      }
   }
}
