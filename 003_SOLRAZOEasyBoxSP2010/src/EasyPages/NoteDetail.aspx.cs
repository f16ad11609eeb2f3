/*
 * Dialog page that serves as the view for a NotePresenter, mapping the note's title, HTML
 * description, attachments, id and version to page controls and state. The presenter is built in
 * OnInit, fills the view once through Initialize on the first request, and runs Save when the Save
 * button posts back. The note id is kept in session state, so it is shared with other pages of the
 * same session, while the version travels in this page's view state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SOLRAZO.EasyBox.SPCommon;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.Presenters;
using SOLRAZO.EasyBox.SPCommon.Views;

namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public class NoteDetail : DialogPage, INoteView
    {
        private NotePresenter _presenter;

        protected SOLRAZO.EasyBox.SPCommon.ControlTemplates.AttachmentsListView AttachmentsListView;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected System.Web.UI.WebControls.TextBox TitleTextBox;
        protected Telerik.Web.UI.RadEditor DescriptionEditor;
        protected System.Web.UI.WebControls.Panel ButtonPanel;
        protected System.Web.UI.WebControls.Button SaveButton;
        protected System.Web.UI.WebControls.Button DiscardButton;
        protected Telerik.Web.UI.RadInputManager RadInputManager1;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _presenter = new NotePresenter(this);

            SaveButton.Click += SaveButton_Click;
        }

        #region INoteView Members

        public int? Id
        {
            // Returns null when no NoteId has been stored or when the stored object is not an int.
            get { return Session["NoteId"] as int?; }
            set { Session["NoteId"] = value; }
        }

        public string Description
        {
            get { return DescriptionEditor.Content; }
            // Decodes twice, so text encoded twice, such as &amp;lt;p&amp;gt;, reaches the editor
            // as <p>; the getter returns the editor content unchanged.
            set { DescriptionEditor.Content = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(value)); }
        }

        public IList<SharePointAttachment> AttachmentCollection
        {
            get { return AttachmentsListView.DataSource; }
            set
            {
                // A non-empty list queues the client showAttachments() script and binds a copy
                // made by ToList; null or an empty list clears the binding and queues no script.
                if (value != null && value.Count > 0)
                {
                    AjaxManager.ResponseScripts.Add("showAttachments();");
                    AttachmentsListView.DataSource = value.ToList();
                }
                else
                    AttachmentsListView.DataSource = null;
            }
        }

        public byte[] Version
        {
            get { return this.ViewState["NoteVersion"] as byte[]; }
            set { this.ViewState["NoteVersion"] = value; }
        }

        public string NoteTitle
        {
            get { return TitleTextBox.Text; }
            set { TitleTextBox.Text = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(value)); }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            AttachmentsListView.ServiceProxy = ServiceProxy;
            AjaxManager.AjaxSettings.AddAjaxSetting(ButtonPanel, ButtonPanel);
            AjaxManager.AjaxSettings.AddAjaxSetting(ButtonPanel, RadInputManager1);

            // Initialize runs only on the first request, because on postbacks the controls hold
            // the posted values and a second Initialize could overwrite them.
            if (!IsPostBack)
                _presenter.Initialize();
        }

        protected void SaveButton_Click(object sender, EventArgs e)
        {
            _presenter.Save();
        }
    }
}
