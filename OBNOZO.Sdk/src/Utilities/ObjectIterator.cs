/*
 * Collects the model objects reachable from a root object by walking its public properties and
 * collection elements with reflection, along with wrappers for properties marked localizable,
 * required or obsolete. Walk drives the traversal with an explicit stack, and IsAccepted with its
 * helpers decides which types are followed at all. Only classes and interfaces outside "System"
 * namespaces, object[], and types that expose IEnumerable<T> of such a type count as accepted.
 * Collections are traversed, but returned themselves only when includeArraysInResult is set. The
 * result is an unordered ConcurrentBag built anew on every GetEnumerator call.
 */
namespace OBNOZO.Sdk.Utilities
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Attributes;
    using Model;

    public class ObjectIterator
    {
        /// <summary>
        /// Never null; the constructor rejects a null root through
        /// Contract.RequiresArgumentNonNull.
        /// </summary>
        private readonly object _rootObject;
        /// <summary>
        /// Optional sink for trace messages; LogMessage goes through Raise, which does nothing
        /// while no handler is attached.
        /// </summary>
        public Action<string> OnLogMessage;

        int counter = 0;
        bool includeArraysInResult = true;
        bool includeProperties = true;


        public ObjectIterator(object rootObject, bool includeArraysInResult, bool includeProperties)
        {
            Contract.RequiresArgumentNonNull(() => rootObject, rootObject);
            this.includeArraysInResult = includeArraysInResult;
            this.includeProperties = includeProperties;
            _rootObject = rootObject;
        }


        public ObjectIterator(object rootObject, bool includeProperties = true)
            : this(rootObject, false, includeProperties)
        {
        }


        /// <summary>
        /// Not an IEnumerator despite the name; each call repeats the whole reflection walk from
        /// the root and returns a new bag.
        /// </summary>
        public ConcurrentBag<object> GetEnumerator()
        {
            return Walk(_rootObject, includeArraysInResult, includeProperties);
        }


        private void LogMessage(string message)
        {
            OnLogMessage.Raise(message);
        }


        /// <summary>
        /// Reads the current value of every public instance property whose declared type is
        /// accepted, skipping properties marked DoNotIterate and any property named "Item"; null
        /// values are dropped, so nothing pushed from here is null.
        /// </summary>
        private List<object> AcceptedProperties(object target, Type targetType)
        {
            if (target == null)
                return new List<object>();

            return targetType
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property != null)
                .Where(property => !IsForbidden(property) && !IsIndexer(property) && IsAccepted(property.PropertyType))
                .Select(property => property.GetValue(target, null))
                .Where(value => value != null)
                .ToList();
        }


        /// <summary>
        /// True only for the closed IEnumerable&lt;T&gt; interface itself whose T is accepted;
        /// List&lt;T&gt; reaches this check through its implemented interfaces in IsAccepted.
        /// </summary>
        private bool ClosesEnumerableAndGenericArgumentIsAccepted(Type type)
        {
            if (type.IsGenericType &&
                type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                var genericTypeArgument = type.GetGenericArguments()[0];
                return IsAcceptedReferenceType(genericTypeArgument);
            }
            return false;
        }


        /// <summary>
        /// For example, List&lt;Foo&gt; lives in System.Collections.Generic and fails the first
        /// test, but it implements IEnumerable&lt;Foo&gt;, so it is accepted when Foo is; string
        /// implements IEnumerable&lt;char&gt; and is rejected because char is a value type.
        /// </summary>
        private bool IsAccepted(Type type)
        {
            // Some types implements interface closing IEnumerable.
            // Therefore we try to locate them with Linq's Any method as well
            return IsAcceptedReferenceType(type)
                || ClosesEnumerableAndGenericArgumentIsAccepted(type)
                || type.GetInterfaces().Any(ClosesEnumerableAndGenericArgumentIsAccepted);
        }


        /// <summary>
        /// Value types never pass, and neither does a type with no namespace; object[] is the only
        /// type from a "System" namespace that does.
        /// </summary>
        private bool IsAcceptedReferenceType(Type type)
        {
            var isAcceptedReferenceType = (type.IsClass || type.IsInterface)
                && !string.IsNullOrEmpty(type.Namespace)
                && (type.Equals(typeof(object[])) || !type.Namespace.StartsWith("System"));

            return isAcceptedReferenceType;
        }

        private bool IsForbidden(PropertyInfo property)
        {
            return property.IsMarkedWith<DoNotIterateAttribute>();
        }


        private bool IsIndexer(PropertyInfo property)
        {
            return string.Equals("Item", property.Name, StringComparison.InvariantCulture);
        }


        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }


        /// <summary>
        /// Depth-first traversal: each popped object that passes IsAccepted contributes its
        /// properties, its elements and its attribute wrappers to the stack, and rejected objects
        /// are dropped without looking at their members.
        /// </summary>
        private ConcurrentBag<object> Walk(object target, bool includeArraysInResult, bool includeProperties)
        {
            var walkedItems = new ConcurrentBag<object>();

            var stack = new Stack<object>();
            var visited = new HashSet<object>(new ReferenceComparer());
            stack.Push(target);
            while (stack.Count > 0)
            {
                counter++;
                var candidate = stack.Pop();
                if (candidate == null || !visited.Add(candidate))
                    continue;
                var candidateType = candidate.GetType();

                LogMessage("Candidate: " + candidate.GetType().Name + ", items in stack: " + stack.Count);
                if (IsAccepted(candidateType))
                {
                    // Arrays and other enumerables are containers here: their elements are pushed
                    // below; the container joins the result only with includeArraysInResult.
                    if (includeArraysInResult || !(candidate.GetType().IsArray || candidate is IEnumerable))
                        walkedItems.Add(candidate);

                    AcceptedProperties(candidate, candidateType).Each(stack.Push);
                    AcceptedChildItemsIfCollectionImplementsEnumerable(candidate).Each(stack.Push);

                    // Computed once per candidate and shared by the three attribute scans below.
                    var acceptableProperties = AcceptableProperties(candidateType);
                    // The wrappers are pushed like any other object, so they reach the result only
                    // if their own type passes IsAccepted when popped.
                    AcceptedLocalizableProperties(candidate, acceptableProperties).Each(stack.Push);
                    AcceptedRequiredProperties(candidate, acceptableProperties).Each(stack.Push);
                    AcceptedObsoleteProperties(candidate, acceptableProperties).Each(stack.Push);
                }
            }
            return walkedItems;
        }


        /// <summary>
        /// Arrays and types whose full name starts with "System" get no attribute scan, so a
        /// candidate from those namespaces yields no wrappers.
        /// </summary>
        private List<PropertyInfo> AcceptableProperties(Type candidateType)
        {
            if (candidateType.IsArray || candidateType.FullName.StartsWith("System"))
                return new List<PropertyInfo>();


            // Interfaces are compared to ISharePointApplication by simple name only, so any
            // interface with that name keeps its implemented members eligible.
            var allTypeInterfaceMethods =
                from interf in candidateType.GetInterfaces()
                where interf.Name != typeof(ISharePointApplication).Name
                let interfaceMap = candidateType.GetInterfaceMap(interf)
                from method in interfaceMap.TargetMethods
                select method;

            var methods = allTypeInterfaceMethods.ToList();

            // A property is kept unless its getter or setter, public or not, implements a member
            // of one of the remaining interfaces; a missing accessor yields null, which never
            // matches.
            var properties = candidateType
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(prop => !allTypeInterfaceMethods.Contains(prop.GetGetMethod(true)))
                .Where(prop => !allTypeInterfaceMethods.Contains(prop.GetSetMethod(true)));

            return properties.ToList();
        }


        /// <summary>
        /// Only string properties carrying LocalizablePropertyAttribute, including one inherited
        /// from an overridden property, become LocalizableProperty wrappers; other types with the
        /// attribute are ignored.
        /// </summary>
        private List<LocalizableProperty> AcceptedLocalizableProperties(object candidate, IEnumerable<PropertyInfo> acceptableProperties)
        {
            return acceptableProperties
                .Where(prop => prop.GetCustomAttributes(typeof(LocalizablePropertyAttribute), true).Any())
                .Where(prop => prop.PropertyType == typeof(string))
                .Select(stringProperty => new LocalizableProperty(candidate, stringProperty))
                .ToList();
        }


        /// <summary>
        /// Unlike the localizable scan, any property type qualifies here and in the obsolete scan
        /// below.
        /// </summary>
        private List<RequiredProperty> AcceptedRequiredProperties(object candidate, IEnumerable<PropertyInfo> acceptableProperties)
        {
            return acceptableProperties
                .Where(prop => prop.GetCustomAttributes(typeof(RequiredPropertyAttribute), true).Any())
                .Select(stringProperty => new RequiredProperty(candidate, stringProperty))
                .ToList();
        }


        private List<ObsoleteProperty> AcceptedObsoleteProperties(object candidate, IEnumerable<PropertyInfo> acceptableProperties)
        {
            return acceptableProperties
                .Where(prop => prop.GetCustomAttributes(typeof(ObsoletePropertyAttribute), true).Any())
                .Select(stringProperty => new ObsoleteProperty(candidate, stringProperty))
                .ToList();
        }


        /// <summary>
        /// Yields nothing for non-enumerables; elements are produced lazily while Each pushes them
        /// onto the stack.
        /// </summary>
        private IEnumerable<object> AcceptedChildItemsIfCollectionImplementsEnumerable(object target)
        {
            var targetIsEnumerable = target as IEnumerable;
            if (targetIsEnumerable == null)
                yield break;

            foreach (var child in targetIsEnumerable)
            {
                yield return child;
            }
        }
    }
}
