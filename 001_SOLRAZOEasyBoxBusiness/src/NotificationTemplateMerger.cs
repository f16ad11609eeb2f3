/*
 * Turns a stored notification template into an HTML mail message about one received message.
 * GetMergedNotification takes the subject from the notification configuration and the body from
 * the template, decodes each, and passes both through GetMerged. GetMerged swaps each [[...]]
 * placeholder for a value taken from the message, its sender, the recipient or the attachments. In
 * the body, values are HTML-encoded; in the subject they are inserted as plain text. The two
 * setters let one instance be reused for another recipient or folder entry before
 * GetMergedNotification is called again.
 */
using System;
using System.Linq;
using SOLRAZO.EasyBox.Business.EntityClasses;
using System.Net.Mail;
using System.Web;

namespace SOLRAZO.EasyBox.Business
{
	public class NotificationTemplateMerger
	{
		/// <summary>
		/// The placeholder tokens are matched literally and case-sensitively by string.Replace.
		/// </summary>
		private const string RecipientNameKey = "[[RecipientName]]";
		private const string RecipientEmailKey = "[[RecipientEmail]]";
		private const string SenderNameKey = "[[SenderName]]";
		private const string SenderEmailKey = "[[SenderEmail]]";
		private const string DateSentKey = "[[DateSent]]";
		private const string MessagePriorityKey = "[[MessagePriority]]";
		private const string MessageAttachmentCountKey = "[[MessageAttachmentCount]]";
		private const string MessageAttachmentListKey = "[[MessageAttachmentList]]";
		private const string MessageSubjectKey = "[[MessageSubject]]";
		private const string MessageLinkKey = "[[MessageLink]]";

		private const string EmailFormat = "<a href=\"mailto:{0}\">{1}</a>";
		private const string MessageLinkFormat = "<a href=\"{0}/Inbox.aspx?MessageInFolderId={1}\">Link To Message</a>";
		private NotificationConfigurationEntity _notificationConfig;
		private NotificationTemplateEntity _notificationTemplate;
		private MessageEntity _message;
		private GeneralConfigurationEntity _generalConfig;
		private UserEntity _recipient;
		private int _messageInFolderId;
		private string _easyPagesUrl;

		/// <summary>
		/// These setters are write-only. Changing the recipient affects the To address and the
		/// recipient placeholders on the next merge.
		/// </summary>
		public int MessageInFolderId { set { _messageInFolderId = value; } }
		public UserEntity Recipient { set { _recipient = value; } }

		public NotificationTemplateMerger(
			NotificationConfigurationEntity notificationConfig, 
			GeneralConfigurationEntity generalConfig,
			NotificationTemplateEntity notificationTemplate, 
			MessageEntity message, 
			UserEntity recipient,
			string easyPagesUrl, 
			int messageInFolderId)
		{
			_notificationConfig = notificationConfig;
			_generalConfig = generalConfig;
			_notificationTemplate = notificationTemplate;
			_message = message;
			_recipient = recipient;
			_easyPagesUrl = easyPagesUrl;
			_messageInFolderId = messageInFolderId;
		}

		public MailMessage GetMergedNotification()
		{
			// A null NotificationFrom or recipient Email makes the MailAddress constructor or
			// To.Add throw before any merging happens.
			MailMessage mail = new MailMessage();
			mail.From = new MailAddress(_notificationConfig.NotificationFrom);
			mail.To.Add(_recipient.Email);
			mail.IsBodyHtml = true;

			// A missing subject becomes empty, so the decode and Replace calls that follow never
			// see null.
			string subjectTemplate = _notificationConfig.NotificationSubject ?? string.Empty;
			// Decoding twice turns doubly encoded text into plain characters, e.g. "&amp;amp;"
			// becomes "&amp;" then "&".
			subjectTemplate = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(subjectTemplate)); //for some reason, encoding is being applied incorrectly during the HttpUtility method, so use once to properly unencode, a second time to fix an html encoding issue
			string bodyTemplate = _notificationTemplate.HtmlTemplate ?? string.Empty;
			bodyTemplate = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(bodyTemplate)); //for some reason, encoding is being applied incorrectly during the HttpUtility method, so use once to properly unencode, a second time to fix an html encoding issue

			// The subject is merged as plain text, so it gets no HTML encoding and no message
			// link.
			mail.Subject = GetMerged(subjectTemplate, false);
			mail.Body = GetMerged(bodyTemplate, true);
			return mail;
		}

		private string GetMerged(string toMerge, bool isHtml)
		{
			// The name falls back to LoginName only when CommonName is null, not when it is empty.
			// For example, CommonName null and LoginName "jdoe" turn "[[SenderName]]" into "jdoe".
			string senderName = _message.Sender.CommonName ?? _message.Sender.LoginName;
			string recipientName = _recipient.CommonName ?? _recipient.LoginName;
			// The replacements run in sequence, each on the output of the one before. DateSent is
			// the message's LastModified time converted to local time, as a long date followed by
			// a long time.
			toMerge = toMerge.Replace(RecipientNameKey, EncodeValue(recipientName, isHtml)).
				Replace(RecipientEmailKey, GetFormattedEmail(_recipient.Email, isHtml)).
				Replace(SenderNameKey, EncodeValue(senderName, isHtml)).
				Replace(SenderEmailKey, GetFormattedEmail(_message.Sender.Email, isHtml)).
				Replace(DateSentKey, _message.LastModified.ToLocalTime().ToLongDateString() + " " + _message.LastModified.ToLocalTime().ToLongTimeString()).
				Replace(MessagePriorityKey, GetPriorityString(_message.IsImportant)).
				Replace(MessageAttachmentCountKey, _message.Attachments.Count.ToString()).
				Replace(MessageAttachmentListKey, EncodeValue(GetDelimitedAttachmentTitles(), isHtml)).
				Replace(MessageSubjectKey, EncodeValue(_message.Subject, isHtml));
			// MessageLink is replaced only in the HTML body. A "[[MessageLink]]" token in the
			// subject stays in it as literal text.
			if (isHtml)
			{
				toMerge = toMerge.Replace(MessageLinkKey, string.Format(MessageLinkFormat, _easyPagesUrl, _messageInFolderId));
			}
			return toMerge;
		}

		/// <summary>
		/// The attachment list is cached per instance, so the subject and body merges (and any
		/// later ones) share one join of the titles.
		/// </summary>
		string _cachedTitles = null;
		private string GetDelimitedAttachmentTitles()
		{
			if (_cachedTitles == null)
			{
				// Titles are joined with ", ". For example, "a.pdf" and "b.doc" give "a.pdf,
				// b.doc", and no attachments give an empty string.
				_cachedTitles = string.Join(", ", _message.Attachments.Select(x => x.Title).ToArray());
			}
			return _cachedTitles;
		}

		/// <summary>
		/// A null flag maps to "None", true maps to "High" and false maps to "Low".
		/// </summary>
		private string GetPriorityString(bool? priority)
		{
			if(!priority.HasValue)
				return "None";
			else if(priority.Value)
				return "High";
			else
				return "Low";
		}

		private string GetFormattedEmail(string email, bool isHtml)
		{
			// The address is attribute-encoded for the href and text-encoded for the visible link
			// text.
			if (isHtml)
				return string.Format(EmailFormat, HttpUtility.HtmlAttributeEncode(email), HttpUtility.HtmlEncode(email));
			else
				return email;
		}

		private string EncodeValue(string value, bool isHtml)
		{
			if (isHtml)
				return HttpUtility.HtmlEncode(value);
			else
				return value;
		}
	}
}
