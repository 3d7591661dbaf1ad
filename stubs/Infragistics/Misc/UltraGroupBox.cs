// Stand-in for the Infragistics control library: replaces Infragistics.Win.Misc.UltraGroupBox,
// built on System.Windows.Forms. It is a plain GroupBox that designers can initialize.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
