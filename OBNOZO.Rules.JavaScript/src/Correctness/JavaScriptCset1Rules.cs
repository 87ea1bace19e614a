/*
 * Each class is a stateless, warning-level correctness rule. Its Visit hands the JavaScript file
 * and the shared NotificationCollection to the inherited NotifyErrors, together with one fixed
 * code string. The classes differ only in that string and in their RuleMetadata, where one phrase
 * is used as DisplayName and Description and again as the Message prefix before a single {0}
 * placeholder. No class calls another or shares a field, so moving, adding or removing one leaves
 * the others unaffected. A new rule of this kind needs its own class, its own CheckId and the code
 * string it should pass.
 */
namespace OBNOZO.Rules.JavaScript.Correctness
{
    using OBNOZO.Rules.JavaScript;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.JavaScript;
    
    /// <summary>
    /// Metadata shared by every rule in this file: CorrectnessGroup, Severity.Warning, and
    /// SharePointVersion "12", "14" and "15" only, with no "16" entry, unlike the rules in
    /// JavaScriptCset2Rules.cs.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389121", DisplayName = "Unable to convert to binding syntax", Description = "Unable to convert to binding syntax", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Unable to convert to binding syntax: {0}")]
    public class Unabletoconverttobinding: AjaxMinJSRule {
	    // Visit adds no logic of its own; in particular it does not call
	    // JavaScriptHelper.IsGloballyIgnoredJavaScriptFile, as the rules in
	    // JavaScriptCset2Rules.cs do before walking the tree.
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    // The code string is the one value that distinguishes this call from its siblings'
		    // calls; editing it changes what NotifyErrors is asked for while CheckId SPC2389121
		    // stays the same.
		    this.NotifyErrors(target, notifications, "1317");
        }
    }
    /// <summary>
    /// Same shape as the rule above, with CheckId SPC2389122 and code "1318"; each Visit calls
    /// NotifyErrors on its own, so the two rules run independently.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389122", DisplayName = "Unable to convert from binding syntax", Description = "Unable to convert from binding syntax", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Unable to convert from binding syntax: {0}")]
    public class Unabletoconvertfrombinding: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1318");
        }
    }
    /// <summary>
    /// The class is named Badbindingsyntax while its metadata reads "Invalid binding syntax";
    /// CheckId SPC2389123 pairs with code "1319".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389123", DisplayName = "Invalid binding syntax", Description = "Invalid binding syntax", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Invalid binding syntax: {0}")]
    public class Badbindingsyntax: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1319");
        }
    }
    /// <summary>
    /// CheckId SPC2389124 pairs with code "1320"; the {0} in Message is the only slot for detail
    /// text.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389124", DisplayName = "Methods not allowed in object literal bindings", Description = "Methods not allowed in object literal bindings", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Methods not allowed in object literal bindings: {0}")]
    public class Methodsnotallowedinbindings: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1320");
        }
    }
    /// <summary>
    /// CheckId SPC2389125 pairs with code "1321"; like every class here it holds no state, so its
    /// position in the file has no effect.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389125", DisplayName = "Expected for or if keyword", Description = "Expected for or if keyword", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Expected for or if keyword: {0}")]
    public class Nofororif: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1321");
        }
    }
    /// <summary>
    /// The class-element rules begin here: Classelementexpected uses CheckId SPC2389126 with code
    /// "1322".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389126", DisplayName = "Expected class element", Description = "Expected class element", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Expected class element: {0}")]
    public class Classelementexpected: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1322");
        }
    }
    /// <summary>
    /// CheckId SPC2389127 pairs with code "1323".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389127", DisplayName = "Duplicate class element name", Description = "Duplicate class element name", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Duplicate class element name: {0}")]
    public class Duplicateclasselementname: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1323");
        }
    }
    /// <summary>
    /// CheckId SPC2389128 pairs with code "1324".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389128", DisplayName = "Class constructor must be regular method", Description = "Class constructor must be regular method", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Class constructor must be regular method: {0}")]
    public class Specialconstructor: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1324");
        }
    }
    /// <summary>
    /// CheckId SPC2389129 pairs with code "1325"; the single quotes around 'prototype' are part of
    /// the C# strings and appear literally in DisplayName, Description and Message.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389129", DisplayName = "Class static method cannot be named 'prototype'", Description = "Class static method cannot be named 'prototype'", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Class static method cannot be named 'prototype': {0}")]
    public class Staticprototype: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1325");
        }
    }
    /// <summary>
    /// CheckId SPC2389130 pairs with code "1326".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389130", DisplayName = "Expected binding", Description = "Expected binding", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Expected binding: {0}")]
    public class Nobinding: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1326");
        }
    }
    /// <summary>
    /// The module rules begin here: CheckId SPC2389131 pairs with code "1327".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389131", DisplayName = "Multiple default exports", Description = "Multiple default exports", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Multiple default exports: {0}")]
    public class Multipledefaultexports: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1327");
        }
    }
    /// <summary>
    /// CheckId SPC2389132 pairs with code "1328".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389132", DisplayName = "Import statement must include module name", Description = "Import statement must include module name", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Import statement must include module name: {0}")]
    public class Importnomodulename: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1328");
        }
    }
    /// <summary>
    /// CheckId SPC2389133 pairs with code "1329".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389133", DisplayName = "Duplicate module declaration", Description = "Duplicate module declaration", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Duplicate module declaration: {0}")]
    public class Duplicatemoduledeclaration: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1329");
        }
    }
    /// <summary>
    /// CheckId SPC2389134 pairs with code "1330".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389134", DisplayName = "Imported module has no default export", Description = "Imported module has no default export", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Imported module has no default export: {0}")]
    public class Nodefaultmoduleexport: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1330");
        }
    }
    /// <summary>
    /// From here the CheckId still rises by one per class but the code strings do not: SPC2389135
    /// passes "1332". The code therefore cannot be worked out from the CheckId, and both must be
    /// read from the class.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389135", DisplayName = "Expected 'from'", Description = "Expected 'from'", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Expected 'from': {0}")]
    public class Noexpectedfrom: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1332");
        }
    }
    /// <summary>
    /// CheckId SPC2389136 pairs with code "1333".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389136", DisplayName = "Expected string literal", Description = "Expected string literal", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Expected string literal: {0}")]
    public class Nostringliteral: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1333");
        }
    }
    /// <summary>
    /// CheckId SPC2389137 pairs with code "1335".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389137", DisplayName = "Expected specifier set", Description = "Expected specifier set", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Expected specifier set: {0}")]
    public class Nospecifierset: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1335");
        }
    }
    /// <summary>
    /// CheckId SPC2389138 pairs with code "1337".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389138", DisplayName = "Arrow functions cannot be constructors", Description = "Arrow functions cannot be constructors", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Arrow functions cannot be constructors: {0}")]
    public class Arrowcannotbeconstructor: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "1337");
        }
    }
    /// <summary>
    /// Applicationerror and Nosource pass "7000" and "7001", outside the "13xx" strings above, yet
    /// their metadata keeps the same group, severity and versions.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389139", DisplayName = "Application Error", Description = "Application Error", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "Application Error: {0}")]
    public class Applicationerror: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "7000");
        }
    }
    /// <summary>
    /// CheckId SPC2389140 pairs with code "7001"; this is the last rule in the file.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC2389140", DisplayName = "No Source Error", Description = "No Source Error", DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15" }, Message = "No Source Error: {0}")]
    public class Nosource: AjaxMinJSRule {
	    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
		    this.NotifyErrors(target, notifications, "7001");
        }
    }
}
