namespace SOLRAZO.EasyBox.SPCommon.Views
{
    /// <summary>
    /// The distribution list dialogs: the list opened (none to create one), the list loaded or saved, its name, type ("Global" or
    /// "Local"), description and stored version.
    /// </summary>
    public interface IDistributionListDetailView
    {
        int? Id { get; set; }
        int? DistributionListId { get; set; }
        string Name { get; set; }
        string DistributionListType { get; set; }
        byte[] Version { get; set; }
        string Description { get; set; }
    }
}
