namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    
    /// <summary>Field Creation Class for entity FolderEntity</summary>
    public class FolderFields {
        
        /// <summary>Creates a new FolderEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id {
            // This is the only field the class exposes, so it is the only column of the entity
            // that query code can reach through this class.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(FolderFieldIndex.Id);}
        }
    }
}
