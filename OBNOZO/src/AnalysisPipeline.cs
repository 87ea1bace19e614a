/*
 * Runs two steps one after the other as one step: the request goes to the first, whose result is
 * published to the second, whose result is this step's result. The failures, status messages and
 * progress of both steps are passed on as this step's own.
 */
using System;
using OBNOZO.Engine;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk.Model;

internal sealed class AnalysisPipeline : AnalysisNotifierBase<IAnalysisRequest, ISharePointApplication>
{
    private readonly IStatusChannel<IAnalysisRequest, AnalysisResult> first;

    internal AnalysisPipeline(IStatusChannel<IAnalysisRequest, AnalysisResult> first, IStatusChannel<AnalysisResult, ISharePointApplication> second)
    {
        OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => first, first);
        OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => second, second);
        this.first = first;

        first.Subscribe(new Action<AnalysisResult>(second.Publish));
        second.Subscribe(new Action<ISharePointApplication>(RaiseResult));
        first.Subscribe(new Action<ProcessingException>(RaiseFailure));
        second.Subscribe(new Action<ProcessingException>(RaiseFailure));
        first.Subscribe(new Action<ExecutionStatusMessage>(RaiseStatus));
        second.Subscribe(new Action<ExecutionStatusMessage>(RaiseStatus));
        first.Subscribe(new Action<object, int, string>(RaiseLog));
        second.Subscribe(new Action<object, int, string>(RaiseLog));
    }

    public override void Publish(IAnalysisRequest request)
    {
        this.first.Publish(request);
    }
}
