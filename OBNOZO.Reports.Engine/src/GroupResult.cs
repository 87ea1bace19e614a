/*
 * Holds one node of a grouped analysis result: a key, a count, the raw items and optional nested
 * subgroups. It derives report values from those items on demand. Items is split lazily into typed
 * notification lists, each built once under its own lock and then reused, so Items must be set
 * before any derived property is read, and later changes to Items are not reflected. Most
 * descriptive properties read the first notification, or the first statistics record when any
 * exist, so they expect a non-empty group. Properties marked JsonSerialization are the ones the
 * JSON converter writes out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
	public class GroupResult
	{

		#region fields
		object _Key;
		int _Count;
		IEnumerable<GroupResult> _Subgroups;
		IEnumerable _Items;
		object _Parent;
		/// <summary>
		/// Each cached list below has its own lock object, so filling one list does not block
		/// readers of another.
		/// </summary>
		object _NotificationsLock = new object();
		List<NotificationViewModel> _Notifications;
		object _RuleNotificationsLock = new object();
		IEnumerable<RuleNotificationViewModel> _RuleNotifications;
		object _MetricNotificationsLock = new object();
		IEnumerable<MetricNotificationViewModel> _MetricNotifications;
		object _DependencyNotificationsLock = new object();
		IEnumerable<DependencyNotificationViewModel> _DependencyNotifications;
		object _InventoryNotificationsLock = new object();
		List<InventoryNotificationViewModel> _InventoryNotifications;
		#endregion

		#region ctorss
		public GroupResult()
		{

		}
		#endregion


		#region methodss
		#endregion

		#region propertiess
		public object Key
		{
			get
			{
				return _Key;
			}
			set
			{
				_Key = value;
			}

		}


		/// <summary>
		/// Count is stored exactly as the caller sets it and is never derived from Items.
		/// </summary>
		public int Count
		{
			get
			{
				return _Count;
			}
			set
			{
				_Count = value;
			}

		}


		[JsonSerialization]
		public IEnumerable Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
			}

		}


		public IEnumerable<GroupResult> SubGroups
		{
			get
			{
				return _Subgroups;
			}
			set
			{
				// A null assignment is ignored and keeps the previous subgroups; a non-null
				// sequence is copied into a list so later reads do not re-run a deferred query.
				if (value != null)
				{
					_Subgroups = value.ToList();
				}
			}

		}


		public object Parent
		{
			get
			{
				return _Parent;
			}
			set
			{
				_Parent = value;
			}

		}


		/// <summary>
		/// Example: key "Errors" with count 4 gives "Errors (count: 4)".
		/// </summary>
		public override string ToString()
		{
			return $"{Key} (count: {Count})";
		}


		/// <summary>
		/// True for a leaf group, that is when SubGroups is null or empty.
		/// </summary>
		public bool IsLast
		{
			get
			{
				if (SubGroups != null && SubGroups.Count() > 0)
				{
					return false;
				}
				return true;
			}
		}

		[JsonSerialization]
		public string Name => Key.ToString();

		public string UniqueIdentifier
		{
			get
			{
				// Keys that carry their own dependency identity supply it directly; any other key
				// falls back to an ID built from its text.
				if (Key is IDependencyInformationProvider)
				{
					return ((IDependencyInformationProvider)Key).UniqueIdentifier;
				}
				else
				{
					return DependencyHelper.MakeSafeID(Name);
				}
			}
		}

		public string HTMLSafeName
		{
			get
			{
				// Uses the target element ID when the group's first item is a dependency
				// notification whose target display name matches the key text; every other group
				// builds the ID from its name. First throws when the group has no notifications.
				if (Notifications.First() is DependencyNotificationViewModel dependencyNotificationViewModel && Key.ToString() == dependencyNotificationViewModel.TargetElementDisplayName)
				{
					 return dependencyNotificationViewModel.TargetElementId;
				}
				return DependencyHelper.MakeSafeID(Name);
			}
		}

		[JsonSerialization]
		public Dictionary<string, string> ExternalLinks
		{
			get {
				if (Notifications.First().ExternalLinks != null)
				{
					// ToDictionary throws ArgumentException if two links share a label.
					return Notifications.First().ExternalLinks.ToDictionary(i => i.Label, i => i.Url);
				}
				else
				{
					return new Dictionary<string, string>();
				}
			}
		}

		/// <summary>
		/// Remarks, resolution, visitor, help and analyzer values all come from the first
		/// notification only, and they throw when the group holds none.
		/// </summary>
		[JsonSerialization]
		public string Remarks => Notifications.First().Remarks;

		public string HTMLSafeRemarks => ReportHelper.MakeHTMLReady(Remarks);

		[JsonSerialization]
		public string Resolution => Notifications.First().Resolution;

		public string HTMLSafeResolution => ReportHelper.MakeHTMLReady(Resolution);

		/// <summary>
		/// GroupType, DisplayName, Id and Name all return the key text, so Key must not be null
		/// when they are read.
		/// </summary>
		public string GroupType => Key.ToString();

		[JsonSerialization]
		public string DisplayName
		{
			get
			{
				return Key.ToString();
			}
		}

		[JsonSerialization]
		public string Id
		{
			get
			{
				return Key.ToString();
			}
		}
		

		public string DisplayNameHTMLSafe => ReportHelper.MakeHTMLSafe(DisplayName);

		[JsonSerialization]
		public string VisitorName => Notifications.First().VisitorDisplayName;

		[JsonSerialization]
		public string VisitorDescription => Notifications.First().HTMLSafeDescription;

		public string ConfigurationComment => Notifications.First().ConfigurationCommentVisitor;

		public string ConfigurationCommentAnalyzer => Notifications.First().ConfigurationCommentAnalyzer;

		public string SchemaUrl => Notifications.First().SchemaUrl;

		[JsonSerialization]
		public string Help => Notifications.First().Help;

		[JsonSerialization]
		public string CheckId => Notifications.First().CheckId;

		[JsonSerialization]
		public string Analyzer => Notifications.First().Analyzer;

		public string AnalyzerUrl => Notifications.First().AnalyzerUrl;

		public IEnumerable<StatisticsDataViewModel> StatisticsData
		{
			get
			{
				// Built fresh on every read, unlike the notification lists, so properties that
				// test it and then read it enumerate Items twice.
				return Items.OfType<StatisticsDataViewModel>().ToList();
			}
		}

		public IEnumerable<NotificationViewModel> Notifications
		{
			get
			{
				lock (_NotificationsLock)
				{
					if (_Notifications == null)
					{
						// OfType skips items of other types, such as statistics records; a null
						// Items makes this throw.
						_Notifications = Items.OfType<NotificationViewModel>().ToList();
					}
					return _Notifications;
				}
			}
		}

		public IEnumerable<RuleNotificationViewModel> RuleNotifications
		{
			get
			{
				lock (_RuleNotificationsLock)
				{
					if (_RuleNotifications == null)
					{
						// Filters the cached Notifications list, so it shares that same snapshot
						// of Items.
						_RuleNotifications = Notifications.Where( i => i is RuleNotificationViewModel).Cast<RuleNotificationViewModel>().ToList();
					}
					return _RuleNotifications;
				}
			}
		}

		public IEnumerable<MetricNotificationViewModel> MetricNotifications
		{
			get
			{
				lock (_MetricNotificationsLock)
				{
					if (_MetricNotifications == null)
					{
						_MetricNotifications = Notifications.Where(i => i is MetricNotificationViewModel).Cast<MetricNotificationViewModel>().ToList();
					}
					return _MetricNotifications;
				}
			}
		}

		public IEnumerable<DependencyNotificationViewModel> DependencyNotifications
		{
			get
			{
				lock (_DependencyNotificationsLock)
				{
					if (_DependencyNotifications == null)
					{
						_DependencyNotifications = Notifications.Where(i => i is DependencyNotificationViewModel).Cast<DependencyNotificationViewModel>().ToList();
					}
					return _DependencyNotifications;
				}
			}
		}

		public IEnumerable<InventoryNotificationViewModel> InventoryNotifications
		{
			get
			{
				lock (_InventoryNotificationsLock)
				{
					if (_InventoryNotifications == null)
					{
						_InventoryNotifications = Notifications.Where(i => i is InventoryNotificationViewModel).Cast<InventoryNotificationViewModel>().ToList();
					}
					return _InventoryNotifications;
				}
			}
		}

		public string VisitorCategoryName
		{
			get
			{
				// When statistics records exist they take precedence over notifications, here and
				// in the descriptive properties that follow.
				if (StatisticsData.Any())
				{
					return StatisticsData.First().VisitorCategoryName;
				}
				else
				{
					return Notifications.First().VisitorCategoryName;
				}
			}
		}

		public string VisitorType
		{
			get
			{
				if (StatisticsData.Any())
				{
					return StatisticsData.First().ElementType;
				}
				else
				{
					return Notifications.First().VisitorType;
				}
			}
		}

		[JsonSerialization]
		public string PackageName
		{
			get
			{
				if (StatisticsData.Any())
				{
					return StatisticsData.First().PackageName;
				}
				else
				{
					return Notifications.First().PackageName;
				}
			}
		}

		public int NumberOfNotifications
		{
			get
			{
				if (StatisticsData.Any())
				{
					// With statistics present, the counts of all records are added up; otherwise
					// only the first notification's own count is used, not the number of
					// notifications.
					return StatisticsData.Sum(i => i.Count);
				}
				else
				{
					return Notifications.First().NumberOfNotifications;
				}
			}
		}

		[JsonSerialization]
		public string Severity
		{
			get
			{
				if (StatisticsData.Any())
				{
					return StatisticsData.First().Severity.ToString();
				}
				else
				{
					return Notifications.First().Severity.ToString();
				}
			}
		}

		public OBNOZO.Sdk.Severity SeverityEnum
		{
			get
			{
				// Converts the Severity text back to the enum; Enum.Parse throws if the text is
				// not a member name.
				return (OBNOZO.Sdk.Severity)Enum.Parse(typeof(OBNOZO.Sdk.Severity), Severity);
			}
		}

		/// <summary>
		/// Returns a percentage relating to the current item in a containing grouped set for use in the visualizer.
		/// </summary>
		public string GetNumberPercentage(IEnumerable<GroupResult> parentlist)
		{
			// Example: this.Number 3 and group numbers summing to 12 give 300 / 1200 * 100 = 25,
			// returned as "25%". The list should include this group. A null list or a zero total
			// yields "0%" without dividing.
			int totalcount = 0;
			if (parentlist != null)
			{
				foreach (GroupResult group in parentlist)
				{
					totalcount += group.Number;
				}
			}

			if (totalcount > 0)
			{
				return (int)Math.Round(this.Number * 100.0 / (totalcount * 100.0) * 100) + "%";
			}
			return "0%";
		}

		/// <summary>
		/// Metrics property
		/// </summary>
		public int Number
		{
			get
			{
				if (MetricNotifications.Any())
				{
					// The aggregation is compared as a name string against the enum member names;
					// Sum and any unrecognised name fall through to the default.
					switch (MetricNotifications.First().Aggregation)
					{
						case nameof(MetricAggregation.Average):
							// Math.Round rounds halves to even, so values 2 and 3 average 2.5 and
							// give 2.
							return (int)Math.Round(MetricNotifications.Average(i => i.Number));
						case nameof(MetricAggregation.Max):
							return MetricNotifications.Max(i => i.Number);
						default:
							return MetricNotifications.Sum(i => i.Number);
					}
				}
				else
				{
					// Without metric data, the number is simply the count of notifications in the
					// group.
					return Notifications.Count();
				}
			}
		}

		public string NumberPercentage => "100%";

		public string NumberFormatted
		{
			get
			{
				// Read once, since Number re-aggregates on every access.
				int number = Number;
				if (MetricNotifications.Any())
				{
					switch (MetricNotifications.First().Unit)
					{
						case nameof(MetricUnit.Milliseconds):
							return $"{number}ms";
						case nameof(MetricUnit.Bytes):
							if (number == 0)
							{
								// A byte total of zero is shown as this text instead of "0b".
								return "No underlying files";
							}
							return $"{number}b";
						default:
							return number.ToString();
					}
				}
				else
				{
					return number.ToString();
				}
			}
		}

		/// <summary>
		/// Inventory property. Only visitors of type inventory are able to use this function
		/// </summary>
		public string[] InventoryFields
		{
			get
			{
				// Fields come from the first inventory notification only; a group without any
				// inventory notification gets an empty array rather than null.
				if (InventoryNotifications.Any())
				{
					return InventoryNotifications.First().InventoryFields;
				}
				else
				{
					return new string[] { };
				}
			}
		}
		#endregion

		#region Dependency logic

		/// <summary>
		/// Dependency:
		/// </summary>
		[JsonSerialization]
		public string DependencySourceElementType
		{
			get
			{
				// Dependency properties return an empty string instead of throwing when the group
				// has no dependency notifications.
				if (DependencyNotifications.Any())
				{
					return DependencyNotifications.First().SourceElementType;
				}
				else
				{
					return string.Empty;
				}
			}
		}
		[JsonSerialization]
		public string DependencyTargetElementType
		{
			get
			{
				if (DependencyNotifications.Any())
				{
					return DependencyNotifications.First().TargetElementType;
				}
				else
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Dependency:
		/// </summary>
		public string DependencySourceElementDisplayName
		{
			get
			{
				if (DependencyNotifications.Any())
				{
					return this.DependencyNotifications.First().SourceElementDisplayName;
				}
				else
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Dependency:
		/// </summary>
		public IEnumerable<GroupResult> DependencyNotificationsGroupedBySourceElement
		{
			get
			{
				return this.DependencyNotifications.GroupByMany(i => i.SourceElementId);
			}
		}

		/// <summary>
		/// Dependency:
		/// </summary>
		public IEnumerable<DependencyNotificationViewModel> DependencyNotificationsGroupByDistinctTargetElement
		{
			get
			{
				//Target items must be distinct for the slector to function, if 2+ violations exists in the same group, then only show this link once
				//Select a distinct list of targted elements first, then based on the newly selected model, select a random violation (also a targetsource pair)
				//this way you dont have to deal with the grouping to know the distinct targets and mapping back and forth.
				return this.DependencyNotifications.GroupBy(i => i.TargetElementId).Select(i => i.First()).OrderBy(i => i.TargetElementDisplayName);
			}
		}

		/// <summary>
		/// Dependency:
		/// </summary>
		public string SourceSolution
		{
			get
			{
				if (DependencyNotifications.Any())
				{
					return DependencyNotifications.First().SourceSolution;
				}
				else
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Dependency:
		/// </summary>
		public string TargetElementCategory
		{
			get
			{
				if (DependencyNotifications.Any())
				{
					return DependencyNotifications.First().TargetElementCategory;
				}
				else
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Dependency:
		/// </summary>
		public string TargetElementDisplayName
		{
			get
			{
				if (DependencyNotifications.Any())
				{
					return DependencyNotifications.First().TargetElementDisplayName;
				}
				else
				{
					return string.Empty;
				}
			}
		}
		#endregion

		#region violation logic
		public int NumberOfErrors
		{
			get
			{
				// Counts only rule notifications; metric, dependency and inventory items never
				// count toward any severity.
				return RuleNotifications.Where(a => a.Severity == OBNOZO.Sdk.Severity.Error).Count();
			}
		}

		public int CriticalErrors
		{
			get
			{
				return RuleNotifications.Where(a => a.Severity == OBNOZO.Sdk.Severity.CriticalError).Count();
			}
		}
		public int Errors
		{
			get
			{
				return RuleNotifications.Where(a => a.Severity == OBNOZO.Sdk.Severity.Error).Count();
			}
		}

		public int CriticalWarnings
		{
			get
			{
				return RuleNotifications.Where(a => a.Severity == OBNOZO.Sdk.Severity.CriticalWarning).Count();
			}
		}
		public int Warnings
		{
			get
			{
				return RuleNotifications.Where(a => a.Severity == OBNOZO.Sdk.Severity.Warning).Count();
			}
		}
		public int Information
		{
			get
			{
				return RuleNotifications.Where(a => a.Severity == OBNOZO.Sdk.Severity.Information).Count();
			}
		}
		#endregion

	}
}
