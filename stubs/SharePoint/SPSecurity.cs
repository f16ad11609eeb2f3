// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: elevated code, which here runs as it is.
namespace Microsoft.SharePoint
{
	public static class SPSecurity
	{
		public delegate void CodeToRunElevated();

		public static void RunWithElevatedPrivileges(CodeToRunElevated code)
		{
			code();
		}
	}
}
