// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: the tab strip and multi-page; a tab shows its page view in the browser and the choice survives postbacks.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// A list of links, one a tab. A click selects the tab and shows the page view of <see cref="MultiPageID"/> the tab names in
    /// <see cref="RadTab.PageViewID"/> (or, without one, the page view at the tab's index), in the browser; the choice is posted back
    /// in a hidden field and sets <see cref="SelectedIndex"/> and the multi-page's SelectedIndex.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadTabStrip : WebControl, IPostBackDataHandler
    {
        const string ScriptKey = "RadTabStrip.select";
        const string Script =
            "function RadTabStrip_select(link, stateId, index, viewIds, viewIndex) {\n" +
            "  var items = link.parentNode.parentNode.getElementsByTagName('li');\n" +
            "  for (var i = 0; i < items.length; i++) items[i].className = (i == index) ? 'rtsSelected' : '';\n" +
            "  document.getElementById(stateId).value = index;\n" +
            "  for (var j = 0; j < viewIds.length; j++) {\n" +
            "    var view = document.getElementById(viewIds[j]);\n" +
            "    if (view) view.style.display = (j == viewIndex) ? '' : 'none';\n" +
            "  }\n" +
            "  return false;\n" +
            "}\n";

        readonly RadTabCollection _tabs = new RadTabCollection();

        public RadTabStrip() : base(HtmlTextWriterTag.Div)
        {
        }

        public string MultiPageID
        {
            get { return ViewState["MultiPageID"] as string ?? ""; }
            set { ViewState["MultiPageID"] = value; }
        }

        /// <summary>The selected tab; when not set (-1), the first tab marked Selected.</summary>
        public int SelectedIndex
        {
            get
            {
                int? index = ViewState["SelectedIndex"] as int?;
                if (index.HasValue && index.Value >= 0)
                    return index.Value;
                for (int i = 0; i < _tabs.Count; i++)
                    if (_tabs[i].Selected)
                        return i;
                return -1;
            }
            set { ViewState["SelectedIndex"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTabCollection Tabs
        {
            get { return _tabs; }
        }

        RadMultiPage FindMultiPage()
        {
            if (MultiPageID.Length == 0)
                return null;
            for (Control container = NamingContainer; container != null; container = container.NamingContainer)
            {
                RadMultiPage found = container.FindControl(MultiPageID) as RadMultiPage;
                if (found != null)
                    return found;
                if (container == Page)
                    break;
            }
            return null;
        }

        int PageViewIndex(RadMultiPage multiPage, int tabIndex)
        {
            if (multiPage == null || tabIndex < 0 || tabIndex >= _tabs.Count)
                return -1;
            string id = _tabs[tabIndex].PageViewID;
            if (string.IsNullOrEmpty(id))
                return tabIndex;
            RadPageView[] views = multiPage.GetPageViews();
            for (int i = 0; i < views.Length; i++)
                if (views[i].ID == id)
                    return i;
            return -1;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Registers its own inline script through ClientScript, so no ScriptManager is needed,
            // unlike the Telerik tab strip, which loads its client scripts through a ScriptManager
            // that must be on the page.
            Page.ClientScript.RegisterClientScriptBlock(typeof(RadTabStrip), ScriptKey, Script, true);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RadMultiPage multiPage = FindMultiPage();
            StringBuilder viewIds = new StringBuilder("[");
            if (multiPage != null)
            {
                RadPageView[] views = multiPage.GetPageViews();
                for (int i = 0; i < views.Length; i++)
                    viewIds.Append(i == 0 ? "" : ",").Append('\'').Append(views[i].ClientID).Append('\'');
            }
            viewIds.Append(']');

            int selected = SelectedIndex;
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < _tabs.Count; i++)
            {
                if (i == selected)
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "rtsSelected");
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "return RadTabStrip_select(this,'" + ClientID + "_state'," + i + "," +
                    viewIds + "," + PageViewIndex(multiPage, i) + ");");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(_tabs[i].Text);
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_state");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, selected.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int index;
            if (!int.TryParse(postCollection[postDataKey], out index) || index < 0 || index >= _tabs.Count)
                return false;
            SelectedIndex = index;
            RadMultiPage multiPage = FindMultiPage();
            if (multiPage != null)
                multiPage.SelectedIndex = PageViewIndex(multiPage, index);
            return false;
        }

        /// <summary>
        /// Left empty, and LoadPostData always returns false, so this is never called; the stub has
        /// no server-side TabClick event, which the Telerik tab strip offers.
        /// </summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }

    public class RadTabCollection : Collection<RadTab>
    {
    }

    /// <summary>
    /// A plain settings object with no child tabs, unlike Telerik's RadTab, which can hold nested
    /// Tabs of its own.
    /// </summary>
    public class RadTab
    {
        public string Text { get; set; }
        public string PageViewID { get; set; }
        public bool Selected { get; set; }
    }

    /// <summary>A div holding its page views; only the page view at <see cref="SelectedIndex"/> is shown (none when -1).</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadMultiPage : WebControl
    {
        public RadMultiPage() : base(HtmlTextWriterTag.Div)
        {
        }

        public int SelectedIndex
        {
            get { return (ViewState["SelectedIndex"] as int?) ?? -1; }
            set { ViewState["SelectedIndex"] = value; }
        }

        internal RadPageView[] GetPageViews()
        {
            var views = new System.Collections.Generic.List<RadPageView>();
            foreach (Control child in Controls)
            {
                RadPageView view = child as RadPageView;
                if (view != null)
                    views.Add(view);
            }
            return views.ToArray();
        }
    }

    /// <summary>A div holding its children, hidden unless it is its multi-page's selected page view.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadPageView : WebControl
    {
        public RadPageView() : base(HtmlTextWriterTag.Div)
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The tab strip's script finds the page view by its id, so it always has one.
            EnsureID();
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            RadMultiPage multiPage = Parent as RadMultiPage;
            if (multiPage != null && Array.IndexOf(multiPage.GetPageViews(), this) != multiPage.SelectedIndex)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
        }
    }
}
