/*
 * Stores, lists, delivers and deletes mailbox messages through one LLBLGen DataAccessAdapter that
 * the caller passes in. A message reaches a folder through a MessageFolderEntity link, and most
 * reads go through these links. For non-admins, AddFolderOwnerFilter joins each link to the folder
 * version the user owns. Delivery goes through PropogateMessageToInboxFolders: it expands the
 * recipients to users, checks each user's quota with IsQuotaAvailable, writes inbox links and
 * DeliveryReport rows, and then sends email notices. GetMessageById and MarkAttachmentAsOpened
 * later set Opened on those report rows, and GetRecipientCount and GetReadCount count them. Reads
 * by anyone other than the sender or an admin need the message's BCC type row, which
 * CreateRecipientTypes adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using SOLRAZO.EasyBox.DataProvider;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using System.Net.Mail;
using System.Net;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using SOLRAZO.EasyBox.Business.Linq;

namespace SOLRAZO.EasyBox.Business.Repository
{
    /// <summary>
    /// Data access for messages, their folder links, recipients, attachments, quotas and delivery
    /// reports, built on the shared members of RepositoryBase such as MaxItems and EndOfTime.
    /// </summary>
    public class MessageRepository : RepositoryBase
    {
        /// <summary>
        /// Every query and save in the class goes through this adapter, including the LINQ queries,
        /// which wrap it in LinqMetaData.
        /// </summary>
        private DataAccessAdapter _dataAccessAdapter;

        public MessageRepository(DataAccessAdapter _dataAccessAdapter)
        {
            this._dataAccessAdapter = _dataAccessAdapter;
        }

        /// <summary>
        /// Returns one link that matches the caller's bucket. The Message join is added to that
        /// bucket, so it stays on the caller's object after the call. When no row matches,
        /// FetchNewEntity returns a new, unsaved entity instead of null.
        /// </summary>
        public MessageFolderEntity GetMessageByFilter(RelationPredicateBucket filter, IPrefetchPath2 fetchPath)
        {
            filter.Relations.Add(MessageFolderEntity.Relations.MessageEntityUsingMessageId);
            MessageFolderEntity messageFolderEntity = _dataAccessAdapter.FetchNewEntity<MessageFolderEntity>(filter, fetchPath);
            return messageFolderEntity;
        }

        /// <summary>
        /// Loads one page of links that match the caller's bucket, sorted by the expression that
        /// SortExpressionFactory builds from the string, with no prefetch of related entities.
        /// </summary>
        public EntityCollection<MessageFolderEntity> GetMessageCollectionByFilter(RelationPredicateBucket filter, int pageNumber, int pageSize, string sortExpressionString)
        {
            var messageFolderEntity = new EntityCollection<MessageFolderEntity>();
            filter.Relations.Add(MessageFolderEntity.Relations.MessageEntityUsingMessageId);
            var sortExpression = SortExpressionFactory.GetMessageSortExpression(sortExpressionString);
            _dataAccessAdapter.FetchEntityCollection(messageFolderEntity, filter, MaxItems, sortExpression, pageNumber, pageSize);
            return messageFolderEntity;
        }

        /// <summary>
        /// Returns one page of the links in a folder, plus the count of all matching links through
        /// totalCount. The count and the page use the same bucket, so they stay consistent.
        /// </summary>
        public EntityCollection<MessageFolderEntity> GetMessageCollectionByFolderId(UserEntity user, int folderId, int pageNumber, int pageSize, string sortExpression, out int totalCount)
        {
            // Keeps only links in the given folder whose ExpiryDateTime equals EndOfTime.
            var filter = new RelationPredicateBucket(MessageFolderFields.FolderId == folderId & MessageFolderFields.ExpiryDateTime == EndOfTime);
            // For non-admins this adds the owner predicate and the Folder and FolderTemporal
            // joins. For admins the bucket is left as it is.
            AddFolderOwnerFilter(user, filter);
            // These joins let predicates and sort fields on Message and on the sender's User row
            // be evaluated in the same query.
            filter.Relations.Add(MessageFolderEntity.Relations.MessageEntityUsingMessageId);
            filter.Relations.Add(MessageEntity.Relations.UserEntityUsingSenderId);
            // The prefetched messages leave out Body, so the messages loaded for the list have no
            // body text.
            var excludeFieldsList = new ExcludeFieldsList { MessageFields.Body };

            var messagePath = MessageFolderEntity.PrefetchPathMessage;
            messagePath.SubPath.Add(MessageEntity.PrefetchPathAttachments);
            messagePath.SubPath.Add(MessageEntity.PrefetchPathSender);
            var recipientsPath = messagePath.SubPath.Add(MessageEntity.PrefetchPathMessageRecipientTypes);
            // 5 is passed as the maximum number of recipients to fetch for this node, and each
            // recipient brings its Principal.
            recipientsPath.SubPath.Add(MessageRecipientTypeEntity.PrefetchPathMessageRecipients,5).SubPath.Add(MessageRecipientEntity.PrefetchPathPrincipal);
            var prefetchPath = new PrefetchPath2((int)EntityType.MessageFolderEntity);
            // The exclusion list applies only to the Message node, so links and their other
            // sub-paths load all their fields.
            prefetchPath.Add(messagePath, excludeFieldsList);

            var toReturn = new EntityCollection<MessageFolderEntity>();
            var messageFolders = new EntityCollection<MessageFolderEntity>();
            var sortExp = SortExpressionFactory.GetMessageSortExpression(sortExpression);

            // GetDbCount runs on an empty collection only to count rows with the filter. The page
            // fetch below fills toReturn.
            totalCount = _dataAccessAdapter.GetDbCount(messageFolders, filter);  
            // pageNumber and pageSize limit this fetch to one page, while MaxItems caps the total.
            _dataAccessAdapter.FetchEntityCollection(toReturn, filter, MaxItems, sortExp, prefetchPath, pageNumber, pageSize);

            return toReturn;
        }

        /// <summary>
        /// Loads the client's quota settings, the row with ClientId and EndOfTime expiry found
        /// through a unique constraint, and checks them against the message body length.
        /// </summary>
        public bool IsQuotaAvailable(UserEntity user, MessageEntity message)
        {
            var quotaConfiguration = new QuotaConfigurationEntity();
            var predicateExpression = new PredicateExpression();
            predicateExpression.Add(QuotaConfigurationFields.ExpiryDateTime == EndOfTime);
            predicateExpression.Add(QuotaConfigurationFields.ClientId == user.ClientId);
            // If no row matches, quotaConfiguration stays a new, empty entity, and that entity's
            // values are the ones used below.
            _dataAccessAdapter.FetchEntityUsingUniqueConstraint(quotaConfiguration, predicateExpression);
            return IsQuotaAvailable(user, message, quotaConfiguration);
        }
        
        /// <summary>
        /// Uses settings the caller has already loaded. This lets one configuration serve many
        /// checks.
        /// </summary>
        public bool IsQuotaAvailable(UserEntity user, MessageEntity message, QuotaConfigurationEntity quotaConfiguration)
        {
            // Body must be loaded. A message fetched with Body excluded would throw here on null.
            int messageLength = message.Body.Length;
            return IsQuotaAvailable(user, messageLength, quotaConfiguration);
        }

        /// <summary>
        /// Same lookup as the message overload, for when only the length is known.
        /// </summary>
        public bool IsQuotaAvailable(UserEntity user, int messageLength)
        {
            var quotaConfiguration = new QuotaConfigurationEntity();
            var predicateExpression = new PredicateExpression();
            predicateExpression.Add(QuotaConfigurationFields.ExpiryDateTime == EndOfTime);
            predicateExpression.Add(QuotaConfigurationFields.ClientId == user.ClientId);
            _dataAccessAdapter.FetchEntityUsingUniqueConstraint(quotaConfiguration, predicateExpression);
            return IsQuotaAvailable(user, messageLength, quotaConfiguration);
        }

        /// <summary>
        /// Returns true when quotas are off for the client or when the projected usage does not
        /// exceed the limit. The user's own QuotaLimit wins over the client's.
        /// </summary>
        public bool IsQuotaAvailable(UserEntity user, int messageLength, QuotaConfigurationEntity quotaConfiguration)
        {

            // With user quotas disabled, every message fits, whatever its size.
            if(!quotaConfiguration.AreUserQuotasEnabled)
            {
                return true;
            }
            // A user with no recorded usage counts as 0.
            double quotaUsed = user.QuotaUsed ?? 0;
            // Each character of the body counts twice. Example: with 1000 already used and a
            // 300-character body, 1000 + 2 × 300 = 1600.
            double messageQouta = quotaUsed + 2 * messageLength;
            // With a limit of 1500, 1600 > 1500, so the result is false. With a limit of exactly
            // 1600 the message still fits, because only a strictly larger value fails.
            return !(messageQouta > (user.QuotaLimit ?? quotaConfiguration.QuotaLimit));
        }

        /// <summary>
        /// Saves a new or changed message with its related entities inside one transaction scope,
        /// and stamps LastModified in UTC.
        /// </summary>
        public void CreateMessage(MessageEntity messageEntity)
        {
            using (TransactionScope transaction = new TransactionScope())
            {
                messageEntity.LastModified = DateTime.Now.ToUniversalTime();
                // Refetch is true, so the saved values, such as a generated Id, are read back.
                // Recurse is true, so related entities in the graph are saved as well.
                _dataAccessAdapter.SaveEntity(messageEntity, true, true);
                // Complete must run before the scope is disposed, or the work is rolled back. An
                // exception in SaveEntity skips it, so nothing is committed.
                transaction.Complete();
            }
        }

        /// <summary>
        /// Saves one link, refetching it and saving its related entities recursively.
        /// </summary>
        public void SaveMessageFolderEntity(MessageFolderEntity messageFolderEntity)
        {
            _dataAccessAdapter.SaveEntity(messageFolderEntity, true, true);
        }

        /// <summary>
        /// Fetches every attachment row of the message up to MaxItems and deletes them in one
        /// collection delete.
        /// </summary>
        public void DeleteAttachmentsFromMessage(int messageId)
        {
            var filter = new RelationPredicateBucket(MessageSharePointAttachmentFields.MessageId == messageId);
            var attachments = new EntityCollection<MessageSharePointAttachmentEntity>();
            _dataAccessAdapter.FetchEntityCollection(attachments, filter, MaxItems);
            _dataAccessAdapter.DeleteEntityCollection(attachments);
        }

        /// <summary>
        /// Deletes the recipient rows of all recipient types of the message. The recipient types
        /// themselves are kept.
        /// </summary>
        public void DeletePrincipalsFromMessage(int messageId)
        {
            var filter = new RelationPredicateBucket(MessageRecipientTypeFields.MessageId == messageId);
            // Joins recipients to their type rows so the filter on the type's MessageId can select
            // them.
            filter.Relations.Add(MessageRecipientEntity.Relations.MessageRecipientTypeEntityUsingTypeId);

            var recipients = new EntityCollection<MessageRecipientEntity>();
            _dataAccessAdapter.FetchEntityCollection(recipients, filter, MaxItems);
            _dataAccessAdapter.DeleteEntityCollection(recipients);
        }

        /// <summary>
        /// Fetches links that match the caller's bucket as it is, adding no joins, sort or paging.
        /// </summary>
        public EntityCollection<MessageFolderEntity> GetMessageCollectionByFilter(RelationPredicateBucket filter)
        {
            var messageFolderEntity = new EntityCollection<MessageFolderEntity>();
            
            _dataAccessAdapter.FetchEntityCollection(messageFolderEntity, filter, MaxItems);
            return messageFolderEntity;
        }

        /// <summary>
        /// Deletes a link only if the link still exists and the current version of its folder is
        /// found. Returns false in both of the other cases.
        /// </summary>
        public bool DeleteMessageFolder(UserEntity user, MessageFolderEntity messageFolderEntity)
        {
            var predicateExpression = new PredicateExpression(FolderTemporalFields.ExpiryTime == EndOfTime);
            var folderTemporalEntity = new FolderTemporalEntity();

            bool success = false;
            // Loads the link by its primary key, which fills FolderId for the next lookup.
            if (_dataAccessAdapter.FetchEntity(messageFolderEntity))
            {
                predicateExpression.AddWithAnd(FolderTemporalFields.FolderId == messageFolderEntity.FolderId);
                // Looks up the folder version with EndOfTime expiry for that folder.
                if (_dataAccessAdapter.FetchEntityUsingUniqueConstraint(folderTemporalEntity, predicateExpression))
                {
                    // Someone other than the folder owner may delete only as an admin. Anyone else
                    // gets an exception, and nothing is deleted.
                    if (folderTemporalEntity.OwnerId != user.Id && !user.IsAdmin)
                        throw new ApplicationException("Permission denied.");
                    
                    // The result of the delete becomes the return value.
                    success = _dataAccessAdapter.DeleteEntity(messageFolderEntity);
                }
            }
            return success;
        }

        /// <summary>
        /// Adds TO, CC and BCC type rows to the message and saves it recursively, so the three rows
        /// are inserted with it. GetMessageById needs the BCC row when a non-sender reads the
        /// message.
        /// </summary>
        public void CreateRecipientTypes(MessageEntity messageEntity)
        {
            messageEntity.MessageRecipientTypes.Add(new MessageRecipientTypeEntity(){TypeId = "TO"});
            messageEntity.MessageRecipientTypes.Add(new MessageRecipientTypeEntity(){TypeId = "CC"});
            messageEntity.MessageRecipientTypes.Add(new MessageRecipientTypeEntity(){TypeId = "BCC" });
            
            messageEntity.LastModified = DateTime.Now.ToUniversalTime();
            // LastModified is stamped in UTC, as in CreateMessage.
            _dataAccessAdapter.SaveEntity(messageEntity, true, true);
        }

        /// <summary>
        /// Loads the message with its recipient types and recipients, then deletes every recipient.
        /// The type rows stay.
        /// </summary>
        public void RemoveAllRecipients(MessageEntity messageEntity)
        {
            PrefetchPath2 prefetchPath = new PrefetchPath2((int)EntityType.MessageEntity);
            prefetchPath.Add(MessageEntity.PrefetchPathMessageRecipientTypes).SubPath.Add(MessageRecipientTypeEntity.PrefetchPathMessageRecipients);
            // The prefetch fills MessageRecipientTypes and their MessageRecipients, which the loop
            // below walks.
            _dataAccessAdapter.FetchEntity(messageEntity, prefetchPath);

            foreach(var recipientType in messageEntity.MessageRecipientTypes)
            {
                // Deletes the recipients of this type from the database.
                _dataAccessAdapter.DeleteEntityCollection(recipientType.MessageRecipients);
                // Clearing the in-memory collection keeps the deleted rows out of the message
                // graph, so a later recursive save does not hold them.
                recipientType.MessageRecipients.Clear();                
            }            
        }

        /// <summary>
        /// Loads the message's attachments and deletes them from the database. The in-memory
        /// Attachments collection is not cleared.
        /// </summary>
        public void RemoveAllAttachments(MessageEntity messageEntity)
        {
            PrefetchPath2 prefetchPath = new PrefetchPath2((int)EntityType.MessageEntity);
            prefetchPath.Add(MessageEntity.PrefetchPathAttachments);
            _dataAccessAdapter.FetchEntity(messageEntity, prefetchPath);
            _dataAccessAdapter.DeleteEntityCollection(messageEntity.Attachments);
        }

        /// <summary>
        /// Saves each recipient, with refetch and recursion.
        /// </summary>
        public void SaveMessageRecipients(EntityCollection<MessageRecipientEntity> messageRecipients)
        {
            _dataAccessAdapter.SaveEntityCollection(messageRecipients, true, true);
        }

        /// <summary>
        /// Saves each attachment entity, with refetch and recursion.
        /// </summary>
        public void SaveAttachments(EntityCollection<MessageSharePointAttachmentEntity> attachmentEntities)
        {
            _dataAccessAdapter.SaveEntityCollection(attachmentEntities, true, true);
        }

        /// <summary>
        /// Saves a link without refetching it, but with recursion into related entities.
        /// </summary>
        public void Save(MessageFolderEntity messageFolder)
        {
            _dataAccessAdapter.SaveEntity(messageFolder, false, true);
        }

        /// <summary>
        /// Delivers a saved message. It expands recipients to users, checks quotas, creates inbox
        /// links and delivery reports for users within quota, and then emails a notice where
        /// notifications are on. easyPagesUrl is passed on to the notice template.
        /// </summary>
        public void PropogateMessageToInboxFolders(int messageId, string easyPagesUrl)
        {
            var messagePathFetch = new PrefetchPath2((int)EntityType.MessageEntity);
            messagePathFetch.Add(MessageEntity.PrefetchPathMessageRecipientTypes).SubPath.Add(MessageRecipientTypeEntity.PrefetchPathMessageRecipients).SubPath.Add(MessageRecipientEntity.PrefetchPathPrincipal);
            messagePathFetch.Add(MessageEntity.PrefetchPathAttachments);
            messagePathFetch.Add(MessageEntity.PrefetchPathSender);

            // Loads the message with recipients, their principals, attachments and sender.
            var message = new MessageEntity(messageId);
            _dataAccessAdapter.FetchEntity(message, messagePathFetch);

            // With DoNotPerformAddIfPresent, Add skips an entity the collection already holds. A
            // user who is reached more than once is then kept once, as long as the collection
            // treats the two as equal.
            var recipientUsers =
                new EntityCollection<UserEntity>() {DoNotPerformAddIfPresent = true};

            var userPrefetchPath = new PrefetchPath2((int)EntityType.UserEntity);
            // For each user, at most 1 folder version is loaded: the one with EndOfTime expiry
            // named Inbox. The code later reads it as OwnedFolderVersions[0].
            userPrefetchPath.Add(UserEntity.PrefetchPathOwnedFolderVersions, 1, new PredicateExpression(FolderTemporalFields.ExpiryTime == EndOfTime & FolderTemporalFields.Name == "Inbox") );

            var memberPrefetchPath = new PrefetchPath2((int) EntityType.DistributionListMemberEntity);
            // Distribution list members load their User with the same single-Inbox prefetch.
            memberPrefetchPath.Add(DistributionListMemberEntity.PrefetchPathUser)
                .SubPath.Add(UserEntity.PrefetchPathOwnedFolderVersions, 1, new PredicateExpression(FolderTemporalFields.ExpiryTime == EndOfTime & FolderTemporalFields.Name == "Inbox"));

            // Collects the client of every principal so that the configurations of all clients can
            // be loaded in four queries. Duplicates only repeat a value in the IN list.
            var clientIds = new List<Guid>();

            foreach (var recipientType in message.MessageRecipientTypes)
            {
                foreach (var recipient in recipientType.MessageRecipients)
                {
                    // The recipient's principal decides whose configurations get loaded.
                    clientIds.Add(recipient.Principal.ClientId);
                    // Principal type "U" is a single user. Any other type is treated as a
                    // distribution list.
                    if (recipient.Principal.Type == "U")
                    {
                       var user = new UserEntity(recipient.PrincipalId);
                        
                        _dataAccessAdapter.FetchEntity(user, userPrefetchPath);

                        recipientUsers.Add(user);
                    }
                    else //It's a distribution list.
                    {
                        var distributionListMemberCollection = new EntityCollection<DistributionListMemberEntity>();
                        // Selects the list's members whose ExpiryDateTime equals EndOfTime.
                        RelationPredicateBucket filter = new RelationPredicateBucket(DistributionListMemberFields.DistributionListId == recipient.PrincipalId);
                        filter.PredicateExpression.AddWithAnd(DistributionListMemberFields.ExpiryDateTime == EndOfTime);
                        // Members come with their User and that user's Inbox, which are then added
                        // to recipientUsers.
                        _dataAccessAdapter.FetchEntityCollection(distributionListMemberCollection, filter, memberPrefetchPath);

                        for (int i = 0; i < distributionListMemberCollection.Count; i++)
                            recipientUsers.Add(distributionListMemberCollection[i].User);
                    }
                }
            }

            // Each configuration collection skips entities it already holds.
            var quotaConfigurations = new EntityCollection<QuotaConfigurationEntity>() { DoNotPerformAddIfPresent = true};
            var notificationConfigurations = new EntityCollection<NotificationConfigurationEntity>() { DoNotPerformAddIfPresent = true };
            var smtpConfigurations = new EntityCollection<SmtpServerConfigurationEntity>() { DoNotPerformAddIfPresent = true };

            var generalConfigurations = new EntityCollection<GeneralConfigurationEntity>() { DoNotPerformAddIfPresent = true };


            // Comparing ClientId to a list becomes an IN predicate, so each filter selects the
            // EndOfTime rows of every client collected.
            var notificationClientFilter = new RelationPredicateBucket(NotificationConfigurationFields.ClientId == clientIds & NotificationConfigurationFields.ExpiryDateTime == EndOfTime);
            var quotaClientFilter = new RelationPredicateBucket(QuotaConfigurationFields.ClientId == clientIds & QuotaConfigurationFields.ExpiryDateTime == EndOfTime);
            var smtpClientFilter = new RelationPredicateBucket(SmtpServerConfigurationFields.ClientId == clientIds & SmtpServerConfigurationFields.ExpiryDateTime == EndOfTime);
            var generalClientFilter = new RelationPredicateBucket(GeneralConfigurationFields.ClientId == clientIds & GeneralConfigurationFields.ExpiryDateTime == EndOfTime);


            var notificationTemplatePath = new PrefetchPath2((int) EntityType.NotificationConfigurationEntity);
            notificationTemplatePath.Add(NotificationConfigurationEntity.PrefetchPathNotificationTemplate);

            // The four configuration sets are loaded before the loops, so the per-user work below
            // runs no configuration queries.
            _dataAccessAdapter.FetchEntityCollection(quotaConfigurations, quotaClientFilter);
            _dataAccessAdapter.FetchEntityCollection(notificationConfigurations, notificationClientFilter, notificationTemplatePath);
            _dataAccessAdapter.FetchEntityCollection(smtpConfigurations, smtpClientFilter);
            _dataAccessAdapter.FetchEntityCollection(generalConfigurations, generalClientFilter);

            //Check hard quotas:
            
            var overQuotaUsers = new EntityCollection<UserEntity>();
            var messageFolders = new EntityCollection<MessageFolderEntity>();
            var idToFolderMap = new Dictionary<int, MessageFolderEntity>();
            foreach (var user in recipientUsers) //For every recipient check their mailbox quota.
            {
                // First throws if the user's client has no quota row. With 2 × body length as the
                // cost, a 500-character body needs 1000 free.
                if(!IsQuotaAvailable(user, message.Body.Length, quotaConfigurations.First(x => x.ClientId == user.ClientId)))
                {
                    overQuotaUsers.Add(user);                    
                }
                else
                {
                    // The link points at the user's Inbox and starts as unread and unflagged.
                    // Indexing [0] throws if no Inbox version was loaded for the user.
                    var mf = new MessageFolderEntity()
                    {
                        IsNew = true,
                        FolderId = user.OwnedFolderVersions[0].FolderId,
                        MessageId = message.Id,
                        IsFlagged = false,
                        HasRead = false
                    };
                    messageFolders.Add(mf);
                    // The map keeps each user's link so the notice can point at it once the save
                    // has filled in its Id.
                    idToFolderMap[user.Id] = mf;
                }
            }
            // Over-quota users are removed only after the loop, because changing recipientUsers
            // while enumerating it would fail.
            foreach(var user in overQuotaUsers)
            {
                recipientUsers.Remove(user);
            }
           
            // Each user gets one report row for the message itself, with AttachmentId null, and
            // one per attachment. With 3 users and 2 attachments that gives 3 × (1 + 2) = 9 rows.
            var deliveryReportEntities = new EntityCollection<DeliveryReportEntity>();
            foreach (var user in recipientUsers)
            {
                deliveryReportEntities.Add(new DeliveryReportEntity()
                                               {UserId = user.Id, MessageId = message.Id, AttachmentId = null, Opened = null});
                // Attachment rows start with Opened null. MarkAttachmentAsOpened sets it the first
                // time the user opens the attachment.
                foreach(var mss in message.Attachments)
                {
                    deliveryReportEntities.Add(new DeliveryReportEntity() { UserId = user.Id, MessageId = message.Id, AttachmentId = mss.Id, Opened = null });
                }
            }

            // Refetch is true, so the link Ids exist before idToFolderMap is read for the notices.
            // Recurse is false, so only the links are written.
            _dataAccessAdapter.SaveEntityCollection(messageFolders, true, false);
            // The report rows are saved after the links and before any email is sent.
            _dataAccessAdapter.SaveEntityCollection(deliveryReportEntities);

            // ToDictionary throws if two rows share a ClientId. It needs exactly one EndOfTime row
            // per client.
            var idToNotificationMap = notificationConfigurations.ToDictionary(x => x.ClientId);
            var idToSmtpMap = smtpConfigurations.ToDictionary(x => x.ClientId);
            var idToGeneralMap = generalConfigurations.ToDictionary(x => x.ClientId);
            
            foreach (var user in recipientUsers)
            {
                // The indexer throws KeyNotFoundException if the user's client has no notification
                // configuration.
                var notificationConfiguration = idToNotificationMap[user.ClientId];
                // A notice goes out only when both the user and the client have notifications on.
                if (!user.IsNotificationEnabled || !notificationConfiguration.AreNotificationsEnabled)
                    continue;
                var generalConfig = idToGeneralMap[user.ClientId];
                var smtpServerConfig = idToSmtpMap[user.ClientId];

                try
                {
                    // The merger builds the email from the template, the general settings, the
                    // message, the user, the URL and the Id of the user's new link.
                    var notificationMerger = new NotificationTemplateMerger(notificationConfiguration, generalConfig, notificationConfiguration.NotificationTemplate, message, user, easyPagesUrl, idToFolderMap[user.Id].Id);
                    var emailMessage = notificationMerger.GetMergedNotification();
                    var emailClient = new SmtpClient(smtpServerConfig.SmtpServer);
                    // Credentials and SSL are set only for servers that are not anonymous.
                    // Anonymous servers use the client's defaults.
                    if (!smtpServerConfig.IsSmtpAuthAnonymous)
                    {
                        emailClient.Credentials = new NetworkCredential(smtpServerConfig.SmtpLogin, smtpServerConfig.SmtpPassword);
                        emailClient.EnableSsl = true;
                    }
                    // A configured port overrides the SmtpClient default.
                    if (smtpServerConfig.Port != null)
                        emailClient.Port = (int)smtpServerConfig.Port;

                    // SendAsync returns before delivery, so a send failure is not caught by the
                    // handler below. Only argument and address format errors raised while the
                    // notice is being built or queued are logged, and then the next user is processed.
                    emailClient.SendAsync(emailMessage, null);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is FormatException)
                {
                    //Log this exception and continue onto the next user.
                    Logger.WriteWarning("Failed to send offline notification: " + ex.StackTrace);
                }
            }

        }
        
        /// <summary>
        /// Returns one link by Id with its message, attachments, sender and recipients. When
        /// markAsRead is set, it marks the link read and stamps the matching delivery report. When
        /// nothing matches, a new, unsaved entity comes back.
        /// </summary>
        public MessageFolderEntity GetMessageById(UserEntity user, int id, bool markAsRead)
        {
            var filter = new RelationPredicateBucket();
            filter.PredicateExpression.Add(MessageFolderFields.Id == id);
            // Non-admins can only open links in folders whose current version they own.
            if (!user.IsAdmin)
                filter.PredicateExpression.Add(FolderTemporalFields.OwnerId == user.Id & FolderTemporalFields.ExpiryTime == EndOfTime);
            // The two joins are always added, so the owner predicate can refer to FolderTemporal
            // fields when it is present.
            filter.Relations.Add(MessageFolderEntity.Relations.FolderEntityUsingFolderId);
            filter.Relations.Add(FolderEntity.Relations.FolderTemporalEntityUsingFolderId);
            var messagePath = MessageFolderEntity.PrefetchPathMessage;
            messagePath.SubPath.Add(MessageEntity.PrefetchPathAttachments);
            messagePath.SubPath.Add(MessageEntity.PrefetchPathSender);
            messagePath.SubPath.Add(MessageEntity.PrefetchPathMessageRecipientTypes).SubPath.Add(
                MessageRecipientTypeEntity.PrefetchPathMessageRecipients).SubPath.Add(
                    MessageRecipientEntity.PrefetchPathPrincipal);
            var prefetchPath = new PrefetchPath2((int)EntityType.MessageFolderEntity);
            prefetchPath.Add(messagePath);

            // FetchNewEntity gives an entity with IsNew true when no link matches or the user does
            // not own the folder.
            var messageFolder = _dataAccessAdapter.FetchNewEntity<MessageFolderEntity>(filter, prefetchPath);

            // Marks the link read only for an existing link that is still unread. Already-read
            // links make no write.
            if (!messageFolder.IsNew && markAsRead && !messageFolder.HasRead)
            {
                messageFolder.HasRead = true;
                // The delivery report is touched only after the link's save succeeds.
                if (_dataAccessAdapter.SaveEntity(messageFolder, true, false))
                {
                    var deliveryReport = new DeliveryReportEntity();
                    // Finds the report row for the message itself, the one with a null
                    // AttachmentId, for this user.
                    PredicateExpression predicateExpression = new PredicateExpression(DeliveryReportFields.MessageId == messageFolder.MessageId 
                                                                                     & DeliveryReportFields.UserId == user.Id 
                                                                                     & DeliveryReportFields.AttachmentId == DBNull.Value);
                    
                    if (_dataAccessAdapter.FetchEntityUsingUniqueConstraint(deliveryReport, predicateExpression))
                    {
                        // Opened is stamped in UTC. GetReadCount counts a message as read from
                        // this value.
                        deliveryReport.Opened = DateTime.Now.ToUniversalTime();
                        _dataAccessAdapter.SaveEntity(deliveryReport);
                    }
                }
            }

            // Only the sender and admins see BCC recipients; for everyone else they are cleared in
            // memory after the fetch. First throws if the message has no BCC type row. A link the
            // user may not open is not fetched and has no message.
            if (!messageFolder.IsNew && !user.IsAdmin && user.Id != messageFolder.Message.SenderId)
            {
                var bccRecipient = messageFolder.Message.MessageRecipientTypes.First(x => x.TypeId == "BCC");
                bccRecipient.MessageRecipients.Clear();
            }
            return messageFolder;
        }
        
        /// <summary>
        /// Loads links by their Ids, within MaxItems, keeping only links in folders whose EndOfTime
        /// version this user owns.
        /// </summary>
        public EntityCollection<MessageFolderEntity> GetMessaFolderCollectionByIds(UserEntity user, ICollection<int> ids)
        {
            // Unlike AddFolderOwnerFilter, this always restricts the links to the user's folders,
            // even for admins.
            var filter = new RelationPredicateBucket(MessageFolderFields.Id == ids.ToList() & FolderTemporalFields.OwnerId == user.Id & FolderTemporalFields.ExpiryTime == EndOfTime);
            filter.Relations.Add(MessageFolderEntity.Relations.FolderEntityUsingFolderId);
            filter.Relations.Add(FolderEntity.Relations.FolderTemporalEntityUsingFolderId);
            var messageFolders = new EntityCollection<MessageFolderEntity>();
            _dataAccessAdapter.FetchEntityCollection(messageFolders, filter, MaxItems);
            return messageFolders;
        }

        /// <summary>
        /// Saves the given links with the adapter's default refetch and recursion settings.
        /// </summary>
        public void UpdateMessageCollection(EntityCollection<MessageFolderEntity> toCreate)
        {
            _dataAccessAdapter.SaveEntityCollection(toCreate);
        }

        /// <summary>
        /// Returns one page of a message's delivery reports with their users and attachments, and
        /// counts all of them through totalCount. The caller must be the sender or an admin.
        /// </summary>
        public EntityCollection<DeliveryReportEntity> GetDeliveryReport(UserEntity user, int messageId, int pageNumber, int pageSize, out int totalCount)
        {
            var messageEntity = new MessageEntity(messageId);
            
            var deliveryReport = new EntityCollection<DeliveryReportEntity>();
            var filter = new RelationPredicateBucket(DeliveryReportFields.MessageId == messageId);
            var prefetchPath = new PrefetchPath2((int) EntityType.DeliveryReportEntity);
            prefetchPath.Add(DeliveryReportEntity.PrefetchPathUser);
            prefetchPath.Add(DeliveryReportEntity.PrefetchPathMessageSharePointAttachment);

            // Loads the message to get SenderId for the permission check.
            _dataAccessAdapter.FetchEntity(messageEntity);            
            // Counts every report row of the message before the paged fetch.
            totalCount = _dataAccessAdapter.GetDbCount(deliveryReport, filter);            
            _dataAccessAdapter.FetchEntityCollection(deliveryReport, filter, MaxItems, null, prefetchPath, pageNumber, pageSize);
            
            // Permission is checked after both queries have run. A caller who fails it gets the
            // exception instead of the rows.
            if (messageEntity.SenderId != user.Id && !user.IsAdmin)
                throw new ApplicationException("Permission denied.");
            
            return deliveryReport;
        }

        /// <summary>
        /// Stamps Opened on the user's report row for an attachment, the first time only.
        /// </summary>
        public void MarkAttachmentAsOpened(UserEntity user, int attachmentId)
        {
            var deliveryReport = new DeliveryReportEntity();
            // The Opened == null condition means a row that is already stamped is not found, so
            // the first time stays.
            var predicateExpression = new PredicateExpression(DeliveryReportFields.UserId == user.Id 
                                                            & DeliveryReportFields.AttachmentId == attachmentId 
                                                            & DeliveryReportFields.Opened == DBNull.Value);
            // No unopened row for this user and attachment means there is nothing to do.
            if (!_dataAccessAdapter.FetchEntityUsingUniqueConstraint(deliveryReport, predicateExpression))
                return; 

            deliveryReport.Opened = DateTime.Now.ToUniversalTime();
            _dataAccessAdapter.SaveEntity(deliveryReport);
        }

        /// <summary>
        /// Works like GetMessageCollectionByFolderId, but also requires a full-text free-text match
        /// of searchInput against Subject or Body.
        /// </summary>
        public EntityCollection<MessageFolderEntity> SearchMessageCollecitonByFolderId(UserEntity user, int folderId, string searchInput, int pageNumber, int pageSize, string sortExpression, out int totalCount)
        {
            var filter = new RelationPredicateBucket(MessageFolderFields.FolderId == folderId & MessageFolderFields.ExpiryDateTime == EndOfTime);
            
            // The FREETEXT predicate reads Message columns, and the Message join added below
            // supplies them. Body is searched in the database even though it is left out of the
            // prefetched messages.
            filter.PredicateExpression.AddWithAnd(new FieldFullTextSearchPredicate(new EntityField2[] { MessageFields.Subject, MessageFields.Body }, FullTextSearchOperator.Freetext, searchInput));
            AddFolderOwnerFilter(user, filter);

            // Join order in the bucket does not matter. The joins are combined with the predicates
            // when the query runs.
            filter.Relations.Add(MessageFolderEntity.Relations.MessageEntityUsingMessageId);
            filter.Relations.Add(MessageEntity.Relations.UserEntityUsingSenderId);
            var excludeFieldsList = new ExcludeFieldsList { MessageFields.Body };

            var messagePath = MessageFolderEntity.PrefetchPathMessage;
            messagePath.SubPath.Add(MessageEntity.PrefetchPathAttachments);
            messagePath.SubPath.Add(MessageEntity.PrefetchPathSender);
            var recipientsPath = messagePath.SubPath.Add(MessageEntity.PrefetchPathMessageRecipientTypes);
            recipientsPath.SubPath.Add(MessageRecipientTypeEntity.PrefetchPathMessageRecipients, 5).SubPath.Add(MessageRecipientEntity.PrefetchPathPrincipal);
            var prefetchPath = new PrefetchPath2((int)EntityType.MessageFolderEntity);
            prefetchPath.Add(messagePath, excludeFieldsList);
           

            var toReturn = new EntityCollection<MessageFolderEntity>();
            var messageFolders = new EntityCollection<MessageFolderEntity>();
            var sortExp = SortExpressionFactory.GetMessageSortExpression(sortExpression);

            totalCount = _dataAccessAdapter.GetDbCount(messageFolders, filter);
            _dataAccessAdapter.FetchEntityCollection(toReturn, filter, MaxItems, sortExp, prefetchPath, pageNumber, pageSize);

            return toReturn;
        }

        /// <summary>
        /// Adds the restriction to folders the user owns to a bucket. This is used by the folder
        /// list and the search.
        /// </summary>
        private void AddFolderOwnerFilter(UserEntity user, RelationPredicateBucket filter)
        {
            // Admins see links in any folder, so their bucket is left as it is.
            if (user.IsAdmin)
                return;
            // Keeps only links whose folder's EndOfTime version is owned by the user. The two
            // joins below connect the link to that version.
            filter.PredicateExpression.AddWithAnd(FolderTemporalFields.OwnerId == user.Id & FolderTemporalFields.ExpiryTime == EndOfTime);
            filter.Relations.Add(MessageFolderEntity.Relations.FolderEntityUsingFolderId);
            filter.Relations.Add(FolderEntity.Relations.FolderTemporalEntityUsingFolderId);
        }

        /// <summary>
        /// Counts the users a message was delivered to. A non-admin must be its sender.
        /// </summary>
        public int GetRecipientCount(UserEntity user, int messageId)
        {
            var linqMetaData = new LinqMetaData(_dataAccessAdapter);
            // Admins skip the sender check and can count any message.
            if (!user.IsAdmin)
            {
                MessageEntity messageEntity =
                    linqMetaData.Message.FirstOrDefault(x => x.SenderId == user.Id && x.Id == messageId);
                if (messageEntity == null)
                    throw new Exception("Message not available");
            }
            // Only rows with a null AttachmentId are counted, which gives one per delivered user.
            // With 3 users and 2 attachments the count is 3, not 9.
            var totalCount = linqMetaData.DeliveryReport.Where(dr => dr.MessageId == messageId && dr.AttachmentId == null).Select(dr => dr.Id).Distinct().Count();
            return totalCount;


        }
        /// <summary>
        /// Counts delivered users who have opened the message. Unlike GetRecipientCount, the sender
        /// check also applies to admins.
        /// </summary>
        public int GetReadCount(UserEntity user, int messageId)
        {
            var linqMetaData = new LinqMetaData(_dataAccessAdapter);
            // The message must exist and have this user as sender, or an exception is thrown.
            MessageEntity messageEntity = linqMetaData.Message.FirstOrDefault(x => x.SenderId == user.Id && x.Id == messageId);
            if (messageEntity == null)
                throw new Exception("Message not available");
            // Only report rows for the message itself that have Opened set are counted. Attachment
            // opens do not change this count.
            var totalCount = linqMetaData.DeliveryReport.Where(dr => dr.MessageId == messageId && dr.AttachmentId == null && dr.Opened != null).Select(dr => dr.Id).Distinct().Count();
            return totalCount;
        }
    }
}
