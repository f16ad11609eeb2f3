using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class AttachmentReportDialog : DialogPage
    {

    }
}
