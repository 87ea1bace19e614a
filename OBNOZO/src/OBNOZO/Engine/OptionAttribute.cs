/*
 * Marks a property as a command-line option with a short and a long name, at least one of which
 * must be non-empty, and an optional mutually exclusive set name.
 */
using System;

namespace OBNOZO.Engine
{
    [AttributeUsage(AttributeTargets.Property)]
    public class OptionAttribute : BaseOptionAttribute
    {
        private string uniqueName;
        private string mutuallyExclusiveSet;

        public OptionAttribute(string shortName, string longName)
        {
            // Set unique to the short name, if that is empty, use the long name
            // if neither of them are set, throw an exception
            if (!string.IsNullOrEmpty(shortName))
            {
                uniqueName = shortName;
            }
            else if (!string.IsNullOrEmpty(longName))
            {
                uniqueName = longName;
            }

            // Example: ("o", "output") gives the primary name "o", (null, "output") gives
            // "output", and (null, "") throws InvalidOperationException.
            if (uniqueName == null)
            {
                throw new InvalidOperationException();
            }

            SetShortName(shortName);
            SetLongName(longName);
        }

        internal string GetPrimaryName()
        {
            return uniqueName;
        }

        public string MutuallyExclusiveSet
        {
            get
            {
                return mutuallyExclusiveSet;
            }
            set
            {
                // Null or empty becomes "default"; until a value is assigned, the getter returns
                // null.
                if (string.IsNullOrEmpty(value))
                {
                    mutuallyExclusiveSet = "default";

                    return;
                }

                mutuallyExclusiveSet = value;
            }
        }
    }
}
