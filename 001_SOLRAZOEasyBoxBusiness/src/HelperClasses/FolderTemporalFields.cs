namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity FolderTemporalEntity
    /// </summary>
    public class FolderTemporalFields
    {
        /// <summary> Creates a new FolderTemporalEntity.CanDelete field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CanDelete
        {
            // The static getter reads no instance data, so it can be used before any
            // FolderTemporalEntity is loaded.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.CanDelete);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.Description field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.Description);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.EffectiveTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 EffectiveTime
        {
            // This entity names its window EffectiveTime and ExpiryTime, not the DateTime names
            // used elsewhere, so queries that are shared across entities must map the names.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.EffectiveTime);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.ExpiryTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ExpiryTime
        {
            // ExpiryTime is paired with EffectiveTime; filters on the active range need both.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.ExpiryTime);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.FolderId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FolderId
        {
            // FolderId is the link back to FolderEntity.Id; FolderTemporalFieldIndex.FolderId must
            // stay in step with that relation.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.FolderId);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.Id);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.ModifiedById field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ModifiedById
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.ModifiedById);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.Name field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.Name);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.OwnerId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 OwnerId
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.OwnerId);}
        }
        
        /// <summary> Creates a new FolderTemporalEntity.Version field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Version
        {
            // Each call asks the factory again for a field built from the same index.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderTemporalFieldIndex.Version);}
        }
    }
}
