namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity NoteEntity
    /// </summary>
    public class NoteFields
    {
        /// <summary> Creates a new NoteEntity.Description field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description
        {
            // Each read calls the factory again, so keep the field in a local when it is reused.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteFieldIndex.Description);}
        }
        
        /// <summary> Creates a new NoteEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteFieldIndex.Id);}
        }
        
        /// <summary> Creates a new NoteEntity.IsDeleted field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsDeleted
        {
            // IsDeleted is only a column here; leaving deleted notes out of a query is up to the
            // caller's filter.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteFieldIndex.IsDeleted);}
        }
        
        /// <summary> Creates a new NoteEntity.LastModified field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 LastModified
        {
            // LastModified is the field used to sort notes by when they changed.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteFieldIndex.LastModified);}
        }
        
        /// <summary> Creates a new NoteEntity.OwnerId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 OwnerId
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteFieldIndex.OwnerId);}
        }
        
        /// <summary> Creates a new NoteEntity.Title field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteFieldIndex.Title);}
        }
        
        /// <summary> Creates a new NoteEntity.Version field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Version
        {
            // The cast throws InvalidCastException if the factory returns another field type for
            // this index.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(NoteFieldIndex.Version);}
        }
    }
}
