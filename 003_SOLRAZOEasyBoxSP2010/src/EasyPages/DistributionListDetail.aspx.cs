/*
 * Dialog for creating or editing a distribution list's name and description, acting as the view
 * for DistributionListDetailPresenter, which is initialized on the first request and asked to save
 * on click. The list's identity lives in Session under two keys, Id and DistributionListId, so it
 * survives across postbacks and dialogs, while version and type live in ViewState for this page
 * only. The type setter shows or hides the save, discard and members buttons based on the
 * session's create-and-fetch mode and whether the current user is an admin.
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

    public partial class DistributionListDetail : DialogPage, IDistributionListDetailView
    {
        /// <summary>
        /// Created in OnInit so it exists before Page_Load calls Initialize and before any click
        /// handler runs.
        /// </summary>
        private DistributionListDetailPresenter _presenter;
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _presenter = new DistributionListDetailPresenter(this);
            SaveButton.Click += new EventHandler(SaveButton_Click);
        }



        /// <summary>
        /// Read from Session under the same key that DistributionListMembers uses, which links the
        /// two dialogs.
        /// </summary>
        public int? Id
        {
            get
            {
                return Session["DistributionListId"] as int?;
            }
            set
            {
                Session["DistributionListId"] = value;
            }
        }

        /// <summary>
        /// Kept in ViewState as raw bytes so it returns to the presenter on postback; it is null
        /// until set.
        /// </summary>
        public byte[] Version
        {
            get
            {
                return ViewState["DistributionListVersion"] as byte[];
            }
            set
            {
                ViewState["DistributionListVersion"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Cleared before Initialize so the members button starts hidden and disabled until
                // a list id is assigned.
                DistributionListId = null;
                _presenter.Initialize();

            }

            #region Ajax Settings

            AjaxManager.AjaxSettings.AddAjaxSetting(ButtonPanel, ButtonPanel);
            AjaxManager.AjaxSettings.AddAjaxSetting(ButtonPanel, RadInputManager1);

            #endregion

            

           
            // Set the default button and focus
            
            Form.DefaultButton = SaveButton.UniqueID;
            Form.DefaultFocus = NameTextBox.ClientID;
        }

        protected void SaveButton_Click(object sender, EventArgs e)
        {
            _presenter.Save();
        }

        protected void ViewEditMembersButton_Click(object sender, EventArgs e)
        {
            // Changes are saved first only when the list is local or the user is an admin; other
            // users just navigate.
            if (DistributionListType.Equals("Local") || ApplicationController.GetCurrentUser(ServiceProxy).IsAdmin)
                _presenter.Save();
            
            _presenter.Navigate();
        }

        public string Name
        {
            get
            {
                return NameTextBox.Text;
            }
            set
            {
                // The value is HTML-decoded twice, so text encoded twice shows as plain
                // characters; e.g. "&amp;amp;" becomes "&".
                NameTextBox.Text = System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.HtmlDecode(value));
            }
        }

        public string DistributionListType
        {
            get
            {


                // With no list id the list is new, so its type follows the session mode: Global
                // only for CreateAndFetchGlobalLists, and Local otherwise, including when no mode
                // is stored.
                if (!Id.HasValue)
                {

                    object o = Session["DistributionListCreateAndFetchMode"];
                    if (o is DistributionListManagementMode)
                        if (((DistributionListManagementMode)o) == DistributionListManagementMode.CreateAndFetchGlobalLists)
                            return "Global";
                    return "Local";
                }
                else
                {
                    return ViewState["DistributionListType"] as string;
                }
            }
            set
            {
                ViewState["DistributionListType"] = value;

                User CurrentUser = ApplicationController.GetCurrentUser(ServiceProxy);
                object o = Session["DistributionListCreateAndFetchMode"];
                // Without a mode in the session, the buttons keep their current state.
                if (!(o is DistributionListManagementMode))
                    return;

                // A non-admin opening a global list in all-lists mode can only view members, so
                // save and discard are hidden. A non-admin in any other case leaves the buttons
                // unchanged.
                if ((DistributionListManagementMode)o == DistributionListManagementMode.CreateAndFetchAllLists && !CurrentUser.IsAdmin && value != null && value.Equals("Global"))
                {
                    SaveButton.Visible = false;
                    DiscardButton.Visible = false;
                    ViewEditMembersButton.Visible = true;

                    ViewEditMembersButton.Text = "View Members";
                }
                else if (CurrentUser.IsAdmin)
                {
                    SaveButton.Visible = true;
                    DiscardButton.Visible = true;
                    ViewEditMembersButton.Visible = true;

                    ViewEditMembersButton.Text = "View/Edit Members";
                }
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

        public int? DistributionListId
        {
            get
            {
                return Session["_DistributionListId"] as int?;
            }
            set
            {
                Session["_DistributionListId"] = value;
                // For example, null hides and disables the members button, and 5 shows and enables
                // it.
                ViewEditMembersButton.Enabled = ViewEditMembersButton.Visible = !value.HasValue ? false : true;

            }
        }

       
    }

    
}
