/*
 * Tests NoteRepository against the seeded database. The first test takes one note through its
 * whole life: created with an attachment, read back by id, updated with more attachments, then
 * listed, searched and soft-deleted. The second test checks that a title is unique per owner, and
 * the third checks that a failed update leaves nothing changed. Each test makes a fresh user
 * through TestDatabase.NewUser, so totals count only that user's notes. All repository calls in a
 * test share one DataAccessAdapter.
 */
using System;
using System.Linq;
using System.Transactions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    public class NoteRepositoryTests
    {
        /// <summary>
        /// Every attachment gets new random GUIDs, so no two are the same; the assertions look only
        /// at Title.
        /// </summary>
        private static NoteSharePointAttachmentEntity Attachment(string title)
        {
            return new NoteSharePointAttachmentEntity { Title = title, ItemGuid = Guid.NewGuid(), ListGuid = Guid.NewGuid(), SiteGuid = Guid.NewGuid(), WebGuid = Guid.NewGuid() };
        }

        [Fact]
        public void NotesAreCreatedUpdatedWithAttachmentsListedSearchedAndSoftDeleted()
        {
            UserEntity owner = TestDatabase.NewUser("notes");
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new NoteRepository(adapter);
                var note = new NoteEntity { Title = "Budget meeting", Description = "Quarterly figures for the steering board" };
                note.Attachments.Add(Attachment("figures.xlsx"));
                // CreateNote fills in the new Id and sets OwnerId from the given user, as the next
                // two assertions check.
                repository.CreateNote(owner, note);
                Assert.True(note.Id > 0);
                Assert.Equal(owner.Id, note.OwnerId);

                // The note is fetched again by id, so the update works on the stored row rather
                // than on the object that was just created.
                NoteEntity changed = repository.GetNoteByFilter(new RelationPredicateBucket(NoteFields.Id == note.Id));
                changed.Description = "Moved to Friday";
                changed.Attachments.Add(Attachment("agenda.docx"));
                changed.Attachments.Add(Attachment("minutes.docx"));
                // Afterwards the stored attachments are only the two added here; figures.xlsx from
                // the create is not among them, as the listing below checks.
                repository.UpdateNote(owner, changed);

                int total;
                // Page 1 of size 10 sorted by title; total gets the count over all pages, which is
                // 1 for this fresh user.
                var notes = repository.GetNoteCollectionByUser(owner, 1, 10, "Title ASC", out total);
                NoteEntity stored = Assert.Single(notes);
                Assert.Equal(1, total);
                Assert.Equal("Moved to Friday", stored.Description);
                Assert.Equal(new[] { "agenda.docx", "minutes.docx" }, stored.Attachments.Select(a => a.Title).OrderBy(t => t));

                // The lowercase term "friday" finds the description "Moved to Friday".
                var found = repository.SearchNoteCollectionByUser(owner, "friday", 1, 10, null, out total);
                Assert.Equal(note.Id, Assert.Single(found).Id);
                // The result is discarded; only the total of 0 is checked.
                repository.SearchNoteCollectionByUser(owner, "holiday", 1, 10, null, out total);
                Assert.Equal(0, total);

                // After the delete, the note is no longer listed or counted, but a fetch by id
                // still returns it with IsDeleted set.
                repository.DeleteNoteCollection(notes);
                repository.GetNoteCollectionByUser(owner, 1, 10, null, out total);
                Assert.Equal(0, total);
                Assert.True(repository.GetNoteByFilter(new RelationPredicateBucket(NoteFields.Id == note.Id)).IsDeleted);
            }
        }

        [Fact]
        public void ATitleIsUniqueAmongTheOwnersLiveNotes()
        {
            UserEntity owner = TestDatabase.NewUser("notes");
            // A second user shows that the same title is allowed for another owner.
            UserEntity other = TestDatabase.NewUser("notes");
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new NoteRepository(adapter);
                repository.CreateNote(owner, new NoteEntity { Title = "Plan" });

                Assert.Throws<ApplicationException>(() => repository.CreateNote(owner, new NoteEntity { Title = "Plan" }));
                repository.CreateNote(other, new NoteEntity { Title = "Plan" });

                var second = new NoteEntity { Title = "Draft" };
                repository.CreateNote(owner, second);
                // A new entity with second's id and IsNew false is treated as the existing row.
                // Renaming it to "Plan" collides with the owner's first note.
                var renamed = new NoteEntity(second.Id) { IsNew = false, Title = "Plan", OwnerId = owner.Id };
                Assert.Throws<ApplicationException>(() => repository.UpdateNote(owner, renamed));
            }
        }

        [Fact]
        public void AFailedStepInsideATransactionLeavesNothingBehind()
        {
            UserEntity owner = TestDatabase.NewUser("notes");
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new NoteRepository(adapter);
                var note = new NoteEntity { Title = "Kept" };
                note.Attachments.Add(Attachment("kept.docx"));
                repository.CreateNote(owner, note);

                NoteEntity broken = repository.GetNoteByFilter(new RelationPredicateBucket(NoteFields.Id == note.Id));
                // A 5000-character description is expected to make UpdateNote throw.
                broken.Description = new string('x', 5000);
                Assert.ThrowsAny<Exception>(() => repository.UpdateNote(owner, broken));

                int total;
                // A page and size of 0 still return the note here. Its description being null and
                // its single kept attachment show that the failed update left no trace.
                NoteEntity stored = Assert.Single(repository.GetNoteCollectionByUser(owner, 0, 0, null, out total));
                Assert.Null(stored.Description);
                Assert.Equal("kept.docx", Assert.Single(stored.Attachments).Title);
            }
        }
    }
}
