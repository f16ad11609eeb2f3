using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// A message the signed-in user writes: a new one, the draft the query string's Id names (its link in Drafts), or a new one
    /// with the SharePoint items Redirect.aspx left in the session (Token=Attachments) attached. The recipients are names separated
    /// by ';' (a user's login or common name, a distribution list's name) that the service resolves before the message is sent or
    /// saved; once saved, the draft is saved and sent in place.
    /// </summary>
    public class ComposeFormView : ServiceUserControl
    {
        /// <summary>The session value Redirect.aspx leaves: the list items to attach.</summary>
        private const string AttachmentsSessionKey = "Attachments";
        private const string AttachmentsKey = "Attachments";
        private const string DraftIdKey = "DraftId";

        protected RadToolBar ComposeToolBar;
        protected Label RefusalLabel;
        protected TextBox ToTextBox;
        protected TextBox CcTextBox;
        protected TextBox BccTextBox;
        protected TextBox SubjectTextBox;
        protected CheckBox ImportantCheckBox;
        protected Repeater AttachmentsRepeater;
        protected RadEditor BodyEditor;

        public event EventHandler DraftSaved;

        public Control ActionToolbar
        {
            get { return ComposeToolBar; }
        }

        /// <summary>The draft's link in Drafts, once the message is a draft.</summary>
        private int? DraftId
        {
            get { return ViewState[DraftIdKey] as int?; }
            set { ViewState[DraftIdKey] = value; }
        }

        private List<SharePointAttachment> Attachments
        {
            get { return ViewState[AttachmentsKey] as List<SharePointAttachment> ?? new List<SharePointAttachment>(); }
            set { ViewState[AttachmentsKey] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
                return;
            int id;
            if (Request.QueryString["Token"] == "Attachments")
            {
                Attachments = Session[AttachmentsSessionKey] as List<SharePointAttachment>;
                Session.Remove(AttachmentsSessionKey);
                BindAttachments();
            }
            else if (int.TryParse(Request.QueryString["Id"], out id))
                LoadDraft(id);
        }

        private void LoadDraft(int id)
        {
            Message message;
            try
            {
                message = ServiceProxy.Execute(x => x.GetMessage(new GetMessageRequest { Id = id, MarkAsRead = false })).Message;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                ShowRefusal(refusal.Detail.Message);
                return;
            }
            DraftId = id;
            ToTextBox.Text = Names(message.To);
            CcTextBox.Text = Names(message.Cc);
            BccTextBox.Text = Names(message.Bcc);
            // Stored text is HTML-encoded: the subject box takes plain text, the editor HTML.
            SubjectTextBox.Text = Decode(message.Subject);
            BodyEditor.Content = Decode(message.Body);
            ImportantCheckBox.Checked = message.IsImportant == true;
            Attachments = message.Attachments.ToList();
            BindAttachments();
        }

        protected void ComposeToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            RefusalLabel.Visible = false;
            switch (e.Item.CommandName)
            {
                case "Send":
                    if (Call(message => ServiceProxy.Execute(x => x.SendMessage(new SendMessageRequest { Message = message }))))
                        Response.Redirect(Utility.GetFullUrl("/Inbox.aspx"));
                    break;
                case "SaveDraft":
                    if (Call(message => DraftId = ServiceProxy.Execute(x => x.SaveDraft(new SaveDraftRequest { Message = message })).Id) && DraftSaved != null)
                        DraftSaved(this, EventArgs.Empty);
                    break;
            }
        }

        protected void AttachmentsRepeater_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            List<SharePointAttachment> attachments = Attachments;
            attachments.RemoveAt(int.Parse((string)e.CommandArgument, CultureInfo.InvariantCulture));
            Attachments = attachments;
            BindAttachments();
        }

        /// <summary>
        /// Resolves the recipients' names and calls the service with the message of the form; unknown names, or a refusal, are shown
        /// to the user instead. False when nothing was called or the service refused.
        /// </summary>
        private bool Call(Action<Message> call)
        {
            string[] to = Split(ToTextBox.Text), cc = Split(CcTextBox.Text), bcc = Split(BccTextBox.Text);
            try
            {
                var request = new ResolveRecipientsRequest { Names = to.Concat(cc).Concat(bcc).ToArray() };
                ResolveRecipientsResponse resolved = ServiceProxy.Execute(x => x.ResolveRecipients(request));
                if (resolved.UnknownNames.Length > 0)
                {
                    ShowRefusal("Unknown recipient: " + string.Join("; ", resolved.UnknownNames));
                    return false;
                }
                // The principals come in the order of the names.
                call(new Message
                {
                    Id = DraftId,
                    Subject = HttpUtility.HtmlEncode(SubjectTextBox.Text),
                    Body = HttpUtility.HtmlEncode(BodyEditor.Content ?? ""),
                    IsImportant = ImportantCheckBox.Checked,
                    To = resolved.Principals.Take(to.Length).ToArray(),
                    Cc = resolved.Principals.Skip(to.Length).Take(cc.Length).ToArray(),
                    Bcc = resolved.Principals.Skip(to.Length + cc.Length).ToArray(),
                    Attachments = Attachments.ToArray()
                });
            }
            catch (FaultException<ServiceFault> refusal)
            {
                ShowRefusal(refusal.Detail.Message);
                return false;
            }
            return true;
        }

        private void BindAttachments()
        {
            AttachmentsRepeater.DataSource = Attachments;
            AttachmentsRepeater.DataBind();
        }

        private void ShowRefusal(string message)
        {
            RefusalLabel.Text = HttpUtility.HtmlEncode(message);
            RefusalLabel.Visible = true;
        }

        /// <summary>The names of a recipients box, separated by ';'.</summary>
        private static string[] Split(string names)
        {
            return names.Split(';').Select(name => name.Trim()).Where(name => name.Length > 0).ToArray();
        }

        /// <summary>The recipients as a box takes them: a user's login name, a distribution list's name.</summary>
        private static string Names(Principal[] principals)
        {
            return string.Join("; ", (principals ?? new Principal[0]).Select(principal =>
            {
                User user = principal as User;
                return user != null ? user.LoginName : Decode(((DistributionList)principal).Name);
            }));
        }

        private static string Decode(string text)
        {
            return HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(text));
        }
    }
}
