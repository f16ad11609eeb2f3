/*
 * Dialog for creating or editing a folder's name and description, acting as the view for
 * FolderDetailPresenter. The presenter is built in OnInit, initialized on the first request, and
 * asked to save when the save button is clicked. The folder's identity is kept in Session under
 * two separate keys, while the version is kept in ViewState for this page only.
 */
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SOLRAZO.EasyBox.SPCommon;
using SOLRAZO.EasyBox.SPCommon.Views;
using SOLRAZO.EasyBox.SPCommon.Presenters;
using System.Web.UI.WebControls;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{

    public partial class FolderDetail : DialogPage, IFolderDetailView
    {
        private FolderDetailPresenter _presenter;

       
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _presenter = new FolderDetailPresenter(this);
            SaveButton.Click += new EventHandler(SaveButton_Click);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base load comes first here, unlike the pages that set proxies before it.
            base.OnLoad(e);
            #region Ajax Settings

            // Postbacks from the button panel refresh the panel itself and the input manager
            // through Ajax.
            AjaxManager.AjaxSettings.AddAjaxSetting(ButtonPanel, ButtonPanel);
            AjaxManager.AjaxSettings.AddAjaxSetting(ButtonPanel, RadInputManager1);

            #endregion
        }
        #region IFolderDetailView Members

        /// <summary>
        /// Id and FolderId use different Session keys, so setting one does not change the other.
        /// </summary>
        public int? Id
        {
            get
            {
                return Session["_FolderId"] as int?;
            }
            set
            {
                Session["_FolderId"] = value;
            }
        }


        public int? FolderId
        {
            get
            {
                return Session["__FolderId"] as int?;
            }
            set
            {
                Session["__FolderId"] = value;
            }
        }
        public byte[] Version
        {
            get
            {
                return ViewState["FolderVersion"] as byte[];
            }
            set
            {
                ViewState["FolderVersion"] = value;
            }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Only FolderId is cleared before Initialize; Id keeps whatever Session already
                // holds.
                FolderId = null;
                _presenter.Initialize();

            }
            

            

           
            // Set the default button and focus
            
            Form.DefaultButton = SaveButton.UniqueID;
            Form.DefaultFocus = NameTextBox.ClientID;
        }

        protected void SaveButton_Click(object sender, EventArgs e)
        {
            _presenter.Save();
        }

        public string Name
        {
            get
            {
                return NameTextBox.Text;
            }
            set
            {
                // Decoded twice like the other dialogs, so text stored HTML-encoded twice shows as
                // plain characters.
                NameTextBox.Text = System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.HtmlDecode(value));
            }
        }

        public string Description
        {
            get
            {
                return DescriptionTextBox.Text;
            }
            set
            {
                DescriptionTextBox.Text = System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.HtmlDecode(value));
            }
        }

       
    }

    
}
