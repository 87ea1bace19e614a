/*
 * Waits for one value of each of two types, set with SetFirst and SetSecond in either order. Once
 * both are present, it passes them to the projector given at construction and raises the result to
 * every registered handler. After each raise the stored values are discarded, so the next result
 * needs both values to be set again. Handlers are added and removed with lock-free
 * compare-and-swap loops, while the value slots are not synchronized.
 */
using System;
using System.Threading;
using OBNOZO.Sdk.Utilities;

/// <summary>
/// 2つの値が揃ったときに算出結果を通知するイベントです。
/// </summary>
/// <typeparam name="TFirst">1つ目の値の型</typeparam>
/// <typeparam name="TSecond">2つ目の値の型</typeparam>
/// <typeparam name="TResult">算出結果の型</typeparam>
internal sealed class Observable<TFirst, TSecond, TResult>
{
    /// <summary>
    /// 算出式
    /// </summary>
    private readonly Func<TFirst, TSecond, TResult> projector;

    /// <summary>
    /// 受け取った値
    /// </summary>
    private SlotArray values;

    /// <summary>
    /// 登録されたハンドラ
    /// </summary>
    private Action<TResult> handlers;

    /// <summary>
    /// イベントを初期化する。
    /// </summary>
    /// <param name="projector">算出式</param>
    internal Observable(Func<TFirst, TSecond, TResult> projector)
    {
        Contract.RequiresArgumentNonNull(() => projector, projector);
        // The values must exist before any setter runs. A new two-slot SlotArray is created here
        // and again after every raise.
        ResetValues();
        this.projector = projector;
    }

    /// <summary>
    /// ハンドラを登録する。
    /// </summary>
    /// <param name="handler">ハンドラ</param>
    internal void AddHandler(Action<TResult> handler)
    {
        Action<TResult> current = handlers;
        Action<TResult> original;
        do
        {
            original = current;
            Action<TResult> combined = (Action<TResult>)Delegate.Combine(original, handler);
            // CompareExchange stores the combined delegate only if handlers still holds the value
            // that was read. Otherwise it returns the newer value, and the loop combines again on
            // top of that, so an add or remove from another thread is not lost.
            current = Interlocked.CompareExchange(ref handlers, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// ハンドラを削除する。
    /// </summary>
    /// <param name="handler">ハンドラ</param>
    internal void RemoveHandler(Action<TResult> handler)
    {
        Action<TResult> current = handlers;
        Action<TResult> original;
        do
        {
            original = current;
            Action<TResult> removed = (Action<TResult>)Delegate.Remove(original, handler);
            // Uses the same retry loop as AddHandler. Delegate.Remove takes out the last
            // occurrence of the handler, and removing a handler that was never added leaves the
            // list unchanged.
            current = Interlocked.CompareExchange(ref handlers, removed, original);
        }
        while (current != original);
    }

    /// <summary>
    /// 2つ目の値を設定する。
    /// </summary>
    /// <param name="value">値</param>
    internal void SetSecond(TSecond value)
    {
        values[1] = value;
        RaiseIfComplete();
    }

    /// <summary>
    /// 1つ目の値を設定する。
    /// </summary>
    /// <param name="value">値</param>
    internal void SetFirst(TFirst value)
    {
        values[0] = value;
        RaiseIfComplete();
    }

    /// <summary>
    /// 値が揃っていれば算出結果を通知し、値を消去する。
    /// </summary>
    private void RaiseIfComplete()
    {
        if (values.IsFull())
        {
            // Called only when values.IsFull() is true. Both slots are cast back to their types
            // for the projector, and its result is raised to the handlers registered at that
            // moment.
            EventExtensions.Raise<TResult>(handlers, projector((TFirst)values[0], (TSecond)values[1]));
            // The values are cleared only after the handlers have run, so SetFirst and SetSecond
            // must both be called again before the next result.
            ResetValues();
        }
    }

    /// <summary>
    /// 受け取った値を消去する。
    /// </summary>
    private void ResetValues()
    {
        values = new SlotArray(2);
    }
}
