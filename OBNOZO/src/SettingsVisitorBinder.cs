/*
 * Selects the visitors of a run in two steps: the first loads the settings for the request and its
 * visitors, the second keeps the visitors the settings enable. The failures, status messages and
 * progress of both steps are passed on as this step's own.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk;

internal sealed class SettingsVisitorBinder : AnalysisNotifierBase<IVisitorRequest, IEnumerable<IVisitor>>
{
    private readonly IStatusChannel<IVisitorRequest, IAnalysisContext> first;

    internal SettingsVisitorBinder(IStatusChannel<IVisitorRequest, IAnalysisContext> first, IStatusChannel<IAnalysisContext, IEnumerable<IVisitor>> second)
    {
        OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => first, first);
        OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => second, second);
        this.first = first;

        first.Subscribe(new Action<IAnalysisContext>(second.Publish));
        second.Subscribe(new Action<IEnumerable<IVisitor>>(RaiseResult));
        first.Subscribe(new Action<ProcessingException>(RaiseFailure));
        second.Subscribe(new Action<ProcessingException>(RaiseFailure));
        first.Subscribe(new Action<ExecutionStatusMessage>(RaiseStatus));
        second.Subscribe(new Action<ExecutionStatusMessage>(RaiseStatus));
        first.Subscribe(new Action<object, int, string>(RaiseLog));
        second.Subscribe(new Action<object, int, string>(RaiseLog));
    }

    public override void Publish(IVisitorRequest selection)
    {
        this.first.Publish(selection);
    }
}
