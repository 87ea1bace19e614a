/*
 * Supplies the fixed strings and enumerations an analyzer uses to recognise SharePoint code: a
 * timeout constant, dotted namespace and assembly names built by concatenation, flat tables of
 * client object model type, property and method names, and two enums. The namespace strings form a
 * chain: Microsoft.Namespace feeds SharePoint.Namespace, which feeds the server sub-namespaces and
 * Client.Namespace, so reading any derived field first runs the type initializer of every class
 * above it. The name tables hold simple names with no namespace part, while the ClientContext
 * entries hold dotted full names. Every string is a public static field rather than a constant, so
 * each is computed once when its class initializes, can be reassigned by any caller, and cannot
 * appear in a case label or an attribute argument.
 */
namespace OBNOZO.Sdk.Assembly
{
    /// <summary>
    /// Global constants class
    /// </summary>
    public  static class Constants
    {
        #region Configuration

        /// <summary>
        /// Declared const, unlike every string below, so the compiler copies 120000 into each
        /// assembly that reads it, and a changed value reaches another assembly only after that
        /// assembly is rebuilt. Read in milliseconds, as its MS suffix reads, 120000 is 120
        /// seconds, or two minutes, and as an int it can be passed straight to APIs that take a
        /// millisecond count.
        /// </summary>
        public const int TIMEOUTFORCFGCREATIONMS = 120000;

        #endregion

        #region Core Microsoft .NET and SharePoint Assembly Constants

        /// <summary>
        /// Inside Constants and every class nested in it, the simple name Microsoft binds to this
        /// class before the global Microsoft namespace, which is why Microsoft.Namespace in the
        /// initializers below reads this class's own field. Code placed in here that needs a real
        /// Microsoft.* type must write global::Microsoft to reach it.
        /// </summary>
        public static class Microsoft
        {
            ///<summary>
            /// Microsoft .NET Frameworks Namespace 
            /// </summary>
            public static string Namespace = "Microsoft";

            ///<summary>
            /// Microsoft.SharePoint Namespace and Constats
            /// </summary>
            public static class SharePoint
            {
                /// <summary>
                /// Microsoft here resolves to the enclosing Constants.Microsoft class, so the sum
                /// is Microsoft plus .SharePoint, giving Microsoft.SharePoint. The first read of
                /// any field in this class runs its initializer, which first forces
                /// Constants.Microsoft to initialize, so Microsoft.Namespace already holds its
                /// value when this line runs.
                /// </summary>
                public static string Namespace = Microsoft.Namespace + ".SharePoint";
                /// <summary>
                /// Reads the field declared just above, through the longer path
                /// Microsoft.SharePoint.Namespace, and yields Microsoft.SharePoint.dll. Static
                /// initializers in one class run in textual order, so Namespace must stay above
                /// every line that reads it; if this line moved above it, the read would see null,
                /// which string concatenation treats as empty, and the result would be just .dll.
                /// </summary>
                public static string Dll = Microsoft.SharePoint.Namespace+".dll";
                /// <summary>
                /// Microsoft.SharePoint plus .Administration gives
                /// Microsoft.SharePoint.Administration. Within this class, SharePoint.Namespace,
                /// Microsoft.SharePoint.Namespace and the bare Namespace all name the same field,
                /// so the three spellings seen on these lines are interchangeable.
                /// </summary>
                public static string Administration = SharePoint.Namespace + ".Administration";
                /// <summary>
                /// Yields Microsoft.SharePoint.Dsp, which is in turn the base for the next four
                /// fields, so it has to stay declared above them for the same textual-order reason
                /// that applies to Namespace.
                /// </summary>
                public static string Dsp = SharePoint.Namespace + ".Dsp";
                /// <summary>
                /// Builds on Dsp rather than on Namespace: Microsoft.SharePoint.Dsp plus .OleDb
                /// gives Microsoft.SharePoint.Dsp.OleDb, three segments below the SharePoint root
                /// instead of two.
                /// </summary>
                public static string OleDb = SharePoint.Dsp + ".OleDb";
                /// <summary>
                /// Microsoft.SharePoint.Dsp plus .SoapPT gives Microsoft.SharePoint.Dsp.SoapPT; the
                /// mixed casing is kept exactly, and since == on strings is an ordinal,
                /// case-sensitive comparison, a name spelled Microsoft.SharePoint.Dsp.SoapPt would
                /// not match it.
                /// </summary>
                public static string SoapPT = SharePoint.Dsp + ".SoapPT";
                /// <summary>
                /// Dsp plus .Sts gives Microsoft.SharePoint.Dsp.Sts.
                /// </summary>
                public static string Sts = SharePoint.Dsp + ".Sts";
                /// <summary>
                /// Dsp plus .XmlUrl gives Microsoft.SharePoint.Dsp.XmlUrl, the last of the four
                /// names derived from Dsp.
                /// </summary>
                public static string XmlUrl = SharePoint.Dsp + ".XmlUrl";
                /// <summary>
                /// Back on the SharePoint root: Microsoft.SharePoint plus .Meetings gives
                /// Microsoft.SharePoint.Meetings.
                /// </summary>
                public static string Meetings = SharePoint.Namespace + ".Meetings";
                /// <summary>
                /// Yields Microsoft.SharePoint.Security. A plain StartsWith(SharePoint.Namespace)
                /// test accepts this and every other sub-namespace here, but also any name that
                /// merely shares the characters, such as Microsoft.SharePointX; checking that the
                /// next character after the prefix is a dot, or that the name is exactly the
                /// prefix, separates the two cases.
                /// </summary>
                public static string Security = SharePoint.Namespace + ".Security";
                /// <summary>
                /// Microsoft.SharePoint plus .SoapServer gives Microsoft.SharePoint.SoapServer.
                /// </summary>
                public static string SoapServer = SharePoint.Namespace + ".SoapServer";
                /// <summary>
                /// Yields Microsoft.SharePoint.Utilities. Client below declares its own Utilities,
                /// so inside Client the simple name Utilities means
                /// Microsoft.SharePoint.Client.Utilities, and this server value must be reached
                /// there as SharePoint.Utilities.
                /// </summary>
                public static string Utilities = SharePoint.Namespace + ".Utilities";
                /// <summary>
                /// Yields Microsoft.SharePoint.WebControls, the last string in this class built
                /// directly on SharePoint.Namespace outside its nested classes.
                /// </summary>
                public static string WebControls = SharePoint.Namespace + ".WebControls";
                
                /// <summary>
                /// Microsoft.SharePoint.Client Namespace & Constants
                /// </summary>
                public static class Client
                {
                    /// <summary>
                    /// Inside Client, SharePoint binds to the enclosing
                    /// Constants.Microsoft.SharePoint class, so this is Microsoft.SharePoint plus
                    /// .Client, giving Microsoft.SharePoint.Client. The first read of any field in
                    /// Client runs this initializer, which pulls in SharePoint's and, through it,
                    /// Microsoft's, so the chain is complete whichever field a caller touches
                    /// first.
                    /// </summary>
                    public static string Namespace = SharePoint.Namespace + ".Client";
                    /// <summary>
                    /// Appends .Dll with a capital D, giving Microsoft.SharePoint.Client.Dll,
                    /// whereas SharePoint.Dll ends in lower-case .dll. String.Equals and == compare
                    /// ordinally and case-sensitively, so matching this against a file name spelled
                    /// Microsoft.SharePoint.Client.dll takes a case-insensitive comparison such as
                    /// StringComparison.OrdinalIgnoreCase.
                    /// </summary>
                    public static string Dll = SharePoint.Client.Namespace+".Dll";
                    /// <summary>
                    /// Microsoft.SharePoint.Client plus .Analytics gives
                    /// Microsoft.SharePoint.Client.Analytics; like every derived field in this
                    /// class it reads Namespace, declared above, so new derived fields belong below
                    /// that line.
                    /// </summary>
                    public static string Analytics = SharePoint.Client.Namespace + ".Analytics";
                    /// <summary>
                    /// Microsoft.SharePoint.Client plus .EventReceivers gives
                    /// Microsoft.SharePoint.Client.EventReceivers.
                    /// </summary>
                    public static string EventReceivers = SharePoint.Client.Namespace + ".EventReceivers";
                    /// <summary>
                    /// Microsoft.SharePoint.Client plus .Sharing gives
                    /// Microsoft.SharePoint.Client.Sharing.
                    /// </summary>
                    public static string Sharing = SharePoint.Client.Namespace + ".Sharing";
                    /// <summary>
                    /// Microsoft.SharePoint.Client plus .SiteHealth gives
                    /// Microsoft.SharePoint.Client.SiteHealth.
                    /// </summary>
                    public static string SiteHealth = SharePoint.Client.Namespace + ".SiteHealth";
                    /// <summary>
                    /// Yields Microsoft.SharePoint.Client.Utilities, and inside Client it hides
                    /// SharePoint.Utilities of the same simple name. The two values differ only by
                    /// the .Client segment, so an EndsWith(".Utilities") test cannot tell them
                    /// apart; an exact comparison can.
                    /// </summary>
                    public static string Utilities = SharePoint.Client.Namespace + ".Utilities";
                    /// <summary>
                    /// The string appends .WebParts with a capital P, giving
                    /// Microsoft.SharePoint.Client.WebParts; only this value takes part in
                    /// comparisons, not the spelling of the field that holds it.
                    /// </summary>
                    public static string Webparts = SharePoint.Client.Namespace + ".WebParts";
                    /// <summary>
                    /// Microsoft.SharePoint.Client plus .Workflow gives
                    /// Microsoft.SharePoint.Client.Workflow.
                    /// </summary>
                    public static string Workflow = SharePoint.Client.Namespace + ".Workflow";
                    
                    
                    /// <summary>
                    /// Groups the Microsoft.BusinessData names. Its values are literals, not built
                    /// from SharePoint.Namespace or Client.Namespace, so they begin with
                    /// Microsoft.BusinessData and stay the same wherever this class sits and
                    /// whatever the root fields hold.
                    /// </summary>
                    public static class BusinessData
                    {
                        /// <summary>
                        /// A literal, Microsoft.BusinessData.Infrastructure, so no initializer
                        /// order applies to it and it can be moved freely within this class.
                        /// </summary>
                        public static string Infrastructure = "Microsoft.BusinessData.Infrastructure";
                        public static string Runtime = "Microsoft.BusinessData.Runtime";
                        /// <summary>
                        /// Nests the metadata model names; its own FullyQualifiedName is the base
                        /// for Collections, so that field must keep its place above the line that
                        /// reads it.
                        /// </summary>
                        public static class MetadataModel
                        {
                            public static string FullyQualifiedName = "Microsoft.BusinessData.MetadataModel";
                            /// <summary>
                            /// MetadataModel.FullyQualifiedName plus .Collections gives
                            /// Microsoft.BusinessData.MetadataModel.Collections.
                            /// </summary>
                            public static string Collections = MetadataModel.FullyQualifiedName + ".Collections";
                        }
                    }
                    
                    public static class ApplicationPages
                    {
                        /// <summary>
                        /// Built on SharePoint.Namespace, not Client.Namespace, so there is no
                        /// .Client segment: Microsoft.SharePoint plus
                        /// .ApplicationPages.ClientPickerQuery gives
                        /// Microsoft.SharePoint.ApplicationPages.ClientPickerQuery, a full type
                        /// name that includes the class, unlike the namespace-only strings above.
                        /// </summary>
                        public static string ClientPeoplePickerQuery = SharePoint.Namespace + ".ApplicationPages.ClientPickerQuery";
                    }

                    /// <summary>
                    /// Table of simple client object model type names with no namespace part. These
                    /// line up with Mono.Cecil's TypeReference.Name, not FullName: for the type
                    /// whose FullName is Microsoft.SharePoint.Client.List, Name is List, which is
                    /// the value List below holds. Confirming the namespace as well means comparing
                    /// the reference's Namespace with Client.Namespace.
                    /// </summary>
                    public static class Members
                    {
                        /// <summary>
                        /// Each field is a plain static string, so the value on the right is all
                        /// that any comparison sees. Because these are not const they cannot serve
                        /// as case labels in a switch; matching one name against many of them takes
                        /// a chain of if tests or a set filled from the values.
                        /// </summary>
                        public static string AccessRequests = "AccessRequests";
                        public static string AlternateUrl = "AlternateUrl";
                        public static string AlternateUrlPropertyNames = "AlternateUrlPropertyNames";
                        public static string ApiBlockedException = "ApiBlockedException";
                        public static string ApiMetadata = "ApiMetadata";
                        public static string App = "App";
                        public static string AppCatalog = "AppCatalog";
                        public static string AppInstance = "AppInstance";
                        public static string AppInstanceErrorDetails = "AppInstanceErrorDetails";
                        public static string AppInstanceErrorDetailsPropertyNames = "AppInstanceErrorDetailsPropertyNames";
                        public static string AppInstancePropertyNames = "AppInstancePropertyNames";
                        public static string ApplicationContext = "ApplicationContext";
                        public static string AppLicense = "AppLicense";
                        public static string AppLicenseCollection = "AppLicenseCollection";
                        public static string AppPrincipal = "AppPrincipal";
                        public static string AppPrincipalConfiguration = "AppPrincipalConfiguration";
                        public static string AppPrincipalCredential = "AppPrincipalCredential";
                        public static string AppPrincipalCredentialReference = "AppPrincipalCredentialReference";
                        public static string AppPrincipalIdentityProvider = "AppPrincipalIdentityProvider";
                        public static string AppPrincipalManager = "AppPrincipalManager";
                        public static string AppPrincipalName = "AppPrincipalName";
                        public static string AppPrincipalPropertyNames = "AppPrincipalPropertyNames";
                        public static string AppPropertyNames = "AppPropertyNames";
                        public static string AppTile = "AppTile";
                        public static string AppTileCollection = "AppTileCollection";
                        public static string AppTilePropertyNames = "AppTilePropertyNames";      
                        public static string Attachment = "Attachment";
                        public static string AttachmentCollection = "AttachmentCollection";
                        public static string AttachmentCreationInformation = "AttachmentCreationInformation";
                        /// <summary>
                        /// Names ending in PropertyNames and in ObjectPropertyNames differ only by
                        /// the word Object, so
                        /// "ListItemObjectPropertyNames".EndsWith("PropertyNames") is true; a
                        /// suffix test therefore catches both forms, and only exact comparison
                        /// tells them apart.
                        /// </summary>
                        public static string AttachmentPropertyNames = "AttachmentPropertyNames";
                        public static string AuthenticationCompletedEventArgs = "AuthenticationCompletedEventArgs";
                        public static string Authenticator = "Authenticator";
                        public static string AuthenticatorBase = "AuthenticatorBase";
                        public static string BasePermissions = "BasePermissions";
                        public static string BrowserLogin = "BrowserLogin";
                        public static string CamlQuery = "CamlQuery";
                        /// <summary>
                        /// Many entries share the prefix Change, down to ChangeWebPropertyNames; a
                        /// StartsWith("Change") test also catches ChangeToken, ChangeLogItemQuery
                        /// and ChangeCollection, while an exact comparison matches one entry only.
                        /// </summary>
                        public static string Change = "Change";
                        public static string ChangeAlert = "ChangeAlert";
                        public static string ChangeAlertPropertyNames = "ChangeAlertPropertyNames";
                        public static string ChangeCollection = "ChangeCollection";
                        public static string ChangeContentType = "ChangeContentType";
                        public static string ChangeContentTypePropertyNames = "ChangeContentTypePropertyNames";
                        public static string ChangeField = "ChangeField";
                        public static string ChangeFieldPropertyNames = "ChangeFieldPropertyNames";
                        public static string ChangeFile = "ChangeFile";
                        public static string ChangeFilePropertyNames = "ChangeFilePropertyNames";
                        public static string ChangeFolder = "ChangeFolder";
                        public static string ChangeFolderPropertyNames = "ChangeFolder";
                        public static string ChangeGroup = "ChangeGroup";
                        public static string ChangeGroupPropertyNames = "ChangeGroupPropertyNames";
                        public static string ChangeItem = "ChangeItem";
                        public static string ChangeItemPropertyNames = "ChangeItemPropertyNames";
                        public static string ChangeList = "ChangeList";
                        public static string ChangeListPropertyNames = "ChangeList";
                        public static string ChangeLogItemQuery = "ChangeLogItemQuery";
                        public static string ChangePropertyNames = "ChangePropertyNames";
                        public static string ChangeQuery = "ChangeQuery";
                        public static string ChangeSite = "ChangeSite";
                        public static string ChangeToken = "ChangeToken";
                        public static string ChangeUser = "ChangeUser";
                        public static string ChangeUserPropertyNames = "ChangeUserPropertyNames";
                        public static string ChangeView = "ChangeView";
                        public static string ChangeViewPropertyNames = "ChangeViewPropertyNames";
                        public static string ChangeWeb = "ChangeWeb";
                        public static string ChangeWebPropertyNames = "ChangeWebPropertyNames";
                        /// <summary>
                        /// ClientAction is a prefix of the four names after it, such as
                        /// ClientActionInvokeMethod, so exact comparison is what keeps the base
                        /// name distinct from its longer relatives.
                        /// </summary>
                        public static string ClientAction = "ClientAction";
                        public static string ClientActionInvokeMethod = "ClientActionInvokeMethod";
                        public static string ClientActionInvokeStaticMethod = "ClientActionInvokeStaticMethod";
                        public static string ClientActionSetProperty = "ClientActionSetProperty";
                        public static string ClientActionSetStaticProperty = "ClientActionSetStaticProperty";
                        public static string ClientArrayResult = "ClientArrayResult";
                        /// <summary>
                        /// In metadata an attribute's class name always carries the Attribute
                        /// suffix, and Mono.Cecil's CustomAttribute.AttributeType.Name reports it
                        /// that way, as ClientCallableAttribute, matching these values directly.
                        /// </summary>
                        public static string ClientCallableAttribute = "ClientCallableAttribute";
                        public static string ClientCallableConstraintAttribute = "ClientCallableConstraintAttribute";
                        public static string ClientCallableExceptionConstraintAttribute = "ClientCallableExceptionConstraintAttribute";
                        public static string ClientCallableMemberAttribute = "ClientCallableMemberAttribute";
                        public static string ClientCallableMetadataTypeAttribute = "ClientCallableMetadataTypeAttribute";
                        public static string ClientCallableMethodAttribute = "ClientCallableMethodAttribute";
                        public static string ClientCallableObjectFactory = "ClientCallableObjectFactory";
                        public static string ClientCallableObjectFactoryAttribute = "ClientCallableObjectFactoryAttribute";
                        public static string ClientCallableObjectFactoryMapAttribute = "ClientCallableObjectFactoryMapAttribute";
                        public static string ClientCallableParameterAttribute = "ClientCallableParameterAttribute";
                        public static string ClientCallablePropertyAttribute = "ClientCallablePropertyAttribute";
                        public static string ClientCallableSettings = "ClientCallableSettings";
                        public static string ClientCallableTypeAttribute = "ClientCallableTypeAttribute";
                        public static string ClientConstants = "ClientConstants";
                        public static string ClientDictionaryResultHandler = "ClientDictionaryResultHandler";
                        public static string ClientErrorCodes = "ClientErrorCodes";
                        public static string ClientListResultHandler = "ClientListResultHandler";
                        public static string ClientNamespaceMapAttribute = "ClientNamespaceMapAttribute";
                        /// <summary>
                        /// A Cecil reference to a derived type reports its own name, such as Web,
                        /// never this base name; recognising a type by ancestry means resolving it
                        /// and walking BaseType until a type with this name and namespace
                        /// Microsoft.SharePoint.Client appears, which needs the client assembly to
                        /// be resolvable.
                        /// </summary>
                        public static string ClientObject = "ClientObject";
                        /// <summary>
                        /// For a generic type, Mono.Cecil's TypeReference.Name carries a backtick
                        /// and the parameter count, so a collection with one type parameter is
                        /// named ClientObjectCollection`1; an exact comparison with the bare name
                        /// here matches only a non-generic type of that spelling, and generic names
                        /// need the suffix stripped before comparing.
                        /// </summary>
                        public static string ClientObjectCollection = "ClientObjectCollection";
                        public static string ClientObjectCollectionPrototype = "ClientObjectCollectionPrototype";
                        public static string ClientObjectData = "ClientObjectData";
                        public static string ClientObjectList = "ClientObjectList";
                        public static string ClientObjectPrototype = "ClientObjectPrototype";
                        public static string ClientObjectQuery = "ClientObjectQuery";
                        public static string ClientObjectQueryableExtension = "ClientObjectQueryableExtension";
                        public static string ClientQuery = "ClientQuery";
                        public static string ClientQueryProperty = "ClientQueryProperty";
                        public static string ClientRequest = "ClientRequest";
                        public static string ClientRequestEventArgs = "ClientRequestEventArgs";
                        public static string ClientRequestException = "ClientRequestException";
                        public static string ClientRequestFailedEventArgs = "ClientRequestFailedEventArgs";
                        public static string ClientRequestService = "ClientRequestService";
                        public static string ClientRequestServiceBehaviorAttribute = "ClientRequestServiceBehaviorAttribute";
                        public static string ClientRequestServiceSettings = "ClientRequestServiceSettings";
                        public static string ClientRequestSucceededEventArgs = "ClientRequestSucceededEventArgs";
                        public static string ClientResult = "ClientResult";
                        /// <summary>
                        /// Holds only the simple name; Members.ClientContext.Type holds the
                        /// qualified form Microsoft.SharePoint.Client.ClientRuntimeContext. A
                        /// comparison against a reference's Name uses this one, against its
                        /// FullName the other.
                        /// </summary>
                        public static string ClientRuntimeContext = "ClientRuntimeContext";
                        public static string ClientSchemaVersions = "ClientSchemaVersions";
                        public static string ClientServiceEventArgs = "ClientServiceEventArgs";
                        public static string ClientServiceException = "ClientServiceException";
                        public static string ClientServiceHost = "ClientServiceHost";
                        public static string ClientServiceOperationContext = "ClientServiceOperationContext";
                        public static string ClientServiceProcessingHandler = "ClientServiceProcessingHandler";
                        public static string ClientServiceProcessingHandlerAttribute = "ClientServiceProcessingHandlerAttribute";
                        public static string ClientServiceProcessingHandlerTypeAttribute = "ClientServiceProcessingHandlerTypeAttribute";
                        public static string ClientServiceTimeoutException = "ClientServiceTimeoutException";
                        public static string ClientTypeAssemblyAttribute = "ClientTypeAssemblyAttribute";
                        public static string ClientUtility = "ClientUtility";
                        public static string ClientValue = "ClientValue";
                        public static string ClientValueCollection = "ClientValueCollection";
                        public static string ClientValueObject = "ClientValueObject";
                        public static string ClientValueObjectCollection = "ClientValueObjectCollection";
                        public static string CollectionNotInitializedException = "CollectionNotInitializedException";
                        public static string CompatibilityRange = "CompatibilityRange";
                        public static string ConditionalScope = "ConditionalScope";
                        public static string ConditionalScopeBase = "ConditionalScopeBase";
                        /// <summary>
                        /// A string field named Constants, so inside Members the simple name
                        /// Constants means this string and not the enclosing class; writing
                        /// Constants.Microsoft from code placed in here would be member access on a
                        /// string and fail to compile, while the path still works from outside.
                        /// </summary>
                        public static string Constants = "Constants";
                        public static string ContentType = "ContentType";
                        public static string ContentTypeCollection = "ContentTypeCollection";
                        public static string ContentTypeCreationInformation = "ContentTypeCreationInformation";
                        public static string ContentTypeId = "ContentTypeId";
                        public static string ContentTypeObjectPropertyNames = "ContentTypeObjectPropertyNames";
                        public static string ContentTypePropertyNames = "ContentTypePropertyNames";
                        public static string CreatableItemInfo = "CreatableItemInfo";
                        public static string CreatableItemInfoCollection = "CreatableItemInfoCollection";
                        public static string CreatablesInfo = "CreatablesInfo";
                        public static string CreatablesInfoPropertyNames = "CreatablesInfoPropertyNames";
                        public static string DataConvert = "DataConvert";
                        public static string DataConverter = "DataConvert";
                        public static string DocumentLibraryInformation = "DocumentLibraryInformation";
                        public static string EdmModelProvider = "EdmModelProvider";
                        public static string ErrorCodes = "ErrorCodes";
                        public static string ErrorInformation = "ErrorInformation";
                        public static string EventReceiverDefinition = "EventReceiverDefinition";
                        public static string EventReceiverDefinitionCollection = "EventReceiverDefinitionCollection";
                        public static string EventReceiverDefinitionCreationInformation = "EventReceiverDefinitionCreationInformation";
                        public static string EventReceiverDefinitionPropertyNames = "EventReceiverDefinitionCreationInformation";
                        public static string ExceptionHandlingScope = "ExceptionHandlingScope";
                        public static string ExternalApplicationRequestToken = "ExternalApplicationRequestToken";
                        public static string ExternalAppPrincipalCreationParameters = "ExternalAppPrincipalCreationParameters";
                        public static string Feature = "Feature";
                        public static string FeatureCollection = "FeatureCollection";
                        public static string FeaturePropertyNames = "FeaturePropertyNames";
                        /// <summary>
                        /// Field is a prefix of every entry down to FieldUserValue, including
                        /// collections and values such as FieldLinkCollection and FieldUrlValue, so
                        /// a prefix test treats them all as one family and an exact test picks one.
                        /// </summary>
                        public static string Field = "Field";
                        public static string FieldCalculated = "FieldCalculated";
                        public static string FieldCalculatedErrorValue = "FieldCalculatedErrorValue";
                        public static string FieldCalculatedPropertyNames = "FieldCalculatedErrorValue";
                        public static string FieldChoice = "FieldChoice";
                        public static string FieldChoicePropertyNames = "FieldChoicePropertyNames";
                        public static string FieldCollection = "FieldCollection";
                        public static string FieldCollectionPropertyNames = "FieldCollectionPropertyNames";
                        public static string FieldComputed = "FieldComputed";
                        public static string FieldComputedPropertyNames = "FieldComputedPropertyNames";
                        public static string FieldCurrency = "FieldCurrency";
                        public static string FieldCurrencyPropertyNames = "FieldCurrencyPropertyNames";
                        public static string FieldDateTime = "FieldDateTime";
                        public static string FieldDateTimePropertyNames = "FieldDateTimePropertyNames";
                        public static string FieldGeolocation = "FieldGeolocation";
                        public static string FieldGeolocationValue = "FieldGeolocationValue";
                        public static string FieldGuid = "FieldGuid";
                        public static string FieldLink = "FieldLink";
                        public static string FieldLinkCollection = "FieldLinkCollection";
                        public static string FieldLinkCreationInformation = "FieldLinkCreationInformation";
                        public static string FieldLinkPropertyNames = "FieldLinkPropertyNames";
                        public static string FieldLookup = "FieldLookup";
                        public static string FieldLookupPropertyNames = "FieldLookupPropertyNames";
                        public static string FieldLookupValue = "FieldLookupPropertyNames";
                        public static string FieldMultiChoice = "FieldMultiChoice";
                        public static string FieldMultiChoicePropertyNames = "FieldMultiChoicePropertyNames";
                        public static string FieldMultiLineText = "FieldMultiLineText";
                        public static string FieldMultiLineTextPropertyNames = "FieldMultiLineTextPropertyNames";
                        public static string FieldNumber = "FieldNumber";
                        public static string FieldNumberPropertyNames = "FieldNumberPropertyNames";
                        public static string FieldObjectPropertyNames = "FieldObjectPropertyNames";
                        public static string FieldPropertyNames = "FieldObjectPropertyNames";
                        public static string FieldRatingScale = "FieldRatingScale";
                        public static string FieldRatingScalePropertyNames = "FieldRatingScalePropertyNames";
                        public static string FieldRatingScaleQuestionAnswer = "FieldRatingScaleQuestionAnswer";
                        public static string FieldStringValues = "FieldStringValues";
                        public static string FieldText = "FieldText";
                        public static string FieldTextPropertyNames = "FieldTextPropertyNames";
                        public static string FieldUrl = "FieldUrl";
                        public static string FieldUrlPropertyNames = "FieldUrlPropertyNames";
                        public static string FieldUrlValue = "FieldUrlValue";
                        public static string FieldUser = "FieldUser";
                        public static string FieldUserPropertyNames = "FieldUserPropertyNames";
                        public static string FieldUserValue = "FieldUserValue";
                        /// <summary>
                        /// A field named File, so inside Members the simple name File means this
                        /// string and hides System.IO.File; code written in this class that needs
                        /// the file API has to qualify it as System.IO.File.
                        /// </summary>
                        public static string File = "File";
                        public static string FileCollection = "FileCollection";
                        public static string FileCreationInformation = "FileCreationInformation";
                        public static string FileInformation = "FileInformation";
                        public static string FileObjectPropertyNames = "FileObjectPropertyNames";
                        public static string FilePropertyNames = "FilePropertyNames";
                        public static string FileSaveBinaryInformation = "FileSaveBinaryInformation";
                        public static string FileVersion = "FileVersion";
                        public static string FileVersionCollection = "FileVersionCollection";
                        public static string FileVersionObjectPropertyNames = "FileVersionObjectPropertyNames";
                        public static string FileVersionPropertyNames = "FileVersionPropertyNames";
                        public static string Folder = "Folder";
                        public static string FolderCollection = "FolderCollection";
                        public static string FolderObjectPropertyNames = "FolderObjectPropertyNames";
                        public static string FolderPropertyNames = "FolderPropertyNames";
                        public static string Form = "Form";
                        public static string FormCollection = "FormCollection";
                        public static string FormDigestInfo = "FormDigestInfo";
                        public static string FormPropertyNames = "FormPropertyNames";
                        public static string FormsAuthenticationLoginInfo = "FormsAuthenticationLoginInfo";
                        public static string Group = "Group";
                        public static string GroupCollection = "GroupCollection";
                        public static string GroupCreationInformation = "GroupCollection";
                        public static string GroupObjectPropertyNames = "GroupObjectPropertyNames";
                        public static string GroupPropertyNames = "GroupPropertyNames";
                        public static string IdcrlException = "IdcrlException";
                        public static string InformationRightsManagementSettings = "InformationRightsManagementSettings";
                        public static string InformationRightsManagementSettingsPropertyNames = "InformationRightsManagementSettingsPropertyNames";
                        public static string InvalidClientQueryException = "InvalidClientQueryException";
                        public static string InvalidQueryExpressionException = "InvalidQueryExpressionException";
                        public static string JsonReader = "JsonReader";
                        public static string JsonSerializationOptions = "JsonSerializationOptions";
                        public static string JsonUtility = "JsonUtility";
                        public static string JsonWriter = "JsonWriter";
                        public static string Language = "Language";
                        public static string List = "List";
                        public static string ListCollection = "ListCollection";
                        public static string ListCreationInformation = "ListCreationInformation";
                        public static string ListDataSource = "ListDataSource";
                        public static string ListDataValidationExceptionValue = "ListDataValidationExceptionValue";
                        public static string ListDataValidationFailure = "ListDataValidationFailure";
                        public static string ListItem = "ListItem";
                        public static string ListItemCollection = "ListItemCollection";
                        public static string ListItemCollectionPosition = "ListItemCollectionPosition";
                        public static string ListItemCollectionPropertyNames = "ListItemCollectionPropertyNames";
                        public static string ListItemCreationInformation = "ListItemCreationInformation";
                        public static string ListItemEntityCollection = "ListItemEntityCollection";
                        public static string ListItemFormUpdateValue = "ListItemFormUpdateValue";
                        public static string ListItemObjectPropertyNames = "ListItemObjectPropertyNames";
                        public static string ListItemPropertyNames = "ListItemPropertyNames";
                        public static string ListObjectPropertyNames = "ListObjectPropertyNames";
                        public static string ListPropertyNames = "ListPropertyNames";
                        public static string ListTemplate = "ListTemplate";
                        public static string ListTemplateCollection = "ListTemplateCollection";
                        public static string ListTemplatePropertyNames = "ListTemplatePropertyNames";
                        public static string MetadataProviderTypeAttribute = "MetadataProviderTypeAttribute";
                        public static string MethodInformation = "MethodInformation";
                        public static string MountedFolderInfo = "MountedFolderInfo";
                        public static string MountedFolderInfoPropertyNames = "MountedFolderInfoPropertyNames";
                        public static string MountPoint = "MountPoint";
                        public static string MountPointInfo = "MountPointInfo";
                        public static string MountPointInfoPropertyNames = "MountPointInfoPropertyNames";
                        public static string NamedClientValueCollection = "NamedClientValueCollection";
                        public static string Navigation = "Navigation";
                        public static string NavigationNode = "NavigationNode";
                        public static string NavigationNodeCollection = "NavigationNodeCollection";
                        public static string NavigationNodeCreationInformation = "NavigationNodeCreationInformation";
                        public static string NavigationNodeObjectPropertyNames = "NavigationNodeObjectPropertyNames";
                        public static string NavigationNodePropertyNames = "NavigationNodePropertyNames";
                        public static string NavigationObjectPropertyNames = "NavigationObjectPropertyNames";
                        public static string NavigationPropertyNames = "NavigationPropertyNames";
                        public static string NotSupportedRequestVersionException = "NotSupportedRequestVersionException";
                        public static string ObjectIdentityQuery = "ObjectIdentityQuery";
                        public static string ObjectPath = "ObjectPath";
                        public static string ObjectPathConstructor = "ObjectPathConstructor";
                        public static string ObjectPathMethod = "ObjectPathMethod";
                        public static string ObjectPathProperty = "ObjectPathProperty";
                        public static string ObjectPathStaticMethod = "ObjectPathStaticMethod";
                        public static string ObjectPathStaticProperty = "ObjectPathStaticProperty";
                        public static string ObjectSharingInformation = "ObjectSharingInformation";
                        public static string ObjectSharingInformationPropertyNames = "ObjectSharingInformationPropertyNames";
                        public static string ObjectSharingInformationUser = "ObjectSharingInformationUser";
                        public static string ObjectSharingInformationUserObjectPropertyNames = "ObjectSharingInformationUserObjectPropertyNames";
                        public static string ObjectSharingInformationUserPropertyNames = "ObjectSharingInformationUserPropertyNames";
                        public static string ODataAuthenticator = "ODataAuthenticator";
                        public static string ODataConvert = "ODataConvert";
                        public static string OpenBinaryFailedEventArgs = "OpenBinaryFailedEventArgs";
                        public static string OpenBinarySucceededEventArgs = "OpenBinarySucceededEventArgs";
                        public static string ParameterInformation = "ParameterInformation";
                        public static string Principal = "Principal";
                        public static string PrincipalPropertyNames = "PrincipalPropertyNames";
                        public static string PropertyInformation = "PropertyInformation";
                        public static string PropertyOrFieldNotInitializedException = "PropertyOrFieldNotInitializedException";
                        public static string PropertyValues = "PropertyValues";
                        public static string ProxyContext = "ProxyContext";
                        public static string PseudoRemoteAttribute = "PseudoRemoteAttribute";
                        public static string PushNotificationSubscriber = "PushNotificationSubscriber";
                        public static string PushNotificationSubscriberCollection = "PushNotificationSubscriberCollection";
                        public static string PushNotificationSubscriberObjectPropertyNames = "PushNotificationSubscriberObjectPropertyNames";
                        public static string PushNotificationSubscriberPropertyNames = "PushNotificationSubscriberPropertyNames";
                        public static string RecycleBinItem = "RecycleBinItem";
                        public static string RecycleBinItemCollection = "RecycleBinItemCollection";
                        public static string RecycleBinItemObjectPropertyNames = "RecycleBinItemCollection";
                        public static string RecycleBinItemPropertyNames = "RecycleBinItemPropertyNames";
                        public static string RegionalSettings = "RegionalSettings";
                        public static string RegionalSettingsObjectPropertyNames = "RegionalSettingsObjectPropertyNames";
                        public static string RegionalSettingsPropertyNames = "RegionalSettingsPropertyNames";
                        public static string RelatedField = "RelatedField";
                        public static string RelatedFieldCollection = "RelatedFieldCollection";
                        public static string RelatedFieldObjectPropertyNames = "RelatedFieldObjectPropertyNames";
                        public static string RelatedFieldPropertyNames = "RelatedFieldPropertyNames";
                        public static string RelatedItem = "RelatedItem";
                        public static string RelatedItemManager = "RelatedItemManager";
                        public static string RemoteAttribute = "RemoteAttribute";
                        public static string RemoteWeb = "RemoteWeb";
                        public static string RenderListContextMenuDataParameters = "RenderListContextMenuDataParameters";
                        public static string RenderListDataOverrideParameters = "RenderListContextMenuDataParameters";
                        public static string RenderListDataParameters = "RenderListDataParameters";
                        public static string RenderListFilterDataParameters = "RenderListFilterDataParameters";
                        public static string RequestContextObjectPropertyNames = "RequestContextObjectPropertyNames";
                        public static string RequestForwarder = "RequestForwarder";
                        public static string RequestResources = "RequestForwarder";
                        public static string RequestUserContext = "RequestUserContext";
                        public static string RequestUserContextObjectPropertyNames = "RequestUserContextObjectPropertyNames";
                        public static string RequestVariable = "RequestVariable";
                        public static string RequestVariablePropertyNames = "RequestVariablePropertyNames";
                        public static string ResourceNotFoundException = "ResourceNotFoundException";
                        public static string Resources = "Resources";
                        public static string ResourceStringManager = "ResourceStringManager";
                        public static string ResourceStrings = "ResourceStrings";
                        /// <summary>
                        /// The RESTful casing is stored exactly, and the default string comparison
                        /// is ordinal and case-sensitive, so a name spelled RestfulQuery does not
                        /// match RESTfulQuery.
                        /// </summary>
                        public static string RESTfulCreateOperationContext = "RESTfulCreateOperationContext";
                        public static string RESTfulOperationContext = "RESTfulOperationContext";
                        public static string RESTfulQuery = "RESTfulQuery";
                        public static string RESTfulUpdateOperationContext = "RESTfulUpdateOperationContext";
                        public static string RoleAssignment = "RoleAssignment";
                        public static string RoleAssignmentCollection = "RoleAssignmentCollection";
                        public static string RoleAssignmentCollectionObjectPropertyNames = "RoleAssignmentCollectionObjectPropertyNames";
                        public static string RoleAssignmentObjectPropertyNames = "RoleAssignmentObjectPropertyNames";
                        public static string RoleAssignmentPropertyNames = "RoleAssignmentPropertyNames";
                        public static string RoleDefinition = "RoleDefinition";
                        public static string RoleDefinitionBindingCollection = "RoleDefinitionBindingCollection";
                        public static string RoleDefinitionCollection = "RoleDefinitionCollection";
                        public static string RoleDefinitionCreationInformation = "RoleDefinitionCreationInformation";
                        public static string RoleDefinitionPropertyNames = "RoleDefinitionPropertyNames";
                        public static string SchemaVersions = "SchemaVersions";
                        public static string ScriptTypeAttribute = "ScriptTypeAttribute";
                        public static string ScriptTypeFactory = "ScriptTypeFactory";
                        public static string SecurableObject = "SecurableObject";
                        public static string SecurableObjectObjectPropertyNames = "SecurableObjectObjectPropertyNames";
                        public static string SecurableObjectPropertyNames = "SecurableObjectPropertyNames";
                        public static string SerializationContext = "SerializationContext";
                        public static string ServerException = "ServerException";
                        public static string ServerInfo = "ServerInfo";
                        public static string ServerObjectNullReferenceException = "ServerObjectNullReferenceException";
                        public static string ServerProxyNotFoundException = "ServerProxyNotFoundException";
                        public static string ServerSettings = "ServerSettings";
                        public static string ServerStub = "ServerSettings";
                        public static string ServerStubAttribute = "ServerStubAttribute";
                        public static string ServerUnauthorizedAccessException = "ServerUnauthorizedAccessException";
                        public static string SharePointOnlineCredentials = "SharePointOnlineCredentials";
                        public static string SharePointOnlineCredentialsWebRequestEventArgs = "SharePointOnlineCredentialsWebRequestEventArgs";
                        public static string SimpleDataTable = "SimpleDataTable";
                        public static string SimpleLogin = "SimpleLogin";
                        public static string Site = "Site";
                        public static string SiteObjectPropertyNames = "SiteObjectPropertyNames";
                        public static string SitePropertyNames = "SitePropertyNames";
                        public static string SiteUrl = "SiteUrl";
                        /// <summary>
                        /// The SP prefix is upper case in the stored value, so
                        /// SPDataLeakagePreventionStatusInfo matches only that exact casing under
                        /// the default ordinal comparison.
                        /// </summary>
                        public static string SPDataLeakagePreventionStatusInfo = "SPDataLeakagePreventionStatusInfo";
                        public static string SPDataLeakagePreventionStatusInfoPropertyNames = "SPDataLeakagePreventionStatusInfoPropertyNames";
                        /// <summary>
                        /// The SubsetCallable names are attribute classes as well, carrying the
                        /// Attribute suffix in metadata just as the ClientCallable family does, and
                        /// match a Cecil CustomAttribute.AttributeType.Name without any trimming.
                        /// </summary>
                        public static string SubsetCallableAttribute = "SubsetCallableAttribute";
                        public static string SubsetCallableExcludeInterfaceAttribute = "SubsetCallableExcludeInterfaceAttribute";
                        public static string SubsetCallableExcludeMemberAttribute = "SubsetCallableExcludeMemberAttribute";
                        public static string SubsetCallableForceNewKeywordAttribute = "SubsetCallableExcludeMemberAttribute";
                        public static string SubsetCallableIncludeAsNotImplementedAttribute = "SubsetCallableIncludeAsNotImplementedAttribute";
                        public static string SubsetCallableIncludeInternalMemberAttribute = "SubsetCallableIncludeInternalMemberAttribute";
                        public static string SubsetCallableIncludeObsoleteMemberAttribute = "SubsetCallableIncludeObsoleteMemberAttribute";
                        public static string SubsetCallableTreatAsExternalTypeAttribute = "SubsetCallableTreatAsExternalTypeAttribute";
                        public static string SubsetCallableTypeAttribute = "SubsetCallableTypeAttribute";
                        public static string SubwebQuery = "SubwebQuery";
                        public static string TenantAppInformation = "TenantAppInformation";
                        public static string TenantAppUtility = "TenantAppUtility";
                        public static string TenantSettings = "TenantSettings";
                        public static string TenantSettingsPropertyNames = "TenantSettingsPropertyNames";
                        public static string ThemeInfo = "ThemeInfo";
                        public static string ThemeInfoPropertyNames = "ThemeInfoPropertyNames";
                        /// <summary>
                        /// A field named TimeZone, so inside Members the simple name TimeZone means
                        /// this string and hides System.TimeZone; code in this class that needs the
                        /// system type must qualify it.
                        /// </summary>
                        public static string TimeZone = "TimeZone";
                        public static string TimeZoneCollection = "TimeZoneCollection";
                        public static string TimeZoneInformation = "TimeZoneInformation";
                        public static string TimeZonePropertyNames = "TimeZonePropertyNames";
                        public static string TypeInformation = "TypeInformation";
                        public static string TypeInformationCollection = "TypeInformationCollection";
                        public static string UpgradeInfo = "UpgradeInfo";
                        public static string UrlSegmentAliasMapAttribute = "UrlSegmentAliasMapAttribute";
                        public static string UsageInfo = "UsageInfo";
                        public static string User = "User";
                        public static string UserCollection = "UserCollection";
                        public static string UserCreationInformation = "UserCreationInformation";
                        public static string UserCustomAction = "UserCustomAction";
                        public static string UserCustomActionCollection = "UserCustomActionCollection";
                        public static string UserCustomActionPropertyNames = "UserCustomActionPropertyNames";
                        public static string UserIdInfo = "UserIdInfo";
                        public static string UserObjectPropertyNames = "UserObjectPropertyNames";
                        public static string UserPropertyNames = "UserPropertyNames";
                        public static string UserResource = "UserResource";
                        public static string ValueTypeConverter = "ValueTypeConverter";
                        public static string ValueTypeConverterAttribute = "ValueTypeConverterAttribute";
                        public static string VersionConflictException = "VersionConflictException";
                        public static string View = "View";
                        public static string ViewCollection = "ViewCollection";
                        public static string ViewCreationInformation = "ViewCreationInformation";
                        public static string ViewFieldCollection = "ViewFieldCollection";
                        public static string ViewFieldCollectionPropertyNames = "ViewFieldCollection";
                        public static string ViewObjectPropertyNames = "ViewObjectPropertyNames";
                        public static string ViewPropertyNames = "ViewPropertyNames";
                        /// <summary>
                        /// Members.Web is this string, while Client.Web further down is a nested
                        /// class with property and method names; they coexist because each sits in
                        /// a different class, and from outside they are reached as Members.Web and
                        /// Client.Web.
                        /// </summary>
                        public static string Web = "Web";
                        public static string WebCollection = "WebCollection";
                        public static string WebCreationInformation = "WebCreationInformation";
                        public static string WebInformation = "WebInformation";
                        public static string WebInformationPropertyNames = "WebInformationPropertyNames";
                        public static string WebObjectPropertyNames = "WebObjectPropertyNames";
                        public static string WebPropertyNames = "WebPropertyNames";
                        /// <summary>
                        /// Shares its simple name with System.Net.WebProxy and, inside Members,
                        /// hides that type for any code written here; a hit on this string alone
                        /// does not say which of the two types was referenced.
                        /// </summary>
                        public static string WebProxy = "WebProxy";
                        public static string WebRequestEventArgs = "WebRequestEventArgs";
                        public static string WebRequestExecutor = "WebRequestExecutor";
                        public static string WebRequestExecutorFactory = "WebRequestExecutorFactory";
                        public static string WebRequestInfo = "WebRequestInfo";
                        public static string WebResponseInfo = "WebRequestInfo";
                        public static string WebTemplate = "WebTemplate";
                        public static string WebTemplateCollection = "WebTemplateCollection";
                        public static string WebTemplatePropertyNames = "WebTemplatePropertyNames";

                        /// <summary>
                        /// Holds the qualified names and method names for the client context.
                        /// Members has no string field called ClientContext, and none can be added,
                        /// because a class cannot declare a field and a nested type with the same
                        /// name; Classes keeps ClientContext as a plain string instead.
                        /// </summary>
                        public static class ClientContext
                        {
                            /// <summary>
                            /// SharePoint.Client.Namespace resolves through the enclosing classes
                            /// to Microsoft.SharePoint.Client, giving
                            /// Microsoft.SharePoint.Client.ClientContext. This dotted form equals
                            /// Mono.Cecil's TypeReference.FullName for a type that is neither
                            /// nested nor generic; a nested type's FullName uses a slash instead of
                            /// a dot.
                            /// </summary>
                            public static string FullyQualifiedName = SharePoint.Client.Namespace + ".ClientContext";
                            /// <summary>
                            /// Yields Microsoft.SharePoint.Client.ClientRuntimeContext, the
                            /// qualified name of a type distinct from the one in
                            /// FullyQualifiedName, so each can be compared with a reference's
                            /// FullName separately.
                            /// </summary>
                            public static string Type = SharePoint.Client.Namespace + ".ClientRuntimeContext";
                            
                            /// <summary>
                            /// Method names only, with no declaring type and no parameter list, so
                            /// every overload and every type that declares a method of that name
                            /// matches; telling ClientContext calls apart needs the declaring type
                            /// checked separately.
                            /// </summary>
                            public static class Methods
                            {
                                /// <summary>
                                /// AddQuery is a prefix of AddQueryIdAndResultObject on the next
                                /// line, so only an exact comparison keeps the two separate.
                                /// </summary>
                                public static string AddQuery = "AddQuery";
                                public static string AddQueryIdAndResultObject = "AddQueryIdAndResultObject";
                                public static string CastTo = "CastTo";
                                /// <summary>
                                /// An explicit interface implementation is stored under the
                                /// interface-qualified name, which Mono.Cecil reports as
                                /// System.IDisposable.Dispose, so only an implicit Dispose matches
                                /// this plain string exactly; calls through the interface reference
                                /// the interface's own Dispose.
                                /// </summary>
                                public static string Dispose = "Dispose";
                                /// <summary>
                                /// ExecuteQuery is a prefix of ExecuteQueryAsync on the next line,
                                /// so an exact comparison keeps the synchronous and asynchronous
                                /// calls apart, while a StartsWith test on this value would match
                                /// both.
                                /// </summary>
                                public static string ExecuteQuery = "ExecuteQuery";
                                public static string ExecuteQueryAsync = "ExecuteQueryAsync";
                                public static string GetFormDigestDirect = "GetFormDigestDirect";
                                /// <summary>
                                /// Every overload of Load, with or without retrieval expressions,
                                /// shares this one name, and the expressions sit in the call's
                                /// arguments, not in the name; Load is also a prefix of LoadQuery
                                /// on the next line.
                                /// </summary>
                                public static string Load = "Load";
                                public static string LoadQuery = "LoadQuery";
                                public static string OnExecutingWebRequest = "OnExecutingWebRequest";
                                public static string ParseObjectFromJsonString = "ParseObjectFromJsonString";
                            }
                        }
                    }
                    /// <summary>
                    /// Repeats the simple-name table of Members and adds ClientContext as a plain
                    /// string, so Classes.ClientContext is a string here while
                    /// Members.ClientContext is a class holding the qualified name. It also nests
                    /// ClientRuntimeContext as a class, so Classes has no string field of that
                    /// name.
                    /// </summary>
                    public static class Classes
                    {

                        /// <summary>
                        /// Both tables hold simple names, and two namespaces can supply the same
                        /// one: a Cecil reference named File may come from
                        /// Microsoft.SharePoint.Client or from System.IO, so a match on these
                        /// strings says nothing about the namespace until TypeReference.Namespace
                        /// is also checked against Client.Namespace.
                        /// </summary>
                        public static string AccessRequests = "AccessRequests";
                        public static string AlternateUrl = "AlternateUrl";
                        public static string AlternateUrlPropertyNames = "AlternateUrlPropertyNames";
                        public static string ApiBlockedException = "ApiBlockedException";
                        public static string ApiMetadata = "ApiMetadata";
                        public static string App = "App";
                        public static string AppCatalog = "AppCatalog";
                        public static string AppInstance = "AppInstance";
                        public static string AppInstanceErrorDetails = "AppInstanceErrorDetails";
                        public static string AppInstanceErrorDetailsPropertyNames = "AppInstanceErrorDetailsPropertyNames";
                        public static string AppInstancePropertyNames = "AppInstancePropertyNames";
                        public static string ApplicationContext = "ApplicationContext";
                        public static string AppLicense = "AppLicense";
                        public static string AppLicenseCollection = "AppLicenseCollection";
                        public static string AppPrincipal = "AppPrincipal";
                        public static string AppPrincipalConfiguration = "AppPrincipalConfiguration";
                        public static string AppPrincipalCredential = "AppPrincipalCredential";
                        public static string AppPrincipalCredentialReference = "AppPrincipalCredentialReference";
                        public static string AppPrincipalIdentityProvider = "AppPrincipalIdentityProvider";
                        public static string AppPrincipalManager = "AppPrincipalManager";
                        public static string AppPrincipalName = "AppPrincipalName";
                        public static string AppPrincipalPropertyNames = "AppPrincipalPropertyNames";
                        public static string AppPropertyNames = "AppPropertyNames";
                        public static string AppTile = "AppTile";
                        public static string AppTileCollection = "AppTileCollection";
                        public static string AppTilePropertyNames = "AppTilePropertyNames";
                        public static string Attachment = "Attachment";
                        public static string AttachmentCollection = "AttachmentCollection";
                        public static string AttachmentCreationInformation = "AttachmentCreationInformation";
                        public static string AttachmentPropertyNames = "AttachmentPropertyNames";
                        public static string AuthenticationCompletedEventArgs = "AuthenticationCompletedEventArgs";
                        public static string Authenticator = "Authenticator";
                        public static string AuthenticatorBase = "AuthenticatorBase";
                        public static string BasePermissions = "BasePermissions";
                        public static string BrowserLogin = "BrowserLogin";
                        public static string CamlQuery = "CamlQuery";
                        public static string Change = "Change";
                        public static string ChangeAlert = "ChangeAlert";
                        public static string ChangeAlertPropertyNames = "ChangeAlertPropertyNames";
                        public static string ChangeCollection = "ChangeCollection";
                        public static string ChangeContentType = "ChangeContentType";
                        public static string ChangeContentTypePropertyNames = "ChangeContentTypePropertyNames";
                        public static string ChangeField = "ChangeField";
                        public static string ChangeFieldPropertyNames = "ChangeFieldPropertyNames";
                        public static string ChangeFile = "ChangeFile";
                        public static string ChangeFilePropertyNames = "ChangeFilePropertyNames";
                        public static string ChangeFolder = "ChangeFolder";
                        public static string ChangeFolderPropertyNames = "ChangeFolderPropertyNames";
                        public static string ChangeGroup = "ChangeGroup";
                        public static string ChangeGroupPropertyNames = "ChangeGroupPropertyNames";
                        public static string ChangeItem = "ChangeItem";
                        public static string ChangeItemPropertyNames = "ChangeItemPropertyNames";
                        public static string ChangeList = "ChangeList";
                        public static string ChangeListPropertyNames = "ChangeListPropertyNames";
                        public static string ChangeLogItemQuery = "ChangeLogItemQuery";
                        public static string ChangePropertyNames = "ChangePropertyNames";
                        public static string ChangeQuery = "ChangeQuery";
                        public static string ChangeSite = "ChangeSite";
                        public static string ChangeToken = "ChangeToken";
                        public static string ChangeUser = "ChangeUser";
                        public static string ChangeUserPropertyNames = "ChangeUserPropertyNames";
                        public static string ChangeView = "ChangeView";
                        public static string ChangeViewPropertyNames = "ChangeViewPropertyNames";
                        public static string ChangeWeb = "ChangeWeb";
                        public static string ChangeWebPropertyNames = "ChangeWebPropertyNames";
                        public static string ClientAction = "ClientAction";
                        public static string ClientActionInvokeMethod = "ClientActionInvokeMethod";
                        public static string ClientActionInvokeStaticMethod = "ClientActionInvokeStaticMethod";
                        public static string ClientActionSetProperty = "ClientActionSetProperty";
                        public static string ClientActionSetStaticProperty = "ClientActionSetStaticProperty";
                        public static string ClientArrayResult = "ClientArrayResult";
                        public static string ClientCallableAttribute = "ClientCallableAttribute";
                        public static string ClientCallableConstraintAttribute = "ClientCallableConstraintAttribute";
                        public static string ClientCallableExceptionConstraintAttribute = "ClientCallableExceptionConstraintAttribute";
                        public static string ClientCallableMemberAttribute = "ClientCallableMemberAttribute";
                        public static string ClientCallableMetadataTypeAttribute = "ClientCallableMetadataTypeAttribute";
                        public static string ClientCallableMethodAttribute = "ClientCallableMethodAttribute";
                        public static string ClientCallableObjectFactory = "ClientCallableObjectFactory";
                        public static string ClientCallableObjectFactoryAttribute = "ClientCallableObjectFactoryAttribute";
                        public static string ClientCallableObjectFactoryMapAttribute = "ClientCallableObjectFactoryMapAttribute";
                        public static string ClientCallableParameterAttribute = "ClientCallableParameterAttribute";
                        public static string ClientCallablePropertyAttribute = "ClientCallablePropertyAttribute";
                        public static string ClientCallableSettings = "ClientCallableSettings";
                        public static string ClientCallableTypeAttribute = "ClientCallableTypeAttribute";
                        public static string ClientConstants = "ClientConstants";
                        /// <summary>
                        /// A plain string here, while Members.ClientContext is a nested class; from
                        /// outside, Classes.ClientContext yields ClientContext, and the qualified
                        /// form comes from Members.ClientContext.FullyQualifiedName.
                        /// </summary>
                        public static string ClientContext = "ClientContext";
                        public static string ClientDictionaryResultHandler = "ClientDictionaryResultHandler";
                        public static string ClientErrorCodes = "ClientErrorCodes";
                        public static string ClientListResultHandler = "ClientListResultHandler";
                        public static string ClientNamespaceMapAttribute = "ClientNamespaceMapAttribute";
                        public static string ClientObject = "ClientObject";
                        public static string ClientObjectCollection = "ClientObjectCollection";
                        public static string ClientObjectCollectionPrototype = "ClientObjectCollectionPrototype";
                        public static string ClientObjectData = "ClientObjectData";
                        public static string ClientObjectList = "ClientObjectList";
                        public static string ClientObjectPrototype = "ClientObjectPrototype";
                        public static string ClientObjectQuery = "ClientObjectQuery";
                        public static string ClientObjectQueryableExtension = "ClientObjectQueryableExtension";
                        public static string ClientQuery = "ClientQuery";
                        public static string ClientQueryProperty = "ClientQueryProperty";
                        public static string ClientRequest = "ClientRequest";
                        public static string ClientRequestEventArgs = "ClientRequestEventArgs";
                        public static string ClientRequestException = "ClientRequestException";
                        public static string ClientRequestFailedEventArgs = "ClientRequestFailedEventArgs";
                        public static string ClientRequestService = "ClientRequestService";
                        public static string ClientRequestServiceBehaviorAttribute = "ClientRequestServiceBehaviorAttribute";
                        public static string ClientRequestServiceSettings = "ClientRequestServiceSettings";
                        public static string ClientRequestSucceededEventArgs = "ClientRequestSucceededEventArgs";
                        public static string ClientResult = "ClientResult";
                        public static string ClientSchemaVersions = "ClientSchemaVersions";
                        public static string ClientServiceEventArgs = "ClientServiceEventArgs";
                        public static string ClientServiceException = "ClientServiceException";
                        public static string ClientServiceHost = "ClientServiceHost";
                        public static string ClientServiceOperationContext = "ClientServiceOperationContext";
                        public static string ClientServiceProcessingHandler = "ClientServiceProcessingHandler";
                        public static string ClientServiceProcessingHandlerAttribute = "ClientServiceProcessingHandlerAttribute";
                        public static string ClientServiceProcessingHandlerTypeAttribute = "ClientServiceProcessingHandlerTypeAttribute";
                        public static string ClientServiceTimeoutException = "ClientServiceTimeoutException";
                        public static string ClientTypeAssemblyAttribute = "ClientTypeAssemblyAttribute";
                        public static string ClientUtility = "ClientUtility";
                        public static string ClientValue = "ClientValue";
                        public static string ClientValueCollection = "ClientValueCollection";
                        public static string ClientValueObject = "ClientValueObject";
                        public static string ClientValueObjectCollection = "ClientValueObjectCollection";
                        public static string CollectionNotInitializedException = "CollectionNotInitializedException";
                        public static string CompatibilityRange = "CompatibilityRange";
                        public static string ConditionalScope = "ConditionalScope";
                        public static string ConditionalScopeBase = "ConditionalScopeBase";
                        /// <summary>
                        /// This string field named Constants hides the enclosing Constants class
                        /// for any code written inside Classes, exactly as the same-named field
                        /// does in Members.
                        /// </summary>
                        public static string Constants = "Constants";
                        public static string ContentType = "ContentType";
                        public static string ContentTypeCollection = "ContentTypeCollection";
                        public static string ContentTypeCreationInformation = "ContentTypeCreationInformation";
                        public static string ContentTypeId = "ContentTypeId";
                        public static string ContentTypeObjectPropertyNames = "ContentTypeObjectPropertyNames";
                        public static string ContentTypePropertyNames = "ContentTypePropertyNames";
                        public static string CreatableItemInfo = "CreatableItemInfo";
                        public static string CreatableItemInfoCollection = "CreatableItemInfoCollection";
                        public static string CreatablesInfo = "CreatablesInfo";
                        public static string CreatablesInfoPropertyNames = "CreatablesInfoPropertyNames";
                        public static string DataConvert = "DataConvert";
                        public static string DataConverter = "DataConverter";
                        public static string DocumentLibraryInformation = "DocumentLibraryInformation";
                        public static string EdmModelProvider = "EdmModelProvider";
                        public static string ErrorCodes = "ErrorCodes";
                        public static string ErrorInformation = "ErrorInformation";
                        public static string EventReceiverDefinition = "EventReceiverDefinition";
                        public static string EventReceiverDefinitionCollection = "EventReceiverDefinitionCollection";
                        public static string EventReceiverDefinitionCreationInformation = "EventReceiverDefinitionCreationInformation";
                        public static string EventReceiverDefinitionPropertyNames = "EventReceiverDefinitionPropertyNames";
                        public static string ExceptionHandlingScope = "ExceptionHandlingScope";
                        public static string ExternalApplicationRequestToken = "ExternalApplicationRequestToken";
                        public static string ExternalAppPrincipalCreationParameters = "ExternalAppPrincipalCreationParameters";
                        public static string Feature = "Feature";
                        public static string FeatureCollection = "FeatureCollection";
                        public static string FeaturePropertyNames = "FeaturePropertyNames";
                        /// <summary>
                        /// Several collection names are the element name plus Collection, as Field
                        /// gives FieldCollection and FieldLink gives FieldLinkCollection; an
                        /// EndsWith("Collection") test finds such names but also catches ones like
                        /// RoleDefinitionBindingCollection whose prefix is not itself an entry.
                        /// </summary>
                        public static string Field = "Field";
                        public static string FieldCalculated = "FieldCalculated";
                        public static string FieldCalculatedErrorValue = "FieldCalculatedErrorValue";
                        public static string FieldCalculatedPropertyNames = "FieldCalculatedPropertyNames";
                        public static string FieldChoice = "FieldChoice";
                        public static string FieldChoicePropertyNames = "FieldChoicePropertyNames";
                        public static string FieldCollection = "FieldCollection";
                        public static string FieldCollectionPropertyNames = "FieldCollectionPropertyNames";
                        public static string FieldComputed = "FieldComputed";
                        public static string FieldComputedPropertyNames = "FieldComputedPropertyNames";
                        public static string FieldCurrency = "FieldCurrency";
                        public static string FieldCurrencyPropertyNames = "FieldCurrencyPropertyNames";
                        public static string FieldDateTime = "FieldDateTime";
                        public static string FieldDateTimePropertyNames = "FieldDateTimePropertyNames";
                        public static string FieldGeolocation = "FieldGeolocation";
                        public static string FieldGeolocationValue = "FieldGeolocationValue";
                        public static string FieldGuid = "FieldGuid";
                        public static string FieldLink = "FieldLink";
                        public static string FieldLinkCollection = "FieldLinkCollection";
                        public static string FieldLinkCreationInformation = "FieldLinkCreationInformation";
                        public static string FieldLinkPropertyNames = "FieldLinkPropertyNames";
                        public static string FieldLookup = "FieldLookup";
                        public static string FieldLookupPropertyNames = "FieldLookupPropertyNames";
                        public static string FieldLookupValue = "FieldLookupValue";
                        public static string FieldMultiChoice = "FieldMultiChoice";
                        public static string FieldMultiChoicePropertyNames = "FieldMultiChoicePropertyNames";
                        public static string FieldMultiLineText = "FieldMultiLineText";
                        public static string FieldMultiLineTextPropertyNames = "FieldMultiLineTextPropertyNames";
                        public static string FieldNumber = "FieldNumber";
                        public static string FieldNumberPropertyNames = "FieldNumberPropertyNames";
                        public static string FieldObjectPropertyNames = "FieldObjectPropertyNames";
                        public static string FieldPropertyNames = "FieldPropertyNames";
                        public static string FieldRatingScale = "FieldRatingScale";
                        public static string FieldRatingScalePropertyNames = "FieldRatingScalePropertyNames";
                        public static string FieldRatingScaleQuestionAnswer = "FieldRatingScaleQuestionAnswer";
                        public static string FieldStringValues = "FieldStringValues";
                        public static string FieldText = "FieldText";
                        public static string FieldTextPropertyNames = "FieldTextPropertyNames";
                        public static string FieldUrl = "FieldUrl";
                        public static string FieldUrlPropertyNames = "FieldUrlPropertyNames";
                        public static string FieldUrlValue = "FieldUrlValue";
                        public static string FieldUser = "FieldUser";
                        public static string FieldUserPropertyNames = "FieldUserPropertyNames";
                        public static string FieldUserValue = "FieldUserValue";
                        public static string File = "File";
                        public static string FileCollection = "FileCollection";
                        public static string FileCreationInformation = "FileCreationInformation";
                        public static string FileInformation = "FileInformation";
                        public static string FileObjectPropertyNames = "FileObjectPropertyNames";
                        public static string FilePropertyNames = "FilePropertyNames";
                        public static string FileSaveBinaryInformation = "FileSaveBinaryInformation";
                        public static string FileVersion = "FileVersion";
                        public static string FileVersionCollection = "FileVersionCollection";
                        public static string FileVersionObjectPropertyNames = "FileVersionObjectPropertyNames";
                        public static string FileVersionPropertyNames = "FileVersionPropertyNames";
                        public static string Folder = "Folder";
                        public static string FolderCollection = "FolderCollection";
                        public static string FolderObjectPropertyNames = "FolderObjectPropertyNames";
                        public static string FolderPropertyNames = "FolderPropertyNames";
                        public static string Form = "Form";
                        public static string FormCollection = "FormCollection";
                        public static string FormDigestInfo = "FormDigestInfo";
                        public static string FormPropertyNames = "FormPropertyNames";
                        public static string FormsAuthenticationLoginInfo = "FormsAuthenticationLoginInfo";
                        public static string Group = "Group";
                        public static string GroupCollection = "GroupCollection";
                        public static string GroupCreationInformation = "GroupCreationInformation";
                        public static string GroupObjectPropertyNames = "GroupObjectPropertyNames";
                        public static string GroupPropertyNames = "GroupPropertyNames";
                        public static string IdcrlException = "IdcrlException";
                        public static string InformationRightsManagementSettings = "InformationRightsManagementSettings";
                        public static string InformationRightsManagementSettingsPropertyNames = "InformationRightsManagementSettingsPropertyNames";
                        public static string InvalidClientQueryException = "InvalidClientQueryException";
                        public static string InvalidQueryExpressionException = "InvalidQueryExpressionException";
                        public static string JsonReader = "JsonReader";
                        public static string JsonSerializationOptions = "JsonSerializationOptions";
                        public static string JsonUtility = "JsonUtility";
                        public static string JsonWriter = "JsonWriter";
                        public static string Language = "Language";
                        public static string List = "List";
                        public static string ListCollection = "ListCollection";
                        public static string ListCreationInformation = "ListCreationInformation";
                        public static string ListDataSource = "ListDataSource";
                        public static string ListDataValidationExceptionValue = "ListDataValidationExceptionValue";
                        public static string ListDataValidationFailure = "ListDataValidationFailure";
                        public static string ListItem = "ListItem";
                        public static string ListItemCollection = "ListItemCollection";
                        public static string ListItemCollectionPosition = "ListItemCollectionPosition";
                        public static string ListItemCollectionPropertyNames = "ListItemCollectionPropertyNames";
                        public static string ListItemCreationInformation = "ListItemCreationInformation";
                        public static string ListItemEntityCollection = "ListItemEntityCollection";
                        public static string ListItemFormUpdateValue = "ListItemFormUpdateValue";
                        public static string ListItemObjectPropertyNames = "ListItemObjectPropertyNames";
                        public static string ListItemPropertyNames = "ListItemPropertyNames";
                        public static string ListObjectPropertyNames = "ListObjectPropertyNames";
                        public static string ListPropertyNames = "ListPropertyNames";
                        public static string ListTemplate = "ListTemplate";
                        public static string ListTemplateCollection = "ListTemplateCollection";
                        public static string ListTemplatePropertyNames = "ListTemplatePropertyNames";
                        public static string MetadataProviderTypeAttribute = "MetadataProviderTypeAttribute";
                        public static string MethodInformation = "MethodInformation";
                        public static string MountedFolderInfo = "MountedFolderInfo";
                        public static string MountedFolderInfoPropertyNames = "MountedFolderInfoPropertyNames";
                        public static string MountPoint = "MountPoint";
                        public static string MountPointInfo = "MountPointInfo";
                        public static string MountPointInfoPropertyNames = "MountPointInfoPropertyNames";
                        public static string NamedClientValueCollection = "NamedClientValueCollection";
                        public static string Navigation = "Navigation";
                        public static string NavigationNode = "NavigationNode";
                        public static string NavigationNodeCollection = "NavigationNodeCollection";
                        public static string NavigationNodeCreationInformation = "NavigationNodeCreationInformation";
                        public static string NavigationNodeObjectPropertyNames = "NavigationNodeObjectPropertyNames";
                        public static string NavigationNodePropertyNames = "NavigationNodePropertyNames";
                        public static string NavigationObjectPropertyNames = "NavigationObjectPropertyNames";
                        public static string NavigationPropertyNames = "NavigationPropertyNames";
                        public static string NotSupportedRequestVersionException = "NotSupportedRequestVersionException";
                        public static string ObjectIdentityQuery = "ObjectIdentityQuery";
                        public static string ObjectPath = "ObjectPath";
                        public static string ObjectPathConstructor = "ObjectPathConstructor";
                        public static string ObjectPathMethod = "ObjectPathMethod";
                        public static string ObjectPathProperty = "ObjectPathProperty";
                        public static string ObjectPathStaticMethod = "ObjectPathStaticMethod";
                        public static string ObjectPathStaticProperty = "ObjectPathStaticProperty";
                        public static string ObjectSharingInformation = "ObjectSharingInformation";
                        public static string ObjectSharingInformationPropertyNames = "ObjectSharingInformationPropertyNames";
                        public static string ObjectSharingInformationUser = "ObjectSharingInformationUser";
                        public static string ObjectSharingInformationUserObjectPropertyNames = "ObjectSharingInformationUserObjectPropertyNames";
                        public static string ObjectSharingInformationUserPropertyNames = "ObjectSharingInformationUserPropertyNames";
                        public static string ODataAuthenticator = "ODataAuthenticator";
                        public static string ODataConvert = "ODataConvert";
                        public static string OpenBinaryFailedEventArgs = "OpenBinaryFailedEventArgs";
                        public static string OpenBinarySucceededEventArgs = "OpenBinarySucceededEventArgs";
                        public static string ParameterInformation = "ParameterInformation";
                        public static string Principal = "Principal";
                        public static string PrincipalPropertyNames = "PrincipalPropertyNames";
                        public static string PropertyInformation = "PropertyInformation";
                        public static string PropertyOrFieldNotInitializedException = "PropertyOrFieldNotInitializedException";
                        public static string PropertyValues = "PropertyValues";
                        public static string ProxyContext = "ProxyContext";
                        public static string PseudoRemoteAttribute = "PseudoRemoteAttribute";
                        public static string PushNotificationSubscriber = "PushNotificationSubscriber";
                        public static string PushNotificationSubscriberCollection = "PushNotificationSubscriberCollection";
                        public static string PushNotificationSubscriberObjectPropertyNames = "PushNotificationSubscriberObjectPropertyNames";
                        public static string PushNotificationSubscriberPropertyNames = "PushNotificationSubscriberPropertyNames";
                        public static string RecycleBinItem = "RecycleBinItem";
                        public static string RecycleBinItemCollection = "RecycleBinItemCollection";
                        public static string RecycleBinItemObjectPropertyNames = "RecycleBinItemObjectPropertyNames";
                        public static string RecycleBinItemPropertyNames = "RecycleBinItemPropertyNames";
                        public static string RegionalSettings = "RegionalSettings";
                        public static string RegionalSettingsObjectPropertyNames = "RegionalSettingsObjectPropertyNames";
                        public static string RegionalSettingsPropertyNames = "RegionalSettingsPropertyNames";
                        public static string RelatedField = "RelatedField";
                        public static string RelatedFieldCollection = "RelatedFieldCollection";
                        public static string RelatedFieldObjectPropertyNames = "RelatedFieldObjectPropertyNames";
                        public static string RelatedFieldPropertyNames = "RelatedFieldPropertyNames";
                        public static string RelatedItem = "RelatedItem";
                        public static string RelatedItemManager = "RelatedItemManager";
                        public static string RemoteAttribute = "RemoteAttribute";
                        public static string RemoteWeb = "RemoteWeb";
                        public static string RenderListContextMenuDataParameters = "RenderListContextMenuDataParameters";
                        public static string RenderListDataOverrideParameters = "RenderListDataOverrideParameters";
                        public static string RenderListDataParameters = "RenderListDataParameters";
                        public static string RenderListFilterDataParameters = "RenderListFilterDataParameters";
                        public static string RequestContextObjectPropertyNames = "RequestContextObjectPropertyNames";
                        public static string RequestForwarder = "RequestForwarder";
                        public static string RequestResources = "RequestResources";
                        public static string RequestUserContext = "RequestUserContext";
                        public static string RequestUserContextObjectPropertyNames = "RequestUserContextObjectPropertyNames";
                        public static string RequestVariable = "RequestVariable";
                        public static string RequestVariablePropertyNames = "RequestVariablePropertyNames";
                        public static string ResourceNotFoundException = "ResourceNotFoundException";
                        public static string Resources = "Resources";
                        public static string ResourceStringManager = "ResourceStringManager";
                        public static string ResourceStrings = "ResourceStrings";
                        public static string RESTfulCreateOperationContext = "RESTfulCreateOperationContext";
                        public static string RESTfulOperationContext = "RESTfulOperationContext";
                        public static string RESTfulQuery = "RESTfulQuery";
                        public static string RESTfulUpdateOperationContext = "RESTfulUpdateOperationContext";
                        public static string RoleAssignment = "RoleAssignment";
                        public static string RoleAssignmentCollection = "RoleAssignmentCollection";
                        public static string RoleAssignmentCollectionObjectPropertyNames = "RoleAssignmentCollectionObjectPropertyNames";
                        public static string RoleAssignmentObjectPropertyNames = "RoleAssignmentObjectPropertyNames";
                        public static string RoleAssignmentPropertyNames = "RoleAssignmentPropertyNames";
                        public static string RoleDefinition = "RoleDefinition";
                        public static string RoleDefinitionBindingCollection = "RoleDefinitionBindingCollection";
                        public static string RoleDefinitionCollection = "RoleDefinitionCollection";
                        public static string RoleDefinitionCreationInformation = "RoleDefinitionCreationInformation";
                        public static string RoleDefinitionPropertyNames = "RoleDefinitionPropertyNames";
                        public static string SchemaVersions = "SchemaVersions";
                        public static string ScriptTypeAttribute = "ScriptTypeAttribute";
                        public static string ScriptTypeFactory = "ScriptTypeFactory";
                        public static string SecurableObject = "SecurableObject";
                        public static string SecurableObjectObjectPropertyNames = "SecurableObjectObjectPropertyNames";
                        public static string SecurableObjectPropertyNames = "SecurableObjectPropertyNames";
                        public static string SerializationContext = "SerializationContext";
                        public static string ServerException = "ServerException";
                        public static string ServerInfo = "ServerInfo";
                        public static string ServerObjectNullReferenceException = "ServerObjectNullReferenceException";
                        public static string ServerProxyNotFoundException = "ServerProxyNotFoundException";
                        public static string ServerSettings = "ServerSettings";
                        public static string ServerStub = "ServerStub";
                        public static string ServerStubAttribute = "ServerStubAttribute";
                        public static string ServerUnauthorizedAccessException = "ServerUnauthorizedAccessException";
                        public static string SharePointOnlineCredentials = "SharePointOnlineCredentials";
                        public static string SharePointOnlineCredentialsWebRequestEventArgs = "SharePointOnlineCredentialsWebRequestEventArgs";
                        public static string SimpleDataTable = "SimpleDataTable";
                        public static string SimpleLogin = "SimpleLogin";
                        public static string Site = "Site";
                        public static string SiteObjectPropertyNames = "SiteObjectPropertyNames";
                        public static string SitePropertyNames = "SitePropertyNames";
                        public static string SiteUrl = "SiteUrl";
                        public static string SPDataLeakagePreventionStatusInfo = "SPDataLeakagePreventionStatusInfo";
                        public static string SPDataLeakagePreventionStatusInfoPropertyNames = "SPDataLeakagePreventionStatusInfoPropertyNames";
                        public static string SubsetCallableAttribute = "SubsetCallableAttribute";
                        public static string SubsetCallableExcludeInterfaceAttribute = "SubsetCallableExcludeInterfaceAttribute";
                        public static string SubsetCallableExcludeMemberAttribute = "SubsetCallableExcludeMemberAttribute";
                        public static string SubsetCallableForceNewKeywordAttribute = "SubsetCallableForceNewKeywordAttribute";
                        public static string SubsetCallableIncludeAsNotImplementedAttribute = "SubsetCallableIncludeAsNotImplementedAttribute";
                        public static string SubsetCallableIncludeInternalMemberAttribute = "SubsetCallableIncludeInternalMemberAttribute";
                        public static string SubsetCallableIncludeObsoleteMemberAttribute = "SubsetCallableIncludeObsoleteMemberAttribute";
                        public static string SubsetCallableTreatAsExternalTypeAttribute = "SubsetCallableTreatAsExternalTypeAttribute";
                        public static string SubsetCallableTypeAttribute = "SubsetCallableTypeAttribute";
                        public static string SubwebQuery = "SubwebQuery";
                        public static string TenantAppInformation = "TenantAppInformation";
                        public static string TenantAppUtility = "TenantAppUtility";
                        public static string TenantSettings = "TenantSettings";
                        public static string TenantSettingsPropertyNames = "TenantSettingsPropertyNames";
                        public static string ThemeInfo = "ThemeInfo";
                        public static string ThemeInfoPropertyNames = "ThemeInfoPropertyNames";
                        public static string TimeZone = "TimeZone";
                        public static string TimeZoneCollection = "TimeZoneCollection";
                        public static string TimeZoneInformation = "TimeZoneInformation";
                        public static string TimeZonePropertyNames = "TimeZonePropertyNames";
                        public static string TypeInformation = "TypeInformation";
                        public static string TypeInformationCollection = "TypeInformationCollection";
                        public static string UpgradeInfo = "UpgradeInfo";
                        public static string UrlSegmentAliasMapAttribute = "UrlSegmentAliasMapAttribute";
                        public static string UsageInfo = "UsageInfo";
                        public static string User = "User";
                        public static string UserCollection = "UserCollection";
                        public static string UserCreationInformation = "UserCreationInformation";
                        public static string UserCustomAction = "UserCustomAction";
                        public static string UserCustomActionCollection = "UserCustomActionCollection";
                        public static string UserCustomActionPropertyNames = "UserCustomActionPropertyNames";
                        public static string UserIdInfo = "UserIdInfo";
                        public static string UserObjectPropertyNames = "UserObjectPropertyNames";
                        public static string UserPropertyNames = "UserPropertyNames";
                        public static string UserResource = "UserResource";
                        public static string ValueTypeConverter = "ValueTypeConverter";
                        public static string ValueTypeConverterAttribute = "ValueTypeConverterAttribute";
                        public static string VersionConflictException = "VersionConflictException";
                        public static string View = "View";
                        public static string ViewCollection = "ViewCollection";
                        public static string ViewCreationInformation = "ViewCreationInformation";
                        public static string ViewFieldCollection = "ViewFieldCollection";
                        public static string ViewFieldCollectionPropertyNames = "ViewFieldCollectionPropertyNames";
                        public static string ViewObjectPropertyNames = "ViewObjectPropertyNames";
                        public static string ViewPropertyNames = "ViewPropertyNames";
                        /// <summary>
                        /// Classes.Web is this string, while Client.Web is the class below holding
                        /// property and method names; outside Client both are reached only by
                        /// qualification, as Classes.Web and Client.Web.Methods.
                        /// </summary>
                        public static string Web = "Web";
                        public static string WebCollection = "WebCollection";
                        public static string WebCreationInformation = "WebCreationInformation";
                        public static string WebInformation = "WebInformation";
                        public static string WebInformationPropertyNames = "WebInformationPropertyNames";
                        public static string WebObjectPropertyNames = "WebObjectPropertyNames";
                        public static string WebPropertyNames = "WebPropertyNames";
                        public static string WebProxy = "WebProxy";
                        public static string WebRequestEventArgs = "WebRequestEventArgs";
                        public static string WebRequestExecutor = "WebRequestExecutor";
                        public static string WebRequestExecutorFactory = "WebRequestExecutorFactory";
                        public static string WebRequestInfo = "WebRequestInfo";
                        public static string WebResponseInfo = "WebResponseInfo";
                        public static string WebTemplate = "WebTemplate";
                        public static string WebTemplateCollection = "WebTemplateCollection";
                        public static string WebTemplatePropertyNames = "WebTemplatePropertyNames";

                        /// <summary>
                        /// A nested class, so Classes cannot also hold a string field named
                        /// ClientRuntimeContext; the simple name is available as
                        /// Members.ClientRuntimeContext or Web.Types.ClientRuntimeContext instead.
                        /// </summary>
                        public static class ClientRuntimeContext
                        {
                            /// <summary>
                            /// Holds only the simple name ClientRuntimeContext with no namespace
                            /// prefix, so it matches a Cecil TypeReference.Name, whereas
                            /// Members.ClientContext.Type holds the dotted form that matches
                            /// FullName.
                            /// </summary>
                            public static string FullyQualifiedName = "ClientRuntimeContext";
                        }
                    }

                    /// <summary>
                    /// Name tables for the client Web object: Types lists member names and, further
                    /// down, type names, while Methods lists method names. None of the strings
                    /// carries the declaring type, so matching a member of Web takes both the name
                    /// from here and a separate check that the target's type is Web.
                    /// </summary>
                    public static class Web
                    {
                        /// <summary>
                        /// Its first block, up to WorkflowTemplates, holds property names of Web;
                        /// from ClientCallableObjectFactoryMapAttribute onward it holds type names
                        /// like those in Classes.
                        /// </summary>
                        public static class Types
                        {
                            public static string AllProperties = "AllProperties";
                            public static string AllowCreateDeclarativeWorkflowForCurrentUser = "AllowCreateDeclarativeWorkflowForCurrentUser";
                            public static string AllowDesignerForCurrentUser = "AllowDesignerForCurrentUser";
                            public static string AllowMasterPageEditingForCurrentUser = "AllowMasterPageEditingForCurrentUser";
                            public static string AlternateCssUrl = "AllProperties";//Shortcut as using AllProperties
                            public static string AllowRever = "AllowRever";
                            public static string Allow = "Allow";
                            public static string AllowSaveDeclarativeWorkflowAsTemplateFor = "AllowSaveDeclarativeWorkflowAsTemplateFor";
                            public static string AllowSavePublishDeclarativeWorkflowForCurrentUser = "AllowSavePublishDeclarativeWorkflowForCurrentUser";
                            public static string AppInstanceId = "AppInstanceId";
                            public static string AppTiles = "AppTiles";
                            /// <summary>
                            /// AssociatedMemberGroup, AssociatedOwnerGroup and
                            /// AssociatedVisitorGroup differ only in the middle word, so a
                            /// Contains("Group") test matches all three together with SiteGroups
                            /// further down; an exact comparison selects one.
                            /// </summary>
                            public static string AssociatedMemberGroup = "AssociatedMemberGroup";
                            public static string AssociatedOwnerGroup = "AssociatedOwnerGroup";
                            public static string AssociatedVisitorGroup = "AssociatedVisitorGroup";
                            /// <summary>
                            /// AvailableContentTypes ends with ContentTypes, a separate entry a few
                            /// lines below, so an EndsWith("ContentTypes") test matches both while
                            /// an exact comparison keeps the two apart.
                            /// </summary>
                            public static string AvailableContentTypes = "AvailableContentTypes";
                            public static string AvailableFields = "AvailableFields";
                            public static string Configuration = "Configuration";
                            public static string ContainsConfidentialInfo = "ContainsConfidentialInfo";
                            public static string ContentTypes = "ContentTypes";
                            public static string Context = "Context";
                            public static string Created = "Created";
                            public static string CurrentUser = "CurrentUser";
                            public static string CustomMasterUrl = "CustomMasterUrl";
                            public static string DataLeakagePreventionStatusInfo = "DataLeakagePreventionStatusInfo";
                            public static string Description = "Description";
                            public static string DescriptionResource = "DescriptionResource";
                            public static string DesignerDownloadUrlForCurrentUser = "DesignerDownloadUrlForCurrentUser";
                            public static string DocumentLibraryCalloutOfficeWebAppPreviewersDisabled = "DocumentLibraryCalloutOfficeWebAppPreviewersDisabled";
                            public static string EffectiveBasePermissions = "EffectiveBasePermissions";
                            public static string EnableMinimalDownload = "EnableMinimalDownload";
                            public static string EventReceivers = "EventReceivers";
                            public static string Features = "Features";
                            public static string Fields = "Fields";
                            public static string FirstUniqueAncestorSecurableObject = "FirstUniqueAncestorSecurableObject";
                            public static string Folders = "Folders";
                            public static string HasUniqueRoleAssignments = "HasUniqueRoleAssignments";
                            public static string Id = "Id";
                            public static string LastItemModifiedDate = "LastItemModifiedDate";
                            public static string Lists = "Lists";
                            public static string ListTemplates = "ListTemplates";
                            public static string MasterUrl = "MasterUrl";
                            public static string MembersCanShare = "MembersCanShare";
                            public static string ObjectData = "ObjectData";
                            public static string ObjectVersion = "ObjectVersion";
                            public static string ParentWeb = "ParentWeb";
                            public static string Path = "Path";
                            public static string PushNotificationSubscribers = "PushNotificationSubscribers";
                            public static string QuickLaunchEnabled = "QuickLaunchEnabled";
                            public static string RecycleBin = "RecycleBin";
                            public static string RecycleBinEnabled = "RecycleBinEnabled";
                            public static string RoleAssignments = "RoleAssignments";
                            public static string RoleDefinitions = "RoleDefinitions";
                            public static string RootFolder = "RootFolder";
                            public static string SaveSiteAsTemplateEnabled = "SaveSiteAsTemplateEnabled";
                            public static string ServerObjectIsNull = "ServerObjectIsNull";
                            public static string ServerRelativeUrl = "ServerRelativeUrl";
                            public static string ShowUrlStructureForCurrentUser = "ShowUrlStructureForCurrentUser";
                            public static string SiteGroups = "SiteGroups";
                            public static string SiteLogoUrl = "SiteLogoUrl";
                            public static string SiteUserInfoList = "SiteUserInfoList";
                            public static string SiteUsers = "SiteUserInfoList"; // Shortcut for SiteUserInfoList
                            public static string SupportedUILanguageIds = "SupportedUILanguageIds";
                            public static string SyndicationEnabled = "SyndicationEnabled";
                            public static string Tag = "Tag";
                            public static string Title = "Title";
                            public static string TitleResource = "TitleResource";
                            public static string TreeViewEnabled = "TreeViewEnabled";
                            public static string TypedObject = "TypedObject";
                            public static string UIVersion = "UIVersion";
                            public static string UIVersionConfigurationEnabled = "UIVersionConfigurationEnabled";
                            /// <summary>
                            /// Url is the suffix of ServerRelativeUrl, SiteLogoUrl, MasterUrl and
                            /// CustomMasterUrl in this block, so only an exact comparison isolates
                            /// the plain Url property.
                            /// </summary>
                            public static string Url = "Url";
                            public static string UserCustomActions = "UserCustomActions";
                            public static string Webs = "Webs";
                            public static string WorkflowAssociations = "WorkflowAssociations";
                            public static string WorkflowTemplates = "WorkflowTemplates";
                            /// <summary>
                            /// From here to the end of Types the values are type names, the same
                            /// kind of string held in Classes. Types.ClientContext and
                            /// Types.ClientRuntimeContext are plain strings in this block, whereas
                            /// the same names are nested classes under Members and Classes.
                            /// </summary>
                            public static string ClientCallableObjectFactoryMapAttribute = "ClientCallableObjectFactoryMapAttribute";
                            public static string ClientCallableParameterAttribute = "ClientCallableParameterAttribute";
                            public static string ClientCallablePropertyAttribute = "ClientCallablePropertyAttribute";
                            public static string ClientCallableSettings = "ClientCallableSettings";
                            public static string ClientCallableTypeAttribute = "ClientCallableTypeAttribute";
                            public static string ClientConstants = "ClientConstants";
                            public static string ClientContext = "ClientContext";
                            public static string ClientDictionaryResultHandler = "ClientDictionaryResultHandler";
                            public static string ClientErrorCodes = "ClientErrorCodes";
                            public static string ClientListResultHandler = "ClientListResultHandler";
                            public static string ClientNamespaceMapAttribute = "ClientNamespaceMapAttribute";
                            public static string ClientObject = "ClientObject";
                            public static string ClientObjectCollection = "ClientObjectCollection";
                            public static string ClientObjectCollectionPrototype = "ClientObjectCollectionPrototype";
                            public static string ClientObjectData = "ClientObjectData";
                            public static string ClientObjectList = "ClientObjectList";
                            public static string ClientObjectPrototype = "ClientObjectPrototype";
                            public static string ClientObjectQuery = "ClientObjectQuery";
                            public static string ClientObjectQueryableExtension = "ClientObjectQuery";
                            public static string ClientQuery = "ClientQuery";
                            public static string ClientQueryProperty = "ClientQueryProperty";
                            public static string ClientRequest = "ClientRequest";
                            public static string ClientRequestEventArgs = "ClientRequestEventArgs";
                            public static string ClientRequestException = "ClientRequestException";
                            public static string ClientRequestFailedEventArgs = "ClientRequestFailedEventArgs";
                            public static string ClientRequestService = "ClientRequestService";
                            public static string ClientRequestServiceBehaviorAttribute = "ClientRequestServiceBehaviorAttribute";
                            public static string ClientRequestServiceSettings = "ClientRequestServiceSettings";
                            public static string ClientRequestSucceededEventArgs = "ClientRequestSucceededEventArgs";
                            public static string ClientResult = "ClientResult";
                            public static string ClientRuntimeContext = "ClientRuntimeContext";
                            public static string ClientSchemaVersions = "ClientSchemaVersions";
                            public static string ClientServiceEventArgs = "ClientServiceEventArgs";
                            public static string ClientServiceException = "ClientServiceException";
                            public static string ClientServiceHost = "ClientServiceHost";
                            public static string ClientServiceOperationContext = "ClientServiceOperationContext";
                            public static string ClientServiceProcessingHandler = "ClientServiceProcessingHandler";
                            public static string ClientServiceProcessingHandlerAttribute = "ClientServiceProcessingHandlerAttribute";
                            public static string ClientServiceProcessingHandlerTypeAttribute = "ClientServiceProcessingHandlerTypeAttribute";
                            public static string ClientServiceTimeoutException = "ClientServiceTimeoutException";
                            public static string ClientTypeAssemblyAttribute = "ClientTypeAssemblyAttribute";
                            public static string ClientUtility = "ClientUtility";
                            public static string ClientValue = "ClientValue";
                            public static string ClientValueCollection = "ClientValueCollection";
                            public static string ClientValueObject = "ClientValueObject";
                            public static string ClientValueObjectCollection = "ClientValueObjectCollection";
                            public static string CollectionNotInitializedException = "CollectionNotInitializedException";
                            public static string CompatibilityRange = "CompatibilityRange";
                            public static string ConditionalScope = "ConditionalScope";
                            public static string ConditionalScopeBase = "ConditionalScopeBase";
                            public static string Constants = "Constants";
                            public static string ContentType = "ContentType";
                            public static string ContentTypeCollection = "ContentTypeCollection";
                            public static string ContentTypeCreationInformation = "ContentTypeCreationInformation";
                            public static string ContentTypeId = "ContentTypeId";
                            public static string ContentTypeObjectPropertyNames = "ContentTypeObjectPropertyNames";
                            public static string ContentTypePropertyNames = "ContentTypePropertyNames";
                            public static string CreatableItemInfo = "CreatableItemInfo";
                            public static string CreatableItemInfoCollection = "CreatableItemInfoCollection";
                            public static string CreatablesInfo = "CreatablesInfo";
                            public static string CreatablesInfoPropertyNames = "CreatablesInfoPropertyNames";
                            public static string DataConvert = "DataConvert";
                            public static string DataConverter = "DataConvert";
                            public static string DocumentLibraryInformation = "DocumentLibraryInformation";
                            public static string EdmModelProvider = "EdmModelProvider";
                            public static string ErrorCodes = "ErrorCodes";
                            public static string ErrorInformation = "ErrorInformation";
                            public static string EventReceiverDefinition = "EventReceiverDefinition";
                            public static string EventReceiverDefinitionCollection = "EventReceiverDefinitionCollection";
                            public static string EventReceiverDefinitionCreationInformation = "EventReceiverDefinitionCreationInformation";
                            public static string EventReceiverDefinitionPropertyNames = "EventReceiverDefinitionCreationInformation";
                            public static string ExceptionHandlingScope = "ExceptionHandlingScope";
                            public static string ExternalApplicationRequestToken = "ExternalApplicationRequestToken";
                            public static string ExternalAppPrincipalCreationParameters = "ExternalAppPrincipalCreationParameters";
                            public static string Feature = "Feature";
                            public static string FeatureCollection = "FeatureCollection";
                            public static string FeaturePropertyNames = "FeaturePropertyNames";
                            public static string Field = "Field";
                            public static string FieldCalculated = "Field";
                            public static string FieldCalculatedErrorValue = "FieldCalculatedErrorValue";
                            public static string FieldCalculatedPropertyNames = "FieldCalculatedPropertyNames";
                            public static string FieldChoice = "FieldChoice";
                            public static string FieldChoicePropertyNames = "FieldChoicePropertyNames";
                            public static string FieldCollection = "FieldCollection";
                            public static string FieldCollectionPropertyNames = "FieldCollectionPropertyNames";
                            public static string FieldComputed = "FieldComputed";
                            public static string FieldComputedPropertyNames = "FieldComputedPropertyNames";
                            public static string FieldCurrency = "FieldCurrency";
                            public static string FieldCurrencyPropertyNames = "FieldCurrencyPropertyNames";
                            public static string FieldDateTime = "FieldDateTime";
                            public static string FieldDateTimePropertyNames = "FieldDateTimePropertyNames";
                            public static string FieldGeolocation = "FieldGeolocation";
                            public static string FieldGeolocationValue = "FieldGeolocationValue";
                            public static string FieldGuid = "FieldGuid";
                            public static string FieldLink = "FieldLink";
                            public static string FieldLinkCollection = "FieldLinkCollection";
                            public static string FieldLinkCreationInformation = "FieldLinkCreationInformation";
                            public static string FieldLinkPropertyNames = "FieldLinkPropertyNames";
                            public static string FieldLookup = "FieldLookup";
                            public static string FieldLookupPropertyNames = "FieldLookupPropertyNames";
                            public static string FieldLookupValue = "FieldLookupValue";
                            public static string FieldMultiChoice = "FieldMultiChoice";
                            public static string FieldMultiChoicePropertyNames = "FieldMultiChoicePropertyNames";
                            public static string FieldMultiLineText = "FieldMultiLineText";
                            public static string FieldMultiLineTextPropertyNames = "FieldMultiLineTextPropertyNames";
                            public static string FieldNumber = "FieldNumber";
                            public static string FieldNumberPropertyNames = "FieldNumberPropertyNames";
                            public static string FieldObjectPropertyNames = "FieldObjectPropertyNames";
                            public static string FieldPropertyNames = "FieldPropertyNames";
                            public static string FieldRatingScale = "FieldRatingScale";
                            public static string FieldRatingScalePropertyNames = "FieldRatingScalePropertyNames";
                            public static string FieldRatingScaleQuestionAnswer = "FieldRatingScaleQuestionAnswer";
                            public static string FieldStringValues = "FieldStringValues";
                            public static string FieldText = "FieldText";
                            public static string FieldTextPropertyNames = "FieldTextPropertyNames";
                            public static string FieldUrl = "FieldUrl";
                            public static string FieldUrlPropertyNames = "FieldUrlPropertyNames";
                            public static string FieldUrlValue = "FieldUrlValue";
                            public static string FieldUser = "FieldUser";
                            public static string FieldUserPropertyNames = "FieldUser";
                            public static string FieldUserValue = "FieldUserValue";
                            public static string File = "File";
                            public static string FileCollection = "FileCollection";
                            public static string FileCreationInformation = "FileCreationInformation";
                            public static string FileInformation = "FileInformation";
                            public static string FileObjectPropertyNames = "FileObjectPropertyNames";
                            public static string FilePropertyNames = "FilePropertyNames";
                            public static string FileSaveBinaryInformation = "FileSaveBinaryInformation";
                            public static string FileVersion = "FileVersion";
                            public static string FileVersionCollection = "FileVersionCollection";
                            public static string FileVersionObjectPropertyNames = "FileVersionObjectPropertyNames";
                            public static string FileVersionPropertyNames = "FileVersionPropertyNames";
                            public static string Folder = "Folder";
                            public static string FolderCollection = "FolderCollection";
                            public static string FolderObjectPropertyNames = "FolderObjectPropertyNames";
                            public static string FolderPropertyNames = "FolderPropertyNames";
                            public static string Form = "Form";
                            public static string FormCollection = "FormCollection";
                            public static string FormDigestInfo = "FormCollection";
                            public static string FormPropertyNames = "FormPropertyNames";
                            public static string FormsAuthenticationLoginInfo = "FormsAuthenticationLoginInfo";
                            public static string Group = "Group";
                            public static string GroupCollection = "GroupCollection";
                            public static string GroupCreationInformation = "GroupCreationInformation";
                            public static string GroupObjectPropertyNames = "GroupObjectPropertyNames";
                            public static string GroupPropertyNames = "GroupPropertyNames";
                            public static string IdcrlException = "IdcrlException";
                            public static string InformationRightsManagementSettings = "InformationRightsManagementSettings";
                            public static string InformationRightsManagementSettingsPropertyNames = "InformationRightsManagementSettingsPropertyNames";
                            public static string InvalidClientQueryException = "InvalidClientQueryException";
                            public static string InvalidQueryExpressionException = "InvalidQueryExpressionException";
                            public static string JsonReader = "JsonReader";
                            public static string JsonSerializationOptions = "JsonReader";
                            public static string JsonUtility = "JsonUtility";
                            public static string JsonWriter = "JsonWriter";
                            public static string Language = "Language";
                            public static string List = "List";
                            public static string ListCollection = "ListCollection";
                            public static string ListCreationInformation = "ListCreationInformation";
                            public static string ListDataSource = "ListDataSource";
                            public static string ListDataValidationExceptionValue = "ListDataValidationExceptionValue";
                            public static string ListDataValidationFailure = "ListDataValidationFailure";
                            public static string ListItem = "ListItem";
                            public static string ListItemCollection = "ListItemCollection";
                            public static string ListItemCollectionPosition = "ListItemCollectionPosition";
                            public static string ListItemCollectionPropertyNames = "ListItemCollectionPropertyNames";
                            public static string ListItemCreationInformation = "ListItemCreationInformation";
                            public static string ListItemEntityCollection = "ListItemEntityCollection";
                            public static string ListItemFormUpdateValue = "ListItemFormUpdateValue";
                            public static string ListItemObjectPropertyNames = "ListItemObjectPropertyNames";
                            public static string ListItemPropertyNames = "ListItemPropertyNames";
                            public static string ListObjectPropertyNames = "ListObjectPropertyNames";
                            public static string ListPropertyNames = "ListPropertyNames";
                            public static string ListTemplate = "ListTemplate";
                            public static string ListTemplateCollection = "ListTemplateCollection";
                            public static string ListTemplatePropertyNames = "ListTemplatePropertyNames";
                            public static string MetadataProviderTypeAttribute = "MetadataProviderTypeAttribute";
                            public static string MethodInformation = "MethodInformation";
                            public static string MountedFolderInfo = "MountedFolderInfo";
                            public static string MountedFolderInfoPropertyNames = "MountedFolderInfoPropertyNames";
                            public static string MountPoint = "MountPoint";
                            public static string MountPointInfo = "MountPointInfo";
                            public static string MountPointInfoPropertyNames = "MountPointInfoPropertyNames";
                            public static string NamedClientValueCollection = "NamedClientValueCollection";
                            public static string Navigation = "Navigation";
                            public static string NavigationNode = "NavigationNode";
                            public static string NavigationNodeCollection = "NavigationNodeCollection";
                            public static string NavigationNodeCreationInformation = "NavigationNodeCreationInformation";
                            public static string NavigationNodeObjectPropertyNames = "NavigationNodeObjectPropertyNames";
                            public static string NavigationNodePropertyNames = "NavigationNodePropertyNames";
                            public static string NavigationObjectPropertyNames = "NavigationObjectPropertyNames";
                            public static string NavigationPropertyNames = "NavigationObjectPropertyNames";
                            public static string NotSupportedRequestVersionException = "NotSupportedRequestVersionException";
                            public static string ObjectIdentityQuery = "ObjectIdentityQuery";
                            public static string ObjectPath = "ObjectPath";
                            public static string ObjectPathConstructor = "ObjectPathConstructor";
                            public static string ObjectPathMethod = "ObjectPathMethod";
                            public static string ObjectPathProperty = "ObjectPathProperty";
                            public static string ObjectPathStaticMethod = "ObjectPathProperty";
                            public static string ObjectPathStaticProperty = "ObjectPathStaticProperty";
                            public static string ObjectSharingInformation = "ObjectSharingInformation";
                            public static string ObjectSharingInformationPropertyNames = "ObjectSharingInformationPropertyNames";
                            public static string ObjectSharingInformationUser = "ObjectSharingInformationUser";
                            public static string ObjectSharingInformationUserObjectPropertyNames = "ObjectSharingInformationUserObjectPropertyNames";
                            public static string ObjectSharingInformationUserPropertyNames = "ObjectSharingInformationUserPropertyNames";
                            public static string ODataAuthenticator = "ODataAuthenticator";
                            public static string ODataConvert = "ODataConvert";
                            public static string OpenBinaryFailedEventArgs = "OpenBinaryFailedEventArgs";
                            public static string OpenBinarySucceededEventArgs = "OpenBinarySucceededEventArgs";
                            public static string ParameterInformation = "ParameterInformation";
                            public static string Principal = "Principal";
                            public static string PrincipalPropertyNames = "PrincipalPropertyNames";
                            public static string PropertyInformation = "PropertyInformation";
                            public static string PropertyOrFieldNotInitializedException = "PropertyOrFieldNotInitializedException";
                            public static string PropertyValues = "PropertyValues";
                            public static string ProxyContext = "PropertyValues";
                            public static string PseudoRemoteAttribute = "PseudoRemoteAttribute";
                            public static string PushNotificationSubscriber = "PushNotificationSubscriber";
                            public static string PushNotificationSubscriberCollection = "PushNotificationSubscriberCollection";
                            public static string PushNotificationSubscriberObjectPropertyNames = "PushNotificationSubscriberCollection";
                            public static string PushNotificationSubscriberPropertyNames = "PushNotificationSubscriberPropertyNames";
                            public static string RecycleBinItem = "RecycleBinItem";
                            public static string RecycleBinItemCollection = "RecycleBinItemCollection";
                            public static string RecycleBinItemObjectPropertyNames = "RecycleBinItemObjectPropertyNames";
                            public static string RecycleBinItemPropertyNames = "RecycleBinItemPropertyNames";
                            public static string RegionalSettings = "RegionalSettings";
                            public static string RegionalSettingsObjectPropertyNames = "RegionalSettings";
                            public static string RegionalSettingsPropertyNames = "RegionalSettingsPropertyNames";
                            public static string RelatedField = "RelatedField";
                            public static string RelatedFieldCollection = "RelatedFieldCollection";
                            public static string RelatedFieldObjectPropertyNames = "RelatedFieldObjectPropertyNames";
                            public static string RelatedFieldPropertyNames = "RelatedFieldPropertyNames";
                            public static string RelatedItem = "RelatedItem";
                            public static string RelatedItemManager = "RelatedItemManager";
                            public static string RemoteAttribute = "RemoteAttribute";
                            public static string RemoteWeb = "RemoteWeb";
                            public static string RenderListContextMenuDataParameters = "RenderListContextMenuDataParameters";
                            public static string RenderListDataOverrideParameters = "RenderListContextMenuDataParameters";
                            public static string RenderListDataParameters = "RenderListDataParameters";
                            public static string RenderListFilterDataParameters = "RenderListFilterDataParameters";
                            public static string RequestContextObjectPropertyNames = "RequestContextObjectPropertyNames";
                            public static string RequestForwarder = "RequestForwarder";
                            public static string RequestResources = "RequestResources";
                            public static string RequestUserContext = "RequestUserContext";
                            public static string RequestUserContextObjectPropertyNames = "RequestUserContextObjectPropertyNames";
                            public static string RequestVariable = "RequestVariable";
                            public static string RequestVariablePropertyNames = "RequestVariablePropertyNames";
                            public static string ResourceNotFoundException = "ResourceNotFoundException";
                            public static string Resources = "Resources";
                            public static string ResourceStringManager = "ResourceStringManager";
                            public static string ResourceStrings = "ResourceStrings";
                            public static string RESTfulCreateOperationContext = "RESTfulCreateOperationContext";
                            public static string RESTfulOperationContext = "RESTfulOperationContext";
                            public static string RESTfulQuery = "RESTfulQuery";
                            public static string RESTfulUpdateOperationContext = "RESTfulUpdateOperationContext";
                            public static string RoleAssignment = "RoleAssignment";
                            public static string RoleAssignmentCollection = "RoleAssignmentCollection";
                            public static string RoleAssignmentCollectionObjectPropertyNames = "RoleAssignmentCollectionObjectPropertyNames";
                            public static string RoleAssignmentObjectPropertyNames = "RoleAssignmentObjectPropertyNames";
                            public static string RoleAssignmentPropertyNames = "RoleAssignmentPropertyNames";
                            public static string RoleDefinition = "RoleDefinition";
                            public static string RoleDefinitionBindingCollection = "RoleDefinitionBindingCollection";
                            public static string RoleDefinitionCollection = "RoleDefinitionCollection";
                            public static string RoleDefinitionCreationInformation = "RoleDefinitionCreationInformation";
                            public static string RoleDefinitionPropertyNames = "RoleDefinitionPropertyNames";
                            public static string SchemaVersions = "SchemaVersions";
                            public static string ScriptTypeAttribute = "ScriptTypeAttribute";
                            public static string ScriptTypeFactory = "ScriptTypeAttribute";
                            public static string SecurableObject = "SecurableObject";
                            public static string SecurableObjectObjectPropertyNames = "SecurableObjectObjectPropertyNames";
                            public static string SecurableObjectPropertyNames = "SecurableObjectPropertyNames";
                            public static string SerializationContext = "SerializationContext";
                            public static string ServerException = "ServerException";
                            public static string ServerInfo = "ServerInfo";
                            public static string ServerObjectNullReferenceException = "ServerObjectNullReferenceException";
                            public static string ServerProxyNotFoundException = "ServerProxyNotFoundException";
                            public static string ServerSettings = "ServerSettings";
                            public static string ServerStub = "ServerStub";
                            public static string ServerStubAttribute = "ServerStubAttribute";
                            public static string ServerUnauthorizedAccessException = "ServerStubAttribute";
                            public static string SharePointOnlineCredentials = "SharePointOnlineCredentials";
                            public static string SharePointOnlineCredentialsWebRequestEventArgs = "SharePointOnlineCredentialsWebRequestEventArgs";
                            public static string SimpleDataTable = "SimpleDataTable";
                            public static string SimpleLogin = "SimpleDataTable";
                            public static string Site = "Site";
                            public static string SiteObjectPropertyNames = "SiteObjectPropertyNames";
                            public static string SitePropertyNames = "SiteObjectPropertyNames";
                            public static string SiteUrl = "SiteUrl";
                            public static string SPDataLeakagePreventionStatusInfo = "SPDataLeakagePreventionStatusInfo";
                            public static string SPDataLeakagePreventionStatusInfoPropertyNames = "SPDataLeakagePreventionStatusInfoPropertyNames";
                            public static string SubsetCallableAttribute = "SubsetCallableAttribute";
                            public static string SubsetCallableExcludeInterfaceAttribute = "SubsetCallableExcludeInterfaceAttribute";
                            public static string SubsetCallableExcludeMemberAttribute = "SubsetCallableExcludeMemberAttribute";
                            public static string SubsetCallableForceNewKeywordAttribute = "SubsetCallableForceNewKeywordAttribute";
                            public static string SubsetCallableIncludeAsNotImplementedAttribute = "SubsetCallableIncludeAsNotImplementedAttribute";
                            public static string SubsetCallableIncludeInternalMemberAttribute = "SubsetCallableIncludeInternalMemberAttribute";
                            public static string SubsetCallableIncludeObsoleteMemberAttribute = "SubsetCallableIncludeObsoleteMemberAttribute";
                            public static string SubsetCallableTreatAsExternalTypeAttribute = "SubsetCallableTreatAsExternalTypeAttribute";
                            public static string SubsetCallableTypeAttribute = "SubsetCallableTypeAttribute";
                            public static string SubwebQuery = "SubwebQuery";
                            public static string TenantAppInformation = "TenantAppInformation";
                            public static string TenantAppUtility = "TenantAppUtility";
                            public static string TenantSettings = "TenantSettings";
                            public static string TenantSettingsPropertyNames = "TenantSettingsPropertyNames";
                            public static string ThemeInfo = "ThemeInfo";
                            public static string ThemeInfoPropertyNames = "ThemeInfoPropertyNames";
                            public static string TimeZone = "TimeZone";
                            public static string TimeZoneCollection = "TimeZoneCollection";
                            public static string TimeZoneInformation = "TimeZoneInformation";
                            public static string TimeZonePropertyNames = "TimeZonePropertyNames";
                            public static string TypeInformation = "TypeInformation";
                            public static string TypeInformationCollection = "TypeInformationCollection";
                            public static string UpgradeInfo = "UpgradeInfo";
                            public static string UrlSegmentAliasMapAttribute = "UrlSegmentAliasMapAttribute";
                            public static string UsageInfo = "UsageInfo";
                            public static string User = "User";
                            public static string UserCollection = "UserCollection";
                            public static string UserCreationInformation = "UserCreationInformation";
                            public static string UserCustomAction = "UserCustomAction";
                            public static string UserCustomActionCollection = "UserCustomActionCollection";
                            public static string UserCustomActionPropertyNames = "UserCustomActionPropertyNames";
                            public static string UserIdInfo = "UserIdInfo";
                            public static string UserObjectPropertyNames = "UserObjectPropertyNames";
                            public static string UserPropertyNames = "UserPropertyNames";
                            public static string UserResource = "UserResource";
                            public static string ValueTypeConverter = "ValueTypeConverter";
                            public static string ValueTypeConverterAttribute = "ValueTypeConverterAttribute";
                            public static string VersionConflictException = "VersionConflictException";
                            public static string View = "View";
                            public static string ViewCollection = "ViewCollection";
                            public static string ViewCreationInformation = "ViewCreationInformation";
                            public static string ViewFieldCollection = "ViewFieldCollection";
                            public static string ViewFieldCollectionPropertyNames = "ViewFieldCollectionPropertyNames";
                            public static string ViewObjectPropertyNames = "ViewObjectPropertyNames";
                            public static string ViewPropertyNames = "ViewPropertyNames";
                            /// <summary>
                            /// Types has no field named Web, so inside Types the simple name Web
                            /// still binds to the enclosing Client.Web class; adding such a field
                            /// would rebind Web for any code written inside Types.
                            /// </summary>
                            public static string WebCollection = "WebCollection";
                            public static string WebCreationInformation = "WebCreationInformation";
                            public static string WebInformation = "WebInformation";
                            public static string WebInformationPropertyNames = "WebInformationPropertyNames";
                            public static string WebObjectPropertyNames = "WebObjectPropertyNames";
                            public static string WebPropertyNames = "WebPropertyNames";
                            public static string WebProxy = "WebProxy";
                            public static string WebRequestEventArgs = "WebRequestEventArgs";
                            public static string WebRequestExecutor = "WebRequestExecutor";
                            public static string WebRequestExecutorFactory = "WebRequestExecutorFactory";
                            public static string WebRequestInfo = "WebRequestInfo";
                            public static string WebResponseInfo = "WebResponseInfo";
                            public static string WebTemplate = "WebTemplate";
                            public static string WebTemplateCollection = "WebTemplateCollection";
                            public static string WebTemplatePropertyNames = "WebTemplatePropertyNames";
                        }

                        public static class Methods
                        {
                            public static string ApplyTheme = "ApplyTheme";
                            public static string ApplyWebTemplate = "ApplyWebTemplate";
                            public static string BreakRoleInheritance = "BreakRoleInheritance";
                            public static string CheckUninitializedProperty = "CheckUninitializedProperty";
                            public static string CustomFromJson = "CustomFromJson";
                            /// <summary>
                            /// DeleteObject matches by name alone; a call on any client object type
                            /// with a method of this name compares equal, so the declaring type
                            /// decides whether it was Web's.
                            /// </summary>
                            public static string DeleteObject = "DeleteObject";
                            public static string DoesPushNotificationSubscriberExist = "DoesPushNotificationSubscriberExist";
                            public static string DoesUserHavePermissions = "DoesUserHavePermissions";
                            public static string EnsureUser = "EnsureUser";
                            public static string FromJson = "FromJson";
                            public static string GetAppBdcCatalog = "GetAppBdcCatalog";
                            public static string GetAppBdcCatalogForAppInstance = "GetAppBdcCatalogForAppInstance";
                            public static string GetAppInstanceById = "GetAppInstanceById";
                            public static string GetAppInstancesByProductId = "GetAppInstancesByProductId";
                            public static string GetAvailableWebTemplates = "GetAvailableWebTemplates";
                            public static string GetCatalog = "GetCatalog";
                            public static string GetChanges = "GetChanges";
                            public static string GetDocumentLibraries = "GetDocumentLibraries";
                            public static string GetEntity = "GetEntity";
                            /// <summary>
                            /// GetFileById and GetFileByServerRelativeUrl share the prefix
                            /// GetFileBy, as the two folder lookups on the next lines share
                            /// GetFolderBy; an exact comparison treats each separately, while a
                            /// prefix test on GetFileBy catches both file lookups.
                            /// </summary>
                            public static string GetFileById = "GetFileById";
                            public static string GetFileByServerRelativeUrl = "GetFileByServerRelativeUrl";
                            public static string GetFolderById = "GetFolderById";
                            public static string GetFolderByServerRelativeUrl = "GetFolderByServerRelativeUrl";
                            public static string GetList = "GetList";
                            /// <summary>
                            /// GetPushNotificationSubscriber is a prefix of the two plural lookups
                            /// after it, so a StartsWith test on it would match all three, and only
                            /// exact comparison tells the single lookup from the ones taking
                            /// arguments or a user.
                            /// </summary>
                            public static string GetPushNotificationSubscriber = "GetPushNotificationSubscriber";
                            public static string GetPushNotificationSubscribersByArgs = "GetPushNotificationSubscribersByArgs";
                            public static string GetPushNotificationSubscribersByUser = "GetPushNotificationSubscribersByUser";
                            public static string GetSubwebsForCurrentUser = "GetSubwebsForCurrentUser";
                            public static string GetUserById = "GetUserById";
                            public static string GetUserEffectivePermissions = "GetUserEffectivePermissions";
                            public static string GetWebUrlFromPageUrl = "GetWebUrlFromPageUrl";
                            public static string InitNonPropertyFieldFromJson = "InitNonPropertyFieldFromJson";
                            public static string InitOnePropertyFromJson = "InitOnePropertyFromJson";
                            public static string IsObjectPropertyInstantiated = "IsObjectPropertyInstantiated";
                            public static string IsPropertyAvailable = "IsPropertyAvailable";
                            public static string LoadAndInstallApp = "LoadAndInstallApp";
                            public static string LoadAndInstallAppInSpecifiedLocale = "LoadAndInstallAppInSpecifiedLocale";
                            public static string LoadApp = "LoadApp";
                            public static string LoadExpandoFields = "LoadExpandoFields";
                            public static string MapToIcon = "MapToIcon";
                            /// <summary>
                            /// RefreshLoad contains Load but does not start with it, so a
                            /// StartsWith(Load) test, as used for the context's Load family, misses
                            /// this name while a Contains test catches it.
                            /// </summary>
                            public static string RefreshLoad = "RefreshLoad";
                            public static string RegisterPushNotificationSubscriber = "RegisterPushNotificationSubscriber";
                            public static string RemoveFromParentCollection = "RemoveFromParentCollection";
                            public static string ResetRoleInheritance = "ResetRoleInheritance";
                            public static string Retrieve = "Retrieve";
                            public static string UnregisterPushNotificationSubscriber = "UnregisterPushNotificationSubscriber";
                            public static string Update = "Update";
                            public static string UpdateClientObjectPropertyType = "UpdateClientObjectPropertyType";
                            public static string WebUrlFromFolderUrlDirect = "WebUrlFromFolderUrlDirect";
                            public static string WebUrlFromPageUrlDirect = "WebUrlFromPageUrlDirect";
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Holds the two enumerations, reached as Constants.Seltabex.BinaryOperatorType and
        /// Constants.Seltabex.InstructionTypes. A nested type cannot be brought in by a using
        /// directive, so a file that imports ICSharpCode.NRefactory.CSharp and writes
        /// BinaryOperatorType bare gets the library's enum, and this one needs its qualified path
        /// there.
        /// </summary>
        public static class Seltabex
        {
            /// <summary>
            /// Members take implicit int values from 0 upward in declaration order, so Any is 0,
            /// ConditionalAnd 3, Equality 8 and NullCoalescing 19; inserting a member shifts every
            /// later value, which changes the meaning of any value stored or cast as a number.
            /// Converting from NRefactory's operator enum by cast depends on both listing members
            /// in the same order; converting by name through Enum.Parse depends on exact spellings
            /// such as InEquality.
            /// </summary>
            public enum BinaryOperatorType
            {
                /// <summary>
                /// Value 0 and therefore the default of the type: an uninitialized field or
                /// default(BinaryOperatorType) reads as Any, indistinguishable from an explicit
                /// Any.
                /// </summary>
                Any,
                BitwiseAnd,
                BitwiseOr,
                /// <summary>
                /// ConditionalAnd (3) and ConditionalOr (4) are the short-circuit &amp;&amp; and
                /// ||, distinct from BitwiseAnd (1) and BitwiseOr (2), the single &amp; and |, so a
                /// check for logical conditions and one for bit operations test different members.
                /// </summary>
                ConditionalAnd,
                ConditionalOr,
                /// <summary>
                /// ExclusiveOr, value 5, is the ^ operator, which on bool operands is a logical
                /// exclusive or and on integers a bitwise one; the operator kind is the same either
                /// way.
                /// </summary>
                ExclusiveOr,
                /// <summary>
                /// The comparison operators run GreaterThan 6, GreaterThanOrEqual 7, then after the
                /// equality pair LessThan 10 and LessThanOrEqual 11, so the relational set is not
                /// one contiguous numeric range.
                /// </summary>
                GreaterThan,
                GreaterThanOrEqual,
                /// <summary>
                /// Equality is 8 and InEquality 9, the == and != pair; the latter's capital E is
                /// part of its name, so Enum.Parse with "Inequality" fails unless the ignoreCase
                /// overload is called with true.
                /// </summary>
                Equality,
                InEquality,
                LessThan,
                LessThanOrEqual,
                /// <summary>
                /// Arithmetic runs from Add 12 to Modulus 16. String concatenation with + parses as
                /// the same Add operator, so a match on Add alone cannot tell numeric addition from
                /// joining strings; the operand types decide that.
                /// </summary>
                Add,
                Subtract,
                Multiply,
                Divide,
                Modulus,
                /// <summary>
                /// ShiftLeft (17) and ShiftRight (18) are &lt;&lt; and &gt;&gt;.
                /// </summary>
                ShiftLeft,
                ShiftRight,
                /// <summary>
                /// NullCoalescing, value 19, is the ?? operator and the last member, so a loop from
                /// 0 to (int)NullCoalescing visits every value once.
                /// </summary>
                NullCoalescing
            }

            /// <summary>
            /// 117 members numbered 0 to 116 in declaration order; after NoType they run in
            /// case-insensitive alphabetical order, which is why CSharpTokenNode follows
            /// ContinueStatement. Adding a name at its alphabetical place renumbers every member
            /// after it, so any value stored as a number or cast from another enum changes meaning,
            /// while names converted through Enum.Parse or ToString are unaffected.
            /// </summary>
            public enum InstructionTypes
            {
                /// <summary>
                /// Value 0, so default(InstructionTypes) and any unassigned field read as NoType,
                /// and an unset value cannot be told from an explicit NoType.
                /// </summary>
                NoType,
                Accessor,
                AnonymousMethodExpression,
                AnonymousTypeCreateExpression,
                ArrayCreateExpression,
                ArrayInitializerExpression,
                ArraySpecifier,
                /// <summary>
                /// AsExpression (7) is x as T, separate from CastExpression (16) for (T)x and
                /// IsExpression (56) for x is T, so finding every type test or conversion means
                /// checking all three.
                /// </summary>
                AsExpression,
                /// <summary>
                /// AssignmentExpression, value 8, also covers compound forms such as += and -=,
                /// whose operator is held on the node itself rather than in BinaryOperatorType.
                /// </summary>
                AssignmentExpression,
                Attribute,
                AttributeSection,
                BaseReferenceExpression,
                /// <summary>
                /// BinaryOperatorExpression has value 12; the operator is not part of the kind but
                /// is described separately by BinaryOperatorType, so recognising an == comparison
                /// takes both this kind and Equality.
                /// </summary>
                BinaryOperatorExpression,
                BlockStatement,
                BreakStatement,
                CaseLabel,
                CastExpression,
                /// <summary>
                /// CatchClause, value 17, is the node for one catch block, nested under a
                /// TryCatchStatement (98); its Type, when present, names the exception caught.
                /// </summary>
                CatchClause,
                CheckedExpression,
                CheckedStatement,
                /// <summary>
                /// Comment (20), CSharpTokenNode (27), NewLineNode (66), PreProcessorDirective
                /// (74), TextNode (95) and WhitespaceNode (114) are layout and token nodes rather
                /// than code, so a walk that counts only code has to skip these six.
                /// </summary>
                Comment,
                ComposedType,
                ConditionalExpression,
                Constraint,
                ConstructorDeclaration,
                ConstructorInitializer,
                ContinueStatement,
                CSharpTokenNode,
                CustomEventDeclaration,
                DefaultValueExpression,
                DelegateDeclaration,
                DestructorDeclaration,
                DirectionExpression,
                DocumentationReference,
                /// <summary>
                /// Loops span four kinds: DoWhileStatement 34, ForeachStatement 45, ForStatement 46
                /// and WhileStatement 113, so a check for code inside any loop must test all four.
                /// </summary>
                DoWhileStatement,
                /// <summary>
                /// EmptyExpression (35) and EmptyStatement (36) stand for positions with nothing in
                /// them, such as an omitted for clause or a lone semicolon, and count as nodes even
                /// though they hold no code.
                /// </summary>
                EmptyExpression,
                EmptyStatement,
                EnumMemberDeclaration,
                EventDeclaration,
                ExpressionStatement,
                ExternAliasDeclaration,
                FieldDeclaration,
                FixedFieldDeclaration,
                FixedStatement,
                FixedVariableInitializer,
                ForeachStatement,
                ForStatement,
                GotoCaseStatement,
                GotoDefaultStatement,
                GotoStatement,
                /// <summary>
                /// Identifier (50) is a bare name token, while IdentifierExpression (51) is a name
                /// used as an expression, such as a local variable read; a variable reference in
                /// code is the latter.
                /// </summary>
                Identifier,
                IdentifierExpression,
                IfElseStatement,
                IndexerDeclaration,
                IndexerExpression,
                /// <summary>
                /// InvocationExpression, value 55, wraps a call; the called name is not on this
                /// node but on its Target, typically a MemberReferenceExpression (60) whose
                /// MemberName can be compared with the names in Members.ClientContext.Methods or
                /// Web.Methods.
                /// </summary>
                InvocationExpression,
                IsExpression,
                LabelStatement,
                LambdaExpression,
                LockStatement,
                /// <summary>
                /// MemberReferenceExpression, value 60, is obj.Member; the same kind covers a
                /// property read such as web.Title and the target of a method call, so whether it
                /// is a call depends on its parent being an InvocationExpression.
                /// </summary>
                MemberReferenceExpression,
                /// <summary>
                /// MemberType (61) is a qualified type such as Microsoft.SharePoint.Client.Web,
                /// while SimpleType (89) is an unqualified one such as Web; both expose the final
                /// simple name for comparison with the name tables.
                /// </summary>
                MemberType,
                MethodDeclaration,
                NamedArgumentExpression,
                NamedExpression,
                NamespaceDeclaration,
                NewLineNode,
                NullReferenceExpression,
                /// <summary>
                /// ObjectCreateExpression, value 68, is new T(...); its Type names the created
                /// class, so a search for created client objects compares that type's simple name
                /// with the tables above.
                /// </summary>
                ObjectCreateExpression,
                OperatorDeclaration,
                ParameterDeclaration,
                ParenthesizedExpression,
                PatternPlaceholder,
                PointerReferenceExpression,
                PreProcessorDirective,
                /// <summary>
                /// PrimitiveExpression, value 75, is a literal such as 42 or "text"; its value is
                /// available directly on the node, without evaluating anything.
                /// </summary>
                PrimitiveExpression,
                PrimitiveType,
                PropertyDeclaration,
                QueryContinuationClause,
                QueryExpression,
                QueryFromClause,
                QueryGroupClause,
                QueryJoinClause,
                QueryLetClause,
                QueryOrderClause,
                QueryOrdering,
                QuerySelectClause,
                QueryWhereClause,
                ReturnStatement,
                SimpleType,
                SizeOfExpression,
                StackAllocExpression,
                SwitchSection,
                SwitchStatement,
                SyntaxTree,
                TextNode,
                ThisReferenceExpression,
                ThrowStatement,
                /// <summary>
                /// TryCatchStatement, value 98, covers try with catch blocks, a finally block, or
                /// both; each catch block is its own CatchClause (17) child.
                /// </summary>
                TryCatchStatement,
                TypeDeclaration,
                TypeOfExpression,
                TypeParameterDeclaration,
                TypeReferenceExpression,
                UnaryOperatorExpression,
                UncheckedExpression,
                UncheckedStatement,
                UndocumentedExpression,
                UnsafeStatement,
                /// <summary>
                /// UsingAliasDeclaration (108) and UsingDeclaration (109) are import directives at
                /// file or namespace level, while UsingStatement (110) is the using block that
                /// disposes a resource, so only the last relates to Dispose calls.
                /// </summary>
                UsingAliasDeclaration,
                UsingDeclaration,
                UsingStatement,
                /// <summary>
                /// VariableDeclarationStatement (111) is the whole declaration, and each declared
                /// name with its optional value is a VariableInitializer (112) inside it, so one
                /// statement may hold several initializers.
                /// </summary>
                VariableDeclarationStatement,
                VariableInitializer,
                WhileStatement,
                WhitespaceNode,
                /// <summary>
                /// YieldBreakStatement (115) and YieldReturnStatement (116) close the list, so
                /// (int)YieldReturnStatement is the highest value and a table indexed by this enum
                /// needs 117 slots.
                /// </summary>
                YieldBreakStatement,
                YieldReturnStatement
            }
        }
    }
}
