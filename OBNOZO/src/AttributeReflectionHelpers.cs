/*
 * Scans an object's runtime type for public properties and public instance methods that carry a
 * given attribute type. Each scan returns the matching members, their attribute instances, or
 * both. Attributes are looked up with inherit set to false. The property scans collect every
 * match, while the method scans return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

internal static class AttributeReflectionHelpers
{
    /// <summary>
    /// Returns an empty list when no property carries the attribute. A null argument throws at
    /// GetType.
    /// </summary>
    public static IList<MethodAttributePair<PropertyInfo, TAttribute>> GetPropertyAttributePairs<TAttribute>(object @class) where TAttribute : System.Attribute
    {
        IList<MethodAttributePair<PropertyInfo, TAttribute>> result = new List<MethodAttributePair<PropertyInfo, TAttribute>>();

        var objType = @class.GetType();

        foreach (var property in objType.GetProperties())
        {
            // Attribute.GetCustomAttribute throws AmbiguousMatchException when a member carries
            // more than one attribute of this type.
            var tAttribute = Attribute.GetCustomAttribute(property, typeof(TAttribute), false);

            if (tAttribute != null)
                result.Add(new MethodAttributePair<PropertyInfo, TAttribute>(property, (TAttribute)tAttribute));
        }

        return result;
    }

    /// <summary>
    /// GetMethods also returns inherited public methods. Reflection does not promise an order, so
    /// when several methods carry the attribute, which one is returned is not fixed.
    /// </summary>
    public static MethodAttributePair<MethodInfo, TAttribute> FindMethodAttributePair<TAttribute>(object @class) where TAttribute : System.Attribute
    {
        var objType = @class.GetType();

        foreach (var method in objType.GetMethods())
        {
            if (method.IsStatic)
                continue;

            var tAttribute = Attribute.GetCustomAttribute(method, typeof(TAttribute), false);

            if (tAttribute != null)
                return new MethodAttributePair<MethodInfo, TAttribute>(method, (TAttribute)tAttribute);
        }

        return null;
    }

    /// <summary>
    /// Uses the same search as FindMethodAttributePair but returns only the attribute.
    /// </summary>
    public static TAttribute FindMethodAttribute<TAttribute>(object @class) where TAttribute : Attribute
    {
        var objType = @class.GetType();

        foreach (var method in objType.GetMethods())
        {
            if (method.IsStatic)
                continue;

            var tAttribute = Attribute.GetCustomAttribute(method, typeof(TAttribute), false);

            if (tAttribute != null)
                return (TAttribute)tAttribute;
        }

        return null;
    }

    public static IList<TAttribute> GetPropertyAttributes<TAttribute>(object @class) where TAttribute : Attribute
    {
        IList<TAttribute> result = new List<TAttribute>();

        var objType = @class.GetType();

        foreach (var property in objType.GetProperties())
        {
            var tAttribute = Attribute.GetCustomAttribute(property, typeof(TAttribute), false);

            if (tAttribute != null)
                result.Add((TAttribute)tAttribute);
        }

        return result;
    }

    public static bool IsNullableType(Type type)
    {
        // For example, typeof(int?) gives true, while typeof(int) and typeof(List<int>) give
        // false.
        return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
    }
}
