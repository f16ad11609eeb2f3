/*
 * Dialog page that shows an individual report control, which receives the page's ServiceProxy in
 * OnLoad before base.OnLoad raises the Load event.
 */
using System;
using SOLRAZO.EasyBox.SPCommon.BaseControls;

namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public class UserReportDetail : DialogPage
    {
        public SOLRAZO.EasyBox.SPCommon.ControlTemplates.IndividualReport IndividualReport;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected override void OnLoad(EventArgs e)
        {
            IndividualReport.ServiceProxy = ServiceProxy;
            base.OnLoad(e);
        }

    }
}
