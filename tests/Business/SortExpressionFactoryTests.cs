/*
 * Pins how SortExpressionFactory.GetMessageSortExpression turns "Field DIRECTION" text into a
 * single sort clause, including its defaults.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.Repository;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    public class SortExpressionFactoryTests
    {
        /// <summary>
        /// Only exactly "ASC" as the second of two words gives ascending; lowercase or an extra
        /// word gives descending. "From" maps to CommonName, and an unknown or empty field falls
        /// back to LastModified while keeping the direction from the text.
        /// </summary>
        [Theory]
        [InlineData("Subject ASC", "Subject", SortOperator.Ascending)]
        [InlineData("Subject", "Subject", SortOperator.Descending)]
        [InlineData("Subject asc", "Subject", SortOperator.Descending)]
        [InlineData("Subject ASC X", "Subject", SortOperator.Descending)]
        [InlineData("From ASC", "CommonName", SortOperator.Ascending)]
        [InlineData("Unknown ASC", "LastModified", SortOperator.Ascending)]
        [InlineData("", "LastModified", SortOperator.Descending)]
        public void ParsesFieldAndDirection(string text, string field, SortOperator direction)
        {
            SortExpression sort = SortExpressionFactory.GetMessageSortExpression(text);

            ISortClause clause = Assert.Single(sort);
            Assert.Equal(field, clause.FieldToSortCore.Name);
            Assert.Equal(direction, clause.SortOperatorToUse);
        }

        [Fact]
        public void NoTextGivesNoSort()
        {
            // Null gives no sort expression at all, whereas an empty string gives the LastModified
            // default.
            Assert.Null(SortExpressionFactory.GetMessageSortExpression(null));
        }
    }
}
