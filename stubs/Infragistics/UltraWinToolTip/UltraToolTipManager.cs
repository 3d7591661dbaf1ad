// Stand-in for the Infragistics control library: replaces
// Infragistics.Win.UltraWinToolTip.UltraToolTipManager and UltraToolTipInfo, built on
// System.Windows.Forms.ToolTip. The manager keeps one tooltip per control and shows it, on
// request, next to the mouse.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
            ToolTipImage = toolTipImage;
            ToolTipTitle = toolTipTitle;
            Enabled = enabled;
        }

        internal string ToolTipText { get; private set; }

        internal ToolTipImage ToolTipImage { get; private set; }

        internal string ToolTipTitle { get; private set; }

        internal DefaultableBoolean Enabled { get; private set; }
    }

    public class UltraToolTipManager : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        private Control shownOn;

        /// <summary>
        /// Gives control this tooltip; null takes its tooltip away.
        /// </summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            if (info == null)
            {
                infos.Remove(control);
            }
            else
            {
                infos[control] = info;
            }
        }

        /// <summary>
        /// Shows control's tooltip next to the mouse. Nothing happens when the control has no
        /// enabled tooltip or is not on screen.
        /// </summary>
        public void ShowToolTip(Control control)
        {
            UltraToolTipInfo info;
            if (control == null || !infos.TryGetValue(control, out info) || info.Enabled == DefaultableBoolean.False)
            {
                return;
            }
            if (!control.IsHandleCreated || !control.Visible)
            {
                return;
            }
            HideToolTip();
            toolTip.ToolTipTitle = info.ToolTipTitle ?? string.Empty;
            toolTip.ToolTipIcon = ToIcon(info.ToolTipImage);
            Point location = control.PointToClient(Cursor.Position);
            location.Offset(12, 20);
            toolTip.Show(info.ToolTipText ?? string.Empty, control, location);
            shownOn = control;
        }

        /// <summary>
        /// Hides the tooltip shown last, if any.
        /// </summary>
        public void HideToolTip()
        {
            if (shownOn == null)
            {
                return;
            }
            if (!shownOn.IsDisposed)
            {
                toolTip.Hide(shownOn);
            }
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private static ToolTipIcon ToIcon(ToolTipImage image)
        {
            switch (image)
            {
                case ToolTipImage.Error:
                    return ToolTipIcon.Error;
                case ToolTipImage.Warning:
                    return ToolTipIcon.Warning;
                default:
                    return ToolTipIcon.Info;
            }
        }
    }
}
