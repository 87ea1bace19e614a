/// <summary>
/// Mutable holder of a ValueHolder target, a name and an enabled flag, which always reports the
/// fixed kind 1 through GetKind.
/// </summary>
internal sealed class OptionsHolder : ByteKindProvider
{
	private ValueHolder target;
	private string name;
	private bool enabled;
	public OptionsHolder()
	{
	}
	public ValueHolder GetTarget()
	{
		return this.target;
	}
	public void SetTarget(ValueHolder value)
	{
		this.target = value;
	}
	public string GetName()
	{
		return this.name;
	}
	public void SetName(string value)
	{
		this.name = value;
	}
	public bool IsEnabled()
	{
		return this.enabled;
	}
	public void SetEnabled(bool value)
	{
		this.enabled = value;
	}
	public override byte GetKind()
	{
		return 1;
	}
}
