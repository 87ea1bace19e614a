/*
 * A code fragment of a mixed code document whose Code text is cut from the fragment's raw text on
 * first read and then cached.
 */
namespace HtmlAgilityPack
{
    /// <summary>
    /// Represents a code fragment in the document.
    /// </summary>
    public class MixedCodeDocumentCodeFragment : MixedCodeDocumentFragment
    {
        private string _code;

        internal MixedCodeDocumentCodeFragment(MixedCodeDocument doc) : base(doc, MixedCodeDocumentFragmentType.Code) { }

        /// <summary>
        /// Gets or sets the code text.
        /// </summary>
        public string Code
        {
            get
            {
                // Code is computed only while the cache is empty, so after the setter runs the raw
                // fragment text is no longer consulted.
                if (_code == null)
                {
                    // Strips the document's start token and end token plus one further character,
                    // then trims. For example, with 2-character tokens and a 10-character
                    // fragment, it takes Substring(2, 10 - 2 - 2 - 1 = 5).
                    _code = FragmentText.Substring(Doc.TokenCodeStart.Length, FragmentText.Length - Doc.TokenCodeEnd.Length - Doc.TokenCodeStart.Length - 1).Trim();
                    // A leading "=" is replaced by the document's response-write token, so the
                    // shorthand output form becomes an explicit write statement.
                    if (_code.StartsWith("="))
                    {
                        _code = Doc.TokenResponseWrite + _code.Substring(1, _code.Length - 1);
                    }
                }
                return _code;
            }
            set
            {
                _code = value;
            }
        }
    }
}
