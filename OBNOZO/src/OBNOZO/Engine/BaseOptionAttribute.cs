/*
 * Stores the names, required flag and help text common to option attributes. The names can only be
 * set from inside this assembly, through SetShortName and SetLongName.
 */
using System;

namespace OBNOZO.Engine
{
    /// <summary>
    /// Base class for attributes that describe a command line option.
    /// </summary>
    public abstract class BaseOptionAttribute : Attribute
    {
        private string shortName;
        private string longName;
        private bool required;
        private string helpText;

        protected BaseOptionAttribute()
        {
        }

        public string ShortName
        {
            get { return this.shortName; }
        }

        /// <summary>
        /// The short name must be at most one character. For example, "v" is kept and "ab" throws
        /// ArgumentException. Null or empty is accepted but counts as absent for HasShortName.
        /// </summary>
        internal void SetShortName(string value)
        {
            if (value != null && value.Length > 1)
            {
                throw new ArgumentException("The short name of an option must not be longer than one character.");
            }
            this.shortName = value;
        }

        public string LongName
        {
            get { return this.longName; }
        }

        internal void SetLongName(string value)
        {
            this.longName = value;
        }

        /// <summary>
        /// Virtual so a derived attribute can change how Required is read or stored.
        /// </summary>
        public virtual bool Required
        {
            get { return this.required; }
            set { this.required = value; }
        }

        internal bool HasShortName()
        {
            return !String.IsNullOrEmpty(this.shortName);
        }

        internal bool HasLongName()
        {
            return !String.IsNullOrEmpty(LongName);
        }

        public string HelpText
        {
            get { return this.helpText; }
            set { this.helpText = value; }
        }
    }
}
