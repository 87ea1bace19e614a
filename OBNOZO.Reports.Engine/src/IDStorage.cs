using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace OBNOZO.Reports.Engine
{
    public static class IDStorage
    {
        /// <summary>
        /// This is admittedly quite a monstrosity, but it does the job in an efficient manner
        /// The first level keys are used to denote object like "Inventory", "InventoryValue" and "*other object types*"
        /// The second level is a Dictionary that counts occurences of certain values, like "Net Framework V2" or "Name = User"
        /// </summary>
        static ConcurrentDictionary<string, ConcurrentDictionary<string, int>> Storage = new ConcurrentDictionary<string, ConcurrentDictionary<string, int>>();
        static object syncroot = new object();

        public static int GetID(string type, string key)
        {

            lock (syncroot)
            {//we don't really need to store anything if the value is a number already (but we don't want to parse the string twice, once to test and once to store)
                int returnval = 0;
                if (int.TryParse(key, out returnval)) { return returnval; }
                //empty string is uncounted either
                if (string.IsNullOrEmpty(key)) { return 0; };
                //ok, so atuff like "/opentext/platform" should actually look up the needful values, and not just assume that the string is a valuable number
                //so we need to check if it is already in our storage
                if (!Storage.ContainsKey(type))
                {
                    Storage.TryAdd(type, new ConcurrentDictionary<string, int>());
                }
                var dict = Storage[type];
                if (dict.ContainsKey(key))
                {
                    return dict[key];
                }
                //ok, this is a string we haven't seen before, but it's not a number...so we're going to have to count it.
                int newValue = 1;
                if (dict.Values.Any())
                {
                    newValue = dict.Values.Max() + 1;
                }
                dict.TryAdd(key, newValue);
                return newValue;
            }
        }

    }
}
