/*
 * Collects the Type objects of several group classes into public static fields, giving code one
 * shared place to reach a group type without writing typeof itself.
 */
using System;

namespace OBNOZO.Metrics
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public static class VisitorGroups
    {
        public static Type ArtefactsGroup = typeof(ArtefactsGroup);
        public static Type LanguagesGroup = typeof(LanguagesGroup);
        public static Type OperationsGroup = typeof(OperationsGroup);
        public static Type SecurityGroup = typeof(SecurityGroup);
        public static Type LinesOfCodeGroup = typeof(LinesOfCodeGroup);
        public static Type FarmStabilityGroup = typeof(FarmStabilityGroup);
    }
}
