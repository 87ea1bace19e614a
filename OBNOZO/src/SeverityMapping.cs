/*
 * Maps the engine's configuration severity onto the SDK severity enum, one member to the member of
 * the same name.
 */
using System;
using OBNOZO.Engine.Analysis.Configuration;

internal static class SeverityMapping
{
    /// <summary>
    /// NotSpecified has no SDK counterpart and throws InvalidOperationException. A value outside
    /// the declared members, such as a cast integer, throws ArgumentOutOfRangeException.
    /// </summary>
    internal static OBNOZO.Sdk.Severity ToSdkSeverity(this Severity severity)
    {
        switch (severity)
        {
            case Severity.NotSpecified:
                throw new InvalidOperationException(EncodedStringLoader.DecryptString(2070541972));

            case Severity.Information:
                return OBNOZO.Sdk.Severity.Information;

            case Severity.CriticalWarning:
                return OBNOZO.Sdk.Severity.CriticalWarning;

            case Severity.Warning:
                return OBNOZO.Sdk.Severity.Warning;

            case Severity.CriticalError:
                return OBNOZO.Sdk.Severity.CriticalError;

            case Severity.Error:
                return OBNOZO.Sdk.Severity.Error;

            default:
                throw new ArgumentOutOfRangeException(EncodedStringLoader.DecryptString(2070542158));
        }
    }
}
