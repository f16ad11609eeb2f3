using System.ServiceModel;
using System.Web;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.Views;

namespace SOLRAZO.EasyBox.SPCommon.Presenters
{
    /// <summary>
    /// Creates a notification template of the client, or edits one: <see cref="INotificationTemplateView.Id"/> names the template
    /// to edit. Only administrators may; the service refuses anyone else, and any change to a template that may not be deleted.
    /// </summary>
    public class NotificationTemplatePresenter
    {
        private readonly INotificationTemplateView _view;

        public NotificationTemplatePresenter(INotificationTemplateView view)
        {
            _view = view;
        }

        /// <summary>Shows the template to edit, read-only when it may not be deleted; a new template starts empty; a refusal is shown to the user.</summary>
        public void Initialize()
        {
            if (_view.Id == null)
            {
                _view.CanDelete = true;
                return;
            }
            int id = _view.Id.Value;
            NotificationTemplate template;
            try
            {
                using (var proxy = new EasyBoxServiceProxy())
                    template = proxy.Execute(x => x.GetNotificationTemplate(new GetNotificationTemplateRequest { Id = id })).NotificationTemplate;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                DialogResponse.Alert(refusal.Detail.Message);
                return;
            }
            _view.NotificationTitle = template.Title;
            _view.HtmlTemplate = template.HtmlTemplate;
            _view.Version = template.Version;
            _view.CanDelete = template.CanDelete;
        }

        /// <summary>
        /// Stores the template, its text HTML-encoded as the pages expect, and closes the dialog; the saved template's id and version
        /// are kept, so a later save updates it. A refusal (a template changed meanwhile, one that may not be changed) is shown to the user.
        /// </summary>
        public void Save()
        {
            var template = new NotificationTemplate
            {
                Id = _view.Id ?? 0,
                Title = HttpUtility.HtmlEncode(_view.NotificationTitle),
                HtmlTemplate = HttpUtility.HtmlEncode(_view.HtmlTemplate ?? ""),
                Version = _view.Version
            };
            try
            {
                NotificationTemplate saved;
                using (var proxy = new EasyBoxServiceProxy())
                    saved = proxy.Execute(x => x.SaveNotificationTemplate(new SaveNotificationTemplateRequest { NotificationTemplate = template })).NotificationTemplate;
                _view.Id = saved.Id;
                _view.Version = saved.Version;
                DialogResponse.Close();
            }
            catch (FaultException<ServiceFault> refusal)
            {
                DialogResponse.Alert(refusal.Detail.Message);
            }
        }
    }
}
