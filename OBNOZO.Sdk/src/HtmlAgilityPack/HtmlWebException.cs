/*
 * Defines the exception type that HtmlWeb operations raise, carrying only a message.
 */
using System;

namespace HtmlAgilityPack
{
    /// <summary>
    /// HtmlWeb exception
    /// </summary>
    public class HtmlWebException : Exception
    {
        public HtmlWebException(string message)
            : base(message)
        {
	    }
    }
}
