// Stand-in for DevComponents DotNetBar's ElementStyle: the style (back colours, borders, corners, text
// colour and alignment) a panel or label is painted with. Each change raises StyleChanged so the owner repaints.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public partial class ElementStyle
    {
        private Color backColor = Color.Empty;
        private Color backColor2 = Color.Empty;
        private int backColorGradientAngle;
        private eColorSchemePart backColor2SchemePart;
        private Color borderColor = Color.Empty;
        /// <summary>
        /// BorderColor2 and BorderColor2SchemePart are only stored in this stub, and PaintBorder
        /// always draws in the one colour from BorderColor; DotNetBar's ElementStyle uses
        /// BorderColor2 as the end colour of a gradient border.
        /// </summary>
        private Color borderColor2 = Color.Empty;
        private eColorSchemePart borderColorSchemePart;
        private eColorSchemePart borderColor2SchemePart;
        private eStyleBorderType borderTop;
        private eStyleBorderType borderBottom;
        private eStyleBorderType borderLeft;
        private eStyleBorderType borderRight;
        private int borderTopWidth;
        private int borderBottomWidth;
        private int borderLeftWidth;
        private int borderRightWidth;
        private int cornerDiameter;
        private eCornerType cornerType;
        private eStyleTextAlignment textAlignment;
        private eStyleTextAlignment textLineAlignment = eStyleTextAlignment.Center;
        private Color textColor = Color.Empty;
        private eColorSchemePart textColorSchemePart;
        private System.Drawing.Point textShadowOffset;
        private bool wordWrap;
        private string styleClass = "";
        /// <summary>
        /// The four paddings are only stored in this stub: PaintBackground, PaintBorder and
        /// PaintText all work on the full bounds they are given. DotNetBar's ElementStyle insets
        /// the element's content by these paddings.
        /// </summary>
        private int paddingTop;
        private int paddingBottom;
        private int paddingLeft;
        private int paddingRight;

        public ElementStyle()
        {
        }

        /// <summary>Raised when any property changes.</summary>
        public event EventHandler StyleChanged;

        public Color BackColor { get { return backColor; } set { backColor = value; OnStyleChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnStyleChanged(); } }
        public int BackColorGradientAngle { get { return backColorGradientAngle; } set { backColorGradientAngle = value; OnStyleChanged(); } }
        public eColorSchemePart BackColor2SchemePart { get { return backColor2SchemePart; } set { backColor2SchemePart = value; OnStyleChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnStyleChanged(); } }
        public Color BorderColor2 { get { return borderColor2; } set { borderColor2 = value; OnStyleChanged(); } }
        public eColorSchemePart BorderColorSchemePart { get { return borderColorSchemePart; } set { borderColorSchemePart = value; OnStyleChanged(); } }
        public eColorSchemePart BorderColor2SchemePart { get { return borderColor2SchemePart; } set { borderColor2SchemePart = value; OnStyleChanged(); } }
        public eStyleBorderType BorderTop { get { return borderTop; } set { borderTop = value; OnStyleChanged(); } }
        public eStyleBorderType BorderBottom { get { return borderBottom; } set { borderBottom = value; OnStyleChanged(); } }
        public eStyleBorderType BorderLeft { get { return borderLeft; } set { borderLeft = value; OnStyleChanged(); } }
        public eStyleBorderType BorderRight { get { return borderRight; } set { borderRight = value; OnStyleChanged(); } }
        public int BorderTopWidth { get { return borderTopWidth; } set { borderTopWidth = value; OnStyleChanged(); } }
        public int BorderBottomWidth { get { return borderBottomWidth; } set { borderBottomWidth = value; OnStyleChanged(); } }
        public int BorderLeftWidth { get { return borderLeftWidth; } set { borderLeftWidth = value; OnStyleChanged(); } }
        public int BorderRightWidth { get { return borderRightWidth; } set { borderRightWidth = value; OnStyleChanged(); } }
        public int CornerDiameter { get { return cornerDiameter; } set { cornerDiameter = value; OnStyleChanged(); } }
        public eCornerType CornerType { get { return cornerType; } set { cornerType = value; OnStyleChanged(); } }
        public eStyleTextAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; OnStyleChanged(); } }
        public eStyleTextAlignment TextLineAlignment { get { return textLineAlignment; } set { textLineAlignment = value; OnStyleChanged(); } }
        public Color TextColor { get { return textColor; } set { textColor = value; OnStyleChanged(); } }
        public eColorSchemePart TextColorSchemePart { get { return textColorSchemePart; } set { textColorSchemePart = value; OnStyleChanged(); } }
        public System.Drawing.Point TextShadowOffset { get { return textShadowOffset; } set { textShadowOffset = value; OnStyleChanged(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnStyleChanged(); } }

        public int PaddingTop { get { return paddingTop; } set { paddingTop = value; OnStyleChanged(); } }
        public int PaddingBottom { get { return paddingBottom; } set { paddingBottom = value; OnStyleChanged(); } }
        public int PaddingLeft { get { return paddingLeft; } set { paddingLeft = value; OnStyleChanged(); } }
        public int PaddingRight { get { return paddingRight; } set { paddingRight = value; OnStyleChanged(); } }

        /// <summary>Name of the style (kept).</summary>
        public string Name { get; set; } = "";

        /// <summary>Description of the style (kept).</summary>
        public string Description { get; set; } = "";

        /// <summary>Name of the style class this style takes its defaults from (kept, not looked up).</summary>
        public string Class { get { return styleClass; } set { styleClass = value ?? ""; OnStyleChanged(); } }

        protected virtual void OnStyleChanged()
        {
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The colour set directly, else the scheme part's colour, else the fallback.</summary>
        internal static Color Pick(Color color, eColorSchemePart part, Color fallback)
        {
            if (!color.IsEmpty)
                return color;
            Color schemeColor = ColorScheme.GetColor(part);
            return schemeColor.IsEmpty ? fallback : schemeColor;
        }

        internal Color GetTextColor(Color fallback)
        {
            return Pick(textColor, textColorSchemePart, fallback);
        }

        internal bool HasBorder
        {
            get { return borderTop != eStyleBorderType.None || borderBottom != eStyleBorderType.None || borderLeft != eStyleBorderType.None || borderRight != eStyleBorderType.None; }
        }

        internal static StringAlignment ToStringAlignment(eStyleTextAlignment alignment, bool rightToLeft)
        {
            switch (alignment)
            {
                case eStyleTextAlignment.Center:
                    return StringAlignment.Center;
                case eStyleTextAlignment.Far:
                    return rightToLeft ? StringAlignment.Near : StringAlignment.Far;
                default:
                    return rightToLeft ? StringAlignment.Far : StringAlignment.Near;
            }
        }

        /// <summary>Outline of the bounds, rounded when CornerType is Rounded.</summary>
        internal GraphicsPath GetOutline(Rectangle bounds)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = Math.Min(cornerDiameter * 2, Math.Min(bounds.Width, bounds.Height));
            if (cornerType != eCornerType.Rounded || diameter <= 1)
            {
                path.AddRectangle(bounds);
                return path;
            }
            path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>Fills the bounds with BackColor (to BackColor2 as a gradient) when a back colour is set.</summary>
        internal void PaintBackground(Graphics graphics, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            Color first = backColor;
            Color second = Pick(backColor2, backColor2SchemePart, Color.Empty);
            if (first.IsEmpty && second.IsEmpty)
                return;
            if (first.IsEmpty)
                first = second;
            if (second.IsEmpty)
                second = first;
            using (GraphicsPath path = GetOutline(bounds))
            using (Brush brush = first == second ? (Brush)new SolidBrush(first) : new LinearGradientBrush(bounds, first, second, backColorGradientAngle))
                graphics.FillPath(brush, path);
        }

        /// <summary>Draws the sides whose border type is set, in BorderColor (or its scheme part).</summary>
        internal void PaintBorder(Graphics graphics, Rectangle bounds)
        {
            if (!HasBorder || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            Color color = Pick(borderColor, borderColorSchemePart, SystemColors.ControlDark);
            Rectangle inner = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            bool allSides = borderTop != eStyleBorderType.None && borderBottom != eStyleBorderType.None
                && borderLeft != eStyleBorderType.None && borderRight != eStyleBorderType.None;
            if (allSides)
            {
                using (Pen pen = new Pen(color, Math.Max(1, borderTopWidth)))
                using (GraphicsPath path = GetOutline(inner))
                {
                    SmoothingMode mode = graphics.SmoothingMode;
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    graphics.DrawPath(pen, path);
                    graphics.SmoothingMode = mode;
                }
                return;
            }
            DrawSide(graphics, color, borderTop, borderTopWidth, inner.Left, inner.Top, inner.Right, inner.Top);
            DrawSide(graphics, color, borderBottom, borderBottomWidth, inner.Left, inner.Bottom, inner.Right, inner.Bottom);
            DrawSide(graphics, color, borderLeft, borderLeftWidth, inner.Left, inner.Top, inner.Left, inner.Bottom);
            DrawSide(graphics, color, borderRight, borderRightWidth, inner.Right, inner.Top, inner.Right, inner.Bottom);
        }

        private static void DrawSide(Graphics graphics, Color color, eStyleBorderType type, int width, int x1, int y1, int x2, int y2)
        {
            if (type == eStyleBorderType.None)
                return;
            using (Pen pen = new Pen(color, Math.Max(1, width)))
                graphics.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>Draws text in the style's text colour and alignment.</summary>
        internal void PaintText(Graphics graphics, string text, Font font, Rectangle bounds, Color fallbackColor, bool rightToLeft)
        {
            if (string.IsNullOrEmpty(text) || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(GetTextColor(fallbackColor)))
            {
                format.Alignment = ToStringAlignment(textAlignment, rightToLeft);
                format.LineAlignment = ToStringAlignment(textLineAlignment, false);
                if (rightToLeft)
                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                if (!wordWrap)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
                graphics.DrawString(text, font, brush, bounds, format);
            }
        }
    }
}
