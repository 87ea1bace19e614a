/*
 * Reflection shortcuts: attribute lookups that include inherited attributes, and member or method
 * names read from lambda expressions, each guarding its argument before use.
 */
namespace OBNOZO.Sdk.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;

    public static class ReflectionExtensions
    {
        public static IEnumerable<TAttribute> GetAttributes<TAttribute>(this ICustomAttributeProvider attributeProvider) where TAttribute : class
        {
            Contract.RequiresArgumentNonNull(() => attributeProvider, attributeProvider);
            // The lookup filters by TAttribute, so the cast cannot fail; inherit is true, so
            // attributes on base members count too.
            return attributeProvider.GetCustomAttributes(typeof(TAttribute), true).Cast<TAttribute>();
        }

        /// <summary>
        /// Reads attributes of the runtime type of the object; a PropertyInfo or Type argument
        /// binds to the ICustomAttributeProvider overload instead, since it is more specific.
        /// </summary>
        public static IEnumerable<TAttribute> GetAttributes<TAttribute>(this object attributeOwner) where TAttribute : class
        {
            Contract.RequiresArgumentNonNull(() => attributeOwner, attributeOwner);
            return attributeOwner.GetType().GetAttributes<TAttribute>();
        }


        /// <summary>
        /// For x =&gt; x.Name this returns "Name"; a body that is not a plain member access, such
        /// as a method call, throws ArgumentException.
        /// </summary>
        public static string GetMemberName<TPropertyOwner, TPropertyType>(this Expression<Func<TPropertyOwner, TPropertyType>> propertySelector)
        {
            Contract.RequiresArgumentNonNull(() => propertySelector, propertySelector);
            var memberExpression = propertySelector.Body as MemberExpression;
            if (memberExpression == null)
                throw new ArgumentException("Supplied expression doesn't point to a member expression");
            return memberExpression.Member.Name;
        }


        /// <summary>
        /// For x =&gt; x.Load() this returns "Load"; only the outermost call in the body is read.
        /// </summary>
        public static string GetMethodName<TMethodOwner, TReturnType>(this Expression<Func<TMethodOwner, TReturnType>> methodSelector)
        {
            Contract.RequiresArgumentNonNull(() => methodSelector, methodSelector);
            var methodCallExpression = methodSelector.Body as MethodCallExpression;
            if (methodCallExpression == null)
                throw new ArgumentException("Supplied expression doesn't point to a method call expression");
            return methodCallExpression.Method.Name;
        }


        public static string GetMethodName<TMethodOwner>(this Expression<Action<TMethodOwner>> methodSelector)
        {
            Contract.RequiresArgumentNonNull(() => methodSelector, methodSelector);
            var methodCallExpression = methodSelector.Body as MethodCallExpression;
            if (methodCallExpression == null)
                throw new ArgumentException("Supplied expression doesn't point to a method call expression");
            return methodCallExpression.Method.Name;
        }


        /// <summary>
        /// ObjectIterator uses this with DoNotIterateAttribute to keep properties out of the walk.
        /// </summary>
        public static bool IsMarkedWith<TAttribute>(this ICustomAttributeProvider attributeProvider) where TAttribute : Attribute
        {
            Contract.RequiresArgumentNonNull(() => attributeProvider, attributeProvider);
            return attributeProvider.GetAttributes<TAttribute>().Any();
        }
    }
}
