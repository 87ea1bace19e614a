/*
 * Returns fixed lists of member names for web application objects: public methods, public property
 * setters and inherited members. Each call builds and returns a new array, so a caller may sort or
 * change it without affecting other callers or later calls. Names are plain strings compared by
 * the caller, so spelling and case here must match exactly what the caller looks for.
 */
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.Helpers
{
	public static class SPWebApplicationHelper
	{
		public static string[] GetPublicMethods()
		{
			// Besides the instance methods, this list also holds Delete, Provision, Update,
			// Upgrade and Validate. Delete, Provision, Update and Upgrade appear again in
			// GetPublicInheritedMethods, so a caller that merges the lists will see duplicates.
			return new[] { "AddBackupObjects",
						"AddMigrateUserToClaimsPolicy",
						"CurrentUserIgnoreThrottle",
						"GrantAccessToProcessIdentity",
						"InstallClaimsAuthFiles",
						"InstallFiles",
						"Migrate",
						"MigrateUsers",
						"MigrateUsersToClaims",
						"ProvisionGlobally",
						"RemoveIdentityFromLocalGroups",
						"RenameApplicationPool",
						"RequireDynamicCanary",
						"SelfServiceCreate",
						"SetDailyUnthrottledPrivilegedOperationWindow",
						"SetRequireDynamicCanary",
						"Uncache",
						"Unprovision",
						"UnprovisionGlobally",
						"Update",
						"UpdateCredentials",
						"UpdateMailSettings",
						"UpdateMappedPage",
						"UpdateParent",
						"UpdateSmsAccount",
						"UpdateWorkflowConfigurationSettings",
						"Upgrade",
						"Validate",
						"ValidateBackwardsCompatibility",
						"ValidateMigrateUserParameters",
						"Delete",
						"Provision"};
		}

		public static string[] GetPublicPropertySetters()
		{
			// Each entry is a property's setter method name, "set_" followed by the property name,
			// which is how .NET names property setters. The farm helper lists bare property names
			// instead, so the two setter lists cannot be matched the same way. The list is kept in
			// alphabetical order, which makes a missing or duplicated setter easy to spot when
			// adding entries.
			return new []{ 
						"set_AlertsEnabled",
						"set_AlertsLimited",
						"set_AlertsMaximum",
						"set_AlertsMaximumQuerySet",
						"set_AllowAccessToWebPartCatalog",
						"set_AllowAnalyticsCookieForAnonymousUsers",
						"set_AllowContributorsToEditScriptableParts",
						"set_AllowDesigner",
						"set_AllowHighCharacterListFolderNames",
						"set_AllowMasterPageEditing",
						"set_AllowOMCodeOverrideThrottleSettings",
						"set_AllowPartToPartCommunication",
						"set_AllowRevertFromTemplate",
						"set_AllowSelfServiceUpgradeEvaluation",
						"set_AllowSilverlightPrompt",
						"set_AlwaysProcessDocuments",
						"set_ApplicationPool",
						"set_ApplicationPrincipalMaxRights",
						"set_AutomaticallyDeleteUnusedSiteCollections",
						"set_BrowserCEIPEnabled",
						"set_BrowserFileHandling",
						"set_CanSelectForBackup",
						"set_CanSelectForRestore",
						"set_CascadeDeleteMaximumItemLimit",
						"set_CascadeDeleteTimeoutMultiplier",
						"set_CellStorageDataCleanupExcludedDocTypes",
						"set_CellStorageUserDataDeleteIncludedDocTypes",
						"set_CellStorageUserDataDeleteSizeThreshold",
						"set_CellStorageWebServiceEnabled",
						"set_ChangeLogExpirationEnabled",
						"set_ChangeLogRetentionPeriod",
						"set_ClientCallableSettings",
						"set_CompatibilityRange",
						"set_CrossDomainPhotosEnabled",
						"set_CustomAppErrorLimit",
						"set_DailyStartUnthrottledPrivilegedOperationsMinute",
						"set_DailyUnthrottledPrivilegedOperationsDuration",
						"set_DaysToShowNewIndicator",
						"set_DefaultQuotaTemplate",
						"set_DefaultTimeZone",
						"set_DisableCoauthoring",
						"set_DocumentConversionsEnabled",
						"set_DocumentConversionsLoadBalancerServerId",
						"set_DocumentConversionsLoadBalancerUrl",
						"set_DocumentConversionsSchedule",
						"set_DocumentLibraryCalloutOfficeWebAppPreviewersDisabled",
						"set_EmailToNoPermissionWorkflowParticipantsEnabled",
						"set_EventHandlersEnabled",
						"set_EventLogRetentionPeriod",
						"set_ExternalUrlZone",
						"set_ExternalWorkflowParticipantsEnabled",
						"set_FileNotFoundPage",
						"set_ForceseekEnabled",
						"set_Id",
						"set_IncomingEmailServerAddress",
						"set_InheritDataRetrievalSettings",
						"set_IsAdministrationWebApplication",
						"set_IsBackwardsCompatible",
						"set_IsPaired",
						"set_MasterPageReferenceEnabled",
						"set_MaximumFileSize",
						"set_MaximumFileSizePerExtension",
						"set_MaxItemsPerThrottledOperation",
						"set_MaxItemsPerThrottledOperationOverride",
						"set_MaxItemsPerThrottledOperationWarningLevel",
						"set_MaxListItemRowStorage",
						"set_MaxQueryLookupFields",
						"set_MaxSizeForSelfServiceEvalSiteCreationMB",
						"set_MaxSizePerCellStorageOperation",
						"set_MaxUniquePermScopesPerList",
						"set_MetaWeblogAuthenticationEnabled",
						"set_MetaWeblogEnabled",
						"set_Name",
						"set_NeedsUpgrade",
						"set_OfficialFileName",
						"set_OfficialFileUrl",
						"set_OutboundMailCodePage",
						"set_OutboundMailReplyToAddress",
						"set_OutboundMailSenderAddress",
						"set_OutboundMailServiceInstance",
						"set_PresenceEnabled",
						"set_PublicFolderRootUrl",
						"set_ReadOnlyMaintenanceLink",
						"set_RecycleBinCleanupEnabled",
						"set_RecycleBinEnabled",
						"set_RecycleBinRetentionPeriod",
						"set_RenderingFromMetainfoEnabled",
						"set_RequireContactForSelfServiceSiteCreation",
						"set_RightsMask",
						"set_ScopeExternalConnectionsToSiteSubscriptions",
						"set_SecondStageRecycleBinQuota",
						"set_SelfServiceCreateIndividualSite",
						"set_SelfServiceCreationParentSiteUrl",
						"set_SelfServiceCreationQuotaTemplate",
						"set_SelfServiceSiteCreationEnabled",
						"set_SelfServiceSiteCustomFormUrl",
						"set_SendLoginCredentialsByEmail",
						"set_SendSiteUpgradeEmails",
						"set_SendUnusedSiteCollectionNotifications",
						"set_ServiceApplicationProxyGroup",
						"set_ShowStartASiteMenuItem",
						"set_ShowURLStructure",
						"set_StorageMetricsProcessingDuration",
						"set_SuiteBarBrandingElementHtml",
						"set_SyndicationEnabled",
						"set_UnthrottledPrivilegedOperationWindowEnabled",
						"set_UnusedSiteNotificationPeriod",
						"set_UnusedSiteNotificationsBeforeDeletion",
						"set_UpgradeEvalSitesRetentionDays",
						"set_UpgradeMaintenanceLink",
						"set_UpgradeReminderDelay",
						"set_UseClaimsAuthentication",
						"set_UseExternalUrlZoneForAlerts",
						"set_UserDefinedWorkflowMaximumComplexity",
						"set_UserDefinedWorkflowsEnabled",
						"set_UserPhotoErrorExpiration",
						"set_UserPhotoExpiration",
						"set_UserPhotoImportEnabled",
						"set_UserPhotoOnlineImportEnabled",
						"set_UserSettingsProvider"};
		}

		public static string[] GetPublicInheritedMethods()
		{
			// Mixes setter names with plain method names. set_Name and set_NeedsUpgrade also
			// appear in GetPublicPropertySetters, and Upgrade, Update, Delete and Provision also
			// appear in GetPublicMethods. set_Status and set_TypeName appear only here, so a
			// caller that checks only the setter list will not find them.
			return new[] { 	"set_Name",
					"set_NeedsUpgrade",
					"set_Status",
					"set_TypeName",
					"Upgrade",
					"Update",
					"Delete",
					"Provision" };
		}
	}
}
