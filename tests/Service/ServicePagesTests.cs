/*
 * Fetches the service site's check pages over HTTP and asserts on their HTML. It checks the
 * service page's net.tcp check and the database page's connection, account and table permissions.
 * It also checks that the repair button HTML-encodes stored free text exactly once. The repair
 * test sits in the "Stored free text" collection.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Service
{
    public class ServicePagesTests
    {
        [Fact]
        public void TheServiceCheckReachesEachBaseAddress()
        {
            string page = ServiceSite.Get("Service.aspx");

            Assert.Contains("<h3>NET.TCP</h3><span class=\"text-success\">OK</span>", page);
        }

        [Fact]
        public void TheDatabaseCheckShowsTheConnectionTheAccountAndItsPermissions()
        {
            string page = ServiceSite.Get("Database.aspx");

            Assert.Contains("<p id=\"connection\"><span class=\"text-success\">OK</span>", page);
            Assert.Equal("easybox", ServiceSite.Cell(page, "account"));
            // The permissions on the Message table are listed in this order.
            Assert.Contains("<li>Message: DELETE, INSERT, REFERENCES, SELECT", page);
        }
    }

    [Collection("Stored free text")]
    public class AntiXssTests
    {
        [Fact]
        public void TheRepairEncodesStoredTextOnceAndReportsTheRows()
        {
            UserEntity owner = TestDatabase.NewUser("xss");
            // The Title holds raw markup, while the Description is already encoded.
            var note = new NoteEntity { Title = "<script>alert(1)</script>", Description = "Tom &amp; Jerry" };
            using (var adapter = new DataAccessAdapter())
                new NoteRepository(adapter).CreateNote(owner, note);

            // The repair is posted twice. The first post must modify at least one row, and the
            // second must modify none, so text is encoded only once.
            string page = ServiceSite.PostBack("Database.aspx", "btnAntiXss");
            string again = ServiceSite.PostBack("Database.aspx", "btnAntiXss");

            Assert.Matches("Number of rows modified:[1-9][0-9]*\\.", page);
            Assert.Contains("Number of rows modified:0.", again);
            using (var adapter = new DataAccessAdapter())
            {
                NoteEntity stored = new NoteRepository(adapter).GetNoteByFilter(new RelationPredicateBucket(NoteFields.Id == note.Id));
                // The Title is now encoded, and the already-encoded Description is left as it was,
                // not encoded a second time.
                Assert.Equal("&lt;script&gt;alert(1)&lt;/script&gt;", stored.Title);
                Assert.Equal("Tom &amp; Jerry", stored.Description);
            }
        }
    }
}
