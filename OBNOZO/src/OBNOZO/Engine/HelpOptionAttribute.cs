/*
 * Marks a method on an options object as the command-line help provider, with the long name "help"
 * by default, and runs that method by reflection to get the help text. Such an option can never be
 * required.
 */
using System;
using System.Reflection;

namespace OBNOZO.Engine
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class HelpOptionAttribute : BaseOptionAttribute
    {
        /// <summary>
        /// No short name is set, only the long name "help".
        /// </summary>
        public HelpOptionAttribute() : this(null, "help") { }

        public HelpOptionAttribute(string shortName, string longName)
        {
            SetShortName(shortName);
            SetLongName(longName);
        }

        public override bool Required
        {
            get { return false; }
            set { throw new InvalidOperationException(); }
        }

        internal static void InvokeHelpMethod(object optionsObject, MethodAttributePair<MethodInfo, HelpOptionAttribute> pair, out string helpText)
        {
            helpText = null;
            MethodInfo helpMethod = pair.GetLeft();

            // The method must return string and take no parameters; otherwise
            // MemberAccessException is thrown and helpText stays null.
            if (!IsValidHelpMethod(helpMethod))
            {
                throw new MemberAccessException();
            }

            helpText = (string)helpMethod.Invoke(optionsObject, null);
        }

        private static bool IsValidHelpMethod(MethodInfo method)
        {
            return method.ReturnType == typeof(System.String) && method.GetParameters().Length == 0;
        }
    }
}
