using System.Web;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.Views;

namespace SOLRAZO.EasyBox.SPCommon.Presenters
{
    /// <summary>Creates a folder of the signed-in user, or renames one: <see cref="IFolderDetailView.Id"/> names the folder to rename.</summary>
    public class FolderDetailPresenter
    {
        private readonly IFolderDetailView _view;

        public FolderDetailPresenter(IFolderDetailView view)
        {
            _view = view;
        }

        /// <summary>Shows the folder to rename; a new folder starts empty.</summary>
        public void Initialize()
        {
            if (_view.Id == null)
                return;
            using (var proxy = new EasyBoxServiceProxy())
            {
                Folder folder = proxy.Execute(x => x.GetFolder(new GetFolderRequest { FolderId = _view.Id })).Folder;
                _view.FolderId = folder.Id;
                _view.Name = folder.Name;
                _view.Description = folder.Description;
                _view.Version = folder.Version;
            }
        }

        /// <summary>Stores the folder, its text HTML-encoded as the pages expect, and closes the dialog; a refusal is shown to the user.</summary>
        public void Save()
        {
            var folder = new Folder
            {
                Id = _view.FolderId ?? 0,
                Name = HttpUtility.HtmlEncode(_view.Name),
                Description = HttpUtility.HtmlEncode(_view.Description),
                Version = _view.Version
            };
            try
            {
                using (var proxy = new EasyBoxServiceProxy())
                    proxy.Execute(x => x.SaveFolder(new SaveFolderRequest { Folder = folder }));
                DialogResponse.Close();
            }
            catch (System.ServiceModel.FaultException<ServiceFault> refusal)
            {
                DialogResponse.Alert(refusal.Detail.Message);
            }
        }
    }
}
