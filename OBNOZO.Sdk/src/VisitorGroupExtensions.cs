/*
 * Provides helpers for visitor groups. GetAnalyzer describes the assembly that defines a group.
 * GetVisitorGroupMetadata returns a group's metadata from a cache that InferMetadata fills.
 * InferMetadata picks a metadata provider, then overwrites the name, description and category from
 * the group's type and its ComponentModel attributes.
 */
using System;
using System.Linq;
using System.Reflection;
using OBNOZO.Sdk.Attributes;
using OBNOZO.Sdk.Utilities;
using System.ComponentModel;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Extension methods on <see cref="IVisitorGroup"/>.
    /// </summary>
    public static class VisitorGroupExtensions
    {

        /// <summary>
        /// AnalyzerFullName is always the assembly's simple name. When the assembly carries an
        /// AnalyzerInformation attribute, the name, URL, author and description come from the first
        /// one; otherwise only AnalyzerName is set, again to the simple name.
        /// </summary>
        public static OBNOZO.Sdk.Model.AnalyzerInfo GetAnalyzer(this IVisitorGroup visitorGroup)
        {
            var assembly = visitorGroup.GetType().Assembly;
            var name = assembly.GetName().Name;

            var analyzerInfo = new OBNOZO.Sdk.Model.AnalyzerInfo();
            analyzerInfo.AnalyzerFullName = name;

            var analyzerInformationAttributes = from object attribute in assembly.GetCustomAttributes(typeof(AnalyzerInformation), false) select attribute as AnalyzerInformation;

            if (analyzerInformationAttributes.Any())
            {
                analyzerInfo.AnalyzerName = analyzerInformationAttributes.First().AnalyzerName;
                analyzerInfo.AnalyzerUrl = analyzerInformationAttributes.First().AnalyzerUrl;
                analyzerInfo.AnalyzerAuthor = analyzerInformationAttributes.First().AnalyzerAuthor;
                analyzerInfo.AnalyzerDescription = analyzerInformationAttributes.First().AnalyzerDescription;
            }
            else
            {
                analyzerInfo.AnalyzerName = name;
            }

            return analyzerInfo;
        }

        /// <summary>
        /// InferMetadata is given to the cache as the function that builds an entry for a group.
        /// </summary>
        private static readonly Cache<IVisitorGroup, VisitorGroupMetadata> _metadataCache = new Cache<IVisitorGroup, VisitorGroupMetadata>(InferMetadata);

        /// <summary>
        /// Returns the <see cref="VisitorGroupMetadata"/> for a given <see cref="IVisitorGroup"/>
        /// </summary>
        /// <param name="visitorGroup">The <see cref="IVisitorGroup"/> to retrieve metadata for.</param>
        /// <returns>The <see cref="VisitorGroupMetadata"/> for <paramref name="visitorGroup"/>.</returns>
        public static VisitorGroupMetadata GetVisitorGroupMetadata(this IVisitorGroup visitorGroup)
        {
            Contract.RequiresArgumentNonNull(() => visitorGroup, visitorGroup);

            return _metadataCache[visitorGroup];
        }

        public static VisitorGroupMetadata GetVisitorGroupMetadata(this Type visitorGroupType)
        {
            // Types that do not implement IVisitorGroup are refused with ArgumentException.
            // Accepted types need a public parameterless constructor, because a fresh instance is
            // created on every call.
            if (!typeof(IVisitorGroup).IsAssignableFrom(visitorGroupType))
            {
                throw new ArgumentException("Type does not implement IVisitorGroup");
            }
            var instance = (IVisitorGroup)Activator.CreateInstance(visitorGroupType);
            return instance.GetVisitorGroupMetadata();
        }

        private static VisitorGroupMetadata InferMetadata(IVisitorGroup visitorGroup)
        {
            // Provider order is: the first IVisitorGroupMetadataProvider attribute that
            // GetAttributes finds on the group, else the group itself if it implements the
            // interface, else the minimal provider based on the type name.
            var metadataProvider = visitorGroup.GetAttributes<IVisitorGroupMetadataProvider>()
                .FirstOrDefault(() => visitorGroup as IVisitorGroupMetadataProvider ?? new VisitorGroupMinimalMetadataProvider(visitorGroup));

            var visitorGroupMetadata = metadataProvider.GetVisitorGroupMetadata();

            // The provider's name, description and category are all replaced below. For example,
            // NamingGroup in My.Checks with [Category("Naming")] and no Description yields name
            // My.Checks.NamingGroup, category Naming and an empty description.
            var name = visitorGroup.GetType().FullName;

            // Only attributes declared on the type itself count, because inherit is false.
            var objectDescAttrs = visitorGroup.GetType().GetCustomAttributes(typeof(DescriptionAttribute), false);
            var description = "";
            if (objectDescAttrs.Length > 0)
            {
                description = ((DescriptionAttribute)objectDescAttrs[0]).Description;
            }

            var categoryName = visitorGroup.GetType().Name;
            var objectCategoryAttrs = visitorGroup.GetType().GetCustomAttributes(typeof(CategoryAttribute), false);
            if (objectCategoryAttrs.Length > 0)
            {
                categoryName = ((CategoryAttribute)objectCategoryAttrs[0]).Category;
            }

            visitorGroupMetadata.Name = name;
            visitorGroupMetadata.Description = description;
            visitorGroupMetadata.Category = categoryName;

            return visitorGroupMetadata;
        }

    }
}
