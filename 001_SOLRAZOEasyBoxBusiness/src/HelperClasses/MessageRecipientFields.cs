namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity MessageRecipientEntity
    /// </summary>
    public class MessageRecipientFields
    {
        /// <summary> Creates a new MessageRecipientEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            // Each call asks the factory again for the field from the same index.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageRecipientFieldIndex.Id);}
        }
        
        /// <summary> Creates a new MessageRecipientEntity.PrincipalId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 PrincipalId
        {
            // PrincipalId and TypeId are exposed only as query fields; this class does not resolve
            // them.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageRecipientFieldIndex.PrincipalId);}
        }
        
        /// <summary> Creates a new MessageRecipientEntity.TypeId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TypeId
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(MessageRecipientFieldIndex.TypeId);}
        }
    }
}
