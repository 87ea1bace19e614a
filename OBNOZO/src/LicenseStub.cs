/// <summary>
/// Abstract ValueNode base with only a protected parameterless constructor.
/// </summary>
internal abstract class LicenseStub : ValueNode
{
    #region Constructor
    protected LicenseStub() { }
    #endregion
}
