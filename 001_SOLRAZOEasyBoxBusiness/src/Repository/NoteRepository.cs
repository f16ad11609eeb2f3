/*
 * Reads and writes note rows through a DataAccessAdapter that the caller passes in and that every
 * method shares. Notes are soft-deleted: deletion sets IsDeleted and LastModified, and the
 * duplicate checks only look at rows where IsDeleted is false. One create/update pair checks title
 * uniqueness per owner through GetNoteEntityCollectionByName. A second, user-aware pair goes
 * through GetExistingNotes, which also limits matches by owner and enforces admin rights. The
 * per-user listing and search methods run a count query first, then a paged fetch that also loads
 * attachments.
 */
using System;
using System.Collections.Generic;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using System.Transactions;
using SOLRAZO.EasyBox.DataProvider;

namespace SOLRAZO.EasyBox.Business.Repository
{
    public class NoteRepository : RepositoryBase
    {
        /// <summary>
        /// Supplied by the constructor and used by every method; this class neither creates nor
        /// disposes it, so its lifetime belongs to the caller.
        /// </summary>
        private DataAccessAdapter _dataAccessAdapter;

        #region Constructors
        public NoteRepository(DataAccessAdapter _dataAccessAdapter)
        {
            this._dataAccessAdapter = _dataAccessAdapter;
        }
        #endregion Constructors

        #region Public Methods

        public NoteEntity GetNoteByFilter(RelationPredicateBucket filter)
        {
            // Loads a single note that matches the filter into a new entity instance.
            var note = _dataAccessAdapter.FetchNewEntity<NoteEntity>(filter);
            return note;
        }

        public NoteEntity GetNoteByFilter(RelationPredicateBucket filter, IPrefetchPath2 prefetchPath)
        {
            var note = _dataAccessAdapter.FetchNewEntity<NoteEntity>(filter, prefetchPath);
            return note;
        }

        public EntityCollection<NoteEntity> GetNoteCollectionByFilter(RelationPredicateBucket filter, int pageNumber, int pageSize, string sortExpressionString)
        {
            var note = new EntityCollection<NoteEntity>();
            // The sort expression is built from the caller's string, and MaxItems from
            // RepositoryBase caps the fetch at 5000 rows before pageNumber and pageSize take
            // effect.
            var _sorter = SortExpressionFactory.GetNoteSortExpression(sortExpressionString);
            _dataAccessAdapter.FetchEntityCollection(note, filter, MaxItems, _sorter, pageNumber, pageSize);
            return note;
        }

        public void CreateNote(NoteEntity noteEntity)
        {
            if (noteEntity == null) throw new ArgumentNullException("noteEntity");
            {
                using (var scope = new TransactionScope())
                {
                    bool reuseExisting = true;
                    // A live note with the same title and owner blocks creation unless it is the
                    // same row. For example, an existing note with Id 7 titled "A" blocks a new
                    // entity with Id 0 titled "A".
                    var collection = GetNoteEntityCollectionByName(noteEntity.Title, noteEntity.OwnerId);
                    if (collection.Count > 0 && collection[0].Id != noteEntity.Id)
                    {
                        throw new ApplicationException("Note already exists.");
                    }

                    noteEntity.IsDeleted = false;
                    // Stored as UTC.
                    noteEntity.LastModified = DateTime.Now.ToUniversalTime();
                    _dataAccessAdapter.SaveEntity(noteEntity, reuseExisting, true);
                    // Commits the transaction; if anything above throws, the scope is disposed
                    // without completion and the save is rolled back.
                    scope.Complete();
                }
            }
        }

        public void UpdateNote(NoteEntity noteEntity)
        {
            // The timestamp is captured before any checks and applied later.
            var lastModified = DateTime.Now.ToUniversalTime();
            if (noteEntity == null) throw new ArgumentNullException("noteEntity");
            var collection = GetNoteEntityCollectionByName(noteEntity.Title, noteEntity.OwnerId);
            if (collection.Count > 0 && collection[0].Id != noteEntity.Id)
            {
                throw new ApplicationException("Note already exists.");
            }

            // Marking the entity as not new makes the adapter issue an UPDATE rather than an
            // INSERT, so an entity the caller built by hand is written over the existing row with
            // its Id.
            noteEntity.IsNew = false;
            noteEntity.IsDeleted = false;
            noteEntity.LastModified = lastModified;
            using (var scope = new TransactionScope())
            {
                _dataAccessAdapter.SaveEntity(noteEntity, true, true);
                scope.Complete();
            }
        }

        /// <summary>
        /// Returns up to five live notes with exactly this title and owner; callers only look at
        /// Count and the first element.
        /// </summary>
        private EntityCollection<NoteEntity> GetNoteEntityCollectionByName(string title, int ownerId)
        {
            var filter = new RelationPredicateBucket(NoteFields.Title == title && NoteFields.OwnerId == ownerId &&
                            NoteFields.IsDeleted == false);

            var collection = new EntityCollection<NoteEntity>();
            _dataAccessAdapter.FetchEntityCollection(collection, filter, 5);
            return collection;
        }

        /// <summary>
        /// On create, matches by title; on update, matches by title or by Id so the stored row
        /// comes back even if the title changed. Both are limited to live notes of this user; an
        /// admin's update is limited to live notes of the note's owner instead.
        /// </summary>
        internal EntityCollection<NoteEntity> GetExistingNotes(UserEntity user, NoteEntity noteEntity, bool isCreate)
        {
            // An admin who updates a note is checked against the note's owner, while everyone else
            // is checked against their own Id. For example, admin 1 updating a note owned by 9
            // gives ownerId 9, but admin 1 creating a note gives ownerId 1.
            var ownerId = !isCreate && user.IsAdmin ? noteEntity.OwnerId : user.Id;
            var filter = isCreate
                                ? new RelationPredicateBucket(NoteFields.Title == noteEntity.Title)
                                : new RelationPredicateBucket((NoteFields.Title == noteEntity.Title
                                                               || NoteFields.Id == noteEntity.Id));

            // Added with AND, so an update matches (Title or Id) AND live AND owner. The OR stays
            // grouped inside its own expression.
            filter.PredicateExpression.AddWithAnd(new PredicateExpression(NoteFields.IsDeleted == false &&
                              NoteFields.OwnerId == ownerId));

            var collection = new EntityCollection<NoteEntity>();
            // At most two rows are needed, which is enough for UpdateNote to tell one match apart
            // from several.
            _dataAccessAdapter.FetchEntityCollection(collection, filter, 2);
            return collection;
        }

        public EntityCollection<NoteEntity> GetNoteCollectionByFilter(RelationPredicateBucket filter)
        {
            var note = new EntityCollection<NoteEntity>();
            _dataAccessAdapter.FetchEntityCollection(note, filter, MaxItems);
            return note;
        }

        public void DeleteNoteCollection(EntityCollection<NoteEntity> noteEntities)
        {
            if (noteEntities == null) throw new ArgumentNullException("noteEntities");
            {
                using (var scope = new TransactionScope())
                {
                    // Soft delete: the rows remain and are only flagged and timestamped, then
                    // written together in one transaction.
                    foreach (var noteEntity in noteEntities)
                    {
                        noteEntity.IsDeleted = true;
                        noteEntity.LastModified = DateTime.Now.ToUniversalTime();
                    }
                    _dataAccessAdapter.SaveEntityCollection(noteEntities);
                    scope.Complete();
                }
            }
        }

        public void CreateNote(UserEntity user, NoteEntity noteEntity)
        {
            var collection = GetExistingNotes(user, noteEntity, true);
            if (collection.Count > 0) throw new ApplicationException("Note already exists");
            // OwnerId is always overwritten with the acting user's Id, even if the caller set a
            // different owner.
            noteEntity.OwnerId = user.Id;
            noteEntity.IsDeleted = false;
            noteEntity.LastModified = DateTime.Now.ToUniversalTime();

            _dataAccessAdapter.SaveEntity(noteEntity, true, true);
        }

        public void UpdateNote(UserEntity user, NoteEntity noteEntity)
        {
            var collection = GetExistingNotes(user, noteEntity, false);
            // Cases: no row means no live note has this Id or title for the owner. Two rows mean
            // the new title belongs to another note. One row with a different Id means the title
            // is taken by a note other than this one.
            if (collection.Count == 0) throw new ApplicationException("Note was not found.");
            if (collection.Count > 1 || collection[0].Id != noteEntity.Id) 
                throw new ApplicationException("Note already exists.");

            // A non-admin may only update notes they own.
            if(user.Id != collection[0].OwnerId && !user.IsAdmin) 
                throw new ApplicationException("Permission denied.");

            noteEntity.LastModified = DateTime.Now.ToUniversalTime();

            // Matches every SharePoint attachment link of this note, so the links can be removed
            // before the note is saved.
            RelationPredicateBucket bucket = new RelationPredicateBucket(NoteSharePointAttachmentFields.NoteId == noteEntity.Id);

            using (var scope = new TransactionScope())
            {
                // The delete and the recursive save share one transaction, so a failure in either
                // rolls both back.
                _dataAccessAdapter.DeleteEntitiesDirectly(typeof(NoteSharePointAttachmentEntity), bucket);

                _dataAccessAdapter.SaveEntity(noteEntity, true, true);

                scope.Complete();
            }
        }

        public EntityCollection<NoteEntity> GetNoteCollectionByUser(UserEntity user, int pageNumber, int pageSize, string sortExpressionString, out int totalCount)
        {
            var filter = new RelationPredicateBucket(NoteFields.OwnerId == user.Id && NoteFields.IsDeleted == false);
            var notes = new EntityCollection<NoteEntity>();
            var sortExpression = SortExpressionFactory.GetNoteSortExpression(sortExpressionString);
            var prefetchPath = new PrefetchPath2(EntityType.NoteEntity);
            prefetchPath.Add(NoteEntity.PrefetchPathAttachments);
            

            // totalCount covers every live note of the user, not just the requested page, so
            // callers can use it to build a pager.
            totalCount = _dataAccessAdapter.GetDbCount(notes, filter);

            _dataAccessAdapter.FetchEntityCollection(notes, filter, MaxItems, sortExpression, prefetchPath, pageNumber, pageSize);
            return notes;
        }

        public EntityCollection<NoteEntity> SearchNoteCollectionByUser(UserEntity user, string searchInput, int pageNumber, int pageSize, string sortExpressionString, out int totalCount)
        {
            var filter = new RelationPredicateBucket(NoteFields.OwnerId == user.Id && NoteFields.IsDeleted == false);
            // Adds a FREETEXT full-text condition over Title and Description, combined with AND,
            // so results stay limited to the user's live notes.
            filter.PredicateExpression.AddWithAnd(new FieldFullTextSearchPredicate(new List<EntityField2> { NoteFields.Title, NoteFields.Description }, FullTextSearchOperator.Freetext, searchInput));
            
                                
            var notes = new EntityCollection<NoteEntity>();
            var sortExpression = SortExpressionFactory.GetNoteSortExpression(sortExpressionString);
            var prefetchPath = new PrefetchPath2(EntityType.NoteEntity);
            prefetchPath.Add(NoteEntity.PrefetchPathAttachments);

            totalCount = _dataAccessAdapter.GetDbCount(notes, filter);

            _dataAccessAdapter.FetchEntityCollection(notes, filter, MaxItems, sortExpression, prefetchPath, pageNumber, pageSize);
            return notes;
        }

        #endregion Public Methods
    } // Class
} // Namespace
