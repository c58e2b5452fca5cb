// Stand-in for DevComponents DotNetBar's TabStrip: the row of tab headers across the top of a TabControl;
// clicking a header selects its tab.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    [ToolboxItem(false)]
    public partial class TabStrip : Control
    {
        private const int TabPadding = 12;
        private const int TabRowMargin = 8;
        private readonly TabControl owner;

        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        internal TabStrip(TabControl owner)
        {
            this.owner = owner;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            TabStop = false;
        }

        private int RowHeight
        {
            get { return Math.Max(owner.Font.Height, owner.SelectedTabFont.Height) + TabRowMargin; }
        }

        internal int GetPreferredHeight(int width)
        {
            int rows = 1;
            foreach (Rectangle bounds in LayoutTabs(width).Values)
                rows = Math.Max(rows, bounds.Bottom / RowHeight);
            return rows * RowHeight + 2;
        }

        /// <summary>Header bounds of each tab, laid out from the reading side; several rows when MultiLine.</summary>
        private Dictionary<TabItem, Rectangle> LayoutTabs(int width)
        {
            // Headers always run across the top in this stub, whereas DotNetBar can also place
            // them along the bottom or the sides.
            Dictionary<TabItem, Rectangle> result = new Dictionary<TabItem, Rectangle>();
            bool rightToLeft = owner.RightToLeft == RightToLeft.Yes;
            int x = 0;
            int row = 0;
            foreach (TabItem tab in owner.Tabs)
            {
                Font font = tab == owner.SelectedTab ? owner.SelectedTabFont : owner.Font;
                int tabWidth = TextRenderer.MeasureText(tab.Text, font).Width + TabPadding;
                // Only MultiLine wraps to a new row. In other layouts, tabs wider than the strip
                // run past its edge, since this stub has none of DotNetBar's scroll buttons.
                if (owner.TabLayoutType == eTabLayoutType.MultiLine && x > 0 && x + tabWidth > width)
                {
                    x = 0;
                    row++;
                }
                int left = rightToLeft ? width - x - tabWidth : x;
                result[tab] = new Rectangle(left, row * RowHeight, tabWidth, RowHeight);
                x += tabWidth;
            }
            return result;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            foreach (KeyValuePair<TabItem, Rectangle> entry in LayoutTabs(Width))
            {
                if (entry.Value.Contains(e.Location))
                {
                    owner.SelectByUser(entry.Key);
                    return;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.Clear(owner.BackColor);
            bool rightToLeft = owner.RightToLeft == RightToLeft.Yes;
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if (rightToLeft)
                flags |= TextFormatFlags.RightToLeft;
            using (Pen border = new Pen(SystemColors.ControlDark))
            {
                foreach (KeyValuePair<TabItem, Rectangle> entry in LayoutTabs(Width))
                {
                    bool selected = entry.Key == owner.SelectedTab;
                    Rectangle bounds = entry.Value;
                    int inset = selected ? 0 : 3;
                    Rectangle fill = new Rectangle(bounds.X, bounds.Y + inset, bounds.Width - 1, bounds.Height - inset);
                    using (Brush brush = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
                        graphics.FillRectangle(brush, fill);
                    graphics.DrawRectangle(border, fill);
                    TextRenderer.DrawText(graphics, entry.Key.Text, selected ? owner.SelectedTabFont : owner.Font, fill, owner.ForeColor, flags);
                }
                graphics.DrawLine(border, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
