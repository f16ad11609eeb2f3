/*
 * Dialog hosting the delivery report grid, which receives the page's service proxy on each load
 * before base.OnLoad runs.
 */
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.ControlTemplates;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SOLRAZO.EasyBox.SPCommon;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class MessageReport : DialogPage
    {
        protected override void OnLoad(EventArgs e)
        {
            #region Set Service Proxy Reference

            DeliveryReportGridView1.ServiceProxy = ServiceProxy;

            #endregion

            base.OnLoad(e);
        }

    }
}
