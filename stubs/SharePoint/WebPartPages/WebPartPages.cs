// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site: the web part manager and zone of a web part page, which Mono's System.Web lacks.
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Microsoft.SharePoint.WebPartPages
{
	/// <summary>The page's web part manager. The web parts here are the zones' static ones, without personalization; it renders nothing.</summary>
	public class SPWebPartManager : Control
	{
		protected override void Render(HtmlTextWriter writer)
		{
		}
	}

	/// <summary>A div holding the web parts of <see cref="ZoneTemplate"/>, each under its title.</summary>
	[ParseChildren(true), PersistChildren(false)]
	public class WebPartZone : WebControl
	{
		public WebPartZone() : base(HtmlTextWriterTag.Div)
		{
		}

		[PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single), Browsable(false)]
		public ITemplate ZoneTemplate { get; set; }

		/// <summary>
		/// The web parts join the zone once the page has initialized (as the manager adds them in SharePoint), when the page's form
		/// is known. Their child controls are created first: .NET's Part creates them when its Controls are first read, which web
		/// parts rely on in OnInit, and Mono's does not. They stay in the place holder they were made in: Mono skips the Init of a
		/// control moved from one parent to another.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			Page.InitComplete += delegate
			{
				if (ZoneTemplate == null)
					return;
				var parts = new PlaceHolder { Page = Page };
				ZoneTemplate.InstantiateIn(parts);
				// FindControl creates a control's child controls.
				foreach (WebPart part in parts.Controls.OfType<WebPart>())
					part.FindControl(part.ID ?? "");
				Controls.Add(parts);
			};
		}

		/// <summary>Each web part in a div under its title. The part's own tag is not rendered: Mono's WebPart cannot render it.</summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			foreach (Control control in Controls.Cast<Control>().SelectMany(parts => parts.Controls.Cast<Control>()))
			{
				WebPart part = control as WebPart;
				if (part == null)
				{
					control.RenderControl(writer);
					continue;
				}
				if (!part.Visible)
					continue;
				if (!string.IsNullOrEmpty(part.Title))
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Class, "ms-WPTitle");
					writer.RenderBeginTag(HtmlTextWriterTag.H3);
					writer.Write(HttpUtility.HtmlEncode(part.Title));
					writer.RenderEndTag();
				}
				writer.AddAttribute(HtmlTextWriterAttribute.Id, part.ClientID);
				writer.AddAttribute(HtmlTextWriterAttribute.Class, "ms-WPBody");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				// Control's own collection: Mono's Part hides it behind another one.
				foreach (Control child in ((Control)part).Controls)
					child.RenderControl(writer);
				writer.RenderEndTag();
			}
		}
	}
}
