/*
 * Wraps one Notification for report templates and exposes its metadata, severity, location and
 * package as read-only properties. Several properties have a variant whose name starts with
 * HTMLSafe, built through XmlTextSanitizer or through a chain of fixed string replacements. Source
 * code is read from the file named by the element summary each time SourceCode is accessed. The
 * excerpt properties cut that code to a twelve-line window around SourceCodeLineNumber, from six
 * lines before it to five after. Every property reads the wrapped notification live, and the view
 * model keeps no copy of its values apart from its own ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine.Reporting
{
    	/// <summary>
    	/// SourceCode, HasLineNumber and HasSourceCodeLineNumber test for
    	/// MetricNotificationViewModel by type and report no source and no line for it, so a
    	/// subclass changes behaviour just by its type.
    	/// </summary>
    	public class NotificationViewModel
	{
		/// <summary>
		/// Set once in the constructor and read by every property; the constructor does not check
		/// it for null, so a null notification throws on the first property read.
		/// </summary>
		internal readonly Notification notification;
		/// <summary>
		/// Gets a new GUID string per instance, so two view models over the same notification have
		/// different IDs; nothing in this class changes it after construction.
		/// </summary>
		internal string notificationId = System.Guid.NewGuid().ToString();
		public NotificationViewModel(Notification 
			notification)
		{
			this.notification = notification;
		}
		public string ID
		{
			get
			{
				return this.notificationId;
			}
		}
		public bool IsSuppressed
		{
			get
			{
				return this.notification.Suppressed;
			}
		}
		public string SuppressedMessage
		{
			get
			{
				return this.notification.SuppressedMessage;
			}
		}
		public object VisitedElement
		{
			get
			{
				return this.notification.VisitedElement;
			}
		}
		public string CheckId
		{
			get
			{
				return this.notification.VisitorMetadata.CheckId;
			}
		}
		public string SchemaUrl
		{
			get
			{
				return this.notification.VisitorMetadata.SchemaUrl;
			}
		}
		public Dictionary<string, string> Properties
		{
			get
			{
				return this.notification.Properties;
			}
		}
		public ExternalLink[] ExternalLinks
		{
			get
			{
				return this.notification.VisitorMetadata.ExternalLinks;
			}
		}
		public string Help
		{
			get
			{
				return this.notification.VisitorMetadata.Help;
			}
		}
		public string Analyzer
		{
			get
			{
				return this.notification.Analyzer.AnalyzerName;
			}
		}
		public string AnalyzerUrl
		{
			get
			{
				return XmlTextSanitizer.Sanitize(this.notification.Analyzer.AnalyzerUrl);
			}
		}
		public string Description
		{
			get
			{
				return this.notification.VisitorMetadata.Description;
			}
		}
		public string HTMLSafeDescription
		{
			get
			{
				return XmlTextSanitizer.Sanitize(this.notification.VisitorMetadata.Description);
			}
		}
		public string ConfigurationCommentVisitor
		{
			get
			{
				return this.notification.VisitorMetadata.ConfigurationCommentVisitor;
			}
		}
		public string ConfigurationCommentVisitorGroup
		{
			get
			{
				return this.notification.VisitorMetadata.ConfigurationCommentVisitorGroup;
			}
		}
		public string ConfigurationCommentAnalyzer
		{
			get
			{
				return this.notification.VisitorMetadata.ConfigurationCommentAnalyzer;
			}
		}
		public string Message
		{
			get
			{
				return this.notification.GetNotificationInfo();
			}
		}
		public string HTMLSafeMessage
		{
			get
			{
				return XmlTextSanitizer.Sanitize(this.notification.GetNotificationInfo());
			}
		}
		public string ElementName
		{
			get
			{
				// Passes a fixed loaded string to OrDefault; FileLocation, HiveLocation,
				// WSPRelativeLocation, HiveOrTarget and Target pass that same string.
				return this.notification.ElementSummary.Name.OrDefault(EncodedStringLoader.DecryptString(2070533727));
			}
		}
		public string HTMLSafeElementName
		{
			get
			{
				return XmlTextSanitizer.Sanitize(this.ElementName);
			}
		}
		public string FileLocation
		{
			get
			{
				if (this.notification.ElementSummary.LineNumber == 0 && this.notification.ElementSummary.LinePosition == 0)
				{
					return EncodedStringLoader.DecryptString(2070533727);
				}
				return string.Format(EncodedStringLoader.DecryptString(2070522459), new object[2]
				{
				this.notification.ElementSummary.LineNumber, 
				this.notification.ElementSummary.LinePosition
				});
			}
		}
		public string HiveLocation
		{
			get
			{
				// Each part goes through OrDefault with the shared fallback string before
				// formatting, so the pattern is always filled with two values.
				return string.Format(EncodedStringLoader.DecryptString(2070522431), new object[2]
				{
				this.notification.ElementSummary.PackageDeploymentPath.OrDefault(EncodedStringLoader.DecryptString(2070533727)), 
				this.notification.ElementSummary.HiveRelativeFilename.OrDefault(EncodedStringLoader.DecryptString(2070533727))
				});
			}
		}
		private string ToHtmlSafePath(string value)
		{
			// Replaces every occurrence of one fixed string with another; both the hive and the
			// WSP-relative paths go through this.
			return value.Replace(EncodedStringLoader.DecryptString(2070532571), EncodedStringLoader.DecryptString(2070522383));
		}
		public string HTMLSafeHiveLocation
		{
			get
			{
				return this.ToHtmlSafePath(this.HiveLocation);
			}
		}
		public string WSPRelativeLocation
		{
			get
			{
				return this.notification.ElementSummary.WspRelativeFilename.OrDefault(EncodedStringLoader.DecryptString(2070533727));
			}
		}
		public string HTMLSafeWSPRelativeLocation
		{
			get
			{
				return this.ToHtmlSafePath(this.WSPRelativeLocation);
			}
		}
		public string WSPRelativeSourceCodeLocation
		{
			get
			{
				// Falls back to WSPRelativeLocation, which carries the shared fallback string
				// itself.
				return this.notification.ElementSummary.WspRelativeSourceCodeFilename.OrDefault(this.WSPRelativeLocation);
			}
		}
		public string HiveOrTarget
		{
			get
			{
				// Tries the hive-relative filename first, then Target, then the shared fallback
				// string.
				return this.notification.ElementSummary.HiveRelativeFilename.OrDefault(this.notification.ElementSummary.Target.OrDefault(EncodedStringLoader.DecryptString(2070533727)));
			}
		}
		public string HTMLSafeSourceCodeWithLineNumbers
		{
			get
			{
				// SourceCode reads the file again here; an empty or missing file returns a fixed
				// placeholder string before any replacement runs.
				string text = this.SourceCode;
				if (string.IsNullOrEmpty(text))
				{
					return EncodedStringLoader.DecryptString(2070522397);
				}
				// Nine replacements run in this order, each on the previous result, and the last
				// one removes its match; changing the order changes the output, and
				// HTMLSafeSourceCode repeats the same chain.
				text = text.Replace(EncodedStringLoader.DecryptString(2070510141), EncodedStringLoader.DecryptString(2070522601));
				text = text.Replace(EncodedStringLoader.DecryptString(2070522621), EncodedStringLoader.DecryptString(2070522613));
				text = text.Replace(EncodedStringLoader.DecryptString(2070522560), EncodedStringLoader.DecryptString(2070522584));
				text = text.Replace(EncodedStringLoader.DecryptString(2070522579), EncodedStringLoader.DecryptString(2070522539));
				text = text.Replace(EncodedStringLoader.DecryptString(2070541428), EncodedStringLoader.DecryptString(2070522558));
				text = text.Replace(EncodedStringLoader.DecryptString(2070533740), EncodedStringLoader.DecryptString(2070522547));
				text = text.Replace(EncodedStringLoader.DecryptString(2070536763), EncodedStringLoader.DecryptString(2070522496));
				text = text.Replace(EncodedStringLoader.DecryptString(2070522729), EncodedStringLoader.DecryptString(2070522613));
				text = text.Replace(EncodedStringLoader.DecryptString(2070522722), string.Empty);
				if (this.notification.ElementSummary.SourceCodeLineNumber > 0)
				{
					string excerpt = string.Empty;
					string[] lines = text.Split(new char[1]
					{
					'\n'
					});
					int lineNumber = 1;
					int numberWidth = lines.Length.ToString().Length;
					excerpt += EncodedStringLoader.DecryptString(2070522746);
					string numberText;
					foreach (string line in lines)
					{
						if (lineNumber >= this.notification.ElementSummary.SourceCodeLineNumber - 6 && lineNumber < this.notification.ElementSummary.SourceCodeLineNumber + 6)
						{
							if (lineNumber > 1)
							{
								excerpt += System.Environment.NewLine;
							}
							// The suffix added here is swapped for another fixed string on the
							// next line, so every number ends with the replacement string.
							numberText = Convert.ToString(lineNumber).PadLeft(numberWidth, ' ') + EncodedStringLoader.DecryptString(2070528545);
							numberText = numberText.Replace(EncodedStringLoader.DecryptString(2070528545), EncodedStringLoader.DecryptString(2070522877));
							// The focus line gets its own prefix and separator, which is what
							// marks it apart from the lines around it; both branches share the
							// same closing string.
							if (this.notification.ElementSummary.SourceCodeLineNumber == lineNumber)
							{
								excerpt = excerpt + EncodedStringLoader.DecryptString(2070522866) + numberText + EncodedStringLoader.DecryptString(2070522787) + line + EncodedStringLoader.DecryptString(2070521965);
							}
							else
							{
								excerpt = excerpt + EncodedStringLoader.DecryptString(2070521982) + numberText + EncodedStringLoader.DecryptString(2070521933) + line + EncodedStringLoader.DecryptString(2070521965);
							}
						}
						lineNumber++;
					}
					excerpt += EncodedStringLoader.DecryptString(2070521949);
					text = excerpt;
				}
				else
				{
					// Without a line number every line of the file is kept, each wrapped in a
					// fixed prefix and suffix, with no numbering and no newline added between
					// them.
					string wrappedLines = string.Empty;
					string[] lines = text.Split(new char[1]
					{
					'\n'
					});
					foreach (string line in lines)
					{
						wrappedLines = wrappedLines + EncodedStringLoader.DecryptString(2070521900) + line + EncodedStringLoader.DecryptString(2070521894);
					}
					text = wrappedLines;
				}
				return text;
			}
		}
		public string SourceCodeAroundLineNumber
		{
			get
			{
				// Unlike the HTMLSafe excerpts, this returns raw text with no replacements, and an
				// empty string rather than a placeholder when there is no source.
				string text = this.SourceCode;
				if (string.IsNullOrEmpty(text))
				{
					return string.Empty;
				}
				int focusLine = 1;
				int focusPosition = 0;
				if (this.SourceCodeLineNumber > 0)
				{
					focusLine = this.SourceCodeLineNumber;
					focusPosition = this.LinePosition;
				}
				string result = string.Empty;
				// Splits on two fixed separator strings rather than the single line-feed character
				// used by the HTMLSafe excerpts, so line counting can differ between them.
				string[] lines = text.Split(new string[2]
				{
				EncodedStringLoader.DecryptString(2070521913),
				EncodedStringLoader.DecryptString(2070521906)
				}, StringSplitOptions.None);
				int lineNumber = 1;
				bool hasOutput = false;
				foreach (string line in lines)
				{
					if (lineNumber >= focusLine - 6 && lineNumber < focusLine + 6)
					{
						string shownLine = line;
						// Lines over 600 characters are shortened and end with a fixed marker
						// string.
						if (shownLine.Length > 600)
						{
							try
							{
								// On the focus line with a known position, a 600-character window
								// is cut around that position first: position 500 in a
								// 1000-character line gives start 200 and end 800; if the window
								// would run past the end, it becomes the last 600 characters.
								if (lineNumber == focusLine && focusPosition > 0)
								{
									int start = focusPosition - 300;
									if (start < 0)
									{
										start = 0;
									}
									int end = start + 600;
									if (end > shownLine.Length)
									{
										end = shownLine.Length;
										start = shownLine.Length - 600;
									}
									shownLine = shownLine.Substring(start, end - start) + EncodedStringLoader.DecryptString(2070521866);
								}
								// This cut runs for every long line, including a focus line that
								// was just windowed, and keeps the first 599 characters plus the
								// marker; in the example above that yields characters 200 to 798
								// and one marker.
								shownLine = shownLine.Substring(0, 599) + EncodedStringLoader.DecryptString(2070521866);
							}
							catch
							{
								// Any exception while cutting replaces the whole line with the
								// marker alone.
								shownLine = EncodedStringLoader.DecryptString(2070521866);
							}
						}
						// hasOutput places Environment.NewLine only between kept lines, so the
						// result has no leading or trailing newline.
						if (hasOutput)
						{
							result += System.Environment.NewLine;
						}
						result += shownLine;
						hasOutput = true;
					}
					lineNumber++;
				}
				return result;
			}
		}
		public string HTMLSafeSourceCode
		{
			get
			{
				// Uses the same placeholder and replacement chain as
				// HTMLSafeSourceCodeWithLineNumbers, but adds no numbering and no per-line
				// wrappers.
				string sourceCode = this.SourceCode;
				if (string.IsNullOrEmpty(sourceCode))
				{
					return EncodedStringLoader.DecryptString(2070522397);
				}
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070510141), EncodedStringLoader.DecryptString(2070522601));
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070522621), EncodedStringLoader.DecryptString(2070522613));
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070522560), EncodedStringLoader.DecryptString(2070522584));
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070522579), EncodedStringLoader.DecryptString(2070522539));
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070541428), EncodedStringLoader.DecryptString(2070522558));
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070533740), EncodedStringLoader.DecryptString(2070522547));
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070536763), EncodedStringLoader.DecryptString(2070522496));
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070522729), EncodedStringLoader.DecryptString(2070522613));
				sourceCode = sourceCode.Replace(EncodedStringLoader.DecryptString(2070522722), string.Empty);
				if (this.notification.ElementSummary.SourceCodeLineNumber > 0)
				{
					string excerpt = string.Empty;
					string[] lines = sourceCode.Split(new char[1]
					{
					'\n'
					});
					int lineNumber = 1;
					foreach (string line in lines)
					{
						if (lineNumber >= this.notification.ElementSummary.SourceCodeLineNumber - 6 && lineNumber < this.notification.ElementSummary.SourceCodeLineNumber + 6)
						{
							if (lineNumber > 1)
							{
								excerpt += System.Environment.NewLine;
							}
							excerpt += line;
						}
						lineNumber++;
					}
					sourceCode = excerpt;
				}
				return sourceCode;
			}
		}
		public string SourceCode
		{
			get
			{
				// A MetricNotificationViewModel never exposes source, so HasSourceCode is false
				// and every excerpt is empty or a placeholder for it.
				if (this is MetricNotificationViewModel)
				{
					return string.Empty;
				}
				// The whole file is read on every access, and HasSourceCode and every excerpt come
				// through here, so a template that uses several of them reads the file several
				// times. A missing location or a path that does not exist gives an empty string.
				string path = this.notification.ElementSummary.SourceCodeLocation.OrDefault(string.Empty);
				if (DirectoryHelper.FileExists(path))
				{
					return DirectoryHelper.ReadAllText(path);
				}
				return string.Empty;
			}
		}
		public int SourceCodeLineNumberStart
		{
			get
			{
				if (this.SourceCodeLineNumber <= 6)
				{
					return 1;
				}
				return this.SourceCodeLineNumber - 6;
			}
		}
		public string SourceCodeFormat
		{
			get
			{
				// If the WSP-relative path contains the fixed marker string, only the part from
				// its last occurrence onward, marker included, is compared below.
				string text = this.WSPRelativeLocation;
				if (text.Contains(EncodedStringLoader.DecryptString(2070509954)))
				{
					text = text.Substring(text.LastIndexOf(EncodedStringLoader.DecryptString(2070509954), StringComparison.Ordinal));
				}
				// Values are matched exactly and case-sensitively; four groups map to three
				// results, and an unmatched value gets the same result as the second group.
				if (text == EncodedStringLoader.DecryptString(2070529013) || text == EncodedStringLoader.DecryptString(2070541552) || text == EncodedStringLoader.DecryptString(2070541515))
				{
					return EncodedStringLoader.DecryptString(2070522079);
				}
				if (text == EncodedStringLoader.DecryptString(2070521879) || text == EncodedStringLoader.DecryptString(2070522090) || text == EncodedStringLoader.DecryptString(2070522110) || text == EncodedStringLoader.DecryptString(2070522098))
				{
					return EncodedStringLoader.DecryptString(2070522028);
				}
				if (text == EncodedStringLoader.DecryptString(2070539426))
				{
					return EncodedStringLoader.DecryptString(2070522022);
				}
				if (text == EncodedStringLoader.DecryptString(2070521884))
				{
					return EncodedStringLoader.DecryptString(2070522053);
				}
				return EncodedStringLoader.DecryptString(2070522028);
			}
		}
		public int SourceCodeLineNumber
		{
			get
			{
				return this.notification.ElementSummary.SourceCodeLineNumber;
			}
		}
		public bool IsCriticalError
		{
			get
			{
				return this.notification.Severity == OBNOZO.Sdk.Severity.CriticalError;
			}
		}
		public bool IsError
		{
			get
			{
				return this.notification.Severity == OBNOZO.Sdk.Severity.Error;
			}
		}
		public bool IsInfo
		{
			get
			{
				return this.notification.Severity == OBNOZO.Sdk.Severity.Info;
			}
		}
		public bool IsCriticalWarning
		{
			get
			{
				return this.notification.Severity == OBNOZO.Sdk.Severity.CriticalWarning;
			}
		}
		public bool IsWarning
		{
			get
			{
				return this.notification.Severity == OBNOZO.Sdk.Severity.Warning;
			}
		}
		public bool HasLineNumber
		{
			get
			{
				// Metric view models report no line even when the element summary has one.
				if (this is MetricNotificationViewModel)
				{
					return false;
				}
				if (this.LineNumber > 0)
				{
					return true;
				}
				return false;
			}
		}
		public bool HasSourceCodeLineNumber
		{
			get
			{
				if (this is MetricNotificationViewModel)
				{
					return false;
				}
				if (this.SourceCodeLineNumber > 0)
				{
					return true;
				}
				return false;
			}
		}
		public bool HasSourceCode
		{
			get
			{
				if (!string.IsNullOrEmpty(this.SourceCode))
				{
					return true;
				}
				return false;
			}
		}
		public int LineNumber
		{
			get
			{
				return this.notification.ElementSummary.LineNumber;
			}
		}
		public int LinePosition
		{
			get
			{
				return this.notification.ElementSummary.LinePosition;
			}
		}
		public string Name
		{
			get
			{
				return this.notification.VisitorMetadata.Name;
			}
		}
		public string DependencyID
		{
			get
			{
				// Only visited elements implementing IDependencyInformationProvider have an ID;
				// any other element gives an empty string.
				IDependencyInformationProvider dependencyInformationProvider = this.notification.VisitedElement as IDependencyInformationProvider;
				if (dependencyInformationProvider != null)
				{
					return dependencyInformationProvider.UniqueIdentifier;
				}
				return string.Empty;
			}
		}
		public string FullName
		{
			get
			{
				return this.notification.VisitorMetadata.FullName;
			}
		}
		public string HTMLSafeName
		{
			get
			{
				return XmlTextSanitizer.Sanitize(this.Name);
			}
		}
		public string DisplayName
		{
			get
			{
				return this.notification.VisitorMetadata.DisplayName;
			}
		}
		public string VisitorGroup
		{
			get
			{
				return this.notification.VisitorMetadata.VisitorGroup.ToString();
			}
		}
		public string VisitorGroupName
		{
			get
			{
				return this.notification.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Category;
			}
		}
		public string VisitorType
		{
			get
			{
				return this.notification.VisitorMetadata.VisitorTargetType;
			}
		}
		public string VisitorGroupDisplayName
		{
			get
			{
				// Reads the CategoryAttribute from the type of the VisitorGroup value, not from
				// its individual member, and falls back to the value's ToString when the type has
				// none.
				object[] customAttributes = this.notification.VisitorMetadata.VisitorGroup.GetType()
					.GetCustomAttributes(typeof(System.ComponentModel.CategoryAttribute), false);
				if (customAttributes.Length > 0)
				{
					return (customAttributes[0] as System.ComponentModel.CategoryAttribute)?.Category;
				}
				return this.notification.VisitorMetadata.VisitorGroup.ToString();
			}
		}
		public string VisitorGroupDescription
		{
			get
			{
				// Same lookup as VisitorGroupDisplayName, but for DescriptionAttribute.
				object[] customAttributes = this.notification.VisitorMetadata.VisitorGroup.GetType()
					.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
				if (customAttributes.Length > 0)
				{
					return (customAttributes[0] as System.ComponentModel.DescriptionAttribute)?.Description;
				}
				return this.notification.VisitorMetadata.VisitorGroup.ToString();
			}
		}
		public OBNOZO.Sdk.Severity SeverityEnum
		{
			get
			{
				return this.notification.Severity;
			}
		}
		public string Severity
		{
			get
			{
				return this.notification.Severity.ToString();
			}
		}
		public string SeverityDescription
		{
			get
			{
				return this.notification.SeverityDescription;
			}
		}
		[System.Obsolete("Use Package instead")]
		public string Solution
		{
			get
			{
				// Formats the same fixed pattern with package type and name that
				// PackageDisplayName uses.
				return string.Format(EncodedStringLoader.DecryptString(2070522036), new object[2]
				{
				this.notification.ElementSummary.PackageType, 
				this.notification.ElementSummary.PackageName
				});
			}
		}
		public string PackageType
		{
			get
			{
				return this.notification.ElementSummary.PackageType;
			}
		}
		public string PackageName
		{
			get
			{
				return this.notification.ElementSummary.PackageName;
			}
		}
		public string PackageDisplayName
		{
			get
			{
				return string.Format(EncodedStringLoader.DecryptString(2070522036), new object[2]
				{
				this.notification.ElementSummary.PackageType, 
				this.notification.ElementSummary.PackageName
				});
			}
		}
		public string PackageFolder
		{
			get
			{
				return this.notification.ElementSummary.PackageFolder;
			}
		}
		public string Target
		{
			get
			{
				return this.notification.ElementSummary.Target.OrDefault(EncodedStringLoader.DecryptString(2070533727));
			}
		}
		public string AnalyzerDescription
		{
			get
			{
				return this.notification.Analyzer.AnalyzerDescription;
			}
		}
		public string AnalyzerAuthor
		{
			get
			{
				return this.notification.Analyzer.AnalyzerAuthor;
			}
		}
		public string Remarks
		{
			get
			{
				return this.notification.VisitorMetadata.Remarks;
			}
		}
		public string Resolution
		{
			get
			{
				// Only RuleMetadata carries a resolution; any other metadata type gives an empty
				// string.
				RuleMetadata ruleMetadata = this.notification.VisitorMetadata as RuleMetadata;
				if (ruleMetadata != null)
				{
					return ruleMetadata.Resolution;
				}
				return string.Empty;
			}
		}
		public string[] SharePointVersion
		{
			get
			{
				return this.notification.VisitorMetadata.SharePointVersion;
			}
		}
		public string DefaultSeverity
		{
			get
			{
				return this.notification.VisitorMetadata.DefaultSeverity.ToString();
			}
		}
	}
	
}
