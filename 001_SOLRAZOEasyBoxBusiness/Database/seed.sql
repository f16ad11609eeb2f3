-- What a fresh installation needs: one client with a current row of each configuration, the distribution list types, a notification
-- template, and one administrator with the four folders a new user gets. The SharePoint side's EasyBoxClientId names this client.
DO $$
DECLARE
    client uuid := 'a7c3e0d2-5b1f-4c8e-9d6a-3f2b1e0c9d84';
    now_utc timestamp := now() AT TIME ZONE 'UTC';
    end_of_time timestamp := '2039-06-06 23:59:00';
    administrator integer;
    template integer;
    folder integer;
    folder_name text;
BEGIN
    INSERT INTO "ClientInformation" ("Id", "Name") VALUES (client, 'EasyBox');

    INSERT INTO "DistributionListType" ("Description") VALUES ('Local'), ('Global');

    INSERT INTO "Principal" ("ClientId", "IsActive", "LastModified", "Type") VALUES (client, true, now_utc, 'U') RETURNING "Id" INTO administrator;
    INSERT INTO "User" ("Id", "LoginName", "CommonName", "Email", "IsAdmin", "IsNotificationEnabled", "DefaultToApplicationCommonData")
        VALUES (administrator, 'i:0#.w|easybox\administrator', 'Administrator', 'administrator@easybox.local', true, false, true);
    FOREACH folder_name IN ARRAY ARRAY['Sent', 'Trash', 'Drafts', 'Inbox'] LOOP
        INSERT INTO "Folder" DEFAULT VALUES RETURNING "Id" INTO folder;
        INSERT INTO "FolderTemporal" ("FolderId", "OwnerId", "Name", "CanDelete", "EffectiveTime", "ExpiryTime")
            VALUES (folder, administrator, folder_name, false, now_utc, end_of_time);
    END LOOP;

    INSERT INTO "NotificationTemplate" ("ClientId", "Title", "HtmlTemplate", "CanDelete", "LastModified")
        VALUES (client, 'New message', '&lt;p&gt;Dear [[RecipientName]],&lt;/p&gt;&lt;p&gt;[[SenderName]] sent you the message "[[MessageSubject]]" on [[DateSent]] ([[MessageAttachmentCount]] attachments: [[MessageAttachmentList]]).&lt;/p&gt;&lt;p&gt;[[MessageLink]]&lt;/p&gt;', false, now_utc)
        RETURNING "Id" INTO template;

    INSERT INTO "GeneralConfiguration" ("ClientId", "DefaultEasyBoxPath", "IsBodyEncryptionEnabled", "EffectiveDateTime", "ExpiryDateTime")
        VALUES (client, 'http://127.0.0.1:8081/EasyPages', false, now_utc, end_of_time);
    INSERT INTO "QuotaConfiguration" ("ClientId", "AreUserQuotasEnabled", "QuotaLimit", "EffectiveDateTime", "ExpiryDateTime")
        VALUES (client, true, 10485760, now_utc, end_of_time);
    INSERT INTO "DistributionListConfiguration" ("ClientId", "AreUserDefinedDistributionListsEnabled", "EffectiveDateTime", "ExpiryDateTime")
        VALUES (client, true, now_utc, end_of_time);
    INSERT INTO "SmtpServerConfiguration" ("ClientId", "IsSmtpAuthAnonymous", "SmtpServer", "Port", "EffectiveDateTime", "ExpiryDateTime")
        VALUES (client, true, '127.0.0.1', 2525, now_utc, end_of_time);
    INSERT INTO "NotificationConfiguration" ("ClientId", "NotificationTemplateId", "AreNotificationsEnabled", "NotificationFrom", "NotificationSubject", "EffectiveDateTime", "ExpiryDateTime")
        VALUES (client, template, true, 'easybox@easybox.local', 'New EasyBox message: [[MessageSubject]]', now_utc, end_of_time);
END $$;
