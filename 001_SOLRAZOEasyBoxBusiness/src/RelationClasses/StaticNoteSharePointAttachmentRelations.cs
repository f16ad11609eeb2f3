using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Used to get relation objects for the type based entity inheritance hierarchy with root type SharePointAttachmentEntity.</summary>
	internal static class StaticNoteSharePointAttachmentRelations
	{
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation NoteEntityUsingNoteIdStatic = new NoteSharePointAttachmentRelations().NoteEntityUsingNoteId;

		/// <summary>CTor</summary>
		static StaticNoteSharePointAttachmentRelations()
		{
		}
	}
}
