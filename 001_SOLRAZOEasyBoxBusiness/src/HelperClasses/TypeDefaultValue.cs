using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.HelperClasses
{
	/// <summary> Handles the type default values, which are not set to DBNull. </summary>
	[Serializable()]
	public class TypeDefaultValue : ITypeDefaultValue
	{
		#region Class Constructor
        /// <summary>CTor</summary>
		public TypeDefaultValue()
		{
		}
		#endregion

		#region ITypeDefaultValue Members

		/// <summary>Returns explicit the default value for the type specified</summary>
		/// <param name="defaultValueType">Type to get the default value of.</param>
		/// <returns>the actual value for a given type. In particular cases it returns NULL</returns>
		public object DefaultValue(Type defaultValueType)
		{
			// Instance wrapper so the static table can be used through ITypeDefaultValue.
			return TypeDefaultValue.GetDefaultValue(defaultValueType);
		}

		/// <summary>Returns explicit the default type value for the type specified</summary>
		/// <param name="defaultValueType">Type to get the default value of.</param>
		/// <returns>the actual value for a given type. In particular cases it returns NULL</returns>
		public static object GetDefaultValue(Type defaultValueType)
		{
			// Types not matched below, such as Char or other Object types, fall through and return
			// null.
			object toReturn = null;
			switch (System.Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.String:
					// Strings get an empty string rather than null.
					toReturn = string.Empty;
					break;
				case TypeCode.Boolean:
					toReturn = false;
					break;
				case TypeCode.Byte:
					toReturn = (byte)0;
					break;
				case TypeCode.DateTime:
					// DateTime has no zero; MinValue is used as its default.
					toReturn = DateTime.MinValue;
					break;
				case TypeCode.Decimal:
					toReturn = 0.0M;
					break;
				case TypeCode.Double:
					toReturn = (double)0;
					break;
				case TypeCode.Int16:
					toReturn = (System.Int16)0;
					break;
				case TypeCode.Int32:
					toReturn = 0;
					break;
				case TypeCode.Int64:
					toReturn = 0L;
					break;
				case TypeCode.Single:
					toReturn = (float)0;
					break;
				case TypeCode.Object:
					// Guid and byte arrays report TypeCode.Object, so they are told apart by full
					// type name.
					switch(defaultValueType.UnderlyingSystemType.FullName)
					{
						case "System.Guid":
							toReturn = Guid.Empty;
							break;
						case "System.Byte[]":
							// Each call returns a new empty array, so callers never share one
							// instance.
							toReturn = new byte[] {};
							break;
					}
					break;
			}
			return toReturn;
		}
		#endregion
	}
}
