/*
 * The root of archive.xml, the manifest of a WebDeploy package: the IIS applications it deploys.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.WebDeploy {
	[XmlRoot("sitemanifest", Namespace = "")]
	public class sitemanifest {
		[XmlElement("iisApp")]
		public sitemanifestIisApp[] iisApp { get; set; }
	}
}
