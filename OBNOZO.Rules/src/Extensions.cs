/*
 * Decides whether an assembly in a package must go to the global assembly cache, based on the base
 * types its classes derive from.
 */
using System;
using System.Linq;
using Mono.Cecil;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules
{
    internal static class Extensions
    {
        public static bool MustDeployedToGAC(this AssemblyFile assembly)
        {
            // Checks eight base types in turn and returns true at the first one with any derived
            // type. It returns false only when all eight queries come back empty. The order
            // affects only how many queries run, not the result.
            if (assembly.TypesThatDerivesFromType("Microsoft.SharePoint.SPFeatureReceiver").Count() > 0) return true;

            if (assembly.TypesThatDerivesFromType("Microsoft.SharePoint.SPEventReceiverDefinition").Count() > 0) return true;

            if (assembly.TypesThatDerivesFromType("Microsoft.SharePoint.Administration.SPJobDefinition").Count() > 0) return true;

            if (assembly.TypesThatDerivesFromType("System.Workflow.Activities.SequenceActivity").Count() > 0) return true;

            if (assembly.TypesThatDerivesFromType("Microsoft.SharePoint.SPWebEventReceiver").Count() > 0) return true;

            if (assembly.TypesThatDerivesFromType("Microsoft.SharePoint.SPItemEventReceiver").Count() > 0) return true;

            if (assembly.TypesThatDerivesFromType("Microsoft.SharePoint.SPListEventReceiver").Count() > 0) return true;

            if (assembly.TypesThatDerivesFromType("Microsoft.SharePoint.Workflow.SPWorkflowEventReceiver").Count() > 0) return true;

            return false;
        }
    }
}
