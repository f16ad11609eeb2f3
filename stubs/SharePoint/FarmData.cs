// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the farm's content, read once per process from farm.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Xml;
using Microsoft.SharePoint.Administration;

namespace Microsoft.SharePoint
{
	/// <summary>
	/// The content of the data file, kept for the life of the process. The SP* objects are wrappers over it, so every
	/// SPSite or SPWeb opened sees the same lists, items and users. Changes are made under <see cref="Sync"/>.
	/// </summary>
	internal sealed class FarmData
	{
		internal const string FileName = "farm.xml";
		internal const string FileVariable = "EASYBOX_SHAREPOINT_FARM";

		internal static readonly object Sync = new object();
		private static FarmData current;

		internal readonly List<WebApplicationData> WebApplications = new List<WebApplicationData>();

		internal static FarmData Current
		{
			get
			{
				lock (Sync)
				{
					if (current == null)
						current = Load(FindFile());
					return current;
				}
			}
		}

		internal IEnumerable<SiteData> Sites
		{
			get { return WebApplications.SelectMany(a => a.Sites); }
		}

		/// <summary>The site whose url the given url starts with (the longest such), or null.</summary>
		internal SiteData FindSite(string url)
		{
			return Sites.Where(s => UrlStartsWith(url, s.Url)).OrderByDescending(s => s.Url.Length).FirstOrDefault();
		}

		internal SiteData FindSite(Guid id)
		{
			return Sites.FirstOrDefault(s => s.Id == id);
		}

		/// <summary>True when url is baseUrl or lies under it (case-insensitive).</summary>
		internal static bool UrlStartsWith(string url, string baseUrl)
		{
			if (url == null || !url.StartsWith(baseUrl, StringComparison.OrdinalIgnoreCase))
				return false;
			if (url.Length == baseUrl.Length)
				return true;
			char next = url[baseUrl.Length];
			return next == '/' || next == '?' || next == '#';
		}

		private static string FindFile()
		{
			var tried = new List<string>();
			string path = Environment.GetEnvironmentVariable(FileVariable);
			if (!string.IsNullOrEmpty(path))
			{
				if (File.Exists(path))
					return path;
				tried.Add(path);
			}
			else
			{
				var folders = new List<string> { Path.GetDirectoryName(typeof(FarmData).Assembly.Location), AppDomain.CurrentDomain.BaseDirectory };
				if (HostingEnvironment.IsHosted)
					folders.Add(HttpRuntime.BinDirectory);
				foreach (string folder in folders.Where(f => !string.IsNullOrEmpty(f)))
				{
					path = Path.Combine(folder, FileName);
					if (File.Exists(path))
						return path;
					tried.Add(path);
				}
			}
			throw new FileNotFoundException("The SharePoint stand-in's data file was not found (set " + FileVariable + "); tried: " + string.Join(", ", tried), FileName);
		}

		private static FarmData Load(string path)
		{
			var document = new XmlDocument();
			document.Load(path);
			var farm = new FarmData();
			foreach (XmlElement applicationElement in document.SelectNodes("/farm/webApplication"))
			{
				var application = new WebApplicationData
				{
					Id = new Guid(applicationElement.GetAttribute("id")),
					Name = applicationElement.GetAttribute("name"),
					Url = TrimUrl(applicationElement.GetAttribute("url"))
				};
				farm.WebApplications.Add(application);
				foreach (XmlElement siteElement in applicationElement.SelectNodes("site"))
					application.Sites.Add(LoadSite(siteElement, application));
			}
			return farm;
		}

		private static SiteData LoadSite(XmlElement siteElement, WebApplicationData application)
		{
			var site = new SiteData
			{
				Id = new Guid(siteElement.GetAttribute("id")),
				Url = TrimUrl(siteElement.GetAttribute("url")),
				WebApplication = application
			};
			foreach (XmlElement userElement in siteElement.SelectNodes("users/user"))
			{
				site.Users.Add(new UserData
				{
					LoginName = userElement.GetAttribute("login"),
					Name = userElement.GetAttribute("name"),
					Email = userElement.GetAttribute("email")
				});
			}
			foreach (XmlElement groupElement in siteElement.SelectNodes("groups/group"))
			{
				var group = new GroupData { Name = groupElement.GetAttribute("name") };
				foreach (XmlElement memberElement in groupElement.SelectNodes("member"))
				{
					string login = memberElement.GetAttribute("login");
					UserData user = site.FindUser(login);
					if (user == null)
						throw new XmlException("The member " + login + " of the group " + group.Name + " is not a user of the site " + site.Url + ".");
					group.Users.Add(user);
				}
				site.Groups.Add(group);
			}
			foreach (XmlElement webElement in siteElement.SelectNodes("web"))
			{
				var web = new WebData
				{
					Id = new Guid(webElement.GetAttribute("id")),
					Url = TrimUrl(webElement.GetAttribute("url")),
					Title = webElement.GetAttribute("title"),
					Site = site
				};
				foreach (XmlElement listElement in webElement.SelectNodes("list"))
				{
					var list = new ListData
					{
						Id = new Guid(listElement.GetAttribute("id")),
						Title = listElement.GetAttribute("title"),
						Web = web
					};
					foreach (XmlElement itemElement in listElement.SelectNodes("item"))
					{
						list.Items.Add(new ItemData
						{
							Id = int.Parse(itemElement.GetAttribute("id")),
							UniqueId = new Guid(itemElement.GetAttribute("uniqueId")),
							Name = itemElement.GetAttribute("name"),
							DisplayName = itemElement.GetAttribute("displayName")
						});
					}
					web.Lists.Add(list);
				}
				site.Webs.Add(web);
			}
			if (site.Webs.Count == 0)
				throw new XmlException("The site " + site.Url + " has no web.");
			foreach (XmlElement featureElement in siteElement.SelectNodes("features/feature"))
			{
				site.Features.Add(new FeatureData
				{
					Scope = featureElement.GetAttribute("scope"),
					Receiver = featureElement.GetAttribute("receiver")
				});
			}
			return site;
		}

		private static string TrimUrl(string url)
		{
			return url.TrimEnd('/');
		}
	}

	internal sealed class WebApplicationData
	{
		internal Guid Id;
		internal string Name;
		internal string Url;
		internal readonly List<SiteData> Sites = new List<SiteData>();
		private SPWebApplication application;

		/// <summary>The one SPWebApplication of this web application for the process, made at first use.</summary>
		internal SPWebApplication Application
		{
			get
			{
				lock (FarmData.Sync)
				{
					if (application == null)
						application = new SPWebApplication(this);
					return application;
				}
			}
		}
	}

	internal sealed class SiteData
	{
		internal Guid Id;
		internal string Url;
		internal WebApplicationData WebApplication;
		/// <summary>The webs of the site; the first is the root web.</summary>
		internal readonly List<WebData> Webs = new List<WebData>();
		internal readonly List<UserData> Users = new List<UserData>();
		internal readonly List<GroupData> Groups = new List<GroupData>();
		internal readonly List<FeatureData> Features = new List<FeatureData>();

		internal UserData FindUser(string loginName)
		{
			return Users.FirstOrDefault(u => string.Equals(u.LoginName, loginName, StringComparison.OrdinalIgnoreCase));
		}
	}

	internal sealed class WebData
	{
		internal Guid Id;
		internal string Url;
		internal string Title;
		internal SiteData Site;
		internal readonly List<ListData> Lists = new List<ListData>();
	}

	internal sealed class ListData
	{
		internal Guid Id;
		internal string Title;
		internal WebData Web;
		internal readonly List<ItemData> Items = new List<ItemData>();
	}

	internal sealed class ItemData
	{
		internal int Id;
		internal Guid UniqueId;
		internal string Name;
		internal string DisplayName;
	}

	internal sealed class UserData
	{
		internal string LoginName;
		internal string Name;
		internal string Email;
	}

	internal sealed class GroupData
	{
		internal string Name;
		internal readonly List<UserData> Users = new List<UserData>();
	}

	internal sealed class FeatureData
	{
		internal string Scope;
		internal string Receiver;
	}
}
