/*
 * Sends each model element to every visitor that implements the typed visit interface for the
 * element's runtime type, and collects one ExecutionSummary per visitor. For each element type,
 * CreateCacheEntry builds the closed IVisitor<T> type and a delegate that calls its visit method
 * by reflection. The cache keeps that work to once per type. VisitCurrentItem filters visitors
 * by the visit interface they implement, skips child items marked not analyzable, and tells analysed child items
 * when their analysis is finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using OBNOZO.Engine;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;

/// <summary>
/// Provides a mechanism for visiting an engine's data model with a collection of visitors.
/// </summary>
internal sealed class AnalysisVisitorDispatcher
{
    /// <summary>
    /// Keyed by the element's runtime type, with CreateCacheEntry as the factory for new entries.
    /// </summary>
    private readonly Cache<Type, ValidatorRegistration> visitorCache;
    private readonly NotificationCollection notifications;
    private readonly IVisitor visitor;
    private readonly IEnumerable<IVisitor> visitors;
    private readonly IAnalysisRequest request;
    /// <summary>
    /// Starts at Int32.MaxValue, and only the single-visitor constructor replaces it from
    /// configuration.
    /// </summary>
    private readonly int watchdogThreshold = Int32.MaxValue;

    /// <summary>
    /// Initializes a new instance of the <see cref="AnalysisVisitorDispatcher"/> class.
    /// </summary>
    /// <param name="request">The instance of the <see cref="IAnalysisRequest"/> interface that is used to obtain services.</param>
    /// <param name="visitor">The visitor used to visit the model.</param>
    /// <param name="notifications">The notifications.</param>
    internal AnalysisVisitorDispatcher(IAnalysisRequest request, IVisitor visitor, NotificationCollection notifications)
    {
        this.visitorCache = new Cache<Type, ValidatorRegistration>(CreateCacheEntry);

        // The cache is created before these checks, and request is stored without any check.
        Contract.RequiresArgumentNonNull(() => visitor, visitor);
        Contract.RequiresArgumentNonNull(() => notifications, notifications);

        this.visitor = visitor;
        this.visitors = new[] { visitor };
        this.notifications = notifications;
        this.request = request;
        // The fallback is ten minutes in milliseconds, which is 600000.
        this.watchdogThreshold = OBNOZO.Sdk.ConfigurationHelper.GetValueAsInt(EncodedStringLoader.DecryptString(2070537869), (int)TimeSpan.FromMinutes(10.0).TotalMilliseconds);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AnalysisVisitorDispatcher"/> class.
    /// </summary>
    /// <param name="request">The instance of the <see cref="IAnalysisRequest"/> interface that is used to obtain services.</param>
    /// <param name="visitors">The visitors that visit the model.</param>
    /// <param name="notifications">The notifications.</param>
    internal AnalysisVisitorDispatcher(IAnalysisRequest request, IEnumerable<IVisitor> visitors, NotificationCollection notifications)
    {
        this.visitorCache = new Cache<Type, ValidatorRegistration>(CreateCacheEntry);

        // The sequence is turned into an array once, or reused when it already is one, so later
        // filtering does not enumerate a lazy source again. A null sequence makes ToArray throw
        // ArgumentNullException before the contract check runs.
        var visitorArray = visitors as IVisitor[] ?? visitors.ToArray();
        Contract.RequiresArgumentNonNull(() => visitorArray, visitorArray);
        Contract.RequiresArgumentNonNull(() => notifications, notifications);

        // VisitCurrentItem reads only this collection, and both constructors set it.
        this.visitors = visitorArray;
        this.notifications = notifications;
        this.request = request;
    }

    /// <summary>
    /// The logger
    /// </summary>
    private static readonly ILog _logger = LogManager.GetLogger(EncodedStringLoader.DecryptString(2070541130));

    /// <summary>
    /// Performs the generic analysis visitation logic.
    /// </summary>
    /// <param name="current">The current model artifact to visit.</param>
    /// <returns>
    /// The <see cref="ExecutionSummary" /> object associated with each visitor's analysis of the current element.
    /// </returns>
    internal IEnumerable<ExecutionSummary> VisitCurrentItem(object current)
    {
        // This call is outside the try, so a null element throws NullReferenceException to the
        // caller instead of producing a Failed summary.
        var currentType = current.GetType();

        try
        {
            // The first lookup for a type builds its registration through CreateCacheEntry, and
            // later lookups reuse it.
            var cacheEntry = visitorCache[currentType];

            string fileName = currentType.Name;

            IElementSummaryProvider summaryProvider = current as IElementSummaryProvider;

            // Elements that supply a summary are logged by its WspRelativeFilename, and all others
            // by their type name.
            if (summaryProvider != null)
                fileName = summaryProvider.GetSummary(null, true).WspRelativeFilename;

            // Where is lazy: Any, FirstOrDefault and the Select below each run the type test over
            // the array again.
            var visitors = this.visitors.Where(v => cacheEntry.GetTargetType().IsInstanceOfType(v));

            if (visitors.Any())
            {
                // A child item marked not analyzable gets a single Ignored summary credited to the
                // first matching visitor. No visitor runs for it, and OnAnalysisFinished is not
                // called.
                if (current is IChildItem && !(current as IChildItem).IsAnalyzable)
                {
                    _logger.InfoFormat(EncodedStringLoader.DecryptString(2070538093), fileName);
                    return new List<ExecutionSummary> { ExecutionSummary.Ignored(visitors.FirstOrDefault(), String.Format(EncodedStringLoader.DecryptString(2070538093), fileName)) };
                }

                _logger.Info(EncodedStringLoader.DecryptString(2070538016) + fileName);
                // ToList runs every visitor now, inside the try. A failure in any visitor
                // therefore turns the whole call into one Failed summary, and the summaries
                // already produced are dropped. OnAnalysisFinished runs only after all visitors
                // succeed.
                var result = visitors.Select(visitor => cacheEntry.Invoke(visitor, current, this.notifications)).ToList();

                if (current is IChildItem)
                {
                    _logger.Debug(EncodedStringLoader.DecryptString(2070538012) + fileName);

                    (current as IChildItem).OnAnalysisFinished();
                }

                return result;
            }
        }
        catch (Exception e)
        {
            // A failure in the lookup, a visitor or OnAnalysisFinished yields one Failed summary
            // with no visitor, wrapping the original exception.
            return new List<ExecutionSummary> { ExecutionSummary.Failed(null, new Exception(EncodedStringLoader.DecryptString(2070538234) + current.GetType().ToString(), e)) };
        }

        // When no visitor matches, the result is an empty list, never null.
        return new List<ExecutionSummary>();
    }

    /// <summary>
    /// Obtains the cached information of the visitor delegate.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>The corresponding analysis visitor cache entry.</returns>
    private static ValidatorRegistration CreateCacheEntry(Type type)
    {
        // For an element of type Foo this builds IVisitor<Foo> and looks up, by name, its method
        // taking (Foo, NotificationCollection).
        Type visitorType = typeof(IVisitor<>).MakeGenericType(type);
        // The method name is a hidden string, whose token names no method (README); IVisitor<T>
        // declares this one method, so it is taken by its parameters then.
        System.Reflection.MethodInfo methodInfo = visitorType.GetMethod(
            EncodedStringLoader.DecryptString(2070538195), 
            new Type[] { type, typeof(NotificationCollection) })
            ?? visitorType.GetMethods().Single(method => method.GetParameters().Length == 2);

        // The delegate calls the method by reflection, so an exception thrown inside a visitor
        // arrives wrapped in TargetInvocationException.
        return new ValidatorRegistration(visitorType, (visitorObject, element, report) => methodInfo.Invoke(visitorObject, new object[] { element, report }));
    }
}
