/*
 * Attribute for a string-list property, recording the concrete list type to create for it. The
 * constructor rejects types that cannot be assigned to IList<string>. GetValueList uses
 * AttributeReflectionHelpers to find the one marked property on an object, assigns it a new
 * instance of that type and returns it. Marking more than one property makes the lookups throw
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace OBNOZO.Engine
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ValueListAttribute : Attribute
    {
        private readonly Type _concreteType;
        private int _maximumElements;
        private ValueListAttribute()
            : base()
        {
            // MaximumElements starts at -1 unless a caller sets it.
            this.MaximumElements = -1;
        }
        public ValueListAttribute(Type concreteType)
            :this()
        {
            if (concreteType == null)
            {
                throw new ArgumentNullException("concreteType");
            }
            // For example, List<string> passes this check, while List<int> throws
            // CommandLineParserException.
            if (!typeof(IList<string>).IsAssignableFrom(concreteType))
            {
                throw new CommandLineParserException(
                    "As specified above, the concreteType of our value list should be convertible to an IList<string>.");
            }
            _concreteType = concreteType;
        }

        public int MaximumElements
        {
            get { return _maximumElements; }
            set { _maximumElements = value; }
        }

        internal Type GetConcreteType()
        {
            return _concreteType;
        }

        /// <summary>
        /// Replaces whatever the property held with a new empty instance on every call, so earlier
        /// contents are lost. Activator.CreateInstance needs a public parameterless constructor.
        /// Returns null when no property is marked.
        /// </summary>
        internal static IList<string> GetValueList(object o)
        {
            var concreteType = default(Type);
            var property = GetProperty(o, out concreteType);
            if (property == null)
            {
                return null;
            }
            property.SetValue(o, Activator.CreateInstance(concreteType), null);
            return (IList<string>)property.GetValue(o, null);
        }
        /// <summary>
        /// Same lookup as GetProperty, but returns the attribute instead of the property.
        /// </summary>
        internal static ValueListAttribute FindValueListAttribute(object o)
        {
            var properties = AttributeReflectionHelpers.GetPropertyAttributePairs<ValueListAttribute>(o);
            if (properties.Count == 0) return null;
            if (properties.Count > 1)
            {
                throw new InvalidOperationException();
            }
            return properties[0].GetRight();
        }
        private static PropertyInfo GetProperty(object o, out Type concreteType)
        {
            concreteType = default(Type);

            var properties = AttributeReflectionHelpers.GetPropertyAttributePairs<ValueListAttribute>(o);
            if (properties.Count == 0) 
                return null;
            if (properties.Count > 1)
            {
                throw new InvalidOperationException();
            }

            var pair = properties[0];
            concreteType = pair.GetRight().GetConcreteType();

            return pair.GetLeft();
        }
    }
}
