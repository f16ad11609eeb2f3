/*
 * Reads, writes and counts notification templates through a DataAccessAdapter supplied by the
 * caller. Collection reads leave the HtmlTemplate column out, while single-entity reads by filter
 * or by Id load every field. Create and update stamp LastModified in UTC and save inside a
 * TransactionScope. Unlike notes, templates are deleted outright rather than flagged.
 */
using System;
using System.Collections.Generic;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Transactions;
using SOLRAZO.EasyBox.DataProvider;

namespace SOLRAZO.EasyBox.Business.Repository
{
    public class NotificationTemplateRepository : RepositoryBase
    {
        private DataAccessAdapter _dataAccessAdapter;

        #region Constructors
        public NotificationTemplateRepository(DataAccessAdapter _dataAccessAdapter)
        {
            this._dataAccessAdapter = _dataAccessAdapter;
        }
        #endregion Constructors

        #region Public Methods

        public NotificationTemplateEntity GetNotificationTemplateByFilter(RelationPredicateBucket filter)
        {
            var notificationTemplate = _dataAccessAdapter.FetchNewEntity<NotificationTemplateEntity>(filter);
            return notificationTemplate;
        }

        public EntityCollection<NotificationTemplateEntity> GetNotificationTemplateCollectionByFilter(RelationPredicateBucket filter, int pageNumber, int pageSize, string sortExpressionString)
        {
            var notificationTemplate = new EntityCollection<NotificationTemplateEntity>();

            // With ExcludeContainedFields set, the listed field is left out of the query, so
            // templates in the returned collection have no HtmlTemplate loaded. Fetch a single
            // template to read it.
            var includeExcludeFieldsList = new ExcludeIncludeFieldsList();
            includeExcludeFieldsList.Add(NotificationTemplateFields.HtmlTemplate);
            includeExcludeFieldsList.ExcludeContainedFields = true;

            var _sorter = SortExpressionFactory.GetNotificationTemplateSortExpression(sortExpressionString);
            // The null argument means no prefetch path, so related entities are not loaded.
            _dataAccessAdapter.FetchEntityCollection(notificationTemplate, filter, MaxItems, _sorter, null, includeExcludeFieldsList, pageNumber, pageSize);
            return notificationTemplate;
        }


        public EntityCollection<NotificationTemplateEntity> GetNotificationTemplateCollectionByFilter(RelationPredicateBucket filter)
        {
            var notificationTemplate = new EntityCollection<NotificationTemplateEntity>();

            var includeExcludeFieldsList = new ExcludeIncludeFieldsList();
            includeExcludeFieldsList.Add(NotificationTemplateFields.HtmlTemplate);
            includeExcludeFieldsList.ExcludeContainedFields = true;

            // This overload applies no MaxItems cap, sorting or paging.
            _dataAccessAdapter.FetchEntityCollection(notificationTemplate, includeExcludeFieldsList, filter);
            return notificationTemplate;
        }

        public void CreateNotificationTemplate(NotificationTemplateEntity notificationTemplateEntity)
        {
            if (notificationTemplateEntity == null) throw new ArgumentNullException("notificationTemplateEntity");
            {
                using (var scope = new TransactionScope())
                {
                    bool reuseExisting = true;

                    // Every template created here is marked as deletable.
                    notificationTemplateEntity.CanDelete = true;
                    notificationTemplateEntity.LastModified = DateTime.Now.ToUniversalTime();

                    _dataAccessAdapter.SaveEntity(notificationTemplateEntity, reuseExisting, true);
                    scope.Complete();
                }
            }
        }

        public void UpdateNotificationTemplate(NotificationTemplateEntity notificationTemplateEntity)
        {
            if (notificationTemplateEntity == null) throw new ArgumentNullException("notificationTemplateEntity");
            {
                using (var scope = new TransactionScope())
                {
                    notificationTemplateEntity.LastModified = DateTime.Now.ToUniversalTime();

                    _dataAccessAdapter.SaveEntity(notificationTemplateEntity, true, true);
                    scope.Complete();
                }
            }
        }

        public void DeleteNotificationTemplateCollection(EntityCollection<NotificationTemplateEntity> notificationTemplateEntities)
        {
            if (notificationTemplateEntities == null) throw new ArgumentNullException("notificationTemplateEntities");
            {
                using (var scope = new TransactionScope())
                {
                    // Removes the rows from the database, inside a transaction so that a partial
                    // failure rolls back.
                    _dataAccessAdapter.DeleteEntityCollection(notificationTemplateEntities);
                    scope.Complete();
                }
            }
        }

        public NotificationTemplateEntity GetNotificationTemplateById(int id)
        {
            // The entity is built with its primary key set, and FetchEntity fills its fields from
            // the row with that Id.
            var notificationTemplateEntity = new NotificationTemplateEntity(id);
            _dataAccessAdapter.FetchEntity(notificationTemplateEntity);
            return notificationTemplateEntity;

        }


        public EntityCollection<NotificationTemplateEntity> GetNotificationTemplateCollectionByIds(List<int> ids)
        {
            // Comparing the field with a list produces an IN condition. Results go through the
            // filter overload, so HtmlTemplate is excluded.
            var filter = new RelationPredicateBucket(NotificationTemplateFields.Id == ids);
            return GetNotificationTemplateCollectionByFilter(filter);
        }

        public int GetNotificationTemplateCount(Guid easyBoxClientId)
        {
            var filter = new RelationPredicateBucket(NotificationTemplateFields.ClientId == easyBoxClientId);

            var notificationTemplates = new EntityCollection<NotificationTemplateEntity>();

            // The empty collection only tells GetDbCount which entity type to count, and no rows
            // are fetched. The filter counts the templates belonging to one client.
            var count = _dataAccessAdapter.GetDbCount(notificationTemplates, filter);

            return count;
        }

        #endregion Public Methods

    } // Class
} // Namespace
