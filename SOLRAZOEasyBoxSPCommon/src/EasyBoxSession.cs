using System.Web;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon
{
    /// <summary>What the EasyBox pages keep for the signed-in user's session.</summary>
    public static class EasyBoxSession
    {
        private const string CurrentFolderKey = "CurrentFolder";

        /// <summary>The folder the user has open.</summary>
        public static Folder CurrentFolder
        {
            get { return HttpContext.Current.Session[CurrentFolderKey] as Folder; }
            set { HttpContext.Current.Session[CurrentFolderKey] = value; }
        }
    }
}
