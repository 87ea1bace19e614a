/*
 * An analysis request together with the visitors found for it, before the settings select the
 * ones that run.
 */
using System.Collections.Generic;
using OBNOZO.Engine;
using OBNOZO.Sdk;

internal interface IVisitorRequest
{
    IAnalysisRequest Request { get; }
    IEnumerable<IVisitor> Visitors { get; }
}
