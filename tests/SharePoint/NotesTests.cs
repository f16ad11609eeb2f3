/*
 * Tests the Notes page's grid and toolbar and the note dialog, using the Browser of InboxTests,
 * with notes seeded and read back through the service client. The dialog is reached the way the
 * page hands off to it. A toolbar postback returns markup naming NoteDetail.aspx, and the dialog
 * is then opened in the same session. Its form is posted with an empty event target and the Save
 * button among the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SOLRAZO.EasyBox.Service.Contracts;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;
using static SOLRAZO.EasyBox.Tests.SharePoint.InboxTests;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The Notes page and the note dialog of the example site, each test with a user of its own.</summary>
    public class NotesTests
    {
        private const string Toolbar = "NotesGrid$NotesToolBar", Grid = "NotesGrid$NotesGrid";
        /// <summary>
        /// Toolbar item indexes, posted as the event argument.
        /// </summary>
        private const string New = "0", Edit = "1", Delete = "2", Search = "3", RemoveSearch = "4";

        /// <summary>The dialog's fields, posted with its Save button.</summary>
        private static Dictionary<string, string> Form(string title, string description)
        {
            // With an empty event target, posting the Save button's name and value is how a submit
            // button click reaches the page.
            return new Dictionary<string, string> { { "TitleTextBox", title }, { "DescriptionEditor$Content", description }, { "SaveButton", "Save" } };
        }

        private static void Add(string owner, string title, string description)
        {
            Call(owner, s => s.SaveNote(new SaveNoteRequest { Note = new Note { Title = title, Description = description } }));
        }

        private static Note[] Notes(string owner)
        {
            return Call(owner, s => s.GetNotes(new GetNotesRequest { PageNumber = 1, PageSize = 50 })).Notes;
        }

        [Fact]
        public void ANoteAddedInTheDialogIsListedAndEditedInPlace()
        {
            string owner = NewLogin("notes");
            var browser = new Browser("EasyPages/Notes.aspx", owner);
            // The New postback answers only with markup pointing to the dialog; the dialog itself
            // is opened next in the same session.
            Assert.Contains("NoteDetail.aspx", browser.PostBack(Toolbar, New));
            browser.Open("EasyPages/NoteDetail.aspx");
            // A raw "&" is posted; the grid later shows it encoded.
            Assert.Contains("commonModalDialogClose(1, null)", browser.PostBack("", "", Form("Fish & chips", "Friday")));

            Assert.Contains(">Fish &amp; chips<", browser.Open("EasyPages/Notes.aspx"));
            // Edit with the first row selected must carry that note into the session, because the
            // dialog opened next shows its title with no id in the address.
            browser.PostBack(Toolbar, Edit, new Dictionary<string, string> { { Grid + "$sel", "0" } });
            Assert.Contains("value=\"Fish &amp; chips\"", browser.Open("EasyPages/NoteDetail.aspx"));
            browser.PostBack("", "", Form("Fish pie", "Friday"));

            Assert.Equal("Fish pie", Notes(owner).Single().Title);
        }

        [Fact]
        public void SearchListsTheMatchingNotesUntilRemoved()
        {
            string owner = NewLogin("notes");
            Add(owner, "Groceries", "Milk and bread");
            Add(owner, "Garden", "Find the needle");
            var browser = new Browser("EasyPages/Notes.aspx", owner);

            string found = browser.PostBack(Toolbar, Search, new Dictionary<string, string> { { "NotesGrid$SearchTextBox", "needle" } });
            Assert.Contains(">Garden<", found);
            Assert.DoesNotContain(">Groceries<", found);

            // Removing the search brings the other note back.
            Assert.Contains(">Groceries<", browser.PostBack(Toolbar, RemoveSearch));
        }

        [Fact]
        public void DeletingASelectedNoteRemovesItFromTheList()
        {
            string owner = NewLogin("notes");
            Add(owner, "Alpha", "First");
            Add(owner, "Beta", "Second");
            var browser = new Browser("EasyPages/Notes.aspx", owner);
            // Sorting by title first makes row 0 Alpha, so the test knows which note it deletes.
            browser.PostBack(Grid, "Sort$Title");

            string page = browser.PostBack(Toolbar, Delete, new Dictionary<string, string> { { Grid + "$sel", "0" } });

            Assert.DoesNotContain(">Alpha<", page);
            Assert.Contains(">Beta<", page);
            Assert.Equal("Beta", Notes(owner).Single().Title);
        }

        [Fact]
        public void ListItemsBecomeAttachmentsOfANewNoteThatCanBeRemovedBeforeSaving()
        {
            string owner = NewLogin("notes");
            // Opens the redirect page for items 1 and 3 of the documents list; the page it leads
            // to points on to the dialog, which then lists both items.
            var browser = new Browser(string.Format("Redirect.aspx?To=Note&Type=Attachments&Source={0}&ListId={1}&ItemIds=1,3", Uri.EscapeDataString(ExampleSite.BaseAddress.ToString()), RedirectTests.DocumentsListId()), owner);
            Assert.Contains("NoteDetail.aspx", browser.Page);
            string dialog = browser.Open("EasyPages/NoteDetail.aspx");
            Assert.Contains("<li>Budget ", dialog);

            // The first remove button in the dialog, expected to belong to Budget, the first
            // attachment listed.
            string removeBudget = Regex.Match(dialog, "name=\"([^\"]*\\$RemoveButton)\"").Groups[1].Value;
            Assert.DoesNotContain("<li>Budget ", browser.PostBack("", "", new Dictionary<string, string> { { removeBudget, "Remove" } }));
            browser.PostBack("", "", Form("Files", "Attached"));

            // Only the remaining item, titled Plan, is saved as an attachment.
            Assert.Equal("Plan", Notes(owner).Single().Attachments.Single().Title);
        }

        [Fact]
        public void ADuplicateTitleIsRefusedByTheDialog()
        {
            string owner = NewLogin("notes");
            Add(owner, "Plans", "First");

            // Posting the dialog directly creates a new note whose title is already in use.
            string page = new Browser("EasyPages/NoteDetail.aspx", owner).PostBack("", "", Form("Plans", "Second"));

            Assert.Contains("Note already exists", page);
            // The dialog must stay open: no close script with result 1.
            Assert.DoesNotContain("commonModalDialogClose(1", page);
            Assert.Single(Notes(owner));
        }
    }
}
