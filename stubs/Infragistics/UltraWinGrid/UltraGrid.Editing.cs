// Stand-in for the Infragistics control library: cell editing in
// Infragistics.Win.UltraWinGrid.UltraGrid, built on System.Windows.Forms. An edit session holds
// the cell being edited and the editor's text: while it lasts the cell's Text is that text and
// its Value the committed value. Text cells get a TextBox, drop-down cells a ComboBox filled from
// the cell's or the column's value list, placed over the cell; a check box is ticked in one short
// session. Typing raises CellChange; leaving raises BeforeExitEditMode (whose Cancel keeps the
// editor open), then the text is committed to Value, which raises AfterCellUpdate.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private UltraGridCell editCell;
        private string editText;
        private string editOriginal;
        private Control editor;
        private int suppressEditorEvents;
        private int eventDepth;
        private bool exiting;
        private bool refocusPending;

        internal bool TryGetEditText(UltraGridCell cell, out string text)
        {
            if (editCell != null && cell == editCell)
            {
                text = editText;
                return true;
            }
            text = null;
            return false;
        }

        /// <summary>
        /// A value set in code on the cell being edited replaces the editor's text.
        /// </summary>
        private void OnEditedCellValueSet(UltraGridCell cell)
        {
            if (cell != editCell)
            {
                return;
            }
            editText = editOriginal = cell.FormatValue(cell.Value);
            if (editor != null && editor.Text != editText)
            {
                suppressEditorEvents++;
                try
                {
                    SetEditorText(editText);
                }
                finally
                {
                    suppressEditorEvents--;
                }
            }
        }

        /// <summary>
        /// Makes cell active and starts a session on it, unless BeforeEnterEditMode is cancelled.
        /// </summary>
        private bool BeginEditSession(UltraGridCell cell)
        {
            if (editCell != null && !ExitEditMode(false))
            {
                return false;
            }
            if (activeCell != cell)
            {
                Activate(cell.Row, cell, false);
                if (activeCell != cell)
                {
                    return false;
                }
            }
            CancelEventArgs args = new CancelEventArgs();
            eventDepth++;
            try
            {
                CancelEventHandler handler = BeforeEnterEditMode;
                if (handler != null)
                {
                    handler(this, args);
                }
            }
            finally
            {
                eventDepth--;
            }
            if (args.Cancel)
            {
                return false;
            }
            editCell = cell;
            editText = editOriginal = cell.FormatValue(cell.Value);
            return true;
        }

        /// <summary>
        /// Opens the editor of a text, integer or drop-down cell that allows editing.
        /// </summary>
        private void BeginEditMode(UltraGridCell cell, string initialText, bool dropDown)
        {
            if (cell == null || cell.EffectiveActivation != Activation.AllowEdit)
            {
                return;
            }
            CellKind kind = cell.Column.Kind;
            if (kind != CellKind.Text && kind != CellKind.Integer && kind != CellKind.List)
            {
                return;
            }
            if (editCell == cell && editor != null)
            {
                if (dropDown)
                {
                    OpenDropDown();
                }
                return;
            }
            if (!BeginEditSession(cell))
            {
                return;
            }
            editor = CreateEditor(cell);
            view.Controls.Add(editor);
            PositionEditor();
            if (editor == null)
            {
                return;
            }
            editor.Focus();
            if (initialText != null)
            {
                editor.Text = initialText;
                TextBoxBase box = editor as TextBoxBase;
                if (box != null)
                {
                    box.SelectionStart = box.TextLength;
                }
            }
            if (dropDown)
            {
                OpenDropDown();
            }
        }

        /// <summary>
        /// Ends the session. BeforeExitEditMode is raised first; when it is cancelled the session
        /// goes on and false is returned, unless force is set, in which case the edit is dropped.
        /// Otherwise a changed text that fits the column is committed to Value.
        /// </summary>
        internal bool ExitEditMode(bool force)
        {
            if (editCell == null)
            {
                return true;
            }
            if (exiting)
            {
                return false;
            }
            exiting = true;
            eventDepth++;
            try
            {
                UltraGridCell cell = editCell;
                BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs();
                BeforeExitEditModeEventHandler handler = BeforeExitEditMode;
                if (handler != null)
                {
                    handler(this, args);
                }
                if (args.Cancel && !force)
                {
                    return false;
                }
                object value = null;
                bool commit = !args.Cancel && editCell == cell && editText != editOriginal && TryParseEditText(cell, editText, out value);
                CloseEditor();
                if (commit)
                {
                    cell.Value = value;
                }
                else
                {
                    InvalidateRow(cell.Row);
                }
                return true;
            }
            finally
            {
                eventDepth--;
                exiting = false;
            }
        }

        private void CancelEditMode()
        {
            UltraGridCell cell = editCell;
            CloseEditor();
            if (cell != null)
            {
                InvalidateRow(cell.Row);
            }
        }

        /// <summary>
        /// Ends the session without committing and removes the editor.
        /// </summary>
        private void CloseEditor()
        {
            Control old = editor;
            editor = null;
            editCell = null;
            editText = null;
            editOriginal = null;
            if (old == null)
            {
                return;
            }
            old.TextChanged -= OnEditorTextChanged;
            old.KeyDown -= OnEditorKeyDown;
            old.Leave -= OnEditorLeave;
            ComboBox combo = old as ComboBox;
            if (combo != null)
            {
                combo.DropDown -= OnEditorDropDown;
            }
            old.Visible = false;
            // The editor may be closing from inside one of its own events, so it is removed later.
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    view.Controls.Remove(old);
                    old.Dispose();
                });
            }
            else
            {
                view.Controls.Remove(old);
                old.Dispose();
            }
        }

        private void ToggleCheckBox(UltraGridCell cell)
        {
            if (!BeginEditSession(cell))
            {
                return;
            }
            editText = (!UltraGridCell.ToBool(editText)).ToString();
            InvalidateRow(cell.Row);
            RaiseCellChange(cell);
            ExitEditMode(true);
        }

        private void RaiseCellChange(UltraGridCell cell)
        {
            eventDepth++;
            try
            {
                Raise(CellChange, new CellEventArgs(cell));
            }
            finally
            {
                eventDepth--;
            }
        }

        /// <summary>
        /// The value text stands for in cell's column; false when the text does not fit
        /// (not a number in an Integer cell, not in the list of a DropDownList or DropDownValidate
        /// cell), in which case the edit is dropped.
        /// </summary>
        private static bool TryParseEditText(UltraGridCell cell, string text, out object value)
        {
            value = null;
            switch (cell.Column.Kind)
            {
                case CellKind.CheckBox:
                    value = UltraGridCell.ToBool(text);
                    return true;
                case CellKind.Integer:
                    if (text.Trim().Length == 0)
                    {
                        value = DBNull.Value;
                        return true;
                    }
                    long number;
                    if (!long.TryParse(text.Trim(), out number))
                    {
                        return false;
                    }
                    if (cell.Column.MaxValue != null)
                    {
                        number = Math.Min(number, Convert.ToInt64(cell.Column.MaxValue));
                    }
                    if (cell.Column.MinValue != null)
                    {
                        number = Math.Max(number, Convert.ToInt64(cell.Column.MinValue));
                    }
                    value = number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : number;
                    return true;
                case CellKind.List:
                    ValueList list = cell.EffectiveValueList;
                    ValueListItem item = list == null ? null : list.FindByText(text);
                    if (item != null)
                    {
                        value = item.DataValue;
                        return true;
                    }
                    if (list == null || cell.Column.Style == ColumnStyle.DropDown)
                    {
                        value = text;
                        return true;
                    }
                    return false;
                default:
                    value = text;
                    return true;
            }
        }

        private Control CreateEditor(UltraGridCell cell)
        {
            Control control;
            if (cell.Column.Kind == CellKind.List)
            {
                EditorComboBox combo = new EditorComboBox();
                combo.DropDownStyle = cell.Column.Style == ColumnStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                ValueList list = cell.EffectiveValueList;
                if (list != null)
                {
                    foreach (ValueListItem item in list.ValueListItems)
                    {
                        combo.Items.Add(item.DisplayText);
                    }
                }
                combo.DropDown += OnEditorDropDown;
                control = combo;
            }
            else
            {
                EditorTextBox box = new EditorTextBox();
                box.BorderStyle = BorderStyle.FixedSingle;
                if (cell.Column.MaxLength > 0)
                {
                    box.MaxLength = cell.Column.MaxLength;
                }
                box.NumbersOnly = cell.Column.Kind == CellKind.Integer;
                control = box;
            }
            control.Font = view.Font;
            editor = control;
            SetEditorText(editText);
            control.TextChanged += OnEditorTextChanged;
            control.KeyDown += OnEditorKeyDown;
            control.Leave += OnEditorLeave;
            return control;
        }

        private void SetEditorText(string text)
        {
            ComboBox combo = editor as ComboBox;
            if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                combo.SelectedIndex = combo.FindStringExact(text);
            }
            else
            {
                editor.Text = text;
            }
        }

        private void PositionEditor()
        {
            if (editor == null || editCell == null)
            {
                return;
            }
            int column = ViewColumnOf(editCell.Column);
            Rectangle bounds = column < 0 ? Rectangle.Empty : view.GetCellDisplayRectangle(column, editCell.Row.Index, false);
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                ExitEditMode(true);
                return;
            }
            editor.Bounds = bounds;
        }

        private void OpenDropDown()
        {
            ComboBox combo = editor as ComboBox;
            if (combo != null)
            {
                combo.DroppedDown = true;
            }
        }

        private void FocusEditor()
        {
            if (editor != null && editor.CanFocus)
            {
                editor.Focus();
            }
        }

        private void OnEditorTextChanged(object sender, EventArgs e)
        {
            if (suppressEditorEvents > 0 || editCell == null || sender != editor)
            {
                return;
            }
            editText = editor.Text;
            RaiseCellChange(editCell);
        }

        private void OnEditorDropDown(object sender, EventArgs e)
        {
            if (editCell == null || sender != editor)
            {
                return;
            }
            CancelableCellEventArgs args = new CancelableCellEventArgs(editCell);
            eventDepth++;
            try
            {
                Raise(BeforeCellListDropDown, args);
            }
            finally
            {
                eventDepth--;
            }
            if (args.Cancel)
            {
                ComboBox combo = (ComboBox)sender;
                BeginInvoke((MethodInvoker)delegate { combo.DroppedDown = false; });
            }
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo != null && combo.DroppedDown)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    e.Handled = e.SuppressKeyPress = true;
                    if (ExitEditMode(false))
                    {
                        view.Focus();
                    }
                    break;
                case Keys.Escape:
                    e.Handled = e.SuppressKeyPress = true;
                    CancelEditMode();
                    view.Focus();
                    break;
                case Keys.Up:
                case Keys.Down:
                    if (combo == null)
                    {
                        e.Handled = true;
                        UltraGridCell cell = editCell;
                        if (ExitEditMode(false))
                        {
                            view.Focus();
                            int index = cell.Row.Index + (e.KeyCode == Keys.Up ? -1 : 1);
                            if (index >= 0 && index < rows.Count)
                            {
                                ActiveCell = rows[index].Cells[cell.Column];
                            }
                        }
                    }
                    break;
            }
        }

        private void OnEditorLeave(object sender, EventArgs e)
        {
            if (eventDepth > 0 || exiting || editCell == null || sender != editor)
            {
                return;
            }
            if (!ExitEditMode(false) && IsHandleCreated)
            {
                // The edit goes on: the focus is given back once the move that took it is over.
                refocusPending = true;
                BeginInvoke((MethodInvoker)delegate
                {
                    refocusPending = false;
                    FocusEditor();
                });
            }
        }

        /// <summary>
        /// The text editor. Enter, Escape, Up and Down reach its KeyDown instead of the view, and
        /// an Integer cell's editor takes only digits and a minus sign.
        /// </summary>
        private sealed class EditorTextBox : TextBox
        {
            internal bool NumbersOnly { get; set; }

            protected override bool IsInputKey(Keys keyData)
            {
                return IsEditorKey(keyData) || base.IsInputKey(keyData);
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                if (NumbersOnly && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// The drop-down editor. Enter and Escape reach its KeyDown instead of the view.
        /// </summary>
        private sealed class EditorComboBox : ComboBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                return IsEditorKey(keyData) || base.IsInputKey(keyData);
            }

            /// <summary>
            /// Mono raises no TextChanged when a pick changes a DropDownList's text, as .NET does,
            /// so a pick would raise no CellChange.
            /// </summary>
            protected override void OnSelectedIndexChanged(EventArgs e)
            {
                base.OnSelectedIndexChanged(e);
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    OnTextChanged(EventArgs.Empty);
                }
            }
        }

        private static bool IsEditorKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Enter:
                case Keys.Escape:
                case Keys.Up:
                case Keys.Down:
                    return (keyData & (Keys.Alt | Keys.Control)) == Keys.None;
                default:
                    return false;
            }
        }
    }
}
