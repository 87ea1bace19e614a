/*
 * Base for wrappers around one property of a SharePoint element object, read through reflection.
 * The constructor keeps the element and the PropertyInfo, works out a type name for the element
 * from its XmlRoot or Description attribute or its class name, and takes a readable name from the
 * element when it implements IElementSummaryProvider. Derived classes such as LocalizableProperty
 * supply PropertyValue by reading propertyInfo against SharePointElement.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Represents a OBNOZO String Property instance. This object is passed into your CountRule method for each
    /// instance of an element containing a <see cref="System.String">string</see> property
    /// where the specific property resolves to true when passed to the specified
    /// <see cref="OBNOZO.Sdk.ObjectModel.ConditionDelegate">condition delegate</see>.
    /// </summary>
    public abstract class BaseProperty<T>
    {
        /// <summary>
        /// The <see cref="T:PropertyInfo"/> object related to this instance.
        /// </summary>
        public PropertyInfo propertyInfo = null;

        internal Boolean propertyRetrieved = false;
        internal String propertyValue = null;

        /// <summary>
        /// Gets the value of this property.
        /// </summary>
        /// <value>The property value.</value>
        public abstract T PropertyValue { get;}

        /// <summary>
        /// Initializes a new instance of the <see cref="T:BaseProperty"/> class.
        /// </summary>
        /// <param name="sharePointElement">The parent <see cref="T:OBNOZO.Sdk.ObjectModel.SharePointElement"/>
        /// where this localizable property came from.</param>
        /// <param name="localizableProperty">The <see cref="T:PropertyInfo"/> of the property.</param>
        public BaseProperty(object sharePointElement, PropertyInfo localizableProperty)
        {
            // propertyInfo is a public field read by PropertyName and by derived PropertyValue
            // getters; reassigning it changes which property all of them read.
            this.propertyInfo = localizableProperty;
            this.SharePointElement = sharePointElement;
            // sharePointElement must not be null, since its runtime type is read here.
            this.SharePointElementTypeName = this.GetElementType(sharePointElement.GetType());

            // Stays empty unless the element provides a readable name.
            this.SharePointElementDisplayName = "";
            if (sharePointElement is IElementSummaryProvider)
                this.SharePointElementDisplayName = (sharePointElement as IElementSummaryProvider).ReadableElementName;
        }

        /// <summary>
        /// Returns the XML element name, the description or the type name of the element type.
        /// </summary>
        /// <param name="sharePointElementType">The type of the parent <see cref="T:OBNOZO.Sdk.ObjectModel.SharePointElement"/>
        /// where this localizable property came from.</param>
        private string GetElementType(Type sharePointElementType)
        {
            // XmlRoot takes precedence over Description, and both lookups include attributes
            // inherited from base classes; example: a class marked [XmlRoot("Field")] reports
            // "Field".
            if (sharePointElementType.GetCustomAttributes(typeof(XmlRootAttribute), true).Any())
            {
                return sharePointElementType.GetCustomAttributes(typeof(XmlRootAttribute), true).Cast<XmlRootAttribute>().FirstOrDefault().ElementName;
            }
            else if (sharePointElementType.GetCustomAttributes(typeof(DescriptionAttribute), true).Any())
            {
                return sharePointElementType.GetCustomAttributes(typeof(DescriptionAttribute), true).Cast<DescriptionAttribute>().FirstOrDefault().Description;
            }

            // Without either attribute the class name is used, without its namespace.
            return sharePointElementType.Name;
        }
        
        /// <summary>
        /// Gets the SharePoint element containing this localizable property.
        /// </summary>
        /// <value>The SharePoint element.</value>
        public Object SharePointElement { get; }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            // Name of the wrapped property, not of the element.
            get { return this.propertyInfo.Name; }
        }

        /// <summary>
        /// Reads and stores the string value of this property.
        /// </summary>
        private void RetrieveProperty()
        {
            this.propertyValue = this.propertyInfo.GetValue(SharePointElement, null) as String;
            this.propertyRetrieved = true;
        }

        /// <summary>
        /// Gets the name of the type of the SharePoint element that contains this property.
        /// </summary>
        /// <value>The name of the type of the SharePoint element that contains this property.</value>
        public String SharePointElementTypeName { get; private set; }

        /// <summary>
        /// Gets the display name of the SharePoint element that contains this property.
        /// </summary>
        /// <value>The display name of the SharePoint element.</value>
        public String SharePointElementDisplayName { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the property has been declared in the XML or if
        /// it is inherited from a parent element (and hence shows the value of the parent element).
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is declared; otherwise, <c>false</c>.
        /// </value>
        public bool IsDeclared
        {
            get
            {                
                return false;
            }
        }

    }
}
