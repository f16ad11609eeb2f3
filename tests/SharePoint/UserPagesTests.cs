/*
 * Tests the user administration pages, both as the built-in administrator and as fresh users: the
 * Users tab's grid and toolbar, the user dialog, and the user's own settings page. Each change is
 * made through a postback. It is then checked from the changed user's view, through what
 * Default.aspx or the administration page shows, or through the service client.
 */
using System.Collections.Generic;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;
using static SOLRAZO.EasyBox.Tests.SharePoint.InboxTests;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The Users tab of the administration page, the user dialog and the settings page of the example site, each test with users of its own.</summary>
    public class UserPagesTests
    {
        private const string Administrator = "i:0#.w|easybox\\administrator";
        private const string AdministrationPage = "EasyPages/Administration.aspx", Dialog = "EasyPages/UserDetail.aspx?UserId=";
        /// <summary>
        /// Toolbar item indexes, posted as the event argument.
        /// </summary>
        private const string Toolbar = "ucUsers$UsersToolBar", Edit = "0", Search = "1";
        private const string Inactive = "Your account is inactive.";

        /// <summary>The dialog's fields, posted with its Save button.</summary>
        private static Dictionary<string, string> Detail(string commonName, bool active, bool admin, string quotaLimit = "")
        {
            // Checkboxes are posted only when ticked, as a browser does, so a missing key means
            // unticked; an empty quota is sent when none is given.
            var fields = new Dictionary<string, string> { { "ucUserDetail$CommonNameTextBox", commonName }, { "ucUserDetail$QuotaLimitTextBox", quotaLimit }, { "ucUserDetail$SaveButton", "Save" } };
            if (active)
                fields["ucUserDetail$ActiveCheckBox"] = "on";
            if (admin)
                fields["ucUserDetail$AdminCheckBox"] = "on";
            return fields;
        }

        [Fact]
        public void TheUsersTabListsAndSearchesUsersAndOpensTheOneSelected()
        {
            UserEntity user = TestDatabase.NewUser("listed");
            var browser = new Browser(AdministrationPage, Administrator);

            // The Users tab's grid only: the page's other tabs show logins too.
            string found = browser.PostBack(Toolbar, Search, new Dictionary<string, string> { { "ucUsers$SearchTextBox", user.LoginName } });
            // IndexOf returns -1 when the grid is missing, and Substring then throws, which fails
            // the test.
            found = found.Substring(found.IndexOf("id=\"ucUsers_UsersGrid\""));
            found = found.Substring(0, found.IndexOf("</table>"));
            Assert.Contains("<td>" + user.LoginName + "</td>", found);
            // The administrator's login is absent, showing that the search narrowed the list.
            Assert.DoesNotContain("<td>" + Administrator + "</td>", found);

            // Edit with the first row selected answers with the dialog address for that user's id.
            Assert.Contains("UserDetail.aspx?UserId=" + user.Id, browser.PostBack(Toolbar, Edit, new Dictionary<string, string> { { "ucUsers$UsersGrid$sel", "0" } }));
        }

        [Fact]
        public void AUserDeactivatedInTheDialogIsToldSoUntilReactivated()
        {
            UserEntity user = TestDatabase.NewUser("inactive");
            var admin = new Browser(Dialog + user.Id, Administrator);
            // Both boxes are unticked, so the user is made inactive and not an administrator; the
            // name is sent raw and shown encoded when the dialog reopens.
            Assert.Contains("commonModalDialogClose(1, null)", admin.PostBack("", "", Detail("Ann & Bob", false, false)));
            // A new Browser for the user, so its session is separate from the administrator's.
            Assert.Contains(Inactive, new Browser("Default.aspx", user.LoginName).Page);

            Assert.Contains("value=\"Ann &amp; Bob\"", admin.Open(Dialog + user.Id));
            admin.PostBack("", "", Detail("Ann & Bob", true, false));
            Assert.DoesNotContain(Inactive, new Browser("Default.aspx", user.LoginName).Page);
        }

        [Fact]
        public void AUserMadeAnAdministratorInTheDialogOpensTheAdministrationPage()
        {
            UserEntity user = TestDatabase.NewUser("promoted");
            // Before promotion, the administration page shows this user no users grid.
            Assert.DoesNotContain("ucUsers$UsersGrid", new Browser(AdministrationPage, user.LoginName).Page);

            // The quota is posted as the text "500" and read back below as the number 500.
            new Browser(Dialog + user.Id, Administrator).PostBack("", "", Detail("Promoted", true, true, "500"));

            Assert.Contains("ucUsers$UsersGrid", new Browser(AdministrationPage, user.LoginName).Page);
            Assert.Equal(500, Call(Administrator, s => s.GetUser(new GetUserRequest { UserId = user.Id })).User.QuotaLimit);
        }

        [Fact]
        public void AnAdministratorChangesHisOwnSettingsAndStaysAnAdministrator()
        {
            // An administrator made for this test, so the test can check that saving settings does
            // not drop the admin flag.
            string login = DistributionListRepositoryTests.NewAdmin().LoginName;
            var browser = new Browser("EasyPages/UserSettings.aspx", login);

            string saved = browser.PostBack("", "", new Dictionary<string, string>
            {
                { "UserSettingsFormView$FirstNameTextBox", "Ann" }, { "UserSettingsFormView$CommonNameTextBox", "Ann Lee" },
                { "UserSettingsFormView$EmailTextBox", "ann@example.com" }, { "UserSettingsFormView$NotificationCheckBox", "on" }, { "UserSettingsFormView$SaveButton", "Save" }
            });

            Assert.Contains("Your settings were saved.", saved);
            User user = Call(login, s => s.GetUser(new GetUserRequest { UserLoginName = login })).User;
            // The six values are compared as one array, so a failure shows all of them at once;
            // active and admin must stay true although none of the posted fields sets them.
            Assert.Equal(new object[] { "Ann", "Ann Lee", "ann@example.com", true, true, true }, new object[] { user.FirstName, user.CommonName, user.Email, user.IsNotificationEnabled, user.IsActive, user.IsAdmin });
        }

        [Fact]
        public void AUserCannotOpenTheDialogForAnother()
        {
            string page = new Browser(Dialog + TestDatabase.NewUser("other").Id, NewLogin("nosy")).Page;

            Assert.Contains("Permission denied.", page);
            Assert.DoesNotContain("SaveButton", page);
        }
    }
}
