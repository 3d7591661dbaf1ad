// Stand-in for the Infragistics control library: the grid's UI elements
// (Infragistics.Win.UltraWinGrid.RowUIElement, UltraGridUIElement, and the cell and header
// elements), built on System.Windows.Forms. The grid makes them for the part under the mouse and
// passes them to MouseEnterElement and MouseLeaveElement.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The element of the whole grid; its context is the grid.
    /// </summary>
    public class UltraGridUIElement : ControlUIElementBase
    {
        internal UltraGridUIElement(UltraGrid grid)
            : base(grid)
        {
        }
    }

    /// <summary>
    /// A row; the element of each of its cells and of its row selector lies inside it.
    /// </summary>
    public class RowUIElement : UIElement
    {
        internal RowUIElement(UIElement parent, UltraGridRow row)
            : base(parent, row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }

    /// <summary>
    /// A cell; its context is the cell.
    /// </summary>
    internal class CellUIElement : UIElement
    {
        internal CellUIElement(RowUIElement parent, UltraGridCell cell)
            : base(parent, cell)
        {
        }
    }

    /// <summary>
    /// A column header; its context is the ColumnHeader.
    /// </summary>
    internal class HeaderUIElement : UIElement
    {
        internal HeaderUIElement(UIElement parent, ColumnHeader header)
            : base(parent, header)
        {
        }
    }
}
