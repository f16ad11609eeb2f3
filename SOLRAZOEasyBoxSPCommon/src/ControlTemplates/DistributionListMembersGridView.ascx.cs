using System;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.Views;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// The members of the distribution list its page shows (the page is the list's <see cref="IDistributionListDetailView"/>), a
    /// page at a time, with the actions of a user who may edit the list (his own local list; any list for an administrator): users of
    /// the client added by name (login or common names separated by ';'; the names the service does not know are shown) and the
    /// selected members removed. Anyone else sees the members only.
    /// </summary>
    public class DistributionListMembersGridView : GridUserControl
    {
        private const string MemberIdsKey = "MemberIds";

        protected Label MessageLabel;
        protected Panel EditPanel;
        protected TextBox NamesTextBox;
        protected Button AddButton;
        protected Button RemoveButton;
        protected RadGrid MembersGrid;

        /// <summary>The members by login name; the grid has no other sort.</summary>
        public DistributionListMembersGridView()
            : base(MemberIdsKey, "LoginName", true)
        {
        }

        protected override RadGrid ItemsGrid
        {
            get { return MembersGrid; }
        }

        private IDistributionListDetailView List
        {
            get { return (IDistributionListDetailView)Page; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            bool canEdit = List.DistributionListType == "Local" || ApplicationController.GetCurrentUser(ServiceProxy).IsAdmin;
            EditPanel.Visible = canEdit;
            if (!canEdit)
                MembersGrid.Columns.Remove(MembersGrid.Columns.FindByUniqueName("Select"));
        }

        /// <summary>Shows a message (a refusal, the unknown names) above the grid.</summary>
        private void Show(string message)
        {
            MessageLabel.Text = HttpUtility.HtmlEncode(message);
            MessageLabel.Visible = true;
        }

        protected void MembersGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            GetDistributionListMembersResponse response = new GetDistributionListMembersResponse { Members = new User[0] };
            if (List.DistributionListId != null)
            {
                try
                {
                    response = GetMembers();
                    // A page emptied by removals gives way to the last page that has members.
                    if (response.Members.Length == 0 && response.TotalCount > 0)
                    {
                        MembersGrid.CurrentPageIndex = (response.TotalCount - 1) / MembersGrid.PageSize;
                        response = GetMembers();
                    }
                }
                catch (FaultException<ServiceFault> refusal)
                {
                    Show(refusal.Detail.Message);
                }
            }
            RowIds = response.Members.Select(m => m.Id).ToArray();
            MembersGrid.VirtualItemCount = response.TotalCount;
            MembersGrid.DataSource = response.Members.Select(m => new { m.LoginName, m.CommonName, m.Email }).ToList();
        }

        private GetDistributionListMembersResponse GetMembers()
        {
            var request = new GetDistributionListMembersRequest
            {
                DistributionListId = List.DistributionListId.Value,
                PageNumber = MembersGrid.CurrentPageIndex + 1,
                PageSize = MembersGrid.PageSize,
                SortExpression = SortExpression
            };
            return ServiceProxy.Execute(x => x.GetDistributionListMembers(request));
        }

        protected void AddButton_Click(object sender, EventArgs e)
        {
            string[] names = NamesTextBox.Text.Split(';').Select(name => name.Trim()).Where(name => name.Length > 0).ToArray();
            if (names.Length == 0 || List.DistributionListId == null)
                return;
            var request = new AddDistributionListMembersRequest { DistributionListId = List.DistributionListId.Value, Names = names };
            string[] unknownNames;
            try
            {
                unknownNames = ServiceProxy.Execute(x => x.AddDistributionListMembers(request)).UnknownNames;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                Show(refusal.Detail.Message);
                return;
            }
            // The unknown names stay in the box, to be corrected.
            NamesTextBox.Text = string.Join("; ", unknownNames);
            if (unknownNames.Length > 0)
                Show("Unknown users: " + string.Join("; ", unknownNames));
            RebindWithoutSelection();
        }

        protected void RemoveButton_Click(object sender, EventArgs e)
        {
            int[] ids = SelectedIds;
            if (ids.Length == 0 || List.DistributionListId == null)
                return;
            var request = new RemoveDistributionListMembersRequest { DistributionListId = List.DistributionListId.Value, UserIds = ids };
            try
            {
                ServiceProxy.Execute(x => x.RemoveDistributionListMembers(request));
            }
            catch (FaultException<ServiceFault> refusal)
            {
                Show(refusal.Detail.Message);
                return;
            }
            RebindWithoutSelection();
        }
    }
}
