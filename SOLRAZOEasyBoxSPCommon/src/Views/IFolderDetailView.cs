namespace SOLRAZO.EasyBox.SPCommon.Views
{
    /// <summary>The folder dialog: the folder opened for renaming (none to create one), its name, description and stored version.</summary>
    public interface IFolderDetailView
    {
        int? Id { get; set; }
        int? FolderId { get; set; }
        byte[] Version { get; set; }
        string Name { get; set; }
        string Description { get; set; }
    }
}
