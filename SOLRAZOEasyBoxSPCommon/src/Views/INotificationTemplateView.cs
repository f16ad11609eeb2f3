namespace SOLRAZO.EasyBox.SPCommon.Views
{
    /// <summary>
    /// The notification template dialog: the template opened (none for a new one), its title and HTML, whether it may be changed
    /// (a template the installation gives may not: the dialog is then read-only) and its stored version.
    /// </summary>
    public interface INotificationTemplateView
    {
        int? Id { get; set; }
        string NotificationTitle { get; set; }
        string HtmlTemplate { get; set; }
        bool CanDelete { get; set; }
        byte[] Version { get; set; }
    }
}
