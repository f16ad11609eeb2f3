/*
 * Runs the distribution list repository against the test database with fresh users from
 * TestDatabase. A list is built as an entity with one version holding its name, description and
 * type, and each edit adds a version. The tests check who may create, change and read lists, that
 * names clash only within an owner's local lists or a client's global lists, how members are
 * counted and removed, and how lists are searched. Global names get a Guid suffix because the
 * database and its global lists are shared by all tests and runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    public class DistributionListRepositoryTests
    {
        /// <summary>
        /// Single throws when no type, or more than one, has this description.
        /// </summary>
        private static DistributionListTypeEntity Type(DistributionListRepository repository, string description)
        {
            return repository.GetDistributionListTypes().Single(t => t.Description == description);
        }

        /// <summary>
        /// The list goes in with one version; CreateDistributionList is expected to fill in
        /// list.Id, which callers read afterwards.
        /// </summary>
        internal static DistributionListEntity Create(DistributionListRepository repository, UserEntity user, string name, string type, string description = null)
        {
            var list = new DistributionListEntity();
            list.Versions.Add(new DistributionListTemporalEntity { Name = name, Description = description, DistributionListType = Type(repository, type) });
            repository.CreateDistributionList(user, list);
            return list;
        }

        /// <summary>
        /// Saves the admin flag through UserRepository on its own adapter, so the user is already
        /// an admin when a list call looks it up.
        /// </summary>
        internal static UserEntity NewAdmin()
        {
            UserEntity admin = TestDatabase.NewUser("admin");
            admin.IsAdmin = true;
            using (var adapter = new DataAccessAdapter())
                new UserRepository(adapter).UpdateUser(admin);
            return admin;
        }

        /// <summary>
        /// One member row per user, each stamped with the id of the user who adds it; all rows go
        /// to the repository in one call.
        /// </summary>
        private static void AddMembers(DistributionListRepository repository, DistributionListEntity list, UserEntity by, params UserEntity[] members)
        {
            var added = new EntityCollection<DistributionListMemberEntity>();
            foreach (UserEntity member in members)
                added.Add(new DistributionListMemberEntity { DistributionListId = list.Id, UserId = member.Id, ModifiedById = by.Id });
            repository.AddDistributionListMembers(added);
        }

        [Fact]
        public void ListsAreCreatedUpdatedAsNewVersionsAndDeleted()
        {
            UserEntity owner = TestDatabase.NewUser("lists");
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new DistributionListRepository(adapter);
                DistributionListEntity list = Create(repository, owner, "Team", "Global", "The whole team");
                // The owner is not an admin, so asking for a global list yields a local one: the
                // test expects Type "D" and the version's type "Local".
                Assert.Equal("D", list.Type);
                DistributionListTemporalEntity first = repository.GetDistributionListTemporalEntityByDistributionListId(owner, list.Id);
                Assert.Equal("Local", first.DistributionListType.Description);
                Assert.Equal(owner.Id, first.OwnerId);

                DistributionListEntity edited = repository.GetDistributionListEntityByFilter(new RelationPredicateBucket(DistributionListFields.Id == list.Id));
                // The new version sets no type; the update is expected to make it current, with a
                // new id and the same owner.
                edited.Versions.Add(new DistributionListTemporalEntity { Name = "Team A", Description = "Renamed" });
                repository.UpdateDistributionList(owner, edited);

                DistributionListTemporalEntity current = repository.GetDistributionListTemporalEntityByDistributionListId(list.Id);
                Assert.NotEqual(first.Id, current.Id);
                Assert.Equal("Team A", current.Name);
                Assert.Equal(owner.Id, current.OwnerId);
                // Only the current version comes back for the list id, not the first version as
                // well.
                Assert.Equal(current.Id, repository.GetDistributionListTemporalEntityCollectionByDistributionListIds(new List<int> { list.Id }).Single().Id);

                int total;
                var own = repository.GetLocalDistributionListsByUser(owner, 1, 10, "Name ASC", out total);
                // Each list in the page carries just one version, the current one.
                Assert.Equal("Team A", own.Single().Versions.Single().Name);

                // Deleting the current version is what takes the list out of the owner's lists.
                repository.DeleteDistributionListCollection(new EntityCollection<DistributionListTemporalEntity> { current });
                repository.GetLocalDistributionListsByUser(owner, 1, 10, null, out total);
                Assert.Equal(0, total);
            }
        }

        [Fact]
        public void ANameClashesWithinTheOwnersLocalListsAndTheClientsGlobalLists()
        {
            UserEntity owner = TestDatabase.NewUser("lists"), other = TestDatabase.NewUser("lists");
            UserEntity admin = NewAdmin(), otherAdmin = NewAdmin();
            // The Guid suffix keeps the name unique to this run, since a global name clashes with
            // any global list of the client.
            string global = "Everyone " + Guid.NewGuid().ToString("N");
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new DistributionListRepository(adapter);
                Create(repository, owner, "Friends", "Local");
                Assert.Throws<ApplicationException>(() => Create(repository, owner, "Friends", "Local"));
                // Another owner may reuse the same local name.
                Create(repository, other, "Friends", "Local");

                Create(repository, admin, global, "Global");
                // A second admin of the same client can't take a global name already in use.
                Assert.Throws<ApplicationException>(() => Create(repository, otherAdmin, global, "Global"));
                int total;
                // A page of 500 leaves room for the client's global lists made by other tests and
                // runs, none of which are deleted here.
                Assert.Contains(repository.GetGlobalDistributionListsByClientId(TestDatabase.ClientId, 1, 500, null, out total), l => l.Versions[0].Name == global);
                // Global lists also appear among a user's local and global lists.
                Assert.Contains(repository.GetLocalAndGlobalDistributionListsByUser(owner, 1, 500, null, out total), l => l.Versions[0].Name == global);
            }
        }

        [Fact]
        public void OnlyAdminsChangeGlobalListsAndOnlyOwnersSeeLocalMembers()
        {
            UserEntity admin = NewAdmin(), user = TestDatabase.NewUser("lists"), stranger = TestDatabase.NewUser("lists"), otherClients = TestDatabase.NewUserOfAnotherClient();
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new DistributionListRepository(adapter);
                DistributionListEntity global = Create(repository, admin, "Board " + Guid.NewGuid().ToString("N"), "Global");
                DistributionListEntity edited = repository.GetDistributionListEntityByFilter(new RelationPredicateBucket(DistributionListFields.Id == global.Id));
                edited.Versions.Add(new DistributionListTemporalEntity { Name = "Taken over" });
                // A user who is not an admin can't change a global list.
                Assert.Throws<ApplicationException>(() => repository.UpdateDistributionList(user, edited));

                DistributionListEntity local = Create(repository, user, "Mine", "Local");
                bool isGlobal;
                int total;
                // A local list's members can be read by its owner only.
                Assert.Throws<ApplicationException>(() => repository.GetDistributionListMemberCollection(stranger, local.Id, 1, 10, null, out isGlobal, out total));
                repository.GetDistributionListMemberCollection(stranger, global.Id, 1, 10, null, out isGlobal, out total);
                // A user of another client can't read this client's global list either.
                Assert.Throws<ApplicationException>(() => repository.GetDistributionListMemberCollection(otherClients, global.Id, 1, 10, null, out isGlobal, out total));
                Assert.True(isGlobal);
            }
        }

        [Fact]
        public void AMemberAddedTwiceIsCountedOnceAndRemovedMembersLeave()
        {
            UserEntity owner = TestDatabase.NewUser("lists"), ann = TestDatabase.NewUser("ann"), bob = TestDatabase.NewUser("bob");
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new DistributionListRepository(adapter);
                DistributionListEntity list = Create(repository, owner, "Pair", "Local");
                AddMembers(repository, list, owner, ann, bob);
                // Adding ann again must not make a second member row.
                AddMembers(repository, list, owner, ann);

                bool isGlobal;
                int total;
                var members = repository.GetDistributionListMemberCollection(owner, list.Id, 1, 10, "LoginName ASC", out isGlobal, out total);
                Assert.Equal(2, total);
                Assert.False(isGlobal);
                // Both sides are sorted here, so the check does not rest on how the database
                // orders login names.
                Assert.Equal(new[] { ann.LoginName, bob.LoginName }.OrderBy(n => n), members.Select(m => m.User.LoginName).OrderBy(n => n));
                // The current version keeps a member count that follows adds and removals.
                Assert.Equal(2, repository.GetDistributionListTemporalEntityByDistributionListId(list.Id).MemberCount);

                // The filter picks ann's one row, so bob stays in the list.
                repository.DeleteDistributionListMemberCollection(new EntityCollection<DistributionListMemberEntity>(members.Where(m => m.UserId == ann.Id)));
                Assert.Equal(bob.Id, repository.GetDistributionListMemberCollection(owner, list.Id, 1, 10, null, out isGlobal, out total).Single().UserId);
                Assert.Equal(1, repository.GetDistributionListTemporalEntityByDistributionListId(list.Id).MemberCount);
            }
        }

        [Fact]
        public void ListsAreFoundByNameDescriptionOrMember()
        {
            UserEntity owner = TestDatabase.NewUser("lists"), member = TestDatabase.NewUser("findme");
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new DistributionListRepository(adapter);
                DistributionListEntity list = Create(repository, owner, "Choir", "Local", "Singers of the spring concert");
                AddMembers(repository, list, owner, member);
                Create(repository, owner, "Football", "Local");

                int total;
                // "concerts" is not a substring of the description's "concert", yet the list is
                // expected to be found, and "Football" not.
                Assert.Equal(list.Id, repository.SearchLocalDistributionListsByUser(owner, "concerts", 1, 10, "Name", null, out total).Single().Id);
                // "hoi" matches inside the name "Choir".
                Assert.Equal(list.Id, repository.SearchLocalDistributionListsByUser(owner, "hoi", 1, 10, "Name", null, out total).Single().Id);
                // Text taken from the member's login name, from its ninth character on, finds the
                // list when searching local and global lists; the local-only search below finds
                // nothing with the same text.
                Assert.Equal(list.Id, repository.SearchLocalAndGlobalDistributionListsByUser(owner, member.LoginName.Substring(8), 1, 10, null, "Name ASC", out total).Single().Id);
                Assert.Empty(repository.SearchLocalDistributionListsByUser(owner, member.LoginName.Substring(8), 1, 10, "Name", null, out total));
                // Exactly two list types exist.
                Assert.Equal(new[] { "Global", "Local" }, repository.GetDistributionListTypes().Select(t => t.Description).OrderBy(d => d));
            }
        }
    }
}
