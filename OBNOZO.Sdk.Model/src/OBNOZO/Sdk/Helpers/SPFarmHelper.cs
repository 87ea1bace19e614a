/*
 * Returns fixed lists of member names for farm objects: public methods, public property setters
 * and the inherited methods Update and Delete. Each call builds a new array, so a caller that
 * changes one does not affect later calls.
 */
using OBNOZO.Sdk.Model;
using System;

namespace OBNOZO.Sdk.Helpers
{
	public static class SPFarmHelper
	{
		public static string[] GetPublicMethods()
		{
			return new[] { "AddBackupObjects",
					"AddSPPersistedChildren",
					"Create",
					"DisableCaching",
					"EnableCaching",
					"Join",
					"Migrate",
					"MigrateGroup",
					"MigrateUserAccount",
					"Provision",
					"RemoveObsoleteClass",
					"Unjoin",
					"Unprovision",
					"UpdateParent",
					"UpdateServerDebugFlags",
					"Upgrade",
					"Validate",
					"ValidateBackwardsCompatibility"};
		}

		public static string[] GetPublicPropertySetters()
		{
			// These entries are bare property names, whereas the web application setter list uses
			// the "set_" form.
			return new[] { "CanSelectForBackup",
					"CanSelectForRestore",
					"CEIPEnabled",
					"DownloadErrorReportingUpdates",
					"ErrorReportingAutomaticUpload",
					"ErrorReportingEnabled",
					"Id",
					"IsBackwardsCompatible",
					"IsPaired",
					"Name",
					"NeedsUpgrade",
					"PairConnectionString",
					"PasswordChangeEmailAddress",
					"PasswordChangeGuardTime",
					"PasswordChangeMaximumTries",
					"PersistedFileChunkSize",
					"Products",
					"ServerDebugFlags",
					"Status",
					"UseMinWidthForHtmlPicker",
					"UserLicensingEnabled",
					"Version",
					"WasCreated",
					"XsltTransformTimeOut"};
		}

		public static string[] GetPublicInheritedMethods()
		{
			return new[] { "Update","Delete" };
		}
	}
}
