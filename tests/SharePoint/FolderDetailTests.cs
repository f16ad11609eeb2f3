/*
 * Drives the folder dialog of the example site over HTTP and checks the result in the database.
 * One test posts the dialog's Save button as a fresh user and reads back the stored folder
 * version. The other checks that the rendered name input carries the browser's required attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    public class FolderDetailTests
    {
        [Fact]
        public void TheDialogCreatesAFolderOfTheSignedInUserAndCloses()
        {
            // The GUID suffix gives each run a new user, so the folder query below finds only this
            // run's folders.
            string login = "i:0#.w|easybox\\folders" + Guid.NewGuid().ToString("N");

            string page = ServiceSite.PostBack(ExampleSite.BaseAddress, "EasyPages/FolderDetail.aspx?SignInAs=" + Uri.EscapeDataString(login), "SaveButton",
                new Dictionary<string, string> { { "NameTextBox", "<Projects> & plans" }, { "DescriptionTextBox", "Work in progress" } });

            Assert.Contains("commonModalDialogClose(1, null)", page);
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = new UserRepository(adapter).GetUserEntity(TestDatabase.ClientId, login, false);
                var versions = new EntityCollection<FolderTemporalEntity>();
                // Current versions only: rows whose expiry time is the end of time.
                adapter.FetchEntityCollection(versions, new RelationPredicateBucket(FolderTemporalFields.OwnerId == owner.Id & FolderTemporalFields.ExpiryTime == RepositoryBase.EndOfTime));
                // Leaves out the four folders the Inbox tests list for every user; Single fails if
                // the dialog created no folder or more than one.
                FolderTemporalEntity created = versions.Single(v => v.Name != "Inbox" && v.Name != "Sent" && v.Name != "Drafts" && v.Name != "Trash");
                // The name is stored HTML-encoded, so the typed "<Projects> & plans" becomes
                // "&lt;Projects&gt; &amp; plans".
                Assert.Equal("&lt;Projects&gt; &amp; plans", created.Name);
                Assert.Equal("Work in progress", created.Description);
                Assert.True(created.CanDelete);
            }
        }

        [Fact]
        public void TheNameIsRequiredInTheBrowser()
        {
            string page = ExampleSite.Get("EasyPages/FolderDetail.aspx", "i:0#.w|easybox\\administrator").Content.ReadAsStringAsync().Result;

            Assert.Matches("<input [^>]*name=\"NameTextBox\"[^>]* required=\"required\"", page);
        }
    }
}
