/*
 * Finds the line of an element in an XML file of a package, for the line information of element
 * summaries. The query is an XPath whose prefix "ns" stands for the given namespace or, without
 * one, for the namespace of the document element; a query written without prefixes is also tried
 * with each step in that namespace. A query that is no XPath or finds nothing, such as "<Feature ",
 * is searched as text, and the first line holding it is taken. With an attribute name the line of
 * that attribute is returned. Nothing found, or a file that cannot be read, gives a
 * NulloXmlElementInfo; Find never throws.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Sdk.Engine
{
	public static class Location
	{
		private static readonly Regex unprefixedStep = new Regex(@"(?<=(^|/|\[|\(|\band\s|\bor\s))(?=[A-Za-z_][\w.-]*(\[|/|$|\]|\s))");

		public static IXmlLineInfo Find(string fileName, string xpath, string attribute = null, string useNamespace = null)
		{
			try
			{
				XPathNavigator root;
				using (var stream = LongFilenameHelper.OpenRead(fileName))
				{
					root = new XPathDocument(new XmlTextReader(stream) { DtdProcessing = DtdProcessing.Ignore }, XmlSpace.Preserve).CreateNavigator();
				}
				var element = root.Clone();
				element.MoveToFirstChild();
				while (element.NodeType != XPathNodeType.Element && element.MoveToNext())
				{
				}
				var namespaces = new XmlNamespaceManager(root.NameTable);
				namespaces.AddNamespace("ns", useNamespace ?? element.NamespaceURI);

				var found = Select(root, xpath, namespaces);
				if (found == null && !string.IsNullOrEmpty(element.NamespaceURI) && !xpath.Contains(":"))
				{
					found = Select(root, unprefixedStep.Replace(xpath, "ns:"), namespaces);
				}
				if (found != null)
				{
					if (!string.IsNullOrEmpty(attribute))
					{
						found.MoveToAttribute(attribute, string.Empty);
					}
					return (IXmlLineInfo)found;
				}
				return FindText(fileName, xpath);
			}
			catch
			{
				try
				{
					return FindText(fileName, xpath);
				}
				catch
				{
					return new NulloXmlElementInfo();
				}
			}
		}

		private static XPathNavigator Select(XPathNavigator root, string xpath, XmlNamespaceManager namespaces)
		{
			try
			{
				return root.SelectSingleNode(xpath, namespaces);
			}
			catch (XPathException)
			{
				return null;
			}
		}

		private static IXmlLineInfo FindText(string fileName, string text)
		{
			var lines = LongFilenameHelper.ReadAllLines(fileName);
			for (int i = 0; i < lines.Length; i++)
			{
				int position = lines[i].IndexOf(text, StringComparison.Ordinal);
				if (position >= 0)
				{
					return new LineInfo(i + 1, position + 1);
				}
			}
			return new NulloXmlElementInfo();
		}

		private class LineInfo : IXmlLineInfo
		{
			public LineInfo(int lineNumber, int linePosition)
			{
				this.LineNumber = lineNumber;
				this.LinePosition = linePosition;
			}

			public int LineNumber { get; private set; }

			public int LinePosition { get; private set; }

			public bool HasLineInfo()
			{
				return true;
			}
		}
	}
}
