/*
 * Drives the distribution lists page and its list and members dialogs through Browser, each test
 * with lists made under a GUID name, so a search finds only its own. Lists are set up and checked
 * through the service with Save and Find. SearchFor, the Edit toolbar action and Open make up
 * OpenDialog, because the dialog edits the list selected on the lists page. Members dialogs are
 * reached by posting the list dialog's ViewEditMembersButton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;
using static SOLRAZO.EasyBox.Tests.SharePoint.InboxTests;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The distribution list pages of the example site (the lists page, the list dialog and its members dialog), each test with lists of its own.</summary>
    public class DistributionListPagesTests
    {
        private const string ListsPage = "EasyPages/DistributionLists.aspx", Dialog = "EasyPages/DistributionListDetail.aspx";
        private const string Toolbar = "DistributionListControl1$ListsToolBar", Grid = "DistributionListControl1$ListsGrid";
        /// <summary>
        /// Toolbar event arguments, posted as strings.
        /// </summary>
        private const string New = "0", Edit = "1", Delete = "2", Search = "3", RemoveSearch = "4";
        /// <summary>
        /// Prefix of the members dialog's field names.
        /// </summary>
        private const string Members = "DistributionListMembersGridView$";
        /// <summary>
        /// Selects grid row 0; after a search that finds one list, that row is the list.
        /// </summary>
        private static readonly Dictionary<string, string> FirstRow = new Dictionary<string, string> { { Grid + "$sel", "0" } };

        /// <summary>The dialog's fields, posted with its Save button.</summary>
        private static Dictionary<string, string> Form(string name, string description)
        {
            return new Dictionary<string, string> { { "NameTextBox", name }, { "DescriptionTextBox", description }, { "SaveButton", "Save" } };
        }

        /// <summary>
        /// Creates a list through the service as the given login and returns it with its new Id.
        /// </summary>
        private static DistributionList Save(string login, string name, string type)
        {
            return Call(login, s => s.SaveDistributionList(new SaveDistributionListRequest { DistributionList = new DistributionList { Name = name, Type = type } })).DistributionList;
        }

        private static DistributionList Find(string login, string searchText)
        {
            // Single fails unless the search finds exactly one list.
            return Call(login, s => s.GetDistributionLists(new GetDistributionListsRequest { PageNumber = 1, PageSize = 10, SortExpression = "Name ASC", SearchText = searchText })).DistributionLists.Single();
        }

        /// <summary>Searches the lists page the browser shows.</summary>
        private static string SearchFor(Browser browser, string text)
        {
            return browser.PostBack(Toolbar, Search, new Dictionary<string, string> { { "DistributionListControl1$SearchTextBox", text } });
        }

        /// <summary>Opens the list dialog for the only list the search finds, as the lists page's Edit does.</summary>
        private static string OpenDialog(Browser browser, string text)
        {
            // The search must come first, so that FirstRow is the wanted list when Edit is posted.
            SearchFor(browser, text);
            browser.PostBack(Toolbar, Edit, FirstRow);
            return browser.Open(Dialog);
        }

        [Fact]
        public void AUserCreatesALocalListInTheDialogAndEditsIt()
        {
            // The GUID makes the list name unique and is also the search text.
            string owner = NewLogin("lists"), id = Guid.NewGuid().ToString("N");
            var browser = new Browser(ListsPage, owner);
            Assert.Contains("DistributionListDetail.aspx", browser.PostBack(Toolbar, New));
            browser.Open(Dialog);
            Assert.Contains("commonModalDialogClose(1, null)", browser.PostBack("", "", Form("Friends & family " + id, "Close ones")));

            browser.Open(ListsPage);
            // The grid shows the name encoded, then the description, the type Local and a count of
            // 0.
            Assert.Contains("<td>Friends &amp; family " + id + "</td><td>Close ones</td><td>Local</td><td>0</td>", SearchFor(browser, id));
            browser.PostBack(Toolbar, Edit, FirstRow);
            Assert.Contains("value=\"Friends &amp; family " + id + "\"", browser.Open(Dialog));
            // Saving from the reopened dialog renames the list; Find by the GUID still finds it.
            browser.PostBack("", "", Form("Family " + id, "Close ones"));

            Assert.Equal("Family " + id, Find(owner, id).Name);
        }

        [Fact]
        public void AnAdministratorEditsAGlobalListAndOpensItsMembersForEditing()
        {
            // NewAdmin gives a user with administrator rights, whose dialog offers "View/Edit
            // Members" for a global list.
            string admin = DistributionListRepositoryTests.NewAdmin().LoginName, name = "Board " + Guid.NewGuid().ToString("N");
            Save(admin, name, "Global");
            var browser = new Browser(ListsPage, admin);
            Assert.Contains("View/Edit Members", OpenDialog(browser, name));

            // The members button is posted with changed fields, and Find below shows that the
            // description "Directors" was saved as well.
            string members = browser.PostBack("", "", new Dictionary<string, string> { { "NameTextBox", name }, { "DescriptionTextBox", "Directors" }, { "ViewEditMembersButton", "x" } });

            Assert.Contains(name + "</span>", members);
            // dl_global.png is expected on the members page of a global list.
            Assert.Contains("dl_global.png", members);
            Assert.Contains(Members + "AddButton", members);
            DistributionList saved = Find(admin, name);
            Assert.Equal("Directors", saved.Description);
            Assert.Equal("Global", saved.Type);
        }

        [Fact]
        public void MembersAddedInTheMembersDialogGetMessagesSentToTheListUntilRemoved()
        {
            // The "nobody" login is expected to be reported as unknown by the members dialog.
            string owner = NewLogin("lists"), member = TestDatabase.NewUser("member").LoginName, unknown = NewLogin("nobody"), name = "Team " + Guid.NewGuid().ToString("N");
            DistributionList list = Save(owner, name, "Local");
            var browser = new Browser(ListsPage, owner);
            OpenDialog(browser, name);
            // Posting the members button from the list dialog opens the members dialog for this
            // list.
            browser.PostBack("", "", new Dictionary<string, string> { { "NameTextBox", name }, { "ViewEditMembersButton", "x" } });

            // Both names are added in one post, separated by "; ", and each is handled on its own:
            // the member is added and the other reported.
            string added = browser.PostBack("", "", new Dictionary<string, string> { { Members + "NamesTextBox", member + "; " + unknown }, { Members + "AddButton", "Add" } });
            Assert.Contains("<td>" + member + "</td>", added);
            Assert.Contains("Unknown users: " + unknown, added);
            // The message is addressed to the list by Id only.
            var message = new Message { Subject = "Hello team", Body = "Hi", To = new Principal[] { new DistributionList { Id = list.Id } } };
            Call(owner, s => s.SendMessage(new SendMessageRequest { Message = message }));
            Assert.Single(Messages(member, "Inbox"));

            // Removes the only member, in grid row 0.
            Assert.DoesNotContain("<td>" + member + "</td>", browser.PostBack("", "", new Dictionary<string, string> { { Members + "MembersGrid$sel", "0" }, { Members + "RemoveButton", "x" } }));
            Call(owner, s => s.SendMessage(new SendMessageRequest { Message = message }));
            // Still one message: the second send no longer reaches the removed member.
            Assert.Single(Messages(member, "Inbox"));
        }

        [Fact]
        public void ListsAreSearchedAndDeletedOnTheListsPage()
        {
            string owner = NewLogin("lists"), id = Guid.NewGuid().ToString("N");
            Save(owner, "Alpha " + id, "Local");
            Save(owner, "Beta " + id, "Local");
            var browser = new Browser(ListsPage, owner);

            string found = SearchFor(browser, "Alpha " + id);
            Assert.Contains(">Alpha " + id + "<", found);
            Assert.DoesNotContain(">Beta " + id + "<", found);
            // Deleting the only row the search found removes Alpha from the page.
            Assert.DoesNotContain(">Alpha " + id + "<", browser.PostBack(Toolbar, Delete, FirstRow));

            // Local lists first: the user's only one is on the first page, whatever global lists the client has.
            browser.PostBack(Grid, "Sort$Type");
            // Removing the search shows all of the user's lists again.
            Assert.Contains(">Beta " + id + "<", browser.PostBack(Toolbar, RemoveSearch));
            // Only Beta still matches the GUID, since Alpha was deleted.
            Assert.Equal("Beta " + id, Find(owner, id).Name);
        }

        [Fact]
        public void AUserSeesAGlobalListReadOnlyAndCannotDeleteIt()
        {
            string user = NewLogin("lists"), name = "Everyone " + Guid.NewGuid().ToString("N");
            Save("i:0#.w|easybox\\administrator", name, "Global");
            var browser = new Browser(ListsPage, user);
            SearchFor(browser, name);
            string refused = browser.PostBack(Toolbar, Delete, FirstRow);
            // A plain user's delete of a global list is refused, and the list stays in the grid.
            Assert.Contains("Permission denied.", refused);
            Assert.Contains(">" + name + "<", refused);

            string dialog = OpenDialog(browser, name);
            // A plain user's dialog offers "View Members" and has no Save button.
            Assert.Contains("value=\"View Members\"", dialog);
            Assert.DoesNotContain("name=\"SaveButton\"", dialog);

            string members = browser.PostBack("", "", new Dictionary<string, string> { { "ViewEditMembersButton", "x" } });
            Assert.Contains(name + "</span>", members);
            Assert.DoesNotContain(Members + "AddButton", members);
            Assert.DoesNotContain(Members + "RemoveButton", members);
            // No "$sel" field means the members grid has no selection column.
            Assert.DoesNotContain("$sel", members);
        }
    }
}
