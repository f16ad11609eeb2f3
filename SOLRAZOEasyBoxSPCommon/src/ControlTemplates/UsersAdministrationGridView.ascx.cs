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
    public class UsersAdministrationGridView : ServiceUserControl
    {
        private const string UserIdsKey = "UserIds";
        private const string SortFieldKey = "SortField";
        private const string SortAscendingKey = "SortAscending";
        private const string SearchTextKey = "SearchText";

        protected Panel ActionPanel;
        protected TextBox SearchTextBox;
        protected RadToolBar UsersToolBar;
        protected RadGrid UsersGrid;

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
                return UsersGrid.SelectedIndexes.Where(index => index < ids.Length).Select(index => ids[index]).ToArray();
            }
        }

        protected void UsersGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            var request = new GetUsersRequest
            {
                PageNumber = UsersGrid.CurrentPageIndex + 1,
                PageSize = UsersGrid.PageSize,
                SortExpression = SortField + (SortAscending ? " ASC" : " DESC"),
                SearchText = SearchText
            };
            GetUsersResponse response = ServiceProxy.Execute(x => x.GetUsers(request));
            ViewState[UserIdsKey] = response.Users.Select(u => u.Id).ToArray();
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

        /// <summary>A header sorts by its column, the same header again the other way.</summary>
        protected void UsersGrid_SortCommand(object sender, GridSortCommandEventArgs e)
        {
            SortAscending = e.SortExpression == SortField ? !SortAscending : true;
            SortField = e.SortExpression;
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
                    SearchText = SearchTextBox.Text.Trim();
                    UsersGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
                case "RemoveSearch":
                    SearchText = null;
                    SearchTextBox.Text = "";
                    UsersGrid.CurrentPageIndex = 0;
                    Rebind();
                    break;
            }
        }

        /// <summary>Loads the page shown anew, with no user selected.</summary>
        private void Rebind()
        {
            UsersGrid.SelectedIndexes.Clear();
            UsersGrid.Rebind();
        }
    }
}
