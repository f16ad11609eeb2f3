namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity MessageSharePointAttachmentEntity
    /// </summary>
    public class MessageSharePointAttachmentFields
    {
        /// <summary> Creates a new MessageSharePointAttachmentEntity.Id_SharePointAttachment field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id_SharePointAttachment
        {
            // Id_SharePointAttachment is a separate field from Id below, and each comes from its
            // own index.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageSharePointAttachmentFieldIndex.Id_SharePointAttachment);}
        }
        
        /// <summary> Creates a new MessageSharePointAttachmentEntity.ItemGuid field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ItemGuid
        {
            // ItemGuid, ListGuid, SiteGuid and WebGuid are four separate fields; a match on one
            // document needs every one of them the caller relies on.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageSharePointAttachmentFieldIndex.ItemGuid);}
        }
        
        /// <summary> Creates a new MessageSharePointAttachmentEntity.ListGuid field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ListGuid
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageSharePointAttachmentFieldIndex.ListGuid);}
        }
        
        /// <summary> Creates a new MessageSharePointAttachmentEntity.SiteGuid field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 SiteGuid
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageSharePointAttachmentFieldIndex.SiteGuid);}
        }
        
        /// <summary> Creates a new MessageSharePointAttachmentEntity.Title field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageSharePointAttachmentFieldIndex.Title);}
        }
        
        /// <summary> Creates a new MessageSharePointAttachmentEntity.WebGuid field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 WebGuid
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageSharePointAttachmentFieldIndex.WebGuid);}
        }
        
        /// <summary> Creates a new MessageSharePointAttachmentEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            // Id is listed after the attachment fields, but the getter is chosen by its index
            // member, not by its place in the class.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageSharePointAttachmentFieldIndex.Id);}
        }
        
        /// <summary> Creates a new MessageSharePointAttachmentEntity.MessageId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 MessageId
        {
            // MessageId links the attachment to MessageEntity.Id; joins between the two use this
            // field.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageSharePointAttachmentFieldIndex.MessageId);}
        }
    }
}
