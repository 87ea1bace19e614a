/*
 * The settings of a run together with its visitors and request, as AnalyzerRunner reads them.
 */
using System.Collections.Generic;
using OBNOZO.Engine;
using OBNOZO.Sdk;

internal interface IAnalysisContext
{
    IEnumerable<IVisitor> GetVisitors();
    OBNOZOSettings GetSettings();
    IAnalysisRequest GetRequest();
}
