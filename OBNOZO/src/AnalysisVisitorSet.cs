/*
 * Pairs an analysis request with the visitors that will process it and exposes both through
 * read-only properties.
 */
using OBNOZO.Engine;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Utilities;
using System.Collections.Generic;
using System.Linq;

internal sealed class AnalysisVisitorSet : IVisitorRequest
{
    private readonly IAnalysisRequest __request;
    private readonly System.Collections.Generic.IEnumerable<IVisitor> __visitors;

    internal AnalysisVisitorSet(IAnalysisRequest request, System.Collections.Generic.IEnumerable<IVisitor> visitors)
    {
        // A lazy sequence is copied into an array once, so Visitors does not re-run it on each
        // read. An array passed in is kept as is, so later changes to it remain visible.
        IVisitor[] visitorArray = visitors as IVisitor[] ?? visitors.ToArray();
        Contract.RequiresArgumentNonNull(() => visitorArray, visitorArray);
        Contract.RequiresArgumentNonNull(() => request, request);

        this.__visitors = visitorArray;
        this.__request = request;
    }

    public IAnalysisRequest Request
    {
        get
        {
            return this.__request;
        }
    }

    public IEnumerable<IVisitor> Visitors
    {
        get
        {
            return this.__visitors;
        }
    }
}
