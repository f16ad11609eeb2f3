/*
 * Reads the service site's status page twice and compares its cells. The version must equal the
 * product version of the service application assembly. The start time must be set and unchanged
 * between reads, and the request and session counters must grow. It also checks that both sites
 * name utf-8 as the charset of their Content-Type.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using SOLRAZO.EasyBox.Tests.SharePoint;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.ServiceApplication
{
    public class IndexTests
    {
        [Fact]
        public void StatusPageShowsVersionStartTimeAndRisingCounters()
        {
            string first = ServiceSite.Get("Index.aspx");
            string second = ServiceSite.Get("Index.aspx");

            // The expected version is the ProductVersion read from the service application
            // assembly's file.
            string version = FileVersionInfo.GetVersionInfo(typeof(EasyBox.ServiceApplication.Global).Assembly.Location).ProductVersion;
            Assert.Equal(version, ServiceSite.Cell(second, "version"));
            Assert.False(string.IsNullOrEmpty(ServiceSite.Cell(first, "upSince")));
            // Both reads show the same upSince, so the site did not restart between them.
            Assert.Equal(ServiceSite.Cell(first, "upSince"), ServiceSite.Cell(second, "upSince"));
            Assert.True(long.Parse(ServiceSite.Cell(second, "requests")) > long.Parse(ServiceSite.Cell(first, "requests")));
            // Each request without a session cookie starts a new in-process session.
            Assert.True(long.Parse(ServiceSite.Cell(second, "sessions")) > long.Parse(ServiceSite.Cell(first, "sessions")));
        }

        [Fact]
        public void BothSitesNameUtf8AsTheirCharset()
        {
            using (var client = new HttpClient())
                Assert.Equal("utf-8", client.GetAsync(new Uri(ServiceSite.BaseAddress, "Index.aspx")).Result.Content.Headers.ContentType.CharSet);
            // The example site is fetched as the login given, and its response's charset is
            // checked the same way.
            Assert.Equal("utf-8", ExampleSite.Get("Default.aspx", "i:0#.w|easybox\\administrator").Content.Headers.ContentType.CharSet);
        }
    }
}
