namespace SOLRAZO.EasyBox.Business.HelperClasses {
    
    /// <summary>
    /// Field Creation Class for entity GeneralConfigurationEntity
    /// </summary>
    public class GeneralConfigurationFields
    {
        /// <summary> Creates a new GeneralConfigurationEntity.ClientId field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ClientId
        {
            // The field comes from GeneralConfigurationFieldIndex, so the enum members and these
            // getters must change together.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(GeneralConfigurationFieldIndex.ClientId);}
        }
        
        /// <summary> Creates a new GeneralConfigurationEntity.DefaultEasyBoxPath field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DefaultEasyBoxPath
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(GeneralConfigurationFieldIndex.DefaultEasyBoxPath);}
        }
        
        /// <summary> Creates a new GeneralConfigurationEntity.EffectiveDateTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 EffectiveDateTime
        {
            // Queries for the settings in force at a given time filter on this field together with
            // ExpiryDateTime.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(GeneralConfigurationFieldIndex.EffectiveDateTime);}
        }
        
        /// <summary> Creates a new GeneralConfigurationEntity.ExpiryDateTime field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ExpiryDateTime
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(GeneralConfigurationFieldIndex.ExpiryDateTime);}
        }
        
        /// <summary> Creates a new GeneralConfigurationEntity.Id field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(GeneralConfigurationFieldIndex.Id);}
        }
        
        /// <summary> Creates a new GeneralConfigurationEntity.IsBodyEncryptionEnabled field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsBodyEncryptionEnabled
        {
            // This getter only builds a field for queries; it does not read or change the
            // setting's value.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(GeneralConfigurationFieldIndex.IsBodyEncryptionEnabled);}
        }
        
        /// <summary> Creates a new GeneralConfigurationEntity.ModifiedById field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ModifiedById
        {
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(GeneralConfigurationFieldIndex.ModifiedById);}
        }
        
        /// <summary> Creates a new GeneralConfigurationEntity.Version field instance</summary>
        public static global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Version
        {
            // The cast throws InvalidCastException if the factory returns another field type for
            // this index.
            get { return (global::SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)SOLRAZO.EasyBox.Business.FactoryClasses.EntityFieldFactory.Create(GeneralConfigurationFieldIndex.Version);}
        }
    }
}
