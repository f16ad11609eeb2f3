namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity MessageFolderReportEntity
    /// </summary>
    public class MessageFolderReportFields
    {
        /// <summary> Creates a new MessageFolderReportEntity.EffectiveDateTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 EffectiveDateTime
        {
            // This report entity repeats the time window of MessageFolderEntity, so a report
            // filter needs its own range clause.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderReportFieldIndex.EffectiveDateTime);}
        }
        
        /// <summary> Creates a new MessageFolderReportEntity.ExpiryDateTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ExpiryDateTime
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderReportFieldIndex.ExpiryDateTime);}
        }
        
        /// <summary> Creates a new MessageFolderReportEntity.FolderId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FolderId
        {
            // FolderId here comes from MessageFolderReportFieldIndex, not MessageFolderFieldIndex,
            // even though the name is the same.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderReportFieldIndex.FolderId);}
        }
        
        /// <summary> Creates a new MessageFolderReportEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderReportFieldIndex.Id);}
        }
        
        /// <summary> Creates a new MessageFolderReportEntity.MessageId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 MessageId
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderReportFieldIndex.MessageId);}
        }
        
        /// <summary> Creates a new MessageFolderReportEntity.Size field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Size
        {
            // Size can be summed or sorted by the caller; this getter only supplies the field.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFolderReportFieldIndex.Size);}
        }
    }
}
