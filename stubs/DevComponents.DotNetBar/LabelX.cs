// Stand-in for DevComponents DotNetBar's LabelX: a Windows Forms Label that also paints its BackgroundStyle
// (back colours and border).
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public partial class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public LabelX()
        {
            backgroundStyle.StyleChanged += delegate { Invalidate(); };
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        /// <summary>Visual style (kept).</summary>
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.Office2007;

        /// <summary>Colour of the line drawn under a single-line label (kept).</summary>
        public Color SingleLineColor { get; set; } = SystemColors.ControlDark;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            backgroundStyle.PaintBackground(e.Graphics, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            backgroundStyle.PaintBorder(e.Graphics, ClientRectangle);
        }
    }
}
