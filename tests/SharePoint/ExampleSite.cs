using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The example SharePoint site and the host example as the README's starts run them.</summary>
    public static class ExampleSite
    {
        public static readonly Uri BaseAddress = new Uri(Environment.GetEnvironmentVariable("EASYBOX_SHAREPOINT_URL") ?? "http://127.0.0.1:8081/");

        /// <summary>The response to a GET as the user named, without following a redirect.</summary>
        public static HttpResponseMessage Get(string path, string signInAs)
        {
            var handler = new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() };
            using (var client = new HttpClient(handler) { BaseAddress = BaseAddress })
            {
                string separator = path.Contains("?") ? "&" : "?";
                return client.GetAsync(path + separator + "SignInAs=" + Uri.EscapeDataString(signInAs)).Result;
            }
        }

        /// <summary>Runs the host example with the site folder given and returns what it printed.</summary>
        public static string Host(string siteFolder, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "HostExample", "bin", "Debug", "net48", "HostExample.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["EASYBOX_SHAREPOINT_SITE"] = siteFolder;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
