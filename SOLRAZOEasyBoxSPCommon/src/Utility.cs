using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint;
using Microsoft.Win32;

namespace SOLRAZO.EasyBox.SPCommon
{
    public static class Utility
    {
        public const string ConfigurationName = "EasyBoxSPWebApplicationConfig";

        /// <summary>The absolute url of an EasyBox page: the EasyPages library of the web the Application feature was activated on.</summary>
        public static string GetFullUrl(string relativeUrl)
        {
            var configuration = SPContext.Current.Site.WebApplication.GetChild<SPWebApplicationConfiguration>(ConfigurationName);
            using (var site = new SPSite(configuration.SPSiteId))
            using (var web = site.OpenWeb(configuration.SPWebId))
            {
                return web.Url.TrimEnd('/') + "/EasyPages" + relativeUrl;
            }
        }

        /// <summary>The version of IIS on this server (major.minor), 0 where there is none.</summary>
        public static decimal GetIisVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp"))
            {
                if (key == null)
                    return 0;
                return Convert.ToDecimal(key.GetValue("MajorVersion", 0)) + Convert.ToDecimal(key.GetValue("MinorVersion", 0)) / 10;
            }
        }

        /// <summary>The login names of the users and of the members of the groups named in the list, each once.</summary>
        public static List<string> GetSPUsers(ArrayList users, SPWeb web)
        {
            var logins = new List<string>();
            foreach (string name in users)
            {
                SPGroup group = web.SiteGroups.Cast<SPGroup>().FirstOrDefault(g => g.Name == name);
                if (group != null)
                    logins.AddRange(group.Users.Cast<SPUser>().Select(u => u.LoginName));
                else
                    logins.Add(name);
            }
            return logins.Distinct().ToList();
        }

        /// <summary>The login as a Windows claims login, as the site's claims authentication names its users.</summary>
        public static string GetLoginNameAsClaim(string login, Guid siteId, Guid webId)
        {
            return login.StartsWith("i:") || login.StartsWith("c:") ? login : "i:0#.w|" + login;
        }
    }
}
