/*
 * String helpers that replace null or empty input with fallbacks and normalize text; every method
 * accepts a null string without throwing.
 */
namespace OBNOZO.Sdk.Utilities
{
    using System;
    using System.Diagnostics;
    using System.Text.RegularExpressions;

    public static class StringExtensions
    {
        /// <summary>
        /// Returns the default item if the item supplied is null or empty.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static string OrDefault(this string item, string defaultItem)
        {
            // The lambda wraps the plain value, so the factory overload's null check always passes
            // here.
            return item.OrDefault(() => defaultItem);
        }


        /// <summary>
        /// Returns the result of the default function if the item supplied is 
        /// null or empty.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static string OrDefault(this string item, Func<string> defaultFunc)
        {
            Contract.RequiresArgumentNonNull(() => defaultFunc, defaultFunc);
            if (!string.IsNullOrEmpty(item))
                return item;

            return defaultFunc();
        }


        /// <summary>
        /// Returns the result of the string.Empty if the string is 
        /// null, otherwise it returns the passed string.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static string OrEmptyStringIfNull(this string str)
        {
            return str ?? string.Empty;
        }


        /// <summary>
        /// Returns '[Not set]' if the string is 
        /// null, otherwise it returns the passed string.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static string OrNotSetStringIfNull(this string str)
        {
            return str ?? "[Not set]";
        }
        
        
        /// <summary>
        /// Returns the new guid string if the passed string is null or empty 
        /// prepended with prefix 'SC0000-TempId-'
        /// otherwise it returns the passed string.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static string OrTempIdIfNullOrEmpty(this string str)
        {
            // Each call on an empty input creates a new Guid, so two calls never return the same
            // identifier.
            return !string.IsNullOrEmpty(str) ? str : "SC0000-TempId-" + Guid.NewGuid();
        }


        /// <summary>
        /// This method very simply replaces all occurances of '
        /// with " so that you don't risk injection attacks 
        /// when the enclosing string is to be used in 
        /// other contexts with this character as a marker.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static string Quotify(this string input)
        {
            // For example, it's becomes it"s; null input yields an empty string.
            return input.OrEmptyStringIfNull().Replace('\'', '"');
        }


        /// <summary>
        /// Use this extension method to return a string without
        /// whitespace character like whitespace, tab, newline.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static string StripWhitespace(this string input)
        {
            // \s already covers \r, \n and \t, so the pattern removes any whitespace, e.g. "a
            // b\tc" becomes "abc".
            return Regex.Replace(input.OrEmptyStringIfNull(), @"[\r\n\t\s]", "");
        }
    }
}
