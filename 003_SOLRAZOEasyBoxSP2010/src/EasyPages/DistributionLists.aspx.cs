/*
 * Hosts the distribution list control in CreateAndFetchAllLists mode and gives it the page's
 * service proxy on each load.
 */
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using System;
using SOLRAZO.EasyBox.SPCommon;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{

    public partial class DistributionLists : ApplicationPage
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The mode is set in OnInit, before OnLoad assigns the proxy.
            DistributionListControl1.CreateAndFetchMode = DistributionListManagementMode.CreateAndFetchAllLists;
        }

        protected override void OnLoad(EventArgs e)
        {
            #region Set Service Proxy Reference

            DistributionListControl1.ServiceProxy = ServiceProxy;

            #endregion

            base.OnLoad(e);
        }
    }

    

    
}
