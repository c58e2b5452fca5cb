// Stand-in for DevComponents DotNetBar's colour scheme (eColorSchemePart and the colours it names).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Part of the colour scheme a style takes a colour from.</summary>
    public enum eColorSchemePart
    {
        None,
        Border,
        ItemText,
        ItemPressedText,
        ItemPressedBackground2,
        MenuText,
        PanelText,
        PanelBorder,
        PanelBackground2,
        BarCaptionBackground,
        BarDockedBorder,
        BarDockedText,
        BarFloatingBorder
    }

    /// <summary>Colours of the scheme parts, from the system colours.</summary>
    internal static class ColorScheme
    {
        /// <summary>The colour of one scheme part; Color.Empty for None or a part not known.</summary>
        public static Color GetColor(eColorSchemePart part)
        {
            switch (part)
            {
                case eColorSchemePart.ItemText:
                case eColorSchemePart.MenuText:
                case eColorSchemePart.PanelText:
                case eColorSchemePart.BarDockedText:
                    return SystemColors.ControlText;
                case eColorSchemePart.ItemPressedText:
                    return SystemColors.HighlightText;
                case eColorSchemePart.ItemPressedBackground2:
                    return SystemColors.Highlight;
                case eColorSchemePart.Border:
                case eColorSchemePart.PanelBorder:
                case eColorSchemePart.BarDockedBorder:
                case eColorSchemePart.BarFloatingBorder:
                    return SystemColors.ControlDark;
                case eColorSchemePart.PanelBackground2:
                    return SystemColors.ControlLight;
                case eColorSchemePart.BarCaptionBackground:
                    return SystemColors.ActiveCaption;
                default:
                    return Color.Empty;
            }
        }
    }
}
