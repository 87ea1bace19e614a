/*
 * Finds the visitors of a run: every concrete class of the visitor type (IVisitor here; rules,
 * metrics, dependencies or inventory in the subclasses) in the assemblies of the request's visitor
 * folder, or beside the engine when the request names none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine;
using OBNOZO.Sdk;

internal class ServiceBinding : AnalysisNotifierBase<IAnalysisRequest, IEnumerable<IVisitor>>
{
    public ServiceBinding()
    {
    }

    internal virtual Type GetVisitorType()
    {
        return typeof(IVisitor);
    }

    public IEnumerable<IVisitor> GetVisitorsInFolder(string folder)
    {
        return new VisitorLoader<IVisitor>().GetVisitors(GetVisitorType(), folder);
    }

    public override void Publish(IAnalysisRequest request)
    {
        RaiseLog(this, 1, EncodedStringLoader.DecryptString(2070539774));
        var visitors = GetVisitorsInFolder(request.FolderWithVisitors).ToList();
        Logger.InfoFormat("{0} visitors of type {1} found.", visitors.Count, GetVisitorType().Name);
        RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070539774));
        RaiseResult(visitors);
    }
}
