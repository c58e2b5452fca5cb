// Stand-in for DevComponents DotNetBar's PanelControl: a Windows Forms Panel painted with an ElementStyle
// (back colours, border, corners) over its CanvasColor.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public partial class PanelControl : Panel
    {
        private readonly ElementStyle style = new ElementStyle();
        private readonly ElementStyle styleMouseDown = new ElementStyle();
        private readonly ElementStyle styleMouseOver = new ElementStyle();
        private Color canvasColor = SystemColors.Control;

        public PanelControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            style.StyleChanged += delegate { Invalidate(); };
        }

        /// <summary>Colour under the rounded corners; the panel's back colour.</summary>
        public Color CanvasColor
        {
            get { return canvasColor; }
            set { canvasColor = value; BackColor = value; }
        }

        /// <summary>Visual style (kept; painting follows Style).</summary>
        public eDotNetBarStyle ColorSchemeStyle { get; set; } = eDotNetBarStyle.Office2007;

        public ElementStyle Style { get { return style; } }
        public ElementStyle StyleMouseDown { get { return styleMouseDown; } }
        public ElementStyle StyleMouseOver { get { return styleMouseOver; } }

        /// <summary>Room the border takes on each side.</summary>
        protected Padding BorderPadding
        {
            get
            {
                return new Padding(
                    style.BorderLeft == eStyleBorderType.None ? 0 : Math.Max(1, style.BorderLeftWidth),
                    style.BorderTop == eStyleBorderType.None ? 0 : Math.Max(1, style.BorderTopWidth),
                    style.BorderRight == eStyleBorderType.None ? 0 : Math.Max(1, style.BorderRightWidth),
                    style.BorderBottom == eStyleBorderType.None ? 0 : Math.Max(1, style.BorderBottomWidth));
            }
        }

        /// <summary>Bounds the style's background and border are painted in.</summary>
        protected virtual Rectangle StyleBounds
        {
            get { return ClientRectangle; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            style.PaintBackground(e.Graphics, StyleBounds);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            style.PaintBorder(e.Graphics, StyleBounds);
        }
    }
}
