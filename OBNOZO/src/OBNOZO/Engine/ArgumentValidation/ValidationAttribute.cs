/*
 * Base attribute for argument validation: ValidateValue decides whether a value needs checking and
 * delegates the rules to OnValidate, which subclasses override to add errors to the shared
 * collection.
 */
using System;

namespace OBNOZO.Engine.ArgumentValidation
{
    /// <summary>
    /// AllowMultiple lets several validation rules be stacked on one property or field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class ValidationAttribute : Attribute
    {
        private bool optional;

        public ValidationAttribute()
        {
            Optional = false;
        }

        public bool Optional
        {
            get { return optional; }
            set { optional = value; }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal void ValidateValue(object rootObject, object value, ValidationErrorCollection validationErrors)
        {
            // Only empty values on optional members skip validation; a null or empty value on a
            // required member still reaches OnValidate.
            if ( IsEmptyValue(value) && Optional)
            {
                return;
            }

            OnValidate(rootObject, value, validationErrors);
        }

        /// <summary>
        /// The base version adds no errors, so an attribute that does not override this accepts
        /// every value.
        /// </summary>
        protected virtual void OnValidate(object target, object value, ValidationErrorCollection validationErrors)
        {
        }

        internal static bool IsEmptyValue(object value)
        {
            // Whitespace-only strings and empty collections do not count as empty here.
            return value == null ||
                   (value is string && string.IsNullOrEmpty((string)value));
        }
    }
}
