// Stand-in for the Infragistics control library: the Infragistics.Win enums the program uses,
// built on System.Windows.Forms. Members named Default or None are the unset values.
namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum GradientStyle
    {
        None,
        Vertical
    }

    public enum Alpha
    {
        Default,
        Transparent
    }

    public enum TextFlowDirection
    {
        Horizontal
    }

    public enum ToolTipImage
    {
        Info,
        Error,
        Warning
    }

    public enum ImageBackgroundStyle
    {
        Default,
        Stretched
    }
}
