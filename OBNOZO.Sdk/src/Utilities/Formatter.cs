/*
 * Turns a full method signature into a short form. The signature is a return type and a qualified
 * name separated by a space. The short form drops namespaces from the return type, the class and
 * the parameter types, and omits a void return type.
 */
using System;
using System.Linq;

namespace OBNOZO.Sdk.Utilities
{
    public static class Formatter
    {
        /// <summary>
        /// Example: "System.Void
        /// Ns.Cls::Method(System.String,System.Collections.Generic.List`1&lt;System.Int32&gt;)"
        /// gives return type Void, class Cls and parameters String and List&lt;Int32&gt;. Because
        /// void is dropped, the result is Cls.Method(String,List&lt;Int32&gt;). Null or empty input
        /// is returned as is.
        /// </summary>
        public static string GetShortSignature(string longSignature)
        {
            if (string.IsNullOrEmpty(longSignature))
            {
                return longSignature;
            }
            else
            {
                // Needs at least one space; only the first two space-separated parts are used.
                string[] parts = longSignature.Split(' ');
                string methodType = MakeParamterTypeShort(parts[0]);
                string methodName = parts[1];

                string namespaceWithClass = "";

                string[] nameParameter = methodName.Split('(', ')');
                string methodNameShort = nameParameter[0];

                // In the "::" form only the last dotted segment of the prefix is kept as the
                // class. For a dotted name without "::", everything before the last dot becomes
                // the qualifier.
                if (methodNameShort.Contains("::"))
                {
                    namespaceWithClass = methodNameShort.Substring(0, methodNameShort.IndexOf("::"));
                    if (namespaceWithClass.Contains("."))
                    {
                        namespaceWithClass = namespaceWithClass.Substring(namespaceWithClass.LastIndexOf(".") + 1);
                    }
                    methodNameShort = methodNameShort.Substring(methodNameShort.IndexOf("::") + 2);
                }
                if (methodNameShort.Contains("."))
                {
                    namespaceWithClass = methodNameShort.Substring(0, methodNameShort.LastIndexOf("."));
                    methodNameShort = methodNameShort.Substring(methodNameShort.LastIndexOf(".") + 1);
                }

                if (nameParameter.Length > 1)
                {
                    string[] parameters = nameParameter[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        parameters[i] = MakeParamterTypeShort(parameters[i]);
                    }
                    methodName = methodNameShort + "(" + string.Join(",", parameters) + ")";

                }
                else
                {
                    methodName = methodNameShort + "()";
                }

                // The check ignores case, so a return type whose short name is void is omitted.
                if (string.Equals(methodType, "void", StringComparison.OrdinalIgnoreCase))
                {
                    if (string.IsNullOrEmpty(namespaceWithClass))
                    {
                        return methodName;
                    }
                    return namespaceWithClass + "." + methodName;
                }
                else
                {
                    if (string.IsNullOrEmpty(namespaceWithClass))
                    {
                        return methodType + " " + methodName;
                    }
                    return methodType + " " + namespaceWithClass + "." + methodName;
                }
            }
        }

        /// <summary>
        /// Shortens one type name to its last dotted segment. For a generic such as
        /// "System.Collections.Generic.List`1&lt;System.Int32&gt;" it shortens the outer name,
        /// removing `1, and the first type argument, giving List&lt;Int32&gt;.
        /// </summary>
        private static string MakeParamterTypeShort(string parameterType)
        {
            if (parameterType.Contains("<"))
            {
                string[] temp = parameterType.Split(new char[] { '<' , '>'}, StringSplitOptions.RemoveEmptyEntries);
                string rep = temp[0];
                string repID = temp[1];
                rep = rep.Replace("`1","");
                if(rep.Contains("."))
                {
                    rep = rep.Substring(rep.LastIndexOf(".") + 1);
                }
                if(repID.Contains("."))
                {
                    repID = repID.Substring(repID.LastIndexOf(".") + 1);
                }
                return rep + "<" + repID + ">";
            }
            else
            {
                if (parameterType.Contains("."))
                {
                    parameterType = parameterType.Substring(parameterType.LastIndexOf(".") + 1);
                }
                return parameterType;
            }

        }
    }


}
