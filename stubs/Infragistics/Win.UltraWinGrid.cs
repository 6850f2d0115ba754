// Stand-in for the Infragistics control suite: written from this project's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// A part of a grid on screen. The grid's DisplayLayout.UIElement finds the part under a
    /// point, whose context is the row there (null over headers or empty space).
    /// </summary>
    public class UIElement
    {
        private readonly Func<Point, object> m_hitTest;
        private readonly object m_context;

        internal UIElement(Func<Point, object> hitTest, object context)
        {
            m_hitTest = hitTest;
            m_context = context;
        }

        public UIElement ElementFromPoint(Point point)
        {
            return new UIElement(m_hitTest, m_hitTest == null ? null : m_hitTest(point));
        }

        public object GetContext(Type type)
        {
            return type.IsInstanceOfType(m_context) ? m_context : null;
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { None, ResizeAllColumns }

    /// <summary>RowSelect makes the stand-in grid read-only with whole-row selection.</summary>
    public enum CellClickAction { Default, CellSelect, EditAndSelectText, RowSelect }

    public enum SelectType { Default, None, Single }

    public enum RowSizing { Default, Fixed }

    public enum ScrollBounds { Default, ScrollToFill }

    public enum ScrollStyle { Default, Immediate }

    public enum ViewStyleBand { Default, OutlookGroupBy }

    public enum HeaderClickAction { Default, SortMulti }

    /// <summary>TemplateOnBottom shows an empty row at the bottom; typing in it adds a row.</summary>
    public enum AllowAddNew { Default, TemplateOnBottom }

    /// <summary>DropDownList edits the cell with a list of its column's ValueList.</summary>
    public enum ColumnStyle { Default, DropDownList, IntegerPositiveWithSpin }

    /// <summary>ActivateOnly makes a cell read-only.</summary>
    public enum Activation { AllowEdit, ActivateOnly }

    public enum RefreshRow { FireInitializeRow }

    /// <summary>Gives the group key of a row and tells whether a group holds a row.</summary>
    public interface IGroupByEvaluator
    {
        object GetGroupByValue(UltraGridGroupByRow groupbyRow, UltraGridRow row);
        bool DoesGroupContainRow(UltraGridGroupByRow groupbyRow, UltraGridRow row);
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        internal InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class InitializeRowEventArgs : EventArgs
    {
        internal InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    public class RowEventArgs : EventArgs
    {
        internal RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class BeforeExitEditModeEventArgs : CancelEventArgs { }

    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    /// <summary>
    /// Layout of a grid, combo or drop-down: its band with the columns, AutoFitStyle (with
    /// ResizeAllColumns the shown columns share the grid's width), plus look settings that the
    /// stand-in keeps and does not use.
    /// </summary>
    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid)
        {
            Bands = new[] { new UltraGridBand(grid) };
            Override = new UltraGridOverride();
            GroupByBox = new GroupByBox();
            UIElement = new UIElement(grid == null ? null : (Func<Point, object>)grid.RowAt, null);
        }

        public UltraGridBand[] Bands { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public GroupByBox GroupByBox { get; private set; }
        public UIElement UIElement { get; private set; }
        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    /// <summary>Row and cell settings; only AllowAddNew and CellClickAction = RowSelect act.</summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    public class UltraGridBand
    {
        internal UltraGridBand(UltraGrid grid)
        {
            Columns = new ColumnsCollection();
            SortedColumns = new SortedColumnsCollection(grid);
        }

        public ColumnsCollection Columns { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = List.Find(c => c.Key == key);
                if (column == null)
                    throw new KeyNotFoundException("No column '" + key + "'.");
                return column;
            }
        }

        /// <summary>Adds an unbound column: its cells hold the values code gives them.</summary>
        public UltraGridColumn Add(string key)
        {
            UltraGridColumn column = new UltraGridColumn(key, false);
            List.Add(column);
            return column;
        }

        /// <summary>One bound column per field of the items of a DataTable or list.</summary>
        internal void Bind(object dataSource)
        {
            List.Clear();
            if (dataSource == null)
                return;
            foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(dataSource))
                List.Add(new UltraGridColumn(field.Name, true));
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridColumn
    {
        internal readonly bool Bound;
        internal bool Descending;
        internal bool GroupBy;

        internal UltraGridColumn(string key, bool bound)
        {
            Key = key;
            Bound = bound;
        }

        public string Key { get; private set; }
        public bool Hidden { get; set; }
        public IValueList ValueList { get; set; }
        public ColumnStyle Style { get; set; }
        /// <summary>Compares two UltraGridCells of this column; without it the values compare.</summary>
        public IComparer SortComparer { get; set; }
        public IGroupByEvaluator GroupByEvaluator { get; set; }

        internal string DisplayText(object value)
        {
            if (ValueList != null)
                foreach (ValueListItem item in ValueList.GetItems())
                    if (UltraGrid.SameValue(item.DataValue, value))
                        return item.DisplayText;
            return Convert.ToString(value);
        }
    }

    /// <summary>The columns the rows are sorted by; group-by columns come first.</summary>
    public class SortedColumnsCollection
    {
        internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();
        private readonly UltraGrid m_grid;

        internal SortedColumnsCollection(UltraGrid grid) { m_grid = grid; }

        public void Add(UltraGridColumn column, bool descending)
        {
            Add(column, descending, false);
        }

        /// <summary>With groupBy the rows are also grouped by this column.</summary>
        public void Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            List.Remove(column);
            column.Descending = descending;
            column.GroupBy = groupBy;
            List.Insert(groupBy ? List.Count(c => c.GroupBy) : List.Count, column);
            if (m_grid != null)
                m_grid.Arrange();
        }
    }

    /// <summary>Rows in display order: the grid's top rows (group-by rows when grouped) or a group's rows.</summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        internal readonly List<UltraGridRow> List = new List<UltraGridRow>();
        private readonly UltraGrid m_grid;

        internal RowsCollection(UltraGrid grid) { m_grid = grid; }

        public int Count { get { return List.Count; } }

        /// <summary>Moves a row to another place in this collection; the DataTable is not reordered.</summary>
        public void Move(UltraGridRow row, int index)
        {
            List.Remove(row);
            List.Insert(index, row);
            m_grid.AfterMove();
        }

        /// <summary>Reads the DataTable's rows again and raises InitializeRow for each.</summary>
        public void Refresh(RefreshRow action)
        {
            m_grid.Reload();
        }

        public UltraGridRow[] GetAllNonGroupByRows()
        {
            return List.SelectMany(r => r is UltraGridGroupByRow ? ((UltraGridGroupByRow)r).Rows.List : new List<UltraGridRow> { r }).ToArray();
        }

        public IEnumerator<UltraGridRow> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A data row of the grid, over one DataRow of its DataTable.</summary>
    public class UltraGridRow
    {
        internal readonly UltraGrid Grid;
        internal readonly DataRow DataRow;
        internal RowsCollection Parent;
        internal DataGridViewRow ViewRow;

        internal UltraGridRow(UltraGrid grid, DataRow dataRow)
        {
            Grid = grid;
            DataRow = dataRow;
            Cells = new CellsCollection(this);
        }

        public CellsCollection Cells { get; private set; }

        /// <summary>Place in its collection (grid.Rows or its group's Rows); -1 when in none.</summary>
        public int Index { get { return Parent == null ? -1 : Parent.List.IndexOf(this); } }

        public bool Selected
        {
            get { return ViewRow != null && ViewRow.Selected; }
            set { if (ViewRow != null) ViewRow.Selected = value; }
        }

        public void Activate()
        {
            Grid.ActiveRow = this;
        }

        /// <summary>Removes the row and deletes its DataRow; the stand-in never asks first.</summary>
        public void Delete(bool displayPrompt)
        {
            Grid.DeleteRow(this);
        }
    }

    /// <summary>A group header: the rows whose group key is Value, grouped by Column.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGrid grid, UltraGridColumn column, object value)
            : base(grid, null)
        {
            Column = column;
            Value = value;
            Rows = new RowsCollection(grid);
        }

        public object Value { get; internal set; }
        public UltraGridColumn Column { get; private set; }
        public RowsCollection Rows { get; private set; }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow m_row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> m_cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row) { m_row = row; }

        public UltraGridCell this[string key]
        {
            get { return this[m_row.Grid.DisplayLayout.Bands[0].Columns[key]]; }
        }

        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell cell;
                if (!m_cells.TryGetValue(column, out cell))
                    m_cells[column] = cell = new UltraGridCell(m_row, column);
                return cell;
            }
        }
    }

    public class UltraGridCell
    {
        private object m_value;
        private Activation m_activation;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public object Tag { get; set; }

        public Activation Activation
        {
            get { return m_activation; }
            set { m_activation = value; Row.Grid.ShowCell(this); }
        }

        /// <summary>A bound cell reads and writes its DataRow field (null for DBNull); an unbound cell keeps its value.</summary>
        public object Value
        {
            get
            {
                if (!Column.Bound)
                    return m_value;
                object value = Row.DataRow[Column.Key];
                return value == DBNull.Value ? null : value;
            }
            set
            {
                if (Column.Bound)
                    Row.DataRow[Column.Key] = value ?? DBNull.Value;
                else
                    m_value = value;
                Row.Grid.ShowCell(this);
            }
        }

        /// <summary>The text shown, or the text being typed while the cell is in edit mode.</summary>
        public string Text
        {
            get
            {
                DataGridViewCell view = Row.Grid.ViewCell(this);
                if (view != null && view.IsInEditMode)
                    return Convert.ToString(view.EditedFormattedValue);
                return Column.DisplayText(Value);
            }
        }
    }

    /// <summary>
    /// A grid over a DataGridView run unbound: the rows of the DataTable in DataSource are copied
    /// into the view, with a header line per group, and the user's edits are written back.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly DataGridView m_view;
        private List<UltraGridRow> m_all = new List<UltraGridRow>();
        private DataTable m_table;
        private UltraGridRow m_activeRow;
        private string m_shownColumns;
        // True while code fills the view, so the view's events are not taken for the user's.
        private bool m_showing;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            m_view = new GridView(this);
            m_view.Dock = DockStyle.Fill;
            m_view.AllowUserToAddRows = false;
            m_view.AllowUserToDeleteRows = false;
            // Its own binding context: Mono's view otherwise rebinds, dropping its current cell,
            // when a drop-down cell first makes the form create one.
            m_view.BindingContext = new BindingContext();
            m_view.CurrentCellChanged += View_CurrentCellChanged;
            m_view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            m_view.CellValidating += View_CellValidating;
            m_view.CellValueChanged += View_CellValueChanged;
            m_view.CellBeginEdit += View_CellBeginEdit;
            m_view.RowPostPaint += View_RowPostPaint;
            m_view.DataError += delegate { };
            m_view.MouseUp += delegate(object sender, MouseEventArgs e) { OnMouseUp(e); };
            Controls.Add(m_view);
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event EventHandler AfterRowActivate;
        public event RowEventHandler AfterRowInsert;
        public event CellEventHandler AfterCellUpdate;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;

        public UltraGridLayout DisplayLayout { get; private set; }
        public RowsCollection Rows { get; private set; }

        /// <summary>
        /// A DataTable: its columns are made, InitializeLayout is raised, then its rows are read
        /// with InitializeRow for each. Null empties the grid.
        /// </summary>
        public object DataSource
        {
            get { return m_table; }
            set
            {
                m_table = value as DataTable;
                UltraGridBand band = DisplayLayout.Bands[0];
                band.SortedColumns.List.Clear();
                band.Columns.Bind(m_table);
                m_shownColumns = null;
                m_all = new List<UltraGridRow>();
                m_activeRow = null;
                if (m_table != null && InitializeLayout != null)
                    InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
                Reload();
            }
        }

        /// <summary>Setting a row (or row.Activate()) selects it and raises AfterRowActivate, as a click does.</summary>
        public UltraGridRow ActiveRow
        {
            get { return m_activeRow; }
            set
            {
                if (value == m_activeRow)
                    return;
                m_activeRow = value;
                ShowActiveRow();
                if (value != null && AfterRowActivate != null)
                    AfterRowActivate(this, EventArgs.Empty);
            }
        }

        public UltraGridCell ActiveCell
        {
            get
            {
                DataGridViewCell view = m_view.CurrentCell;
                UltraGridRow row = view == null ? null : view.OwningRow.Tag as UltraGridRow;
                if (row == null || row is UltraGridGroupByRow)
                    return null;
                return row.Cells[(UltraGridColumn)view.OwningColumn.Tag];
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal static bool SameValue(object a, object b)
        {
            if (Equals(a, b))
                return true;
            if (a == null || b == null)
                return false;
            if (a is Enum) a = Convert.ToInt64(a);
            if (b is Enum) b = Convert.ToInt64(b);
            return a.ToString() == b.ToString();
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        /// <summary>The row under a point of the grid, for DisplayLayout.UIElement.</summary>
        internal object RowAt(Point point)
        {
            DataGridView.HitTestInfo hit = m_view.HitTest(point.X, point.Y);
            return hit.RowIndex >= 0 ? m_view.Rows[hit.RowIndex].Tag : null;
        }

        /// <summary>Reads the table's rows: kept rows stay in their order, new ones come last.</summary>
        internal void Reload()
        {
            List<UltraGridRow> rows = m_all.FindAll(r => r.DataRow.RowState != DataRowState.Deleted && r.DataRow.RowState != DataRowState.Detached);
            if (m_table != null)
            {
                HashSet<DataRow> known = new HashSet<DataRow>(rows.Select(r => r.DataRow));
                foreach (DataRow dataRow in m_table.Rows)
                    if (dataRow.RowState != DataRowState.Deleted && !known.Contains(dataRow))
                        rows.Add(new UltraGridRow(this, dataRow));
            }
            m_all = rows;
            if (!m_all.Contains(m_activeRow))
                m_activeRow = null;
            foreach (UltraGridRow row in m_all)
                if (InitializeRow != null)
                    InitializeRow(this, new InitializeRowEventArgs(row));
            Arrange();
        }

        /// <summary>
        /// Groups the rows by the group-by column, in that column's sort order, then sorts the rows
        /// of each group (or all rows, when not grouped) by the other sorted columns; and shows them.
        /// </summary>
        internal void Arrange()
        {
            List<UltraGridColumn> sorted = DisplayLayout.Bands[0].SortedColumns.List;
            UltraGridColumn groupBy = sorted.Find(c => c.GroupBy);
            List<UltraGridColumn> others = sorted.FindAll(c => !c.GroupBy);
            Rows.List.Clear();
            if (groupBy == null)
                Rows.List.AddRange(Sort(m_all, others));
            else
            {
                // A row joins the first group that contains it, or starts a new one whose Value
                // is the evaluator's key for it (the cell value itself without an evaluator).
                IGroupByEvaluator evaluator = groupBy.GroupByEvaluator;
                foreach (UltraGridRow row in Sort(m_all, new List<UltraGridColumn> { groupBy }))
                {
                    UltraGridGroupByRow group = (UltraGridGroupByRow)Rows.List.Find(g => evaluator != null
                        ? evaluator.DoesGroupContainRow((UltraGridGroupByRow)g, row)
                        : SameValue(((UltraGridGroupByRow)g).Value, row.Cells[groupBy].Value));
                    if (group == null)
                    {
                        group = new UltraGridGroupByRow(this, groupBy, row.Cells[groupBy].Value);
                        if (evaluator != null)
                            group.Value = evaluator.GetGroupByValue(group, row);
                        group.Parent = Rows;
                        Rows.List.Add(group);
                    }
                    group.Rows.List.Add(row);
                }
                foreach (UltraGridGroupByRow group in Rows.List)
                {
                    List<UltraGridRow> rows = Sort(group.Rows.List, others);
                    group.Rows.List.Clear();
                    group.Rows.List.AddRange(rows);
                    rows.ForEach(r => r.Parent = group.Rows);
                }
            }
            Rows.List.ForEach(r => r.Parent = Rows);
            m_all = Rows.GetAllNonGroupByRows().ToList();
            Render();
        }

        /// <summary>Stable sort by the columns, each by its SortComparer or else by the cell values.</summary>
        private static List<UltraGridRow> Sort(List<UltraGridRow> rows, List<UltraGridColumn> columns)
        {
            IOrderedEnumerable<UltraGridRow> order = null;
            foreach (UltraGridColumn column in columns)
            {
                UltraGridColumn col = column;
                Func<UltraGridRow, UltraGridCell> key = r => r.Cells[col];
                IComparer<UltraGridCell> comparer = Comparer<UltraGridCell>.Create((x, y) =>
                    col.SortComparer != null ? col.SortComparer.Compare(x, y) : CompareValues(x.Value, y.Value));
                if (order == null)
                    order = col.Descending ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer);
                else
                    order = col.Descending ? order.ThenByDescending(key, comparer) : order.ThenBy(key, comparer);
            }
            return order == null ? new List<UltraGridRow>(rows) : order.ToList();
        }

        internal void AfterMove()
        {
            m_all = Rows.GetAllNonGroupByRows().ToList();
            Render();
        }

        internal void DeleteRow(UltraGridRow row)
        {
            row.DataRow.Delete();
            m_all.Remove(row);
            if (m_activeRow == row)
                m_activeRow = null;
            Arrange();
        }

        /// <summary>Fills the view: columns (made again only when they changed), then the rows.</summary>
        private void Render()
        {
            m_showing = true;
            ColumnsCollection columns = DisplayLayout.Bands[0].Columns;
            UltraGridOverride over = DisplayLayout.Override;
            m_view.ReadOnly = over.CellClickAction == CellClickAction.RowSelect;
            m_view.SelectionMode = m_view.ReadOnly ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            bool fit = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns;
            m_view.AutoSizeColumnsMode = fit ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            // Mono's Fill can overrun the width by a pixel; fitted columns need no sideways scroll.
            m_view.ScrollBars = fit ? ScrollBars.Vertical : ScrollBars.Both;
            m_view.Rows.Clear();
            string shown = string.Join("|", columns.Select(c => c.Key + c.Hidden + IsDropDown(c)));
            if (shown != m_shownColumns)
            {
                m_shownColumns = shown;
                m_view.Columns.Clear();
                foreach (UltraGridColumn column in columns)
                {
                    DataGridViewColumn view = IsDropDown(column) ? new DataGridViewComboBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    view.Name = view.HeaderText = column.Key;
                    view.Visible = !column.Hidden;
                    view.SortMode = DataGridViewColumnSortMode.Programmatic;
                    view.Tag = column;
                    m_view.Columns.Add(view);
                }
            }
            foreach (DataGridViewComboBoxColumn view in m_view.Columns.OfType<DataGridViewComboBoxColumn>())
            {
                view.Items.Clear();
                view.Items.AddRange(((UltraGridColumn)view.Tag).ValueList.GetItems().Select(i => (object)i.DisplayText).ToArray());
            }
            foreach (UltraGridRow top in Rows.List)
            {
                AddViewRow(top);
                UltraGridGroupByRow group = top as UltraGridGroupByRow;
                if (group != null)
                    foreach (UltraGridRow row in group.Rows.List)
                        AddViewRow(row);
            }
            if (over.AllowAddNew == AllowAddNew.TemplateOnBottom && m_table != null)
                m_view.Rows.Add();
            m_showing = false;
            ShowActiveRow();
        }

        private static bool IsDropDown(UltraGridColumn column)
        {
            return column.Style == ColumnStyle.DropDownList && column.ValueList != null;
        }

        private void AddViewRow(UltraGridRow row)
        {
            row.ViewRow = m_view.Rows[m_view.Rows.Add()];
            row.ViewRow.Tag = row;
            if (row is UltraGridGroupByRow)
                row.ViewRow.ReadOnly = true;
            else
                foreach (UltraGridColumn column in DisplayLayout.Bands[0].Columns)
                    ShowCell(row.Cells[column]);
        }

        internal DataGridViewCell ViewCell(UltraGridCell cell)
        {
            DataGridViewRow row = cell.Row.ViewRow;
            if (row == null || row.DataGridView != m_view || !m_view.Columns.Contains(cell.Column.Key))
                return null;
            return row.Cells[cell.Column.Key];
        }

        /// <summary>Shows a cell's value in the view: an Image as an image, other values as text.</summary>
        internal void ShowCell(UltraGridCell cell)
        {
            DataGridViewCell view = ViewCell(cell);
            if (view == null)
                return;
            bool showing = m_showing;
            m_showing = true;
            object value = cell.Value;
            if ((value is Image) != (view is DataGridViewImageCell))
            {
                int index = view.ColumnIndex;
                view = value is Image ? new DataGridViewImageCell() : (DataGridViewCell)m_view.Columns[index].CellTemplate.Clone();
                cell.Row.ViewRow.Cells[index] = view;
            }
            view.Value = value is Image || (value == null && IsDropDown(cell.Column)) ? value : cell.Column.DisplayText(value);
            view.ReadOnly = cell.Activation == Activation.ActivateOnly || value is Image;
            m_showing = showing;
        }

        private void ShowActiveRow()
        {
            m_showing = true;
            if (m_activeRow != null && m_activeRow.ViewRow != null && m_activeRow.ViewRow.DataGridView == m_view)
                m_view.CurrentCell = m_activeRow.ViewRow.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            else
                m_view.CurrentCell = null;
            m_showing = false;
        }

        private void View_CurrentCellChanged(object sender, EventArgs e)
        {
            UltraGridRow row = m_view.CurrentRow == null ? null : m_view.CurrentRow.Tag as UltraGridRow;
            if (!m_showing && row != null && !(row is UltraGridGroupByRow) && row != m_activeRow)
            {
                m_activeRow = row;
                if (AfterRowActivate != null)
                    AfterRowActivate(this, EventArgs.Empty);
            }
        }

        /// <summary>A click sorts by the column, or turns its direction when it is sorted already.</summary>
        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UltraGridColumn column = (UltraGridColumn)m_view.Columns[e.ColumnIndex].Tag;
            List<UltraGridColumn> sorted = DisplayLayout.Bands[0].SortedColumns.List;
            m_view.EndEdit();
            if (sorted.Contains(column))
                column.Descending = !column.Descending;
            else
            {
                sorted.RemoveAll(c => !c.GroupBy);
                column.Descending = false;
                sorted.Add(column);
            }
            Arrange();
        }

        private void View_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (m_showing || !m_view.IsCurrentCellInEditMode || ActiveCell == null || BeforeExitEditMode == null)
                return;
            BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs();
            BeforeExitEditMode(this, args);
            e.Cancel = args.Cancel;
        }

        /// <summary>A value the user entered is written to the cell (a list's text as its DataValue).</summary>
        private void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UltraGridRow row = e.RowIndex < 0 ? null : m_view.Rows[e.RowIndex].Tag as UltraGridRow;
            if (m_showing || row == null || row is UltraGridGroupByRow)
                return;
            UltraGridCell cell = row.Cells[(UltraGridColumn)m_view.Columns[e.ColumnIndex].Tag];
            object value = m_view[e.ColumnIndex, e.RowIndex].Value;
            if (cell.Column.ValueList != null)
                value = cell.Column.ValueList.GetItems().Where(i => Equals(i.DisplayText, value)).Select(i => i.DataValue).FirstOrDefault();
            try
            {
                cell.Value = value == DBNull.Value ? null : value;
            }
            catch (ArgumentException)
            {
                // The DataTable refused the value (say, text in a number column): show the old one.
                ShowCell(cell);
                return;
            }
            if (AfterCellUpdate != null)
                AfterCellUpdate(this, new CellEventArgs(cell));
        }

        /// <summary>
        /// Starting to edit the template row (the last one, with no row behind it) adds a row: its
        /// DataRow is filled by AfterRowInsert before it joins the table, and a new template row follows.
        /// </summary>
        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow view = m_view.Rows[e.RowIndex];
            if (m_showing || view.Tag != null)
                return;
            UltraGridRow row = new UltraGridRow(this, m_table.NewRow());
            row.ViewRow = view;
            view.Tag = row;
            row.Parent = Rows;
            if (AfterRowInsert != null)
                AfterRowInsert(this, new RowEventArgs(row));
            m_table.Rows.Add(row.DataRow);
            m_all.Add(row);
            Rows.List.Add(row);
            m_view.Rows.Add();
        }

        /// <summary>Draws a group's header line: its key and row count.</summary>
        private void View_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            UltraGridGroupByRow group = m_view.Rows[e.RowIndex].Tag as UltraGridGroupByRow;
            if (group == null)
                return;
            Rectangle bounds = e.RowBounds;
            bounds.Width = m_view.ClientSize.Width;
            e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
            using (Font bold = new Font(m_view.Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, group.Value + " (" + group.Rows.Count + ")", bold, bounds,
                    SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        /// <summary>The view, kept from making its first row current by itself when its handle is made.</summary>
        private sealed class GridView : DataGridView
        {
            private readonly UltraGrid m_grid;

            internal GridView(UltraGrid grid) { m_grid = grid; }

            protected override void OnHandleCreated(EventArgs e)
            {
                m_grid.m_showing = true;
                base.OnHandleCreated(e);
                m_grid.ShowActiveRow();
            }
        }
    }

    /// <summary>
    /// A combo box over a list (say a BindingList): it shows each item's DisplayMember, and Value is
    /// the chosen item's ValueMember (setting it chooses the item with that value).
    /// </summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        public UltraCombo()
        {
            DisplayLayout = new UltraGridLayout(null);
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Its own binding context lets the list fill when DataSource is set, before the combo
            // is on a form, so Value can be set at once.
            BindingContext = new BindingContext();
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event EventHandler ValueChanged;

        public UltraGridLayout DisplayLayout { get; private set; }

        public object Value
        {
            get { return SelectedValue; }
            set { SelectedValue = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            DisplayLayout.Bands[0].Columns.Bind(DataSource);
            if (DataSource != null && InitializeLayout != null)
                InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }

    /// <summary>
    /// A drop-down list over a DataTable, used as a grid column's ValueList: each row gives a
    /// DataValue (ValueMember) shown as its DisplayMember.
    /// </summary>
    public class UltraDropDown : Component, ISupportInitialize, IValueList
    {
        private DataTable m_table;

        public UltraDropDown()
        {
            DisplayLayout = new UltraGridLayout(null);
        }

        public UltraGridLayout DisplayLayout { get; private set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            m_table = dataSource as DataTable;
            DisplayLayout.Bands[0].Columns.Bind(m_table);
        }

        IEnumerable<ValueListItem> IValueList.GetItems()
        {
            if (m_table == null)
                return Enumerable.Empty<ValueListItem>();
            return m_table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => new ValueListItem(r[ValueMember], Convert.ToString(r[DisplayMember]))).ToList();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
