/*
 * Assembly name helpers for the assembly model: whether an assembly is one of Microsoft's (signed
 * with one of Microsoft's public keys), normalized full names and a parsed name with its version.
 */
using System;
using System.Linq;
using Mono.Cecil;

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
