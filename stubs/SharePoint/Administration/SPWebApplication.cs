// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the web application, one object per process.
using System.Collections.ObjectModel;

namespace Microsoft.SharePoint.Administration
{
	public class SPWebApplication : SPPersistedObject
	{
		internal SPWebApplication(WebApplicationData data) : base(data.Name, null)
		{
			Id = data.Id;
			WebConfigModifications = new Collection<SPWebConfigModification>();
			foreach (SPWebConfigModification modification in WebConfigFile.LoadApplied())
				WebConfigModifications.Add(modification);
			WebService = new SPWebService(this);
		}

		/// <summary>The modifications of the site's Web.config; it starts with those applied by an earlier process.</summary>
		public Collection<SPWebConfigModification> WebConfigModifications { get; private set; }

		public SPWebService WebService { get; private set; }

		/// <summary>The object is the process's one web application, so there is nothing to store.</summary>
		public override void Update()
		{
		}
	}

	public class SPWebService
	{
		private readonly SPWebApplication webApplication;

		internal SPWebService(SPWebApplication webApplication)
		{
			this.webApplication = webApplication;
		}

		/// <summary>Brings the site's Web.config in line with the web application's <see cref="SPWebApplication.WebConfigModifications"/>.</summary>
		public void ApplyWebConfigModifications()
		{
			WebConfigFile.Apply(webApplication.WebConfigModifications);
		}
	}
}
