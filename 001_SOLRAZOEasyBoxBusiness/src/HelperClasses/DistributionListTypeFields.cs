namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    
    /// <summary>Field Creation Class for entity DistributionListTypeEntity</summary>
    public class DistributionListTypeFields {
        
        /// <summary>Creates a new DistributionListTypeEntity.Description field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description {
            // Both getters share the factory path of the other field classes and hold no state of
            // their own.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTypeFieldIndex.Description);}
        }
        
        /// <summary>Creates a new DistributionListTypeEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTypeFieldIndex.Id);}
        }
    }
}
