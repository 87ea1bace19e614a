/*
 * Pairs a reflected property with the message of its ObsoletePropertyAttribute. The property's
 * value is read from the element again on every access.
 */
using System.Linq;
using System.Reflection;
using OBNOZO.Sdk.Attributes;

namespace OBNOZO.Sdk.Model
{
   public class ObsoleteProperty : BaseProperty<object>
   {
      public ObsoleteProperty(object sharePointElement, PropertyInfo propertyInfo)
         : base(sharePointElement, propertyInfo)
      {
         // The property or an inherited declaration must carry the attribute, and the first one
         // found supplies Message.
         Message = propertyInfo.GetCustomAttributes(typeof (ObsoletePropertyAttribute), true)
            .Cast<ObsoletePropertyAttribute>()
            .FirstOrDefault()
            .Message;
      }

      public string Message { get; private set; }

      public override object PropertyValue
      {
         get { return propertyInfo.GetValue(SharePointElement, null); }
      }
   }
}
