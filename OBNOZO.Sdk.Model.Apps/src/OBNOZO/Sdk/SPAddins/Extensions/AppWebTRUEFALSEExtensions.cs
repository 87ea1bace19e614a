/*
 * Reads the AppWebTRUEFALSE enumeration as a plain boolean, treating the three spellings of true
 * as true and everything else as false.
 */
namespace OBNOZO.Sdk.SPAddins.Extensions {
    using System;
    using OBNOZO.Sdk.Model.Apps;

    /// <summary>
    /// Provide extensions for the AppWebTRUEFALSE type
    /// </summary>
    public static class AppWebTRUEFALSEExtensions {

        /// <summary>
        /// Return if the value represent is true
        /// </summary>
        public static Boolean IsTrue(this AppWebTRUEFALSE trueFalse) {
            return (trueFalse == AppWebTRUEFALSE.True || trueFalse == AppWebTRUEFALSE.TRUE || trueFalse == AppWebTRUEFALSE.@true);
        }

        /// <summary>
        /// Convert a TrueFalse value to a boolean
        /// </summary>
        public static Boolean ToBoolean(this AppWebTRUEFALSE trueFalse) {
            return trueFalse.IsTrue();
        }
    }
}
