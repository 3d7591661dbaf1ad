// Stand-in for the Infragistics control library: replaces Infragistics.Win.Appearance and
// FontData, built on System.Windows.Forms. An appearance holds colours, a font description and
// images; the control that owns it repaints when it changes.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class Appearance
    {
        private Color backColor = Color.Empty;
        private Color backColor2 = Color.Empty;
        private Color foreColor = Color.Empty;
        private GradientStyle backGradientStyle;
        private Alpha themedElementAlpha;
        private FontData fontData;
        private object image;
        private Image imageBackground;
        private ImageBackgroundStyle imageBackgroundStyle;

        internal event EventHandler Changed;

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; OnChanged(); }
        }

        public GradientStyle BackGradientStyle
        {
            get { return backGradientStyle; }
            set { backGradientStyle = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public Alpha ThemedElementAlpha
        {
            get { return themedElementAlpha; }
            set { themedElementAlpha = value; OnChanged(); }
        }

        public FontData FontData
        {
            get
            {
                if (fontData == null)
                {
                    fontData = new FontData();
                    fontData.Changed += delegate { OnChanged(); };
                }
                return fontData;
            }
        }

        /// <summary>
        /// An Image, or the key of an image in the owning control's ImageList.
        /// </summary>
        public object Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public Image ImageBackground
        {
            get { return imageBackground; }
            set { imageBackground = value; OnChanged(); }
        }

        public ImageBackgroundStyle ImageBackgroundStyle
        {
            get { return imageBackgroundStyle; }
            set { imageBackgroundStyle = value; OnChanged(); }
        }

        public void ResetImage()
        {
            Image = null;
        }

        internal bool HasFont
        {
            get { return fontData != null && fontData.IsSet; }
        }

        /// <summary>
        /// The Image itself, or the image under its key in imageList; null when there is none.
        /// </summary>
        internal Image ResolveImage(ImageList imageList)
        {
            // An int index into the image list is neither an Image nor a string here, so this stub
            // resolves it to null, unlike Infragistics, whose Appearance.Image may also be given
            // as an index into the control's ImageList.
            Image direct = image as Image;
            if (direct != null)
            {
                return direct;
            }
            string key = image as string;
            if (!string.IsNullOrEmpty(key) && imageList != null && imageList.Images.ContainsKey(key))
            {
                return imageList.Images[key];
            }
            return null;
        }

        /// <summary>
        /// Fills bounds with the back colour, or with the vertical gradient to BackColor2.
        /// Returns false when no back colour is set.
        /// </summary>
        internal bool FillBackground(Graphics graphics, Rectangle bounds)
        {
            if (backColor.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return false;
            }
            if (backGradientStyle == GradientStyle.Vertical && !backColor2.IsEmpty)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, backColor, backColor2, LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(brush, bounds);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    graphics.FillRectangle(brush, bounds);
                }
            }
            return true;
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class FontData
    {
        private string boldAsString;
        private string name;
        private float sizeInPoints;

        internal event EventHandler Changed;

        /// <summary>
        /// "True", "False" or "Default".
        /// </summary>
        public string BoldAsString
        {
            get { return boldAsString; }
            set { boldAsString = value; OnChanged(); }
        }

        public string Name
        {
            get { return name; }
            set { name = value; OnChanged(); }
        }

        public float SizeInPoints
        {
            get { return sizeInPoints; }
            set { sizeInPoints = value; OnChanged(); }
        }

        internal bool IsSet
        {
            get { return !string.IsNullOrEmpty(name) || sizeInPoints > 0 || IsBold; }
        }

        private bool IsBold
        {
            get { return string.Equals(boldAsString, "True", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// A new font from baseFont with this description's name, size and boldness applied.
        /// </summary>
        internal Font CreateFont(Font baseFont)
        {
            string family = string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name;
            float size = sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints;
            FontStyle style = IsBold ? baseFont.Style | FontStyle.Bold : baseFont.Style;
            return new Font(family, size, style, GraphicsUnit.Point);
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
