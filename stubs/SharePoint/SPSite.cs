// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the site collection.
using System;
using System.IO;
using System.Linq;
using Microsoft.SharePoint.Administration;

namespace Microsoft.SharePoint
{
	public class SPSite : IDisposable
	{
		private readonly SiteData data;
		private readonly string openedUrl;
		private SPWeb rootWeb;

		/// <summary>Opens the site whose url the given url starts with (case-insensitive).</summary>
		public SPSite(string url)
		{
			data = FarmData.Current.FindSite(url);
			if (data == null)
				throw new FileNotFoundException("The site " + url + " could not be found in the Web application.");
			openedUrl = url;
		}

		public SPSite(Guid id)
		{
			data = FarmData.Current.FindSite(id);
			if (data == null)
				throw new FileNotFoundException("The site with the id " + id + " could not be found.");
			openedUrl = data.Url;
		}

		internal SiteData Data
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

		public SPWebApplication WebApplication
		{
			get { return data.WebApplication.Application; }
		}

		public SPWeb RootWeb
		{
			get { return rootWeb ?? (rootWeb = new SPWeb(this, data.Webs[0])); }
		}

		/// <summary>The web whose url the url this site was opened with starts with (the longest such), else the root web.</summary>
		public SPWeb OpenWeb()
		{
			WebData web = data.Webs.Where(w => FarmData.UrlStartsWith(openedUrl, w.Url)).OrderByDescending(w => w.Url.Length).FirstOrDefault();
			return new SPWeb(this, web ?? data.Webs[0]);
		}

		public SPWeb OpenWeb(Guid webId)
		{
			WebData web = data.Webs.FirstOrDefault(w => w.Id == webId);
			if (web == null)
				throw new FileNotFoundException("The web with the id " + webId + " could not be found in the site " + data.Url + ".");
			return new SPWeb(this, web);
		}

		public void Dispose()
		{
		}
	}
}
