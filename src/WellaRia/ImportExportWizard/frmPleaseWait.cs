/*
 * Shows a borderless please-wait window with a marquee progress bar over a gray gradient
 * background.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WellaRia.ImportExportWizard
{
    public partial class frmPleaseWait : Form
    {
        public frmPleaseWait()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The gradient fills the whole client area before base.OnPaint runs, so Paint handlers
        /// draw on top of it, and the brush is disposed after each fill.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            using (LinearGradientBrush b = new LinearGradientBrush(r, Color.SlateGray, Color.DarkGray, 30F))
                e.Graphics.FillRectangle(b, r);
            base.OnPaint(e);
        }
    }
}
