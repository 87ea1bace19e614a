/*
 * The MemoryDisposal and Security rule files use RuleMetadata, Severity, NotificationCollection and
 * Rule<T> without importing their namespaces; these two directives import them for every file.
 * Some disposal rules name the SPDisposeCheck identifiers InternalSPDisposeCheckID.
 */
global using OBNOZO.Sdk;
global using OBNOZO.Sdk.Rules;
global using InternalSPDisposeCheckID = OBNOZO.Rules.MemoryDisposal.SPDisposeCheckIdentifiers;
