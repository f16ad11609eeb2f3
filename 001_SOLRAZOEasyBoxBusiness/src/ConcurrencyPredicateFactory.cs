/*
 * Builds the optimistic-concurrency filter that the data adapter attaches to an entity's save or
 * delete. CreatePredicate looks at the runtime class name of the entity and, for each of the
 * fourteen listed entity classes, adds one equality check on that entity's Version field. For any
 * other class it returns an empty predicate expression, so no concurrency condition applies.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business
{
	public class ConcurrencyPredicateFactory : SD.LLBLGen.Pro.ORMSupportClasses.IConcurrencyPredicateFactory
	{
		public SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreatePredicate(SD.LLBLGen.Pro.ORMSupportClasses.ConcurrencyPredicateType predicateTypeToCreate, object containingEntity)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			string containingEntityName = containingEntity.GetType().Name;
			// The cast runs before the switch, so any object that is not an EntityBase2 throws
			// InvalidCastException, even if its class name is not listed. A null entity fails one
			// line earlier, at GetType.
			SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2 castedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2)containingEntity;
			// The match is on the simple class name only, without the namespace. A subclass with a
			// different name falls through and gets no Version check.
			switch(containingEntityName)
			{
						case "NotificationTemplateEntity":
					// Each case builds the same predicate: the entity's "Version" field compared
					// with Equal, with null as the second argument. Every entity named here must
					// therefore have a field called Version, or the indexer lookup fails.
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "FolderTemporalEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "MessageFolderEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "PrincipalEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "NoteEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "DistributionListTemporalEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "DistributionListMemberEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "SmtpServerConfigurationEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "GeneralConfigurationEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "QuotaConfigurationEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "DistributionListConfigurationEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "NotificationConfigurationEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "UserEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
						case "DistributionListEntity":
					toReturn.Add(new FieldCompareValuePredicate(castedEntity.Fields["Version"], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
					break;
				};
			// For unlisted entity names this is the freshly created, still empty
			// PredicateExpression.
			return toReturn;
		}
	}
}
