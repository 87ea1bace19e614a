/*
 * Wraps one Cecil method definition as the child of a type wrapper, taking its analyzability,
 * identity and summary from that parent chain. A summary reuses the parent's and redirects the
 * source location to a per-method .cs file in a "_Source" folder beside the assembly's temp file,
 * creating that folder if needed. The file name comes from the method's full name: punctuation is
 * replaced or dropped, invalid characters are removed, the name is cut to 50 characters and the
 * hash of the cleaned name is appended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model
{
    [Category("Methods")]
    [Description("Method")]
    [DependencyInformation(CanContainElements = false, OmitElementInTree = false, OmitElementIfNoNotifications = true)]
    public class AssemblyMethodReference : ChildItem<AssemblyTypeReference>, IElementSummaryProvider, IDependencyInformationProvider
    {
        public AssemblyMethodReference()
        {
        }

        /// <summary>
        /// The names are copied once here, so methodDefinition must not be null.
        /// </summary>
        public AssemblyMethodReference(MethodDefinition methodDefinition)
        {
            MethodDefinition = methodDefinition;
            FullName = MethodDefinition.FullName;
            ShortName = MethodDefinition.Name;
        }

        [XmlIgnore]
        [DoNotIterate]
        public MethodDefinition MethodDefinition { get; private set; }

        [XmlIgnore]
        public override bool IsAnalyzable { get { return Parent == null || Parent.IsAnalyzable; } }

        public string FullName { get; private set; }
        public string ShortName { get; private set; }

        public static Dictionary<string, string> shortNameMapping = new Dictionary<string, string>();

        /// <summary>
        /// Asks the parent for line info whatever withLineInfo is. The relative name is taken
        /// against the folder above the temp file's folder. For example, temp file C:\t\asm\Foo.dll
        /// and source C:\t\asm\_Source\X.cs give "asm\_Source\X.cs".
        /// </summary>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var ret = Parent.GetSummary(affectedProperty, true);

            var folderName = LongFilenameHelper.GetParentDirectory(ret.TempFileName);
            var rootFolderName = LongFilenameHelper.GetParentDirectory(folderName);
            ret.Name = ReadableElementName;
            ret.SourceCodeLocation = CreateFilenameForSourceCode(folderName, FullName);
            ret.WspRelativeSourceCodeFilename = ret.SourceCodeLocation.Substring(rootFolderName.Length + 1);

            return ret;
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
        }

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>
                        {
                            { "Fullname", MethodDefinition.FullName },
                            { "Assembly", Parent.Parent.AssemblyFullName },
                            { "Type", Parent.FullName }
                        };
            }
        }

        public string UniqueIdentifier
        {
            // Built from the type's identifier and the short name, so overloads with one name
            // share an identifier.
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.UniqueIdentifier, ShortName); }
        }

        public string ReadableElementName
        {
            get { return ShortName; }
        }

        public bool IsSameId(string typename)
        {
            return true;
        }

        /// <summary>
        /// For example, "System.Void A.B::Run(System.String)" becomes
        /// "SystemVoid_AB__Run_SystemString_" (32 characters, so no truncation), followed by its
        /// hash code. The hash is taken before truncation, so long names that share a 50-character
        /// prefix usually still get different suffixes.
        /// </summary>
        public static string CreateFilenameFromMethodDefinitionFullName(string methodDefinitionFullName)
        {
            var ret = methodDefinitionFullName.Replace(" ", "_")
                .Replace("'", "")
                .Replace(".", "")
                .Replace("`", "")
                .Replace("(", "_")
                .Replace(")", "_")
                .Replace("\\", "_")
                .Replace("/", "_")
                .Replace("<", "_")
                .Replace(">", "_")
                .Replace(":", "_");

            ret = CleanInvalidXmlChars(ret);

            var hash = ret.GetHashCode();
            if (ret.Length > 50)
            {
                ret = ret.Substring(0, 50);
            }

            ret += hash.ToString();

            return ret;
        }

        /// <summary>
        /// Removes every character in the platform's invalid file-name and invalid path lists, then
        /// deletes whatever the regular expression matches.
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

        /// <summary>
        /// Creates the _Source directory as a side effect, even when the caller only needs the
        /// path.
        /// </summary>
        public static string CreateFilenameForSourceCode(string folderNameOfAssembly, string methodDefinitionFullName)
        {
            var folderName = Path.Combine(folderNameOfAssembly, "_Source");
            if (!LongFilenameHelper.DirectoryExists(folderName))
                LongFilenameHelper.CreateDirectoryRecursively(folderName);

            var ret = CreateFilenameFromMethodDefinitionFullName(methodDefinitionFullName);
            ret = Path.Combine(folderName, ret) + ".cs";

            return ret;
        }
    }
}
