namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity MessageFolderEntity
    /// </summary>
    public class MessageFolderFields
    {
        /// <summary> Creates a new MessageFolderEntity.EffectiveDateTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 EffectiveDateTime
        {
            // EffectiveDateTime and ExpiryDateTime bound the time this message-folder row applies;
            // filters use both.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderFieldIndex.EffectiveDateTime);}
        }
        
        /// <summary> Creates a new MessageFolderEntity.ExpiryDateTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ExpiryDateTime
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderFieldIndex.ExpiryDateTime);}
        }
        
        /// <summary> Creates a new MessageFolderEntity.FolderId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FolderId
        {
            // FolderId and MessageId together tie a message to a folder; joins use these fields.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderFieldIndex.FolderId);}
        }
        
        /// <summary> Creates a new MessageFolderEntity.HasRead field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 HasRead
        {
            // HasRead and IsFlagged are per message-folder row, not columns of MessageEntity, so
            // read and flag filters query this entity.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderFieldIndex.HasRead);}
        }
        
        /// <summary> Creates a new MessageFolderEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderFieldIndex.Id);}
        }
        
        /// <summary> Creates a new MessageFolderEntity.IsFlagged field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsFlagged
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderFieldIndex.IsFlagged);}
        }
        
        /// <summary> Creates a new MessageFolderEntity.MessageId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 MessageId
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderFieldIndex.MessageId);}
        }
        
        /// <summary> Creates a new MessageFolderEntity.Version field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Version
        {
            // The field is taken from MessageFolderFieldIndex.Version; reordering that enum
            // changes which column each getter maps to.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderFieldIndex.Version);}
        }
    }
}
