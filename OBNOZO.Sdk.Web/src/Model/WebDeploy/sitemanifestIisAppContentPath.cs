/*
 * A contentPath entry of archive.xml: the folder, such as C:\inetpub\site, whose files the package
 * holds under Content (as Content\C_C\inetpub\site).
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.WebDeploy {
	public class sitemanifestIisAppContentPath {
		[XmlAttribute("path")]
		public string path { get; set; }
	}
}
