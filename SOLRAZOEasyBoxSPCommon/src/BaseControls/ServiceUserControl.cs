using System;
using System.Web.UI;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon.BaseControls
{
    /// <summary>What the EasyBox user controls share: the service proxy the page gives, else one of the control's own.</summary>
    public abstract class ServiceUserControl : UserControl
    {
        private EasyBoxServiceProxy _serviceProxy;
        private bool _ownsServiceProxy;

        public EasyBoxServiceProxy ServiceProxy
        {
            get
            {
                if (_serviceProxy == null)
                {
                    _serviceProxy = new EasyBoxServiceProxy();
                    _ownsServiceProxy = true;
                }
                return _serviceProxy;
            }
            set { _serviceProxy = value; }
        }

        protected override void OnUnload(EventArgs e)
        {
            if (_ownsServiceProxy)
                _serviceProxy.Dispose();
            base.OnUnload(e);
        }
    }
}
