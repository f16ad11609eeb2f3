/*
 * Drives the example site's administration page and its template and list dialogs through a
 * Browser signed in as the seeded administrator, then checks each change through the service with
 * Call. Tests that change the client's configuration read it first with Configuration and hand
 * that copy to Restore in a finally block, so later tests see the settings they started with.
 * Inputs and Row build posted form fields from the page's HTML with regular expressions, and
 * TemplateForm fills the template dialog. The xUnit collection "Client configuration" keeps these
 * tests from running in parallel with other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;
using static SOLRAZO.EasyBox.Tests.SharePoint.InboxTests;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The administration page of the example site and its dialogs, as the seeded administrator; a test that changes the client's configuration restores it.</summary>
    [Collection("Client configuration")]
    public class AdministrationPagesTests
    {
        /// <summary>
        /// Admin is the claims login of the seeded administrator; AdminPage and TemplateDialog are
        /// site-relative paths given to Browser and Open.
        /// </summary>
        private const string Admin = "i:0#.w|easybox\\administrator", AdminPage = "EasyPages/Administration.aspx", TemplateDialog = "EasyPages/NotificationTemplateDetail.aspx";
        /// <summary>
        /// Prefixes of the user controls' posted field names; TemplatesToolbar composes to
        /// "ucOfflineNotifications$TemplatesToolBar".
        /// </summary>
        private const string General = "ucGeneral$", Notices = "ucOfflineNotifications$", TemplatesToolbar = Notices + "TemplatesToolBar";
        /// <summary>
        /// Event arguments posted to a toolbar for its New, Edit and Delete actions, kept as
        /// strings because they are posted as form text.
        /// </summary>
        private const string New = "0", Edit = "1", Delete = "2";

        /// <summary>
        /// Reads the whole configuration (general, quota, distribution list, SMTP and notification
        /// parts) as the administrator.
        /// </summary>
        private static GetConfigurationResponse Configuration()
        {
            return Call(Admin, s => s.GetConfiguration(new GetConfigurationRequest()));
        }

        /// <summary>Saves the configuration read before a test over what the test left.</summary>
        private static void Restore(GetConfigurationResponse before)
        {
            // A fresh read is needed because the test may have saved the configuration and so
            // changed the stored Version of a part.
            GetConfigurationResponse now = Configuration();
            // Only Version comes from the current state; every other field of each part stays as
            // it was read before the test.
            before.General.Version = now.General.Version;
            before.Quota.Version = now.Quota.Version;
            before.DistributionList.Version = now.DistributionList.Version;
            before.SmtpServer.Version = now.SmtpServer.Version;
            before.Notification.Version = now.Notification.Version;
            // All five parts go back in one request, so parts the test never touched are saved
            // unchanged.
            Call(Admin, s => s.SaveConfiguration(new SaveConfigurationRequest { General = before.General, Quota = before.Quota, DistributionList = before.DistributionList, SmtpServer = before.SmtpServer, Notification = before.Notification }));
        }

        /// <summary>The text boxes and the checked boxes of the page whose names start with the prefix, as a browser posts them.</summary>
        private static Dictionary<string, string> Inputs(string page, string prefix)
        {
            var fields = new Dictionary<string, string>();
            // Matches every input tag whose name starts with the prefix; Regex.Escape turns
            // "ucGeneral$" into "ucGeneral\$", so the dollar sign matches literally instead of as
            // an end anchor.
            foreach (Match input in Regex.Matches(page, "<input [^>]*name=\"" + Regex.Escape(prefix) + "[^>]*>"))
            {
                // Takes the first name attribute of the tag; Groups[1] holds the text between its
                // quotes.
                string name = Regex.Match(input.Value, "name=\"([^\"]*)\"").Groups[1].Value;
                // Text boxes keep their value, HTML-decoded so that "&amp;" is posted as "&". A
                // checkbox is included, as "on", only when its tag contains "checked". Every other
                // input type, such as hidden fields and buttons, is left out.
                if (input.Value.Contains("type=\"text\""))
                    fields[name] = WebUtility.HtmlDecode(Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value);
                else if (input.Value.Contains("type=\"checkbox\"") && input.Value.Contains("checked"))
                    fields[name] = "on";
            }
            // The result is empty when no input matches the prefix.
            return fields;
        }

        /// <summary>The check box of the templates grid's row with the title given, checked.</summary>
        private static Dictionary<string, string> Row(string page, string title)
        {
            // Finds the digit value of the checkbox that sits just before a cell holding exactly
            // the title, so the title must be passed in its HTML form, for example "Reminder …
            // &amp; co".
            Match row = Regex.Match(page, "value=\"([0-9]+)\"[^>]*/></td><td>" + Regex.Escape(title) + "</td>");
            // A missing row fails the test with the title in the message instead of posting an
            // empty selection.
            Assert.True(row.Success, "no template " + title);
            // Only the grid's selection field is returned; callers post it together with a toolbar
            // action.
            return new Dictionary<string, string> { { Notices + "TemplatesGrid$sel", row.Groups[1].Value } };
        }

        /// <summary>
        /// Fields of the template dialog, with the HTML going to the editor's content field and the
        /// Save button marked as clicked.
        /// </summary>
        private static Dictionary<string, string> TemplateForm(string title, string html)
        {
            return new Dictionary<string, string> { { "TitleTextBox", title }, { "HtmlTemplateEditor$Content", html }, { "SaveButton", "Save" } };
        }

        /// <summary>
        /// Changes one field in each configuration part with a single Save on the General tab, then
        /// checks every part through the service.
        /// </summary>
        [Fact]
        public void EachPartOfTheConfigurationIsSavedOnTheGeneralTab()
        {
            GetConfigurationResponse before = Configuration();
            try
            {
                var browser = new Browser(AdminPage, Admin);
                // Starts from the fields the page would post, so fields the test does not change
                // are saved with their current values.
                Dictionary<string, string> form = Inputs(browser.Page, General);
                form[General + "DefaultPathTextBox"] += "/";
                form[General + "QuotaLimitTextBox"] = (before.Quota.QuotaLimit + 1).ToString();
                form[General + "SmtpLoginTextBox"] = "mailer";
                form[General + "SmtpPasswordTextBox"] = "secret";
                // Toggles both checkboxes. A checked box is present in the form, and removing it
                // unchecks it. An unchecked box is absent, so Remove returns false and adding "on"
                // checks it.
                foreach (string box in new[] { "BodyEncryptionCheckBox", "UserListsCheckBox" })
                    if (!form.Remove(General + box))
                        form[General + box] = "on";
                // Naming the Save button in the form marks it as the button that was clicked.
                form[General + "SaveButton"] = "Save";
                browser.PostBack("", "", form);

                GetConfigurationResponse after = Configuration();
                Assert.Equal(before.General.DefaultEasyBoxPath + "/", after.General.DefaultEasyBoxPath);
                Assert.Equal(!before.General.IsBodyEncryptionEnabled, after.General.IsBodyEncryptionEnabled);
                Assert.Equal(before.Quota.QuotaLimit + 1, after.Quota.QuotaLimit);
                // AreUserQuotasEnabled is not changed by the test, so it must come back as it was
                // read.
                Assert.Equal(before.Quota.AreUserQuotasEnabled, after.Quota.AreUserQuotasEnabled);
                Assert.Equal(!before.DistributionList.AreUserDefinedDistributionListsEnabled, after.DistributionList.AreUserDefinedDistributionListsEnabled);
                // Server, port and anonymous flag must be unchanged, while login and password must
                // be the new values. Comparing arrays checks all five values in one assert.
                Assert.Equal(new object[] { before.SmtpServer.SmtpServer, before.SmtpServer.Port, before.SmtpServer.IsSmtpAuthAnonymous, "mailer", "secret" },
                    new object[] { after.SmtpServer.SmtpServer, after.SmtpServer.Port, after.SmtpServer.IsSmtpAuthAnonymous, after.SmtpServer.SmtpLogin, after.SmtpServer.SmtpPassword });
            }
            finally
            {
                // Runs even when an assert fails, so a failed test does not leave its settings
                // behind.
                Restore(before);
            }
        }

        /// <summary>
        /// The list dialog opened from the administration page's Lists tab saves a list that the
        /// service reports as Global.
        /// </summary>
        [Fact]
        public void TheAdministratorCreatesAGlobalListOnTheListsTab()
        {
            // The GUID makes the name unique, so the search below finds exactly this list.
            string name = "Everyone " + Guid.NewGuid().ToString("N");
            var browser = new Browser(AdminPage, Admin);
            // Clicking New is expected to answer with a page that names the list dialog.
            Assert.Contains("DistributionListDetail.aspx", browser.PostBack("ucDistributions$ListsToolBar", New));
            browser.Open("EasyPages/DistributionListDetail.aspx");
            // commonModalDialogClose(1, null) in the response is the sign that the dialog saved
            // and closed.
            Assert.Contains("commonModalDialogClose(1, null)", browser.PostBack("", "", new Dictionary<string, string> { { "NameTextBox", name }, { "SaveButton", "Save" } }));

            var request = new GetDistributionListsRequest { PageNumber = 1, PageSize = 10, SortExpression = "Name ASC", SearchText = name };
            // Single fails unless exactly one list matches, so a duplicate save also fails the
            // test.
            Assert.Equal("Global", Call(Admin, s => s.GetDistributionLists(request)).DistributionLists.Single().Type);
        }

        [Fact]
        public void ATemplateIsAddedEditedAndDeletedOnTheNotificationsTab()
        {
            // The unique title lets the grid row and the service lookup find only this template.
            string title = "Reminder " + Guid.NewGuid().ToString("N");
            var browser = new Browser(AdminPage, Admin);
            Assert.Contains("NotificationTemplateDetail.aspx", browser.PostBack(TemplatesToolbar, New));
            browser.Open(TemplateDialog);
            // The title holds " & co" to check encoding: the grid and the dialog are expected to
            // show it as "&amp;".
            Assert.Contains("commonModalDialogClose(1, null)", browser.PostBack("", "", TemplateForm(title + " & co", "<p>[[MessageSubject]]</p>")));

            // Reopening the administration page gives a fresh grid, and Row needs the encoded
            // title to find its row.
            browser.PostBack(TemplatesToolbar, Edit, Row(browser.Open(AdminPage), title + " &amp; co"));
            Assert.Contains("value=\"" + title + " &amp; co\"", browser.Open(TemplateDialog));
            browser.PostBack("", "", TemplateForm(title, "<p>[[MessageLink]]</p>"));
            // Looking the template up by its new title shows the edit renamed it; Single fails if
            // a second template was created.
            int id = Call(Admin, s => s.GetNotificationTemplates(new GetNotificationTemplatesRequest())).NotificationTemplates.Single(t => t.Title == title).Id;
            // The service returns the HTML as saved from the dialog, HTML-encoded, with the edited
            // placeholder.
            Assert.Equal("&lt;p&gt;[[MessageLink]]&lt;/p&gt;", Call(Admin, s => s.GetNotificationTemplate(new GetNotificationTemplateRequest { Id = id })).NotificationTemplate.HtmlTemplate);

            // After the delete, the returned page must no longer show the title as a cell's text.
            Assert.DoesNotContain(">" + title + "<", browser.PostBack(TemplatesToolbar, Delete, Row(browser.Open(AdminPage), title)));
            Assert.DoesNotContain(Call(Admin, s => s.GetNotificationTemplates(new GetNotificationTemplatesRequest())).NotificationTemplates, t => t.Id == id);
        }

        /// <summary>
        /// Turns notices on in the notifications tab with a new template, then checks that a
        /// message to a user with notices enabled sends a mail built from that subject and
        /// template.
        /// </summary>
        [Fact]
        public void NoticesTurnedOnWithATemplateReachAUserWhoWantsThem()
        {
            GetConfigurationResponse before = Configuration();
            string marker = Guid.NewGuid().ToString("N");
            // The template HTML is given already encoded, in the same form the dialog stores it.
            var template = new NotificationTemplate { Title = "Notice " + marker, HtmlTemplate = "&lt;p&gt;" + marker + "&lt;/p&gt;" };
            // The returned Id is both the value chosen in the template drop-down and the one
            // deleted at the end.
            int templateId = Call(Admin, s => s.SaveNotificationTemplate(new SaveNotificationTemplateRequest { NotificationTemplate = template })).NotificationTemplate.Id;
            UserEntity reader = TestDatabase.NewUser("notices");
            reader.IsNotificationEnabled = true;
            // An address built from the user's Id is unique to this test, so the sink waits for
            // this user's mail alone.
            reader.Email = "notices" + reader.Id + "@example.org";
            using (var adapter = new DataAccessAdapter())
                new UserRepository(adapter).UpdateUser(reader);
            try
            {
                var browser = new Browser(AdminPage, Admin);
                // Starts from the notifications tab's current fields and overrides only the four
                // the test needs.
                Dictionary<string, string> form = Inputs(browser.Page, Notices);
                form[Notices + "NotificationsCheckBox"] = "on";
                // "[[MessageSubject]]" is the placeholder the mail subject is expected to replace
                // with the message's subject.
                form[Notices + "SubjectTextBox"] = "Notice " + marker + ": [[MessageSubject]]";
                form[Notices + "TemplateDropDownList"] = templateId.ToString();
                form[Notices + "SaveButton"] = "Save";
                browser.PostBack("", "", form);

                using (var sink = new SmtpSink())
                {
                    var message = new Message { Subject = "Hello", Body = "Hi", To = new Principal[] { new User { LoginName = reader.LoginName } } };
                    Call(NewLogin("sender"), s => s.SendMessage(new SendMessageRequest { Message = message }));
                    // The mail text received for the reader's address, checked for null before its
                    // content.
                    string mail = sink.WaitFor(reader.Email);
                    Assert.NotNull(mail);
                    // With the subject "Hello", the subject pattern "Notice <marker>:
                    // [[MessageSubject]]" is expected to give "Notice <marker>: Hello".
                    Assert.Contains("Notice " + marker + ": Hello", mail);
                    // The template's encoded "&lt;p&gt;" is expected to arrive as real markup, so
                    // the marker is followed by "</p>".
                    Assert.Contains(marker + "</p>", mail);
                }
            }
            finally
            {
                // The configuration is restored first. The saved configuration then names the
                // template it had before, not the one deleted next.
                Restore(before);
                Call(Admin, s => s.DeleteNotificationTemplates(new DeleteNotificationTemplatesRequest { Ids = new[] { templateId } }));
            }
        }

        [Fact]
        public void TheReportsTabFindsAUserWhoseReportOpensInTheDialog()
        {
            // The search text is the part of the login after the backslash, for example "reportX"
            // from "i:0#.w|easybox\reportX".
            string reader = NewLogin("report"), search = reader.Substring(reader.IndexOf('\\') + 1);
            var message = new Message { Subject = "Figures", Body = "Twelve chars", To = new Principal[] { new User { LoginName = reader } } };
            Call(NewLogin("sender"), s => s.SendMessage(new SendMessageRequest { Message = message }));
            var browser = new Browser(AdminPage, Admin);
            // Toolbar argument "1" with the search text is expected to list the reader in a row
            // that reflects the single message received.
            Assert.Contains("<td>" + reader + "</td><td></td><td>1</td><td>0</td>", browser.PostBack("ucReports$ReportsToolBar", "1", new Dictionary<string, string> { { "ucReports$SearchTextBox", search } }));

            // Argument "0" with the first grid row selected is expected to return a page that
            // links to the user's report dialog.
            string opened = browser.PostBack("ucReports$ReportsToolBar", "0", new Dictionary<string, string> { { "ucReports$ReportsGrid$sel", "0" } });
            // The report link carries the user's numeric Id; Regex.Match takes the first such link
            // on the page.
            string report = browser.Open("EasyPages/" + Regex.Match(opened, "UserReportDetail\\.aspx\\?UserId=[0-9]+").Value);

            Assert.Contains(reader + "</span>", report);
            Assert.Contains("<td>Inbox</td><td>1</td><td>24</td>", report);
        }

        [Fact]
        public void AUserWhoIsNotAnAdministratorIsSentToTheInbox()
        {
            // ExampleSite.Get does not follow redirects, so the status and the Location header can
            // be checked directly.
            HttpResponseMessage response = ExampleSite.Get(AdminPage, NewLogin("user"));

            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal(new Uri(ExampleSite.BaseAddress, "EasyPages/Inbox.aspx"), response.Headers.Location);
        }

        [Fact]
        public void ATemplateThatCannotBeDeletedShowsReadOnly()
        {
            var browser = new Browser(AdminPage, Admin);
            // "New message" is a template already present in the client, found on the page as
            // first loaded.
            browser.PostBack(TemplatesToolbar, Edit, Row(browser.Page, "New message"));

            string dialog = browser.Open(TemplateDialog);

            Assert.Contains("value=\"New message\"", dialog);
            // Without a Save button the dialog cannot change the template.
            Assert.DoesNotContain("name=\"SaveButton\"", dialog);
        }
    }
}
