/*
 * Checks the Error and Redirect pages by plain GETs through ExampleSite.Get, which does not follow
 * redirects, so status codes and Location headers are read directly. The Error page is expected to
 * send an active user to the Inbox and to explain an inactive account or a failed profile lookup.
 * Redirect.aspx is expected to turn selected document list items into a Compose or Notes page and
 * to open the Inbox without a target.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.SharePoint;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    public class ErrorPageTests
    {
        private static string NewLogin()
        {
            // The GUID makes each login new.
            return "i:0#.w|easybox\\user" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void AnActiveUserIsSentToTheInbox()
        {
            HttpResponseMessage response = ExampleSite.Get("EasyPages/Error.aspx", NewLogin());

            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal(new Uri(ExampleSite.BaseAddress, "EasyPages/Inbox.aspx"), response.Headers.Location);
        }

        [Fact]
        public void AnInactiveAccountIsToldSo()
        {
            string login = NewLogin();
            using (var adapter = new DataAccessAdapter())
            {
                var users = new UserRepository(adapter);
                // Gets the user entity for the new login so that IsActive can be cleared directly
                // in the database.
                UserEntity user = users.GetUserEntity(TestDatabase.ClientId, login, true);
                user.IsActive = false;
                users.UpdateUser(user);
            }

            // The page text is read synchronously through Result.
            string page = ExampleSite.Get("EasyPages/Error.aspx", login).Content.ReadAsStringAsync().Result;

            Assert.Contains("Your account is inactive. Please contact an administrator for assistance.", page);
        }

        [Fact]
        public void AProfileTheServiceCannotGiveIsReportedAsTheServiceBeingDown()
        {
            // A login longer than the database takes makes the service fail to give the profile.
            string page = ExampleSite.Get("EasyPages/Error.aspx", NewLogin() + new string('x', 300)).Content.ReadAsStringAsync().Result;

            Assert.Contains("Cannot retrieve current user profile. The service may be down or unavailable.", page);
        }
    }

    public class RedirectTests
    {
        /// <summary>
        /// Id of the example site's "Shared Documents" list, read through the SharePoint object
        /// model; the site and web are disposed when the using blocks end.
        /// </summary>
        internal static Guid DocumentsListId()
        {
            using (var site = new SPSite(ExampleSite.BaseAddress.ToString()))
            using (var web = site.OpenWeb())
                return web.Lists["Shared Documents"].ID;
        }

        [Theory]
        [InlineData("Message", "EasyPages/Compose.aspx?Token=Attachments")]
        [InlineData("Note", "EasyPages/Notes.aspx?Token=Attachments")]
        public void ListItemsBecomeAttachmentsOfANewMessageOrNote(string to, string target)
        {
            // Source is the escaped site address, and ItemIds asks for items 1 and 3 of the
            // documents list.
            string query = string.Format("Redirect.aspx?To={0}&Type=Attachments&Source={1}&ListId={2}&ItemIds=1,3", to, Uri.EscapeDataString(ExampleSite.BaseAddress.ToString()), DocumentsListId());

            HttpResponseMessage response = ExampleSite.Get(query, "i:0#.w|easybox\\ann");

            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal(new Uri(ExampleSite.BaseAddress, target), response.Headers.Location);
        }

        [Fact]
        public void WithoutATargetTheInboxOpens()
        {
            HttpResponseMessage response = ExampleSite.Get("Redirect.aspx", "i:0#.w|easybox\\ann");

            // Only the Location header is checked.
            Assert.Equal(new Uri(ExampleSite.BaseAddress, "EasyPages/Inbox.aspx"), response.Headers.Location);
        }
    }
}
