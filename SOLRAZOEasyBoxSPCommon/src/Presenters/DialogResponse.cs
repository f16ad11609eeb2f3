using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.Presenters
{
    /// <summary>What the presenters have their dialog do once the response reaches the browser.</summary>
    internal static class DialogResponse
    {
        /// <summary>Closes the dialog with OK.</summary>
        public static void Close()
        {
            Scripts.Add("window.parent.SP.UI.ModalDialog.commonModalDialogClose(1, null);");
        }

        /// <summary>Shows the message, such as the service's refusal, in a message box.</summary>
        public static void Alert(string message)
        {
            Scripts.Add("alert(" + HttpUtility.JavaScriptStringEncode(message, true) + ");");
        }

        private static List<string> Scripts
        {
            get { return RadAjaxManager.GetCurrent((Page)HttpContext.Current.Handler).ResponseScripts; }
        }
    }
}
