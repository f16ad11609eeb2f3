/*
 * Reads and writes user records through an LLBLGen DataAccessAdapter supplied by the caller. It
 * looks up or creates users, pages and searches them, and reads user and folder report views.
 * GetUserEntity keeps each user in ASP.NET's HttpRuntime.Cache for 60 seconds under the login name
 * joined with the client id, and UpdateUser replaces that entry after saving. Creating a user
 * through GetUserEntity also saves four folders inside one transaction scope. Paged listings first
 * count all matches with GetDbCount, then fetch one page sorted through SortExpressionFactory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.DataProvider;
using HCFE = SOLRAZO.EasyBox.Business.HelperClasses.FolderTemporalFields;
using HCME = SOLRAZO.EasyBox.Business.HelperClasses.MessageFields;
using HCMFRE = SOLRAZO.EasyBox.Business.HelperClasses.MessageFolderReportFields;
using MFRE = SOLRAZO.EasyBox.Business.EntityClasses.MessageFolderReportEntity;
using UR = SOLRAZO.EasyBox.Business.HelperClasses.UserReportFields;
using UREE = SOLRAZO.EasyBox.Business.EntityClasses.UserReportEntity;
using System.Transactions;
using System.Web.Caching;
using System.Web;
using SOLRAZO.EasyBox.Business.EntityClasses;

namespace SOLRAZO.EasyBox.Business.Repository
{
    public class UserRepository : RepositoryBase
    {
        /// <summary>
        /// Shared by every method except GetUserReportCollection, which opens its own adapter. This
        /// class never disposes it.
        /// </summary>
        private DataAccessAdapter _dataAccessAdapter;

        public UserRepository(DataAccessAdapter _dataAccessAdapter)
        {
            this._dataAccessAdapter = _dataAccessAdapter;
        }

        public UserEntity GetUserEntity(Guid clientId, string loginName, bool createIfNotExist)
        {
            // The key is plain string concatenation: login name "alice" plus a client Guid gives
            // "alice" followed by the Guid's hyphenated text.
            string key = loginName + clientId;
            bool userExist;
            // A cache hit hands back the cached object itself, so callers within the 60 seconds
            // share one instance without touching the database.
            UserEntity user = HttpRuntime.Cache[key] as UserEntity;
            if (user != null)
                return user;
            user = new UserEntity();
            var filter = new PredicateExpression(UserFields.LoginName == loginName);
            filter.AddWithAnd(UserFields.ClientId == clientId);
            // When no row matches, user stays an empty new entity. Without createIfNotExist that
            // empty entity is returned but not cached.
            userExist = _dataAccessAdapter.FetchEntityUsingUniqueConstraint(user, filter);

            if (!userExist && createIfNotExist)
            {
                // The scope makes the user row and its four folders commit or roll back together.
                using (TransactionScope transaction = new TransactionScope())
                {
                    user = CreateNewUser(clientId, loginName);
                    transaction.Complete();
                }
            }

            // Cache.Add does not overwrite an existing key, and the entry expires 60 seconds after
            // insertion no matter how often it is read.
            if (userExist || createIfNotExist)
                HttpRuntime.Cache.Add(key, user, null, DateTime.Now.AddSeconds(60), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);

            return user;
        }

        public EntityCollection<UserEntity> GetUserCollection(Guid clientId, IEnumerable<string> loginNames, bool createIfNotExist)
        {
            EntityCollection<UserEntity> ec = new EntityCollection<UserEntity>();
            // One outer scope covers every lookup, so any users created here, with their folders,
            // commit together or not at all. Users already cached are returned without a query.
            using (TransactionScope transaction = new TransactionScope())
            {
                foreach (string loginName in loginNames)
                {
                    UserEntity userEntity = GetUserEntity(clientId, loginName, true);
                    ec.Add(userEntity);
                }
                transaction.Complete();
            }

            return ec;
        }

        /// <summary>
        /// Opens no transaction itself; the caller's ambient scope must cover the five saves so a
        /// user is never left without folders.
        /// </summary>
        internal UserEntity CreateNewUser(Guid clientId, string loginName)
        {
            UserEntity user = new UserEntity()
            {
                LoginName = loginName,
                ClientId = clientId,
                IsActive = true,
                IsNotificationEnabled = false,
                Type = "U",
                LastModified = DateTime.Now.ToUniversalTime(),
                DefaultToApplicationCommonData = true,
                IsAdmin = false
            };

            // The save refetches the user so the folders created next can reference its
            // database-generated key.
            _dataAccessAdapter.SaveEntity(user, true);

            // Create user folders.
            DateTime currentDateTime = DateTime.Now.ToUniversalTime();
            // The second argument turns off refetch and the third saves related entities
            // recursively.
            _dataAccessAdapter.SaveEntity(FolderRepository.GetNewFolder(user, "Sent", currentDateTime), false, true);
            _dataAccessAdapter.SaveEntity(FolderRepository.GetNewFolder(user, "Trash", currentDateTime), false, true);
            _dataAccessAdapter.SaveEntity(FolderRepository.GetNewFolder(user, "Drafts", currentDateTime), false, true);
            _dataAccessAdapter.SaveEntity(FolderRepository.GetNewFolder(user, "Inbox", currentDateTime), false, true);

            return user;
        }

        public UserEntity GetUserByFilter(RelationPredicateBucket filter)
        {
            var user = _dataAccessAdapter.FetchNewEntity<UserEntity>(filter);
            return user;
        }

        public EntityCollection<UserEntity> GetUserCollectionByFilter(RelationPredicateBucket filter, int pageNumber, int pageSize, string sortExpressionString, out int totalCount)
        {
            EntityCollection<UserEntity> collection = new EntityCollection<UserEntity>();
            var sortExpression = SortExpressionFactory.GetUserSortExpression(sortExpressionString);
            // The total is counted over the whole filter before the page is fetched, so it reports
            // all matches, not just the page size. The inherited MaxItems caps how many rows a
            // fetch may return.
            totalCount = _dataAccessAdapter.GetDbCount(collection, filter);
            _dataAccessAdapter.FetchEntityCollection(collection, filter, MaxItems, sortExpression, pageNumber, pageSize);
            return collection;
        }

        public void CreateUser(UserEntity userEntity)
        {
            if (userEntity == null)
                throw new ArgumentNullException("userEntity");

            using (TransactionScope transaction = new TransactionScope())
            {
                userEntity.LastModified = DateTime.Now.ToUniversalTime();
                // Forcing IsNew makes LLBLGen issue an INSERT even for an entity that was
                // previously fetched; UpdateUser forces an UPDATE the same way.
                userEntity.IsNew = true;
                _dataAccessAdapter.SaveEntity(userEntity, true, true);
                transaction.Complete();
            }
        }

        public void UpdateUser(UserEntity userEntity)
        {
            if (userEntity == null)
                throw new ArgumentNullException("userEntity");

            using (TransactionScope transaction = new TransactionScope())
            {
                userEntity.LastModified = DateTime.Now.ToUniversalTime();
                userEntity.IsNew = false;
                _dataAccessAdapter.SaveEntity(userEntity, true, true);
                transaction.Complete();
            }

            string key = userEntity.LoginName + userEntity.ClientId;
            // The old entry is removed first because Cache.Add leaves an existing key untouched.
            // The saved instance then replaces it for the next 60 seconds.
            HttpRuntime.Cache.Remove(key);
            HttpRuntime.Cache.Add(key, userEntity, null, DateTime.Now.AddSeconds(60), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
        }

        public EntityCollection<UserEntity> GetUserCollectionByFilter(RelationPredicateBucket filter)
        {
            var collection = new EntityCollection<UserEntity>();
            _dataAccessAdapter.FetchEntityCollection(collection, filter, MaxItems);
            return collection;
        }

        public UserEntity GetUserById(int id)
        {
            // The entity is returned whether or not a row was found; its fields are filled only
            // when one was.
            UserEntity user = new UserEntity(id);
            _dataAccessAdapter.FetchEntity(user);
            return user;
        }

        /// <summary>
        /// Matches the input anywhere in login name, common name or email. The text goes into LIKE
        /// unescaped, so % or _ in the input act as wildcards. Only users of the client match.
        /// </summary>
        public EntityCollection<UserEntity> SearchUserCollection(Guid clientId, string searchInput, int pageNumber, int pageSize, string sortExpressionString, out int totalCount)
        {
            var searchFilter = new PredicateExpression(UserFields.LoginName % string.Format("%{0}%", searchInput));

            searchFilter.AddWithOr(UserFields.CommonName % string.Format("%{0}%", searchInput));
            searchFilter.AddWithOr(UserFields.Email % string.Format("%{0}%", searchInput));
            // The client condition is ANDed with the whole OR group, so each of the three matches
            // is limited to that client. For example, "ann" becomes LIKE '%ann%' on each column.
            var filter = new RelationPredicateBucket(UserFields.ClientId == clientId);
            filter.PredicateExpression.AddWithAnd(searchFilter);

            EntityCollection<UserEntity> collection = new EntityCollection<UserEntity>();
            var sortExpression = SortExpressionFactory.GetUserSortExpression(sortExpressionString);

            totalCount = _dataAccessAdapter.GetDbCount(collection, filter);
            _dataAccessAdapter.FetchEntityCollection(collection, filter, MaxItems, sortExpression, pageNumber, pageSize);
            return collection;
        }


        public EntityCollection<UserReportEntity> GetUserReportCollection(Guid clientId, int pageNumber, int pageSize, string sortExpressionString, out int totalCount)
        {
            EntityCollection<UserReportEntity> collection = new EntityCollection<UserReportEntity>();
            var sortExpression = SortExpressionFactory.GetUserReportSortExpression(sortExpressionString);
            var filter = new RelationPredicateBucket(UR.ClientId == clientId);

            // This adapter is created and disposed here instead of using the shared one.
            using (DataAccessAdapter adapter = new DataAccessAdapter())
            {
                totalCount = adapter.GetDbCount(collection, filter);
                adapter.FetchEntityCollection(collection, filter, MaxItems, sortExpression, pageNumber, pageSize);
            }

            return collection;
        }

        /// <summary>
        /// Runs two queries: first the folders owned by the user, then the report rows for those
        /// folders. Dates are converted to UTC before comparing. A row matches when its effective
        /// or expiry time falls within the range, both ends inclusive. A row that starts before
        /// fromDate and expires after toDate matches neither test and is left out.
        /// </summary>
        public EntityCollection<MessageFolderReportEntity> GetFolderReportByUser(int userId, DateTime fromDate, DateTime toDate)
        {
            fromDate = fromDate.ToUniversalTime();
            toDate = toDate.ToUniversalTime();
            EntityCollection<MFRE> collection = new EntityCollection<MFRE>();
            EntityCollection<FolderTemporalEntity> folderCollection = new EntityCollection<FolderTemporalEntity>();

            var filter = new RelationPredicateBucket(HCFE.OwnerId == userId);
            var filter1 = new RelationPredicateBucket();
            filter1.PredicateExpression.AddWithAnd((HCMFRE.EffectiveDateTime >= fromDate & HCMFRE.EffectiveDateTime <= toDate) |
                (HCMFRE.ExpiryDateTime >= fromDate & HCMFRE.ExpiryDateTime <= toDate));

            _dataAccessAdapter.FetchEntityCollection(folderCollection, filter);

            // Comparing a field with a list builds an IN predicate over the distinct folder ids.
            filter1.PredicateExpression.AddWithAnd(HCMFRE.FolderId == folderCollection.Select(x => x.FolderId).Distinct().ToList());

            _dataAccessAdapter.FetchEntityCollection(collection, filter1);

            return collection;
        }

        public UserReportEntity GetUserReport(int userId)
        {
            UserReportEntity user = new UserReportEntity();
            PredicateExpression filter = new PredicateExpression(UR.Id == userId);
            // The report row is looked up by its Id through a unique-constraint fetch; if none is
            // found the empty entity comes back.
            _dataAccessAdapter.FetchEntityUsingUniqueConstraint(user, filter);
            return user;
        }

        public EntityCollection<UserReportEntity> SearchUserReportCollection(Guid clientId, string searchInput, int pageNumber, int pageSize, string sortExpressionString, out int totalCount)
        {
            // The search and its paging run on users, so totalCount and page membership come from
            // the user query. Then the report rows for just those ids are fetched.
            EntityCollection<UserEntity> userCollection = SearchUserCollection(clientId, searchInput, pageNumber, pageSize, sortExpressionString, out totalCount);

            RelationPredicateBucket filter = new RelationPredicateBucket(UR.Id == userCollection.Select(x => x.Id).ToList());

            EntityCollection<UREE> collection = new EntityCollection<UREE>();
            // The same sort string is mapped again with the report mapper. For example,
            // "CommonName ASC" sorts the user page by UserFields.CommonName and the report rows by
            // UserReportFields.CommonName.
            SortExpression sortExpression = SortExpressionFactory.GetUserReportSortExpression(sortExpressionString);

            // Page number and size of zero turn off LLBLGen paging, since the id list already
            // limits the rows to the selected page.
            _dataAccessAdapter.FetchEntityCollection(collection, filter, MaxItems, sortExpression, 0, 0);

            return collection;
        }
    }
}
