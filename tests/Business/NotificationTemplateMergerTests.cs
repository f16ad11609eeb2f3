/*
 * Checks NotificationTemplateMerger, which builds a MailMessage from a notification configuration,
 * a template, a message and its recipient. Merge keeps every input fixed except the subject and
 * body text. The tests compare the result with exact strings: placeholders go into the subject as
 * plain text and into the HTML body encoded, and stored templates are HTML-decoded twice before
 * the merge.
 */
using System;
using System.Net.Mail;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.EntityClasses;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    public class NotificationTemplateMergerTests
    {
        private static MailMessage Merge(string subject, string body)
        {
            // The sender's name contains <, & and > so that encoding shows. The recipient has no
            // CommonName, and "bob", the login name, is what the expected output shows for
            // RecipientName.
            var sender = new UserEntity { LoginName = "ann", CommonName = "Ann <A&B>", Email = "ann@example.org" };
            var recipient = new UserEntity { LoginName = "bob", Email = "bob@example.org" };
            var message = new MessageEntity { Subject = "Q3 <budget>", IsImportant = true, LastModified = new DateTime(2026, 12, 1, 10, 0, 0, DateTimeKind.Utc) };
            message.Sender = sender;
            message.Attachments.Add(new MessageSharePointAttachmentEntity { Title = "plan.docx" });
            message.Attachments.Add(new MessageSharePointAttachmentEntity { Title = "a&b.xlsx" });
            var configuration = new NotificationConfigurationEntity { NotificationFrom = "easybox@example.org", NotificationSubject = subject };
            var template = new NotificationTemplateEntity { HtmlTemplate = body };
            return new NotificationTemplateMerger(configuration, null, template, message, recipient, "http://pages", 42).GetMergedNotification();
        }

        [Fact]
        public void MergesEveryPlaceholderRawInSubjectAndEncodedInBody()
        {
            const string placeholders = "[[RecipientName]]|[[RecipientEmail]]|[[SenderName]]|[[SenderEmail]]|[[MessagePriority]]|[[MessageAttachmentCount]]|[[MessageAttachmentList]]|[[MessageSubject]]|[[MessageLink]]";

            MailMessage mail = Merge(placeholders, placeholders);

            Assert.Equal("easybox@example.org", mail.From.Address);
            Assert.Equal("bob@example.org", mail.To[0].Address);
            Assert.True(mail.IsBodyHtml);
            // In the subject, [[MessageLink]] stays as it is. IsImportant true gives "High", and
            // the two attachment titles are joined with ", ".
            Assert.Equal("bob|bob@example.org|Ann <A&B>|ann@example.org|High|2|plan.docx, a&b.xlsx|Q3 <budget>|[[MessageLink]]", mail.Subject);
            Assert.Equal("bob|<a href=\"mailto:bob@example.org\">bob@example.org</a>|Ann &lt;A&amp;B&gt;|<a href=\"mailto:ann@example.org\">ann@example.org</a>|High|2|plan.docx, a&amp;b.xlsx|Q3 &lt;budget&gt;|"
                + "<a href=\"http://pages/Inbox.aspx?MessageInFolderId=42\">Link To Message</a>", mail.Body);
        }

        [Fact]
        public void StoredTemplatesAreDecodedTwiceBeforeMerging()
        {
            // "&amp;amp;" decoded twice becomes "&". In the body, "&amp;lt;b&amp;gt;" becomes
            // "<b>", while the sender name put in after decoding is still encoded.
            MailMessage mail = Merge("New &amp;amp; [[MessagePriority]]", "&amp;lt;b&amp;gt;[[SenderName]]&amp;lt;/b&amp;gt;");

            Assert.Equal("New & High", mail.Subject);
            Assert.Equal("<b>Ann &lt;A&amp;B&gt;</b>", mail.Body);
        }
    }
}
