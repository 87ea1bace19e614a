/*
 * Offers helpers for visitors: version filtering, message templates, analyzer info and metadata
 * lookup. GetVisitorMetadata serves metadata from a cache that InferVisitorMetadata fills, but
 * refreshes the configuration-comment properties from the visitor on every call. MessageTemplate
 * and the version check both read through GetVisitorMetadata.
 */
using System;
using System.Linq;
using OBNOZO.Sdk.Attributes;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Extension methods on <see cref="IVisitor"/>.
    /// </summary>
    public static class VisitorExtensions
    {
        private static readonly Cache<IVisitor, VisitorMetadata> _metadataCache = new Cache<IVisitor, VisitorMetadata>(InferVisitorMetadata);

        public static bool IsVisitorValidForSharePointVersion(this IVisitor visitor, IChildItem childItem, out string[] supportedVersionsOfVisitor, out int targetSharePointVesionOfItem)
        {
            // The out values are set first, so callers get 0 and an empty array when the item has
            // no parent package.
            targetSharePointVesionOfItem = 0;
            supportedVersionsOfVisitor = new string[0];

            var package = childItem.ParentPackage;
            if (package == null)
            {
                // Items outside any package are always treated as valid.
                return true;
            }

            targetSharePointVesionOfItem = package.TargetSharePointVersion;

            supportedVersionsOfVisitor = visitor.GetVisitorMetadata().SharePointVersion;
            // The package's numeric target version is matched as text against the visitor's list,
            // so 15 against {"14", "15"} passes. A null or empty list makes the visitor invalid
            // for a packaged item.
            if (supportedVersionsOfVisitor != null && supportedVersionsOfVisitor.Any()
                && supportedVersionsOfVisitor.Contains(targetSharePointVesionOfItem.ToString()))
            {
                return true;
            }

            return false;
        }

        public static string MessageTemplate(this IVisitor rule)
        {
            Contract.RequiresArgumentNonNull(() => rule, rule);

            // This message is the format template used by the metric Notify overloads, with {0} as
            // the element name and {1} as the number.
            return rule.GetVisitorMetadata().Message;
        }

        /// <summary>
        /// Built the same way as the visitor group version: the analyzer is described by the
        /// assembly that defines the visitor's type.
        /// </summary>
        public static AnalyzerInfo GetAnalyzer(this IVisitor visitor)
        {
            var assembly = visitor.GetType().Assembly;
            var name = assembly.GetName().Name;

            var analyzerInfo = new AnalyzerInfo();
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
        /// Returns the <see cref="VisitorMetadata"/> for a given <see cref="IVisitor"/>
        /// </summary>
        /// <param name="visitor">The <see cref="IVisitor"/> to retrieve metadata for.</param>
        /// <returns>The <see cref="VisitorMetadata"/> for <paramref name="visitor"/>.</returns>
        public static VisitorMetadata GetVisitorMetadata(this IVisitor visitor)
        {
            Contract.RequiresArgumentNonNull(() => visitor, visitor);

            var visitorMetadata = _metadataCache[visitor];
            // These three properties are copied onto the metadata from the cache on every call, so
            // the returned object reflects the visitor's current values.
            visitorMetadata.ConfigurationCommentVisitor = visitor.ConfigurationCommentVisitor;
            visitorMetadata.ConfigurationCommentVisitorGroup = visitor.ConfigurationCommentVisitorGroup;
            visitorMetadata.ConfigurationCommentAnalyzer = visitor.ConfigurationCommentAnalyzer;
            return visitorMetadata;
        }

        public static VisitorMetadata GetVisitorMetadata(this Type visitorType)
        {
            if (!typeof(IVisitor).IsAssignableFrom(visitorType))
            {
                throw new ArgumentException("Type does not implement IVisitor");
            }
            // Needs a public parameterless constructor. Types that do not implement IVisitor get
            // ArgumentException before any instance is made.
            var instance = (IVisitor)Activator.CreateInstance(visitorType);
            return instance.GetVisitorMetadata();
        }

        private static VisitorMetadata InferVisitorMetadata(IVisitor visitor)
        {
            // Provider order is: the first IVisitorMetadataProvider attribute, such as
            // RuleMetadataAttribute, else the visitor itself if it implements the interface, else
            // VisitorMinimalMetadataProvider.
            var metadataProvider = visitor.GetAttributes<IVisitorMetadataProvider>()
                .FirstOrDefault(() => visitor as IVisitorMetadataProvider ?? new VisitorMinimalMetadataProvider(visitor));

            var visitorMetadata = metadataProvider.GetVisitorMetadata(visitor);
            // Name and FullName always come from the visitor type, whatever the provider set;
            // My.Rules.CheckNames gives CheckNames and My.Rules.CheckNames.
            visitorMetadata.Name = visitor.GetType().Name;
            visitorMetadata.FullName = visitor.GetType().FullName;

            return visitorMetadata;
        }
    }
}
