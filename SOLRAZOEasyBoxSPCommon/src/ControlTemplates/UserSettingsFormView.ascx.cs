using System;
using System.ServiceModel;
using System.Web;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>The signed-in user's own settings: names, e-mail and e-mail notices, saved by the service with a notice.</summary>
    public class UserSettingsFormView : ServiceUserControl
    {
        private const string UserIdKey = "UserId";
        private const string VersionKey = "UserVersion";
        private const string IsActiveKey = "UserIsActive";
        private const string IsAdminKey = "UserIsAdmin";
        private const string QuotaLimitKey = "UserQuotaLimit";

        protected Label RefusalLabel;
        protected Label SavedLabel;
        protected Label LoginNameLabel;
        protected TextBox FirstNameTextBox;
        protected TextBox LastNameTextBox;
        protected TextBox CommonNameTextBox;
        protected TextBox EmailTextBox;
        protected CheckBox NotificationCheckBox;
        protected Button SaveButton;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
                return;
            // The page has sent a user the service cannot give to the error page already.
            User user = ApplicationController.GetCurrentUser(ServiceProxy);
            ViewState[UserIdKey] = user.Id;
            ViewState[VersionKey] = user.Version;
            // Sent back as they are: the service keeps them for a user, and an administrator saving his own settings keeps his.
            ViewState[IsActiveKey] = user.IsActive;
            ViewState[IsAdminKey] = user.IsAdmin;
            ViewState[QuotaLimitKey] = user.QuotaLimit;
            LoginNameLabel.Text = HttpUtility.HtmlEncode(user.LoginName);
            FirstNameTextBox.Text = user.FirstName;
            LastNameTextBox.Text = user.LastName;
            CommonNameTextBox.Text = user.CommonName;
            EmailTextBox.Text = user.Email;
            NotificationCheckBox.Checked = user.IsNotificationEnabled;
        }

        protected void SaveButton_Click(object sender, EventArgs e)
        {
            RefusalLabel.Visible = false;
            SavedLabel.Visible = false;
            // Names and e-mail addresses are stored as plain text: recipients are resolved and users searched by them.
            var user = new User
            {
                Id = (int)ViewState[UserIdKey],
                Version = ViewState[VersionKey] as byte[],
                IsActive = (bool)ViewState[IsActiveKey],
                IsAdmin = (bool)ViewState[IsAdminKey],
                QuotaLimit = ViewState[QuotaLimitKey] as int?,
                FirstName = FirstNameTextBox.Text.Trim(),
                LastName = LastNameTextBox.Text.Trim(),
                CommonName = CommonNameTextBox.Text.Trim(),
                Email = EmailTextBox.Text.Trim(),
                IsNotificationEnabled = NotificationCheckBox.Checked
            };
            try
            {
                ViewState[VersionKey] = ServiceProxy.Execute(x => x.SaveUser(new SaveUserRequest { User = user })).User.Version;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                RefusalLabel.Text = HttpUtility.HtmlEncode(refusal.Detail.Message);
                RefusalLabel.Visible = true;
                return;
            }
            SavedLabel.Visible = true;
        }
    }
}
