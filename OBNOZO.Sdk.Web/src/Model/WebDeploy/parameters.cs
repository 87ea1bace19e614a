/*
 * The root of parameters.xml, the deployment parameters of a WebDeploy package.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.WebDeploy {
	[XmlRoot("parameters", Namespace = "")]
	public class parameters {
	}
}
