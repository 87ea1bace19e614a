/*
 * Assembly name helpers for the assembly model: whether an assembly is one of Microsoft's (signed
 * with one of Microsoft's public keys), a known SharePoint assembly or a platform assembly, whether
 * two names are the same identity, normalized full names, a parsed name with its version, and the
 * class and assembly of a "Class, Assembly" type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.Helpers
{
    public static class AssemblyHelper
    {
        /// <summary>
        /// Public key tokens Microsoft signs its framework, SharePoint and Office assemblies with.
        /// </summary>
        private static readonly string[] MicrosoftPublicKeyTokens =
        {
            "b77a5c561934e089", "b03f5f7f11d50a3a", "31bf3856ad364e35", "71e9bce111e9429c", "cc7b13ffcd2ddd51"
        };

        public static bool IsMicrosoftAssembly(AssemblyDefinition assemblyDefinition)
        {
            return IsMicrosoftPublicKeyToken(assemblyDefinition.Name.PublicKeyToken);
        }

        /// <summary>
        /// Takes a full assembly name such as "System.Web, Version=4.0.0.0, Culture=neutral,
        /// PublicKeyToken=b03f5f7f11d50a3a".
        /// </summary>
        public static bool IsMicrosoftAssembly(string assemblyFullName)
        {
            return IsMicrosoftPublicKeyToken(new System.Reflection.AssemblyName(assemblyFullName).GetPublicKeyToken());
        }

        private static bool IsMicrosoftPublicKeyToken(byte[] publicKeyToken)
        {
            if (publicKeyToken == null || publicKeyToken.Length == 0)
            {
                return false;
            }
            var token = string.Concat(publicKeyToken.Select(b => b.ToString("x2")));
            return MicrosoftPublicKeyTokens.Contains(token);
        }

        /// <summary>
        /// The full name in the framework's spelling, for example "a,version=1.0.0.0" becomes "a,
        /// Version=1.0.0.0"; a name that cannot be parsed is returned as it is.
        /// </summary>
        public static string GetNormalizedAssemblyName(string assemblyName)
        {
            try
            {
                return new System.Reflection.AssemblyName(assemblyName).FullName;
            }
            catch (Exception)
            {
                return assemblyName;
            }
        }

        public static bool IsSharePointAssembly(AssemblyFile assembly)
        {
            return KnownAssembliesDependenciesProvider.IsSharePointAssembly(assembly.AssemblyFullName ?? assembly.AssemblyName);
        }

        public static bool IsSharePointAssembly(string assemblyName)
        {
            return KnownAssembliesDependenciesProvider.IsSharePointAssembly(assemblyName);
        }

        /// <summary>
        /// An assembly of the .NET framework or of the SharePoint, Office and web platform, by its
        /// simple name.
        /// </summary>
        public static bool IsSystemAssembly(string assemblyName)
        {
            return assemblyName == "mscorlib" || assemblyName == "System" || assemblyName.StartsWith("System.") ||
                   assemblyName.StartsWith("Microsoft.SharePoint") || assemblyName.StartsWith("Microsoft.Office.") ||
                   assemblyName.StartsWith("Microsoft.Web") || IsSharePointAssembly(assemblyName);
        }

        /// <summary>
        /// Compares version, culture and public key token; failingAttributes gets the names of
        /// those that differ.
        /// </summary>
        public static bool IsSameAssembly(AssemblyNameReference found, AssemblyNameReference reference, ref string[] failingAttributes)
        {
            var failing = new List<string>();
            if (found.Version != reference.Version)
            {
                failing.Add("Version");
            }
            if (!string.Equals(string.IsNullOrEmpty(found.Culture) ? "neutral" : found.Culture, string.IsNullOrEmpty(reference.Culture) ? "neutral" : reference.Culture, StringComparison.OrdinalIgnoreCase))
            {
                failing.Add("Culture");
            }
            if (!(found.PublicKeyToken ?? new byte[0]).SequenceEqual(reference.PublicKeyToken ?? new byte[0]))
            {
                failing.Add("PublicKeyToken");
            }
            failingAttributes = failing.ToArray();
            return failing.Count == 0;
        }

        /// <summary>
        /// Splits "Namespace.Class, Assembly, Version=..., Culture=..., PublicKeyToken=..." into
        /// the class, the assembly's full name and its simple name; without a comma only the class
        /// is set.
        /// </summary>
        public static void GetClassAndAssembly(string typeName, ref string classFullName, ref string assemblyFullName, ref string assemblySimpleName)
        {
            var comma = typeName.IndexOf(',');
            classFullName = (comma < 0 ? typeName : typeName.Substring(0, comma)).Trim();
            if (comma < 0)
            {
                return;
            }
            assemblyFullName = typeName.Substring(comma + 1).Trim();
            assemblySimpleName = assemblyFullName.Split(',')[0].Trim();
        }

        /// <summary>
        /// The simple name and version of an assembly name; without a readable version the version
        /// is 0.0.0.0.
        /// </summary>
        public class InternalAssemblyName
        {
            public InternalAssemblyName(string assemblyName)
            {
                Name = assemblyName.Split(',')[0].Trim();
                Version = new Version(0, 0, 0, 0);
                try
                {
                    Version = new System.Reflection.AssemblyName(assemblyName).Version ?? Version;
                }
                catch (Exception)
                {
                }
            }

            public string Name { get; private set; }

            public Version Version { get; private set; }
        }
    }
}
