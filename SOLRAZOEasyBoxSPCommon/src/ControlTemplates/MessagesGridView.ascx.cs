using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// The messages of <see cref="EasyBoxSession.CurrentFolder"/>, a page at a time, sorted and searched by the service, with the
    /// actions on the selected messages: delete (to the trash; from the trash for good) and move. Unread messages are bold.
    /// </summary>
    public partial class MessagesGridView : GridUserControl
    {
        private const string CommonScriptUrl = "/_layouts/1033/SOLRAZO.EasyBox.SPCommon/Common.js";
        private const string MessageIdsKey = "MessageIds";

        private ToolBarVisibility? _actionToolbarVisibility;
        private bool _bound;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler MessagesDeleted;
        public event EventHandler MessagesMoved;

        /// <summary>The latest messages first.</summary>
        public MessagesGridView()
            : base(MessageIdsKey, "Date", false)
        {
        }

        protected override RadGrid ItemsGrid
        {
            get { return MessagesGrid; }
        }

        public RadGrid Grid
        {
            get { return MessagesGrid; }
        }

        public Control ActionToolbar
        {
            get { return MessagesToolBar; }
        }

        public int PageSize
        {
            set { MessagesGrid.PageSize = value; }
        }

        /// <summary>Form: the grid alone, without the actions.</summary>
        public ToolBarVisibility ActionToolbarVisibility
        {
            set { _actionToolbarVisibility = value; }
        }

        /// <summary>The number of messages in the folder (of the search, if any).</summary>
        public int VirtualItemCount
        {
            get { return MessagesGrid.VirtualItemCount; }
        }

        /// <summary>The page shown, from 1.</summary>
        public int CurrentPageIndex
        {
            set { MessagesGrid.CurrentPageIndex = value - 1; }
        }

        /// <summary>The selected messages, as the grid keeps them: their Id only.</summary>
        public IList<Message> SelectedItems
        {
            get { return SelectedIds.Select(id => new Message { Id = id }).ToList(); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Page.PreRenderComplete += Page_PreRenderComplete;
            // The first page is bound once the page has loaded, so that VirtualItemCount is known before PreRender: the web part
            // sizes the grid with it, and sets the folder and page size only while it loads.
            if (!IsPostBack)
                Page.LoadComplete += delegate
                {
                    if (!_bound)
                        MessagesGrid.Rebind();
                };
        }

        /// <summary>Loads the page shown anew, with no message selected; a selection it clears raises SelectedIndexChanged.</summary>
        public void Rebind()
        {
            bool hadSelection = MessagesGrid.SelectedIndexes.Count > 0;
            RebindWithoutSelection();
            if (hadSelection && SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        public void RemoveSearch()
        {
            SearchText = null;
            SearchTextBox.Text = "";
        }

        /// <summary>Shows a message box once the response reaches the browser (the web part shows its errors so).</summary>
        public new void Alert(string title, string message)
        {
            base.Alert(title, message);
        }

        protected void MessagesGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            _bound = true;
            Folder folder = EasyBoxSession.CurrentFolder;
            GetMessagesResponse response = new GetMessagesResponse { Messages = new Message[0] };
            if (folder != null)
            {
                response = GetMessages(folder.Id);
                // A page emptied by deletions gives way to the last page that has messages.
                if (response.Messages.Length == 0 && response.TotalCount > 0)
                {
                    MessagesGrid.CurrentPageIndex = (response.TotalCount - 1) / MessagesGrid.PageSize;
                    response = GetMessages(folder.Id);
                }
            }
            RowIds = response.Messages.Select(m => m.Id.Value).ToArray();
            MessagesGrid.VirtualItemCount = response.TotalCount;
            // Stored text is HTML-encoded; the grid encodes the text it shows.
            MessagesGrid.DataSource = response.Messages.Select(m => new
            {
                Importance = m.IsImportant == true ? "!" : "",
                From = Decode(string.IsNullOrEmpty(m.From.CommonName) ? m.From.LoginName : m.From.CommonName),
                Subject = Decode(m.Subject),
                m.Date,
                Attachments = m.Attachments.Length > 0 ? m.Attachments.Length.ToString(CultureInfo.CurrentCulture) : "",
                m.HasRead
            }).ToList();
        }

        private GetMessagesResponse GetMessages(int folderId)
        {
            var request = new GetMessagesRequest
            {
                FolderId = folderId,
                PageNumber = MessagesGrid.CurrentPageIndex + 1,
                PageSize = MessagesGrid.PageSize,
                SortExpression = SortField + (SortAscending ? " ASC" : ""),
                SearchText = SearchText
            };
            return ServiceProxy.Execute(x => x.GetMessages(request));
        }

        protected void MessagesGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            Sort(e.SortExpression);
        }

        protected void MessagesGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        protected void MessagesToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            switch (e.Item.CommandName)
            {
                case "Delete":
                    RunOnSelection(ids => ServiceProxy.Execute(x => x.DeleteMessages(new DeleteMessagesRequest { Ids = ids })), MessagesDeleted);
                    break;
                case "Move":
                    int folderId = int.Parse(MoveFolderList.SelectedValue, CultureInfo.InvariantCulture);
                    RunOnSelection(ids => ServiceProxy.Execute(x => x.MoveMessages(new MoveMessagesRequest { Ids = ids, FolderId = folderId })), MessagesMoved);
                    break;
                case "Search":
                    SearchText = SearchTextBox.Text.Trim();
                    MessagesGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
                case "RemoveSearch":
                    RemoveSearch();
                    MessagesGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
            }
        }

        /// <summary>Calls the service with the selected messages' ids, then shows the page anew and raises the event; a refusal is shown to the user.</summary>
        private void RunOnSelection(Func<int[], object> call, EventHandler done)
        {
            int[] ids = SelectedItems.Select(m => m.Id.Value).ToArray();
            if (ids.Length == 0)
                return;
            try
            {
                call(ids);
            }
            catch (FaultException<ServiceFault> refusal)
            {
                Alert("Error", refusal.Detail.Message);
                return;
            }
            Rebind();
            if (done != null)
                done(this, EventArgs.Empty);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ActionPanel.Visible = _actionToolbarVisibility != ToolBarVisibility.Form;
            if (ActionPanel.Visible && MoveFolderList.Items.Count == 0)
            {
                foreach (Folder folder in ServiceProxy.Execute(x => x.GetFolders(new GetFoldersRequest())).Folders)
                    MoveFolderList.Items.Add(new ListItem(Decode(folder.Name), folder.Id.ToString(CultureInfo.InvariantCulture)));
            }
            Page.ClientScript.RegisterClientScriptInclude(typeof(MessagesGridView), "Common", CommonScriptUrl);
        }

        /// <summary>Once the grid has bound (it may do so in its own PreRender), its new rows get their style and row click.</summary>
        private void Page_PreRenderComplete(object sender, EventArgs e)
        {
            foreach (GridDataItem row in MessagesGrid.Controls.OfType<GridDataItem>())
            {
                if (row.DataItem == null)
                    continue;
                row.Font.Bold = !(bool)DataBinder.Eval(row.DataItem, "HasRead");
                row.Attributes["onclick"] = "EasyBox.selectRow(this, event);";
            }
        }
    }
}
