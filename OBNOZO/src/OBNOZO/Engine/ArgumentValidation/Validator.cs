/*
 * Runs attribute-driven checks over one TElement instance and collects the failures in the
 * caller's ValidationErrorCollection instead of throwing. The static constructor runs once per
 * closed TElement type. It gathers the public instance properties and fields that carry a
 * ValidationAttribute. Validate then walks those members, reads each one's current value by
 * reflection, and passes that value and the instance to every ValidationAttribute on the member.
 * Errors pile up in the shared collection, with properties checked before fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Engine;

namespace OBNOZO.Engine.ArgumentValidation
{
    public class Validator<TElement> where TElement : class
    {
        private static readonly IEnumerable<MemberValidator> ValidatedElements;

        static Validator()
        {
            var memberProviders = new List<ICustomAttributeProvider>();

            memberProviders.AddRange(typeof(TElement).GetProperties(BindingFlags.Public | BindingFlags.Instance));
            memberProviders.AddRange(typeof(TElement).GetFields(BindingFlags.Public | BindingFlags.Instance));

            // The query is deferred. It runs on every enumeration in Validate rather than here, so
            // each call builds fresh MemberValidator objects and reads the attributes again.
            ValidatedElements =
                from p in memberProviders
                where p.IsMarkedWith<ValidationAttribute>()
                select new MemberValidator(p);
        }

        internal void Validate(TElement instance, ValidationErrorCollection appendTo)
        {
            Contract.RequiresArgumentNonNull(() => instance, instance);
            Contract.RequiresArgumentNonNull(() => appendTo, appendTo);

            foreach (var memberValidator in ValidatedElements)
            {
                memberValidator.ValidateElement(instance, appendTo);
            }
        }

        private sealed class MemberValidator
        {
            private readonly ICustomAttributeProvider provider;
            private readonly IEnumerable<ValidationAttribute> attributes;

            public MemberValidator(ICustomAttributeProvider provider)
            {
                this.provider = provider;
                this.attributes = provider.GetAttributes<ValidationAttribute>();
            }

            public void ValidateElement(TElement instance, ValidationErrorCollection appendTo)
            {
                var value = GetValue(instance);
                foreach (var attribute in attributes)
                {
                    attribute.ValidateValue(instance, value, appendTo);
                }
            }

            private object GetValue(TElement instance)
            {
                var prop = provider as PropertyInfo;
                if (prop != null)
                {
                    return prop.GetValue(instance, null);
                }

                var field = provider as FieldInfo;
                if (field != null)
                {
                    return field.GetValue(instance);
                }

                // This cannot be reached while the static constructor collects only properties and
                // fields.
                throw new NotSupportedException();
            }
        }
    }
}
