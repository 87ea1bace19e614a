/*
 * Writes GroupResult objects to JSON by reflection. It emits only public instance properties
 * marked with JsonSerializationAttribute and not with ScriptIgnoreAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;
namespace OBNOZO.Reports.Engine
{
	public class GroupResultJsonConverter : JavaScriptConverter
	{
		private static readonly Type ignore = typeof(ScriptIgnoreAttribute);
		private static readonly Type serialize = typeof(JsonSerializationAttribute);


		public override IEnumerable<Type> SupportedTypes
		{
			get { return new List<Type> { typeof(GroupResult) }; }
		}

		public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
		{
			return null;
		}

		public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
		{
			IDictionary<string, object> result = new Dictionary<string, object>();
			Type t = obj.GetType();
			Func<PropertyInfo, bool> filter = p => p.IsDefined(serialize, true) && !p.IsDefined(ignore, true);
			// Each marked getter runs here, so a group without notifications throws on properties
			// that read the first notification. Returned values such as Items are serialized
			// further, and nested GroupResult objects come back through this converter. SubGroups
			// is unmarked and never emitted.
			foreach (PropertyInfo propertyInfo in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty).Where(filter))
			{
				var name = propertyInfo.Name;
				var value = propertyInfo.GetValue(obj, null);

				result.Add(name, value);
			}

			return result;
		}
	}
}
