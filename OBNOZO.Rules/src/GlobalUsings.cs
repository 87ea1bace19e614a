/*
 * The MemoryDisposal and Security rule files use RuleMetadata, Severity, NotificationCollection and
 * Rule<T> without importing their namespaces; these two directives import them for every file.
 */
global using OBNOZO.Sdk;
global using OBNOZO.Sdk.Rules;
