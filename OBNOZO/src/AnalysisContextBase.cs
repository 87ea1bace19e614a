/*
 * What the report job needs for one run: the request, the loaded application whose enumerated
 * items are visited, and the visitors selected for the run.
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;

internal class AnalysisContextBase
{
    private readonly IAnalysisRequest request;
    private readonly ISharePointApplication application;
    private readonly IVisitor[] visitors;

    internal AnalysisContextBase(IAnalysisRequest request, ISharePointApplication application, IEnumerable<IVisitor> visitors)
    {
        Contract.RequiresArgumentNonNull(() => request, request);
        Contract.RequiresArgumentNonNull(() => application, application);
        Contract.RequiresArgumentNonNull(() => visitors, visitors);
        this.request = request;
        this.application = application;
        this.visitors = visitors.ToArray();
    }

    public IAnalysisRequest GetRequest()
    {
        return this.request;
    }

    /// <summary>
    /// The loaded application; its Enumerated items are what the visitors visit.
    /// </summary>
    public ISharePointApplication GetInputCollection()
    {
        return this.application;
    }

    public IEnumerable<IVisitor> GetVisitors()
    {
        return this.visitors;
    }
}
