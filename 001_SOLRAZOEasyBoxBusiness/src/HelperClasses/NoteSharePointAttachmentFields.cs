namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity NoteSharePointAttachmentEntity
    /// </summary>
    public class NoteSharePointAttachmentFields
    {
        /// <summary> Creates a new NoteSharePointAttachmentEntity.Id_SharePointAttachment field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id_SharePointAttachment
        {
            // This class has the same shape as MessageSharePointAttachmentFields but uses
            // NoteSharePointAttachmentFieldIndex, so the two must not be swapped.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteSharePointAttachmentFieldIndex.Id_SharePointAttachment);}
        }
        
        /// <summary> Creates a new NoteSharePointAttachmentEntity.ItemGuid field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ItemGuid
        {
            // The GUID fields are separate columns; matching one document means filtering on each
            // GUID the caller depends on.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteSharePointAttachmentFieldIndex.ItemGuid);}
        }
        
        /// <summary> Creates a new NoteSharePointAttachmentEntity.ListGuid field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ListGuid
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteSharePointAttachmentFieldIndex.ListGuid);}
        }
        
        /// <summary> Creates a new NoteSharePointAttachmentEntity.SiteGuid field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 SiteGuid
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteSharePointAttachmentFieldIndex.SiteGuid);}
        }
        
        /// <summary> Creates a new NoteSharePointAttachmentEntity.Title field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteSharePointAttachmentFieldIndex.Title);}
        }
        
        /// <summary> Creates a new NoteSharePointAttachmentEntity.WebGuid field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 WebGuid
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteSharePointAttachmentFieldIndex.WebGuid);}
        }
        
        /// <summary> Creates a new NoteSharePointAttachmentEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            // Id is a separate field from Id_SharePointAttachment; both come from the factory by
            // index.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteSharePointAttachmentFieldIndex.Id);}
        }
        
        /// <summary> Creates a new NoteSharePointAttachmentEntity.NoteId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 NoteId
        {
            // NoteId links the attachment to NoteEntity.Id, where the message class uses
            // MessageId.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteSharePointAttachmentFieldIndex.NoteId);}
        }
    }
}
