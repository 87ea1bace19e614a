/*
 * A plain key and value pair whose two properties are both marked for JSON output; lists of it are
 * serialized through the Grouping overload of AsJSON.
 */
using System.Collections;
using System.Collections.Generic;
namespace OBNOZO.Reports.Engine
{
    public class Grouping
    {
        private object varKey;
        private IEnumerable localValue;

        public Grouping()
        {

        }
		
		[JsonSerialization]
		public object Key
		{
            get
            {
                return varKey;
            }
            set
            {
                varKey = value;
            }
        }

		[JsonSerialization]
		public IEnumerable Value {
            get
            {
                return localValue;
            }
            set
            {
                localValue = value;
            }
        }
    }

}
