/*
 * Marks an element file reference as a dependency-tree node that stays visible and may contain
 * elements.
 */
using OBNOZO.Sdk.Dependencies;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
	[Category("ElementFiles")]
	[Description("ElementFile")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543225.aspx")]
    [DependencyInformation(OmitElementInTree = false, CanContainElements = true)]
	public class ElementFile : ElementManifestReference
	{
	}
}
