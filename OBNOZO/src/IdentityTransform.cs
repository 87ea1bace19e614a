/// <summary>
/// Pairs two identity functions in a DualEvent, so both directions return their input unchanged.
/// </summary>
internal sealed class IdentityTransform<T0> : DualEvent<T0, T0, T0>
{
public IdentityTransform() : base(value => value, value => value)
{
}
}
