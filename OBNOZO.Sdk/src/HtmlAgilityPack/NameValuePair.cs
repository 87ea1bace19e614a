/*
 * Holds one name and value pair. Name is fixed once constructed, while Value can be changed later;
 * each constructor chains to the simpler one.
 */
namespace HtmlAgilityPack
{
    internal class NameValuePair
    {
        #region Internal Fields

        internal readonly string Name;
        internal string Value;

        #endregion

        #region Internal Constructors

        internal NameValuePair()
        {
        }

        internal NameValuePair(string name)
            : this()
        {
            Name = name;
        }

        internal NameValuePair(string name, string value)
            : this(name)
        {
            Value = value;
        }

        #endregion
    }
}
