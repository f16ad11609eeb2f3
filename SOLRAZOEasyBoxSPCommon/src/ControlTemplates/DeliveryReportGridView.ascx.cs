using System;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// The delivery report of the message the query string names (MessageId), a page at a time: for each recipient, the message
    /// and each attachment, when it was opened. Only the sender and administrators may read it; anyone else is shown the refusal.
    /// </summary>
    public class DeliveryReportGridView : ServiceUserControl
    {
        protected Label RefusalLabel;
        protected RadGrid ReportGrid;


        protected void ReportGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            var request = new GetDeliveryReportRequest
            {
                MessageId = int.Parse(Request.QueryString["MessageId"]),
                PageNumber = ReportGrid.CurrentPageIndex + 1,
                PageSize = ReportGrid.PageSize
            };
            GetDeliveryReportResponse report;
            try
            {
                report = ServiceProxy.Execute(x => x.GetDeliveryReport(request));
            }
            catch (FaultException<ServiceFault> refusal)
            {
                RefusalLabel.Text = HttpUtility.HtmlEncode(refusal.Detail.Message);
                RefusalLabel.Visible = true;
                ReportGrid.Visible = false;
                return;
            }
            ReportGrid.VirtualItemCount = report.TotalCount;
            ReportGrid.DataSource = report.Entries.Select(entry => new
            {
                Recipient = string.IsNullOrEmpty(entry.Recipient.CommonName) ? entry.Recipient.LoginName : entry.Recipient.CommonName,
                Item = entry.AttachmentTitle ?? "Message",
                Opened = entry.Opened.HasValue ? entry.Opened.Value.ToString("g") : "Not opened"
            }).ToList();
        }

    }
}
