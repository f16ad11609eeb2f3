/*
 * Runs the distribution list operations of the service end to end, with every request sent through
 * ServiceClient.Call as the login given. Three private helpers wrap the save, list and add-members
 * requests so that each test reads as a sequence of steps. The first test follows one user's list
 * from creation to deletion. The second checks what the service refuses around a global list made
 * by an administrator. Each list name carries a fresh Guid, so lists left behind by earlier runs
 * cannot clash with it.
 */
using System;
using System.Linq;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.InboxOperationsTests;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;

namespace SOLRAZO.EasyBox.Tests.Service
{
    /// <summary>The operations of the distribution list pages, called over net.tcp.</summary>
    public class DistributionListOperationsTests
    {
        /// <summary>
        /// Returns the list as the service stored it, with the Id, Version and Type the service
        /// assigned. A later save must therefore send this returned object, not the one passed in.
        /// </summary>
        private static DistributionList Save(string login, DistributionList list)
        {
            return Call(login, s => s.SaveDistributionList(new SaveDistributionListRequest { DistributionList = list })).DistributionList;
        }

        /// <summary>
        /// Always reads page 1 of up to 50 lists sorted by name. A test that looks for one list
        /// must either stay under that page size or narrow the result with searchText.
        /// </summary>
        private static DistributionList[] Lists(string login, bool globalOnly, string searchText = null)
        {
            return Call(login, s => s.GetDistributionLists(new GetDistributionListsRequest { GlobalOnly = globalOnly, PageNumber = 1, PageSize = 50, SortExpression = "Name ASC", SearchText = searchText })).DistributionLists;
        }

        /// <summary>
        /// Returns the response's UnknownNames, which are the names the service did not add as
        /// members.
        /// </summary>
        private static string[] Add(string login, int listId, params string[] names)
        {
            return Call(login, s => s.AddDistributionListMembers(new AddDistributionListMembersRequest { DistributionListId = listId, Names = names })).UnknownNames;
        }

        [Fact]
        public void AUsersListIsCreatedLocalRenamedFilledOnceSearchedAndDeleted()
        {
            UserEntity ann = TestDatabase.NewUser("ann"), bob = TestDatabase.NewUser("bob");
            string owner = NewLogin("owner"), name = "Team " + Guid.NewGuid().ToString("N");
            // A plain user asking for a Global list gets a Local one, as the next assert checks.
            DistributionList list = Save(owner, new DistributionList { Name = name, Type = "Global" });
            Assert.Equal("Local", list.Type);
            // A second list with the same name is refused, even though the first one was stored as
            // Local.
            Assert.StartsWith("Distribution List already exists", Refused(owner, s => s.SaveDistributionList(new SaveDistributionListRequest { DistributionList = new DistributionList { Name = name, Type = "Global" } })));
            list.Description = "Renamed " + name;
            list = Save(owner, list);

            // Ann is given twice, then bob, then "nobody". Only "nobody" comes back, so a name
            // repeated within one request is not reported as unknown.
            Assert.Equal(new[] { "nobody" }, Add(owner, list.Id, ann.LoginName, ann.LoginName, bob.LoginName, "nobody"));
            // Adding ann a second time must not count her twice, because the member count checked
            // below is 1.
            Add(owner, list.Id, ann.LoginName);
            Call(owner, s => s.RemoveDistributionListMembers(new RemoveDistributionListMembersRequest { DistributionListId = list.Id, UserIds = new[] { bob.Id } }));

            // After bob is removed by Id, ann is the only member left, which Single enforces.
            User member = Call(owner, s => s.GetDistributionListMembers(new GetDistributionListMembersRequest { DistributionListId = list.Id, PageNumber = 1, PageSize = 10 })).Members.Single();
            Assert.Equal(ann.Id, member.Id);
            Assert.Equal(1, Lists(owner, false, name).Single().MemberCount);
            Call(owner, s => s.DeleteDistributionLists(new DeleteDistributionListsRequest { Ids = new[] { list.Id } }));
            Assert.DoesNotContain(Lists(owner, false), l => l.Id == list.Id);
        }

        [Fact]
        public void ANameClashAStaleVersionAndAUserEditingAGlobalListAreRefused()
        {
            // The administrator login comes from DistributionListRepositoryTests.NewAdmin. The
            // plain user is a login no other test uses.
            string admin = DistributionListRepositoryTests.NewAdmin().LoginName, user = NewLogin("user"), name = "Board " + Guid.NewGuid().ToString("N");
            DistributionList global = Save(admin, new DistributionList { Name = name, Type = "Global" });
            DistributionList renamed = Save(admin, new DistributionList { Id = global.Id, Name = name, Description = "Edited", Version = global.Version });

            Assert.Equal("Global", renamed.Type);
            // A plain user asking for global lists only finds the administrator's list.
            Assert.Equal(global.Id, Lists(user, true, name).Single().Id);
            Assert.StartsWith("Distribution List already exists", Refused(admin, s => s.SaveDistributionList(new SaveDistributionListRequest { DistributionList = new DistributionList { Name = name, Type = "Global" } })));
            Assert.Equal("The distribution list was changed since it was read.", Refused(admin, s => s.SaveDistributionList(new SaveDistributionListRequest { DistributionList = global })));
            // The plain user gets the same refusal text whether editing the global list, adding
            // members to it or deleting it.
            Assert.Equal("Permission denied.", Refused(user, s => s.SaveDistributionList(new SaveDistributionListRequest { DistributionList = renamed })));
            Assert.Equal("Permission denied.", Refused(user, s => s.AddDistributionListMembers(new AddDistributionListMembersRequest { DistributionListId = global.Id, Names = new[] { user } })));
            Assert.Equal("Permission denied.", Refused(user, s => s.DeleteDistributionLists(new DeleteDistributionListsRequest { Ids = new[] { global.Id } })));
        }
    }
}
