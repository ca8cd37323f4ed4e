using System;

namespace Syncfusion.WinForms.Core.Enums
{
    /// <summary>
    /// Specifies the brush style.
    /// </summary>
    public enum BrushStyle
    {
        /// <summary>
        /// Specifies a None brush style.
        /// </summary>
        None,
        /// <summary>
        /// Specifies a Solid brush style.
        /// </summary>
        Solid,
        /// <summary>
        /// Specifies a pattern brush style.
        /// </summary>
        Pattern,
        /// <summary>
        /// Specifies a Gradient brush style.
        /// </summary>
        Gradient
    }
    /// <summary>
    /// Specifies the gradient style.
    /// </summary>
    public enum GradientStyle
    {
        /// <summary>
        /// Specifies an empty gradient brush.
        /// </summary>
        None,
        /// <summary>
        /// Specifies a diagonal line from the upper-left to lower-right of the gradient brush. 
        /// </summary>
        ForwardDiagonal,       
        /// <summary>
        /// Specifies a diagonal line from the upper-right to lower-left of the gradient brush.
        /// </summary>
        BackwardDiagonal,
        /// <summary>
        /// Specifies a Horizontal line from the left to right of the gradient brush.
        /// </summary>
        Horizontal,
        /// <summary>
        /// Specifies a Vertical line from the top to bottom of the gradient brush.
        /// </summary>
        Vertical,
        /// <summary>
        /// Specifies a path of PathRectangle gradient brush.
        /// </summary>
        PathRectangle,
        /// <summary>
        /// Specifies a path of PathEllipse gradient brush.
        /// </summary>
        PathEllipse,
    }
    /// <summary>
    /// Specifies the shadow direction.
    /// </summary>
    public enum ShadowOption
    {
        /// <summary>
        /// Specifies a none shadow option.
        /// </summary>
        None = 0,
        /// <summary>
        /// Specifies a All shadow option.
        /// </summary>
        All = BottomLeft | TopRight | TopLeft | BottomRight,
        /// <summary>
        /// Specifies a bottomleft shadow option.
        /// </summary>
        BottomLeft = 0x1,
        /// <summary>
        /// Specifies a topright shadow option.
        /// </summary>
        TopRight = 0x2,
        /// <summary>
        /// Specifies a topleft shadow option.
        /// </summary>
        TopLeft = 0x4,
        /// <summary>
        /// Specifies a bottomright shadow option.
        /// </summary>
        BottomRight = 0x8,
    }
    /// <summary>
    /// Specifies a triangle direction.
    /// </summary>
    public enum TriangleDirection
    {
        /// <summary>
        /// Specifies a top to bottom direction.
        /// </summary>
        Up,
        /// <summary>
        /// Specifies a bottom to top direction.
        /// </summary>
        Down,
        /// <summary>
        /// Specifies a left to right direction.
        /// </summary>
        Left,
        /// <summary>
        /// Specifies a right to left direction.
        /// </summary>
        Right
    }
    /// <summary>
    /// Specifies the touch gesture options.
    /// </summary>
    [Flags]
    public enum GestureOptions
    {
        /// <summary>
        /// GestureOptions.None0;
        /// </summary>
        None = 0,
        /// <summary>
        /// GestureOptions.All0;
        /// </summary>
        All = Panning | Zooming | Rotate | TwoFingerTap | PressAndTap,
        /// <summary>
        /// GestureOptions.Panning0;
        /// </summary>
        Panning = 1,
        /// <summary>
        /// GestureOptions.Zooming0;
        /// </summary>
        Zooming = 2,
        /// <summary>
        /// GestureOptions.Rotate0;
        /// </summary>
        Rotate = 4,
        /// <summary>
        /// GestureOptions.TwoFingerTap0;
        /// </summary>
        TwoFingerTap = 8,
        /// <summary>
        /// GestureOptions.PressAndTap0;
        /// </summary>
        PressAndTap = 16
    }
    /// <summary>
    /// Specifies the touch panning style.
    /// </summary>
    [Flags]
    public enum PanningOptions
    {
        /// <summary>
        /// PanningOptions.None0;
        /// </summary>
        None = 0,
        /// <summary>
        /// PanningOptions.All0;
        /// </summary>
        All = VerticalPanning | HorizontalPanning | Gutter | Inertia,
        /// <summary>
        /// PanningOptions.VerticalPanning0;
        /// </summary>
        VerticalPanning = 1,
        /// <summary>
        /// PanningOptions.HorizontalPanning0;
        /// </summary>
        HorizontalPanning = 2,
        /// <summary>
        /// PanningOptions.Gutter0;
        /// </summary>
        Gutter = 4,
        /// <summary>
        /// PanningOptions.Inertia0;
        /// </summary>
        Inertia = 8
    }
}
