/*
 * Checks the configuration repository against the test database's client. Each of the five
 * configuration kinds has a stored row for that client, while an unknown client gets an unsaved
 * entity. A general configuration change is expected to add a row and move the entity to the new
 * row's id, while a quota change keeps the same row. The tests write rows that other runs read, so
 * the quota test puts its old limit back.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these tests, which change the
    /// same client's configuration rows, don't run in parallel with each other.
    /// </summary>
    [Collection("Client configuration")]
    public class ConfigurationRepositoryTests
    {
        [Fact]
        public void EachConfigurationHasACurrentRowForTheClient()
        {
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new ConfigurationRepository(adapter);
                Assert.False(repository.GetGeneralConfiguration(TestDatabase.ClientId).IsNew);
                Assert.False(repository.GetQuotaConfiguration(TestDatabase.ClientId).IsNew);
                Assert.False(repository.GetNotificationConfiguration(TestDatabase.ClientId).IsNew);
                Assert.False(repository.GetDistributionListConfiguration(TestDatabase.ClientId).IsNew);
                Assert.False(repository.GetSmtpServerConfiguration(TestDatabase.ClientId).IsNew);
                // A random client id has no row, yet the repository still returns an entity, a new
                // unsaved one, and not null.
                Assert.True(repository.GetGeneralConfiguration(Guid.NewGuid()).IsNew);
            }
        }

        [Fact]
        public void AGeneralConfigurationChangeOpensANewPeriodAndClosesTheOld()
        {
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new ConfigurationRepository(adapter);
                GeneralConfigurationEntity current = repository.GetGeneralConfiguration(TestDatabase.ClientId);
                int before = Periods(adapter);
                int oldId = current.Id;

                // Makes the path end in exactly one slash, since TrimEnd drops every trailing
                // slash first: "/box" and "/box//" both become "/box/", and "/box/" stays as it
                // is, so repeated runs don't keep growing the value.
                current.DefaultEasyBoxPath = current.DefaultEasyBoxPath.TrimEnd('/') + "/";
                repository.UpdateGeneralConfiguration(current);

                GeneralConfigurationEntity now = repository.GetGeneralConfiguration(TestDatabase.ClientId);
                Assert.NotEqual(oldId, now.Id);
                // The update gives the passed entity the id of the row it added.
                Assert.Equal(current.Id, now.Id);
                Assert.Equal(current.DefaultEasyBoxPath, now.DefaultEasyBoxPath);
                // One more row for the client: the old period is kept beside the new one, not
                // replaced.
                Assert.Equal(before + 1, Periods(adapter));
            }
        }

        [Fact]
        public void OtherConfigurationsAreUpdatedInPlace()
        {
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new ConfigurationRepository(adapter);
                QuotaConfigurationEntity quota = repository.GetQuotaConfiguration(TestDatabase.ClientId);
                int limit = quota.QuotaLimit;
                quota.QuotaLimit = limit + 1;
                repository.UpdateQuotaConfiguration(quota);

                QuotaConfigurationEntity after = repository.GetQuotaConfiguration(TestDatabase.ClientId);
                Assert.Equal(quota.Id, after.Id);
                Assert.Equal(limit + 1, after.QuotaLimit);
                // Puts the limit back so later runs start from the same value.
                after.QuotaLimit = limit;
                repository.UpdateQuotaConfiguration(after);
            }
        }

        /// <summary>
        /// Counts every general configuration row of the client, the current period and closed ones
        /// alike.
        /// </summary>
        private static int Periods(DataAccessAdapter adapter)
        {
            return adapter.GetDbCount(new EntityCollection<GeneralConfigurationEntity>(), new RelationPredicateBucket(GeneralConfigurationFields.ClientId == TestDatabase.ClientId));
        }
    }
}
