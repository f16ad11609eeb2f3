/*
 * Dialog showing one message, with the dialog-opening buttons hidden.
 */
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using System;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class MessageDetail : DialogPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
            #region Set Service Proxy Reference

            MessageDetailsView.ServiceProxy = ServiceProxy;
            MessageDetailsView.OpenDialogButtonsVisible = false;

            #endregion


            // With no message id the view is hidden; otherwise the same id is assigned back to the
            // view.
            int? messageId = MessageDetailsView.Id;
            if (!messageId.HasValue)
                MessageDetailsView.Visible = false;
            else
                MessageDetailsView.Id = messageId;
        }

    }
}
