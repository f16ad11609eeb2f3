using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.HelperClasses
{
	/// <summary>Db Resultset fields object. Used to create a resultset definition manually.</summary>
	[Serializable()]
	public class ResultsetFields : EntityFields2, ISerializable
	{
		#region Class Constructor
		/// <summary>CTor, using size</summary>
		/// <param name="amountFields">Amount fields to inialize this ResultsetFields instance with</param>
		public ResultsetFields(int amountFields) : base(amountFields, InheritanceInfoProviderSingleton.GetInstance(), null)
		{
		}

		/// <summary>private CTor, for deserialization</summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming Context object</param>
		protected ResultsetFields(SerializationInfo info, StreamingContext context) : base(info.GetInt32("_amountFields"), InheritanceInfoProviderSingleton.GetInstance(), null)
		{
			// Deserialization reads the count first, in the base constructor, then copies each
			// stored field back by position.
			List<IEntityField2> fields = (List<IEntityField2>)info.GetValue("_fields", typeof(List<IEntityField2>));
			// Relies on the stored list having no more entries than "_amountFields"; both are
			// written together in GetObjectData.
			for(int i = 0; i < fields.Count; i++)
			{
				this[i] = fields[i];
			}
		}
		#endregion		

		#region ISerializable Members
		/// <summary>Method which is called when this object is serialized. Used by .NET.</summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming Context object</param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand,Flags=SecurityPermissionFlag.SerializationFormatter)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The count is written under its own key because the deserialization constructor needs
			// it before any field is read.
			info.AddValue("_amountFields", this.Count);
			// Fields are copied into a List so the whole set serializes as one value under
			// "_fields".
			List<IEntityField2> fields = new List<IEntityField2>(this.Count);
			for(int i = 0; i < this.Count; i++)
			{
				fields.Add(this[i]);
			}
			info.AddValue("_fields", fields, typeof(List<IEntityField2>));
		}
		#endregion
	}
}
