using System;
using System.Linq;
using System.ServiceModel;
using System.Web;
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
    public class NotesGridView : ServiceUserControl
    {
        /// <summary>The session value the note dialog reads: the note to edit, null for a new one.</summary>
        private const string NoteDialogIdKey = "NoteId";
        /// <summary>The session value Redirect.aspx leaves: the list items a new note gets.</summary>
        private const string AttachmentsSessionKey = "Attachments";
        private const string NoteIdsKey = "NoteIds";
        private const string SortFieldKey = "SortField";
        private const string SortAscendingKey = "SortAscending";
        private const string SearchTextKey = "SearchText";

        protected Panel ActionPanel;
        protected TextBox SearchTextBox;
        protected RadToolBar NotesToolBar;
        protected RadGrid NotesGrid;

        private string SortField
        {
            get { return ViewState[SortFieldKey] as string ?? "LastModified"; }
            set { ViewState[SortFieldKey] = value; }
        }

        private bool SortAscending
        {
            get { return (ViewState[SortAscendingKey] as bool?) ?? false; }
            set { ViewState[SortAscendingKey] = value; }
        }

        private string SearchText
        {
            get { return ViewState[SearchTextKey] as string; }
            set { ViewState[SearchTextKey] = value; }
        }

        /// <summary>The selected notes' ids.</summary>
        private int[] SelectedIds
        {
            get
            {
                int[] ids = ViewState[NoteIdsKey] as int[] ?? new int[0];
                return NotesGrid.SelectedIndexes.Where(index => index < ids.Length).Select(index => ids[index]).ToArray();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && Request.QueryString["Token"] == "Attachments" && Session[AttachmentsSessionKey] != null)
                OpenNoteDialog(null, "New note");
        }

        /// <summary>Shows a message box once the response reaches the browser.</summary>
        private void Alert(string title, string message)
        {
            RadAjaxManager.GetCurrent(Page).ResponseScripts.Add("alert(" + HttpUtility.JavaScriptStringEncode(title + "\n\n" + message, true) + ");");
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
            ViewState[NoteIdsKey] = response.Notes.Select(n => n.Id.Value).ToArray();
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
                SortExpression = SortField + (SortAscending ? " ASC" : " DESC"),
                SearchText = SearchText
            };
            return ServiceProxy.Execute(x => x.GetNotes(request));
        }

        /// <summary>A header sorts by its column, the same header again the other way.</summary>
        protected void NotesGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            SortAscending = e.SortExpression == SortField ? !SortAscending : true;
            SortField = e.SortExpression;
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
                    Rebind();
                    break;
                case "Search":
                    SearchText = SearchTextBox.Text.Trim();
                    NotesGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
                case "RemoveSearch":
                    SearchText = null;
                    SearchTextBox.Text = "";
                    NotesGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
            }
        }

        /// <summary>Loads the page shown anew, with no note selected.</summary>
        private void Rebind()
        {
            NotesGrid.SelectedIndexes.Clear();
            NotesGrid.Rebind();
        }

        /// <summary>Opens the note dialog for the note given, or for a new one.</summary>
        private void OpenNoteDialog(int? noteId, string title)
        {
            Session[NoteDialogIdKey] = noteId;
            OpenDialog("/NoteDetail.aspx", title);
        }
    }
}
