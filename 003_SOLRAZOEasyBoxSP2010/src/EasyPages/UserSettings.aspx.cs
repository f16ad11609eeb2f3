/*
 * Application page that holds the user settings form view inside splitter panes; its only
 * behaviour is to pass the page's ServiceProxy to that form.
 */
using System;
using SOLRAZO.EasyBox.SPCommon.BaseControls;

namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public class UserSettings : ApplicationPage
    {
        protected SOLRAZO.EasyBox.SPCommon.ControlTemplates.UserSettingsFormView UserSettingsFormView;
        protected System.Web.UI.ScriptManager scriptManagerMain1;
        protected Telerik.Web.UI.RadAjaxManager radAjaxManagerMain1;
        protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheet1;
        protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
        protected Telerik.Web.UI.RadSkinManager RadSkinManager1;
        protected Telerik.Web.UI.RadSplitter RadSplitter1;
        protected Telerik.Web.UI.RadPane ContentPane;
        protected Telerik.Web.UI.RadSplitter RadSplitter2;
        protected Telerik.Web.UI.RadPane leftPane;
        protected Telerik.Web.UI.RadSplitBar RadSplitBarNavigation;
        protected Telerik.Web.UI.RadPane rightPane;

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad, so the form view already has the proxy when Load handlers
            // run and when child controls load afterwards.
            UserSettingsFormView.ServiceProxy = ServiceProxy;
            base.OnLoad(e);
        }
    }
}
