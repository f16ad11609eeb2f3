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
    /// Distribution lists, a page at a time, sorted and searched by the service: in CreateAndFetchAllLists mode every list the
    /// signed-in user may use (his local lists and the client's global ones), in CreateAndFetchGlobalLists mode the client's global
    /// lists. The actions: a new list or the first selected one opened in the list dialog, and the selected lists deleted.
    /// </summary>
    public class DistributionListsGridView : ServiceUserControl
    {
        /// <summary>The session value the list dialog reads: the list to edit, null for a new one.</summary>
        private const string DialogIdKey = "DistributionListId";
        /// <summary>The session value the list dialog reads: the mode of the grid that opened it.</summary>
        private const string ModeKey = "DistributionListCreateAndFetchMode";
        private const string ListIdsKey = "DistributionListIds";
        private const string SortFieldKey = "SortField";
        private const string SortAscendingKey = "SortAscending";
        private const string SearchTextKey = "SearchText";

        protected Panel ActionPanel;
        protected TextBox SearchTextBox;
        protected RadToolBar ListsToolBar;
        protected RadGrid ListsGrid;

        private DistributionListManagementMode _mode;

        /// <summary>Which lists the grid shows and the dialog creates; kept in the session for the dialog too.</summary>
        public DistributionListManagementMode CreateAndFetchMode
        {
            set
            {
                _mode = value;
                Session[ModeKey] = value;
            }
        }

        private string SortField
        {
            get { return ViewState[SortFieldKey] as string ?? "Name"; }
            set { ViewState[SortFieldKey] = value; }
        }

        private bool SortAscending
        {
            get { return (ViewState[SortAscendingKey] as bool?) ?? true; }
            set { ViewState[SortAscendingKey] = value; }
        }

        private string SearchText
        {
            get { return ViewState[SearchTextKey] as string; }
            set { ViewState[SearchTextKey] = value; }
        }

        /// <summary>The selected lists' ids.</summary>
        private int[] SelectedIds
        {
            get
            {
                int[] ids = ViewState[ListIdsKey] as int[] ?? new int[0];
                return ListsGrid.SelectedIndexes.Where(index => index < ids.Length).Select(index => ids[index]).ToArray();
            }
        }

        /// <summary>Shows a message box once the response reaches the browser.</summary>
        private void Alert(string title, string message)
        {
            RadAjaxManager.GetCurrent(Page).ResponseScripts.Add("alert(" + HttpUtility.JavaScriptStringEncode(title + "\n\n" + message, true) + ");");
        }

        protected void ListsGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            GetDistributionListsResponse response = GetDistributionLists();
            // A page emptied by deletions gives way to the last page that has lists.
            if (response.DistributionLists.Length == 0 && response.TotalCount > 0)
            {
                ListsGrid.CurrentPageIndex = (response.TotalCount - 1) / ListsGrid.PageSize;
                response = GetDistributionLists();
            }
            ViewState[ListIdsKey] = response.DistributionLists.Select(l => l.Id).ToArray();
            ListsGrid.VirtualItemCount = response.TotalCount;
            // Stored text is HTML-encoded; the grid encodes the text it shows.
            ListsGrid.DataSource = response.DistributionLists.Select(l => new
            {
                Name = Decode(l.Name),
                Description = Decode(l.Description),
                l.Type,
                l.MemberCount
            }).ToList();
        }

        private GetDistributionListsResponse GetDistributionLists()
        {
            var request = new GetDistributionListsRequest
            {
                GlobalOnly = _mode == DistributionListManagementMode.CreateAndFetchGlobalLists,
                PageNumber = ListsGrid.CurrentPageIndex + 1,
                PageSize = ListsGrid.PageSize,
                SortExpression = SortField + (SortAscending ? " ASC" : " DESC"),
                SearchText = SearchText
            };
            return ServiceProxy.Execute(x => x.GetDistributionLists(request));
        }

        /// <summary>A header sorts by its column, the same header again the other way.</summary>
        protected void ListsGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            SortAscending = e.SortExpression == SortField ? !SortAscending : true;
            SortField = e.SortExpression;
        }

        protected void ListsToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            int[] ids = SelectedIds;
            switch (e.Item.CommandName)
            {
                case "New":
                    OpenListDialog(null, "New distribution list");
                    break;
                case "Edit":
                    if (ids.Length > 0)
                        OpenListDialog(ids[0], "Distribution list");
                    break;
                case "Delete":
                    if (ids.Length == 0)
                        return;
                    try
                    {
                        ServiceProxy.Execute(x => x.DeleteDistributionLists(new DeleteDistributionListsRequest { Ids = ids }));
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
                    ListsGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
                case "RemoveSearch":
                    SearchText = null;
                    SearchTextBox.Text = "";
                    ListsGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
            }
        }

        /// <summary>Loads the page shown anew, with no list selected.</summary>
        private void Rebind()
        {
            ListsGrid.SelectedIndexes.Clear();
            ListsGrid.Rebind();
        }

        /// <summary>Opens the list dialog for the list given, or for a new one.</summary>
        private void OpenListDialog(int? listId, string title)
        {
            Session[DialogIdKey] = listId;
            OpenDialog("/DistributionListDetail.aspx", title);
        }
    }
}
