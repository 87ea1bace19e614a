/*
 * Gives a typed view over IServiceProvider lookups.
 */
namespace OBNOZO.Sdk.Utilities
{
    using System;

    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// Returns the strongly typed service.
        /// </summary>
        public static TService GetService<TService>(this IServiceProvider serviceProvider) where TService : class
        {
            Contract.RequiresArgumentNonNull(() => serviceProvider, serviceProvider);
            // Yields null both when no service is registered and when the returned object is not a
            // TService.
            return serviceProvider.GetService(typeof(TService)) as TService;
        }
    }
}
