// Stand-in for the LLBLGen Pro runtime: the entity base with its field state and related-entity sync, and the entity factories.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public interface IEntityCore
	{
		string LLBLGenProEntityName { get; }
		IEntityFields2 Fields { get; }
		bool IsNew { get; set; }
		bool IsDirty { get; set; }
	}

	public interface IEntity2 : IEntityCore
	{
		IEntityFactory2 GetEntityFactory();
	}

	/// <summary>
	/// An entity: its fields with current and fetched values, its state, and the sync with related entities. A navigator set on the
	/// foreign key side copies the related primary key into the foreign key fields and joins the other side's collection; when the
	/// related entity's primary key changes (as after the insert that gives it its identity), the foreign key follows.
	/// </summary>
	[Serializable]
	public abstract class EntityBase2 : IEntity2, ISerializable, IDeserializationCallback, INotifyPropertyChanged
	{
		private string _entityName;
		private IEntityFields2 _fields;
		private bool _isNew = true;
		[NonSerialized]
		private bool _syncingForeignKey;
		/// <summary>Per navigator: the related entity and the relation, for the navigators set on this entity.</summary>
		private readonly Dictionary<string, KeyValuePair<IEntityCore, IEntityRelation>> _relatedEntities = new Dictionary<string, KeyValuePair<IEntityCore, IEntityRelation>>();
		private readonly List<IEntityCollection2> _memberCollections = new List<IEntityCollection2>();

		[field: NonSerialized]
		public event EventHandler AfterSave;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected EntityBase2(string name)
		{
			_entityName = name;
		}

		protected EntityBase2(SerializationInfo info, StreamingContext context)
		{
			IsDeserializing = true;
			_entityName = info.GetString("_entityName");
			_fields = (IEntityFields2)info.GetValue("_fields", typeof(IEntityFields2));
			_isNew = info.GetBoolean("_isNew");
		}

		public string LLBLGenProEntityName { get { return _entityName; } }

		public IEntityFields2 Fields
		{
			get { return _fields; }
			set { _fields = value; }
		}

		public bool IsNew
		{
			get { return _isNew; }
			set { _isNew = value; }
		}

		public bool IsDirty
		{
			get { return _fields.IsDirty; }
			set { _fields.IsDirty = value; }
		}

		public bool MarkedForDeletion { get; set; }

		public IValidator Validator { get; set; }

		/// <summary>Gives the predicate an update or delete must also meet (the optimistic concurrency check).</summary>
		public IConcurrencyPredicateFactory ConcurrencyPredicateFactoryToUse { get; set; }

		protected bool IsDeserializing { get; private set; }

		protected void SetName(string name)
		{
			_entityName = name;
		}

		public IEntityFactory2 GetEntityFactory()
		{
			return CreateEntityFactory();
		}

		protected virtual IEntityFields2 CreateFields()
		{
			return CreateEntityFactory().CreateFields();
		}

		protected abstract IEntityFactory2 CreateEntityFactory();

		#region Field values
		/// <summary>The field's value; for a field without one, the type's default when asked, else null.</summary>
		protected object GetValue(int fieldIndex, bool returnDefaultIfNull)
		{
			IEntityField2 field = _fields[fieldIndex];
			if(field.CurrentValue == null && returnDefaultIfNull)
			{
				Type type = field.DataType;
				return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
			}
			return field.CurrentValue;
		}

		/// <summary>Sets a field; an equal value changes nothing. A changed foreign key detaches the navigator it no longer matches.</summary>
		protected bool SetValue(int fieldIndex, object value)
		{
			IEntityField2 field = _fields[fieldIndex];
			if(Validator != null && !Validator.ValidateFieldValue(this, fieldIndex, value))
			{
				return false;
			}
			if(!field.IsNull && Equals(field.CurrentValue, value) && !(value is byte[]))
			{
				return false;
			}
			if(field.IsNull && value == null)
			{
				return false;
			}
			field.CurrentValue = value;
			field.IsNull = value == null;
			field.IsChanged = true;
			_fields.IsDirty = true;
			if(field.IsForeignKey && !_syncingForeignKey)
			{
				PerformDesyncSetupFKFieldChange(fieldIndex);
			}
			OnPropertyChanged(field.Name);
			foreach(IEntityField2 sameKey in SameKeyFields(field))
			{
				SetValue(sameKey.FieldIndex, value);
			}
			return true;
		}

		/// <summary>In a hierarchy every table is keyed by the root's key: a subtype's own key field and the key it takes from its
		/// supertype (Id and Id_Principal) hold one value.</summary>
		private IEnumerable<IEntityField2> SameKeyFields(IEntityField2 field)
		{
			if(!field.IsPrimaryKey)
			{
				return Enumerable.Empty<IEntityField2>();
			}
			return _fields.Where(f => f.IsPrimaryKey && f.FieldInfo.SourceObjectName != field.FieldInfo.SourceObjectName).ToList();
		}

		/// <summary>Sets a value that comes from the database: the field stays unchanged.</summary>
		internal void SetFetchedValue(int fieldIndex, object value)
		{
			IEntityField2 field = _fields[fieldIndex];
			bool differs = !Equals(field.CurrentValue, value);
			field.CurrentValue = value;
			field.DbValue = value;
			field.IsNull = value == null;
			field.IsChanged = false;
			if(differs)
			{
				OnPropertyChanged(field.Name);
				foreach(IEntityField2 sameKey in SameKeyFields(field))
				{
					SetFetchedValue(sameKey.FieldIndex, value);
				}
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if(handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		internal void OnAfterSave()
		{
			EventHandler handler = AfterSave;
			if(handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>Equal when the same object, or when both are stored entities of the same kind with the same primary key.</summary>
		public override bool Equals(object obj)
		{
			if(ReferenceEquals(this, obj))
			{
				return true;
			}
			EntityBase2 other = obj as EntityBase2;
			if(other == null || other.GetType() != GetType() || IsNew || other.IsNew)
			{
				return false;
			}
			List<IEntityField2> key = _fields.PrimaryKeyFields;
			return key.Count > 0 && key.All(f => Equals(f.CurrentValue, other.Fields[f.FieldIndex].CurrentValue));
		}

		public override int GetHashCode()
		{
			return GetType().GetHashCode();
		}
		#endregion

		#region Related entity sync
		/// <summary>The navigators set on this entity, with the relation each stands for.</summary>
		internal IEnumerable<KeyValuePair<IEntityCore, IEntityRelation>> RelatedEntities
		{
			get { return _relatedEntities.Values.ToList(); }
		}

		internal IEnumerable<IEntityCollection2> MemberCollections
		{
			get { return _memberCollections; }
		}

		/// <summary>Registers a collection of this entity whose elements point back to it through the navigator given.</summary>
		protected void RegisterMemberCollection(IEntityCollection2 collection, string memberNameOnElements)
		{
			((IContainedCollection)collection).SetContainingEntityInfo(this, memberNameOnElements);
			_memberCollections.Add(collection);
		}

		/// <summary>Sets a navigator from its property setter: leaves the old related entity's collection, joins the new one's.</summary>
		protected void SetSingleRelatedEntityNavigator(IEntityCore newValue, string reverseNavigatorName, string navigatorName, IEntityCore currentValue, bool setReverseSide)
		{
			if(ReferenceEquals(newValue, currentValue))
			{
				return;
			}
			if(currentValue != null)
			{
				((EntityBase2)currentValue).UnsetRelatedEntity(this, reverseNavigatorName, false);
				UnsetRelatedEntity(currentValue, navigatorName, true);
			}
			if(newValue != null)
			{
				if(setReverseSide)
				{
					((EntityBase2)newValue).SetRelatedEntity(this, reverseNavigatorName);
				}
				SetRelatedEntity(newValue, navigatorName);
			}
		}

		protected void PerformSetupSyncRelatedEntity(IEntityCore relatedEntity, PropertyChangedEventHandler relatedPropertyChanged, string navigatorName, IEntityRelation relation, bool forceSet, string[] forcedChangeFields)
		{
			if(relatedEntity == null)
			{
				return;
			}
			EntityBase2 related = (EntityBase2)relatedEntity;
			related.PropertyChanged += relatedPropertyChanged;
			related.PropertyChanged += OnRelatedEntityPropertyChanged;
			related.AfterSave += OnEntityAfterSave;
			_relatedEntities[navigatorName] = new KeyValuePair<IEntityCore, IEntityRelation>(relatedEntity, relation);
			SyncForeignKeyFields(related, relation);
		}

		protected void PerformDesetupSyncRelatedEntity(IEntityCore relatedEntity, PropertyChangedEventHandler relatedPropertyChanged, string navigatorName, IEntityRelation relation, bool forceSet, bool signalRelatedEntity, string reverseNavigatorName, bool resetFKFields, int[] fkFieldIndexes)
		{
			if(relatedEntity == null)
			{
				return;
			}
			EntityBase2 related = (EntityBase2)relatedEntity;
			related.PropertyChanged -= relatedPropertyChanged;
			related.PropertyChanged -= OnRelatedEntityPropertyChanged;
			related.AfterSave -= OnEntityAfterSave;
			_relatedEntities.Remove(navigatorName);
			if(signalRelatedEntity)
			{
				related.UnsetRelatedEntity(this, reverseNavigatorName, false);
			}
			if(resetFKFields)
			{
				_syncingForeignKey = true;
				try
				{
					foreach(int fieldIndex in fkFieldIndexes)
					{
						SetValue(fieldIndex, null);
					}
				}
				finally
				{
					_syncingForeignKey = false;
				}
			}
		}

		/// <summary>Removes an entity from one of this entity's collections; when asked, the entity's navigator is unset too.</summary>
		protected void PerformRelatedEntityRemoval(IEntityCollection2 collectionToRemoveFrom, IEntityCore entity, bool signalRelatedEntityManyToOne)
		{
			if(collectionToRemoveFrom == null || entity == null)
			{
				return;
			}
			IContainedCollection contained = (IContainedCollection)collectionToRemoveFrom;
			contained.RemoveWithoutSignal(entity);
			if(signalRelatedEntityManyToOne)
			{
				((EntityBase2)entity).UnsetRelatedEntity(this, contained.MemberNameOnElements, false);
			}
		}

		/// <summary>Called by a collection of another entity this one is added to: sets the navigator without touching that collection again.</summary>
		internal void SetRelatedEntityFromCollection(IEntityCore owner, string navigatorName)
		{
			SetRelatedEntity(owner, navigatorName);
		}

		internal void UnsetRelatedEntityFromCollection(IEntityCore owner, string navigatorName)
		{
			UnsetRelatedEntity(owner, navigatorName, false);
		}

		/// <summary>Sets a navigator or adds to a collection by name, as a prefetch fills them in.</summary>
		internal void SetRelatedEntityPropertyByName(string propertyName, IEntityCore entity)
		{
			SetRelatedEntityProperty(propertyName, entity);
		}

		protected void OnEntityAfterSave(object sender, EventArgs e)
		{
			foreach(KeyValuePair<IEntityCore, IEntityRelation> pair in _relatedEntities.Values.ToList())
			{
				if(ReferenceEquals(pair.Key, sender))
				{
					SyncForeignKeyFields((EntityBase2)sender, pair.Value);
				}
			}
		}

		private void OnRelatedEntityPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			foreach(KeyValuePair<IEntityCore, IEntityRelation> pair in _relatedEntities.Values.ToList())
			{
				if(ReferenceEquals(pair.Key, sender) && pair.Value.PkFields.Any(f => f.Name == e.PropertyName))
				{
					SyncForeignKeyFields((EntityBase2)sender, pair.Value);
				}
			}
		}

		/// <summary>On the foreign key side, copies the related primary key into the foreign key fields once it has a value.</summary>
		private void SyncForeignKeyFields(EntityBase2 related, IEntityRelation relation)
		{
			if(relation.StartEntityIsPkSide)
			{
				return;
			}
			_syncingForeignKey = true;
			try
			{
				for(int i = 0; i < relation.FkFields.Count; i++)
				{
					object value = related.Fields[relation.PkFields[i].Name].CurrentValue;
					IEntityField2 foreignKey = _fields[relation.FkFields[i].Name];
					if(value != null && foreignKey != null)
					{
						SetValue(foreignKey.FieldIndex, value);
					}
				}
			}
			finally
			{
				_syncingForeignKey = false;
			}
		}
		#endregion

		#region Members the generated entities override
		protected virtual void SetRelatedEntityProperty(string propertyName, IEntityCore entity) { }
		protected virtual RelationCollection GetRelationsForFieldOfType(string fieldName) { return new RelationCollection(); }
		protected virtual bool CheckOneWayRelations(string propertyName) { return false; }
		protected virtual void SetRelatedEntity(IEntityCore relatedEntity, string fieldName) { }
		protected virtual void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) { }
		protected virtual List<IEntity2> GetDependingRelatedEntities() { return new List<IEntity2>(); }
		protected virtual List<IEntity2> GetDependentRelatedEntities() { return new List<IEntity2>(); }
		protected virtual List<IEntityCollection2> GetMemberEntityCollections() { return new List<IEntityCollection2>(); }
		protected virtual List<IEntityRelation> GetAllRelations() { return new List<IEntityRelation>(); }
		protected virtual void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) { }
		protected virtual void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) { }
		protected virtual bool HasPopulatedMemberEntityCollections() { return false; }
		protected virtual void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue) { }
		protected virtual Dictionary<string, object> GetRelatedData() { return new Dictionary<string, object>(); }
		protected virtual void PerformDesyncSetupFKFieldChange(int fieldIndex) { }
		protected virtual bool CheckIfIsSubTypeOf(int typeOfEntity) { return false; }
		protected virtual InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None; } }
		protected virtual bool LLBLGenProIsSubType { get { return false; } }
		protected abstract int LLBLGenProEntityTypeValue { get; }
		protected virtual Dictionary<string, string> CustomPropertiesOfType { get { return new Dictionary<string, string>(); } }
		protected virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return new Dictionary<string, Dictionary<string, string>>(); } }
		#endregion

		#region Serialization
		protected void FixupDeserialization(IFieldInfoProvider fieldInfoProvider)
		{
		}

		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_entityName", _entityName);
			info.AddValue("_fields", _fields, typeof(IEntityFields2));
			info.AddValue("_isNew", _isNew);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			IsDeserializing = false;
		}
		#endregion
	}

	public interface IEntityFactory2
	{
		string ForEntityName { get; }
		IEntity2 Create();
		IEntity2 Create(IEntityFields2 fields);
		IEntityFields2 CreateFields();
		IEntityCollection2 CreateEntityCollection();
	}

	/// <summary>Makes entities, their fields and collections for one entity type.</summary>
	[Serializable]
	public abstract class EntityFactoryCore2 : IEntityFactory2
	{
		protected EntityFactoryCore2(string entityName)
		{
			ForEntityName = entityName;
		}

		public string ForEntityName { get; private set; }

		public IEntity2 Create()
		{
			return Create(CreateFields());
		}

		/// <summary>Each entity's own factory overrides this with the entity's constructor.</summary>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			throw new NotSupportedException("The factory for " + ForEntityName + " creates no entities.");
		}
		public abstract IEntityFields2 CreateFields();
		public abstract IEntity2 CreateEntityFromEntityTypeValue(int entityTypeValue);
		public abstract IRelationCollection CreateHierarchyRelations(string objectAlias);
		public abstract IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		public abstract IPredicateExpression GetEntityTypeFilter(bool negate, string objectAlias);
		public abstract IEntityCollection2 CreateEntityCollection();

		public virtual IEntityFields2 CreateHierarchyFields()
		{
			return CreateFields();
		}
	}

	/// <summary>One factory instance per factory type.</summary>
	public static class EntityFactoryCache2
	{
		private static readonly Dictionary<Type, IEntityFactory2> _factories = new Dictionary<Type, IEntityFactory2>();

		public static IEntityFactory2 GetEntityFactory(Type factoryType)
		{
			lock(_factories)
			{
				IEntityFactory2 toReturn;
				if(!_factories.TryGetValue(factoryType, out toReturn))
				{
					toReturn = (IEntityFactory2)Activator.CreateInstance(factoryType);
					_factories.Add(factoryType, toReturn);
				}
				return toReturn;
			}
		}
	}
}
