// Stand-in for the Infragistics control library: the display part of
// Infragistics.Win.UltraWinGrid.UltraGrid, built on System.Windows.Forms. A read-only
// DataGridView in virtual mode shows band 0's columns and the grid's rows; it asks the model for
// every value, draws appearances, images and header check boxes, and reports clicks, keys, the
// current cell, the selection and the element under the mouse back to the model.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private const int DefaultColumnWidth = 100;
        private const int CheckBoxSize = 13;
        private const int DropDownButtonWidth = 16;

        private GridView view;
        private ToolTip cellToolTip;
        private Font headerFont;
        private int viewSync;
        private string viewSignature;
        private int hoverRow = int.MinValue;
        private int hoverColumn = int.MinValue;
        private UIElement hoverElement;
        private string sortKey;
        private bool sortAscending;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                cellToolTip.Dispose();
                if (headerFont != null)
                {
                    headerFont.Dispose();
                    headerFont = null;
                }
            }
            base.Dispose(disposing);
        }

        internal void InvalidateView()
        {
            view.Invalidate();
        }

        internal void InvalidateRow(UltraGridRow row)
        {
            if (row.Index >= 0 && row.Index < view.RowCount)
            {
                view.InvalidateRow(row.Index);
            }
        }

        /// <summary>
        /// Repaints the row, and the column's header where it shows a check box for the column.
        /// </summary>
        internal void InvalidateCell(UltraGridCell cell)
        {
            InvalidateRow(cell.Row);
            int column = ViewColumnOf(cell.Column);
            if (column >= 0 && HasHeaderCheckBox(cell.Column))
            {
                view.InvalidateCell(column, -1);
            }
        }

        internal void OnColumnLayoutChanged()
        {
            if (initCount == 0 && ViewSignature() != viewSignature)
            {
                RefreshView();
            }
            else
            {
                InvalidateView();
            }
        }

        internal void OnStylesChanged()
        {
            if (initCount == 0)
            {
                ApplyStyles();
                InvalidateView();
            }
        }

        /// <summary>
        /// Marks the model's selected rows as selected in the view.
        /// </summary>
        internal void ShowSelection()
        {
            if (initCount > 0 || view.Columns.Count == 0)
            {
                return;
            }
            // Only selected rows are shown as selected here; the Infragistics Selected object also
            // holds cells and columns, which this view never marks.
            viewSync++;
            try
            {
                foreach (UltraGridRow row in selected.Rows)
                {
                    if (row.Index >= 0 && row.Index < view.RowCount)
                    {
                        view.Rows[row.Index].Selected = true;
                    }
                }
            }
            finally
            {
                viewSync--;
            }
        }

        private void CreateView()
        {
            view = new GridView(this);
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.ReadOnly = true;
            view.EditMode = DataGridViewEditMode.EditProgrammatically;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.AllowUserToOrderColumns = false;
            view.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            view.MultiSelect = true;
            view.ShowCellToolTips = false;
            view.RowHeadersWidth = 24;
            view.EnableHeadersVisualStyles = false;
            view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            view.BackgroundColor = SystemColors.Window;

            view.CellValueNeeded += OnViewCellValueNeeded;
            view.CellFormatting += OnViewCellFormatting;
            view.CellPainting += OnViewCellPainting;
            view.CellMouseClick += OnViewCellMouseClick;
            view.CurrentCellChanged += OnViewCurrentCellChanged;
            view.SelectionChanged += OnViewSelectionChanged;
            view.ColumnHeaderMouseClick += OnViewColumnHeaderMouseClick;
            view.Scroll += delegate { PositionEditor(); };
            view.ColumnWidthChanged += delegate { PositionEditor(); };
            view.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            view.HandleCreated += delegate { SyncViewCurrentCell(); ShowSelection(); };
            view.KeyDown += OnViewKeyDown;
            view.KeyPress += OnViewKeyPress;
            view.KeyUp += delegate(object sender, KeyEventArgs e) { OnKeyUp(e); };
            view.MouseDown += delegate(object sender, MouseEventArgs e) { OnMouseDown(e); };
            view.MouseUp += delegate(object sender, MouseEventArgs e) { OnMouseUp(e); };

            cellToolTip = new ToolTip();
            Controls.Add(view);
        }

        /// <summary>
        /// Builds the view's columns from band 0 and sets its row count.
        /// </summary>
        private void RefreshView()
        {
            if (initCount > 0)
            {
                return;
            }
            CloseEditor();
            bool fill = layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns;
            bool sortable = IsSortable;
            viewSync++;
            try
            {
                view.Columns.Clear();
                view.AutoSizeColumnsMode = fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                foreach (UltraGridColumn column in DisplayedColumns())
                {
                    view.Columns.Add(CreateViewColumn(column, fill, sortable));
                }
                if (view.Columns.Count > 0)
                {
                    view.RowCount = rows.Count;
                }
                ApplyStyles();
                ShowSortGlyph();
            }
            finally
            {
                viewSync--;
            }
            viewSignature = ViewSignature();
            SyncViewCurrentCell();
            ShowSelection();
        }

        private void UpdateViewRowCount()
        {
            if (initCount > 0 || view.Columns.Count == 0)
            {
                return;
            }
            viewSync++;
            try
            {
                if (view.RowCount != rows.Count)
                {
                    view.RowCount = rows.Count;
                }
            }
            finally
            {
                viewSync--;
            }
            view.Invalidate();
            SyncViewCurrentCell();
        }

        private DataGridViewColumn CreateViewColumn(UltraGridColumn column, bool fill, bool sortable)
        {
            DataGridViewColumn viewColumn;
            switch (column.Kind)
            {
                case CellKind.CheckBox:
                    viewColumn = new DataGridViewCheckBoxColumn();
                    break;
                case CellKind.Button:
                    viewColumn = new DataGridViewButtonColumn();
                    break;
                default:
                    viewColumn = new DataGridViewTextBoxColumn();
                    break;
            }
            viewColumn.Name = column.Key;
            viewColumn.HeaderText = column.Header.Caption;
            viewColumn.Tag = column;
            viewColumn.SortMode = sortable && !HasHeaderCheckBox(column) ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
            viewColumn.MinimumWidth = Math.Max(2, column.MinWidth);
            int width = column.Width > 0 ? column.Width : DefaultColumnWidth;
            if (column.MaxWidth > 0)
            {
                width = Math.Min(width, column.MaxWidth);
            }
            viewColumn.Width = Math.Max(width, viewColumn.MinimumWidth);
            if (fill)
            {
                // A column with a maximum width keeps its width; the others share what is left.
                if (column.MaxWidth > 0)
                {
                    viewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }
                else
                {
                    viewColumn.FillWeight = viewColumn.Width;
                }
            }
            if (HasHeaderCheckBox(column) && !string.IsNullOrEmpty(column.Header.Caption))
            {
                viewColumn.HeaderCell.Style.Padding = new Padding(CheckBoxSize + 4, 0, 0, 0);
            }
            return viewColumn;
        }

        private void ApplyStyles()
        {
            Appearance appearance = layout.AppearanceOrNull;
            Color back = appearance != null && !appearance.BackColor.IsEmpty ? appearance.BackColor : SystemColors.Window;
            view.BackgroundColor = back;
            view.DefaultCellStyle.BackColor = back;
            if (appearance != null && !appearance.ForeColor.IsEmpty)
            {
                view.DefaultCellStyle.ForeColor = appearance.ForeColor;
            }

            Appearance header = layout.Override.HeaderAppearanceOrNull;
            DataGridViewCellStyle headerStyle = view.ColumnHeadersDefaultCellStyle;
            headerStyle.BackColor = header != null && !header.BackColor.IsEmpty ? header.BackColor : SystemColors.Control;
            headerStyle.ForeColor = header != null && !header.ForeColor.IsEmpty ? header.ForeColor : SystemColors.ControlText;
            Font oldFont = headerFont;
            headerFont = header != null && header.HasFont ? header.FontData.CreateFont(Font) : null;
            headerStyle.Font = headerFont ?? Font;
            if (oldFont != null)
            {
                oldFont.Dispose();
            }

            Appearance rowSelector = layout.Override.RowSelectorAppearanceOrNull;
            view.RowHeadersDefaultCellStyle.BackColor = rowSelector != null && !rowSelector.BackColor.IsEmpty ? rowSelector.BackColor : SystemColors.Control;

            Appearance selectedRow = layout.Override.SelectedRowAppearanceOrNull;
            view.DefaultCellStyle.SelectionBackColor = selectedRow != null && !selectedRow.BackColor.IsEmpty ? selectedRow.BackColor : SystemColors.Highlight;
            view.DefaultCellStyle.SelectionForeColor = selectedRow != null
                ? (selectedRow.ForeColor.IsEmpty ? SystemColors.ControlText : selectedRow.ForeColor)
                : SystemColors.HighlightText;
        }

        private void SyncViewCurrentCell()
        {
            if (initCount > 0 || !view.IsHandleCreated || view.Columns.Count == 0)
            {
                return;
            }
            DataGridViewCell target = null;
            if (activeRow != null && activeRow.Index >= 0 && activeRow.Index < view.RowCount)
            {
                int column = activeCell != null ? ViewColumnOf(activeCell.Column) : -1;
                target = view[column >= 0 ? column : 0, activeRow.Index];
            }
            if (view.CurrentCell == target)
            {
                return;
            }
            viewSync++;
            try
            {
                view.CurrentCell = target;
            }
            catch (InvalidOperationException)
            {
                // Raised when called from inside a view event that is itself moving the current
                // cell; the model keeps the activation and the view follows on its next change.
            }
            finally
            {
                viewSync--;
            }
        }

        private void SyncViewCurrentCellLater()
        {
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)SyncViewCurrentCell);
            }
        }

        /// <summary>
        /// Only band 0's columns are shown, so child bands never appear here; Infragistics shows
        /// each child band's rows under their parent row.
        /// </summary>
        private IEnumerable<UltraGridColumn> DisplayedColumns()
        {
            return layout.Bands[0].Columns
                .Where(c => !c.Hidden)
                .OrderBy(c => c.Header.VisiblePosition < 0 ? int.MaxValue : c.Header.VisiblePosition)
                .ThenBy(c => c.Index)
                .ToList();
        }

        private UltraGridColumn FirstDisplayedColumn()
        {
            return DisplayedColumns().FirstOrDefault();
        }

        private string ViewSignature()
        {
            StringBuilder signature = new StringBuilder();
            signature.Append(layout.AutoFitStyle).Append(IsSortable).Append(';');
            foreach (UltraGridColumn column in DisplayedColumns())
            {
                CellKind kind = column.Kind;
                signature.Append(column.Key).Append('|')
                    .Append(kind == CellKind.CheckBox || kind == CellKind.Button ? kind.ToString() : "Text").Append('|')
                    .Append(column.Header.Caption).Append('|')
                    .Append(column.Header.CheckBoxVisibility).Append('|')
                    .Append(column.Width).Append('|').Append(column.MinWidth).Append('|').Append(column.MaxWidth).Append(';');
            }
            return signature.ToString();
        }

        /// <summary>
        /// Sorting here needs a bound data view, whose Sort does the work; Infragistics sorts the
        /// grid's own rows whatever the data source is.
        /// </summary>
        private bool IsSortable
        {
            get { return viewSource != null && layout.Override.HeaderClickAction == HeaderClickAction.SortMulti; }
        }

        private static bool HasHeaderCheckBox(UltraGridColumn column)
        {
            return column.Header.CheckBoxVisibility == HeaderCheckBoxVisibility.Always;
        }

        private UltraGridColumn ColumnOf(int viewColumnIndex)
        {
            if (viewColumnIndex < 0 || viewColumnIndex >= view.Columns.Count)
            {
                return null;
            }
            return view.Columns[viewColumnIndex].Tag as UltraGridColumn;
        }

        private int ViewColumnOf(UltraGridColumn column)
        {
            for (int i = 0; i < view.Columns.Count; i++)
            {
                if (view.Columns[i].Tag == column)
                {
                    return i;
                }
            }
            return -1;
        }

        private UltraGridCell CellAt(int rowIndex, int viewColumnIndex)
        {
            UltraGridColumn column = ColumnOf(viewColumnIndex);
            if (column == null || rowIndex < 0 || rowIndex >= rows.Count)
            {
                return null;
            }
            return rows[rowIndex].Cells[column];
        }

        private UltraGridCell CurrentViewCell()
        {
            DataGridViewCell current = view.CurrentCell;
            return current == null ? null : CellAt(current.RowIndex, current.ColumnIndex);
        }

        private Rectangle HeaderCheckBoxBounds(UltraGridColumn column, Rectangle header)
        {
            int x = string.IsNullOrEmpty(column.Header.Caption)
                ? header.X + (header.Width - CheckBoxSize) / 2
                : header.X + 3;
            return new Rectangle(x, header.Y + (header.Height - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize);
        }

        /// <summary>
        /// Only the cell's, the row's and the column's cell appearance are looked at, and the first
        /// non-empty color wins; Infragistics also merges in band and override appearances such as
        /// Override.CellAppearance and Override.RowAppearance.
        /// </summary>
        private static Color ResolveColor(UltraGridCell cell, Func<Appearance, Color> pick)
        {
            Appearance[] appearances = { cell.AppearanceOrNull, cell.Row.AppearanceOrNull, cell.Column.CellAppearanceOrNull };
            foreach (Appearance appearance in appearances)
            {
                if (appearance != null && !pick(appearance).IsEmpty)
                {
                    return pick(appearance);
                }
            }
            return Color.Empty;
        }

        private void OnViewCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
            {
                return;
            }
            switch (cell.Column.Kind)
            {
                case CellKind.CheckBox:
                    e.Value = UltraGridCell.ToBool(cell.Text);
                    break;
                case CellKind.Image:
                    e.Value = null;
                    break;
                default:
                    e.Value = cell.Text;
                    break;
            }
        }

        private void OnViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
            {
                return;
            }
            Color back = ResolveColor(cell, a => a.BackColor);
            if (!back.IsEmpty)
            {
                e.CellStyle.BackColor = back;
            }
            Color fore = cell.EffectiveActivation == Activation.Disabled ? SystemColors.GrayText : ResolveColor(cell, a => a.ForeColor);
            if (!fore.IsEmpty)
            {
                e.CellStyle.ForeColor = fore;
            }
        }

        private void OnViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {
                PaintColumnHeader(e);
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex < 0)
            {
                PaintRowSelector(e);
            }
            else if (e.RowIndex >= 0)
            {
                PaintCell(e);
            }
        }

        private void PaintColumnHeader(DataGridViewCellPaintingEventArgs e)
        {
            UltraGridColumn column = ColumnOf(e.ColumnIndex);
            Appearance appearance = layout.Override.HeaderAppearanceOrNull;
            if (appearance == null || !appearance.FillBackground(e.Graphics, e.CellBounds))
            {
                e.PaintBackground(e.ClipBounds, false);
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            if (column != null && HasHeaderCheckBox(column))
            {
                Rectangle box = HeaderCheckBoxBounds(column, e.CellBounds);
                CheckState state = column.GetHeaderCheckedState(rowsCollection);
                if (state == CheckState.Indeterminate)
                {
                    ControlPaint.DrawMixedCheckBox(e.Graphics, box, ButtonState.Checked);
                }
                else
                {
                    ControlPaint.DrawCheckBox(e.Graphics, box, state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
                }
            }
            e.Handled = true;
        }

        private void PaintRowSelector(DataGridViewCellPaintingEventArgs e)
        {
            bool isSelected = (e.State & DataGridViewElementStates.Selected) != 0;
            Appearance appearance = isSelected ? layout.Override.SelectedRowAppearanceOrNull : layout.Override.RowSelectorAppearanceOrNull;
            if (appearance == null || !appearance.FillBackground(e.Graphics, e.CellBounds))
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            e.Handled = true;
        }

        /// <summary>
        /// Draws cells the view cannot draw itself: images, the drop-down button of editable
        /// drop-down cells and disabled buttons. Other cells are left to the view.
        /// </summary>
        private void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
            {
                return;
            }
            CellKind kind = cell.Column.Kind;
            Activation activation = cell.EffectiveActivation;
            Appearance own = cell.AppearanceOrNull;
            Appearance columnAppearance = cell.Column.CellAppearanceOrNull;
            // Images come only from the cell's own appearance, then the column's cell appearance,
            // and a background image only from the cell's own; a row's appearance gives its cells
            // no image here, unlike Infragistics.
            Image background = own == null ? null : own.ImageBackground;
            Image image = own == null ? null : own.ResolveImage(imageList);
            if (image == null && columnAppearance != null)
            {
                image = columnAppearance.ResolveImage(imageList);
            }
            bool dropDownButton = kind == CellKind.List && activation == Activation.AllowEdit;
            bool disabledButton = kind == CellKind.Button && activation == Activation.Disabled;
            if (background == null && image == null && !dropDownButton && !disabledButton)
            {
                return;
            }

            Graphics graphics = e.Graphics;
            bool isSelected = (e.State & DataGridViewElementStates.Selected) != 0;
            Rectangle inner = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
            e.PaintBackground(e.ClipBounds, isSelected);
            if (background != null)
            {
                if (own.ImageBackgroundStyle == ImageBackgroundStyle.Stretched)
                {
                    graphics.DrawImage(background, inner);
                }
                else
                {
                    graphics.DrawImage(background, inner.X + (inner.Width - background.Width) / 2, inner.Y + (inner.Height - background.Height) / 2, background.Width, background.Height);
                }
            }

            if (disabledButton)
            {
                Rectangle button = Rectangle.Inflate(inner, -1, -1);
                ControlPaint.DrawButton(graphics, button, ButtonState.Inactive);
                TextRenderer.DrawText(graphics, cell.Text, e.CellStyle.Font, button, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            else if (kind == CellKind.CheckBox || kind == CellKind.Button)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentForeground);
            }
            else
            {
                Rectangle text = new Rectangle(inner.X + 2, inner.Y, inner.Width - 4, inner.Height);
                if (image != null)
                {
                    int height = Math.Max(1, Math.Min(image.Height, inner.Height - 2));
                    int width = image.Height > 0 ? image.Width * height / image.Height : height;
                    Rectangle imageBounds = new Rectangle(inner.X + 2, inner.Y + (inner.Height - height) / 2, width, height);
                    graphics.DrawImage(image, imageBounds);
                    text.Width = inner.Right - (imageBounds.Right + 2);
                    text.X = imageBounds.Right + 2;
                }
                if (dropDownButton)
                {
                    Rectangle button = new Rectangle(inner.Right - DropDownButtonWidth, inner.Y, DropDownButtonWidth, inner.Height);
                    ControlPaint.DrawComboButton(graphics, button, ButtonState.Normal);
                    text.Width = button.X - text.X;
                }
                if (kind != CellKind.Image && text.Width > 0)
                {
                    TextRenderer.DrawText(graphics, cell.Text, e.CellStyle.Font, text,
                        isSelected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.Focus);
            e.Handled = true;
        }

        /// <summary>
        /// Runs before the view handles a mouse press. Returns false to swallow the press: an
        /// edit whose BeforeExitEditMode was cancelled keeps the focus. A press on a header check
        /// box checks or clears the column.
        /// </summary>
        private bool BeforeViewMouseDown(MouseEventArgs e)
        {
            // A press that took the focus from the editor has already tried to end the edit.
            if (editCell != null && (refocusPending || !ExitEditMode(false)))
            {
                FocusEditor();
                return false;
            }
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
                UltraGridColumn column = ColumnOf(hit.ColumnIndex);
                if (hit.Type == DataGridViewHitTestType.ColumnHeader && column != null && HasHeaderCheckBox(column))
                {
                    Rectangle header = view.GetCellDisplayRectangle(hit.ColumnIndex, -1, false);
                    Rectangle box = Rectangle.Inflate(HeaderCheckBoxBounds(column, header), 3, 3);
                    if (string.IsNullOrEmpty(column.Header.Caption) || box.Contains(e.Location))
                    {
                        ToggleHeaderCheck(column);
                    }
                }
            }
            return true;
        }

        private void OnViewCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (viewSync > 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null || (editCell != null && editCell != cell))
            {
                // Another cell is still being edited: its BeforeExitEditMode kept it in edit.
                return;
            }
            Activation activation = cell.EffectiveActivation;
            if (activation == Activation.Disabled)
            {
                return;
            }
            if (activeCell != cell)
            {
                Activate(cell.Row, cell, true);
            }
            RaiseClickCell(cell);
            switch (cell.Column.Kind)
            {
                case CellKind.Button:
                    RaiseClickCellButton(cell);
                    break;
                case CellKind.CheckBox:
                    if (activation == Activation.AllowEdit)
                    {
                        ToggleCheckBox(cell);
                    }
                    break;
                case CellKind.Image:
                    break;
                default:
                    if (activation == Activation.AllowEdit)
                    {
                        int width = view.Columns[e.ColumnIndex].Width;
                        bool onButton = cell.Column.Kind == CellKind.List && e.X >= width - DropDownButtonWidth - 1;
                        BeginEditMode(cell, null, onButton);
                    }
                    break;
            }
        }

        private void OnViewCurrentCellChanged(object sender, EventArgs e)
        {
            if (viewSync > 0)
            {
                return;
            }
            UltraGridCell cell = CurrentViewCell();
            if (cell == null)
            {
                return;
            }
            if (editCell != null && editCell != cell)
            {
                ExitEditMode(true);
            }
            Activate(cell.Row, cell, true);
        }

        private void OnViewSelectionChanged(object sender, EventArgs e)
        {
            if (viewSync > 0)
            {
                return;
            }
            List<UltraGridRow> list = new List<UltraGridRow>();
            foreach (DataGridViewRow viewRow in view.SelectedRows)
            {
                if (viewRow.Index >= 0 && viewRow.Index < rows.Count)
                {
                    list.Add(rows[viewRow.Index]);
                }
            }
            list.Sort((a, b) => a.Index.CompareTo(b.Index));
            selected.Rows.Replace(list);
            RaiseAfterSelectChange();
        }

        private void OnViewColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UltraGridColumn column = ColumnOf(e.ColumnIndex);
            if (!IsSortable || e.Button != MouseButtons.Left || column == null || HasHeaderCheckBox(column))
            {
                return;
            }
            // One sort column at a time: a click on the sorted column flips its direction and a
            // click on another replaces it, while the Infragistics SortMulti action keeps several
            // sort columns when Ctrl is held.
            sortAscending = string.Equals(sortKey, column.Key, StringComparison.OrdinalIgnoreCase) ? !sortAscending : true;
            sortKey = column.Key;
            viewSource.Sort = string.Format("[{0}] {1}", column.Key.Replace("]", "\\]"), sortAscending ? "ASC" : "DESC");
            ShowSortGlyph();
        }

        private void ShowSortGlyph()
        {
            foreach (DataGridViewColumn viewColumn in view.Columns)
            {
                if (viewColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
                {
                    continue;
                }
                UltraGridColumn column = (UltraGridColumn)viewColumn.Tag;
                viewColumn.HeaderCell.SortGlyphDirection = !string.Equals(sortKey, column.Key, StringComparison.OrdinalIgnoreCase)
                    ? SortOrder.None
                    : (sortAscending ? SortOrder.Ascending : SortOrder.Descending);
            }
        }

        private void OnViewKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            UltraGridCell cell = CurrentViewCell();
            if (cell == null || cell.EffectiveActivation != Activation.AllowEdit)
            {
                return;
            }
            if (e.KeyCode == Keys.F2)
            {
                BeginEditMode(cell, null, false);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Space && cell.Column.Kind == CellKind.CheckBox)
            {
                ToggleCheckBox(cell);
                e.Handled = true;
            }
        }

        private void OnViewKeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
            {
                return;
            }
            UltraGridCell cell = CurrentViewCell();
            if (cell == null || cell.EffectiveActivation != Activation.AllowEdit)
            {
                return;
            }
            CellKind kind = cell.Column.Kind;
            if (kind == CellKind.Text || kind == CellKind.Integer || (kind == CellKind.List && cell.Column.Style == ColumnStyle.DropDown))
            {
                BeginEditMode(cell, e.KeyChar.ToString(), false);
                e.Handled = true;
            }
            else if (kind == CellKind.List)
            {
                BeginEditMode(cell, null, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Follows the mouse over the view and raises MouseLeaveElement and MouseEnterElement
        /// when it moves to another cell, header or row selector (null: it left the view).
        /// </summary>
        private void TrackMouse(Point? location)
        {
            // Elements exist here only for a cell, a column header or a row (a row selector gives
            // a row element), and each hover makes new element objects; Infragistics raises these
            // events for every element in its tree, down to a cell's text and button parts.
            int rowIndex = int.MinValue;
            int columnIndex = int.MinValue;
            if (location.HasValue)
            {
                DataGridView.HitTestInfo hit = view.HitTest(location.Value.X, location.Value.Y);
                if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.ColumnHeader || hit.Type == DataGridViewHitTestType.RowHeader)
                {
                    rowIndex = hit.RowIndex;
                    columnIndex = hit.ColumnIndex;
                }
            }
            if (rowIndex == hoverRow && columnIndex == hoverColumn)
            {
                return;
            }
            if (hoverElement != null)
            {
                UIElement left = hoverElement;
                hoverElement = null;
                RaiseMouseLeaveElement(left);
            }
            hoverRow = rowIndex;
            hoverColumn = columnIndex;

            UIElement element = null;
            string tip = null;
            if (rowIndex == -1 && ColumnOf(columnIndex) != null)
            {
                element = new HeaderUIElement(layout.UIElement, ColumnOf(columnIndex).Header);
            }
            else if (rowIndex >= 0 && rowIndex < rows.Count)
            {
                UltraGridRow row = rows[rowIndex];
                RowUIElement rowElement = new RowUIElement(layout.UIElement, row);
                element = rowElement;
                tip = row.ToolTipText;
                UltraGridCell cell = CellAt(rowIndex, columnIndex);
                if (cell != null)
                {
                    element = new CellUIElement(rowElement, cell);
                    if (!string.IsNullOrEmpty(cell.ToolTipText))
                    {
                        tip = cell.ToolTipText;
                    }
                }
            }
            cellToolTip.SetToolTip(view, tip ?? string.Empty);
            if (element != null)
            {
                hoverElement = element;
                RaiseMouseEnterElement(element);
            }
        }

        /// <summary>
        /// The DataGridView that shows the grid. It reports mouse moves and lets the grid see a
        /// mouse press before it does.
        /// </summary>
        private sealed class GridView : DataGridView
        {
            private readonly UltraGrid owner;

            internal GridView(UltraGrid owner)
            {
                this.owner = owner;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (owner.BeforeViewMouseDown(e))
                {
                    base.OnMouseDown(e);
                }
            }

            /// <summary>
            /// Mono's DataGridView moves its current cell to the first cell when its binding
            /// context changes (as when a combo box editor is added to it); the model's active
            /// cell is put back.
            /// </summary>
            protected override void OnBindingContextChanged(EventArgs e)
            {
                owner.viewSync++;
                try
                {
                    base.OnBindingContextChanged(e);
                }
                finally
                {
                    owner.viewSync--;
                }
                owner.SyncViewCurrentCell();
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                owner.TrackMouse(e.Location);
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                owner.TrackMouse(null);
            }
        }
    }
}
