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
    /// Distribution lists, a page at a time, sorted and searched by the service: in CreateAndFetchAllLists mode every list the
    /// signed-in user may use (his local lists and the client's global ones), in CreateAndFetchGlobalLists mode the client's global
    /// lists. The actions: a new list or the first selected one opened in the list dialog, and the selected lists deleted.
    /// </summary>
    public class DistributionListsGridView : GridUserControl
    {
        /// <summary>The session value the list dialog reads: the list to edit, null for a new one.</summary>
        private const string DialogIdKey = "DistributionListId";
        /// <summary>The session value the list dialog reads: the mode of the grid that opened it.</summary>
        private const string ModeKey = "DistributionListCreateAndFetchMode";
        private const string ListIdsKey = "DistributionListIds";

        protected Panel ActionPanel;
        protected TextBox SearchTextBox;
        protected RadToolBar ListsToolBar;
        protected RadGrid ListsGrid;

        private DistributionListManagementMode _mode;

        /// <summary>The lists by name.</summary>
        public DistributionListsGridView()
            : base(ListIdsKey, "Name", true)
        {
        }

        /// <summary>Which lists the grid shows and the dialog creates; kept in the session for the dialog too.</summary>
        public DistributionListManagementMode CreateAndFetchMode
        {
            set
            {
                _mode = value;
                Session[ModeKey] = value;
            }
        }

        protected override RadGrid ItemsGrid
        {
            get { return ListsGrid; }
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
            RowIds = response.DistributionLists.Select(l => l.Id).ToArray();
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
                SortExpression = SortExpression,
                SearchText = SearchText
            };
            return ServiceProxy.Execute(x => x.GetDistributionLists(request));
        }

        protected void ListsGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            Sort(e.SortExpression);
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

        /// <summary>Opens the list dialog for the list given, or for a new one.</summary>
        private void OpenListDialog(int? listId, string title)
        {
            Session[DialogIdKey] = listId;
            OpenDialog("/DistributionListDetail.aspx", title);
        }
    }
}
