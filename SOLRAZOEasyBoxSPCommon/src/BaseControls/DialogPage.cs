namespace SOLRAZO.EasyBox.SPCommon.BaseControls
{
    /// <summary>Base of the EasyBox dialogs, shown in SharePoint's modal dialog.</summary>
    public class DialogPage : BasePage
    {
        /// <summary>Closes the dialog with OK once the response reaches the browser.</summary>
        protected void Close()
        {
            ClientScript.RegisterStartupScript(GetType(), "CloseDialog", "window.parent.SP.UI.ModalDialog.commonModalDialogClose(1, null);", true);
        }
    }
}
