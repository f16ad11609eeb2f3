using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;

namespace SOLRAZO.EasyBox.Business.ValidatorClasses
{
	/// <summary>
	/// Holds no rules of its own; every field value passes validation.
	/// </summary>
	[Serializable]
	public class DeliveryReportValidator : ValidatorBase
	{

		/// <summary>
		/// Method for validating specialized things that are related to DeliveryReport instances.</summary>
		/// <param name="fieldIndex">Index of the field to validate, within the fields collection of the entity.</param>
		/// <param name="value">Value to validate.</param>
		/// <returns>true if the specialized validation succeeded, false otherwise. When false, ValidationResult should be filled with the validation errors which occurred.</returns>
		protected virtual bool OriginalValidate(int fieldIndex, object value)
		{
			bool toReturn = true;
			return toReturn;
		}
	}
}
