/*
 * Page that turns its query string into a redirect to an EasyBox page. With no To value it goes to
 * Inbox.aspx; To selects Compose.aspx for Message or Notes.aspx for Note. Type=Attachments first
 * stores SharePoint list items as attachments in the session, then redirects with
 * Token=Attachments. Any other Type issues no redirect, so this page renders normally.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SOLRAZO.EasyBox.SPCommon;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Guid = System.Guid;
using System.Collections.Specialized;
using Microsoft.SharePoint;
using System.Linq;

namespace SOLRAZO.EasyBox.SP2010
{
    public class Redirect : System.Web.UI.Page
    {
        private string _redirectUrl;
        protected override void OnLoad(EventArgs e)
        {
  			base.OnLoad(e);

            string redirectTo = Request.QueryString["To"];

            if (string.IsNullOrEmpty(redirectTo))
            {
                Response.Redirect(Utility.GetFullUrl("/Inbox.aspx"));
            }
            else
            {
                switch (redirectTo)
                {
                    case "Message":
                        _redirectUrl = Utility.GetFullUrl("/Compose.aspx");
                        break;
                    case "Note":
                        _redirectUrl = Utility.GetFullUrl("/Notes.aspx");
                        break;
                }

                string type = Request.QueryString["Type"];

                switch (type)
                {
                    case "Attachments":
                        // The session is filled before Response.Redirect, which ends the response.
                        GetAttachmentToken(Request.QueryString);
                        Response.Redirect(_redirectUrl + "?Token=Attachments");
                        break;
                }
            }
        }

        /// <summary>
        /// Reads Source as a site URL, ListId as a GUID and ItemIds as comma-separated integers.
        /// For ItemIds 3,7 it stores two attachments, each with the item's unique ID and display
        /// name plus the list, web and site IDs. A missing parameter, a malformed GUID or number,
        /// or an unknown item raises an exception, and no session value is set.
        /// </summary>
        private void GetAttachmentToken(NameValueCollection nameValueCollection)
        {
            string siteUrl = nameValueCollection["Source"];
            Guid listId = new Guid(nameValueCollection["ListId"]);
            string[] itemIds = nameValueCollection["ItemIds"].Split(',');

            var sharePointAttachments = new List<SharePointAttachment>();

            using (var site = new SPSite(siteUrl))
            {
                using (var web = site.OpenWeb())
                {
                    var spList = web.Lists[listId];

                    // The Select chain is lazy; AddRange enumerates it here, inside both using
                    // blocks, while the site and web are still open.
                    sharePointAttachments.AddRange(itemIds.Select(idString => spList.GetItemById(int.Parse(idString)))
                                                     .Select(item =>
                                                             new SharePointAttachment()
                                                             {
                                                                 ItemGuid = item.UniqueId,
                                                                 ListGuid = listId,
                                                                 WebGuid = web.ID,
                                                                 SiteGuid = site.ID,
                                                                 Title = item.DisplayName
                                                             }));

                }
            }

            // Replaces any earlier attachment list stored in this session.
            Session["Attachments"] = sharePointAttachments;
        }
    }
}
