using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.ControlTemplates;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SOLRAZO.EasyBox.SPCommon;

namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class AttachmentReport
    {
    }
}
