// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: the ajax manager and loading panel; ajax falls back to full postbacks.
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>Records ajax settings (they do nothing: every request is a full postback) and emits response scripts.</summary>
    public class RadAjaxManager : Control
    {
        readonly AjaxSettingsCollection _ajaxSettings = new AjaxSettingsCollection();
        readonly List<string> _responseScripts = new List<string>();

        public RadAjaxManager()
        {
        }

        public AjaxSettingsCollection AjaxSettings
        {
            get { return _ajaxSettings; }
        }

        /// <summary>Scripts run in the browser once the page has loaded.</summary>
        public List<string> ResponseScripts
        {
            get { return _responseScripts; }
        }

        /// <summary>The manager registered in <c>page.Items[typeof(RadAjaxManager)]</c>, else the first one in the page's control tree, else null.</summary>
        public static RadAjaxManager GetCurrent(Page page)
        {
            if (page == null)
                return null;
            RadAjaxManager registered = page.Items[typeof(RadAjaxManager)] as RadAjaxManager;
            return registered ?? Find(page);
        }

        static RadAjaxManager Find(Control control)
        {
            foreach (Control child in control.Controls)
            {
                RadAjaxManager found = child as RadAjaxManager ?? Find(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Registration waits for the end of the page's Init: a caller that adds a manager to an initialized control (which
            // runs this OnInit at once) and then calls Page.Items.Add itself, as the web part does, would be refused otherwise.
            // A manager added after that is not registered; GetCurrent still finds it in the control tree.
            Page.InitComplete += delegate
            {
                if (Page.Items[typeof(RadAjaxManager)] == null)
                    Page.Items[typeof(RadAjaxManager)] = this;
            };
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            for (int i = 0; i < _responseScripts.Count; i++)
            {
                string script = "(function(){var f=function(){" + _responseScripts[i] + "\n};" +
                    "if(document.readyState==='complete'){f();}" +
                    "else if(window.addEventListener){window.addEventListener('load',f,false);}" +
                    "else{window.attachEvent('onload',f);}})();";
                string key = UniqueID + "$script" + i;
                if (ScriptManager.GetCurrent(Page) != null)
                    ScriptManager.RegisterStartupScript(Page, typeof(RadAjaxManager), key, script, true);
                else
                    Page.ClientScript.RegisterStartupScript(typeof(RadAjaxManager), key, script, true);
            }
        }
    }

    /// <summary>The ajax settings of a manager: pairs of (ajaxified control, updated control), recorded only.</summary>
    public class AjaxSettingsCollection
    {
        readonly List<KeyValuePair<Control, Control>> _settings = new List<KeyValuePair<Control, Control>>();

        public void AddAjaxSetting(Control ajaxifiedControl, Control updatedControl)
        {
            _settings.Add(new KeyValuePair<Control, Control>(ajaxifiedControl, updatedControl));
        }
    }

    /// <summary>A panel shown during ajax requests; there are none, so it renders hidden.</summary>
    public class RadAjaxLoadingPanel : Panel
    {
        public string Skin
        {
            get { return ViewState["Skin"] as string ?? ""; }
            set { ViewState["Skin"] = value; }
        }

        public int MinDisplayTime
        {
            get { return (ViewState["MinDisplayTime"] as int?) ?? 0; }
            set { ViewState["MinDisplayTime"] = value; }
        }

        public int InitialDelayTime
        {
            get { return (ViewState["InitialDelayTime"] as int?) ?? 0; }
            set { ViewState["InitialDelayTime"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
        }
    }
}
