// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the request module, with the plain sign-in and the feature start.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Microsoft.SharePoint.ApplicationRuntime
{
	/// <summary>
	/// On the first request of the process, activates the features of farm.xml. On each request, <c>?SignInAs=&lt;login&gt;</c>
	/// signs that user in (a user of the data file, or any other login as a user with that name): the EasyBoxSignIn cookie keeps
	/// the login for later requests.
	/// </summary>
	public class SPRequestModule : IHttpModule
	{
		internal const string CookieName = "EasyBoxSignIn";
		internal const string QueryName = "SignInAs";

		private static readonly object sync = new object();
		private static bool featuresActivated;

		public void Init(HttpApplication context)
		{
			context.BeginRequest += OnBeginRequest;
		}

		public void Dispose()
		{
		}

		private static void OnBeginRequest(object sender, EventArgs e)
		{
			HttpContext context = ((HttpApplication)sender).Context;
			ActivateFeatures();

			string login = context.Request.QueryString[QueryName];
			if (!string.IsNullOrEmpty(login))
				context.Response.Cookies.Add(new HttpCookie(CookieName, HttpUtility.UrlEncode(login)) { Path = "/", HttpOnly = true });
		}

		/// <summary>The logins the request names, the query value before the cookie.</summary>
		internal static IEnumerable<string> RequestedLogins(HttpContext context)
		{
			string login = context.Request.QueryString[QueryName];
			if (!string.IsNullOrEmpty(login))
				yield return login;
			HttpCookie cookie = context.Request.Cookies[CookieName];
			if (cookie != null && !string.IsNullOrEmpty(cookie.Value))
				yield return HttpUtility.UrlDecode(cookie.Value);
		}

		/// <summary>Activates the features once; a failure fails the request and they are tried again at the next one.</summary>
		private static void ActivateFeatures()
		{
			lock (sync)
			{
				if (featuresActivated)
					return;
				foreach (SiteData site in FarmData.Current.Sites)
				{
					foreach (FeatureData feature in site.Features)
					{
						var receiver = (SPFeatureReceiver)Activator.CreateInstance(Type.GetType(feature.Receiver, true));
						receiver.FeatureActivated(new SPFeatureReceiverProperties(new SPFeature(FeatureParent(site, feature.Scope))));
					}
				}
				featuresActivated = true;
			}
		}

		private static object FeatureParent(SiteData site, string scope)
		{
			switch (scope)
			{
				case "Web":
					return new SPSite(site.Id).RootWeb;
				case "Site":
					return new SPSite(site.Id);
				case "WebApplication":
					return site.WebApplication.Application;
				default:
					throw new InvalidOperationException("Unknown feature scope \"" + scope + "\" in " + FarmData.FileName + " (Web, Site or WebApplication).");
			}
		}
	}
}
