using System.Collections.Generic;
using System.Globalization;
using System.Web.UI.WebControls;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>The SharePoint items attached to a note, each with a button that removes it from the list; the list is kept in view state.</summary>
    public class AttachmentsListView : ServiceUserControl
    {
        private const string DataSourceKey = "DataSource";

        protected Repeater AttachmentsRepeater;

        /// <summary>The attachments shown; null when none were set.</summary>
        public IList<SharePointAttachment> DataSource
        {
            get { return ViewState[DataSourceKey] as List<SharePointAttachment>; }
            set
            {
                ViewState[DataSourceKey] = value == null ? null : new List<SharePointAttachment>(value);
                AttachmentsRepeater.DataSource = value;
                AttachmentsRepeater.DataBind();
            }
        }

        protected void AttachmentsRepeater_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            List<SharePointAttachment> attachments = new List<SharePointAttachment>(DataSource);
            attachments.RemoveAt(int.Parse((string)e.CommandArgument, CultureInfo.InvariantCulture));
            DataSource = attachments;
        }
    }
}
