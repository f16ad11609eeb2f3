/*
 * Reads and writes distribution lists and their members through one shared data access adapter,
 * and keeps history by adding version rows instead of overwriting them. A list header row has
 * temporal version rows and member rows, each with an effective and an expiry time. The row whose
 * expiry equals the base class's EndOfTime is the current one: an update expires that row and
 * inserts a new one, and a delete only sets the expiry to the present UTC time. Each version has a
 * type whose description is "Local" (tied to an owner) or "Global", and the user-aware methods
 * combine that type with owner, client and admin checks before they read or save. Writes that
 * touch several rows run inside a TransactionScope, so expiring the old row and inserting the new
 * one commit or roll back together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.DataProvider;
using System.Transactions;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.Repository
{
    /// <summary>
    /// This class handles all the communication with the dbase
    /// for the distribution list entities.
    /// </summary>
    public class DistributionListRepository : RepositoryBase
    {
        /// <summary>
        /// The DataAccessAdapter.
        /// </summary>
        private DataAccessAdapter _dataAccessAdapter;

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="_dataAccessAdapter">The DataAccessAdapter to use for database communication.</param>
        public DistributionListRepository(
            DataAccessAdapter _dataAccessAdapter)
        {
            // Every method in the class runs its queries and saves through this one adapter
            // instance. The field is set only here and never replaced.
            this._dataAccessAdapter = _dataAccessAdapter;
        }

        /// <summary>
        /// Retrieves the distribution list.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="fetchPath">The fetch path.</param>
        /// <returns></returns>
        public DistributionListTemporalEntity GetDistributionListTemporalEntityByFilter(
            RelationPredicateBucket filter
            , IPrefetchPath2 fetchPath)
        {
            // Fetches one temporal row that matches the filter and loads the related entities
            // named by the fetch path. Other methods in this class test a result like this for
            // null or IsNew to detect that no row matched, so callers of this method should apply
            // the same test.
            DistributionListTemporalEntity distributionListEntity
                            = _dataAccessAdapter.FetchNewEntity<DistributionListTemporalEntity>
                                    (filter, fetchPath);

            return distributionListEntity;
        }

        /// <summary>
        /// Retrieves a page of distribution list.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="fetchPath">The fetch path.</param>
        /// <param name="pageNumber">The page number to retrieve.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="sortExpressionString">The sort expression.</param>
        /// <returns></returns>
        public EntityCollection<DistributionListTemporalEntity> GetDistributionListCollectionByFilter(
            RelationPredicateBucket filter
            , IPrefetchPath2 fetchPath
            , int pageNumber, int pageSize, string sortExpressionString)
        {
            // The adapter fills this empty collection in place with one page of temporal rows.
            EntityCollection<DistributionListTemporalEntity> distributionListTemporalEntities
                = new EntityCollection<DistributionListTemporalEntity>();

            // The shared factory turns the caller's sort text into a sort expression, and the
            // factory decides how that text is read.
            SortExpression sortExpression
                = SortExpressionFactory.
                            GetDistributionListSortExpression(sortExpressionString);

            // The base class's MaxItems caps the row count, and pageNumber and pageSize then pick
            // which slice of the sorted result comes back. Pages stay consistent with each other
            // only if every page request passes the same sort text.
            _dataAccessAdapter.FetchEntityCollection(distributionListTemporalEntities,
                filter, MaxItems, sortExpression
                , pageNumber, pageSize);

            return distributionListTemporalEntities;
        }

        /// <summary>
        /// Retrieves the distribution list.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        public DistributionListTemporalEntity GetDistributionListTemporalEntityByFilter(
            RelationPredicateBucket filter)
        {
            // The same single-row fetch as the overload above, but with no prefetch path. The
            // related type and header entities are not loaded onto the result.
            DistributionListTemporalEntity distributionListEntity
                            = _dataAccessAdapter.FetchNewEntity<DistributionListTemporalEntity>
                                    (filter);

            return distributionListEntity;
        }


        /// <summary>
        /// Retrieves the collection that corresponds to the given list of ids.
        /// </summary>
        /// <param name="ids">The list of id's of the desired objects.</param>
        /// <returns>EntityCollection.</returns>
        public EntityCollection<DistributionListTemporalEntity>
            GetDistributionListTemporalEntityCollectionByDistributionListIds(List<int> ids)
        {
            // Builds a correlated scalar subquery named MaxDate that selects the largest
            // ExpiryDateTime among all versions sharing the outer row's DistributionListId. The
            // alias InnerVersion keeps the inner table apart from the outer one. Example: a list
            // with versions expiring at T1 and at EndOfTime yields EndOfTime, while a list whose
            // versions have all expired yields its latest expiry.
            EntityField2 maxDateEf
                = new EntityField2("MaxDate", new ScalarQueryExpression(DistributionListTemporalFields.ExpiryDateTime.SetAggregateFunction(AggregateFunction.Max).SetObjectAlias("InnerVersion"), DistributionListTemporalFields.DistributionListId.SetObjectAlias("InnerVersion") == DistributionListTemporalFields.DistributionListId));

            // Keeps only rows whose list id is in the given ids and whose expiry equals that
            // per-list maximum. Each list therefore contributes its most recent version, even when
            // that version has already expired, so deleted lists are returned too. If two versions
            // of one list share the maximum expiry, both are returned. Comparing a field with the
            // list produces an IN predicate.
            RelationPredicateBucket filter
                = new RelationPredicateBucket(DistributionListTemporalFields.DistributionListId == ids &
                                              DistributionListTemporalFields.ExpiryDateTime == maxDateEf);
            // Loads each version's type and parent header together with the rows, so callers can
            // read both without further queries.
            IPrefetchPath2 innerPath = new PrefetchPath2(EntityType.DistributionListTemporalEntity) {
                DistributionListTemporalEntity.PrefetchPathDistributionListType, 
                DistributionListTemporalEntity.PrefetchPathDistributionList
            };

            EntityCollection<DistributionListTemporalEntity> distributionListEntityCollection
                = new EntityCollection<DistributionListTemporalEntity>();

           // No sort expression is passed, so the versions come back in whatever order the
           // database produces, capped at MaxItems.
           _dataAccessAdapter.FetchEntityCollection(
                                                    distributionListEntityCollection
                                                    , filter
                                                    , MaxItems, null
                                                    , innerPath);

            return distributionListEntityCollection;
        }

        /// <summary>
        /// Gets the distribution list types.
        /// </summary>
        /// <returns></returns>
        public EntityCollection<DistributionListTypeEntity> GetDistributionListTypes()
        {
            // A null filter adds no condition, so every row of the type table is fetched. Callers
            // in this class pick a type from the result by its Description ("Local" or "Global"),
            // not by key.
            EntityCollection<DistributionListTypeEntity> distributionListTypeEntities
                = new EntityCollection<DistributionListTypeEntity>();

            _dataAccessAdapter.FetchEntityCollection(distributionListTypeEntities, null);

            return distributionListTypeEntities;
        }

        /// <summary>
        /// Updates the distribution list.
        /// </summary>
        /// <param name="distributionListEntity">The distribution list entity to update.</param>
        /// <exception cref="ArgumentNullException">distributionListEntity</exception>
        /// <exception cref="ApplicationException">Distribution List already exists.</exception>
        public void UpdateDistributionList(DistributionListTemporalEntity distributionListEntity)
        {
            // Taken once so that the old version's expiry and the new version's effective time are
            // the same UTC instant. This leaves neither a gap nor an overlap between the two
            // versions.
            DateTime now = DateTime.Now.ToUniversalTime();

            if (distributionListEntity == null)
                throw new ArgumentNullException("distributionListEntity");

            // check if distributionListEntity doesn't already exist
            EntityCollection<DistributionListTemporalEntity> existingDistributionLists
                = GetDistributionListEntityCollectionByName(distributionListEntity.Name, distributionListEntity.OwnerId);

            // When no current list with this name is visible to the owner, for example after a
            // rename, the method falls back to the current version with the entity's own Id. That
            // version can then still be expired below.
            if (existingDistributionLists.Count == 0)
            {
                // Matches the temporal row by its own Id and also requires it to be current. An
                // already expired row with that Id is therefore not picked up again.
                DistributionListTemporalEntity currentVersion = GetDistributionListTemporalEntityByFilter(
                    new RelationPredicateBucket(DistributionListTemporalFields.Id == distributionListEntity.Id
                                                & DistributionListTemporalFields.ExpiryDateTime == EndOfTime));
                // A fetch that finds nothing comes back null or still marked new. Only a row that
                // was really loaded is added to the set that gets expired.
                if (currentVersion != null && !currentVersion.IsNew)
                    existingDistributionLists.Add(currentVersion);
            }

            // Only the first row in the collection decides. If it has a different Id, the name is
            // taken by another list and the method throws before saving anything. If it is this
            // entity's own current row, it is expired with the shared timestamp. Example: saving
            // Id 7 as "Sales" while Id 9 is the current "Sales" throws, but saving Id 7 under its
            // existing name expires Id 7's current row.
            if (existingDistributionLists.Count > 0)
                if (existingDistributionLists[0].Id != distributionListEntity.Id)
                    throw new ApplicationException("Distribution List already exists.");

                else
                    existingDistributionLists[0].ExpiryDateTime = now;

            // mark entity as new so a new row is inserted
            distributionListEntity.IsNew = true;
            // The new version starts at the same instant the previous one ends and has no end.
            // That makes it the row every EndOfTime filter in this class treats as current.
            distributionListEntity.EffectiveDateTime = now;
            distributionListEntity.ExpiryDateTime = EndOfTime;

            // Both saves share one transaction. If the insert fails, the expiry of the old row is
            // rolled back as well, so the list is not left without a current version.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                // set the existing entity to expired
                _dataAccessAdapter.SaveEntityCollection(existingDistributionLists);

                // save the new entity
                _dataAccessAdapter.SaveEntity(distributionListEntity, refetchAfterSave: true, recurse: true);

                // Complete is reached only after both saves succeed. Leaving the block without it
                // makes the scope roll the work back when it is disposed.
                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Retrieves the current distribution lists with the given name.
        /// </summary>
        /// <param name="name">The distribution list name.</param>
        /// <param name="ownerId">The owner identifier.</param>
        /// <returns></returns>
        private EntityCollection<DistributionListTemporalEntity> GetDistributionListEntityCollectionByName(
            string name, int ownerId)
        {
            // Finds current versions with this name that would clash for this owner: Local lists
            // owned by ownerId, or any Global list. Local lists of other owners are not matched,
            // so two users can each keep a Local list with the same name.
            RelationPredicateBucket filter
                = new RelationPredicateBucket(
                        DistributionListTemporalFields.Name == name
                        & DistributionListTemporalFields.ExpiryDateTime ==
                          RepositoryBase.EndOfTime
                        & (
                            (DistributionListTypeFields.Description == "Local" & DistributionListTemporalFields.OwnerId == ownerId) |
                            DistributionListTypeFields.Description == "Global")
                    );

            // The type description lives in the type table, so this join from version to type is
            // required for the Description conditions in the predicate.
            filter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);

            EntityCollection<DistributionListTemporalEntity> distributionLists
                = new EntityCollection<DistributionListTemporalEntity>();

            // Fetches at most five rows. Both callers only check whether any row exists and then
            // look at the first one.
            _dataAccessAdapter.FetchEntityCollection(distributionLists, filter, 5);

            return distributionLists;
        }

        /// <summary>
        /// Delete item(s) and then marks the object as deleted.
        /// </summary>
        /// <param name="distributionListTemporalEntities">The distribution list entities to delete.</param>
        /// <exception cref="ArgumentNullException">distributionListTemporalEntities</exception>
        public void DeleteDistributionListCollection(
            EntityCollection<DistributionListTemporalEntity> distributionListTemporalEntities)
        {
            // Deletion here is soft: each version's expiry is set to now. The rows remain as
            // history but no longer match the EndOfTime conditions this class uses to find current
            // data.
            if (distributionListTemporalEntities == null)
                throw new ArgumentNullException("distributionListTemporalEntities");

            using (TransactionScope transactionScope = new TransactionScope())
            {
                foreach (DistributionListTemporalEntity distributionListTemporalEntity in distributionListTemporalEntities)
                {
                    // DateTime.Now is read once per entity, so entities in one call can receive
                    // slightly different expiry times.
                    distributionListTemporalEntity.ExpiryDateTime = DateTime.Now.ToUniversalTime();
                }

                // Saves the changed expiry of every entity in one batch inside the scope. If any
                // row fails, none of the expiries is stored in the database.
                _dataAccessAdapter.SaveEntityCollection(distributionListTemporalEntities);

                transactionScope.Complete();
            }
        }


        /// <summary>
        /// Retrieves all distribution lists filtered by the spefified filter.
        /// </summary>
        /// <param name="filter">The filter to use.</param>
        /// <param name="fetchPath">The fetch path to use.</param>
        /// <returns>Returns a collection of distribution list entities.</returns>
        public EntityCollection<DistributionListTemporalEntity> GetDistributionListCollectionByFilter(
            RelationPredicateBucket filter, IPrefetchPath2 fetchPath)
        {
            // Non-paged variant: always sorts by name ascending, caps the result at MaxItems and
            // loads the related entities named by fetchPath.
            EntityCollection<DistributionListTemporalEntity> distributionListTemporalEntities
                = new EntityCollection<DistributionListTemporalEntity>();

            SortExpression sortExpression = SortExpressionFactory
                .GetDistributionListSortExpression("Name ASC");

            _dataAccessAdapter.FetchEntityCollection(distributionListTemporalEntities
                                                        , filter
                                                        , MaxItems
                                                        , sortExpression
                                                        , fetchPath);

            return distributionListTemporalEntities;
        }

        /// <summary>
        /// Creates the distribution list.
        /// </summary>
        /// <param name="distributionListTemporalEntity">The distribution list TemporalEntity.</param>
        /// <exception cref="System.ArgumentNullException">distributionListTemporalEntity</exception>
        /// <exception cref="System.ApplicationException">Distribution List already exists.</exception>
        public void CreateDistributionList(DistributionListTemporalEntity distributionListTemporalEntity)
        {
            // A null entity is rejected before any query runs.
            if (distributionListTemporalEntity == null)
                throw new ArgumentNullException("distributionListTemporalEntity");

            // The duplicate check runs inside the same scope as the insert, so the read and the
            // write share one transaction.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                // check if distributionListTemporalEntity doesn't already exist
                EntityCollection<DistributionListTemporalEntity> existingDistributionLists
                    = GetDistributionListEntityCollectionByName(distributionListTemporalEntity.Name, distributionListTemporalEntity.OwnerId);

                // A current Local list of the same owner, or any Global list, with this name
                // blocks creation. The only exception is when the first match has this entity's
                // own Id.
                if (existingDistributionLists.Count > 0)
                    if (existingDistributionLists[0].Id != distributionListTemporalEntity.Id)
                        throw new ApplicationException("Distribution List already exists.");

                // The first version of a new list starts now in UTC and stays current until
                // EndOfTime.
                distributionListTemporalEntity.EffectiveDateTime = DateTime.Now.ToUniversalTime();
                distributionListTemporalEntity.ExpiryDateTime = EndOfTime;

                // Forcing IsNew makes the adapter insert a row even if the passed entity was
                // loaded from the database.
                distributionListTemporalEntity.IsNew = true;

                // recurse also saves the related entities reachable from this one in the same
                // call. refetchAfterSave reloads the saved row, so values produced by the database
                // become visible on the caller's entity.
                _dataAccessAdapter.SaveEntity(distributionListTemporalEntity, refetchAfterSave: true, recurse: true);

                transactionScope.Complete();
            }
        }


        /// <summary>
        /// Loads list header rows, not versions, whose Id is in the given set; comparing the field
        /// with the collection produces an IN predicate. No prefetch is done, so versions, types
        /// and members are not loaded.
        /// </summary>
        public EntityCollection<DistributionListEntity> GetDistributionListCollectionByIds(IEnumerable<int> distributionListIds){

            RelationPredicateBucket distributionListFilter = new RelationPredicateBucket(DistributionListFields.Id == distributionListIds);

            return GetDistributionListCollectionByFilter(distributionListFilter);
        }

        public EntityCollection<DistributionListEntity> GetDistributionListCollectionByFilter(RelationPredicateBucket filter) {

            // Unlike the other methods that take a filter, this one rejects null instead of
            // passing it on to the adapter.
            if (filter == null) throw new ArgumentNullException("filter");

            EntityCollection<DistributionListEntity> distributionListCollection = new EntityCollection<DistributionListEntity>();

            // Fetches header rows with no relations, sort or prefetch, so the order is whatever
            // the database returns.
            _dataAccessAdapter.FetchEntityCollection(distributionListCollection, filter);

            return distributionListCollection;
        }

        /// <summary>
        /// Unrestricted lookup used for admins: returns the current version of a list by header id,
        /// with no owner, client or type condition.
        /// </summary>
        public DistributionListTemporalEntity GetDistributionListTemporalEntityByDistributionListId(int distributionListId){

            RelationPredicateBucket filter
                            = new RelationPredicateBucket(DistributionListTemporalFields.DistributionListId == distributionListId);

            // The EndOfTime condition selects the single current version out of the list's
            // history.
            filter.PredicateExpression.AddWithAnd(DistributionListTemporalFields.ExpiryDateTime == EndOfTime);

            // Only the type is prefetched. GetDistributionListMemberCollection reads it to set
            // isGlobal.
            IPrefetchPath2 fetchPath
                = new PrefetchPath2(EntityType.DistributionListTemporalEntity)
                {
                    DistributionListTemporalEntity.PrefetchPathDistributionListType
                };

            DistributionListTemporalEntity distributionListEntity
                            = _dataAccessAdapter.FetchNewEntity<DistributionListTemporalEntity>
                                    (filter, fetchPath);

            return distributionListEntity;
        }

        /// <summary>
        /// Restricted lookup used for non-admins. The current version is returned only if the user
        /// owns it or it is Global, and only if its header belongs to the user's client.
        /// </summary>
        public DistributionListTemporalEntity GetDistributionListTemporalEntityByDistributionListId(UserEntity user, int distributionListId)
        {
            RelationPredicateBucket filter
                            = new RelationPredicateBucket(DistributionListTemporalFields.DistributionListId == distributionListId);

            // Grouping the owner and Global alternatives inside one AddWithAnd keeps the OR bound
            // together before it is ANDed with the other conditions.
            filter.PredicateExpression.AddWithAnd(DistributionListTemporalFields.OwnerId == user.Id | DistributionListTypeFields.Description == "Global");
            filter.PredicateExpression.AddWithAnd(DistributionListFields.ClientId == user.ClientId);
            // The header join lets ClientId be tested, and the type join on the next line lets
            // Description be tested. Without these joins the predicates would refer to tables that
            // are absent from the query.
            filter.Relations.Add(DistributionListEntity.Relations.DistributionListTemporalEntityUsingDistributionListId);

            filter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);
            filter.PredicateExpression.AddWithAnd(DistributionListTemporalFields.ExpiryDateTime == EndOfTime);

            IPrefetchPath2 fetchPath
                = new PrefetchPath2(EntityType.DistributionListTemporalEntity)
                {
                    DistributionListTemporalEntity.PrefetchPathDistributionListType
                };

            // A user without access gets the same null or new result as for a list that does not
            // exist, and GetDistributionListMemberCollection turns both into Permission Denied.
            DistributionListTemporalEntity distributionListEntity
                = _dataAccessAdapter.FetchNewEntity<DistributionListTemporalEntity>
                (filter, fetchPath);

            return distributionListEntity;
        }

        /// <summary>
        /// Fetches a single header row by any filter, without a prefetch, so the header's versions
        /// and members are not loaded.
        /// </summary>
        public DistributionListEntity GetDistributionListEntityByFilter(RelationPredicateBucket filter) {

            DistributionListEntity distributionListEntity
                            = _dataAccessAdapter.FetchNewEntity<DistributionListEntity>
                                    (filter);

            return distributionListEntity;
        }

        /// <summary>
        /// Adds membership rows and skips users who are already current members of the list. An
        /// empty collection returns at once without querying.
        /// </summary>
        public void AddDistributionListMembers(EntityCollection<DistributionListMemberEntity> distributionListMemberEntities){

            // The early return also keeps the [0] index used below from running on an empty
            // collection.
            if(distributionListMemberEntities.Count == 0) return;

            // All added rows share one effective time and have no end, so they count as current
            // members from this moment.
            DateTime now = DateTime.Now.ToUniversalTime();

            // Overwrites any effective or expiry values the caller may have set on the members.
            foreach(DistributionListMemberEntity member in distributionListMemberEntities){
                member.EffectiveDateTime = now;
                member.ExpiryDateTime = EndOfTime;
            }

            // Looks up current memberships for the users being added; the selected user ids become
            // an IN list.
            RelationPredicateBucket existingMemberFilter = new RelationPredicateBucket(
                DistributionListMemberFields.UserId == distributionListMemberEntities.Select(x => x.UserId).ToList());

            existingMemberFilter.PredicateExpression.AddWithAnd(DistributionListMemberFields.ExpiryDateTime == EndOfTime);
            // Existing membership is checked only in the list of the first entity, so the method
            // relies on every entity in the collection targeting that same list.
            existingMemberFilter.PredicateExpression.AddWithAnd(DistributionListMemberFields.DistributionListId == distributionListMemberEntities[0].DistributionListId);

            EntityCollection<DistributionListMemberEntity> existingMembers = new EntityCollection<DistributionListMemberEntity>();

            List<DistributionListMemberEntity> duplicates = new List<DistributionListMemberEntity>();

            _dataAccessAdapter.FetchEntityCollection(existingMembers, existingMemberFilter);

            // An incoming member counts as a duplicate when exactly one current row for its user
            // already exists in that list. Example: adding users 3 and 5 when 5 is already a
            // member drops 5 and keeps only 3.
            duplicates.AddRange(distributionListMemberEntities
                                    .Where(member => existingMembers
                                    .Count(x => x.UserId == member.UserId) == 1));

            // The duplicates are removed from the caller's own collection, so after the call it
            // holds only the rows that were saved.
            distributionListMemberEntities.RemoveRange(duplicates);

            // Saves the remaining entities in one batch.
            _dataAccessAdapter.SaveEntityCollection(distributionListMemberEntities);
        }

        /// <summary>
        /// Delete item(s) and then marks the object as deleted.
        /// </summary>
        /// <param name="distributionListMemberEntities">The distribution list member entities</param>
        /// <exception cref="ArgumentNullException">distributionListMemberEntities</exception>
        public void DeleteDistributionListMemberCollection(
            EntityCollection<DistributionListMemberEntity> distributionListMemberEntities)
        {
            // Soft delete for members: the expiry is set to now and the rows are kept as history.
            // This is the same pattern as DeleteDistributionListCollection.
            if (distributionListMemberEntities == null)
                throw new ArgumentNullException("distributionListMemberEntities");

            using (TransactionScope transactionScope = new TransactionScope())
            {
                foreach (DistributionListMemberEntity distributionListMemberEntity in distributionListMemberEntities){
                    // DateTime.Now is read per member, so members in one call can get slightly
                    // different expiry times.
                    distributionListMemberEntity.ExpiryDateTime = DateTime.Now.ToUniversalTime();
                }

                // If any row fails, the transaction rolls back every expiry written in this call.
                _dataAccessAdapter.SaveEntityCollection(distributionListMemberEntities);

                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Retrieves the distribution list members
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        public EntityCollection<DistributionListMemberEntity> GetDistributionListMemberCollectionByFilter(
            RelationPredicateBucket filter)
        {
            // Passes the filter straight through. The filter alone decides whether expired
            // memberships are included, since no EndOfTime condition is added here.
            EntityCollection<DistributionListMemberEntity> distributionListMemberEntities
                = new EntityCollection<DistributionListMemberEntity>();

            _dataAccessAdapter.FetchEntityCollection(distributionListMemberEntities, filter);

            return distributionListMemberEntities;
        }

        /// <summary>
        /// Finds active lists, with a current version, that the user could clash with: the user's
        /// own lists or Global ones. The create and update checks below use the result.
        /// </summary>
        internal EntityCollection<DistributionListEntity> GetExistingDistributionLists(UserEntity user, DistributionListEntity distributionListEntity, bool isCreate)
        {
            // For a create, lists match by the name of the incoming first version only. For an
            // update, they match by that name or by the header's own Id, so the list being edited
            // is also fetched when it meets the other conditions. Both branches read Versions[0],
            // so the caller must attach the new version first.
            RelationPredicateBucket filter
                            = isCreate ? new RelationPredicateBucket(DistributionListTemporalFields.Name == distributionListEntity.Versions[0].Name)
                            : new RelationPredicateBucket(new PredicateExpression(DistributionListTemporalFields.Name == distributionListEntity.Versions[0].Name
                                                                          | DistributionListFields.Id == distributionListEntity.Id));

            // Requires an active header, a current version, and either ownership by the user or a
            // Global type.
            filter.PredicateExpression.AddWithAnd(new PredicateExpression(DistributionListFields.IsActive == true &
                                                                          DistributionListTemporalFields.ExpiryDateTime == EndOfTime &
                                                                          (
                                                                              DistributionListTemporalFields.OwnerId == user.Id |
                                                                              DistributionListTypeFields.Description == "Global")
                                                                          ));

            // The version join supplies the name, expiry and owner columns, and the type join
            // supplies Description.
            filter.Relations.Add(DistributionListEntity.Relations.DistributionListTemporalEntityUsingDistributionListId);
            filter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);

            EntityCollection<DistributionListEntity> existingDistributionLists
                = new EntityCollection<DistributionListEntity>();

            IPrefetchPath2 fetchPath = new PrefetchPath2(EntityType.DistributionListEntity);
            // Prefetches only the current version of each matched header, together with that
            // version's type. On a result, Versions[0] is therefore the current version and its
            // DistributionListType can be read directly.
            fetchPath.Add(DistributionListEntity.PrefetchPathVersions, 1, new PredicateExpression(DistributionListTemporalFields.ExpiryDateTime == EndOfTime))
                .SubPath.Add(DistributionListTemporalEntity.PrefetchPathDistributionListType, 1);

            // At most two headers are fetched, and the callers' checks see only those two.
            _dataAccessAdapter.FetchEntityCollection(existingDistributionLists, filter, 2, null, fetchPath);

            return existingDistributionLists;
        }

        /// <summary>
        /// Retrieves the distribution list, if the administrator has the permission to do so
        /// </summary>
        /// <param name="user">The user entity.</param>
        /// <param name="distributionListTemporalEntity">The distribution list entity.</param>
        /// <exception cref="System.ApplicationException">Permission Denied.</exception>
        public void GetDistributionList(UserEntity user, DistributionListTemporalEntity distributionListTemporalEntity)
        {
            // Loads the header and type of the given version by its primary key and then checks
            // read permission. A Local list is readable only by its owner or an admin, while a
            // Global list is readable by anyone.
            IPrefetchPath2 fetchPath
                = new PrefetchPath2(EntityType.DistributionListTemporalEntity)
                {
                    {DistributionListTemporalEntity.PrefetchPathDistributionList, 1},
                    {DistributionListTemporalEntity.PrefetchPathDistributionListType, 1}
                };

            // The fetch fills the passed entity in place before the permission check. When
            // Permission Denied is thrown, the caller's object already holds the loaded data.
            _dataAccessAdapter.FetchEntity(distributionListTemporalEntity, fetchPath);

            // check if get is allowed
            if (distributionListTemporalEntity.DistributionListType.Description == "Local"
                && distributionListTemporalEntity.OwnerId != user.Id
                && !user.IsAdmin)
                throw new ApplicationException("Permission Denied.");
        }

        /// <summary>
        /// Created a distribution list if it doesn't exist (unique combination of owner/name)
        /// </summary>
        /// <param name="user">The user entity, who will be modifier/ owner.</param>
        /// <param name="distributionListEntity">The distribution list entity.</param>
        /// <exception cref="System.ApplicationException">Distribution List already exists</exception>
        public void CreateDistributionList(UserEntity user, DistributionListEntity distributionListEntity)
        {
            // For a create, only the name is matched, among the user's own current lists and the
            // Global ones.
            EntityCollection<DistributionListEntity> existingDistributionLists 
                = GetExistingDistributionLists(user, distributionListEntity, isCreate:true);

            // Whether names clash depends on the type. A non-admin always creates a Local list, so
            // only an existing Local match blocks. For an admin the requested type is used, so
            // only a match of that type blocks. Example: a non-admin creating "Sales" while only a
            // Global "Sales" exists succeeds, but an admin creating a Global "Sales" then fails.
            if (existingDistributionLists.Count > 0)
                if (existingDistributionLists.Any(existingDistributionList => existingDistributionList.Versions[0].DistributionListType.Description 
                    == (user.IsAdmin ? distributionListEntity.Versions[0].DistributionListType.Description : "Local")))
                    throw new ApplicationException("Distribution List already exists");

            // One UTC timestamp is used for both the header and the version audit fields.
            DateTime now = DateTime.Now.ToUniversalTime();

            // The client, owner and modifier all come from the calling user, overriding whatever
            // the entity carried.
            distributionListEntity.ClientId = user.ClientId;
            distributionListEntity.IsActive = true;
            distributionListEntity.Type = "D";
            distributionListEntity.LastModified = now;
            distributionListEntity.ModifiedById = user.Id;

            // The entity's first version becomes the initial version. The caller must supply it,
            // because the duplicate check above has already read it.
            DistributionListTemporalEntity distributionListVersion
                    = distributionListEntity.Versions[0];

            distributionListVersion.ModifiedById = user.Id;
            distributionListVersion.OwnerId = user.Id;
            distributionListVersion.EffectiveDateTime = now;
            distributionListVersion.ExpiryDateTime = EndOfTime;

            // All types are loaded so that the Local type can be found by its description.
            EntityCollection<DistributionListTypeEntity> distributionListTypes = GetDistributionListTypes();

            // Non-admins cannot choose the type, so the Local type replaces whatever was set. If
            // no type has the description "Local", FirstOrDefault yields null.
            if (!user.IsAdmin)
                distributionListVersion.DistributionListType
                    = distributionListTypes.FirstOrDefault(x => x.Description == "Local");

            // The recursive save inserts the header and its first version together. Refetch
            // reloads the saved values onto the entity.
            _dataAccessAdapter.SaveEntity(distributionListEntity, refetchAfterSave: true, recurse: true);
        }

        /// <summary>
        /// Writes a new version of an existing list after the name-clash and permission checks,
        /// expiring the list's current version in the same transaction.
        /// </summary>
        public void UpdateDistributionList(UserEntity user, DistributionListEntity distributionListEntity)
        {
            EntityCollection<DistributionListEntity> existingDistributionLists
                = GetExistingDistributionLists(user, distributionListEntity, isCreate: false);

            // No match by name or Id among the user's own or Global active lists is reported as
            // not found.
            if (existingDistributionLists.Count == 0) throw new ApplicationException("Distribution List was not found.");

            // The edited list is identified among the matches by its header Id.
            DistributionListEntity existingDistributionListEntity = existingDistributionLists.FirstOrDefault(existingDistributionList => existingDistributionList.Id == distributionListEntity.Id);

            // Reached when matches exist but none of them has this Id. The method reports this
            // case as a name clash.
            if (existingDistributionListEntity == null) throw new ApplicationException("Distribution List already exists.");

            // Another list with the same name and the same type as the requested version is a
            // clash. A list with the same name but of the other type is allowed. Example: renaming
            // a Local list to the name of a Global list succeeds.
            if(existingDistributionLists.Where(existingDistributionList => distributionListEntity.Id != existingDistributionList.Id)
                .Any(existingDistributionList => existingDistributionList.Versions[0].DistributionListType.Description 
                    == distributionListEntity.Versions[0].DistributionListType.Description 
                    && existingDistributionList.Versions[0].Name == distributionListEntity.Versions[0].Name))
            {
                throw new ApplicationException("Distribution List already exists.");
            }

            // Non-admins may edit only lists they own, and never a Global one. The owner and type
            // are read from the loaded current version, not from the incoming entity.
            if (!user.IsAdmin)
            {
                if (user.Id != existingDistributionListEntity.Versions[0].OwnerId) throw new ApplicationException("Permission denied.");

                if (existingDistributionListEntity.Versions[0].DistributionListType.Description == "Global") throw new ApplicationException("Permission denied.");
            }

            // One UTC timestamp is shared by the new version's start, the old version's end and
            // the header's LastModified.
            DateTime now = DateTime.Now.ToUniversalTime();

            // The incoming first version becomes the new current row, and its audit fields are
            // stamped with the user and the time.
            DistributionListTemporalEntity distributionListVersion
                = distributionListEntity.Versions[0];

            // IsNew forces an insert, so the previous row stays as history instead of being
            // overwritten.
            distributionListVersion.IsNew = true;
            distributionListVersion.ModifiedById = user.Id;
            distributionListVersion.EffectiveDateTime = now;
            distributionListVersion.ExpiryDateTime = EndOfTime;

            // The header row itself is only updated with audit values; its identity stays the
            // same.
            distributionListEntity.LastModified = now;
            distributionListEntity.ModifiedById = user.Id;
            // Linking the version to the header lets the recursive save below write both of them
            // in one call.
            distributionListVersion.DistributionList = distributionListEntity;

            EntityCollection<DistributionListTypeEntity> distributionListTypes = GetDistributionListTypes();

            // As on create, a non-admin's version is forced to the Local type, and the result is
            // null if no such type exists.
            if (!user.IsAdmin)
                distributionListVersion.DistributionListType
                    = distributionListTypes.FirstOrDefault(x => x.Description == "Local");

            // If the caller did not set OwnerId, it is copied from the edited list's
            // current version. An explicitly set owner is kept.
            if (!distributionListVersion.Fields["OwnerId"].IsChanged)
                distributionListVersion.OwnerId
                    = existingDistributionListEntity.Versions[0].OwnerId;

            // The loaded current version is closed at the same instant the new one starts.
            existingDistributionListEntity.Versions[0].ExpiryDateTime = now;

            // The expire and the insert run in one transaction. If either save fails, both are
            // rolled back, so the list is not left with zero or two current versions.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                _dataAccessAdapter.SaveEntity(existingDistributionListEntity);

                // The recursive save writes the header's audit fields and inserts the new version.
                // Refetch reloads both.
                _dataAccessAdapter.SaveEntity(distributionListEntity, refetchAfterSave: true, recurse: true);

                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Retrieves the members of a distribution list.
        /// The user needs to be administrator or the owner of a local distribution list, otherwise no permissin will be granted
        /// </summary>
        /// <param name="user">The user entity.</param>
        /// <param name="distributionListId">The distribution list id.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortExpressionString">The sort expression string.</param>
        /// <param name="isGlobal">if set to <c>true</c> [is global].</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns></returns>
        /// <exception cref="System.ApplicationException">Permission Denied.</exception>
        public EntityCollection<DistributionListMemberEntity> GetDistributionListMemberCollection(UserEntity user, int distributionListId, int pageNumber, int pageSize, string 
            sortExpressionString, out bool isGlobal, out int totalCount)
        {
            // Admins use the unrestricted lookup. All other users go through the overload that
            // enforces ownership or Global type and the same client.
            DistributionListTemporalEntity distributionListEntity
                = user.IsAdmin
                    ? GetDistributionListTemporalEntityByDistributionListId(distributionListId)
                    : GetDistributionListTemporalEntityByDistributionListId(user, distributionListId);

            // A missing list and a list the user may not see both produce Permission Denied, so
            // callers cannot tell the two cases apart.
            if (distributionListEntity == null || distributionListEntity.IsNew)
                throw new ApplicationException("Permission Denied.");

            // Only current members of the list are returned; memberships that expired through a
            // soft delete are skipped.
            RelationPredicateBucket filter
                    = new RelationPredicateBucket(DistributionListMemberFields.DistributionListId == distributionListId);

            filter.PredicateExpression.AddWithAnd(DistributionListMemberFields.ExpiryDateTime == EndOfTime);

            // The user table is joined into both the count and the page query.
            filter.Relations.Add(DistributionListMemberEntity.Relations.UserEntityUsingUserId);

            // Prefetching User lets the caller read each member's user without a further query.
            IPrefetchPath2 fetchPath
                = new PrefetchPath2(EntityType.DistributionListMemberEntity)
                {
                    DistributionListMemberEntity.PrefetchPathUser
                };

            // The sort text goes through the factory's user sort, not its distribution-list sort.
            SortExpression sortExpression = SortExpressionFactory.GetUserSortExpression(sortExpressionString);

            EntityCollection<DistributionListMemberEntity> distributionListMemberEntities
                = new EntityCollection<DistributionListMemberEntity>();

            // The total is counted over the whole filter before paging, so it covers all current
            // members and not just one page. The count and the page are two separate queries.
            totalCount = _dataAccessAdapter.GetDbCount(distributionListMemberEntities, filter);
            
            // MaxItems caps the rows, and pageNumber and pageSize select the slice in the
            // requested sort order.
            _dataAccessAdapter.FetchEntityCollection(distributionListMemberEntities,
                filter, MaxItems, sortExpression, fetchPath
                    , pageNumber, pageSize);

            // Set only after the access check passes, from the type that either lookup prefetched.
            isGlobal = distributionListEntity.DistributionListType.Description == "Global";

            return distributionListMemberEntities;
        }

        /// <summary>
        /// Gets the local distribution lists that the user has created.
        /// </summary>
        /// <param name="user">The user entity.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortExpressionString">The sort expression string.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns></returns>
        public EntityCollection<DistributionListEntity> GetLocalDistributionListsByUser(
            UserEntity user, int pageNumber, int pageSize, string sortExpressionString, out int totalCount)
        {
            // Selects active lists whose current version is Local and owned by the user.
            RelationPredicateBucket distributionListFilter = new RelationPredicateBucket(DistributionListFields.IsActive == true &

                                              DistributionListTemporalFields.ExpiryDateTime == EndOfTime &
                                              (DistributionListTemporalFields.OwnerId == user.Id &
                                              DistributionListTypeFields.Description == "Local")
                                              );

            // The version join and the type join are required for the owner, expiry and
            // Description conditions.
            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListTemporalEntityUsingDistributionListId);
            distributionListFilter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);

            // Only the current version and its type are prefetched, so Versions[0] on each result
            // is the current version.
            IPrefetchPath2 fetchPath = new PrefetchPath2(EntityType.DistributionListEntity);
            fetchPath.Add(DistributionListEntity.PrefetchPathVersions, 1, new PredicateExpression(DistributionListTemporalFields.ExpiryDateTime == EndOfTime))
                .SubPath.Add(DistributionListTemporalEntity.PrefetchPathDistributionListType, 1);

            SortExpression distributionListSortExpression = SortExpressionFactory
                .GetDistributionListSortExpression(sortExpressionString);

            EntityCollection<DistributionListEntity> distributionListCollection = new EntityCollection<DistributionListEntity>();

            // Counts with the same filter before fetching the page, which gives the total across
            // all pages.
            totalCount = _dataAccessAdapter.GetDbCount(distributionListCollection, distributionListFilter);

            // MaxItems caps the result, and pageNumber and pageSize select a slice in the order
            // the factory built from the sort text.
            _dataAccessAdapter.FetchEntityCollection(distributionListCollection,
                                                    distributionListFilter,
                                                    MaxItems, distributionListSortExpression, fetchPath
                                                    , pageNumber, pageSize);

            return distributionListCollection;
        }

        /// <summary>
        /// Gets the local and global distribution lists from the specified user.
        /// </summary>
        /// <param name="user">The user entity.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortExpressionString">The sort expression string.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns></returns>
        public EntityCollection<DistributionListEntity> GetLocalAndGlobalDistributionListsByUser(
            UserEntity user, int pageNumber, int pageSize, string sortExpressionString
            , out int totalCount)
        {
            // Selects the user client's active lists that the user owns or that are Global. The
            // owned lists are not limited to the Local type here.
            RelationPredicateBucket distributionListFilter = new RelationPredicateBucket(
                                               DistributionListFields.IsActive == true &
                                               DistributionListFields.ClientId == user.ClientId &
                                               DistributionListTemporalFields.ExpiryDateTime == EndOfTime &
                                               (DistributionListTemporalFields.OwnerId == user.Id |
                                                DistributionListTypeFields.Description == "Global")
                                              );

            // The same two joins are needed for the owner, expiry and type conditions.
            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListTemporalEntityUsingDistributionListId);
            distributionListFilter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);

            IPrefetchPath2 fetchPath = new PrefetchPath2(EntityType.DistributionListEntity);
            fetchPath.Add(DistributionListEntity.PrefetchPathVersions, 1, new PredicateExpression(DistributionListTemporalFields.ExpiryDateTime == EndOfTime))
                .SubPath.Add(DistributionListTemporalEntity.PrefetchPathDistributionListType, 1);

            SortExpression distributionListSortExpression = SortExpressionFactory
                .GetDistributionListSortExpression(sortExpressionString);

            EntityCollection<DistributionListEntity> distributionListCollection = new EntityCollection<DistributionListEntity>();

            // The total covers every matching list before paging.
            totalCount = _dataAccessAdapter.GetDbCount(distributionListCollection, distributionListFilter);

            _dataAccessAdapter.FetchEntityCollection(distributionListCollection,
                                                    distributionListFilter,
                                                    MaxItems, distributionListSortExpression, fetchPath
                                                    , pageNumber, pageSize);

            return distributionListCollection;
        }

        /// <summary>
        /// Gets the global distribution lists of the specified client.
        /// </summary>
        /// <param name="clientId">The clientId guid.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortExpressionString">The sort expression string.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns></returns>
        public EntityCollection<DistributionListEntity> GetGlobalDistributionListsByClientId(
            Guid clientId, int pageNumber, int pageSize, string sortExpressionString
            , out int totalCount)
        {
            // Selects a client's Global lists regardless of owner. No user is passed in, so any
            // permission decision is left to the caller.
            RelationPredicateBucket distributionListFilter = new RelationPredicateBucket(
                                               DistributionListFields.IsActive == true &
                                               DistributionListFields.ClientId == clientId &
                                               DistributionListTemporalFields.ExpiryDateTime == EndOfTime &
                                               DistributionListTypeFields.Description == "Global"
                                              );

            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListTemporalEntityUsingDistributionListId);
            distributionListFilter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);

            IPrefetchPath2 fetchPath = new PrefetchPath2(EntityType.DistributionListEntity);
            fetchPath.Add(DistributionListEntity.PrefetchPathVersions, 1, new PredicateExpression(DistributionListTemporalFields.ExpiryDateTime == EndOfTime))
                .SubPath.Add(DistributionListTemporalEntity.PrefetchPathDistributionListType, 1);

            SortExpression distributionListSortExpression = SortExpressionFactory
                .GetDistributionListSortExpression(sortExpressionString);

            EntityCollection<DistributionListEntity> distributionListCollection = new EntityCollection<DistributionListEntity>();

            totalCount = _dataAccessAdapter.GetDbCount(distributionListCollection, distributionListFilter);

            _dataAccessAdapter.FetchEntityCollection(distributionListCollection,
                                                    distributionListFilter,
                                                    MaxItems, distributionListSortExpression, fetchPath
                                                    , pageNumber, pageSize);

            return distributionListCollection;
        }

        /// <summary>
        /// Gets the local distribution lists from the specified user by search input
        /// </summary>
        /// <param name="user">The user entity.</param>
        /// <param name="searchInput">The search input.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="sortExpressionString">The sort expression string.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns></returns>
        public EntityCollection<DistributionListEntity> SearchLocalDistributionListsByUser(UserEntity user,
                                                                                          string searchInput,
                                                                                          int pageNumber,
                                                                                          int pageSize,
                                                                                          string searchCriteria,
                                                                                          string sortExpressionString,
                                                                                          out int totalCount)
        {
            // The text search is built once and ANDed with the scope conditions, so a list must
            // satisfy both to be returned.
            PredicateExpression searchPredicate = CreateDistributionListPredicate(searchInput, searchCriteria);

            // The scope is the same as in GetLocalDistributionListsByUser: owned by the user,
            // Local, active and current.
            RelationPredicateBucket distributionListFilter = new RelationPredicateBucket(
                                              searchPredicate &
                                              (DistributionListTemporalFields.OwnerId == user.Id &
                                               DistributionListTypeFields.Description == "Local" &
                                               DistributionListFields.IsActive == true &
                                               DistributionListTemporalFields.ExpiryDateTime == EndOfTime)
                                              );

            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListTemporalEntityUsingDistributionListId);
            distributionListFilter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);
            // Left joins to members and users let the search reach the user login, common name and
            // email while still keeping lists that have no members.
            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListMemberEntityUsingDistributionListId, JoinHint.Left);
            distributionListFilter.Relations.Add(DistributionListMemberEntity.Relations.UserEntityUsingUserId, JoinHint.Left);

            IPrefetchPath2 fetchPath = new PrefetchPath2(EntityType.DistributionListEntity);
            fetchPath.Add(DistributionListEntity.PrefetchPathVersions, 1, new PredicateExpression(DistributionListTemporalFields.ExpiryDateTime == EndOfTime))
                .SubPath.Add(DistributionListTemporalEntity.PrefetchPathDistributionListType, 1);

            SortExpression distributionListSortExpression = SortExpressionFactory
                .GetDistributionListSortExpression(sortExpressionString);

            EntityCollection<DistributionListEntity> distributionListCollection = new EntityCollection<DistributionListEntity>();

            // Counts with the joined filter before the page is fetched, so the total covers all
            // pages.
            totalCount = _dataAccessAdapter.GetDbCount(distributionListCollection, distributionListFilter);

            _dataAccessAdapter.FetchEntityCollection(distributionListCollection,
                                                    distributionListFilter,
                                                    MaxItems, distributionListSortExpression, fetchPath
                                                    , pageNumber, pageSize);

            return distributionListCollection;
        }

        /// <summary>
        /// Searches the global distribution lists by criteria.
        /// </summary>
        /// <param name="clientId">The client id guid.</param>
        /// <param name="searchInput">The search input.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="sortExpressionString">The sort expression string.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns></returns>
        public EntityCollection<DistributionListEntity> SearchGlobalDistributionListsByClientId(
            Guid clientId, string searchInput,
                                                                                          int pageNumber,
                                                                                          int pageSize,
                                                                                          string searchCriteria,
                                                                                          string sortExpressionString,
                                                                                          out int totalCount)
        {
            // Uses the same text search as the local variant.
            PredicateExpression searchPredicate = CreateDistributionListPredicate(searchInput, searchCriteria);

            // The scope is Global, active, current lists of the given client, regardless of owner.
            RelationPredicateBucket distributionListFilter = new RelationPredicateBucket(
                                              searchPredicate &
                                              (DistributionListTypeFields.Description == "Global" &
                                               DistributionListFields.IsActive == true &
                                               DistributionListFields.ClientId == clientId &
                                               DistributionListTemporalFields.ExpiryDateTime == EndOfTime)
                                              );

            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListTemporalEntityUsingDistributionListId);
            distributionListFilter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);
            // As in the local search, these left joins make the user columns used by the text
            // search available to the query.
            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListMemberEntityUsingDistributionListId, JoinHint.Left);
            distributionListFilter.Relations.Add(DistributionListMemberEntity.Relations.UserEntityUsingUserId, JoinHint.Left);

            IPrefetchPath2 fetchPath = new PrefetchPath2(EntityType.DistributionListEntity);
            fetchPath.Add(DistributionListEntity.PrefetchPathVersions, 1, new PredicateExpression(DistributionListTemporalFields.ExpiryDateTime == EndOfTime))
                .SubPath.Add(DistributionListTemporalEntity.PrefetchPathDistributionListType, 1);

            SortExpression distributionListSortExpression = SortExpressionFactory
                .GetDistributionListSortExpression(sortExpressionString);

            EntityCollection<DistributionListEntity> distributionListCollection = new EntityCollection<DistributionListEntity>();

            totalCount = _dataAccessAdapter.GetDbCount(distributionListCollection, distributionListFilter);

            _dataAccessAdapter.FetchEntityCollection(distributionListCollection,
                                                    distributionListFilter,
                                                    MaxItems, distributionListSortExpression, fetchPath
                                                    , pageNumber, pageSize);

            return distributionListCollection;
        }

        /// <summary>
        /// Gets the local and global distribution lists by criteria from a specific user.
        /// </summary>
        /// <param name="user">The user entity.</param>
        /// <param name="searchInput">The search input.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="sortExpressionString">The sort expression string.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns></returns>
        public EntityCollection<DistributionListEntity> SearchLocalAndGlobalDistributionListsByUser(UserEntity user,
                                                                                          string searchInput,
                                                                                          int pageNumber,
                                                                                          int pageSize,
                                                                                          string searchCriteria,
                                                                                          string sortExpressionString,
                                                                                          out int totalCount) {
            // Uses the same text search as the other two search methods.
            PredicateExpression searchPredicate = CreateDistributionListPredicate(searchInput, searchCriteria);

            // The scope is the user's own lists or Global lists, limited to the user's client,
            // active and current.
            RelationPredicateBucket distributionListFilter = new RelationPredicateBucket(
                                              searchPredicate &
                                              ((DistributionListTemporalFields.OwnerId == user.Id |
                                               DistributionListTypeFields.Description == "Global") &
                                               DistributionListFields.IsActive == true &
                                               DistributionListFields.ClientId == user.ClientId &
                                               DistributionListTemporalFields.ExpiryDateTime == EndOfTime)
                                              );

            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListTemporalEntityUsingDistributionListId);
            distributionListFilter.Relations.Add(DistributionListTemporalEntity.Relations.DistributionListTypeEntityUsingTypeId);
            // The left joins let the user columns be searched without dropping lists that have no
            // members.
            distributionListFilter.Relations.Add(DistributionListEntity.Relations.DistributionListMemberEntityUsingDistributionListId, JoinHint.Left);
            distributionListFilter.Relations.Add(DistributionListMemberEntity.Relations.UserEntityUsingUserId, JoinHint.Left);

            IPrefetchPath2 fetchPath = new PrefetchPath2(EntityType.DistributionListEntity);
            fetchPath.Add(DistributionListEntity.PrefetchPathVersions, 1, new PredicateExpression(DistributionListTemporalFields.ExpiryDateTime == EndOfTime))
                .SubPath.Add(DistributionListTemporalEntity.PrefetchPathDistributionListType, 1);

            SortExpression distributionListSortExpression = SortExpressionFactory
                .GetDistributionListSortExpression(sortExpressionString);

            EntityCollection<DistributionListEntity> distributionListCollection = new EntityCollection<DistributionListEntity>();

            totalCount = _dataAccessAdapter.GetDbCount(distributionListCollection, distributionListFilter);

            _dataAccessAdapter.FetchEntityCollection(distributionListCollection,
                                                    distributionListFilter,
                                                    MaxItems, distributionListSortExpression, fetchPath
                                                    , pageNumber, pageSize);

            return distributionListCollection;
        }

        /// <summary>
        /// Builds the OR-combined text search shared by the three search methods. Example:
        /// searchInput "ops" gives FREETEXT on Description plus LIKE '%ops%' on Name and
        /// Description. Unless searchCriteria is "Name", the LIKE is also applied to the user
        /// login, common name and email.
        /// </summary>
        private PredicateExpression CreateDistributionListPredicate(string searchInput, string searchCriteria)
        {
            // A SQL Server FREETEXT search on the version description matches by word meaning
            // rather than by substring, and it needs a full-text index on that column.
            PredicateExpression searchPredicate
                = new PredicateExpression(
                    new FieldFullTextSearchPredicate(new EntityField2[] { DistributionListTemporalFields.Description },
                                                              FullTextSearchOperator.Freetext,
                                                              searchInput));

            // The input is placed between % wildcards, so any substring matches. Any % or _ inside
            // the input also acts as a LIKE wildcard.
            searchPredicate.AddWithOr(DistributionListTemporalFields.Name % string.Format("%{0}%", searchInput));
            searchPredicate.AddWithOr(DistributionListTemporalFields.Description % string.Format("%{0}%", searchInput));

            // Any value other than exactly "Name", including null, widens the search to member
            // user fields. With "Name", the description is still searched.
            if (searchCriteria != "Name")
            {
                // These user columns come from the left-joined user table that each search method
                // adds to its filter.
                searchPredicate.AddWithOr(UserFields.LoginName % string.Format("%{0}%", searchInput));
                searchPredicate.AddWithOr(UserFields.CommonName % string.Format("%{0}%", searchInput));
                searchPredicate.AddWithOr(UserFields.Email % string.Format("%{0}%", searchInput));
            }

            return searchPredicate;
        }
    }
}
