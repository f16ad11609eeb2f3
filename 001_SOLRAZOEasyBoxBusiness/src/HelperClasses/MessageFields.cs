namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity MessageEntity
    /// </summary>
    public class MessageFields
    {
        /// <summary> Creates a new MessageEntity.Body field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Body
        {
            // Body is exposed like the other columns, so it can be used in a filter or sort
            // clause.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFieldIndex.Body);}
        }
        
        /// <summary> Creates a new MessageEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFieldIndex.Id);}
        }
        
        /// <summary> Creates a new MessageEntity.IsDraft field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsDraft
        {
            // Each access calls the factory again, so store the field in a local if it is used
            // twice in one predicate.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFieldIndex.IsDraft);}
        }
        
        /// <summary> Creates a new MessageEntity.IsImportant field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsImportant
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFieldIndex.IsImportant);}
        }
        
        /// <summary> Creates a new MessageEntity.LastModified field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 LastModified
        {
            // LastModified is an ordinary field here; sort orders on it are built by the caller.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFieldIndex.LastModified);}
        }
        
        /// <summary> Creates a new MessageEntity.SenderId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 SenderId
        {
            // SenderId is exposed only as a query field; this class does not resolve it to a
            // sender.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFieldIndex.SenderId);}
        }
        
        /// <summary> Creates a new MessageEntity.Subject field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Subject
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageFieldIndex.Subject);}
        }
    }
}
