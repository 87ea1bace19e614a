/*
 * The registration call the app model makes while it builds up (the content type references and
 * fields of list schemas). Nothing in this build reads registered elements back (the dependency
 * analysis walks the model itself), so registering keeps nothing.
 */
namespace OBNOZO.Sdk.Model.Apps
{
    using OBNOZO.Sdk.Dependencies;

    public static class PackageExtensions
    {
        /// <summary>
        /// Registers an element of the package; nothing is kept (see above).
        /// </summary>
        public static void Register(this IPackage package, IDependencyInformationProvider element)
        {
        }
    }
}
