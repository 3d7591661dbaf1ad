// Stand-in for the Infragistics control library: the Infragistics.Win.UltraWinGrid event
// arguments and handlers the program uses, built on System.Windows.Forms.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class CancelableCellEventArgs : CancelEventArgs
    {
        internal CancelableCellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
    }

    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    public class ClickCellEventArgs : EventArgs
    {
        internal ClickCellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
    }

    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    public class AfterHeaderCheckStateChangedEventArgs : EventArgs
    {
        internal AfterHeaderCheckStateChangedEventArgs(RowsCollection rows)
        {
            Rows = rows;
        }

        public RowsCollection Rows { get; private set; }
    }

    public delegate void AfterHeaderCheckStateChangedEventHandler(object sender, AfterHeaderCheckStateChangedEventArgs e);

    public class RowEventArgs : EventArgs
    {
        internal RowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);

    /// <summary>
    /// Carries only Cancel; the Infragistics arguments also have ForceExit and
    /// CancellingEditOperation, so a handler here cannot tell a forced exit.
    /// </summary>
    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        internal BeforeExitEditModeEventArgs()
        {
        }
    }

    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    /// <summary>
    /// Carries no Type, unlike Infragistics, whose arguments tell which kind of object's selection
    /// changed.
    /// </summary>
    public class AfterSelectChangeEventArgs : EventArgs
    {
        internal AfterSelectChangeEventArgs()
        {
        }
    }

    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
}
