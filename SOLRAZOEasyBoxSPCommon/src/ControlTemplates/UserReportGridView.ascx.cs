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
    public class UserReportGridView : GridUserControl
    {
        private const string UserIdsKey = "UserIds";

        protected Panel ActionPanel;
        protected TextBox SearchTextBox;
        protected RadToolBar ReportsToolBar;
        protected RadGrid ReportsGrid;

        /// <summary>The users by login name.</summary>
        public UserReportGridView()
            : base(UserIdsKey, "LoginName", true)
        {
        }

        protected override RadGrid ItemsGrid
        {
            get { return ReportsGrid; }
        }

        protected void ReportsGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            var request = new GetUserReportsRequest
            {
                PageNumber = ReportsGrid.CurrentPageIndex + 1,
                PageSize = ReportsGrid.PageSize,
                SortExpression = SortExpression,
                SearchText = SearchText
            };
            GetUserReportsResponse response = ServiceProxy.Execute(x => x.GetUserReports(request));
            RowIds = response.Reports.Select(r => r.UserId).ToArray();
            ReportsGrid.VirtualItemCount = response.TotalCount;
            ReportsGrid.DataSource = response.Reports;
        }

        protected void ReportsGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            Sort(e.SortExpression);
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
                    Search(SearchTextBox.Text.Trim());
                    break;
                case "RemoveSearch":
                    SearchTextBox.Text = "";
                    Search(null);
                    break;
            }
        }
    }
}
