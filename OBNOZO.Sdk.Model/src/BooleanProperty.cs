/*
 * Wraps one TRUEFALSE attribute of a SharePoint element. The value is read through reflection on
 * every access. An attribute counts as declared when XmlSerializer set its Specified companion,
 * or, for an attribute without one, always.
 */
using System.Reflection;

namespace OBNOZO.Sdk.Model
{
    public class BooleanProperty : BaseProperty<TRUEFALSE>
    {
        public BooleanProperty(object sharePointElement, PropertyInfo propertyInfo)
            : base(sharePointElement, propertyInfo)
        {
        }

        public override TRUEFALSE PropertyValue
        {
            get { return (TRUEFALSE)this.propertyInfo.GetValue(SharePointElement, null); }
        }

        /// <summary>
        /// Gets a value indicating whether the attribute was written in the XML.
        /// </summary>
        public new bool IsDeclared
        {
            get
            {
                var specified = SharePointElement.GetType().GetProperty(PropertyName + "Specified");
                return specified == null || (bool)specified.GetValue(SharePointElement, null);
            }
        }
    }
}
