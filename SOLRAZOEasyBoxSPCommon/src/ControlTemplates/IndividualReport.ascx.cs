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
    /// The report of the user the query string names (UserId): the messages received and sent and the quota used, and for each of
    /// the user's folders the messages it held between two days (both included; the last 30 days at first) and their size.
    /// </summary>
    public class IndividualReport : ServiceUserControl
    {
        private const string DateFormat = "yyyy-MM-dd";

        protected Label MessageLabel;
        protected Label LoginNameLabel;
        protected Label CommonNameLabel;
        protected Label ReceivedLabel;
        protected Label SentLabel;
        protected Label QuotaUsedLabel;
        protected Label QuotaLimitLabel;
        protected Label QuotaPercentageLabel;
        protected Panel PeriodPanel;
        protected TextBox FromTextBox;
        protected TextBox ToTextBox;
        protected Button ShowButton;
        protected RadGrid FoldersGrid;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
                return;
            ToTextBox.Text = DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture);
            FromTextBox.Text = DateTime.Today.AddDays(-30).ToString(DateFormat, CultureInfo.InvariantCulture);
            LoadReport();
        }

        protected void ShowButton_Click(object sender, EventArgs e)
        {
            LoadReport();
        }

        private void LoadReport()
        {
            MessageLabel.Visible = false;
            DateTime from, to;
            if (!DateTime.TryParseExact(FromTextBox.Text.Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
                || !DateTime.TryParseExact(ToTextBox.Text.Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out to))
            {
                Show("The dates are written " + DateFormat + ".");
                return;
            }
            // The last day counts whole: the period ends at the start of the next one.
            var request = new GetUserReportRequest { UserId = int.Parse(Request.QueryString["UserId"], CultureInfo.InvariantCulture), From = from, To = to.AddDays(1) };
            GetUserReportResponse response;
            try
            {
                response = ServiceProxy.Execute(x => x.GetUserReport(request));
            }
            catch (FaultException<ServiceFault> refusal)
            {
                Show(refusal.Detail.Message);
                return;
            }
            UserReportEntry report = response.Report;
            LoginNameLabel.Text = HttpUtility.HtmlEncode(report.LoginName);
            CommonNameLabel.Text = HttpUtility.HtmlEncode(report.CommonName);
            ReceivedLabel.Text = report.MessageReceivedCount.ToString(CultureInfo.CurrentCulture);
            SentLabel.Text = report.MessageSentCount.ToString(CultureInfo.CurrentCulture);
            QuotaUsedLabel.Text = string.Format(CultureInfo.CurrentCulture, "{0}", report.QuotaUsed);
            QuotaLimitLabel.Text = string.Format(CultureInfo.CurrentCulture, "{0}", report.QuotaLimit);
            QuotaPercentageLabel.Text = string.Format(CultureInfo.CurrentCulture, "{0:0.##}", report.QuotaPercentage);
            // Stored folder names are HTML-encoded; the grid encodes the text it shows.
            FoldersGrid.DataSource = response.Folders.Select(f => new { FolderName = Decode(f.FolderName), f.MessageCount, f.Size }).ToList();
            FoldersGrid.DataBind();
        }

        /// <summary>Shows a message (a refusal, a date not understood) above the report.</summary>
        private void Show(string message)
        {
            MessageLabel.Text = HttpUtility.HtmlEncode(message);
            MessageLabel.Visible = true;
        }
    }
}
