using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.Views;

namespace SOLRAZO.EasyBox.SPCommon.Presenters
{
    /// <summary>
    /// Creates a note of the signed-in user, or edits one: <see cref="INoteView.Id"/> names the note to edit. A new note gets the
    /// SharePoint items Redirect.aspx left in the session as its attachments.
    /// </summary>
    public class NotePresenter
    {
        /// <summary>The session value Redirect.aspx leaves: the list items to attach.</summary>
        private const string AttachmentsSessionKey = "Attachments";

        private readonly INoteView _view;

        public NotePresenter(INoteView view)
        {
            _view = view;
        }

        /// <summary>Shows the note to edit; a new note starts empty, with the list items left in the session, if any; a refusal is shown to the user.</summary>
        public void Initialize()
        {
            if (_view.Id == null)
            {
                var session = HttpContext.Current.Session;
                _view.AttachmentCollection = session[AttachmentsSessionKey] as List<SharePointAttachment>;
                session.Remove(AttachmentsSessionKey);
                return;
            }
            int id = _view.Id.Value;
            Note note;
            try
            {
                using (var proxy = new EasyBoxServiceProxy())
                    note = proxy.Execute(x => x.GetNote(new GetNoteRequest { Id = id })).Note;
            }
            catch (FaultException<ServiceFault> refusal)
            {
                DialogResponse.Alert(refusal.Detail.Message);
                return;
            }
            _view.NoteTitle = note.Title;
            _view.Description = note.Description;
            _view.Version = note.Version;
            _view.AttachmentCollection = note.Attachments.ToList();
        }

        /// <summary>
        /// Stores the note with its attachments, its text HTML-encoded as the pages expect, and closes the dialog; the saved note's
        /// id and version are kept, so a later save updates it. A refusal is shown to the user.
        /// </summary>
        public void Save()
        {
            var note = new Note
            {
                Id = _view.Id,
                Title = HttpUtility.HtmlEncode(_view.NoteTitle),
                Description = HttpUtility.HtmlEncode(_view.Description ?? ""),
                Version = _view.Version,
                Attachments = (_view.AttachmentCollection ?? new List<SharePointAttachment>()).ToArray()
            };
            try
            {
                Note saved;
                using (var proxy = new EasyBoxServiceProxy())
                    saved = proxy.Execute(x => x.SaveNote(new SaveNoteRequest { Note = note })).Note;
                _view.Id = saved.Id;
                _view.Version = saved.Version;
                DialogResponse.Close();
            }
            catch (FaultException<ServiceFault> refusal)
            {
                DialogResponse.Alert(refusal.Detail.Message);
            }
        }
    }
}
