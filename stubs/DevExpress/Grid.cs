// Stand-in for the DevExpress grid: the types and members that frmPrincipal uses, doing their
// work on Windows Forms' own DataGridView, with the export handed on to ClosedXML. Written from
// the form's calls alone; not the maker's code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { Equal }

    /// <summary>
    /// Colours the cells, or with ApplyToRow the whole row, whose value in the column equals Value1.
    /// </summary>
    public class StyleFormatCondition
    {
        internal readonly FormatConditionEnum Condition;
        internal readonly GridColumn Column;
        internal readonly object Value1;

        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1)
        {
            Condition = condition;
            Column = column;
            Value1 = val1;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }

        internal bool Cumple(DataRowView r, GridColumn c)
        {
            return (ApplyToRow || c == Column) && Condition == FormatConditionEnum.Equal &&
                   Convert.ToString(r[Column.FieldName]) == Convert.ToString(Value1);
        }
    }

    /// <summary>
    /// The grid: a DataGridView that shows its MainView's columns over the DataSource table.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        private object _dataSource;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.RowHeadersVisible = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            Grid.EnableHeadersVisualStyles = false;
            Grid.BackgroundColor = System.Drawing.SystemColors.Window;
            Controls.Add(Grid);
        }

        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                (MainView as GridView)?.Enlazar(Grid, value as DataTable);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString)
        {
            FilterString = filterString;
        }

        internal string FilterString { get; }
    }

    public class GridColumn
    {
        private ColumnFilterInfo _filterInfo;
        internal GridView View;

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>
        /// A row filter in DataView syntax; the view shows only the rows that match it.
        /// </summary>
        public ColumnFilterInfo FilterInfo
        {
            get { return _filterInfo; }
            set
            {
                _filterInfo = value;
                View?.Filtrar(value?.FilterString ?? "");
            }
        }

        public void ClearFilter()
        {
            FilterInfo = null;
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool AutoExpandAllGroups { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool EnableAppearanceOddRow { get; set; }
    }

    /// <summary>
    /// The view's conditions; the grid is drawn again when they change.
    /// </summary>
    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        private readonly GridView _view;

        internal StyleFormatConditionCollection(GridView view)
        {
            _view = view;
        }

        protected override void InsertItem(int index, StyleFormatCondition item)
        {
            base.InsertItem(index, item);
            _view.EndDataUpdate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _view.EndDataUpdate();
        }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public class GridView : BaseView
    {
        private DataGridView _grid;
        private DataView _vista;
        private string _filtro = "";
        private bool _enEdicion;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            FormatConditions = new StyleFormatConditionCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public StyleFormatConditionCollection FormatConditions { get; }

        public event RowCellStyleEventHandler RowCellStyle;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        /// <summary>
        /// Shows the visible columns, in VisibleIndex order, over a view of the table.
        /// </summary>
        internal void Enlazar(DataGridView grid, DataTable tabla)
        {
            if (_grid == null)
            {
                grid.CellBeginEdit += Grid_CellBeginEdit;
                grid.CellEndEdit += Grid_CellEndEdit;
                grid.EditingControlShowing += Grid_EditingControlShowing;
                grid.CellValueChanged += Grid_CellValueChanged;
                grid.CellFormatting += Grid_CellFormatting;
                grid.DataError += (s, e) => e.ThrowException = false;
            }
            _grid = grid;
            _vista = tabla == null ? null : new DataView(tabla) { RowFilter = _filtro };
            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
            foreach (GridColumn c in Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.CellTemplate = new Celda();
                col.Name = c.Name;
                col.DataPropertyName = c.FieldName;
                col.HeaderText = c.Caption;
                col.Width = c.Width;
                col.Tag = c;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Resizable = c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (c.AppearanceHeader.Options.UseBackColor)
                    col.HeaderCell.Style.BackColor = c.AppearanceHeader.BackColor;
                if (c.AppearanceCell.Options.UseTextOptions && c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center)
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns.Add(col);
            }
            grid.DataSource = _vista;
        }

        internal void Filtrar(string filtro)
        {
            _filtro = filtro;
            if (_vista != null) _vista.RowFilter = filtro;
        }

        public object GetRow(int rowHandle)
        {
            if (_grid == null || rowHandle < 0 || rowHandle >= _grid.Rows.Count) return null;
            return _grid.Rows[rowHandle].DataBoundItem;
        }

        public void BeginDataUpdate()
        {
        }

        public void EndDataUpdate()
        {
            _grid?.Invalidate();
        }

        /// <summary>
        /// Writes the visible columns' captions, then the shown rows, numbers and dates as typed cells.
        /// </summary>
        public void ExportToXlsx(string filePath)
        {
            List<DataGridViewColumn> cols = _grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            using (XLWorkbook libro = new XLWorkbook())
            {
                IXLWorksheet hoja = libro.Worksheets.Add("Hoja1");
                for (int c = 0; c < cols.Count; c++)
                    hoja.Cell(1, c + 1).SetValue(cols[c].HeaderText);
                for (int f = 0; f < _grid.Rows.Count; f++)
                {
                    DataRowView r = (DataRowView) GetRow(f);
                    for (int c = 0; c < cols.Count; c++)
                    {
                        object v = r[cols[c].DataPropertyName];
                        if (v is string)
                            hoja.Cell(f + 2, c + 1).SetValue((string) v);
                        else if (v != DBNull.Value)
                            hoja.Cell(f + 2, c + 1).Value = v;
                    }
                }
                libro.SaveAs(filePath);
            }
        }

        /// <summary>
        /// A cell whose emptied text is no value, and whose number under a numeric mask such as n2
        /// keeps that many decimals.
        /// </summary>
        private class Celda : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                if (Convert.ToString(formattedValue).Trim() == "") return DBNull.Value;
                object valor = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
                RepositoryItemTextEdit m = Mascara(OwningColumn.Tag as GridColumn);
                if (m == null || !(valor is decimal)) return valor;
                return Math.Round((decimal) valor, m.Mask.EditMask.Length > 1 ? int.Parse(m.Mask.EditMask.Substring(1)) : 0);
            }
        }

        private static GridColumn Columna(DataGridView grid, int indice)
        {
            return indice < 0 ? null : grid.Columns[indice].Tag as GridColumn;
        }

        private static RepositoryItemTextEdit Mascara(GridColumn c)
        {
            RepositoryItemTextEdit m = c?.ColumnEdit as RepositoryItemTextEdit;
            return m != null && m.Mask.MaskType == MaskType.Numeric ? m : null;
        }

        // Edit rights are read at the time of each edit, since the form changes them after loading.
        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn c = Columna(_grid, e.ColumnIndex);
            e.Cancel = c == null || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
            _enEdicion = !e.Cancel;
        }

        // The row is committed to the table at once, so the form's Select calls see the new values.
        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            _enEdicion = false;
            (GetRow(e.RowIndex) as DataRowView)?.EndEdit();
            _grid.Invalidate();
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= SoloNumeros;
            if (Mascara(Columna(_grid, _grid.CurrentCell.ColumnIndex)) != null)
                e.Control.KeyPress += SoloNumeros;
        }

        private static void SoloNumeros(object sender, KeyPressEventArgs e)
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && !sep.Contains(e.KeyChar))
                e.Handled = true;
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_enEdicion || e.RowIndex < 0) return;
            _enEdicion = false;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, Columna(_grid, e.ColumnIndex),
                _grid[e.ColumnIndex, e.RowIndex].Value));
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = Columna(_grid, e.ColumnIndex);
            DataRowView r = GetRow(e.RowIndex) as DataRowView;
            if (c == null || r == null) return;
            DataGridViewCell actual = _grid.CurrentCell;
            if (_grid.IsCurrentCellInEditMode && actual.RowIndex == e.RowIndex && actual.ColumnIndex == e.ColumnIndex)
            {
                // The editor shows the plain value, not the display text.
                e.Value = Convert.ToString(e.Value);
                e.FormattingApplied = true;
                return;
            }

            AppearanceObject ap = new AppearanceObject();
            if (OptionsView.EnableAppearanceOddRow && Appearance.OddRow.Options.UseBackColor && e.RowIndex % 2 == 1)
                ap.BackColor = Appearance.OddRow.BackColor;
            if (c.AppearanceCell.Options.UseBackColor)
                ap.BackColor = c.AppearanceCell.BackColor;
            foreach (StyleFormatCondition f in FormatConditions)
                if (f.Cumple(r, c))
                    ap.BackColor = f.Appearance.BackColor;
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, c, ap));
            if (!ap.BackColor.IsEmpty)
                e.CellStyle.BackColor = ap.BackColor;

            string texto = e.Value is IFormattable && c.DisplayFormat.FormatString != ""
                ? ((IFormattable) e.Value).ToString(c.DisplayFormat.FormatString, CultureInfo.CurrentCulture)
                : Convert.ToString(e.Value);
            CustomColumnDisplayTextEventArgs t = new CustomColumnDisplayTextEventArgs(c, e.Value, texto);
            CustomColumnDisplayText?.Invoke(this, t);
            e.Value = t.DisplayText;
            e.FormattingApplied = true;
        }
    }
}
