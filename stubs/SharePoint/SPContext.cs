// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the site and web of the current request.
using System.Web;

namespace Microsoft.SharePoint
{
	public class SPContext
	{
		private const string ItemKey = "Microsoft.SharePoint.SPContext";

		private readonly string requestUrl;
		private SPSite site;

		private SPContext(string requestUrl)
		{
			this.requestUrl = requestUrl;
		}

		/// <summary>The context of the current request, or null outside a request.</summary>
		public static SPContext Current
		{
			get
			{
				HttpContext http = HttpContext.Current;
				if (http == null)
					return null;
				var context = http.Items[ItemKey] as SPContext;
				if (context == null)
				{
					context = new SPContext(http.Request.Url.AbsoluteUri);
					http.Items[ItemKey] = context;
				}
				return context;
			}
		}

		/// <summary>The site whose url the request url starts with.</summary>
		/// <exception cref="System.IO.FileNotFoundException">No site of the data file has such a url.</exception>
		public SPSite Site
		{
			get { return site ?? (site = new SPSite(requestUrl)); }
		}

		/// <summary>The root web of <see cref="Site"/>.</summary>
		public SPWeb Web
		{
			get { return Site.RootWeb; }
		}
	}
}
