/*
 * Keeps, per package, the dependency elements that the app model registers while it builds up
 * (the content type references and fields of list schemas), in registration order.
 */
namespace OBNOZO.Sdk.Model.Apps
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using OBNOZO.Sdk.Dependencies;

    public static class PackageExtensions
    {
        private static readonly ConditionalWeakTable<IPackage, List<IDependencyInformationProvider>> registered = new ConditionalWeakTable<IPackage, List<IDependencyInformationProvider>>();

        /// <summary>
        /// Registers an element of the package; null elements are ignored.
        /// </summary>
        public static void Register(this IPackage package, IDependencyInformationProvider element)
        {
            if (element == null)
            {
                return;
            }

            var list = registered.GetOrCreateValue(package);
            lock (list)
            {
                list.Add(element);
            }
        }

        /// <summary>
        /// Returns the elements registered for the package.
        /// </summary>
        public static IEnumerable<IDependencyInformationProvider> RegisteredElements(this IPackage package)
        {
            var list = registered.GetOrCreateValue(package);
            lock (list)
            {
                return list.ToArray();
            }
        }
    }
}
