// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the controls the pages put in their head and form.
using System;
using System.Web;
using System.Web.UI;

namespace Microsoft.SharePoint.WebControls
{
	/// <summary>Loads a script of /_layouts.</summary>
	public class ScriptLink : Control
	{
		public string Name { get; set; }

		public bool LoadAfterUI { get; set; }

		public bool Localizable { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<script type=\"text/javascript\" src=\"/_layouts/" + HttpUtility.HtmlAttributeEncode(Name) + "\"></script>");
		}
	}

	/// <summary>The request digest hidden field; nothing checks it here.</summary>
	public class FormDigest : Control
	{
		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<input type=\"hidden\" name=\"__REQUESTDIGEST\" id=\"__REQUESTDIGEST\" value=\"0x" + Guid.NewGuid().ToString("N").ToUpperInvariant() + "\" />");
		}
	}
}
