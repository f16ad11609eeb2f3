/*
 * Lets an administrator edit the client's configuration and save it. On the first request the
 * whole configuration is read from the service, and Bind fills the form and keeps each part's
 * version in view state. A save checks the two number boxes, builds one SaveConfigurationRequest
 * from the form and those versions, then binds the configuration the service returns, so the kept
 * versions follow each save. Every service refusal, on load or on save, ends in Show, which puts
 * the message above the form.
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
    /// The General tab of the administration page: the client's general, quota, distribution list and SMTP server configuration,
    /// saved together, each part with the version it was read at (a part changed meanwhile is refused, and the refusal shown). The
    /// SMTP password is not shown: left empty, the stored one is kept.
    /// </summary>
    public class GeneralAdministrationFormView : ServiceUserControl
    {
        /// <summary>
        /// These are the view-state keys under which Bind keeps each part's version between
        /// requests; SaveButton_Click reads them back as they are.
        /// </summary>
        private const string GeneralVersionKey = "GeneralVersion";
        private const string QuotaVersionKey = "QuotaVersion";
        private const string DistributionListVersionKey = "DistributionListVersion";
        private const string SmtpServerVersionKey = "SmtpServerVersion";

        protected Label MessageLabel;
        protected TextBox DefaultPathTextBox;
        protected CheckBox BodyEncryptionCheckBox;
        protected CheckBox UserQuotasCheckBox;
        protected TextBox QuotaLimitTextBox;
        protected CheckBox UserListsCheckBox;
        protected TextBox SmtpServerTextBox;
        protected TextBox SmtpPortTextBox;
        protected CheckBox SmtpAnonymousCheckBox;
        protected TextBox SmtpLoginTextBox;
        protected TextBox SmtpPasswordTextBox;
        protected Button SaveButton;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request reads the configuration; on a postback the form keeps what
            // the user typed, and the versions stay in view state.
            if (IsPostBack)
                return;
            try
            {
                GetConfigurationResponse configuration = ServiceProxy.Execute(x => x.GetConfiguration(new GetConfigurationRequest()));
                Bind(configuration.General, configuration.Quota, configuration.DistributionList, configuration.SmtpServer);
            }
            catch (FaultException<ServiceFault> refusal)
            {
                Show(refusal.Detail.Message);
            }
        }

        protected void SaveButton_Click(object sender, EventArgs e)
        {
            MessageLabel.Visible = false;
            // port starts at 0 only for definite assignment; it is read only when the port box is
            // not empty.
            int quotaLimit, port = 0;
            string portText = SmtpPortTextBox.Text.Trim();
            // NumberStyles.None allows digits only, with no sign, spaces or separators: "250"
            // gives 250, while "-1" or "1,000" is refused. The quota limit is required; an empty
            // port box passes and is sent as null.
            if (!int.TryParse(QuotaLimitTextBox.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out quotaLimit)
                || (portText.Length > 0 && !int.TryParse(portText, NumberStyles.None, CultureInfo.InvariantCulture, out port)))
            {
                Show("The quota limit and the port are whole numbers.");
                return;
            }
            try
            {
                // An empty password box means the stored password is kept: the configuration is
                // read again and its password sent back. That read is inside the try, so a refusal
                // of it is shown like a refusal of the save.
                string password = SmtpPasswordTextBox.Text;
                if (password.Length == 0)
                    password = ServiceProxy.Execute(x => x.GetConfiguration(new GetConfigurationRequest())).SmtpServer.SmtpPassword;
                // Each part carries the version Bind last kept in view state, the one the form was
                // read at.
                var request = new SaveConfigurationRequest
                {
                    General = new GeneralConfiguration
                    {
                        DefaultEasyBoxPath = DefaultPathTextBox.Text.Trim(),
                        IsBodyEncryptionEnabled = BodyEncryptionCheckBox.Checked,
                        Version = (byte[])ViewState[GeneralVersionKey]
                    },
                    Quota = new QuotaConfiguration
                    {
                        AreUserQuotasEnabled = UserQuotasCheckBox.Checked,
                        QuotaLimit = quotaLimit,
                        Version = (byte[])ViewState[QuotaVersionKey]
                    },
                    DistributionList = new DistributionListConfiguration
                    {
                        AreUserDefinedDistributionListsEnabled = UserListsCheckBox.Checked,
                        Version = (byte[])ViewState[DistributionListVersionKey]
                    },
                    SmtpServer = new SmtpServerConfiguration
                    {
                        SmtpServer = SmtpServerTextBox.Text.Trim(),
                        Port = portText.Length > 0 ? port : (int?)null,
                        IsSmtpAuthAnonymous = SmtpAnonymousCheckBox.Checked,
                        SmtpLogin = SmtpLoginTextBox.Text.Trim(),
                        SmtpPassword = password,
                        Version = (byte[])ViewState[SmtpServerVersionKey]
                    }
                };
                SaveConfigurationResponse saved = ServiceProxy.Execute(x => x.SaveConfiguration(request));
                // Binding the returned configuration keeps the versions the save sends back, so a
                // later save from the same page sends those rather than the ones first read.
                Bind(saved.General, saved.Quota, saved.DistributionList, saved.SmtpServer);
            }
            catch (FaultException<ServiceFault> refusal)
            {
                Show(refusal.Detail.Message);
            }
        }

        /// <summary>Shows the configuration and keeps the versions a save sends back.</summary>
        private void Bind(GeneralConfiguration general, QuotaConfiguration quota, DistributionListConfiguration lists, SmtpServerConfiguration smtp)
        {
            DefaultPathTextBox.Text = general.DefaultEasyBoxPath;
            BodyEncryptionCheckBox.Checked = general.IsBodyEncryptionEnabled;
            ViewState[GeneralVersionKey] = general.Version;
            UserQuotasCheckBox.Checked = quota.AreUserQuotasEnabled;
            // The invariant culture here matches the invariant parse in SaveButton_Click.
            QuotaLimitTextBox.Text = quota.QuotaLimit.ToString(CultureInfo.InvariantCulture);
            ViewState[QuotaVersionKey] = quota.Version;
            UserListsCheckBox.Checked = lists.AreUserDefinedDistributionListsEnabled;
            ViewState[DistributionListVersionKey] = lists.Version;
            SmtpServerTextBox.Text = smtp.SmtpServer;
            // A null port shows as an empty box, which a save turns back into null.
            SmtpPortTextBox.Text = smtp.Port.HasValue ? smtp.Port.Value.ToString(CultureInfo.InvariantCulture) : "";
            SmtpAnonymousCheckBox.Checked = smtp.IsSmtpAuthAnonymous;
            // The SMTP password is bound to no box here, so it never reaches the page.
            SmtpLoginTextBox.Text = smtp.SmtpLogin;
            ViewState[SmtpServerVersionKey] = smtp.Version;
        }

        /// <summary>Shows a message (a refusal) above the form.</summary>
        private void Show(string message)
        {
            // The message is encoded because a Label writes its Text into the page as HTML.
            MessageLabel.Text = HttpUtility.HtmlEncode(message);
            MessageLabel.Visible = true;
        }
    }
}
