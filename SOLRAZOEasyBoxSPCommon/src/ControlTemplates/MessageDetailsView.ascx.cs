using System;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// One message of the signed-in user, read through the service, which marks it read. Its attachments are links: opening one
    /// records the opening and leads to the SharePoint item. The buttons open the message and its delivery report in dialogs; in Drafts,
    /// a link opens the draft in the compose page.
    /// </summary>
    public class MessageDetailsView : UserControl
    {
        protected Panel MessageContainer;
        protected Label RefusalLabel;
        protected Panel MessagePanel;
        protected Panel DialogButtonsPanel;
        protected Button OpenButton;
        protected Button ReportButton;
        protected HyperLink EditLink;
        protected Label SubjectLabel;
        protected Label ImportantLabel;
        protected Label FromLabel;
        protected Label ToLabel;
        protected Label CcLabel;
        protected PlaceHolder BccPlaceHolder;
        protected Label BccLabel;
        protected Label DateLabel;
        protected Repeater AttachmentsRepeater;
        protected Literal BodyLiteral;

        public EasyBoxServiceProxy ServiceProxy { get; set; }

        /// <summary>The panel holding the view, refreshed with it.</summary>
        public Control ContainerPanel
        {
            get { return MessageContainer; }
        }

        /// <summary>
        /// The link id of the message (its id in a folder). Once set, what was set; before, the query string's MessageInFolderId
        /// (the notice e-mail's link) or Id (the dialog's).
        /// </summary>
        public int? Id
        {
            get
            {
                if (ViewState["IdSet"] != null)
                    return ViewState["Id"] as int?;
                int id;
                if (int.TryParse(Request.QueryString["MessageInFolderId"] ?? Request.QueryString["Id"], out id))
                    return id;
                return null;
            }
            set
            {
                ViewState["IdSet"] = true;
                ViewState["Id"] = value;
            }
        }

        public bool OpenDialogButtonsVisible
        {
            set { DialogButtonsPanel.Visible = value; }
        }

        /// <summary>
        /// Mono's page compiler cannot tell the markup's ID from the <see cref="Id"/> property and passes it to the control as a
        /// plain attribute; the control takes it back as its ID.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            if (ID == null)
                ID = Attributes["id"];
            base.OnInit(e);
        }

        /// <summary>The message is read at the end of the request, once the page's events have set <see cref="Id"/>.</summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            MessagePanel.Visible = false;
            RefusalLabel.Visible = false;
            if (!Id.HasValue)
                return;
            int id = Id.Value;
            Message message;
            try
            {
                message = ServiceProxy.Execute(x => x.GetMessage(new GetMessageRequest { Id = id, MarkAsRead = true })).Message;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                RefusalLabel.Text = HttpUtility.HtmlEncode(refusal.Detail.Message);
                RefusalLabel.Visible = true;
                return;
            }

            // Stored text is HTML-encoded: the subject is decoded to plain text and encoded once; the body is HTML.
            SubjectLabel.Text = HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(message.Subject)));
            BodyLiteral.Text = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(message.Body));
            ImportantLabel.Visible = message.IsImportant == true;
            FromLabel.Text = Names(new Principal[] { message.From });
            ToLabel.Text = Names(message.To);
            CcLabel.Text = Names(message.Cc);
            // The service gives the BCC recipients to the sender and administrators only.
            BccPlaceHolder.Visible = message.Bcc != null && message.Bcc.Length > 0;
            BccLabel.Text = Names(message.Bcc);
            DateLabel.Text = HttpUtility.HtmlEncode(message.Date.ToString("g"));
            AttachmentsRepeater.DataSource = message.Attachments;
            AttachmentsRepeater.DataBind();
            MessagePanel.Visible = true;
            if (DialogButtonsPanel.Visible)
            {
                OpenButton.OnClientClick = DialogScript(Utility.GetFullUrl("/MessageDetail.aspx?Id=" + id), "Message");
                ReportButton.OnClientClick = DialogScript(Utility.GetFullUrl("/MessageReport.aspx?MessageId=" + message.MessageId), "Delivery report");
                // A draft opens in the compose page, to be edited and sent.
                Folder folder = EasyBoxSession.CurrentFolder;
                EditLink.Visible = folder != null && folder.Name == "Drafts";
                if (EditLink.Visible)
                    EditLink.NavigateUrl = Utility.GetFullUrl("/Compose.aspx?Id=" + id);
            }
        }

        /// <summary>Records that the signed-in user opened the attachment, then sends the browser to the SharePoint item.</summary>
        protected void AttachmentLink_Command(object sender, CommandEventArgs e)
        {
            int attachmentId = int.Parse((string)e.CommandArgument);
            int id = Id.Value;
            ServiceProxy.Execute(x => x.MarkAttachmentOpened(new MarkAttachmentOpenedRequest { AttachmentId = attachmentId }));
            Message message = ServiceProxy.Execute(x => x.GetMessage(new GetMessageRequest { Id = id })).Message;
            Response.Redirect(ItemUrl(message.Attachments.Single(a => a.Id == attachmentId)));
        }

        /// <summary>The url of the attachment's list item: its web's url, the list and the item's name.</summary>
        private static string ItemUrl(SharePointAttachment attachment)
        {
            using (var site = new SPSite(attachment.SiteGuid))
            using (SPWeb web = site.OpenWeb(attachment.WebGuid))
            {
                SPList list = web.Lists[attachment.ListGuid];
                SPListItem item = list.GetItemByUniqueId(attachment.ItemGuid);
                return web.Url.TrimEnd('/') + "/" + Uri.EscapeDataString(list.Title) + "/" + Uri.EscapeDataString(item.Name);
            }
        }

        /// <summary>The recipients' names, HTML-encoded: a user's common name, else the login; a distribution list's name.</summary>
        private static string Names(Principal[] principals)
        {
            return HttpUtility.HtmlEncode(string.Join("; ", (principals ?? new Principal[0]).Select(principal =>
            {
                User user = principal as User;
                if (user == null)
                    return HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(((DistributionList)principal).Name));
                return string.IsNullOrEmpty(user.CommonName) ? user.LoginName : user.CommonName;
            })));
        }

        /// <summary>A button's click script that opens the url in SharePoint's modal dialog.</summary>
        private static string DialogScript(string url, string title)
        {
            return string.Format("SP.UI.ModalDialog.showModalDialog({{url: {0}, title: {1}, width: 800, height: 600}}); return false;",
                HttpUtility.JavaScriptStringEncode(url, true), HttpUtility.JavaScriptStringEncode(title, true));
        }
    }
}
