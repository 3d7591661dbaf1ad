// Stand-in for the Infragistics control library: replaces Infragistics.Win.TextOrientationInfo,
// built on System.Windows.Forms. Headers are drawn horizontally, so it is only kept.
namespace Infragistics.Win
{
    public class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection)
        {
            Degrees = degrees;
            FlowDirection = flowDirection;
        }

        internal int Degrees { get; private set; }

        internal TextFlowDirection FlowDirection { get; private set; }
    }
}
