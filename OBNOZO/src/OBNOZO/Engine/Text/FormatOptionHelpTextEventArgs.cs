/*
 * Event data carrying the option attribute whose help text a handler is to format; the option is
 * fixed at construction and exposed read-only.
 */
using System;

namespace OBNOZO.Engine.Text
{
    /// <summary>
    /// Provides data for formatting the help text of an option.
    /// </summary>
    public class FormatOptionHelpTextEventArgs : EventArgs
    {
        private readonly BaseOptionAttribute _option;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormatOptionHelpTextEventArgs"/> class.
        /// </summary>
        /// <param name="option">The option.</param>
        public FormatOptionHelpTextEventArgs(BaseOptionAttribute option)
        {
            // Stored without a null check, so handlers may receive a null Option.
            _option = option;
        }

        /// <summary>
        /// Gets the option for which help text must be provided.
        /// </summary>
        public BaseOptionAttribute Option
        {
            get { return _option; }
        }
    }
}
