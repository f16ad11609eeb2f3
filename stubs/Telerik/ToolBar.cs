// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: the tool bar, a row of buttons that post back and raise ButtonClick.
using System;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void RadToolBarEventHandler(object sender, RadToolBarEventArgs e);

    public class RadToolBarEventArgs : EventArgs
    {
        public RadToolBarEventArgs(RadToolBarItem item)
        {
            Item = item;
        }

        public RadToolBarItem Item { get; private set; }
    }

    /// <summary>
    /// A div of buttons, one per visible item; a click posts back and raises <see cref="ButtonClick"/>. The items come from markup
    /// or code on each request: changes to them are not kept across postbacks.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadToolBar : WebControl, IPostBackEventHandler
    {
        readonly RadToolBarItemCollection _items = new RadToolBarItemCollection();

        public RadToolBar() : base(HtmlTextWriterTag.Div)
        {
        }

        public event RadToolBarEventHandler ButtonClick;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadToolBarItemCollection Items
        {
            get { return _items; }
        }

        protected virtual void OnButtonClick(RadToolBarEventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.GetPostBackEventReference(this, "");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                RadToolBarItem item = _items[i];
                if (!item.Visible)
                    continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, Page.ClientScript.GetPostBackEventReference(this, i.ToString()));
                if (!item.Enabled || !IsEnabled)
                    writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                writer.RenderBeginTag(HtmlTextWriterTag.Button);
                RadToolBarButton button = item as RadToolBarButton;
                if (button != null && !string.IsNullOrEmpty(button.ImageUrl))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(button.ImageUrl));
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, item.Text ?? "");
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                }
                writer.Write(HttpUtility.HtmlEncode(item.Text ?? ""));
                writer.RenderEndTag();
            }
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            int index;
            if (int.TryParse(eventArgument, out index) && index >= 0 && index < _items.Count)
                OnButtonClick(new RadToolBarEventArgs(_items[index]));
        }
    }

    public class RadToolBarItemCollection : Collection<RadToolBarItem>
    {
    }

    public abstract class RadToolBarItem
    {
        protected RadToolBarItem()
        {
            Enabled = true;
            Visible = true;
        }

        public string Text { get; set; }
        public string Value { get; set; }
        public string CommandName { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
    }

    public class RadToolBarButton : RadToolBarItem
    {
        public string ImageUrl { get; set; }
    }
}
