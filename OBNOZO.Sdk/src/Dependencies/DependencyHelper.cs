/*
 * Helpers for dependency identity and display. Identifiers are made safe for use as node ids in
 * reports (ReportHelper.MakeSafeId); a unique identifier is the element's type name joined with
 * the given parts. Category and description come from a type's Category and Description
 * attributes, and fall back to the type name. The tree flags come from its DependencyInformation
 * attribute and are false without one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Dependencies
{
    public static class DependencyHelper
    {
        public static string MakeSafeID(string id)
        {
            return ReportHelper.MakeSafeId(id);
        }

        /// <summary>
        /// For a FeatureDefinition with parts "MyFeature" and "1234" this gives
        /// "FeatureDefinition_MyFeature_1234", made safe.
        /// </summary>
        public static string MakeSafeUniqueIdentifier(object self, params string[] parts)
        {
            return MakeSafeID(string.Join("_", new[] { self.GetType().Name }.Concat(parts)));
        }

        public static string GetCategoryFromType(Type type)
        {
            var attribute = type.GetAttributes<CategoryAttribute>().FirstOrDefault();
            return attribute != null ? attribute.Category : type.Name;
        }

        public static string GetCategoryFromObject(object element)
        {
            return GetCategoryFromType(element.GetType());
        }

        public static string GetDescriptionFromType(Type type)
        {
            var attribute = type.GetAttributes<DescriptionAttribute>().FirstOrDefault();
            return attribute != null ? attribute.Description : type.Name;
        }

        public static string GetDescriptionFromObject(object element)
        {
            return GetDescriptionFromType(element.GetType());
        }

        public static bool GetCanHaveChilds(Type type)
        {
            var attribute = type.GetAttributes<DependencyInformationAttribute>().FirstOrDefault();
            return attribute != null && attribute.CanContainElements;
        }

        public static bool GetOmitElement(Type type)
        {
            var attribute = type.GetAttributes<DependencyInformationAttribute>().FirstOrDefault();
            return attribute != null && attribute.OmitElementInTree;
        }

        public static bool GetOmitNoNotifications(Type type)
        {
            var attribute = type.GetAttributes<DependencyInformationAttribute>().FirstOrDefault();
            return attribute != null && attribute.OmitElementIfNoNotifications;
        }
    }
}
