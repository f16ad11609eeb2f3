/*
 * Gives callers one static, read-only property per field of the distribution list temporal entity.
 * Each property hands a DistributionListTemporalFieldIndex value to EntityFieldFactory.Create and
 * casts the result to LLBLGen's EntityField2. Nothing is cached or shared between the properties,
 * and every read makes a separate factory call, so callers should not count on two reads returning
 * the same object. The class holds no state and needs no particular call order.
 */
namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    
    /// <summary>Field Creation Class for entity DistributionListTemporalEntity</summary>
    public class DistributionListTemporalFields {
        
        /// <summary>Creates a new DistributionListTemporalEntity.Description field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description {
            // The explicit cast to EntityField2 fails with an InvalidCastException at run time,
            // not at compile time, if the factory returns some other field type for this index.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.Description);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.DistributionListId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DistributionListId {
            // Only the enum member passed in decides which field comes back. A property named
            // after one field but passing another index would still compile and would quietly
            // return the wrong field.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.DistributionListId);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.EffectiveDateTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 EffectiveDateTime {
            // Like every property here, this one has only a getter, so the class gives field
            // objects out for reading and offers no way to replace a definition.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.EffectiveDateTime);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.ExpiryDateTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ExpiryDateTime {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.ExpiryDateTime);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id {
            // Each read goes through the factory again, so code that reads this property inside a
            // loop makes one factory call per pass; keeping the result in a local variable avoids
            // the repeats.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.Id);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.MemberCount field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 MemberCount {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.MemberCount);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.ModifiedById field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ModifiedById {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.ModifiedById);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.Name field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.Name);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.OwnerId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 OwnerId {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.OwnerId);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.TypeId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TypeId {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.TypeId);}
        }
        
        /// <summary>Creates a new DistributionListTemporalEntity.Version field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Version {
            // This is the last accessor in the class. A member added to
            // DistributionListTemporalFieldIndex gets no property here until a matching one is
            // added.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(DistributionListTemporalFieldIndex.Version);}
        }
    }
}
