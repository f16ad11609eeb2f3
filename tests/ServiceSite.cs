using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace SOLRAZO.EasyBox.Tests
{
    /// <summary>The service site as the README's start serves it.</summary>
    public static class ServiceSite
    {
        public static readonly Uri BaseAddress = new Uri(Environment.GetEnvironmentVariable("EASYBOX_SERVICE_URL") ?? "http://127.0.0.1:8080/");

        public static string Get(string path, CookieContainer cookies = null)
        {
            var handler = new HttpClientHandler { CookieContainer = cookies ?? new CookieContainer() };
            using (var client = new HttpClient(handler) { BaseAddress = BaseAddress })
            {
                return client.GetStringAsync(path).Result;
            }
        }

        /// <summary>The text of the element with the given id.</summary>
        public static string Cell(string html, string id)
        {
            Match m = Regex.Match(html, "id=\"" + id + "\">(.*?)<");
            Assert.True(m.Success, "no element " + id);
            return m.Groups[1].Value;
        }
    }
}
