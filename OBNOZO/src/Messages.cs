/*
 * Texts of the path validation messages; {0} is the path, {1} the error message.
 */
internal static class Messages
{
    internal const string InternalAttributeInappropriateException = "The validation attribute is applied to a value that is not a string.";
    internal const string PathMustBeAbsolute = "The path '{0}' must be absolute.";
    internal const string PathContainsInvalidChar = "The path '{0}' contains invalid characters.";
    internal const string PathMustNotEndWithBackSlash = "The path '{0}' must not end with a backslash.";
    internal const string ConvertPathException = "The path '{0}' cannot be used: {1}";
}
