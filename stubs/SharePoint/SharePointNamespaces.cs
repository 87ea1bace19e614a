/*
 * Stand-in for the namespace Microsoft.SharePoint.Administration of the SharePoint server object
 * model (not served), which two metric files import without using a type from it.
 */
namespace Microsoft.SharePoint.Administration
{
}
