/*
 * Checks that a string argument is an absolute path with no invalid characters and no trailing
 * backslash, adding one message to the error collection for each failed check. A null value passes
 * with no errors, while a value that is not a string throws InvalidOperationException.
 */
using OBNOZO.Engine.ArgumentValidation;
using OBNOZO.Sdk.Utilities;
using System;
using System.IO;

internal sealed class PathValidationAttribute : OBNOZO.Engine.ArgumentValidation.ValidationAttribute
{
    public PathValidationAttribute()
    {

    }
    protected override void OnValidate(object obj, object value, ValidationErrorCollection errors)
    {
        if (null == value)
        {
            return;
        }

        string path = value as string;
        if (null == path)
        {
            throw new InvalidOperationException(Messages.InternalAttributeInappropriateException);
        }

        try
        {
            // The checks are independent, so the relative path logs\ gets both the absolute-path
            // message and the trailing-backslash message.
            if (!Path.IsPathRooted(path))
            {
                errors.Add(Messages.PathMustBeAbsolute, path);
            }

            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                errors.Add(Messages.PathContainsInvalidChar, path);
            }

            if (path.EndsWith("\\"))
            {
                errors.Add(Messages.PathMustNotEndWithBackSlash, path);
            }
        }
        catch (Exception e)
        {
            // Any exception raised by the checks becomes one message holding the path and the
            // exception text, and the exception does not propagate.
            errors.Add(string.Format(Messages.ConvertPathException, path, e.Message));
        }
    }
}
