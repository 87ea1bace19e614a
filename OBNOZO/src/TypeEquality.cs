/// <summary>
/// Compares two types by structure. The same reference matches, and null never matches a non-null
/// type. By-ref, pointer and array types match only a type of the same kind (arrays also need the
/// same rank), and the check then recurses into the element types.
/// </summary>
internal static class TypeEquality
{
public static bool IsSameType(System.Type first, System.Type second)
{
if ((object) first == (object) second)
{
return true;
}
if ((object) first == null || (object) second == null)
{
return false;
}
if (first.IsByRef)
{
if (!second.IsByRef)
{
return false;
}
return IsSameType(first.GetElementType(), second.GetElementType());
}
if (second.IsByRef)
{
return false;
}
if (first.IsPointer)
{
if (!second.IsPointer)
{
return false;
}
return IsSameType(first.GetElementType(), second.GetElementType());
}
if (second.IsPointer)
{
return false;
}
if (first.IsArray)
{
if (!second.IsArray)
{
return false;
}
if (first.GetArrayRank() != second.GetArrayRank())
{
return false;
}
return IsSameType(first.GetElementType(), second.GetElementType());
}
if (second.IsArray)
{
return false;
}
// Constructed generic types are reduced to their definitions, so List<int> and List<string>
// compare equal.
if (first.IsGenericType && !first.IsGenericTypeDefinition)
{
first = first.GetGenericTypeDefinition();
}
if (second.IsGenericType && !second.IsGenericTypeDefinition)
{
second = second.GetGenericTypeDefinition();
}
if ((object) first == (object) second)
{
return true;
}
return false;
}
}
