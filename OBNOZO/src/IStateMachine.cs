/// <summary>
/// State machine contract (running flag, current state, reset), with interfaces to expose one and
/// to refresh.
/// </summary>
internal interface IStateMachine
{
    bool IsRunning();
    object GetCurrent();
    void Reset();
}

internal interface IStateHolder
{
    IStateMachine GetStateMachine();
}

internal interface IRefreshable
{
    void Refresh();
}
