/*
 * An iisApp entry of archive.xml: the content paths the application was packaged from.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.WebDeploy {
	public class sitemanifestIisApp {
		[XmlElement("contentPath")]
		public sitemanifestIisAppContentPath[] contentPath { get; set; }
	}
}
