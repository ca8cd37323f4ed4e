using System;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The look of a <see cref="RibbonControlAdv"/>.
    /// </summary>
    public enum RibbonStyle
    {
        Office2007,
        Office2010,
        Office2013,
        Office2016,
        TouchStyle
    }

    /// <summary>
    /// The colour scheme of a ribbon in the Office 2016 style.
    /// </summary>
    public enum Office2016ColorScheme
    {
        Colorful,
        White,
        DarkGray,
        Black
    }

    /// <summary>
    /// The colour scheme of a ribbon in the Office 2013 style; Managed takes the colours of
    /// <see cref="RibbonControlAdv.OfficeStyle2013ColorTable"/>.
    /// </summary>
    public enum Office2013ColorScheme
    {
        White,
        LightGray,
        DarkGray,
        Managed
    }

    /// <summary>
    /// How a ribbon lays out its groups: in full, or in one simplified row.
    /// </summary>
    public enum RibbonLayoutMode
    {
        Normal,
        Simplified
    }

    /// <summary>
    /// Where an item of a ribbon shows: in the normal layout, the simplified layout, and the
    /// overflow menu of the simplified layout.
    /// </summary>
    [Flags]
    public enum RibbonItemDisplayMode
    {
        Normal = 1,
        Simplified = 2,
        OverflowMenu = 4
    }

    /// <summary>
    /// Where the caption of a ribbon's form stands.
    /// </summary>
    public enum CaptionAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// The border of a ribbon.
    /// </summary>
    public enum ToolStripBorderStyle
    {
        None,
        Etched,
        StaticEdge
    }

    /// <summary>
    /// A control that follows the Office 2007 settings of its ribbon.
    /// </summary>
    public interface IOffice12Settings
    {
    }

    /// <summary>
    /// A control that docks at an edge of its form beside the docking windows.
    /// </summary>
    public interface IDockExtended
    {
    }

    /// <summary>
    /// A control that is told of the style of its ribbon.
    /// </summary>
    public interface IRibbonStyleNotifier
    {
    }
}
