// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: the grid, an HTML table with a header row, one row per item and a pager row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);

    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    public delegate void GridPageChangedEventHandler(object sender, GridPageChangedEventArgs e);

    public class GridPageChangedEventArgs : EventArgs
    {
        public GridPageChangedEventArgs(int newPageIndex)
        {
            NewPageIndex = newPageIndex;
        }

        public int NewPageIndex { get; private set; }
    }

    public delegate void GridSortCommandEventHandler(object sender, GridSortCommandEventArgs e);

    public class GridSortCommandEventArgs : EventArgs
    {
        public GridSortCommandEventArgs(string sortExpression)
        {
            SortExpression = sortExpression;
        }

        public string SortExpression { get; private set; }
    }

    /// <summary>
    /// An HTML table: a header row, one row per item of <see cref="DataSource"/> (a GridDataItem, whose cells the columns fill)
    /// and, with <see cref="AllowPaging"/>, a pager row of "Prev", page number and "Next" links.
    /// <para>Paging: the grid shows page <see cref="CurrentPageIndex"/> (0-based) of <see cref="PageSize"/> items of the data source;
    /// when <see cref="VirtualItemCount"/> is set (&gt; 0), the data source is taken to hold that page only and VirtualItemCount is the
    /// total. A pager link posts back, sets CurrentPageIndex, raises <see cref="PageIndexChanged"/> and rebinds before rendering; a
    /// sort link (the header of a bound column, with <see cref="AllowSorting"/>) raises <see cref="SortCommand"/> and rebinds the
    /// same way; the grid does not sort by itself. Rebinding raises <see cref="NeedDataSource"/> when it has handlers, else binds the
    /// DataSource set during this request; so bind on every request or handle NeedDataSource (raised too on the first request
    /// when the grid was not bound).</para>
    /// <para>Selection: a <see cref="GridClientSelectColumn"/> puts a check box in each row; the checked rows' indexes (within the page)
    /// are <see cref="SelectedIndexes"/> after a postback, and a change raises <see cref="SelectedIndexChanged"/>. With handlers for that
    /// event, a click on a box posts back at once. Without <see cref="AllowMultiRowSelection"/>, checking a box unchecks the others.
    /// Changing page or sorting clears the selection.</para>
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
    {
        readonly GridColumnCollection _columns = new GridColumnCollection();
        readonly GridTableView _masterTableView;
        List<int> _selectedIndexes = new List<int>();
        bool _boundThisRequest;
        bool _rebindPending;

        /// <summary>
        /// The grid renders as the table itself. Telerik's RadGrid wraps its master table in a div.
        /// </summary>
        public RadGrid() : base(HtmlTextWriterTag.Table)
        {
            _masterTableView = new GridTableView(this);
        }

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridPageChangedEventHandler PageIndexChanged;
        public event GridSortCommandEventHandler SortCommand;
        public event EventHandler SelectedIndexChanged;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView
        {
            get { return _masterTableView; }
        }

        /// <summary>The columns; the same collection as MasterTableView.Columns.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns
        {
            get { return _columns; }
        }

        [Browsable(false)]
        public object DataSource { get; set; }

        public bool AllowPaging
        {
            get { return (ViewState["AllowPaging"] as bool?) ?? false; }
            set { ViewState["AllowPaging"] = value; }
        }

        public int PageSize
        {
            get { return (ViewState["PageSize"] as int?) ?? 10; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return (ViewState["CurrentPageIndex"] as int?) ?? 0; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int VirtualItemCount
        {
            get { return (ViewState["VirtualItemCount"] as int?) ?? 0; }
            set { ViewState["VirtualItemCount"] = value; }
        }

        public bool AllowSorting
        {
            get { return (ViewState["AllowSorting"] as bool?) ?? false; }
            set { ViewState["AllowSorting"] = value; }
        }

        public bool AllowMultiRowSelection
        {
            get { return (ViewState["AllowMultiRowSelection"] as bool?) ?? false; }
            set { ViewState["AllowMultiRowSelection"] = value; }
        }

        /// <summary>The indexes, within the current page, of the rows whose select box is checked.</summary>
        [Browsable(false)]
        public List<int> SelectedIndexes
        {
            get { return _selectedIndexes; }
        }

        int PageCount
        {
            get { return (ViewState["PageCount"] as int?) ?? 1; }
            set { ViewState["PageCount"] = value; }
        }

        string SelectName
        {
            get { return UniqueID + IdSeparator + "sel"; }
        }

        bool HasSelectColumn
        {
            get { return _columns.OfType<GridClientSelectColumn>().Any(); }
        }

        /// <summary>Raises <see cref="NeedDataSource"/>, then binds.</summary>
        public void Rebind()
        {
            OnNeedDataSource(new GridNeedDataSourceEventArgs());
            DataBind();
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            Controls.Clear();
            ClearChildViewState();

            List<object> items = new List<object>();
            object source = DataSource;
            IListSource listSource = source as IListSource;
            if (listSource != null)
                source = listSource.GetList();
            if (source != null)
                foreach (object item in (IEnumerable)source)
                    items.Add(item);

            if (AllowPaging)
            {
                int pageSize = Math.Max(1, PageSize);
                // Here a VirtualItemCount above zero is enough to switch to custom paging.
                // Telerik's RadGrid uses VirtualItemCount this way only when AllowCustomPaging is
                // set.
                int total = VirtualItemCount > 0 ? VirtualItemCount : items.Count;
                int pageCount = Math.Max(1, (total + pageSize - 1) / pageSize);
                int page = Math.Max(0, Math.Min(CurrentPageIndex, pageCount - 1));
                CurrentPageIndex = page;
                PageCount = pageCount;
                if (VirtualItemCount <= 0)
                    items = items.Skip(page * pageSize).Take(pageSize).ToList();
            }

            CreateRows(items, true);
            ViewState["ItemCount"] = items.Count;
            ChildControlsCreated = true;
            _boundThisRequest = true;
            _rebindPending = false;
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            int? count = ViewState["ItemCount"] as int?;
            if (count.HasValue)
                CreateRows(new object[count.Value], false);
        }

        void CreateRows(IList<object> items, bool dataBinding)
        {
            for (int i = 0; i < items.Count; i++)
            {
                GridDataItem row = new GridDataItem(dataBinding ? items[i] : null, i);
                row.ID = "i" + i;
                foreach (GridColumn column in _columns)
                {
                    TableCell cell = new TableCell();
                    row.Cells.Add(cell);
                    column.InitializeCell(cell, row, this);
                }
                Controls.Add(row);
                if (dataBinding)
                    row.DataBind();
            }
        }

        protected virtual void OnNeedDataSource(GridNeedDataSourceEventArgs e)
        {
            if (NeedDataSource != null)
                NeedDataSource(this, e);
        }

        protected virtual void OnPageIndexChanged(GridPageChangedEventArgs e)
        {
            if (PageIndexChanged != null)
                PageIndexChanged(this, e);
        }

        protected virtual void OnSortCommand(GridSortCommandEventArgs e)
        {
            if (SortCommand != null)
                SortCommand(this, e);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (_rebindPending || (!_boundThisRequest && !Page.IsPostBack && NeedDataSource != null))
            {
                if (NeedDataSource != null)
                    Rebind();
                else if (DataSource != null)
                    DataBind();
            }
            Page.ClientScript.GetPostBackEventReference(this, "");
            if (HasSelectColumn)
            {
                Page.RegisterRequiresPostBack(this);
                ViewState["Selected"] = string.Join(",", _selectedIndexes);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (GridColumn column in _columns)
            {
                column.HeaderStyle.AddAttributesToRender(writer);
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                string sortExpression = column.SortExpressionForHeader;
                if (AllowSorting && !string.IsNullOrEmpty(sortExpression))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, "Sort$" + sortExpression));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.Write(column.HeaderText);
                    writer.RenderEndTag();
                }
                else
                    writer.Write(column.HeaderText);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            RenderChildren(writer);

            if (AllowPaging && _masterTableView.PagerStyle.Visible)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgPager");
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Math.Max(1, _columns.Count).ToString(CultureInfo.InvariantCulture));
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                int page = CurrentPageIndex, pageCount = PageCount;
                if (page > 0)
                    RenderPagerLink(writer, page - 1, "Prev");
                for (int i = 0; i < pageCount; i++)
                {
                    if (i == page)
                    {
                        writer.RenderBeginTag(HtmlTextWriterTag.Span);
                        writer.Write(i + 1);
                        writer.RenderEndTag();
                        writer.Write(" ");
                    }
                    else
                        RenderPagerLink(writer, i, (i + 1).ToString(CultureInfo.InvariantCulture));
                }
                if (page < pageCount - 1)
                    RenderPagerLink(writer, page + 1, "Next");
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
        }

        void RenderPagerLink(HtmlTextWriter writer, int pageIndex, string text)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, "Page$" + pageIndex));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.Write(text);
            writer.RenderEndTag();
            writer.Write(" ");
        }

        internal void RenderSelectBox(HtmlTextWriter writer, int index)
        {
            string onclick = "";
            if (!AllowMultiRowSelection)
                onclick = "if(this.checked){var b=document.getElementsByName(this.name);for(var i=0;i<b.length;i++)if(b[i]!==this)b[i].checked=false;}";
            if (SelectedIndexChanged != null)
                onclick += Page.ClientScript.GetPostBackEventReference(this, "Select") + ";";
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, SelectName);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, index.ToString(CultureInfo.InvariantCulture));
            if (_selectedIndexes.Contains(index))
                writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            if (onclick.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, onclick);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == null)
                return;
            if (eventArgument.StartsWith("Page$", StringComparison.Ordinal))
            {
                int index;
                if (!int.TryParse(eventArgument.Substring(5), out index))
                    return;
                index = Math.Max(0, Math.Min(index, PageCount - 1));
                CurrentPageIndex = index;
                _selectedIndexes.Clear();
                _rebindPending = true;
                OnPageIndexChanged(new GridPageChangedEventArgs(index));
            }
            else if (eventArgument.StartsWith("Sort$", StringComparison.Ordinal))
            {
                _selectedIndexes.Clear();
                _rebindPending = true;
                OnSortCommand(new GridSortCommandEventArgs(eventArgument.Substring(5)));
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            List<int> selected = new List<int>();
            foreach (string value in postCollection.GetValues(SelectName) ?? new string[0])
            {
                int index;
                if (int.TryParse(value, out index) && !selected.Contains(index))
                    selected.Add(index);
            }
            selected.Sort();
            _selectedIndexes = selected;
            return string.Join(",", selected) != (ViewState["Selected"] as string ?? "");
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            OnSelectedIndexChanged(EventArgs.Empty);
        }
    }

    /// <summary>The grid's table: its pager style, and its columns (the grid's own collection).</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class GridTableView
    {
        readonly RadGrid _owner;
        readonly GridPagerStyle _pagerStyle = new GridPagerStyle();

        internal GridTableView(RadGrid owner)
        {
            _owner = owner;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridPagerStyle PagerStyle
        {
            get { return _pagerStyle; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns
        {
            get { return _owner.Columns; }
        }
    }

    public class GridPagerStyle
    {
        public GridPagerStyle()
        {
            Visible = true;
        }

        public bool Visible { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        /// <summary>The first column with this unique name, or null.</summary>
        public GridColumn FindByUniqueName(string uniqueName)
        {
            foreach (GridColumn column in this)
                if (string.Equals(column.UniqueName, uniqueName, StringComparison.Ordinal))
                    return column;
            return null;
        }
    }

    [ParseChildren(true), PersistChildren(false)]
    public abstract class GridColumn
    {
        readonly Style _headerStyle = new Style();
        string _uniqueName;

        /// <summary>The name given, else (for a bound column) its DataField.</summary>
        public string UniqueName
        {
            get { return string.IsNullOrEmpty(_uniqueName) ? DefaultUniqueName : _uniqueName; }
            set { _uniqueName = value; }
        }

        public string HeaderText { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Style HeaderStyle
        {
            get { return _headerStyle; }
        }

        internal virtual string DefaultUniqueName
        {
            get { return ""; }
        }

        internal virtual string SortExpressionForHeader
        {
            get { return null; }
        }

        /// <summary>Fills the cell of a row; the row's DataItem is null when the rows are rebuilt on a postback without binding.</summary>
        internal abstract void InitializeCell(TableCell cell, GridDataItem row, RadGrid grid);
    }

    /// <summary>Shows the item's <see cref="DataField"/> (formatted with <see cref="DataFormatString"/> when set), HTML-encoded.</summary>
    public class GridBoundColumn : GridColumn
    {
        public string DataField { get; set; }
        public string DataFormatString { get; set; }

        internal override string DefaultUniqueName
        {
            get { return DataField ?? ""; }
        }

        internal override string SortExpressionForHeader
        {
            get { return DataField; }
        }

        internal override void InitializeCell(TableCell cell, GridDataItem row, RadGrid grid)
        {
            cell.DataBinding += delegate
            {
                if (row.DataItem == null || string.IsNullOrEmpty(DataField))
                    return;
                object value = DataBinder.Eval(row.DataItem, DataField);
                string text;
                if (value == null || value is DBNull)
                    text = "";
                else if (!string.IsNullOrEmpty(DataFormatString))
                    text = string.Format(CultureInfo.CurrentCulture, DataFormatString, value);
                else
                    text = Convert.ToString(value, CultureInfo.CurrentCulture);
                // The text is always HTML-encoded here. Telerik's GridBoundColumn encodes it only
                // when its HtmlEncode property is true, which is false by default.
                cell.Text = HttpUtility.HtmlEncode(text);
            };
        }
    }

    /// <summary>Instantiates <see cref="ItemTemplate"/> in each row; the row (a GridDataItem) is the template's container and data item holder.</summary>
    public class GridTemplateColumn : GridColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridDataItem)), Browsable(false)]
        public ITemplate ItemTemplate { get; set; }

        internal override void InitializeCell(TableCell cell, GridDataItem row, RadGrid grid)
        {
            if (ItemTemplate != null)
                ItemTemplate.InstantiateIn(cell);
        }
    }

    /// <summary>A check box in each row; see RadGrid.SelectedIndexes.</summary>
    public class GridClientSelectColumn : GridColumn
    {
        internal override void InitializeCell(TableCell cell, GridDataItem row, RadGrid grid)
        {
            cell.Controls.Add(new SelectBox(grid, row.DataItemIndex));
        }

        sealed class SelectBox : Control
        {
            readonly RadGrid _grid;
            readonly int _index;

            public SelectBox(RadGrid grid, int index)
            {
                _grid = grid;
                _index = index;
            }

            protected override void Render(HtmlTextWriter writer)
            {
                _grid.RenderSelectBox(writer, _index);
            }
        }
    }

    /// <summary>A row of the grid, holding one item.</summary>
    public class GridDataItem : TableRow, IDataItemContainer, INamingContainer
    {
        readonly object _dataItem;
        readonly int _index;

        public GridDataItem(object dataItem, int index)
        {
            _dataItem = dataItem;
            _index = index;
        }

        public object DataItem
        {
            get { return _dataItem; }
        }

        public int DataItemIndex
        {
            get { return _index; }
        }

        public int DisplayIndex
        {
            get { return _index; }
        }
    }
}
