namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity MessageRecipientTypeEntity
    /// </summary>
    public class MessageRecipientTypeFields
    {
        /// <summary> Creates a new MessageRecipientTypeEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            // This entity carries its own MessageId, so a filter can reach the message from here
            // without going through MessageRecipientEntity.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageRecipientTypeFieldIndex.Id);}
        }
        
        /// <summary> Creates a new MessageRecipientTypeEntity.MessageId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 MessageId
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageRecipientTypeFieldIndex.MessageId);}
        }
        
        /// <summary> Creates a new MessageRecipientTypeEntity.TypeId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TypeId
        {
            // TypeId comes from MessageRecipientTypeFieldIndex, a different enum from the TypeId
            // in MessageRecipientFields.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageRecipientTypeFieldIndex.TypeId);}
        }
    }
}
