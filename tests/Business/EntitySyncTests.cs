/*
 * Checks in memory, with no database, that entities keep both ends of a relation in step. Setting
 * a navigator sets the foreign key and moves the entity between the other side's collections;
 * adding to or removing from a collection sets or clears the navigator; a key given later flows to
 * rows already linked; a changed foreign key detaches the navigator. Two more tests cover skipping
 * duplicates in a collection and tracking which fields changed.
 */
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    public class EntitySyncTests
    {
        [Fact]
        public void NavigatorSetsForeignKeyAndJoinsTheOtherSidesCollection()
        {
            var first = new FolderEntity(1);
            var second = new FolderEntity(2);
            var link = new MessageFolderEntity();

            link.Folder = first;
            Assert.Equal(1, link.FolderId);
            Assert.Same(link, Assert.Single(first.MessageFolders));

            link.Folder = second;
            Assert.Equal(2, link.FolderId);
            // Moving the link to the second folder takes it out of the first folder's collection.
            Assert.Empty(first.MessageFolders);
            Assert.Same(link, Assert.Single(second.MessageFolders));
        }

        [Fact]
        public void AddingToACollectionSetsTheNavigatorAndRemovingUnsetsIt()
        {
            var message = new MessageEntity { Id = 7 };
            var link = new MessageFolderEntity();

            message.MessageFolders.Add(link);
            Assert.Same(message, link.Message);
            Assert.Equal(7, link.MessageId);

            message.MessageFolders.Remove(link);
            Assert.Null(link.Message);
        }

        [Fact]
        public void ForeignKeyFollowsAPrimaryKeyKnownOnlyLater()
        {
            var folder = new FolderEntity();
            var version = new FolderTemporalEntity { Name = "Inbox" };
            folder.Versions.Add(version);

            // The folder's key is set after the version has joined it; the version's FolderId must
            // still follow.
            folder.Id = 12;

            Assert.Equal(12, version.FolderId);
        }

        [Fact]
        public void ChangingTheForeignKeyDetachesTheNavigator()
        {
            var folder = new FolderEntity(1);
            var link = new MessageFolderEntity { Folder = folder };

            // 3 differs from the attached folder's key 1, so the link lets go of the folder on
            // both sides.
            link.FolderId = 3;

            Assert.Null(link.Folder);
            Assert.Empty(folder.MessageFolders);
        }

        [Fact]
        public void DoNotPerformAddIfPresentSkipsAStoredEntityWithTheSameKey()
        {
            // Adds go 5, 5, 6, new, new: the second 5 is skipped as a stored entity already
            // present, while the new entities have no stored key to match and are both kept,
            // giving 4.
            var users = new EntityCollection<UserEntity> { DoNotPerformAddIfPresent = true };
            users.Add(Stored(5));
            users.Add(Stored(5));
            users.Add(Stored(6));
            users.Add(new UserEntity());
            users.Add(new UserEntity());

            Assert.Equal(4, users.Count);
        }

        [Fact]
        public void ChangedFieldsMakeTheEntityDirty()
        {
            var user = Stored(5);
            Assert.False(user.IsDirty);

            user.LoginName = "same";
            Assert.True(user.IsDirty);
            Assert.True(user.Fields[(int)UserFieldIndex.LoginName].IsChanged);
            Assert.False(user.Fields[(int)UserFieldIndex.Email].IsChanged);
        }

        /// <summary>
        /// Marks the user as not new and accepts its field changes, so it looks like a freshly
        /// fetched, clean row with key id.
        /// </summary>
        private static UserEntity Stored(int id)
        {
            var user = new UserEntity(id) { IsNew = false };
            user.Fields.AcceptChanges();
            return user;
        }
    }
}
