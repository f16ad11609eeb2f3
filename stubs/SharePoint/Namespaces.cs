// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: namespaces the callers name in using directives only.
namespace Microsoft.SharePoint.Security
{
	internal static class NamespaceMarker
	{
	}
}

namespace Microsoft.SharePoint.Utilities
{
	internal static class NamespaceMarker
	{
	}
}

namespace Microsoft.SharePoint.Workflow
{
	internal static class NamespaceMarker
	{
	}
}
