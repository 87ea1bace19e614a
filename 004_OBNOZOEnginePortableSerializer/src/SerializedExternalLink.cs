/*
 * A link with a display title, attached to visitors through their ExternalLinks array.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedExternalLink
    {
        public string Url { get; set; }
        public string Title { get; set; }
    }
}
