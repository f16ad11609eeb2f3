using System;
using System.Globalization;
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
    /// The Offline notifications tab of the administration page: the client's notification configuration (notices on or off, their
    /// sender, subject and template, one of the client's templates), saved with the version it was read at, and the client's
    /// templates, with the actions: a new template or the first selected one opened in the template dialog, and the selected
    /// templates deleted. Refusals are shown to the user.
    /// </summary>
    public class NotificationAdministration : ServiceUserControl
    {
        /// <summary>The session value the template dialog reads: the template to edit, null for a new one.</summary>
        private const string DialogIdKey = "NotificationTemplateId";
        private const string TemplateIdsKey = "NotificationTemplateIds";
        private const string VersionKey = "NotificationConfigurationVersion";

        protected Label MessageLabel;
        protected CheckBox NotificationsCheckBox;
        protected TextBox FromTextBox;
        protected TextBox SubjectTextBox;
        protected DropDownList TemplateDropDownList;
        protected Button SaveButton;
        protected Panel ActionPanel;
        protected RadToolBar TemplatesToolBar;
        protected RadGrid TemplatesGrid;

        /// <summary>The selected templates' ids.</summary>
        private int[] SelectedIds
        {
            get
            {
                int[] ids = ViewState[TemplateIdsKey] as int[] ?? new int[0];
                return TemplatesGrid.SelectedIndexes.Where(index => index < ids.Length).Select(index => ids[index]).ToArray();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
                return;
            try
            {
                // The templates first: the configuration selects its own among them.
                TemplatesGrid.Rebind();
                Bind(ServiceProxy.Execute(x => x.GetConfiguration(new GetConfigurationRequest())).Notification);
            }
            catch (FaultException<ServiceFault> refusal)
            {
                Show(refusal.Detail.Message);
            }
        }

        /// <summary>Lists the templates in the grid and in the template choice, whose selection is kept.</summary>
        protected void TemplatesGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            NotificationTemplate[] templates = ServiceProxy.Execute(x => x.GetNotificationTemplates(new GetNotificationTemplatesRequest())).NotificationTemplates;
            ViewState[TemplateIdsKey] = templates.Select(t => t.Id).ToArray();
            // Stored text is HTML-encoded; the grid and the list encode the text they show.
            TemplatesGrid.DataSource = templates.Select(t => new { Title = Decode(t.Title), t.LastModified }).ToList();
            string selected = TemplateDropDownList.SelectedValue;
            TemplateDropDownList.Items.Clear();
            foreach (NotificationTemplate template in templates)
                TemplateDropDownList.Items.Add(new ListItem(Decode(template.Title), template.Id.ToString(CultureInfo.InvariantCulture)));
            Select(selected);
        }

        protected void SaveButton_Click(object sender, EventArgs e)
        {
            MessageLabel.Visible = false;
            var notification = new NotificationConfiguration
            {
                AreNotificationsEnabled = NotificationsCheckBox.Checked,
                NotificationFrom = FromTextBox.Text.Trim(),
                NotificationSubject = HttpUtility.HtmlEncode(SubjectTextBox.Text),
                NotificationTemplateId = int.Parse(TemplateDropDownList.SelectedValue, CultureInfo.InvariantCulture),
                Version = (byte[])ViewState[VersionKey]
            };
            try
            {
                Bind(ServiceProxy.Execute(x => x.SaveConfiguration(new SaveConfigurationRequest { Notification = notification })).Notification);
            }
            catch (FaultException<ServiceFault> refusal)
            {
                Show(refusal.Detail.Message);
            }
        }

        protected void TemplatesToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            int[] ids = SelectedIds;
            switch (e.Item.CommandName)
            {
                case "New":
                    OpenTemplateDialog(null, "New notification template");
                    break;
                case "Edit":
                    if (ids.Length > 0)
                        OpenTemplateDialog(ids[0], "Notification template");
                    break;
                case "Delete":
                    if (ids.Length == 0)
                        return;
                    try
                    {
                        ServiceProxy.Execute(x => x.DeleteNotificationTemplates(new DeleteNotificationTemplatesRequest { Ids = ids }));
                    }
                    catch (FaultException<ServiceFault> refusal)
                    {
                        Alert("Error", refusal.Detail.Message);
                        return;
                    }
                    TemplatesGrid.SelectedIndexes.Clear();
                    TemplatesGrid.Rebind();
                    break;
            }
        }

        /// <summary>Shows the notification configuration (its subject as plain text) and keeps the version a save sends back.</summary>
        private void Bind(NotificationConfiguration notification)
        {
            NotificationsCheckBox.Checked = notification.AreNotificationsEnabled;
            FromTextBox.Text = notification.NotificationFrom;
            SubjectTextBox.Text = Decode(notification.NotificationSubject);
            Select(notification.NotificationTemplateId.ToString(CultureInfo.InvariantCulture));
            ViewState[VersionKey] = notification.Version;
        }

        /// <summary>Selects the template with the id given in the template choice, if it is there.</summary>
        private void Select(string templateId)
        {
            ListItem item = TemplateDropDownList.Items.FindByValue(templateId ?? "");
            if (item != null)
                TemplateDropDownList.SelectedValue = item.Value;
        }

        /// <summary>Shows a message (a refusal) above the form.</summary>
        private void Show(string message)
        {
            MessageLabel.Text = HttpUtility.HtmlEncode(message);
            MessageLabel.Visible = true;
        }

        /// <summary>Opens the template dialog for the template given, or for a new one.</summary>
        private void OpenTemplateDialog(int? templateId, string title)
        {
            Session[DialogIdKey] = templateId;
            OpenDialog("/NotificationTemplateDetail.aspx", title);
        }
    }
}
