/// <summary>
/// Raises two separately subscribed handler lists from one source. Each Raise maps the source
/// through the first and second selectors given at construction and passes each result to its
/// matching list. Subscribers pick the projection they want, and either list can be changed from
/// any thread without locks.
/// </summary>
internal class DualEvent<TSource, TFirst, TSecond>
{
	private readonly System.Func<TSource, TFirst> firstSelector;
	private readonly System.Func<TSource, TSecond> secondSelector;
	private System.Action<TFirst> firstHandlers;
	private System.Action<TSecond> secondHandlers;
	internal DualEvent(System.Func<TSource, TFirst> first, System.Func<TSource, TSecond> second)
	{
		OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull<System.Func<TSource, TFirst>>(() => first, first);
		OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull<System.Func<TSource, TSecond>>(() => second, second);
		this.firstSelector = first;
		this.secondSelector = second;
	}
	/// <summary>
	/// Combines the handler with a snapshot and stores the result only if the field still holds
	/// that snapshot. Otherwise it retries with the value another thread wrote.
	/// </summary>
	internal void AddFirstHandler(System.Action<TFirst> handler)
	{
		System.Action<TFirst> current = this.firstHandlers;
		System.Action<TFirst> expected;
		do
		{
			expected = current;
			System.Action<TFirst> combined = (System.Action<TFirst>)System.Delegate.Combine(expected, handler);
			current = System.Threading.Interlocked.CompareExchange<System.Action<TFirst>>(ref this.firstHandlers, combined, expected);
		}
		while (current != expected);
	}
	internal void RemoveFirstHandler(System.Action<TFirst> handler)
	{
		System.Action<TFirst> current = this.firstHandlers;
		System.Action<TFirst> expected;
		do
		{
			expected = current;
			// Removing a handler that was never added leaves the list unchanged, and removing the
			// last one leaves the field null.
			System.Action<TFirst> remaining = (System.Action<TFirst>)System.Delegate.Remove(expected, handler);
			current = System.Threading.Interlocked.CompareExchange<System.Action<TFirst>>(ref this.firstHandlers, remaining, expected);
		}
		while (current != expected);
	}
	internal void AddSecondHandler(System.Action<TSecond> handler)
	{
		System.Action<TSecond> current = this.secondHandlers;
		System.Action<TSecond> expected;
		do
		{
			expected = current;
			System.Action<TSecond> combined = (System.Action<TSecond>)System.Delegate.Combine(expected, handler);
			current = System.Threading.Interlocked.CompareExchange<System.Action<TSecond>>(ref this.secondHandlers, combined, expected);
		}
		while (current != expected);
	}
	internal void RemoveSecondHandler(System.Action<TSecond> handler)
	{
		System.Action<TSecond> current = this.secondHandlers;
		System.Action<TSecond> expected;
		do
		{
			expected = current;
			System.Action<TSecond> remaining = (System.Action<TSecond>)System.Delegate.Remove(expected, handler);
			current = System.Threading.Interlocked.CompareExchange<System.Action<TSecond>>(ref this.secondHandlers, remaining, expected);
		}
		while (current != expected);
	}
	/// <summary>
	/// Both selectors run on every call, even with no subscribers, and the first runs before the
	/// second. If the first selector throws, the second list is not raised.
	/// </summary>
	internal void Raise(TSource source)
	{
		OBNOZO.Sdk.Utilities.EventExtensions.Raise<TFirst>(this.firstHandlers, this.firstSelector.Invoke(source));
		OBNOZO.Sdk.Utilities.EventExtensions.Raise<TSecond>(this.secondHandlers, this.secondSelector.Invoke(source));
	}
}
