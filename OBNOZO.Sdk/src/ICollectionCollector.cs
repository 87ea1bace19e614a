/*
 * Collects targets from a parent entity; covariance lets a collector of a derived type stand in
 * for one of its base type.
 */
using OBNOZO.Sdk.Model;
using System;
using System.Collections.Generic;

namespace OBNOZO.Sdk
{
    public interface ICollectionCollector<out TTarget> : ICollectionCollector
        where TTarget : class
    {
        IEnumerable<TTarget> Collect(object parentEntity, IServiceProvider serviceProvider, string collectionName = null);
    }

    /// <summary>
    /// Non-generic base, so collection collectors of any target type can be held alike.
    /// </summary>
    public interface ICollectionCollector
    {
    }
}
