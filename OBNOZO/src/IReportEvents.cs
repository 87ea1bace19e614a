/*
 * Declares the event surface of an analysis run. Submit takes an analysis request, and handlers
 * subscribe or unsubscribe per payload type: the finished report, validation errors, processing
 * exceptions, notifications, status messages and plain strings. GetSessionId returns a string for
 * the session.
 */
using System;
using OBNOZO.Engine;
using OBNOZO.Engine.ArgumentValidation;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk;

internal interface IReportEvents
{
    void Subscribe(Action<IAnalysisReport> handler);
    void Unsubscribe(Action<IAnalysisReport> handler);
    void Subscribe(Action<ValidationErrorCollection> handler);
    void Unsubscribe(Action<ValidationErrorCollection> handler);
    void Subscribe(Action<ProcessingException> handler);
    void Unsubscribe(Action<ProcessingException> handler);
    void Subscribe(Action<Notification> handler);
    void Unsubscribe(Action<Notification> handler);
    void Subscribe(Action<ExecutionStatusMessage> handler);
    void Unsubscribe(Action<ExecutionStatusMessage> handler);
    void Subscribe(Action<string> handler);
    void Unsubscribe(Action<string> handler);
    void Submit(IAnalysisRequest request);
    string GetSessionId();
}
