// Stand-in for DevComponents DotNetBar's TextBoxX (DevComponents.DotNetBar.Controls): a Windows Forms TextBox
// with a Border style holder.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public partial class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public TextBoxX()
        {
        }

        /// <summary>Border style (kept).</summary>
        public ElementStyle Border { get { return border; } }
    }
}
