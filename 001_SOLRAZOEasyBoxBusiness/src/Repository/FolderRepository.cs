using System;
using System.Linq;
using System.Transactions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.DataProvider;

namespace SOLRAZO.EasyBox.Business.Repository
{
    public class FolderRepository : RepositoryBase
    {
        private DataAccessAdapter _dataAccessAdapter;

        public FolderRepository(DataAccessAdapter _dataAccessAdapter)
        {
            this._dataAccessAdapter = _dataAccessAdapter;
        }

        /// <summary>
        /// A new folder with one version owned by the user, current from the given time on.
        /// Saving the folder recursively saves the version with it.
        /// </summary>
        public static FolderEntity GetNewFolder(UserEntity owner, string name, DateTime now)
        {
            FolderEntity folder = new FolderEntity();
            folder.Versions.Add(new FolderTemporalEntity()
            {
                Owner = owner,
                Name = name,
                CanDelete = false,
                EffectiveTime = now,
                ExpiryTime = EndOfTime
            });
            return folder;
        }

        /// <summary>
        /// The current version of the owner's folder with this name; a new empty entity when the
        /// owner has none.
        /// </summary>
        public FolderTemporalEntity GetFolderByName(UserEntity owner, string name)
        {
            var filter = new RelationPredicateBucket(FolderTemporalFields.OwnerId == owner.Id & FolderTemporalFields.Name == name & FolderTemporalFields.ExpiryTime == EndOfTime);
            return _dataAccessAdapter.FetchNewEntity<FolderTemporalEntity>(filter);
        }

        /// <summary>
        /// The current version of the owner's folder with this folder id; a new empty entity when
        /// the owner has none.
        /// </summary>
        public FolderTemporalEntity GetFolderById(UserEntity owner, int folderId)
        {
            var filter = new RelationPredicateBucket(FolderTemporalFields.OwnerId == owner.Id & FolderTemporalFields.FolderId == folderId & FolderTemporalFields.ExpiryTime == EndOfTime);
            return _dataAccessAdapter.FetchNewEntity<FolderTemporalEntity>(filter);
        }

        /// <summary>
        /// The current versions of the owner's folders. "Owner" sorts through UserFields, which
        /// this query does not join.
        /// </summary>
        public EntityCollection<FolderTemporalEntity> GetFolderCollectionByOwner(UserEntity owner, string sortExpressionString)
        {
            var filter = new RelationPredicateBucket(FolderTemporalFields.OwnerId == owner.Id & FolderTemporalFields.ExpiryTime == EndOfTime);
            var folders = new EntityCollection<FolderTemporalEntity>();
            var sortExpression = SortExpressionFactory.GetFolderSortExpression(sortExpressionString);
            _dataAccessAdapter.FetchEntityCollection(folders, filter, MaxItems, sortExpression, null);
            return folders;
        }

        /// <summary>
        /// The folder's current message links not read yet.
        /// </summary>
        public int GetUnreadCount(int folderId)
        {
            var filter = new RelationPredicateBucket(MessageFolderFields.FolderId == folderId & MessageFolderFields.ExpiryDateTime == EndOfTime & MessageFolderFields.HasRead == false);
            return _dataAccessAdapter.GetDbCount(new EntityCollection<MessageFolderEntity>(), filter);
        }

        /// <summary>
        /// A folder of the owner's own: unlike the four every user gets, it can be renamed and
        /// deleted. Its name must not be used by another current folder of the owner. Returns the
        /// saved version.
        /// </summary>
        public FolderTemporalEntity CreateFolder(UserEntity owner, string name, string description)
        {
            if (!GetFolderByName(owner, name).IsNew)
                throw new ApplicationException("Folder already exists.");

            FolderEntity folder = GetNewFolder(owner, name, DateTime.Now.ToUniversalTime());
            FolderTemporalEntity version = folder.Versions[0];
            version.CanDelete = true;
            version.Description = description;
            _dataAccessAdapter.SaveEntity(folder, true, true);
            return version;
        }

        /// <summary>
        /// Renames the owner's folder: its current version is expired and the given one inserted
        /// as the new current version, at the same instant. The version given must be the stored
        /// one, the folder not a system folder (CanDelete false), and the name not used by another
        /// current folder of the owner. The entity given is refetched after the save.
        /// </summary>
        public void UpdateFolder(UserEntity owner, FolderTemporalEntity folderVersion, byte[] version)
        {
            DateTime now = DateTime.Now.ToUniversalTime();

            FolderTemporalEntity existingFolderVersion = GetFolderById(owner, folderVersion.FolderId);
            if (existingFolderVersion.IsNew)
                throw new ApplicationException("Folder was not found.");
            if (!existingFolderVersion.CanDelete)
                throw new ApplicationException("Permission denied.");
            if (version == null || !version.SequenceEqual(existingFolderVersion.Version))
                throw new ApplicationException("Folder was changed by someone else.");

            FolderTemporalEntity sameName = GetFolderByName(owner, folderVersion.Name);
            if (!sameName.IsNew && sameName.FolderId != existingFolderVersion.FolderId)
                throw new ApplicationException("Folder already exists.");

            existingFolderVersion.ExpiryTime = now;

            // mark entity as new so a new row is inserted
            folderVersion.IsNew = true;
            folderVersion.OwnerId = owner.Id;
            folderVersion.ModifiedById = owner.Id;
            folderVersion.CanDelete = existingFolderVersion.CanDelete;
            folderVersion.EffectiveTime = now;
            folderVersion.ExpiryTime = EndOfTime;

            // Expiring the old version and inserting the new one share one transaction, so the
            // folder never ends up with zero or two current versions.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                _dataAccessAdapter.SaveEntity(existingFolderVersion);
                _dataAccessAdapter.SaveEntity(folderVersion, refetchAfterSave: true, recurse: true);
                transactionScope.Complete();
            }
        }
    }
}
