/*
 * Serializes lists of groups to JSON strings with JavaScriptSerializer. Each call builds a new
 * serializer with its length limit raised to int.MaxValue, so large reports pass the maximum
 * length check, and registers the converter matching the element type.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace OBNOZO.Reports.Engine
{
	/// <summary>
	/// JSON serialization extensions for the <see cref="GroupResult"/> and <see cref="Grouping"/> classes.
	/// </summary>
	public static class GroupResultExtensions
	{
		public static string AsJSON(this IEnumerable<GroupResult> list)
		{
			var s = new JavaScriptSerializer
			{
				MaxJsonLength = int.MaxValue
			};
			s.RegisterConverters(new [] { new GroupResultJsonConverter() });
			return s.Serialize(list);
		}

		public static string AsJSON(this IEnumerable<Grouping> list)
		{
			var s = new JavaScriptSerializer
			{
				MaxJsonLength = int.MaxValue
			};
			s.RegisterConverters(new [] { new IGroupingJsonConverter() });
			return s.Serialize(list);
		}


	}
}
