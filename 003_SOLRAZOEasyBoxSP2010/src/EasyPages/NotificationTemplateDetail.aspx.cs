/*
 * Dialog page that serves as the view for a NotificationTemplatePresenter, mapping the template's
 * title, HTML body, id, version and CanDelete flag to page controls and state. The presenter is
 * created in OnInit, fills the view once through Initialize on the first request, and runs Save
 * when the Save button posts back. The id is kept in session state and the version in this page's
 * view state.
 */
using System;
using System.Web;
using SOLRAZO.EasyBox.SPCommon;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.Presenters;
using SOLRAZO.EasyBox.SPCommon.Views;


namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public class NotificationTemplateDetail : DialogPage, INotificationTemplateView
    {
        private NotificationTemplatePresenter _presenter;

        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected System.Web.UI.WebControls.TextBox TitleTextBox;
        protected Telerik.Web.UI.RadEditor HtmlTemplateEditor;
        protected System.Web.UI.WebControls.Panel ButtonPanel;
        protected System.Web.UI.WebControls.Button SaveButton;
        protected System.Web.UI.WebControls.Button DiscardButton;
        protected Telerik.Web.UI.RadInputManager RadInputManager1;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _presenter = new NotificationTemplatePresenter(this);

            SaveButton.Click += SaveButton_Click;
        }

        #region INotificationTemplateView Members

        public int? Id
        {
            get { return Session["NotificationTemplateId"] as int?; }
            set { Session["NotificationTemplateId"] = value; }
        }

        public string NotificationTitle
        {
            get { return TitleTextBox.Text; }
            set { TitleTextBox.Text = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(value)); }
        }

        public string HtmlTemplate
        {
            get { return HtmlTemplateEditor.Content; }
            // Uses the same double HTML decoding as the title, so text encoded twice arrives in
            // the editor as plain markup.
            set { HtmlTemplateEditor.Content = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(value)); }
        }

        public bool CanDelete
        {
            // Reads back only the Save button's visibility, which the setter keeps in step with
            // the other four settings.
            get { return SaveButton.Visible; }
            set
            {
                // False switches off the input manager and disables and hides both buttons,
                // leaving no button on this page that saves.
                RadInputManager1.Enabled = value;
                SaveButton.Enabled = value;
                DiscardButton.Enabled = value;
                SaveButton.Visible = value;
                DiscardButton.Visible = value;
            }
        }

        public byte[] Version
        {
            get { return this.ViewState["NotificationTemplateVersion"] as byte[]; }
            set { this.ViewState["NotificationTemplateVersion"] = value; }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Ajax requests started inside ButtonPanel refresh ButtonPanel and the input manager;
            // these settings are registered on every request, not only the first.
            AjaxManager.AjaxSettings.AddAjaxSetting(ButtonPanel, ButtonPanel);
            AjaxManager.AjaxSettings.AddAjaxSetting(ButtonPanel, RadInputManager1);

            if (!IsPostBack)
            {
                _presenter.Initialize();
            }
        }

        protected void SaveButton_Click(object sender, EventArgs e)
        {
            _presenter.Save();
        }
    }
}
