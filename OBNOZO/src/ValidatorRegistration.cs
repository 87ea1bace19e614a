/*
 * Pairs a target type with a handler that takes two objects and a NotificationCollection. Both are
 * fixed at construction and stored without null checks.
 */
using System;
using OBNOZO.Sdk;

internal sealed class ValidatorRegistration
{
    private readonly Action<object, object, NotificationCollection> handler;
    private readonly Type targetType;

    public ValidatorRegistration(Type targetType, Action<object, object, NotificationCollection> method)
    {
        this.targetType = targetType;
        handler = method;
    }

    public Action<object, object, NotificationCollection> GetHandler()
    {
        return handler;
    }

    public Type GetTargetType()
    {
        return targetType;
    }

    /// <summary>
    /// Runs the handler for one visitor and element; an exception from the visitor passes on.
    /// </summary>
    public ExecutionSummary Invoke(IVisitor visitor, object element, NotificationCollection notifications)
    {
        handler(visitor, element, notifications);
        return ExecutionSummary.Succeeded(visitor);
    }
}
