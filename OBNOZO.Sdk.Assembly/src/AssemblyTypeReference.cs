/*
 * Wraps one Cecil type definition as the child of an AssemblyFile. OnAnalysisStarting creates and
 * builds up a method wrapper for each Cecil method, and OnAnalysisFinished discards them, so
 * MethodDefinitions is filled only between those calls. Identity combines the assembly's
 * identifier with the type's full name. Summaries point at a per-type .cs file in a "_Source"
 * folder beside the assembly's temp file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model
{
    [Category("Types")]
    [Description("Type")]
    [DependencyInformation(CanContainElements = true, OmitElementInTree = false, OmitElementIfNoNotifications = true)]
    public class AssemblyTypeReference : ChildItem<AssemblyFile>, IElementSummaryProvider, IDependencyInformationProvider
    {
        public AssemblyTypeReference()
        {
        }

        /// <summary>
        /// typeDefinition must not be null. For nested types Cecil gives full names in the form
        /// "Outer/Inner".
        /// </summary>
        public AssemblyTypeReference(TypeDefinition typeDefinition)
        {
            TypeDefinition = typeDefinition;

            FullName = TypeDefinition.FullName;
            ShortName = TypeDefinition.Name;
        }

        [XmlIgnore]
        [DoNotIterate]
        public TypeDefinition TypeDefinition { get; private set; }

        [XmlIgnore]
        public override bool IsAnalyzable { get { return Parent == null || Parent.IsAnalyzable; } }


        public string FullName { get; private set; }
        public string ShortName { get; private set; }


        [XmlIgnore]
        [DoNotIterate]
        public AssemblyMethodReference[] MethodDefinitions { get; private set; }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            // Asks the parent for line info whatever withLineInfo is, then redirects the summary
            // to the type's source file.
            var ret = Parent.GetSummary(affectedProperty, true);
            ret.Name = ReadableElementName;
            ret.SourceCodeLocation = CreateFilenameForSourceCode(ret, FullName);
            // Assumes the source path starts with the analysis location. For example, location
            // C:\a and C:\a\t\_Source\N.T.cs give "t\_Source\N.T.cs".
            ret.WspRelativeSourceCodeFilename = ret.SourceCodeLocation.Substring(ParentApplication.AnalysisLocation.Length + 1);
            return ret;
        }

        IServiceProvider serviceProvider = null;
        /// <summary>
        /// Kept so the method wrappers created in OnAnalysisStarting are built up with the same
        /// provider.
        /// </summary>
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public override void OnAnalysisStarting()
        {
            base.OnAnalysisStarting();
            // Wraps every entry in Cecil's Methods, constructors and property accessors included.
            MethodDefinitions = TypeDefinition.Methods.Select(m => new AssemblyMethodReference(m)).ToArray();
            MethodDefinitions.Each(t => t.BuildUp(this, serviceProvider));
        }

        public override void OnAnalysisFinished()
        {
            MethodDefinitions = null;
        }

        /// <summary>
        /// Empty for types that have no base type, such as interfaces and System.Object.
        /// </summary>
        public string BaseType => TypeDefinition.BaseType == null ? "" : TypeDefinition.BaseType.FullName;

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>
                        {
                            { "Fullname", FullName },
                            { "Assembly", Parent.AssemblyFullName },
                            { "BaseType", BaseType}
                        };
            }
        }

        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.UniqueIdentifier, FullName); }
        }

        public string ReadableElementName
        {
            get { return ShortName; }
        }

        public bool IsSameId(string typename)
        {
            if (typename.Contains(","))
            {
                string idtypename = typename.Substring(0, typename.IndexOf(",")).Trim();
                string ass = typename.Substring(typename.IndexOf(",") + 1).Trim();

                if (Parent.IsSameId(ass) && FullName == idtypename)
                {
                    return true;
                }
            }
            else
            {
                if (typename == FullName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike the method version, dots are kept and there is no hash or length limit. For
        /// example, "N.Outer/Inner" becomes "N.Outer_Inner.cs" under _Source, and the directory is
        /// created if it is missing.
        /// </summary>
        public static string CreateFilenameForSourceCode(ElementSummary summary, string typeDefinitionFullName)
        {
            var folderName = Path.Combine(LongFilenameHelper.GetDirectoryName(summary.TempFileName), "_Source");
            if (!LongFilenameHelper.DirectoryExists(folderName))
                LongFilenameHelper.CreateDirectoryRecursively(folderName);

            var ret = typeDefinitionFullName;
            ret = ret.Replace(" ", "_")
                .Replace("'", "")
                .Replace("(", "_")
                .Replace(")", "_")
                .Replace("\\", "_")
                .Replace("/", "_")
                .Replace("<", "_")
                .Replace(">", "_")
                .Replace(":", "_");
            ret = CleanInvalidXmlChars(ret);
            ret = Path.Combine(folderName, ret) + ".cs";

            return ret;
        }

        /// <summary>
        /// Same removal as the method version: listed invalid file-name and path characters first,
        /// then the regular-expression matches.
        /// </summary>
        private static string CleanInvalidXmlChars(string text)
        {
            string invalidFileNameChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            for (int i = 0; i < invalidFileNameChars.Length; i++)
            {
                char c = invalidFileNameChars[i];
                text = text.Replace(c.ToString(), "");
            }
            string re = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]";
            return System.Text.RegularExpressions.Regex.Replace(text, re, "");
        }
    }
}
