/*
 * Calls the administration and user operations through Call and Refused, imported statically, and
 * compares refusal texts exactly. It covers what an ordinary user may not do, a quota limit set by
 * an administrator, notification templates that cannot be changed or deleted, and version checks
 * on the user and on the general configuration. The "Client configuration" collection keeps these
 * tests from running in parallel with the others in that collection, since they save the client's
 * configuration.
 */
using System;
using System.Linq;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.InboxOperationsTests;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;

namespace SOLRAZO.EasyBox.Tests.Service
{
    /// <summary>The operations of the administration and user pages, called over net.tcp.</summary>
    [Collection("Client configuration")]
    public class AdministrationOperationsTests
    {
        /// <summary>
        /// Returns the template as the service sends it back, so the caller gets the assigned Id
        /// for a new template.
        /// </summary>
        private static NotificationTemplate SaveTemplate(string admin, NotificationTemplate template)
        {
            return Call(admin, s => s.SaveNotificationTemplate(new SaveNotificationTemplateRequest { NotificationTemplate = template })).NotificationTemplate;
        }

        [Fact]
        public void AUserIsRefusedWhatIsForAdministratorsAndChangesOnlyHisOwnSettings()
        {
            string login = NewLogin("user");
            // A new login can read its own user record.
            User user = Call(login, s => s.GetUser(new GetUserRequest { UserLoginName = login })).User;

            Assert.Equal("Permission denied.", Refused(login, s => s.GetConfiguration(new GetConfigurationRequest())));
            Assert.Equal("Permission denied.", Refused(login, s => s.GetUsers(new GetUsersRequest { PageNumber = 1, PageSize = 10 })));
            Assert.Equal("Permission denied.", Refused(login, s => s.GetUserReports(new GetUserReportsRequest { PageNumber = 1, PageSize = 10 })));
            // An Id of user.Id - 1 points at another user's record, which an ordinary user may not
            // save.
            Assert.Equal("Permission denied.", Refused(login, s => s.SaveUser(new SaveUserRequest { User = new User { Id = user.Id - 1 } })));

            user.CommonName = "Myself";
            // IsAdmin is set but comes back false: a user can change his own name but cannot make
            // himself an administrator.
            user.IsAdmin = true;
            User saved = Call(login, s => s.SaveUser(new SaveUserRequest { User = user })).User;
            Assert.Equal("Myself", saved.CommonName);
            Assert.False(saved.IsAdmin);
            // The copy read before the save is now out of date, so sending it again is refused.
            Assert.Equal("The user was changed since it was read.", Refused(login, s => s.SaveUser(new SaveUserRequest { User = user })));
        }

        [Fact]
        public void AQuotaLimitSetByTheAdministratorTakesEffectOnTheNextSend()
        {
            string admin = DistributionListRepositoryTests.NewAdmin().LoginName, sender = NewLogin("sender");
            var message = new Message { Subject = "Quota", Body = "Twelve chars", To = new Principal[] { new User { LoginName = admin } } };
            // The first send succeeds and adds to the sender's QuotaUsed.
            Call(sender, s => s.SendMessage(new SendMessageRequest { Message = message }));
            User user = Call(admin, s => s.GetUser(new GetUserRequest { UserLoginName = sender })).User;
            // The limit leaves room for 10 more, and the same message, whose body alone is 12
            // characters, no longer fits.
            user.QuotaLimit = user.QuotaUsed + 10;
            Call(admin, s => s.SaveUser(new SaveUserRequest { User = user }));

            Assert.Equal("The message does not fit in the sender's quota.", Refused(sender, s => s.SendMessage(new SendMessageRequest { Message = message })));
        }

        [Fact]
        public void TemplatesAreKeptWhenReadOnlyOrInUseAndTheGeneralConfigurationIsVersioned()
        {
            string admin = DistributionListRepositoryTests.NewAdmin().LoginName;
            NotificationTemplate added = SaveTemplate(admin, new NotificationTemplate { Title = "Short", HtmlTemplate = "[[MessageLink]]" });
            added.Title = "Shorter";
            Assert.Equal("Shorter", SaveTemplate(admin, added).Title);
            GetConfigurationResponse configuration = Call(admin, s => s.GetConfiguration(new GetConfigurationRequest()));
            // The template named in the notification configuration is the one in use.
            NotificationTemplate inUse = Call(admin, s => s.GetNotificationTemplate(new GetNotificationTemplateRequest { Id = configuration.Notification.NotificationTemplateId })).NotificationTemplate;

            // Saving the template in use is refused even with nothing changed.
            Assert.Equal("The notification template cannot be changed.", Refused(admin, s => s.SaveNotificationTemplate(new SaveNotificationTemplateRequest { NotificationTemplate = inUse })));
            // The request includes the template in use and is refused; only the start of the
            // message is checked. The added template alone is then deleted without error.
            Assert.StartsWith("The notification template", Refused(admin, s => s.DeleteNotificationTemplates(new DeleteNotificationTemplatesRequest { Ids = new[] { added.Id, inUse.Id } })));
            Call(admin, s => s.DeleteNotificationTemplates(new DeleteNotificationTemplatesRequest { Ids = new[] { added.Id } }));
            Assert.DoesNotContain(Call(admin, s => s.GetNotificationTemplates(new GetNotificationTemplatesRequest())).NotificationTemplates, t => t.Id == added.Id);

            // Saving the general configuration unchanged still returns a new Version, so sending
            // the old one again is refused.
            GeneralConfiguration saved = Call(admin, s => s.SaveConfiguration(new SaveConfigurationRequest { General = configuration.General })).General;
            Assert.Equal(configuration.General.DefaultEasyBoxPath, saved.DefaultEasyBoxPath);
            Assert.NotEqual(configuration.General.Version, saved.Version);
            Assert.Equal("The general configuration was changed since it was read.", Refused(admin, s => s.SaveConfiguration(new SaveConfigurationRequest { General = configuration.General })));
        }
    }
}
