using System;
using System.Web;
using System.Web.UI;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Telerik.Web.UI;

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

        /// <summary>
        /// Opens a page of the EasyBox pages in SharePoint's modal dialog once the response reaches the browser; the page holding the
        /// control is requested anew when the dialog closes with OK (a reload would post the form that opened the dialog once more).
        /// </summary>
        protected void OpenDialog(string pageUrl, string title)
        {
            string script = string.Format(
                "SP.UI.ModalDialog.showModalDialog({{url: {0}, title: {1}, width: 800, height: 600, dialogReturnValueCallback: function (result) {{ if (result === SP.UI.DialogResult.OK) window.location.href = {2}; }}}});",
                HttpUtility.JavaScriptStringEncode(Utility.GetFullUrl(pageUrl), true),
                HttpUtility.JavaScriptStringEncode(title, true),
                HttpUtility.JavaScriptStringEncode(Request.Path, true));
            RadAjaxManager.GetCurrent(Page).ResponseScripts.Add(script);
        }

        /// <summary>Shows a message box once the response reaches the browser.</summary>
        protected void Alert(string title, string message)
        {
            RadAjaxManager.GetCurrent(Page).ResponseScripts.Add("alert(" + HttpUtility.JavaScriptStringEncode(title + "\n\n" + message, true) + ");");
        }

        /// <summary>Stored text, encoded on its way in, as plain text.</summary>
        protected static string Decode(string text)
        {
            return HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(text));
        }

        protected override void OnUnload(EventArgs e)
        {
            if (_ownsServiceProxy)
                _serviceProxy.Dispose();
            base.OnUnload(e);
        }
    }
}
