/*
 * Argument guards that throw with the parameter name taken from a lambda such as () => rootObject,
 * so the name stays right after a rename.
 */
namespace OBNOZO.Sdk.Utilities
{
    using System;
    using System.Diagnostics;
    using System.Linq.Expressions;

    public static class Contract
    {

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static void RequiresArgumentNonNull<T>(Expression<Func<T>> selector, T argument)
        {
            if (Equals(argument, default(T)))
            {
                throw new ArgumentNullException(ExtractMemberName(selector));
            }
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static void RequiresArgumentNonNullAndNonEmptyString(Expression<Func<string>> selector, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException(ExtractMemberName(selector));
            }
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private static string ExtractMemberName<T>(Expression<Func<T>> selector)
        {
            return (selector.Body as MemberExpression).Member.Name;
        }
    }
}
