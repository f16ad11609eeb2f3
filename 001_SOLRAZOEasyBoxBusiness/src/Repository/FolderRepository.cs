using System;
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
    }
}
