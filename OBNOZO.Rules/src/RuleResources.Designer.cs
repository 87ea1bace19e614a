using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections.Concurrent;
using ICSharpCode.NRefactory;
using ICSharpCode.NRefactory.TypeSystem;
using ICSharpCode.NRefactory.TypeSystem.Implementation;
using ICSharpCode.NRefactory.Documentation;
using ICSharpCode.NRefactory.CSharp.TypeSystem;
using ICSharpCode.NRefactory.CSharp;
using System.Reflection;
using System.IO;
using OBNOZO.Sdk.Text;

namespace OBNOZO.Rules {
    public class RuleResources
    {
        static List<string> cachedAllowedSharePointClasses = null;

        public static List<string> AllowedSharePointClasses
        {
            get
            {
                if (cachedAllowedSharePointClasses == null)
                {
                    cachedAllowedSharePointClasses = GetListWithLowerStrings(GetResourceTextFile("Sandboxed.AllowedSharePointClasses.txt"));
                }
                return cachedAllowedSharePointClasses;
            }
        }

        public static string BuiltInContentTypes
        {
            get
            {
                return GetResourceTextFile("BuiltInContentTypes.txt");
            }
        }

		public static string CSOMMapping
        {
            get
            {
                return GetResourceTextFile("CSOMMapping.txt");
            }
        }

        public static string BuiltInFields
        {
            get
            {
                return GetResourceTextFile("BuiltInFields.txt");
            }
        }

        #region Deprecated Code

        static ConcurrentDictionary<string, Dictionary<string, DeprectedTypeOrMethod>> DictionaryCache = new ConcurrentDictionary<string, Dictionary<string, DeprectedTypeOrMethod>>();

        private static Dictionary<string, DeprectedTypeOrMethod> GetDictionary(string resourceFile)
        {
            if (!DictionaryCache.ContainsKey(resourceFile))
            {
                DictionaryCache.TryAdd(resourceFile, CreateDictionaryFromText(GetResourceTextFile(resourceFile)));
            }
            return DictionaryCache[resourceFile];
        }

        private static Dictionary<string, DeprectedTypeOrMethod> DeprecatedInterfaces2010
        {
            get
            {
                return GetDictionary("Deprecated.DeprecatedInterfaces2010.txt");
            }
        }
        private static Dictionary<string, DeprectedTypeOrMethod> DeprecatedMethods2010
        {
            get
            {
                return GetDictionary("Deprecated.DeprecatedMethods2010.txt");
            }
        }
        private static Dictionary<string, DeprectedTypeOrMethod> DeprecatedTypes2010
        {
            get
            {
                return GetDictionary("Deprecated.DeprecatedTypes2010.txt");
            }
        }


        private static Dictionary<string, DeprectedTypeOrMethod> DeprecatedInterfaces2013
        {
            get
            {
                return GetDictionary("Deprecated.DeprecatedInterfaces2013.txt");
            }
        }
        private static Dictionary<string, DeprectedTypeOrMethod> DeprecatedMethods2013
        {
            get
            {
                return GetDictionary("Deprecated.DeprecatedMethods2013.txt");
            }
        }
        private static Dictionary<string, DeprectedTypeOrMethod> DeprecatedTypes2013
        {
            get
            {
                return GetDictionary("Deprecated.DeprecatedTypes2013.txt");
            }
        }

        private static Dictionary<string, DeprectedTypeOrMethod> CreateDictionaryFromText(string stringWithLines)
        {
            Dictionary<string, DeprectedTypeOrMethod> dictionary = new Dictionary<string, DeprectedTypeOrMethod>();
            foreach (var item in stringWithLines.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
            {
                if (item.Contains(","))
                {
                    try
                    {
                        string s1 = item.Substring(0, item.IndexOf(", ")).Trim();
                        string s2 = item.Substring(item.IndexOf(", ") + 1).Trim();
                        string excludeIfContainsString = "";
                        if (s2.StartsWith("Message: "))
                        {
                            s2 = s2.Replace("Message: ", string.Empty);
                        }

                        if (s2.Contains("Exclude:"))
                        {
                            excludeIfContainsString = s2.Substring(s2.IndexOf("Exclude:") + 8).Trim();
                            s2 = s2.Substring(0, s2.IndexOf("Exclude:")).Trim();
                        }


                        DeprectedTypeOrMethod dep = new DeprectedTypeOrMethod(){TypeOrMethodSigniture = s1, Message = s2, ExcludeIfContainsString = excludeIfContainsString};
                        if (!dictionary.ContainsKey(s1))
                        {
                            dictionary.Add(s1, dep);
                        }
                    }
                    catch (Exception)
                    {
                        //Ignore wrongly defined deprecated methods...
                    }
                }
            }
            return dictionary;
        }
        #endregion

        #region Database References
        public static List<string> DatabaseTables
        {
            get
            {
                return GetListWithLowerStrings(GetResourceTextFile("Database.SharePointDatabaseTables.txt"));
            }
        }

        public static List<string> DatabaseViews
        {
            get
            {
                return GetListWithLowerStrings(GetResourceTextFile("Database.SharePointDatabaseViews.txt"));
            }
        }

        public static List<string> DatabaseStoredProcedures
        {
            get
            {
                return GetListWithLowerStrings(GetResourceTextFile("Database.SharePointDatabaseStoredProcedures.txt"));
            }
        }


        private static List<string> GetListWithLowerStrings(string stringWithLines)
        {
            stringWithLines = stringWithLines.ToLower();
            return stringWithLines.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).ToList<string>();
        }
        #endregion

        public static string GetResourceTextFile(string filename)
        {
            string result = string.Empty;

            using (Stream stream = Assembly.GetExecutingAssembly().
                       GetManifestResourceStream("OBNOZO.Rules.Resources." + filename))
            {
                using (StreamReader sr = new StreamReader(stream))
                {
                    result = sr.ReadToEnd();
                }
            }
            return result;
        }

        internal static bool IsMethodDeprecatedIn2013(Mono.Cecil.MethodReference method, out string alternativeMessage)
        {
            return IsMethodDeprecated(DeprecatedMethods2013, method, out alternativeMessage);
        }

        internal static bool IsMethodDeprecatedIn2010(Mono.Cecil.MethodReference method, out string alternativeMessage)
        {
            return IsMethodDeprecated(DeprecatedMethods2010, method, out alternativeMessage);
        }

        private static bool IsMethodDeprecated(Dictionary<string, DeprectedTypeOrMethod> dictionary, Mono.Cecil.MethodReference method, out string alternativeMessage)
        {
            var methodRefName = method.FullName;
            var methodDeclaringTypeRefName = method.DeclaringType.FullName;

            if (methodDeclaringTypeRefName.StartsWith("Microsoft.SharePoint.") || methodDeclaringTypeRefName.StartsWith("Microsoft.Office."))
            {
                if (dictionary.ContainsKey(methodRefName))
                {
                    var dep = dictionary[methodRefName];
                    if (!dep.IsMethodOrTypeExcluded(methodRefName))
                    {
                        alternativeMessage = dep.Message;
                        return true;
                    }
                }
            }
            alternativeMessage = "";
            return false;
        }

        internal static bool IsInterfaceDeprecatedIn2013(Mono.Cecil.TypeReference interfaceReference, out string alternativeMessage)
        {
            return IsInterfaceDeprecated(DeprecatedInterfaces2013, interfaceReference, out alternativeMessage);
        }

        internal static bool IsInterfaceDeprecatedIn2010(Mono.Cecil.TypeReference interfaceReference, out string alternativeMessage)
        {
            return IsInterfaceDeprecated(DeprecatedInterfaces2010, interfaceReference, out alternativeMessage);
        }

        private static bool IsInterfaceDeprecated(Dictionary<string, DeprectedTypeOrMethod> dictionary, Mono.Cecil.TypeReference interfaceReference, out string alternativeMessage)
        {
            if (interfaceReference.FullName.StartsWith("System."))
            {
                alternativeMessage = "";
                return false;
            }
            if (interfaceReference.FullName.StartsWith("Microsoft.SharePoint.") || interfaceReference.FullName.StartsWith("Microsoft.Office."))
            {
                if (dictionary.ContainsKey(interfaceReference.FullName))
                {
                    var dep = dictionary[interfaceReference.FullName];
                    if (!dep.IsMethodOrTypeExcluded(interfaceReference.FullName))
                    {
                        alternativeMessage = dep.Message;
                        return true;                        
                    }
                }
            }
            alternativeMessage = "";
            return false;
        }

        internal static bool IsTypeDeprecatedIn2013(Mono.Cecil.TypeReference typeReference, out string alternativeMessage)
        {
            return IsTypeDeprecated(DeprecatedTypes2013, typeReference, out alternativeMessage);
        }

        internal static bool IsTypeDeprecatedIn2010(Mono.Cecil.TypeReference typeReference, out string alternativeMessage)
        {
            return IsTypeDeprecated(DeprecatedTypes2010, typeReference, out alternativeMessage);
        }

        private static bool IsTypeDeprecated(Dictionary<string, DeprectedTypeOrMethod> dictionary, Mono.Cecil.TypeReference typeReference, out string alternativeMessage)
        {
            if (typeReference == null)
            {
                alternativeMessage = "";
                return false;
            }

            if (typeReference.FullName.StartsWith("System."))
            {
                alternativeMessage = "";
                return false;
            }

            if (typeReference.FullName.StartsWith("Microsoft.SharePoint.")|| typeReference.FullName.StartsWith("Microsoft.Office."))
            {
                if (dictionary.ContainsKey(typeReference.FullName))
                {
                    var dep = dictionary[typeReference.FullName];
                    if (!dep.IsMethodOrTypeExcluded(typeReference.FullName))
                    {
                        alternativeMessage = dep.Message;
                        return true;
                    }
                }
            }
            alternativeMessage = "";
            return false;
        }
    }

    public class DeprectedTypeOrMethod
    {
        public string TypeOrMethodSigniture { get; set; }

        public string Message { get; set; }

        public string ExcludeIfContainsString { get; set; }

        internal bool IsMethodOrTypeExcluded(string methodReferenceNameWithParameters)
        {
            if (string.IsNullOrEmpty(this.ExcludeIfContainsString))
            {
                return false; 
            }

            if (methodReferenceNameWithParameters.Contains(this.ExcludeIfContainsString))
            {
                return true;
            }

            return false;
        }
    }
}
