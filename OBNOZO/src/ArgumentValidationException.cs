/*
 * Builds an argument error from two given values and a detail string, always with the default
 * error code. The message comes from a static helper called inside the base constructor call, so
 * the argument checks run before the base exception exists.
 */
using System.Text;
using OBNOZO.Sdk.Utilities;

/// <summary>
/// Provides an exception for invalid arguments.
/// </summary>
internal class ArgumentValidationException : ContextualException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ArgumentValidationException"/> class.
    /// </summary>
    /// <param name="firstValue"> The first value. </param>
    /// <param name="secondValue"> The second value. </param>
    /// <param name="details"> The details. </param>
    internal ArgumentValidationException(string firstValue, string secondValue, string details)
        : base(default(ErrorCode), GetReason(firstValue, secondValue, details))
    {
    }

    /// <summary>
    /// Gets the reason.
    /// </summary>
    /// <param name="firstValue"> The first value. </param>
    /// <param name="secondValue"> The second value. </param>
    /// <param name="details"> The details. </param>
    /// <returns> A string. </returns>
    private static string GetReason(string firstValue, string secondValue, string details)
    {
        // A null or empty first or second value throws here, out of the constructor, so no
        // ArgumentValidationException is created; details is not checked.
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => firstValue, firstValue);
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => secondValue, secondValue);

        StringBuilder builder = new StringBuilder();
        // The message has four lines: the details, then the two values formatted into one line,
        // then two fixed lines. A null details value formats as empty text, and the result ends
        // with a line break.
        builder.AppendFormat(EncodedStringLoader.DecryptString(2070541687), details);
        builder.AppendLine();
        builder.AppendFormat(EncodedStringLoader.DecryptString(2070541641), firstValue, secondValue);
        builder.AppendLine();
        builder.AppendLine(EncodedStringLoader.DecryptString(2070541619));
        builder.AppendLine(EncodedStringLoader.DecryptString(2070541748));
        return builder.ToString();
    }
}
