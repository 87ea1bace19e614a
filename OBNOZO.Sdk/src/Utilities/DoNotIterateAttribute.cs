using System;

namespace OBNOZO.Sdk.Utilities
{
	/// <summary>
	/// Used to mark object properties whose enumerators shouldn't be automatically
	/// or explicitly iterated (since there's some sort of side effect of interation.)
	/// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class DoNotIterateAttribute : Attribute
	{
	}
}
