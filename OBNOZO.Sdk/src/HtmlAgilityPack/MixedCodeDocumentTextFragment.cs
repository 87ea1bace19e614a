/*
 * A text fragment of a mixed code document. Text reads and writes the fragment's raw text
 * directly, with no token stripping or caching, unlike code fragments.
 */
namespace HtmlAgilityPack
{
    /// <summary>
    /// Represents a text fragment in the document.
    /// </summary>
    public class MixedCodeDocumentTextFragment : MixedCodeDocumentFragment
    {
        internal MixedCodeDocumentTextFragment(MixedCodeDocument doc) : base(doc, MixedCodeDocumentFragmentType.Text) { }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text
        {
            get
            {
                return FragmentText;
            }
            set
            {
                FragmentText = value;
            }
        }
    }
}
