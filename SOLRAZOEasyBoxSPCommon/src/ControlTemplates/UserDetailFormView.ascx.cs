/*
 * Loads the user named by the query string's UserId on the first request only, fills the form from
 * him and keeps his id and version in view state, so that a postback can save him without reading
 * him again. A missing or non-numeric UserId hides the form; a refusal from the service hides it
 * too and shows the refusal's text. Saving checks the quota field, builds the user from the form
 * with the kept version, keeps the version the service returns and only then raises Saved.
 */
using System;
using System.Globalization;
using System.ServiceModel;
using System.Web;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// A user of the client, the query string's UserId, as an administrator edits him: active, administrator, quota limit (empty
    /// for the client's), e-mail notices, names and e-mail. Saved raised once the service has saved him.
    /// </summary>
    public class UserDetailFormView : ServiceUserControl
    {
        private const string UserIdKey = "UserId";
        private const string VersionKey = "UserVersion";

        protected Label RefusalLabel;
        protected Panel FormPanel;
        protected Label LoginNameLabel;
        protected TextBox FirstNameTextBox;
        protected TextBox LastNameTextBox;
        protected TextBox CommonNameTextBox;
        protected TextBox EmailTextBox;
        protected TextBox QuotaLimitTextBox;
        protected Label QuotaUsedLabel;
        protected CheckBox ActiveCheckBox;
        protected CheckBox AdminCheckBox;
        protected CheckBox NotificationCheckBox;
        protected Button SaveButton;
        protected Button DiscardButton;

        public event EventHandler Saved;

        private int UserId
        {
            // Holds a value only after a first load that found the user.
            get { return (int)ViewState[UserIdKey]; }
            set { ViewState[UserIdKey] = value; }
        }

        private byte[] Version
        {
            get { return ViewState[VersionKey] as byte[]; }
            set { ViewState[VersionKey] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
                return;
            int id;
            // TryParse gives false for a missing UserId as well as for non-numeric text.
            if (!int.TryParse(Request.QueryString["UserId"], out id))
            {
                FormPanel.Visible = false;
                return;
            }
            User user;
            try
            {
                user = ServiceProxy.Execute(x => x.GetUser(new GetUserRequest { UserId = id })).User;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                FormPanel.Visible = false;
                ShowRefusal(refusal.Detail.Message);
                return;
            }
            UserId = user.Id;
            // The kept version goes back with the next save and is replaced by the one each save
            // returns, so saving twice from the same form sends the newer version.
            Version = user.Version;
            LoginNameLabel.Text = HttpUtility.HtmlEncode(user.LoginName);
            FirstNameTextBox.Text = user.FirstName;
            LastNameTextBox.Text = user.LastName;
            CommonNameTextBox.Text = user.CommonName;
            EmailTextBox.Text = user.Email;
            // An empty limit stands for the client's limit (null). The used quota shows 0 when the
            // service gives none.
            QuotaLimitTextBox.Text = user.QuotaLimit.HasValue ? user.QuotaLimit.Value.ToString(CultureInfo.InvariantCulture) : "";
            QuotaUsedLabel.Text = user.QuotaUsed.HasValue ? user.QuotaUsed.Value.ToString(CultureInfo.InvariantCulture) : "0";
            ActiveCheckBox.Checked = user.IsActive;
            AdminCheckBox.Checked = user.IsAdmin;
            NotificationCheckBox.Checked = user.IsNotificationEnabled;
        }

        protected void SaveButton_Click(object sender, EventArgs e)
        {
            RefusalLabel.Visible = false;
            int quotaLimit = 0;
            string quota = QuotaLimitTextBox.Text.Trim();
            // NumberStyles.None accepts digits only: "250" gives 250, while "-5", "+5", "1,000" or
            // a number beyond int's range are refused. An empty field skips the parse and sends
            // null, so quotaLimit's 0 is not used then.
            if (quota.Length > 0 && !int.TryParse(quota, NumberStyles.None, CultureInfo.InvariantCulture, out quotaLimit))
            {
                ShowRefusal("The quota limit must be a whole number, or empty for the client's limit.");
                return;
            }
            // Names and e-mail addresses are stored as plain text: recipients are resolved and users searched by them.
            var user = new User
            {
                Id = UserId,
                Version = Version,
                IsActive = ActiveCheckBox.Checked,
                IsAdmin = AdminCheckBox.Checked,
                QuotaLimit = quota.Length > 0 ? quotaLimit : (int?)null,
                IsNotificationEnabled = NotificationCheckBox.Checked,
                FirstName = FirstNameTextBox.Text.Trim(),
                LastName = LastNameTextBox.Text.Trim(),
                CommonName = CommonNameTextBox.Text.Trim(),
                Email = EmailTextBox.Text.Trim()
            };
            try
            {
                // A refusal leaves the kept version as it was, so the form can be corrected and
                // saved again.
                Version = ServiceProxy.Execute(x => x.SaveUser(new SaveUserRequest { User = user })).User.Version;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                ShowRefusal(refusal.Detail.Message);
                return;
            }
            if (Saved != null)
                Saved(this, EventArgs.Empty);
        }

        private void ShowRefusal(string message)
        {
            // Label renders its text as HTML, so the service's message is encoded first.
            RefusalLabel.Text = HttpUtility.HtmlEncode(message);
            RefusalLabel.Visible = true;
        }
    }
}
