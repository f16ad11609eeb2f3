using System.Collections.Generic;

namespace SOLRAZO.EasyBox.SPCommon
{
    /// <summary>Web.config entries under one parent node: each key is the XPath of an entry below the parent, each value its XML.</summary>
    public class ConfigurationTable : Dictionary<string, string>
    {
        public ConfigurationTable(string parentXPath)
        {
            ParentXPath = parentXPath;
        }

        public string ParentXPath { get; private set; }
    }
}
