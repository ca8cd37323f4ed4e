namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// OFF2003 Colors
    /// </summary>
    public class Off2003Colors
    {
        /// <summary>
        /// CheckBox OuterBorderColor
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderColor = System.Drawing.Color.FromArgb(28, 81, 128);
        /// <summary>
        /// CheckBox OuterBorderColorInactive
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderColorInactive = System.Drawing.Color.FromArgb(206, 203, 189);
        /// <summary>
        /// CheckBox FillNormal
        /// </summary>
        public static System.Drawing.Color CheckBoxFillNormal = System.Drawing.Color.FromArgb(220, 220, 215);
        /// <summary>
        /// CheckBox InnerBorderColorHot
        /// </summary>
        public static System.Drawing.Color CheckBoxInnerBorderColorHot = System.Drawing.Color.FromArgb(248, 179, 48);
        /// <summary>
        /// CheckBox FillColorHot
        /// </summary>
        public static System.Drawing.Color CheckBoxFillColorHot = System.Drawing.Color.FromArgb(231, 231, 227);
        /// <summary>
        /// CheckBox PushedFillColor
        /// </summary>
        public static System.Drawing.Color CheckBoxPushedFillColor = System.Drawing.Color.FromArgb(176, 176, 167);
        /// <summary>
        /// CheckBox Check Color
        /// </summary>
        public static System.Drawing.Color CheckColor = System.Drawing.Color.FromArgb(33, 161, 33);
        /// <summary>
        /// CheckBox Check Color Inactive
        /// </summary>
        public static System.Drawing.Color CheckColorInactive = System.Drawing.Color.FromArgb(206, 203, 189);

    }
}
