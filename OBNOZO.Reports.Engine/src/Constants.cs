/*
 * Key spaces under which the dependency grids ask IDStorage for ids: packages, dependency types,
 * target elements, element types and visitor names.
 */
namespace OBNOZO.Reports.Engine
{
    public static class Constants
    {
        public const string OBNOZO_PackageProperty = "package";
        public const string OBNOZO_DependencyTypeProperty = "dependencytype";
        public const string OBNOZO_TargetElementDisplayNameProperty = "target";
        public const string OBNOZO_ElementTypeProperty = "elementtype";
        public const string OBNOZO_VisitorNameProperty = "visitor";
    }
}
