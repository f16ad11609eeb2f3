using System;
using System.Web.UI;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.BaseControls
{
    /// <summary>What the EasyBox pages and dialogs share: the service proxy of the request and the page's ajax manager.</summary>
    public abstract class BasePage : Page
    {
        private EasyBoxServiceProxy _serviceProxy;

        protected EasyBoxServiceProxy ServiceProxy
        {
            get { return _serviceProxy ?? (_serviceProxy = new EasyBoxServiceProxy()); }
        }

        /// <summary>The page's ajax manager; one is added to the form when the markup has none.</summary>
        protected RadAjaxManager AjaxManager
        {
            get
            {
                RadAjaxManager manager = RadAjaxManager.GetCurrent(this);
                if (manager == null)
                {
                    manager = new RadAjaxManager { ID = "AjaxManager" };
                    Form.Controls.Add(manager);
                    Items[typeof(RadAjaxManager)] = manager;
                }
                return manager;
            }
        }

        protected override void OnUnload(EventArgs e)
        {
            if (_serviceProxy != null)
                _serviceProxy.Dispose();
            base.OnUnload(e);
        }
    }
}
