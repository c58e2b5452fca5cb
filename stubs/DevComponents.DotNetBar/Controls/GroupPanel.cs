// Stand-in for DevComponents DotNetBar's GroupPanel (DevComponents.DotNetBar.Controls): a PanelControl that
// shows its Text as a title at the top and lays its child controls out below the title. The designer places
// children relative to the area inside the title and border, so when the panel is created each child that is
// not docked is moved by that area's offset (docked children follow DisplayRectangle).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public partial class GroupPanel : PanelControl
    {
        private const int TitleMargin = 6;
        private const int ContentMargin = 2;
        private bool childrenPlaced;

        public GroupPanel()
        {
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>Height of the title strip; none when Text is empty.</summary>
        protected int TitleHeight
        {
            get { return string.IsNullOrEmpty(Text) ? 0 : Font.Height + TitleMargin; }
        }

        /// <summary>Room the title and border take on each side of the content.</summary>
        protected Padding ContentInset
        {
            get
            {
                Padding border = BorderPadding;
                return new Padding(
                    border.Left + ContentMargin,
                    Math.Max(TitleHeight, border.Top + ContentMargin),
                    border.Right + ContentMargin,
                    border.Bottom + ContentMargin);
            }
        }

        /// <summary>The client area below the title and inside the border.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle client = ClientRectangle;
                Padding inset = ContentInset;
                return new Rectangle(
                    client.X + inset.Left + Padding.Left,
                    client.Y + inset.Top + Padding.Top,
                    Math.Max(0, client.Width - inset.Horizontal - Padding.Horizontal),
                    Math.Max(0, client.Height - inset.Vertical - Padding.Vertical));
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (childrenPlaced)
                return;
            childrenPlaced = true;
            foreach (Control child in Controls)
                PlaceChild(child);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (childrenPlaced)
                PlaceChild(e.Control);
        }

        /// <summary>Moves a child that is not docked from content coordinates to client coordinates.</summary>
        private void PlaceChild(Control child)
        {
            if (child.Dock != DockStyle.None)
                return;
            Padding inset = ContentInset;
            child.Location = new Point(child.Left + inset.Left, child.Top + inset.Top);
        }

        /// <summary>The border runs round the content and the title sits on its top line.</summary>
        protected override Rectangle StyleBounds
        {
            get
            {
                Rectangle client = ClientRectangle;
                int offset = TitleHeight / 2;
                return new Rectangle(client.X, client.Y + offset, client.Width, Math.Max(0, client.Height - offset));
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (TitleHeight == 0)
                return;
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font);
            Rectangle titleBounds = new Rectangle(8, 0, Math.Max(0, ClientSize.Width - 16), TitleHeight);
            int width = Math.Min(titleBounds.Width, textSize.Width + 4);
            int x;
            switch (Style.TextAlignment)
            {
                case eStyleTextAlignment.Center:
                    x = titleBounds.X + (titleBounds.Width - width) / 2;
                    break;
                case eStyleTextAlignment.Far:
                    x = rightToLeft ? titleBounds.X : titleBounds.Right - width;
                    break;
                default:
                    x = rightToLeft ? titleBounds.Right - width : titleBounds.X;
                    break;
            }
            Rectangle textBounds = new Rectangle(x, 0, width, TitleHeight);
            using (Brush canvas = new SolidBrush(CanvasColor))
                e.Graphics.FillRectangle(canvas, textBounds);
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if (rightToLeft)
                flags |= TextFormatFlags.RightToLeft;
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, Style.GetTextColor(ForeColor), flags);
        }
    }
}
