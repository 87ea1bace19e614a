/*
 * Turns an XML stream or file into an object of a caller-chosen type by running XmlSerializer over
 * an XDocument copy of the input. Before the serializer runs, every non-empty XML comment is
 * copied into a Description attribute on the next element after it, so comment text reaches the
 * object as data. If the first attempt throws, DeserializeFromStream rewinds the stream and tries
 * again using the namespace from the target type's XmlRootAttribute. Deserialize opens a file, and
 * FixNamespaceAndDeserialize first moves unqualified elements into one fixed namespace. Both then
 * hand off to DeserializeFromStream.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using OBNOZO.Engine;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk;

internal sealed class XmlDocumentDeserializer : IDeserializer
{
    IElementSummaryProvider __Parent;
    public XmlDocumentDeserializer()
    {

    }

    // Fix namespace to resolve xml deserialization issue
    internal static void QualifyElements(XElement element, XNamespace _xmlns)
    {
        // The walk is depth-first and renames only elements whose namespace is empty, leaving
        // attributes alone. Elements that already have a namespace keep it, but their children are
        // still visited, so <a><b/></a> with namespace N becomes {N}a containing {N}b.
        if (element.Name.NamespaceName == String.Empty)
        {
            element.Name = _xmlns + element.Name.LocalName;
        }
        foreach (var childElement in element.Elements())
        {
            QualifyElements(childElement, _xmlns);
        }
    }

    public T DeserializeFromStream<T>(Stream stream) where T : class
    {
        // Only null is rejected here, but the fallback below sets Position, so a stream that
        // cannot seek throws NotSupportedException there.
        Contract.RequiresArgumentNonNull(() => stream, stream);

        try
        {

            var serial = new XmlSerializer(typeof(T));
            // XmlSerializer skips XML it cannot map and reports it through these events, so
            // subscribing does not turn unknown content into errors.
            serial.UnreferencedObject += serial_UnreferencedObject;
            serial.UnknownNode += serial_UnknownNode;
            serial.UnknownElement += serial_UnknownElement;
            try
            {
                var xmlDoc = XDocument.Load(new StreamReader(stream));
                // Adding attributes adds no nodes, so the descendant walk still sees the same
                // comments. Comments are handled in document order, so several before one element
                // are joined in that order.
                xmlDoc.DescendantNodes().OfType<XComment>().Each(comment => this.ConvertXmlCommentToMetadata(comment));
                var reader = xmlDoc.CreateReader();
                return serial.Deserialize(reader) as T;
            }
            catch (Exception)
            {
                return (serial.Deserialize(XDocument.Load(new StreamReader(stream)).CreateReader()) as T);
            }
        }
        catch
        {
            // This runs when either attempt throws. GetCustomAttributes(false) ignores attributes
            // inherited from base classes.
            foreach (var attr in typeof(T).GetCustomAttributes(false))
            {
                if (attr is XmlRootAttribute)
                {
                    var xmlRootAttr = attr as XmlRootAttribute;
                    var strNS = xmlRootAttr.Namespace;
                    // Rewinds so the whole document is read again from its first byte.
                    stream.Position = 0;
                    // Disposing this reader also closes the caller's stream, so the stream can't
                    // be used after this path.
                    using (StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.UTF8))
                    {
                        var serial = new XmlSerializer(typeof(T));
                        serial.UnreferencedObject += serial_UnreferencedObject;
                        serial.UnknownNode += serial_UnknownNode;
                        serial.UnknownElement += serial_UnknownElement;
                        using (var sr = new StringReader(streamReader.ReadToEnd().Trim().Replace("xmlns=\"http://schemas.microsoft.com/sharepoint/\"", string.Format("xmlns=\"{0}\"", strNS))))
                        {
                            try
                            {
                                var xmlDoc =
                                    XDocument.Load(sr);
                                xmlDoc.DescendantNodes().OfType<XComment>().Each(comment => this.ConvertXmlCommentToMetadata(comment));
                                var reader = xmlDoc.CreateReader();
                                return serial.Deserialize(reader) as T;
                            }
                            catch (Exception)
                            {
                                return serial.Deserialize(sr) as T;
                            }
                        }
                    }
                }

            }
        }

        // Reached when T carries no XmlRootAttribute; for a class, default(T) is null.
        return default(T);
    }

    void ConvertXmlCommentToMetadata(XComment comment)
    {
        // The comment text is used untrimmed, so <!-- Checks names --> gives " Checks names " with
        // both spaces.
        var commentString = comment.Value;
        if (string.IsNullOrEmpty(commentString))
        {
            return;
        }

        // The search starts at the comment and moves through its following siblings only. A
        // comment that is the last child of its parent attaches to nothing, and one placed before
        // the root element attaches to the root.
        var element = FindNextElement(comment);
        if (element == null)
        {
            return;
        }
        // The attribute name has no namespace, so only an unqualified Description attribute
        // matches.
        var attr = element.Attributes("Description").FirstOrDefault();
        if (attr == null)
        {
            // if element does not have this attribute, create and set value
            var xatt = new XAttribute("Description", commentString);
            element.Add(xatt);
            return;
        }
        // An empty value is replaced; otherwise the texts accumulate, so comments A then B before
        // one element give A, Environment.NewLine, then B.
        var attrValue = attr.Value;
        if (string.IsNullOrEmpty(attrValue))
        {
            attrValue = commentString;
        }
        else
        {
            attrValue += Environment.NewLine + commentString;
        }
        attr.SetValue(attrValue);
    }

    XElement FindNextElement(XNode node)
    {
        // Text, whitespace and other comments are skipped, and null means the sibling list has run
        // out.
        while (true)
        {
            if (node == null)
            {
                return null;
            }
            if (node.NodeType == XmlNodeType.Element)
            {
                return node as XElement;
            }
            node = node.NextNode;
        }

    }
    public T Deserialize<T>(string filePath) where T : class
    {
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => filePath, filePath);
        LongFilenameHelper.FileExists(filePath);

        // The using block disposes the file stream whether DeserializeFromStream returns or
        // throws.
        using (var stream = LongFilenameHelper.OpenRead(filePath))
        {
            return this.DeserializeFromStream<T>(stream);
        }
    }

    void serial_UnknownNode(object sender, XmlNodeEventArgs e)
    {
        var nodeName = e.Name;
    }

    void serial_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
    {
    }

    void serial_UnknownElement(object sender, XmlElementEventArgs e)
    {
        var nodeName = e.Element.Name;
    }

    public T FixNamespaceAndDeserialize<T>(Stream stream) where T : class
    {
        XDocument xDoc = XDocument.Load(new StreamReader(stream));
        XElement rootElement = xDoc.Root;
        if (rootElement == null)
        {
            return null;
        }
        // Every element without a namespace, at any depth, is moved into this one fixed namespace,
        // and elements that already have a namespace keep it.
        QualifyElements(rootElement, "http://schemas.openxmlformats.org/drawingml/2006/main");
        using (MemoryStream ms = new MemoryStream())
        {
            xDoc.Save(new StreamWriter(ms));
            // Rewinding lets DeserializeFromStream read the saved document from its start.
            ms.Seek(0, SeekOrigin.Begin);
            var result = this.DeserializeFromStream<T>(ms);
            return result;

        }
    }
    public IElementSummaryProvider Parent
    {
        get
        {
            return __Parent;
        }

        set
        {
            __Parent = value;
        }
    }

}
