// Stand-in for DevExpress (data grid and vertical grid): written from part 002's callers in this
// project, not from the vendor's code. Built on System.Windows.Forms.DataGridView and PropertyGrid.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>A field of the data source; shown when Visible, ordered by VisibleIndex.</summary>
    public class GridColumn : Component
    {
        private int visibleIndex = -1;

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public int VisibleIndex { get => visibleIndex; set => visibleIndex = value; }
        public bool Visible { get => visibleIndex >= 0; set => visibleIndex = value ? Math.Max(visibleIndex, 0) : -1; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public void AddRange(GridColumn[] columns) { foreach (var column in columns) Add(column); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// Carries no data in this stub, while the DevExpress arguments give the previous and the new
    /// focused row handles, so a handler here has to read the view's FocusedRowHandle itself.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }

    /// <summary>How a GridControl shows its data.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                if (value != null && value.MainView != this) value.MainView = this;
            }
        }

        public event MouseEventHandler MouseDown;

        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A view of rows and columns with one focused row; row handles are positions in the data.</summary>
    public class ColumnView : BaseView
    {
        internal const int InvalidRowHandle = int.MinValue;
        private int focusedRowHandle = InvalidRowHandle;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        /// <summary>Setting it past the last row focuses the last row; a negative value focuses none.</summary>
        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                int count = RowCount;
                if (value >= count) value = count > 0 ? count - 1 : InvalidRowHandle;
                if (value == focusedRowHandle) return;
                focusedRowHandle = value;
                GridControl?.ShowFocusedRow();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
            }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        internal int RowCount => GridControl?.DataView?.Count ?? 0;

        public DataRow GetDataRow(int rowHandle)
        {
            var view = GridControl?.DataView;
            return view != null && rowHandle >= 0 && rowHandle < view.Count ? view[rowHandle].Row : null;
        }

        /// <summary>Unhighlights the selected rows; the focused row stays.</summary>
        public void ClearSelection() => GridControl?.ClearSelection();

        /// <summary>
        /// Keeps the focused row on a row of new data: the same position if it still exists, else the
        /// first row. A grid not yet shown loads its data, and focuses a row, only when it is shown.
        /// </summary>
        internal void DataChanged()
        {
            if (GridControl == null || !GridControl.IsHandleCreated) return;
            int count = RowCount;
            FocusedRowHandle = focusedRowHandle >= 0 && focusedRowHandle < count ? focusedRowHandle : count > 0 ? 0 : InvalidRowHandle;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    /// <summary>
    /// Only HeaderPanel, Row, EvenRow, OddRow, FocusedRow, SelectedRow, HorzLine and Empty reach
    /// the grid in ShowView; the other looks are kept but never drawn, unlike DevExpress, which
    /// paints each of them.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
    }
}

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var view in views) Add(view); }
    }

    /// <summary>
    /// Shows its data source's rows (a DataView, DataTable or a DataSet's first table) as its main
    /// view lays them out. The view's focused row follows the current row and the other way round.
    /// </summary>
    public class GridControl : DataGridView
    {
        private object dataSource;
        private BaseView mainView;
        private bool syncing;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
        }

        public new object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Quietly(() => base.DataSource = DataView);
                ShowView();
                (mainView as ColumnView)?.DataChanged();
            }
        }

        /// <summary>
        /// A hidden, empty control with no buttons; the DevExpress grid shows a record navigator
        /// here when it is turned on.
        /// </summary>
        public Control EmbeddedNavigator { get; } = new Control { Visible = false };
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                ShowView();
            }
        }

        /// <summary>Raised once the control is first shown.</summary>
        public event EventHandler Load;

        internal DataView DataView => DataSources.ViewOf(dataSource);

        /// <summary>Makes the grid's columns and looks follow the main view.</summary>
        private void ShowView()
        {
            var view = mainView as GridView;
            Quietly(() =>
            {
                Columns.Clear();
                var table = DataView?.Table;
                var columns = view != null && view.Columns.Count > 0
                    ? view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList()
                    : table?.Columns.Cast<DataColumn>().Select(f => new GridColumn { FieldName = f.ColumnName, Caption = f.Caption, Visible = true }).ToList();
                foreach (var column in columns ?? Enumerable.Empty<GridColumn>())
                {
                    // Every column becomes a plain text column: a ColumnEdit other than a memo,
                    // such as a check box or link editor, is not used in the cells as DevExpress
                    // would use it.
                    var shown = new DataGridViewTextBoxColumn
                    {
                        Name = column.Name ?? column.FieldName,
                        DataPropertyName = column.FieldName,
                        HeaderText = column.Caption ?? column.FieldName,
                        ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly,
                    };
                    if (column.ColumnEdit is RepositoryItemMemoEdit || column.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap)
                        shown.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    Style(shown.DefaultCellStyle, column.AppearanceCell);
                    Columns.Add(shown);
                }
            });
            if (view == null) return;
            var options = view.OptionsView;
            var looks = view.Appearance;
            AutoSizeColumnsMode = options.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            AutoSizeRowsMode = options.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            ColumnHeadersVisible = options.ShowColumnHeaders;
            RowHeadersVisible = options.ShowIndicator;
            bool horizontal = options.ShowHorizontalLines != DefaultBoolean.False, vertical = options.ShowVerticalLines != DefaultBoolean.False;
            CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single
                : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                : vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            if (!looks.HorzLine.BackColor.IsEmpty) GridColor = looks.HorzLine.BackColor;
            if (!looks.Empty.BackColor.IsEmpty) BackgroundColor = looks.Empty.BackColor;
            EnableHeadersVisualStyles = false;
            Style(ColumnHeadersDefaultCellStyle, looks.HeaderPanel);
            Style(DefaultCellStyle, looks.Row);
            // The EvenRow look goes to the default style and so colours every row the OddRow look
            // does not cover, where DevExpress limits it to even rows.
            if (options.EnableAppearanceEvenRow) Style(DefaultCellStyle, looks.EvenRow);
            if (options.EnableAppearanceOddRow) Style(AlternatingRowsDefaultCellStyle, looks.OddRow);
            var selected = looks.FocusedRow.BackColor.IsEmpty ? looks.SelectedRow : looks.FocusedRow;
            if (!selected.BackColor.IsEmpty) DefaultCellStyle.SelectionBackColor = selected.BackColor;
            if (!selected.ForeColor.IsEmpty) DefaultCellStyle.SelectionForeColor = selected.ForeColor;
        }

        private static void Style(DataGridViewCellStyle style, AppearanceObject appearance)
        {
            if (!appearance.BackColor.IsEmpty) style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
            if (appearance.Font != null) style.Font = appearance.Font;
        }

        /// <summary>Puts the grid's current row on the view's focused row.</summary>
        internal void ShowFocusedRow()
        {
            int row = (mainView as ColumnView)?.FocusedRowHandle ?? -1;
            var cell = row >= 0 && row < Rows.Count ? Rows[row].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible) : null;
            Quietly(() =>
            {
                if (cell != null && CurrentCell != cell) CurrentCell = cell;
            });
        }

        /// <summary>Runs a change of the grid's own making without taking its current row as the user's choice.</summary>
        private void Quietly(Action action)
        {
            bool was = syncing;
            syncing = true;
            try { action(); }
            finally { syncing = was; }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!syncing && CurrentCell != null && mainView is ColumnView view)
                view.FocusedRowHandle = CurrentCell.RowIndex;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            Quietly(() => base.OnDataBindingComplete(e));
            ShowFocusedRow();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            Quietly(() => base.OnHandleCreated(e));
            ShowFocusedRow();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowView();
            (mainView as ColumnView)?.DataChanged();
            ShowFocusedRow();
            Load?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mainView?.RaiseMouseDown(e);
        }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>A grid of rows, one per property, shown without toolbar or help pane.</summary>
    public class VGridControl : PropertyGrid, ISupportInitialize
    {
        /// <summary>
        /// Built on the property grid, so it shows the properties of a selected object, while the
        /// DevExpress vertical grid shows records as columns with rows defined for it.
        /// </summary>
        public VGridControl()
        {
            ToolbarVisible = false;
            HelpVisible = false;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
