/*
 * Registers the style properties of an MDI child's title bar in one StaticData table shared by
 * every instance. These cover the title bar and icon back colors, the icon alignment, and the
 * per-state fore and back colors, images and sizes of the close, help, maximize and minimize
 * buttons, plus the title bar height. Each public static field is created through GetStaticData,
 * which builds the table on first use, so the field initializers fill it in declaration order when
 * the type initializes. StaticDataStore hands that table to the base StyleInfoStore.
 */
namespace Syncfusion.WinForms.Controls.Styles
{
    using Syncfusion.Styles;
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Windows.Forms;

    /// <summary>
    /// Serializable, paired with the protected constructor taking SerializationInfo, so a formatter
    /// can rebuild a store through the base StyleInfoStore.
    /// </summary>
    [Serializable]
    public class MdiChildStyleInfoStore : StyleInfoStore
    {
        /// <summary>
        /// Shared property table for every instance. It has no initializer, so the property fields
        /// below, whose initializers fill it through GetStaticData, are not undone afterwards;
        /// static field initializers run in declaration order.
        /// </summary>
        private static StaticData staticData;

        #region Constructor

        public MdiChildStyleInfoStore()
            : base()
        {

        }

        /// <summary>
        /// Called by the formatter during deserialization; the base constructor reads the stored
        /// values from info.
        /// </summary>
        protected MdiChildStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gives the base class the shared table. Reading staticData runs this type's static
        /// initializers first, so by then the table already holds every property declared below.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the table on the first call and returns the same object afterwards; the first
        /// property field initializer creates it, and each later one calls CreateStyleInfoProperty
        /// on that same table.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // The table is tied to this store type and to MdiChildStyleInfo as its style type.
                staticData = new StaticData(typeof(MdiChildStyleInfoStore), typeof(MdiChildStyleInfo), false);               
            }

            return staticData;
        }

        #endregion

        #region StyleInfoProperty

        /// <summary>
        /// Each field is a key naming one style property: the first argument is the value type the
        /// property holds, and the string is its registered name, which matches the field name
        /// without Property.
        /// </summary>
        public static readonly StyleInfoProperty TitleBarBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TitleBarBackColor");

        public static readonly StyleInfoProperty IconBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "IconBackColor");

        /// <summary>
        /// Icon alignment uses the WinForms HorizontalAlignment enum: Left, Right or Center.
        /// </summary>
        public static readonly StyleInfoProperty IconHorizontalAlignmentProperty = GetStaticData().CreateStyleInfoProperty(typeof(HorizontalAlignment), "IconHorizontalAlignment");

        /// <summary>
        /// The vertical alignment comes from the VisualStyles namespace, whose values are Top,
        /// Center and Bottom.
        /// </summary>
        public static readonly StyleInfoProperty IconVerticalAlignmentProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Windows.Forms.VisualStyles.VerticalAlignment), "IconVerticalAlignment");

        #region CloseButton 

        /// <summary>
        /// Normal-state fore colors for all four caption buttons, although the region is named
        /// after the close button.
        /// </summary>
        public static readonly StyleInfoProperty CloseButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonForeColor");

		public static readonly StyleInfoProperty HelpButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonForeColor");

        public static readonly StyleInfoProperty MaximizeButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonForeColor");

        public static readonly StyleInfoProperty MinimizeButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonForeColor");

        /// <summary>
        /// Hover-state fore colors, one per button.
        /// </summary>
        public static readonly StyleInfoProperty CloseButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonHoverForeColor");

        public static readonly StyleInfoProperty HelpButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonHoverForeColor");

        public static readonly StyleInfoProperty MaximizeButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonHoverForeColor");

        public static readonly StyleInfoProperty MinimizeButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonHoverForeColor");

        /// <summary>
        /// Buttons get back colors only for the hover and pressed states; this table has no
        /// normal-state back color for any button.
        /// </summary>
        public static readonly StyleInfoProperty CloseButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonHoverBackColor");

        public static readonly StyleInfoProperty HelpButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonHoverBackColor");

        public static readonly StyleInfoProperty MaximizeButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonHoverBackColor");

        public static readonly StyleInfoProperty MinimizeButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonHoverBackColor");

        /// <summary>
        /// Pressed-state fore colors, then pressed-state back colors, one per button.
        /// </summary>
        public static readonly StyleInfoProperty CloseButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonPressedForeColor");

        public static readonly StyleInfoProperty MaximizeButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonPressedForeColor");

        public static readonly StyleInfoProperty MinimizeButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonPressedForeColor");

        public static readonly StyleInfoProperty HelpButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonPressedForeColor");

        public static readonly StyleInfoProperty CloseButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonPressedBackColor");

        public static readonly StyleInfoProperty MaximizeButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonPressedBackColor");

        public static readonly StyleInfoProperty MinimizeButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonPressedBackColor");

        public static readonly StyleInfoProperty HelpButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonPressedBackColor");
        #endregion

        #region CloseButtonImage
        /// <summary>
        /// Each button has three images, for its normal, hover and pressed states, all typed as
        /// System.Drawing.Image.
        /// </summary>
        public static readonly StyleInfoProperty CloseButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseButtonImage");

        public static readonly StyleInfoProperty CloseButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseButtonHoverImage");

        public static readonly StyleInfoProperty CloseButtonPressedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseButtonPressedImage");
        #endregion

        #region MaximizeButtonImage
        public static readonly StyleInfoProperty MaximizeButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MaximizeButtonImage");


        public static readonly StyleInfoProperty MaximizeButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MaximizeButtonHoverImage");

        public static readonly StyleInfoProperty MaximizeButtonPressedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MaximizeButtonPressedImage");

        #endregion

        #region MinimizeButtonImage
        public static readonly StyleInfoProperty MinimizeButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MinimizeButtonImage");


        public static readonly StyleInfoProperty MinimizeButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MinimizeButtonHoverImage");

        public static readonly StyleInfoProperty MinimizeButtonPressedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MinimizeButtonPressedImage");

        #endregion

        /// <summary>
        /// Help button images follow the same three-state pattern, without a region of their own.
        /// </summary>
        public static readonly StyleInfoProperty HelpButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "HelpButtonImage");

        public static readonly StyleInfoProperty HelpButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "HelpButtonHoverImage");

        public static readonly StyleInfoProperty HelpButtonPressedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "HelpButtonPressedImage");

        /// <summary>
        /// The title bar height is stored as an int.
        /// </summary>
        public static readonly StyleInfoProperty TitleBarHeightProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "TitleBarHeight");

        /// <summary>
        /// One Size per caption button, so each button's width and height can be set apart from the
        /// others.
        /// </summary>
        public static readonly StyleInfoProperty CloseButtonSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "CloseButtonSize");

        public static readonly StyleInfoProperty HelpButtonSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "HelpButtonSize");

        public static readonly StyleInfoProperty MaximizeButtonSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "MaximizeButtonSize");

        public static readonly StyleInfoProperty MinimizeButtonSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "MinimizeButtonSize");

        #endregion
    }
}
