// Stand-in for DevComponents DotNetBar's style enumerations (DevComponents.DotNetBar namespace):
// the members the program names, and None where the stand-in needs a "not set" value.
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Kind of line drawn on one side of an element.</summary>
    public enum eStyleBorderType
    {
        None,
        Solid
    }

    /// <summary>Corner shape of an element.</summary>
    public enum eCornerType
    {
        Square,
        Rounded
    }

    /// <summary>Alignment of text inside an element.</summary>
    public enum eStyleTextAlignment
    {
        Near,
        Center,
        Far
    }

    /// <summary>Visual style of a control.</summary>
    public enum eDotNetBarStyle
    {
        Office2003,
        Office2007,
        Office2010,
        StyleManager,
        StyleManagerControlled
    }

    /// <summary>Sides of a panel that get a border line.</summary>
    [Flags]
    public enum eBorderSide
    {
        Left = 1,
        Right = 2,
        Bottom = 8
    }

    /// <summary>Border drawn around a panel.</summary>
    public enum eBorderType
    {
        None,
        SingleLine
    }

    /// <summary>How a tab strip lays out its tabs.</summary>
    public enum eTabLayoutType
    {
        FixedWithNavigationBox,
        MultiLine
    }

    /// <summary>Colour table a button is painted with.</summary>
    public enum eButtonColor
    {
        Flat
    }
}
