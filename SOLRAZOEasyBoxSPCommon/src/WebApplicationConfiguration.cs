/*
 * Keeps the web.config changes of one SharePoint web application that are tagged with one owner
 * string. EnsureConfiguration turns each key/value entry of each table into an EnsureChildNode
 * change under that table's parent XPath. RemoveWebConfigModifications drops every change with
 * this owner. Both methods then store the web application and apply its changes.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint.Administration;

namespace SOLRAZO.EasyBox.SPCommon
{
    /// <summary>The web.config entries of a web application that one owner (a feature's namespace) adds and removes.</summary>
    public class WebApplicationConfiguration
    {
        private readonly SPWebApplication _webApplication;
        private readonly string _owner;

        public WebApplicationConfiguration(SPWebApplication webApplication, string ownerNamespace)
        {
            _webApplication = webApplication;
            _owner = ownerNamespace;
        }

        /// <summary>Adds each entry the web application does not have yet from this owner, and applies them.</summary>
        public void EnsureConfiguration(List<ConfigurationTable> configurationTables)
        {
            foreach (ConfigurationTable table in configurationTables)
            {
                foreach (KeyValuePair<string, string> entry in table)
                {
                    // The match on owner, path and name keeps a repeated call from adding an entry
                    // twice; the value is not compared.
                    if (_webApplication.WebConfigModifications.Any(m => m.Owner == _owner && m.Path == table.ParentXPath && m.Name == entry.Key))
                        continue;
                    _webApplication.WebConfigModifications.Add(new SPWebConfigModification(entry.Key, table.ParentXPath)
                    {
                        Owner = _owner,
                        Sequence = 0,
                        Type = SPWebConfigModificationType.EnsureChildNode,
                        Value = entry.Value
                    });
                }
            }
            Apply();
        }

        /// <summary>Removes every entry of this owner.</summary>
        public void RemoveWebConfigModifications()
        {
            // ToList copies the matches first, so the loop does not remove items from the
            // collection it is still enumerating.
            foreach (SPWebConfigModification modification in _webApplication.WebConfigModifications.Where(m => m.Owner == _owner).ToList())
                _webApplication.WebConfigModifications.Remove(modification);
            Apply();
        }

        private void Apply()
        {
            // Update stores the changed collection before ApplyWebConfigModifications applies the
            // stored changes, so a removal or addition takes effect only after both calls.
            _webApplication.Update();
            _webApplication.WebService.ApplyWebConfigModifications();
        }
    }
}
