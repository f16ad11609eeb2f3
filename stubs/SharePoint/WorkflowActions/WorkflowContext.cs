// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the context a workflow action runs in.
namespace Microsoft.SharePoint.WorkflowActions
{
	public class WorkflowContext
	{
		public WorkflowContext(SPWeb web)
		{
			Web = web;
		}

		public SPSite Site
		{
			get { return Web.Site; }
		}

		public SPWeb Web { get; private set; }
	}
}
