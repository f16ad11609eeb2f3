// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the web (site) of a site collection.
using System;
using System.Web;
using Microsoft.SharePoint.ApplicationRuntime;

namespace Microsoft.SharePoint
{
	public class SPWeb : IDisposable
	{
		private readonly SPSite site;
		private readonly WebData data;

		internal SPWeb(SPSite site, WebData data)
		{
			this.site = site;
			this.data = data;
		}

		internal WebData Data
		{
			get { return data; }
		}

		public Guid ID
		{
			get { return data.Id; }
		}

		public string Url
		{
			get { return data.Url; }
		}

		public string Title
		{
			get { return data.Title; }
		}

		public SPSite Site
		{
			get { return site; }
		}

		public SPListCollection Lists
		{
			get { return new SPListCollection(this); }
		}

		/// <summary>
		/// The signed-in user: in a request, the user named by the SignInAs query value or the EasyBoxSignIn cookie
		/// (see <see cref="SPRequestModule"/>), a login the site does not list being a user of that name; else the site's first user.
		/// </summary>
		public SPUser CurrentUser
		{
			get
			{
				HttpContext context = HttpContext.Current;
				if (context != null)
				{
					foreach (string login in SPRequestModule.RequestedLogins(context))
						return new SPUser(data.Site.FindUser(login) ?? new UserData { LoginName = login, Name = login });
				}
				return data.Site.Users.Count == 0 ? null : new SPUser(data.Site.Users[0]);
			}
		}

		public SPUserCollection SiteUsers
		{
			get { return new SPUserCollection(data.Site.Users); }
		}

		public SPGroupCollection SiteGroups
		{
			get { return new SPGroupCollection(data.Site.Groups); }
		}

		/// <summary>Changes are kept as they are made, so there is nothing to save.</summary>
		public void Update()
		{
		}

		public void Dispose()
		{
		}
	}
}
