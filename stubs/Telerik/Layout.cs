// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: splitter, panes, split bars and code/script blocks, rendered as plain divs and placeholders.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>A div holding its panes side by side (Vertical, the default) or one above the other (Horizontal).</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadSplitter : Panel
    {
        public Orientation Orientation
        {
            get { return (ViewState["Orientation"] as Orientation?) ?? Orientation.Vertical; }
            set { ViewState["Orientation"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute("display", "flex");
            writer.AddStyleAttribute("flex-direction", Orientation == Orientation.Vertical ? "row" : "column");
        }
    }

    public enum SplitterPaneScrolling
    {
        Both,
        X,
        Y,
        None
    }

    /// <summary>A div holding its children.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadPane : Panel
    {
        public SplitterPaneScrolling Scrolling
        {
            get { return (ViewState["Scrolling"] as SplitterPaneScrolling?) ?? SplitterPaneScrolling.Both; }
            set { ViewState["Scrolling"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            switch (Scrolling)
            {
                case SplitterPaneScrolling.None: writer.AddStyleAttribute("overflow", "hidden"); break;
                case SplitterPaneScrolling.X: writer.AddStyleAttribute("overflow-x", "auto"); break;
                case SplitterPaneScrolling.Y: writer.AddStyleAttribute("overflow-y", "auto"); break;
                default: writer.AddStyleAttribute("overflow", "auto"); break;
            }
        }
    }

    public enum SplitBarCollapseMode
    {
        None,
        Forward,
        Backward,
        Both
    }

    /// <summary>An empty div between two panes.</summary>
    public class RadSplitBar : WebControl
    {
        public RadSplitBar() : base(HtmlTextWriterTag.Div)
        {
        }

        public SplitBarCollapseMode CollapseMode
        {
            get { return (ViewState["CollapseMode"] as SplitBarCollapseMode?) ?? SplitBarCollapseMode.None; }
            set { ViewState["CollapseMode"] = value; }
        }
    }

    /// <summary>Renders its children, code blocks included.</summary>
    public class RadCodeBlock : PlaceHolder
    {
    }

    /// <summary>Renders its children, code blocks included.</summary>
    public class RadScriptBlock : PlaceHolder
    {
    }
}
