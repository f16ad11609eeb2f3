using System.ServiceModel;
using System.Web;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.Views;

namespace SOLRAZO.EasyBox.SPCommon.Presenters
{
    /// <summary>
    /// Creates a distribution list of the signed-in user, or edits one, and opens its members: <see cref="IDistributionListDetailView.Id"/>
    /// names the list to show. The service decides what the user may do: a user edits his own local lists, an administrator any list.
    /// </summary>
    public class DistributionListDetailPresenter
    {
        private readonly IDistributionListDetailView _view;
        /// <summary>Set when a save was refused: the dialog stays, with the refusal shown, rather than moving on to the members.</summary>
        private bool _saveRefused;

        public DistributionListDetailPresenter(IDistributionListDetailView view)
        {
            _view = view;
        }

        /// <summary>Shows the list named by Id; a new list starts empty; a refusal is shown to the user.</summary>
        public void Initialize()
        {
            if (_view.Id == null)
                return;
            int id = _view.Id.Value;
            DistributionList list;
            try
            {
                using (var proxy = new EasyBoxServiceProxy())
                    list = proxy.Execute(x => x.GetDistributionList(new GetDistributionListRequest { Id = id })).DistributionList;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                DialogResponse.Alert(refusal.Detail.Message);
                return;
            }
            _view.DistributionListId = list.Id;
            _view.Name = list.Name;
            _view.Description = list.Description;
            _view.DistributionListType = list.Type;
            _view.Version = list.Version;
        }

        /// <summary>
        /// Stores the list, its text HTML-encoded as the pages expect, and closes the dialog; a new list gets the view's type (the
        /// service makes it local for a user who is not an administrator). The saved list's id and version are kept, so a later save
        /// updates it. A refusal (a name in use, a list changed meanwhile, a list the user may not edit) is shown to the user.
        /// </summary>
        public void Save()
        {
            var list = new DistributionList
            {
                Id = _view.DistributionListId ?? 0,
                Name = HttpUtility.HtmlEncode(_view.Name),
                Description = HttpUtility.HtmlEncode(_view.Description ?? ""),
                Type = _view.DistributionListType,
                Version = _view.Version
            };
            DistributionList saved;
            try
            {
                using (var proxy = new EasyBoxServiceProxy())
                    saved = proxy.Execute(x => x.SaveDistributionList(new SaveDistributionListRequest { DistributionList = list })).DistributionList;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                _saveRefused = true;
                DialogResponse.Alert(refusal.Detail.Message);
                return;
            }
            _view.Id = saved.Id;
            _view.DistributionListId = saved.Id;
            _view.Version = saved.Version;
            DialogResponse.Close();
        }

        /// <summary>Opens the members of the list in the same dialog; nothing happens while the list has no id or its save was refused.</summary>
        public void Navigate()
        {
            if (_saveRefused || _view.DistributionListId == null)
                return;
            _view.Id = _view.DistributionListId;
            HttpContext.Current.Response.Redirect(Utility.GetFullUrl("/DistributionListMembers.aspx"));
        }
    }
}
