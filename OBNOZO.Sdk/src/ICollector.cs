/*
 * Collects from one target; contravariance lets a collector for a base type handle derived
 * targets.
 */
using OBNOZO.Sdk.Model;
using System;

namespace OBNOZO.Sdk
{
    public interface ICollector<in TTarget> : ICollector
        where TTarget : class
    {
        object Collect(TTarget target, object parentEntity, IServiceProvider serviceProvider);
    }

    /// <summary>
    /// Non-generic base, so collectors of any target type can be held alike.
    /// </summary>
    public interface ICollector
    {
    }
}
