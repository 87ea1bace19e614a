/*
 * Other names that rule attributes use for a level (Critical, High, Medium, Low, Hint ...) stand
 * beside it with its value. The members stay sorted by value, and the order within a value matters:
 * ToString picks among equal values by a binary search over the members, and this order makes it
 * return the level names (CriticalError, Error, CriticalWarning, Warning, Information), which the
 * console output and the reports read back.
 */
using System.ComponentModel;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Rules are assigned one of several levels of importance and certainty: Information, Warning, Error, and
    /// Critical Error.
    /// </summary>
    public enum Severity
    {
        ApplicationCritical = CriticalError,

        /// <summary>
        /// Issues reported on CriticalError level may lead to a failed solution deployment process or the
        /// SharePoint farm can become instable after deployment. The code contains syntax errors or files
        /// or referenced elements are missing. WSPs or Apps with critical errors should not be deployed
        /// to SharePoint because they can damage the farm or could have highly negative impact.
        /// </summary>
        [Description("Issues reported on CriticalError level may lead to a failed solution deployment process or the SharePoint farm can become instable after deployment. The code contains syntax errors or files or referenced elements are missing. WSPs or Apps with critical errors should not be deployed to SharePoint because they can damage the farm or could have highly negative impact.")]
        CriticalError = 0x1,

        Critical = CriticalError,

        CRITICAL = CriticalError,

        /// <summary>
        /// Issues reported at Error level should not impact the solution deployment process or
        /// the stability of the SharePoint farm. But deployed solutions may not work as expected.
        /// Future upgrades of the solution maybe impossible or may most likely fail.
        /// WSPs or Apps with errors should only be deployed to SharePoint very carefully
        /// after the detected issues have been reviewed.
        /// </summary>
        [Description("Issues reported at Error level should not impact the solution deployment process or the stability of the SharePoint farm. But deployed solutions may not work as expected. Future upgrades of the solution maybe impossible or may most likely fail. WSPs or Apps with errors should only be deployed to SharePoint very carefully after the detected issues have been reviewed.")]
        Error = 0x2,

        ErrorShouldBeFixed = Error,

        High = Error,

        /// <summary>
        /// Issues reported at CriticalWarning level reflect issues that generally have little or
        /// no adverse effect on code behavior; they are primarily concerned with
        /// code maintainability, and correcting less-than-optimal choices for
        /// visible elements. However, for a minority of cases, these messages are considered errors.
        /// Therefore, they should be reviewed closely before they are excluded.
        /// </summary>
        [Description("Issues reported at CriticalWarning level reflect issues that generally have little or no adverse effect on code behavior; they are primarily concerned with code maintainability, and correcting less-than-optimal choices for visible elements. However, for a minority of cases, these messages are considered errors. Therefore, they should be reviewed closely before they are excluded.")]
        CriticalWarning = 0x3,

        Medium = CriticalWarning,

        Moderate = Warning,

        /// <summary>
        /// Issues reported at Warning level are generally concerned with doing things correctly
        /// to keep your code base stable, extensible, and maintainable.
        /// </summary>
       [Description("Issues reported at Warning level are generally concerned with doing things correctly to keep your code base stable, extensible, and maintainable.")]
        Warning = 0x4,

        MinorWarning = Warning,

        Low = Warning,

        Info = Information,

        Suggestion = Information,

        /// <summary>
        /// Messages at Information level are returned by rules that report information about a target, as opposed
        /// to detecting errors in a target.
        /// </summary>
        [Description("Messages at Information level are returned by rules that report information about a target, as opposed to detecting errors in a target.")]
        Information = 0x5,

        Note = Information,

        Message = Information,

        Informational = Information,

        Hint = Information,

        Hidden = Information,
    }
}
