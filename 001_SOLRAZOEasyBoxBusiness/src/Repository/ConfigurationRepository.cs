/*
 * Reads and updates the per-client configuration records, each kept as a history of rows with a
 * validity period. The current row for a client is the one whose ExpiryDateTime equals the
 * inherited EndOfTime value, and every getter fetches that single row through the adapter.
 * UpdateGeneralConfiguration keeps the history: inside one transaction it closes the current row
 * and inserts the supplied entity as the new current row. The other update methods hand their
 * entity to the inherited Save instead.
 */
using System;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.DataProvider;
using System.Transactions;

namespace SOLRAZO.EasyBox.Business.Repository
{
	public class ConfigurationRepository : RepositoryBase
	{
		private DataAccessAdapter _dataAccessAdapter;

		/// <summary>
		/// The parameter has the same name as the field, so "this." is needed to assign the field
		/// rather than the parameter itself.
		/// </summary>
		public ConfigurationRepository(DataAccessAdapter _dataAccessAdapter)
		{
			this._dataAccessAdapter = _dataAccessAdapter;
		}

		public GeneralConfigurationEntity GetGeneralConfiguration(Guid easyBoxClientId)
		{
			GeneralConfigurationEntity toReturn;
			// Filters on both the client id and the open-ended expiry, so rows that have already
			// expired are never returned.
			RelationPredicateBucket bucket = new RelationPredicateBucket(GeneralConfigurationFields.ClientId == easyBoxClientId &
				GeneralConfigurationFields.ExpiryDateTime == EndOfTime);
			toReturn = _dataAccessAdapter.FetchNewEntity<GeneralConfigurationEntity>(bucket);
			return toReturn;
		}

		public QuotaConfigurationEntity GetQuotaConfiguration(Guid easyBoxClientId)
		{
			QuotaConfigurationEntity toReturn;
			RelationPredicateBucket bucket = new RelationPredicateBucket(QuotaConfigurationFields.ClientId == easyBoxClientId &
				QuotaConfigurationFields.ExpiryDateTime == EndOfTime);
			toReturn = _dataAccessAdapter.FetchNewEntity<QuotaConfigurationEntity>(bucket);
			return toReturn;
		}

		public NotificationConfigurationEntity GetNotificationConfiguration(Guid easyBoxClientId)
		{
			NotificationConfigurationEntity toReturn;
			RelationPredicateBucket bucket = new RelationPredicateBucket(NotificationConfigurationFields.ClientId == easyBoxClientId &
				NotificationConfigurationFields.ExpiryDateTime == EndOfTime);
			toReturn = _dataAccessAdapter.FetchNewEntity<NotificationConfigurationEntity>(bucket);
			return toReturn;
		}

		public DistributionListConfigurationEntity GetDistributionListConfiguration(Guid easyBoxClientId)
		{
			DistributionListConfigurationEntity toReturn;
			RelationPredicateBucket bucket = new RelationPredicateBucket(DistributionListConfigurationFields.ClientId == easyBoxClientId &
				DistributionListConfigurationFields.ExpiryDateTime == EndOfTime);
			toReturn = _dataAccessAdapter.FetchNewEntity<DistributionListConfigurationEntity>(bucket);
			return toReturn;
		}

		public SmtpServerConfigurationEntity GetSmtpServerConfiguration(Guid easyBoxClientId)
		{
			SmtpServerConfigurationEntity toReturn;
			RelationPredicateBucket bucket = new RelationPredicateBucket(SmtpServerConfigurationFields.ClientId == easyBoxClientId &
				SmtpServerConfigurationFields.ExpiryDateTime == EndOfTime);
			toReturn = _dataAccessAdapter.FetchNewEntity<SmtpServerConfigurationEntity>(bucket);
			return toReturn;
		}

		public void UpdateGeneralConfiguration(GeneralConfigurationEntity generalConfiguration)
		{
			// Both saves must succeed together. If an exception skips scope.Complete, disposing
			// the scope rolls back both the insert and the expiry change.
			using (TransactionScope scope = new TransactionScope())
			{
				// One UTC timestamp is used both to close the old row and to start the new one, so
				// the two periods meet with no gap or overlap.
				DateTime now = DateTime.Now.ToUniversalTime();
				// Marking the entity as new makes the adapter insert it as a separate row instead
				// of updating the row it was loaded from.
				generalConfiguration.IsNew = true;
				// The current row is fetched before the new one is saved. Fetching afterwards
				// could return the freshly inserted row, since it also ends at EndOfTime.
				GeneralConfigurationEntity existing = this.GetGeneralConfiguration(generalConfiguration.ClientId);
				existing.ExpiryDateTime = now;

				generalConfiguration.EffectiveDateTime = now;
				generalConfiguration.ExpiryDateTime = EndOfTime;


				// The second argument asks the adapter to refetch the saved entity, so the
				// caller's object reflects the stored row after the insert.
				this._dataAccessAdapter.SaveEntity(generalConfiguration, true);
				this._dataAccessAdapter.SaveEntity(existing);
				scope.Complete();
			}
		}

		public void UpdateQuotaConfiguration(QuotaConfigurationEntity quotaConfiguration)
		{
			// These updates go through the inherited Save and do not use the close-and-insert
			// history path of UpdateGeneralConfiguration.
			Save(quotaConfiguration);
		}

		public void UpdateDistributionListConfiguration(DistributionListConfigurationEntity distributionListConfigurationEntity)
		{
			Save(distributionListConfigurationEntity);
		}

		public void UpdateSmtpServerConfiguration(SmtpServerConfigurationEntity smtpConfigurationEntity)
		{
			Save(smtpConfigurationEntity);
		}

		public void UpdateNotificationConfiguration(NotificationConfigurationEntity notificationConfigurationEntity)
		{
			Save(notificationConfigurationEntity);
		}
	}
}
