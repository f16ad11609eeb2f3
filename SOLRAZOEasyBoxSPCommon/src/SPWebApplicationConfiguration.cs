using System;
using Microsoft.SharePoint.Administration;

namespace SOLRAZO.EasyBox.SPCommon
{
    /// <summary>Persisted under the web application: the site and web whose EasyPages library holds the EasyBox pages.</summary>
    public class SPWebApplicationConfiguration : SPPersistedObject
    {
        [Persisted]
        private Guid _siteId;
        [Persisted]
        private Guid _webId;

        public SPWebApplicationConfiguration()
        {
        }

        public SPWebApplicationConfiguration(string name, SPPersistedObject parent) : base(name, parent)
        {
        }

        public Guid SPSiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }

        public Guid SPWebId
        {
            get { return _webId; }
            set { _webId = value; }
        }
    }
}
