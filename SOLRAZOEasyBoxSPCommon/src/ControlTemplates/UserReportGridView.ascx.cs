using System;
using System.Linq;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// The Reports tab of the administration page: for each user of the client, the messages received and sent and the quota used,
    /// a page at a time, sorted and searched by the service; the first selected user's report opened in the user report dialog.
    /// </summary>
    public class UserReportGridView : ServiceUserControl
    {
        private const string UserIdsKey = "UserIds";
        private const string SortFieldKey = "SortField";
        private const string SortAscendingKey = "SortAscending";
        private const string SearchTextKey = "SearchText";

        protected Panel ActionPanel;
        protected TextBox SearchTextBox;
        protected RadToolBar ReportsToolBar;
        protected RadGrid ReportsGrid;

        private string SortField
        {
            get { return ViewState[SortFieldKey] as string ?? "LoginName"; }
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

        /// <summary>The selected users' ids.</summary>
        private int[] SelectedIds
        {
            get
            {
                int[] ids = ViewState[UserIdsKey] as int[] ?? new int[0];
                return ReportsGrid.SelectedIndexes.Where(index => index < ids.Length).Select(index => ids[index]).ToArray();
            }
        }

        protected void ReportsGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            var request = new GetUserReportsRequest
            {
                PageNumber = ReportsGrid.CurrentPageIndex + 1,
                PageSize = ReportsGrid.PageSize,
                SortExpression = SortField + (SortAscending ? " ASC" : " DESC"),
                SearchText = SearchText
            };
            GetUserReportsResponse response = ServiceProxy.Execute(x => x.GetUserReports(request));
            ViewState[UserIdsKey] = response.Reports.Select(r => r.UserId).ToArray();
            ReportsGrid.VirtualItemCount = response.TotalCount;
            ReportsGrid.DataSource = response.Reports;
        }

        /// <summary>A header sorts by its column, the same header again the other way.</summary>
        protected void ReportsGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            SortAscending = e.SortExpression == SortField ? !SortAscending : true;
            SortField = e.SortExpression;
        }

        protected void ReportsToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            int[] ids = SelectedIds;
            switch (e.Item.CommandName)
            {
                case "Open":
                    if (ids.Length > 0)
                        OpenDialog("/UserReportDetail.aspx?UserId=" + ids[0], "User report");
                    break;
                case "Search":
                    SearchText = SearchTextBox.Text.Trim();
                    ReportsGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
                case "RemoveSearch":
                    SearchText = null;
                    SearchTextBox.Text = "";
                    ReportsGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
            }
        }

        /// <summary>Loads the page shown anew, with no user selected.</summary>
        private void Rebind()
        {
            ReportsGrid.SelectedIndexes.Clear();
            ReportsGrid.Rebind();
        }
    }
}
