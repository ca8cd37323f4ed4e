/*
 * Supplies the default look of a tabbed form's primitive buttons as a style object built on
 * TabControlPrimitiveButtonStyleInfo. DefaultStyle builds one shared instance on first read. It
 * sets that instance's hover, pressed, icon and disabled-icon colors, and loads a normal, a
 * disabled and a hover image for each of eight buttons from resources embedded in this assembly
 * through GetImage. GetDefaultStyle hands that same instance to the style base class, so every
 * TabPrimitiveStyleInfo reports one default object.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The expandable converter lets a property grid open this style and edit its members in place.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TabPrimitiveStyleInfo : TabControlPrimitiveButtonStyleInfo
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TabPrimitiveStyleInfo"/> class.
        /// </summary>
        public TabPrimitiveStyleInfo() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabPrimitiveStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public TabPrimitiveStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new TabControlPrimitiveButtonStyleInfoStore()) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabPrimitiveStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public TabPrimitiveStyleInfo(StyleInfoSubObjectIdentity identity, TabControlPrimitiveButtonStyleInfoStore store)
            : base(identity, store) { }
        #endregion

        #region Get Image
        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <param name="path">The resource path.</param>
        private static Image GetImage(string path)
        {
            // Resource lookups go to the assembly that holds this code, so each path passed in
            // must be the manifest name of a resource embedded here.
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            
            // A null or empty path returns null without touching the resources, and the image
            // property that receives it is set to null.
            if (executingAssembly != null && !string.IsNullOrEmpty(path))
            {
                // The stream is not closed here; GDI+ needs the source stream of an image made
                // with Image.FromStream to stay open for as long as the image lives.
                return Image.FromStream(executingAssembly.GetManifestResourceStream(path));
            }
            return null;
        }
        #endregion

        #region Static DefaultStyle
        /// <summary>
        /// Cache behind DefaultStyle; it stays null until the first read builds it.
        /// </summary>
        private static TabPrimitiveStyleInfo defaultStyle = null;
        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>
        /// The default style.
        /// </value>
        public static TabPrimitiveStyleInfo DefaultStyle
        {
            get
            {
                // The object is built once and reused, so code that changes a property of the
                // returned object changes it for every later reader of DefaultStyle.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabPrimitiveStyleInfo();
                    // These lines set back colors for the hover and pressed states, then the icon
                    // color for the normal, hover and disabled states.
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#A6D8FF");
                    defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#0078D7");
                    defaultStyle.IconForeColor = ColorTranslator.FromHtml("#6d6d6d");
                    defaultStyle.HoverIconForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledIconForeColor = ColorTranslator.FromHtml("#d2d2d2");

                    // Normal images of the eight buttons: drop-down, first, last, previous and
                    // next tab, previous and next page, and overflow drop-down.
                    defaultStyle.DropDownImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DropDown.png");
                    defaultStyle.FirstTabImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.FirstTab.png");
                    defaultStyle.LastTabImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.LastTab.png");
                    defaultStyle.PreviousTabImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.PreviousTab.png");
                    defaultStyle.NextTabImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.NextTab.png");
                    defaultStyle.PreviousPageImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.PreviousPage.png");
                    defaultStyle.NextPageImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.NextPage.png");
                    defaultStyle.OverFlowDropDownImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.OverFlowDropDown.png");
                    // Disabled images for the same eight buttons, in the same order.
                    defaultStyle.DisabledDropDownImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DisabledDropDown.png");
                    defaultStyle.DisabledFirstTabImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DisabledFirstTab.png");
                    defaultStyle.DisabledLastTabImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DisabledLastTab.png");
                    defaultStyle.DisabledPreviousTabImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DisabledPreviousTab.png");
                    defaultStyle.DisabledNextTabImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DisabledNextTab.png");
                    defaultStyle.DisabledPreviousPageImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DisabledPreviousPage.png");
                    defaultStyle.DisabledNextPageImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DisabledNextPage.png");
                    defaultStyle.DisabledOverFlowDropDownImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DisabledOverFlowDropDown.png");

                    // Hover images for the same eight buttons. Each GetImage call reads and
                    // decodes a resource, so all 24 images load together on the first read of
                    // DefaultStyle.
                    defaultStyle.DropDownHoverImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.DropDownHover.png");
                    defaultStyle.FirstTabHoverImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.FirstTabHover.png");
                    defaultStyle.LastTabHoverImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.LastTabHover.png");
                    defaultStyle.PreviousTabHoverImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.PreviousTabHover.png");
                    defaultStyle.NextTabHoverImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.NextTabHover.png");
                    defaultStyle.PreviousPageHoverImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.PreviousPageHover.png");
                    defaultStyle.NextPageHoverImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.NextPageHover.png");
                    defaultStyle.OverFlowDropDownHoverImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.SfTabbedForm.Images.OverFlowDropDownHover.png");
                }
                return defaultStyle;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Returns the shared instance from DefaultStyle rather than a new one, so the images above
        /// are loaded only on the first read.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        #endregion
    }
}
