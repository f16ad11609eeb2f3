using System;
using System.Collections.Generic;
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

        /// <summary>Posts the page's form back with the button given, as a browser does.</summary>
        public static string PostBack(string path, string button)
        {
            return PostBack(BaseAddress, path, button, new Dictionary<string, string>());
        }

        /// <summary>Opens the page and posts its form back with the fields and the button given, in one session.</summary>
        public static string PostBack(Uri baseAddress, string path, string button, IDictionary<string, string> values)
        {
            var handler = new HttpClientHandler { CookieContainer = new CookieContainer() };
            using (var client = new HttpClient(handler) { BaseAddress = baseAddress })
            {
                string page = client.GetStringAsync(path).Result;
                var fields = new Dictionary<string, string>(values);
                foreach (Match input in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                    fields[input.Groups[1].Value] = WebUtility.HtmlDecode(input.Groups[2].Value);
                fields[button] = "x";
                string action = Regex.Match(page, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value;
                return client.PostAsync(string.IsNullOrEmpty(action) ? path : new Uri(new Uri(baseAddress, path), WebUtility.HtmlDecode(action)).ToString(), new FormUrlEncodedContent(fields)).Result.Content.ReadAsStringAsync().Result;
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
