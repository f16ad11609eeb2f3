/*
 * Tests UserRepository on the seeded database. It checks that an unknown login becomes a user with
 * four folders, that a known login is found without making a duplicate, and that users are
 * updated, searched and reported within one client. It also checks that a save based on a stale
 * read is refused. Each test gets its own users from TestDatabase.
 */
using System;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    public class UserRepositoryTests
    {
        [Fact]
        public void AnUnknownLoginBecomesAUserWithTheFourFolders()
        {
            UserEntity user = TestDatabase.NewUser();

            // The user returned for a new login is already saved, with an Id and Type "U".
            Assert.False(user.IsNew);
            Assert.True(user.Id > 0);
            Assert.Equal("U", user.Type);
            using (var adapter = new DataAccessAdapter())
            {
                var folders = new EntityCollection<FolderTemporalEntity>();
                // Only folder rows whose ExpiryTime is RepositoryBase.EndOfTime are counted, so
                // only the current rows are checked.
                adapter.FetchEntityCollection(folders, new RelationPredicateBucket(FolderTemporalFields.OwnerId == user.Id & FolderTemporalFields.ExpiryTime == RepositoryBase.EndOfTime));
                Assert.Equal(new[] { "Drafts", "Inbox", "Sent", "Trash" }, folders.Select(f => f.Name).OrderBy(n => n));
                // Four distinct FolderId values show the four names are separate folders, not
                // several rows of one folder.
                Assert.Equal(4, folders.Select(f => f.FolderId).Distinct().Count());

                UserEntity again = new UserRepository(adapter).GetUserById(user.Id);
                Assert.Equal(user.LoginName, again.LoginName);
                Assert.Equal(TestDatabase.ClientId, again.ClientId);
            }
        }

        [Fact]
        public void AKnownLoginIsFoundWithoutCreatingAnother()
        {
            UserEntity user = TestDatabase.NewUser();
            using (var adapter = new DataAccessAdapter())
            {
                // The cache entry keyed by login name plus client id is removed, so GetUserEntity
                // has to find the user in the database.
                System.Web.HttpRuntime.Cache.Remove(user.LoginName + user.ClientId);
                UserEntity found = new UserRepository(adapter).GetUserEntity(TestDatabase.ClientId, user.LoginName, true);
                Assert.Equal(user.Id, found.Id);

                // Exactly one row with this login shows that no second user was created.
                int count = adapter.GetDbCount(new EntityCollection<UserEntity>(), new RelationPredicateBucket(UserFields.LoginName == user.LoginName));
                Assert.Equal(1, count);
            }
        }

        [Fact]
        public void UpdatesSearchesAndReportsUsers()
        {
            // The stranger belongs to another client but gets the same CommonName, so a total of 1
            // shows that the search keeps to the given client.
            UserEntity user = TestDatabase.NewUser("search"), stranger = TestDatabase.NewUserOfAnotherClient();
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new UserRepository(adapter);
                // The user's id in the name keeps the search term from matching users left by
                // earlier runs.
                user.CommonName = "Searchable " + user.Id;
                user.QuotaLimit = 1000;
                repository.UpdateUser(user);
                stranger.CommonName = user.CommonName;
                repository.UpdateUser(stranger);

                int total;
                var found = repository.SearchUserCollection(TestDatabase.ClientId, "Searchable " + user.Id, 1, 10, "Name ASC", out total);
                Assert.Equal(1, total);
                Assert.Equal(user.Id, Assert.Single(found).Id);

                UserReportEntity report = repository.GetUserReport(user.Id);
                Assert.Equal(user.LoginName, report.LoginName);
                Assert.Equal(1000, report.QuotaLimit);
                // A new user has sent nothing, so QuotaUsed is 0.
                Assert.Equal(0, report.QuotaUsed);

                // "LoginName" with no direction is accepted as a sort.
                var reports = repository.SearchUserReportCollection(TestDatabase.ClientId, "Searchable " + user.Id, 1, 10, "LoginName", out total);
                Assert.Equal(user.Id, Assert.Single(reports).Id);
                // A page size of 5 caps the returned page at 5 reports.
                Assert.True(repository.GetUserReportCollection(TestDatabase.ClientId, 1, 5, "LoginName ASC", out total).Count <= 5);
            }
        }

        [Fact]
        public void AStaleVersionIsRefused()
        {
            UserEntity user = TestDatabase.NewUser();
            // Two adapters read the same user independently, like two separate clients.
            using (var first = new DataAccessAdapter())
            using (var second = new DataAccessAdapter())
            {
                UserEntity mine = new UserRepository(first).GetUserById(user.Id);
                UserEntity theirs = new UserRepository(second).GetUserById(user.Id);

                theirs.IsActive = false;
                // The second adapter saves first, so the first adapter's older copy is refused
                // with ORMConcurrencyException.
                second.SaveEntity(theirs);
                mine.IsActive = true;
                mine.Email = "late@example.org";

                Assert.Throws<ORMConcurrencyException>(() => first.SaveEntity(mine));
            }
        }
    }
}
