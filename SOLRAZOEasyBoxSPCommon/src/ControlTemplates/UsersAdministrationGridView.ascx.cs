using System;
using System.Linq;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// The Users tab of the administration page: the client's users, a page at a time, sorted and searched by the service, the
    /// first selected one opened in the user dialog. A quota limit left empty is the client's.
    /// </summary>
    public class UsersAdministrationGridView : GridUserControl
    {
        private const string UserIdsKey = "UserIds";

        protected Panel ActionPanel;
        protected TextBox SearchTextBox;
        protected RadToolBar UsersToolBar;
        protected RadGrid UsersGrid;

        /// <summary>The users by login name.</summary>
        public UsersAdministrationGridView()
            : base(UserIdsKey, "LoginName", true)
        {
        }

        protected override RadGrid ItemsGrid
        {
            get { return UsersGrid; }
        }

        protected void UsersGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            var request = new GetUsersRequest
            {
                PageNumber = UsersGrid.CurrentPageIndex + 1,
                PageSize = UsersGrid.PageSize,
                SortExpression = SortExpression,
                SearchText = SearchText
            };
            GetUsersResponse response = ServiceProxy.Execute(x => x.GetUsers(request));
            RowIds = response.Users.Select(u => u.Id).ToArray();
            UsersGrid.VirtualItemCount = response.TotalCount;
            // Names and e-mail addresses are stored as plain text (recipients are resolved by them); the grid encodes the text it shows.
            UsersGrid.DataSource = response.Users.Select(u => new
            {
                u.LoginName,
                u.CommonName,
                u.Email,
                u.IsActive,
                u.IsAdmin,
                u.QuotaUsed,
                u.QuotaLimit
            }).ToList();
        }

        protected void UsersGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            Sort(e.SortExpression);
        }

        protected void UsersToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            int[] ids = SelectedIds;
            switch (e.Item.CommandName)
            {
                case "Edit":
                    if (ids.Length > 0)
                        OpenDialog("/UserDetail.aspx?UserId=" + ids[0], "User");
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
