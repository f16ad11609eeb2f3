// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: the tree view, nested lists of links that post back and raise NodeClick.
using System;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void RadTreeViewEventHandler(object sender, RadTreeNodeEventArgs e);

    public class RadTreeNodeEventArgs : EventArgs
    {
        public RadTreeNodeEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; private set; }
    }

    /// <summary>
    /// Nested ul/li lists of links, one a node; a click posts back, selects the node and raises <see cref="NodeClick"/>.
    /// The nodes (text, value, selection, children) are kept in view state, so nodes added in code on the first request are
    /// still there on postbacks.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadTreeView : WebControl, IPostBackEventHandler
    {
        readonly RadTreeNodeCollection _nodes = new RadTreeNodeCollection();

        public RadTreeView() : base(HtmlTextWriterTag.Div)
        {
        }

        public event RadTreeViewEventHandler NodeClick;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTreeNodeCollection Nodes
        {
            get { return _nodes; }
        }

        /// <summary>The first selected node, depth first; null when none is.</summary>
        public RadTreeNode SelectedNode
        {
            get { return FindSelected(_nodes); }
        }

        static RadTreeNode FindSelected(RadTreeNodeCollection nodes)
        {
            foreach (RadTreeNode node in nodes)
            {
                if (node.Selected)
                    return node;
                RadTreeNode found = FindSelected(node.Nodes);
                if (found != null)
                    return found;
            }
            return null;
        }

        static void Unselect(RadTreeNodeCollection nodes)
        {
            foreach (RadTreeNode node in nodes)
            {
                node.Selected = false;
                Unselect(node.Nodes);
            }
        }

        protected virtual void OnNodeClick(RadTreeNodeEventArgs e)
        {
            if (NodeClick != null)
                NodeClick(this, e);
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), SaveNodes(_nodes));
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = savedState as Pair;
            if (pair == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(pair.First);
            LoadNodes(_nodes, (object[])pair.Second);
        }

        static object[] SaveNodes(RadTreeNodeCollection nodes)
        {
            object[] saved = new object[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
                saved[i] = new object[] { nodes[i].Text, nodes[i].Value, nodes[i].Selected, SaveNodes(nodes[i].Nodes) };
            return saved;
        }

        static void LoadNodes(RadTreeNodeCollection nodes, object[] saved)
        {
            nodes.Clear();
            foreach (object[] state in saved)
            {
                RadTreeNode node = new RadTreeNode();
                node.Text = (string)state[0];
                node.Value = (string)state[1];
                node.Selected = (bool)state[2];
                LoadNodes(node.Nodes, (object[])state[3]);
                nodes.Add(node);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.GetPostBackEventReference(this, "");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderNodes(writer, _nodes, "");
        }

        void RenderNodes(HtmlTextWriter writer, RadTreeNodeCollection nodes, string path)
        {
            if (nodes.Count == 0)
                return;
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < nodes.Count; i++)
            {
                RadTreeNode node = nodes[i];
                string nodePath = path.Length == 0 ? i.ToString() : path + "_" + i;
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, nodePath));
                if (node.Selected)
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "rtSelected");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(HttpUtility.HtmlEncode(node.Text ?? ""));
                writer.RenderEndTag();
                // Children are always rendered open here; in Telerik a node's children show only
                // when the node is expanded, which by default it is not.
                RenderNodes(writer, node.Nodes, nodePath);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            RadTreeNodeCollection nodes = _nodes;
            RadTreeNode node = null;
            foreach (string part in (eventArgument ?? "").Split('_'))
            {
                int index;
                if (!int.TryParse(part, out index) || index < 0 || index >= nodes.Count)
                    return;
                node = nodes[index];
                nodes = node.Nodes;
            }
            if (node == null)
                return;
            Unselect(_nodes);
            node.Selected = true;
            OnNodeClick(new RadTreeNodeEventArgs(node));
        }
    }

    public class RadTreeNodeCollection : Collection<RadTreeNode>
    {
    }

    [ParseChildren(true), PersistChildren(false)]
    public class RadTreeNode
    {
        readonly RadTreeNodeCollection _nodes = new RadTreeNodeCollection();

        public string Text { get; set; }
        public string Value { get; set; }
        public bool Selected { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTreeNodeCollection Nodes
        {
            get { return _nodes; }
        }
    }
}
