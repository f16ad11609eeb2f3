/*
 * Runs note save, list, search, read and delete through the service, reusing Refused from the
 * inbox tests. Save returns the note as stored, with the Id and the Version that a later update
 * must send back. Notes reads the first page of 10 sorted by title, optionally filtered by search
 * text.
 */
using System;
using System.Linq;
using SOLRAZO.EasyBox.Service.Contracts;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.InboxOperationsTests;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;

namespace SOLRAZO.EasyBox.Tests.Service
{
    /// <summary>The operations of the notes pages, called over net.tcp.</summary>
    public class NoteOperationsTests
    {
        private static Note Save(string login, Note note)
        {
            return Call(login, s => s.SaveNote(new SaveNoteRequest { Note = note })).Note;
        }

        private static GetNotesResponse Notes(string login, string searchText = null)
        {
            return Call(login, s => s.GetNotes(new GetNotesRequest { PageNumber = 1, PageSize = 10, SortExpression = "Title ASC", SearchText = searchText }));
        }

        private static SharePointAttachment Attachment(string title)
        {
            // All four Guids are new, so no attachment made here matches another one.
            return new SharePointAttachment { ItemGuid = Guid.NewGuid(), ListGuid = Guid.NewGuid(), WebGuid = Guid.NewGuid(), SiteGuid = Guid.NewGuid(), Title = title };
        }

        [Fact]
        public void ANoteIsCreatedUpdatedWithItsAttachmentsSearchedAndDeleted()
        {
            string owner = NewLogin("notes");
            Note note = Save(owner, new Note { Title = "Budget", Description = "Figures", Attachments = new[] { Attachment("old.xlsx") } });
            note.Description = "Figures for Friday";
            // Replacing the Attachments array leaves only the new attachment on the note; the old
            // one is not kept.
            note.Attachments = new[] { Attachment("new.xlsx") };
            Note updated = Save(owner, note);
            Save(owner, new Note { Title = "Holiday", Description = "August" });

            Assert.Equal(note.Id, updated.Id);
            Assert.Equal("new.xlsx", updated.Attachments.Single().Title);
            Assert.Equal(new[] { "Budget", "Holiday" }, Notes(owner).Notes.Select(n => n.Title));
            // The lower-case search finds the note by the word "Friday" in its updated
            // description.
            Assert.Equal(note.Id, Notes(owner, "friday").Notes.Single().Id);

            Call(owner, s => s.DeleteNotes(new DeleteNotesRequest { Ids = new[] { note.Id.Value } }));
            Assert.Equal(1, Notes(owner).TotalCount);
        }

        [Fact]
        public void ADuplicateTitleAStaleVersionAndAnotherUsersNoteAreRefused()
        {
            string owner = NewLogin("notes"), other = NewLogin("other");
            Note note = Save(owner, new Note { Title = "Plan" });
            Save(owner, new Note { Id = note.Id, Title = "Plan", Description = "Changed", Version = note.Version });

            Assert.Equal("Note already exists", Refused(owner, s => s.SaveNote(new SaveNoteRequest { Note = new Note { Title = "Plan" } })));
            Assert.Equal("The note was changed since it was read.", Refused(owner, s => s.SaveNote(new SaveNoteRequest { Note = note })));
            // Another user cannot read the owner's note; the fault text begins "The note".
            Assert.StartsWith("The note", Refused(other, s => s.GetNote(new GetNoteRequest { Id = note.Id.Value })));
            // Deleting another user's note raises no fault. Yet the note stays, as the next line
            // shows through its edited description.
            Call(other, s => s.DeleteNotes(new DeleteNotesRequest { Ids = new[] { note.Id.Value } }));
            Assert.Equal("Changed", Notes(owner).Notes.Single().Description);
        }
    }
}
