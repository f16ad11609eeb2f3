using System.Collections.Generic;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon.Views
{
    /// <summary>The note dialog: the note opened (none for a new one), its title, description, attachments and stored version.</summary>
    public interface INoteView
    {
        int? Id { get; set; }
        string NoteTitle { get; set; }
        string Description { get; set; }
        IList<SharePointAttachment> AttachmentCollection { get; set; }
        byte[] Version { get; set; }
    }
}
