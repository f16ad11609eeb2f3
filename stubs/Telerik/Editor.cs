// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: the editor, a div holding a multi-line text box.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>A multi-line text box whose text is <see cref="Content"/>; the size applies to the surrounding div.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadEditor : WebControl, INamingContainer
    {
        TextBox _textBox;

        public RadEditor() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>The text of the editor; after a postback, the text the browser sent.</summary>
        public string Content
        {
            get { EnsureChildControls(); return _textBox.Text; }
            set { EnsureChildControls(); _textBox.Text = value; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            _textBox = new TextBox();
            _textBox.ID = "Content";
            _textBox.TextMode = TextBoxMode.MultiLine;
            _textBox.Width = Unit.Percentage(100);
            _textBox.Height = Unit.Percentage(100);
            Controls.Add(_textBox);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            _textBox.Enabled = Enabled;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Without indentation: Mono's text area writes the writer's indent tabs before the text, and they would come back
            // in the posted value, growing on each postback.
            int indent = writer.Indent;
            writer.Indent = 0;
            base.RenderContents(writer);
            writer.Indent = indent;
        }
    }
}
