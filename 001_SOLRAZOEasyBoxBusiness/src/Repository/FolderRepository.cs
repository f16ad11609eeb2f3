using System;
using SOLRAZO.EasyBox.Business.EntityClasses;

namespace SOLRAZO.EasyBox.Business.Repository
{
    public class FolderRepository : RepositoryBase
    {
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
    }
}
