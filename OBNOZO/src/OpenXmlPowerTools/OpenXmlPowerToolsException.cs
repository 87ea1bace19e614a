/*
 * The exception that WmlDocument throws for a document that cannot be handled as asked, such as
 * saving one that has no file name.
 */
#pragma warning disable 1591

namespace OpenXmlPowerTools
{
    using System;

    public class OpenXmlPowerToolsException : Exception
    {
        public OpenXmlPowerToolsException(string message)
            : base(message)
        {
        }
    }
}
