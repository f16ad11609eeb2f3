using System.Linq;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.BaseControls
{
    /// <summary>
    /// What the EasyBox grid controls share: the sort and search kept in the view state, and the ids of the rows shown, kept in the
    /// view state under the grid's own key and read back through the grid's selection.
    /// </summary>
    public abstract class GridUserControl : ServiceUserControl
    {
        private const string SortFieldKey = "SortField";
        private const string SortAscendingKey = "SortAscending";
        private const string SearchTextKey = "SearchText";

        private readonly string _rowIdsKey;
        private readonly string _defaultSortField;
        private readonly bool _defaultSortAscending;

        /// <summary>The view state key of the rows' ids, and the sort the grid shows until a header is clicked.</summary>
        protected GridUserControl(string rowIdsKey, string defaultSortField, bool defaultSortAscending)
        {
            _rowIdsKey = rowIdsKey;
            _defaultSortField = defaultSortField;
            _defaultSortAscending = defaultSortAscending;
        }

        /// <summary>The grid whose rows the ids are.</summary>
        protected abstract RadGrid ItemsGrid { get; }

        protected string SortField
        {
            get { return ViewState[SortFieldKey] as string ?? _defaultSortField; }
            set { ViewState[SortFieldKey] = value; }
        }

        protected bool SortAscending
        {
            get { return (ViewState[SortAscendingKey] as bool?) ?? _defaultSortAscending; }
            set { ViewState[SortAscendingKey] = value; }
        }

        protected string SearchText
        {
            get { return ViewState[SearchTextKey] as string; }
            set { ViewState[SearchTextKey] = value; }
        }

        /// <summary>The sort as the service takes it: "Field ASC" or "Field DESC".</summary>
        protected string SortExpression
        {
            get { return SortField + (SortAscending ? " ASC" : " DESC"); }
        }

        /// <summary>The ids of the rows shown, in their order.</summary>
        protected int[] RowIds
        {
            get { return ViewState[_rowIdsKey] as int[] ?? new int[0]; }
            set { ViewState[_rowIdsKey] = value; }
        }

        /// <summary>The selected rows' ids.</summary>
        protected int[] SelectedIds
        {
            get
            {
                int[] ids = RowIds;
                return ItemsGrid.SelectedIndexes.Where(index => index < ids.Length).Select(index => ids[index]).ToArray();
            }
        }

        /// <summary>A header sorts by its column, the same header again the other way.</summary>
        protected void Sort(string sortExpression)
        {
            SortAscending = sortExpression == SortField ? !SortAscending : true;
            SortField = sortExpression;
        }

        /// <summary>Shows the first page of the rows the text finds (of all rows for null), with no row selected.</summary>
        protected void Search(string text)
        {
            SearchText = text;
            ItemsGrid.CurrentPageIndex = 0;
            RebindWithoutSelection();
        }

        /// <summary>Loads the page shown anew, with no row selected.</summary>
        protected void RebindWithoutSelection()
        {
            ItemsGrid.SelectedIndexes.Clear();
            ItemsGrid.Rebind();
        }
    }
}
