using System;
using System.Diagnostics;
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

            string version = FileVersionInfo.GetVersionInfo(typeof(EasyBox.ServiceApplication.Global).Assembly.Location).ProductVersion;
            Assert.Equal(version, ServiceSite.Cell(second, "version"));
            Assert.False(string.IsNullOrEmpty(ServiceSite.Cell(first, "upSince")));
            Assert.Equal(ServiceSite.Cell(first, "upSince"), ServiceSite.Cell(second, "upSince"));
            Assert.True(long.Parse(ServiceSite.Cell(second, "requests")) > long.Parse(ServiceSite.Cell(first, "requests")));
            // Each request without a session cookie starts a new in-process session.
            Assert.True(long.Parse(ServiceSite.Cell(second, "sessions")) > long.Parse(ServiceSite.Cell(first, "sessions")));
        }
    }
}
