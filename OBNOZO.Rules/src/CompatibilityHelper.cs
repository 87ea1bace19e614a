/*
 * Finds the page, register and assembly tags in a parsed page that reference a SharePoint assembly
 * older than a given major version. All three methods follow one pattern. Each walks the tags the
 * file reports, keeps those whose assembly name starts with Microsoft.SharePoint, and collects the
 * ones whose version falls below the threshold into a new list.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk;

using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Web.Extensions;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules
{
    internal class CompatibilityHelper
    {
        internal static IEnumerable<ASPXPageTag> GetPageTagsThatViolateSharePointVersion(HTMLParsableFile file, int sharePointVersion)
        {
            List< ASPXPageTag > resultList = new List<ASPXPageTag>();

            foreach (ASPXPageTag pageTag in file.GetASPXPageTags())
            {
                // The prefix test is case-sensitive and also admits names such as
                // Microsoft.SharePoint.Publishing. Tags for other assemblies are never reported.
                if (pageTag.AssemblyName.StartsWith("Microsoft.SharePoint")) 
                {
                    // The comparison is strictly less than. With sharePointVersion 15, a tag at
                    // version 14 is collected and one at 15 or 16 is not.
                    if(pageTag.AssemblyVersion < sharePointVersion) resultList.Add(pageTag);
                }
            }
            return resultList;
        }

        internal static IEnumerable<ASPXRegisterTag> GetRegisterTagsThatViolateSharePointVersion(HTMLParsableFile file, int sharePointVersion)
        {
            List< ASPXRegisterTag > resultList = new List<ASPXRegisterTag>();

            foreach (ASPXRegisterTag registerTag in file.GetASPXRegisterTags())
            {
                if (registerTag.AssemblyName.StartsWith("Microsoft.SharePoint")) 
                {
                    if(registerTag.AssemblyVersion < sharePointVersion) resultList.Add(registerTag);
                }
            }
            return resultList;
        }
        internal static IEnumerable<ASPXAssemblyTag> GetAssemblyTagsThatViolateSharePointVersion(HTMLParsableFile file, int sharePointVersion)
        {
            List<ASPXAssemblyTag> resultList = new List<ASPXAssemblyTag>();

            foreach (ASPXAssemblyTag assemblyTag in file.GetASPXAssemblyTags())
            {
                if (assemblyTag.AssemblyName.StartsWith("Microsoft.SharePoint"))
                {
                    if (assemblyTag.AssemblyVersion < sharePointVersion) resultList.Add(assemblyTag);
                }
            }
            return resultList;
        }

    }
}
