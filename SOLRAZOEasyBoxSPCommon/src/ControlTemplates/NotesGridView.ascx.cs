using System;
using System.Linq;
using System.ServiceModel;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// The signed-in user's notes, a page at a time, sorted and searched by the service, with the actions: a new note or the
    /// first selected one opened in the note dialog, and the selected notes deleted. Reached from Redirect.aspx (Token=Attachments)
    /// with list items in the session, it opens the dialog for a new note with those items attached.
    /// </summary>
    public class NotesGridView : GridUserControl
    {
        /// <summary>The session value the note dialog reads: the note to edit, null for a new one.</summary>
        private const string NoteDialogIdKey = "NoteId";
        /// <summary>The session value Redirect.aspx leaves: the list items a new note gets.</summary>
        private const string AttachmentsSessionKey = "Attachments";
        private const string NoteIdsKey = "NoteIds";

        protected Panel ActionPanel;
        protected TextBox SearchTextBox;
        protected RadToolBar NotesToolBar;
        protected RadGrid NotesGrid;

        /// <summary>The latest changed notes first.</summary>
        public NotesGridView()
            : base(NoteIdsKey, "LastModified", false)
        {
        }

        protected override RadGrid ItemsGrid
        {
            get { return NotesGrid; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && Request.QueryString["Token"] == "Attachments" && Session[AttachmentsSessionKey] != null)
                OpenNoteDialog(null, "New note");
        }

        protected void NotesGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            GetNotesResponse response = GetNotes();
            // A page emptied by deletions gives way to the last page that has notes.
            if (response.Notes.Length == 0 && response.TotalCount > 0)
            {
                NotesGrid.CurrentPageIndex = (response.TotalCount - 1) / NotesGrid.PageSize;
                response = GetNotes();
            }
            RowIds = response.Notes.Select(n => n.Id.Value).ToArray();
            NotesGrid.VirtualItemCount = response.TotalCount;
            // Stored text is HTML-encoded; the grid encodes the text it shows.
            NotesGrid.DataSource = response.Notes.Select(n => new
            {
                Title = Decode(n.Title),
                n.LastModified,
                Attachments = string.Join(", ", n.Attachments.Select(a => a.Title))
            }).ToList();
        }

        private GetNotesResponse GetNotes()
        {
            var request = new GetNotesRequest
            {
                PageNumber = NotesGrid.CurrentPageIndex + 1,
                PageSize = NotesGrid.PageSize,
                SortExpression = SortExpression,
                SearchText = SearchText
            };
            return ServiceProxy.Execute(x => x.GetNotes(request));
        }

        protected void NotesGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            Sort(e.SortExpression);
        }

        protected void NotesToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            int[] ids = SelectedIds;
            switch (e.Item.CommandName)
            {
                case "New":
                    OpenNoteDialog(null, "New note");
                    break;
                case "Edit":
                    if (ids.Length > 0)
                        OpenNoteDialog(ids[0], "Edit note");
                    break;
                case "Delete":
                    if (ids.Length == 0)
                        return;
                    try
                    {
                        ServiceProxy.Execute(x => x.DeleteNotes(new DeleteNotesRequest { Ids = ids }));
                    }
                    catch (FaultException<ServiceFault> refusal)
                    {
                        Alert("Error", refusal.Detail.Message);
                        return;
                    }
                    RebindWithoutSelection();
                    break;
                case "Search":
                    Search(SearchTextBox.Text.Trim());
                    break;
                case "RemoveSearch":
                    SearchTextBox.Text = "";
                    Search(null);
                    break;
            }
        }

        /// <summary>Opens the note dialog for the note given, or for a new one.</summary>
        private void OpenNoteDialog(int? noteId, string title)
        {
            Session[NoteDialogIdKey] = noteId;
            OpenDialog("/NoteDetail.aspx", title);
        }
    }
}
