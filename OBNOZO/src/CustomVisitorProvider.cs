/*
 * Supplies the visitors given at construction to every run, instead of looking them up.
 */
using System.Collections.Generic;
using OBNOZO.Engine;
using OBNOZO.Sdk;

internal sealed class CustomVisitorProvider : AnalysisNotifierBase<IAnalysisRequest, IEnumerable<IVisitor>>
{
    private readonly IVisitor[] visitors;

    internal CustomVisitorProvider(IVisitor[] visitors)
    {
        OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => visitors, visitors);
        this.visitors = visitors;
    }

    public override void Publish(IAnalysisRequest request)
    {
        RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070539774));
        RaiseResult(this.visitors);
    }
}
