// Stand-in for DevComponents DotNetBar's TabControlPanel: the Windows Forms Panel a TabItem shows, painted
// with its Style (two-colour gradient and a border on the chosen sides).
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public partial class TabControlPanel : Panel
    {
        private readonly TabPanelStyle style = new TabPanelStyle();

        public TabControlPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            style.StyleChanged += delegate { Invalidate(); };
        }

        /// <summary>The tab that shows this panel.</summary>
        public TabItem TabItem { get; set; }

        public TabPanelStyle Style { get { return style; } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle bounds = ClientRectangle;
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            Color first = style.BackColor1.Color;
            Color second = style.BackColor2.Color;
            if (first.IsEmpty && second.IsEmpty)
                return;
            if (first.IsEmpty)
                first = second;
            if (second.IsEmpty)
                second = first;
            using (Brush brush = first == second ? (Brush)new SolidBrush(first) : new LinearGradientBrush(bounds, first, second, style.GradientAngle))
                e.Graphics.FillRectangle(brush, bounds);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Any Border value other than None draws the same plain one-pixel line in this stub,
            // whereas DotNetBar draws each border type in its own look.
            if (style.Border == eBorderType.None)
                return;
            Color color = style.BorderColor.Color.IsEmpty ? SystemColors.ControlDark : style.BorderColor.Color;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Pen pen = new Pen(color))
            {
                // Only the Left, Right and Bottom flags of BorderSide are drawn, so a Top flag
                // draws nothing in this stub, unlike DotNetBar, which draws the top edge too.
                if ((style.BorderSide & eBorderSide.Left) != 0)
                    e.Graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                if ((style.BorderSide & eBorderSide.Right) != 0)
                    e.Graphics.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                if ((style.BorderSide & eBorderSide.Bottom) != 0)
                    e.Graphics.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
            }
        }
    }

    /// <summary>Style of a tab panel: gradient back colours and a border.</summary>
    public partial class TabPanelStyle
    {
        private eBorderType border;
        private eBorderSide borderSide;
        private int gradientAngle;

        public TabPanelStyle()
        {
            BackColor1 = new ColorEx(this);
            BackColor2 = new ColorEx(this);
            BorderColor = new ColorEx(this);
        }

        internal event System.EventHandler StyleChanged;

        public ColorEx BackColor1 { get; private set; }
        public ColorEx BackColor2 { get; private set; }
        public ColorEx BorderColor { get; private set; }
        public eBorderType Border { get { return border; } set { border = value; OnStyleChanged(); } }
        public eBorderSide BorderSide { get { return borderSide; } set { borderSide = value; OnStyleChanged(); } }
        public int GradientAngle { get { return gradientAngle; } set { gradientAngle = value; OnStyleChanged(); } }

        /// <summary>Whether text in the panel wraps (kept).</summary>
        public bool WordWrap { get; set; }

        internal void OnStyleChanged()
        {
            StyleChanged?.Invoke(this, System.EventArgs.Empty);
        }
    }

    /// <summary>A colour held by a style; setting it repaints the owner.</summary>
    public partial class ColorEx
    {
        private readonly TabPanelStyle owner;
        private Color color = Color.Empty;

        internal ColorEx(TabPanelStyle owner)
        {
            this.owner = owner;
        }

        public Color Color
        {
            get { return color; }
            set { color = value; owner?.OnStyleChanged(); }
        }
    }
}
