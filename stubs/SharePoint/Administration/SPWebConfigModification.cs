// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: a modification of the site's Web.config.
namespace Microsoft.SharePoint.Administration
{
	public enum SPWebConfigModificationType
	{
		EnsureChildNode,
		EnsureAttribute,
		EnsureSection
	}

	public class SPWebConfigModification
	{
		public SPWebConfigModification()
		{
		}

		public SPWebConfigModification(string name, string path)
		{
			Name = name;
			Path = path;
		}

		/// <summary>For EnsureChildNode, the XPath of the node relative to <see cref="Path"/>; for EnsureAttribute, the attribute's name; for EnsureSection, the element's name.</summary>
		public string Name { get; set; }

		/// <summary>The XPath of the parent node, e.g. configuration/appSettings.</summary>
		public string Path { get; set; }

		public string Owner { get; set; }

		public uint Sequence { get; set; }

		public SPWebConfigModificationType Type { get; set; }

		/// <summary>For EnsureChildNode, the node's XML; for EnsureAttribute, the attribute's value.</summary>
		public string Value { get; set; }
	}
}
