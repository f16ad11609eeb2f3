/*
 * Turns a sort string such as "Name ASC" into an LLBLGen SortExpression for one of several entity
 * kinds. Each Get...SortExpression method passes the string and a per-entity field mapper to
 * GetSortExpression. GetSortExpression splits off the direction word and asks the mapper for the
 * column. Every mapper ends in a default case, so an unknown or empty name still yields a column:
 * the entity's chosen fallback, such as LoginName for users or LastModified for messages.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.Repository
{
    public class SortExpressionFactory
    {
        /// <summary>
        /// The split below is limited to two parts, so everything after the first space becomes the
        /// direction token. For example, "Name DESC" gives ["Name", "DESC"], while "Name  ASC" with
        /// two spaces gives ["Name", " ASC"], which is not treated as ascending.
        /// </summary>
        private static readonly char[] Delimiter = new char[] { ' ' };
        internal static SortExpression GetUserSortExpression(string sortExpressionString)
        {
            return GetSortExpression(sortExpressionString, GetUserSortField);
        }

        internal static SortExpression GetMessageSortExpression(string sortExpressionString)
        {
            return GetSortExpression(sortExpressionString, GetMessageSortField);
        }

        internal static SortExpression GetDistributionListSortExpression(string sortExpressionString)
        {
            return GetSortExpression(sortExpressionString, GetDistributionListSortField);
        }

        internal static SortExpression GetNotificationTemplateSortExpression(string sortExpressionString)
        {
            return GetSortExpression(sortExpressionString, GetNotificationTemplateSortField);
        }

        internal static SortExpression GetNoteSortExpression(string sortExpressionString)
        {
            return GetSortExpression(sortExpressionString, GetNoteSortField);
        }

        internal static SortExpression GetFolderSortExpression(string sortExpressionString)
        {
            return GetSortExpression(sortExpressionString, GetFolderSortField);
        }

        internal static SortExpression GetUserReportSortExpression(string sortExpressionString)
        {
            return GetSortExpression(sortExpressionString, GetUserReportSortField);
        }

        /// <summary>
        /// A null string or null mapper yields null, which callers pass straight on to the fetch as
        /// the sort. Direction defaults to descending, and only an exact, case-sensitive "ASC"
        /// switches it. So "Name", "Name asc" and "Name DESC" all sort descending. An empty string
        /// splits to [""] and gets the mapper's default column, descending.
        /// </summary>
        private static SortExpression GetSortExpression(string sortExpressionString, Func<string, EntityField2> fieldFinder)
        {
            if (sortExpressionString == null || fieldFinder == null)
                return null;

            SortOperator sortOperator = SortOperator.Descending;

            var splitResult = sortExpressionString.Split(Delimiter, 2);

            if (splitResult.Length == 2)
                if (splitResult[1] == "ASC")
                    sortOperator = SortOperator.Ascending;

            EntityField2 field = fieldFinder(splitResult[0]);

            // LLBLGen overloads | on a field and a SortOperator to build the sort clause, which
            // becomes the expression's single clause.
            return new SortExpression(field | sortOperator);
        }


        /// <summary>
        /// "Name" and "CommonName" are aliases for the same column, and any other value, null
        /// included, sorts by login name.
        /// </summary>
        private static EntityField2 GetUserSortField(string field)
        {
            switch (field)
            {
                case "Name":
                case "CommonName":
                    return UserFields.CommonName;

                default:
                    return UserFields.LoginName;
            }
        }

        /// <summary>
        /// Sorting by sender uses UserFields.CommonName, a column of the user entity rather than
        /// the message.
        /// </summary>
        private static EntityField2 GetMessageSortField(string field)
        {
            switch (field)
            {
                case "Subject":
                    return MessageFields.Subject;

                case "From":
                case "From.Name":
                    return UserFields.CommonName;

                default:
                    return MessageFields.LastModified;
            }
        }

        /// <summary>
        /// Owner sorts by the owner's login name from UserFields, and type sorts by the
        /// DistributionListType Id rather than a readable name; unmatched names fall back to the
        /// effective date.
        /// </summary>
        private static EntityField2 GetDistributionListSortField(string field)
        {
            switch (field)
            {
                case "Name":
                    return DistributionListTemporalFields.Name;

                case "Owner":
                case "OwnerId":
                    return UserFields.LoginName;

                case "Type":
                case "DistributionListType":
                    return DistributionListTypeFields.Id;

                case "MemberCount":
                    return DistributionListTemporalFields.MemberCount;

                case "Description":
                    return DistributionListTemporalFields.Description;

                default:
                    return DistributionListTemporalFields.EffectiveDateTime;
            }
        }

        /// <summary>
        /// "SystemTemplate" is accepted as another name for the CanDelete column.
        /// </summary>
        private static EntityField2 GetNotificationTemplateSortField(string field)
        {
            switch (field)
            {
                case "Title":
                    return NotificationTemplateFields.Title;

                case "CanDelete":
                case "SystemTemplate":
                    return NotificationTemplateFields.CanDelete;

                default:
                    return NotificationTemplateFields.LastModified;
            }
        }

        private static EntityField2 GetNoteSortField(string field)
        {
            switch (field)
            {
                case "Title":
                    return NoteFields.Title;

                case "Owner":
                case "OwnerName":
                    return UserFields.LoginName;

                default:
                    return NoteFields.LastModified;
            }
        }

        /// <summary>
        /// Unmatched names, including null, sort folders by their expiry time.
        /// </summary>
        private static EntityField2 GetFolderSortField(string field)
        {
            switch (field)
            {
                case "Name":
                    return FolderTemporalFields.Name;

                case "Owner":
                case "OwnerName":
                    return UserFields.LoginName;

                case "CanDelete":
                case "SystemFolder":
                    return FolderTemporalFields.CanDelete;

                default:
                    return FolderTemporalFields.ExpiryTime;
            }
        }

        /// <summary>
        /// Unlike the other mappers this one is public. Unknown names fall back to the report row's
        /// Id.
        /// </summary>
        public static EntityField2 GetUserReportSortField(string field)
        {
            switch (field)
            {
                case "LoginName":
                    return UserReportFields.LoginName;

                case "CommonName":
                    return UserReportFields.CommonName;

                case "MessageReceivedCount":
                    return UserReportFields.MessageReceivedCount;

                case "MessageSentCount":
                    return UserReportFields.MessageSentCount;

                case "QuotaPercentage":
                    return UserReportFields.QuotaPercentage;

                default:
                    return UserReportFields.Id;
            }
        }

    }
}
