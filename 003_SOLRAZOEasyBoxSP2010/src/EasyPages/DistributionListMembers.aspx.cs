/*
 * Dialog showing a distribution list's name, description and type icon above a members grid,
 * acting as the view for DistributionListDetailPresenter. It reads the same Session keys as the
 * detail dialog, so the list chosen there is the one initialized here on the first load. Name and
 * description are decoded and then encoded for display, and the type picks the icon.
 */
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Microsoft.SharePoint.WebControls;
using SOLRAZO.EasyBox.SPCommon.Views;
using SOLRAZO.EasyBox.SPCommon;
using SOLRAZO.EasyBox.SPCommon.Presenters;

namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class DistributionListMembers : DialogPage, IDistributionListDetailView
    {
        private DistributionListDetailPresenter _presenter;

        protected override void OnInit(EventArgs e)
        {
            
            base.OnInit(e);
            _presenter = new DistributionListDetailPresenter(this);
            
        }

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


        public int? DistributionListId
        {
            get
            {
                return Session["_DistributionListId"] as int?;
            }
            set
            {
                Session["_DistributionListId"] = value;
            }
        }

      

        protected override void OnLoad(EventArgs e)
        {

            #region Set Service Proxy Reference

            // Assigned on every request, postbacks included, before base.OnLoad runs.
            DistributionListMembersGridView.ServiceProxy = ServiceProxy;

            #endregion

            # region ViewState Values Not Passed To Page On Refresh

            if (!IsPostBack)
            {

                #region Initialize for first time load

                // Runs on the first request only; postbacks rely on the ViewState values such as
                // Version and DistributionListType.
                _presenter.Initialize();
                
                
                #endregion

            }

            #endregion            
            
            base.OnLoad(e);
        }


     

        public string Name
        {
            get
            {
                // Decodes the label text, so the caller gets back the plain name that the setter
                // encoded.
                return System.Web.HttpUtility.HtmlDecode(NameLabel.Text);
            }
            set
            {
                // Decoded twice, then encoded once, so the label shows text literally. For
                // example, "&amp;lt;b&amp;gt;" becomes "<b>" and then "&lt;b&gt;", which displays
                // as "<b>" rather than as markup.
                NameLabel.Text = System.Web.HttpUtility.HtmlEncode(System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.HtmlDecode(value)));
            }
        }

        public string DistributionListType
        {
            get
            {
                return ViewState["DistributionListType"] as string;
            }
            set
            {
                // Any value other than "Global" or "Local" is still stored, but it leaves the
                // image and tooltip unchanged.
                ViewState["DistributionListType"] = value;
                // Set the appropriate distribution list image to reflect the type.                
                switch (value)
                {
                    case "Global":
                        DistributionListTypeImage.ImageUrl ="~/_layouts/Images/SOLRAZO.EasyBox.SPCommon/dl_global.png";
                        DistributionListTypeImage.ToolTip = "Global Distribution List";   
                        break;
                    case "Local":
                        DistributionListTypeImage.ImageUrl = "~/_layouts/Images/SOLRAZO.EasyBox.SPCommon/dl_local.png";
                        DistributionListTypeImage.ToolTip = "Local Distribution List";   
                        break;
                }
            }
        }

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

        public string Description
        {
            get
            {
                return DescriptionLiteral.Text;
            }
            set
            {
                // Encode mode makes the literal HTML-encode the decoded text when rendering, so
                // any markup in the description displays as text.
                DescriptionLiteral.Mode = System.Web.UI.WebControls.LiteralMode.Encode;
                DescriptionLiteral.Text = System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.HtmlDecode(value));
            }
        }

       

        


        
    }
}
