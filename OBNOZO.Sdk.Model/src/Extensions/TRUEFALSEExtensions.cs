/*
 * Reads the TRUEFALSE enumeration as a plain boolean, treating three spellings of true as true and
 * everything else as false.
 */
namespace OBNOZO.Sdk.Model.Extensions {
    using System;

    /// <summary>
    /// Provide extensions for the TRUEFALSEType
    /// </summary>
    public static class TRUEFALSEExtensions {

        /// <summary>
        /// Return if the value represent is false
        /// </summary>
        /// <param name="truefalse">Value to compare</param>
        /// <returns>True if the value represent FALSE return true, else false</returns>
        public static Boolean IsFalse(this TRUEFALSE truefalse) {
            // Defined as the negation of IsTrue, so any member other than the three true spellings
            // counts as false, not just the false ones.
            return !IsTrue(truefalse);
        }

        /// <summary>
        /// Return if the value represent is true
        /// </summary>
        /// <param name="trueFalse">Value to compare</param>
        /// <returns>True if the value represent TRUE return true, else false</returns>
        public static Boolean IsTrue(this TRUEFALSE trueFalse) {
            return (trueFalse == TRUEFALSE.True || trueFalse == TRUEFALSE.TRUE || trueFalse==TRUEFALSE.@true);
        }

        /// <summary>
        /// Convert a TrueFalse value to a boolean
        /// </summary>
        /// <param name="trueFalse">Value to convert</param>
        /// <returns>True or False</returns>
        public static Boolean ToBoolean(this TRUEFALSE trueFalse) {
            // Gives the same result as IsTrue; the conditional adds no further mapping.
            return trueFalse.IsTrue() ? true : false;
        }
    }
}
