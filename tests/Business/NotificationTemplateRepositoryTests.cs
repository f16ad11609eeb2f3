/*
 * Takes one notification template of the seeded client through create, update, read, list and
 * delete. The client's template count is compared before and after, so other templates in the
 * shared database do not affect the result. The "Stored free text" collection stops xUnit from
 * running it in parallel with the other tests in that collection.
 */
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    [Collection("Stored free text")]
    public class NotificationTemplateRepositoryTests
    {
        [Fact]
        public void TemplatesAreCreatedUpdatedListedWithoutBodyAndDeleted()
        {
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new NotificationTemplateRepository(adapter);
                int count = repository.GetNotificationTemplateCount(TestDatabase.ClientId);
                var template = new NotificationTemplateEntity { ClientId = TestDatabase.ClientId, Title = "Reminder", HtmlTemplate = "<p>[[MessageSubject]]</p>" };
                repository.CreateNotificationTemplate(template);
                // A newly created template reports CanDelete as true.
                Assert.True(template.CanDelete);
                Assert.Equal(count + 1, repository.GetNotificationTemplateCount(TestDatabase.ClientId));

                template.Title = "Reminder 2";
                repository.UpdateNotificationTemplate(template);
                NotificationTemplateEntity stored = repository.GetNotificationTemplateById(template.Id);
                Assert.Equal("Reminder 2", stored.Title);
                // GetNotificationTemplateById returns the HTML body.
                Assert.Equal("<p>[[MessageSubject]]</p>", stored.HtmlTemplate);

                // The list calls return titles but leave HtmlTemplate null, both by ids and by
                // filter with paging.
                var listed = repository.GetNotificationTemplateCollectionByIds(new List<int> { template.Id });
                Assert.Equal("Reminder 2", Assert.Single(listed).Title);
                Assert.Null(listed[0].HtmlTemplate);
                var paged = repository.GetNotificationTemplateCollectionByFilter(new RelationPredicateBucket(NotificationTemplateFields.ClientId == TestDatabase.ClientId), 1, 100, "Title ASC");
                Assert.Contains(paged, t => t.Id == template.Id && t.HtmlTemplate == null);

                // The templates fetched without a body are still deleted, and the count returns to
                // its starting value.
                repository.DeleteNotificationTemplateCollection(listed);
                Assert.Equal(count, repository.GetNotificationTemplateCount(TestDatabase.ClientId));
            }
        }
    }
}
