/*
 * Serializes report Grouping objects for the JavaScriptSerializer. The serializer hands each
 * Grouping to Serialize, which reads its public instance properties by reflection into a
 * name-to-value dictionary, leaving out any property typed ReportSettings. The serializer then
 * encodes the nested values itself. Decoding is not supported.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Script.Serialization;

namespace OBNOZO.Reports.Engine
{
    public class IGroupingJsonConverter : JavaScriptConverter
    {
        private static readonly Type IgnoreType = typeof(ScriptIgnoreAttribute);
        private static readonly Type SerializationType = typeof(JsonSerializationAttribute);

        /// <summary>
        /// Gets the supported types for this converter.
        /// </summary>
        public override IEnumerable<Type> SupportedTypes
        {
            // Only Grouping is listed, so the serializer uses this converter for that exact type.
            get { return new[] { typeof(Grouping) }; }
        }

        /// <summary>
        /// This converter does not support decoding, so return nothing.
        /// </summary>
        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            return null;
        }

        /// <summary>
        /// Serializes the specified object.
        /// </summary>
        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            IDictionary<string, object> result = new Dictionary<string, Object>();
            Type type = obj.GetType();
            // The filter compares the declared property type exactly, so a property whose declared
            // type derives from ReportSettings is still emitted.
            foreach (PropertyInfo info in type.GetProperties(BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.Instance).Where(pi => pi.PropertyType != (typeof(ReportSettings))))
            {
                string key = info.Name;
                object val = info.GetValue(obj, null);
                // Each key is the property's own name; the values are left for the serializer to
                // encode in turn.
                result.Add(key, val);
            }

            return result;
        }
    }

}
