/*
 * Supplies per-theme styling data for the color picker. A base class returns fixed CSS class names
 * for the control's parts (base, header, header text, body, color boxes, footer, footer text), and
 * one subclass per theme overrides the root CSS class and the image resource index.
 * ColorPickerAutoFormatImpl.GetCurrentAutoFormat chooses which subclass to create from the
 * AutoFormat name and passes the same host to each constructor. Every theme shares the part class
 * names, so themes differ only in their root class and image index.
 */
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using static Syncfusion.Web.UI.WebControls.Shared.Utils;

namespace Syncfusion.Web.UI.WebControls.Shared.ColorPickerControl
{
    internal class ColorPickerAutoFormatSettingBase : CommonAutoFormatBase
    {

        /// <summary>
        /// These are the same strings as the Css* constants in ColorPickerDefaults; changing only
        /// one side makes the two disagree.
        /// </summary>
        private const string c_sBaseCssClass = "PkrBase";
        private const string c_sHeaderCssClass = "PkrHeader";
        private const string c_sHeaderTextCssClass = "PkrHeaderText";
        private const string c_sBodyCssClass = "PkrBody";
        private const string c_sColorBoxCssClass = "PkrColorBox";
        private const string c_sFooterCssClass = "PkrFooter";
        private const string c_sFooterTextCssClass = "PkrFooterText";

        /// <summary>
        /// Constructor.
        /// </summary>
        public ColorPickerAutoFormatSettingBase(IAutoFormat iHost)
            : base(iHost)
        {
        }

        /// <summary>
        /// Null when the host is not a ColorPicker, because of the "as" cast.
        /// </summary>
        public ColorPicker HostControl
        {
            get
            {
                return AutoFormatControl as ColorPicker;
            }
        }
        /// <summary>
        /// Gets the base css class for the whole Color Picker web control.
        /// </summary>
        public virtual string CssBaseClass
        {
            get
            {
                return c_sBaseCssClass;
            }
        }

        /// <summary>
        /// Gets the css class for the header.
        /// </summary>
        public virtual string CssHeaderClass
        {
            get
            {
                return c_sHeaderCssClass;
            }
        }

        /// <summary>
        /// Gets the css class for the header text.
        /// </summary>
        public virtual string CssHeaderTextClass
        {
            get
            {
                return c_sHeaderTextCssClass;
            }
        }

        /// <summary>
        /// Gets the css class for the body.
        /// </summary>
        public virtual string CssBodyClass
        {
            get
            {
                return c_sBodyCssClass;
            }
        }

        /// <summary>
        /// Gets the default css for the color boxes.
        /// </summary>
        public virtual string CssColorBoxClass
        {
            get
            {
                return c_sColorBoxCssClass;
            }
        }

        /// <summary>
        /// Gets the css class for the footer.
        /// </summary>
        public virtual string CssFooterClass
        {
            get
            {
                return c_sFooterCssClass;
            }
        }

        /// <summary>
        /// Gets the css class for the footer text.
        /// </summary>
        public virtual string CssFooterTextClass
        {
            get
            {
                return c_sFooterTextCssClass;
            }
        }
        /// <summary>
        /// Index of this theme's image resource set. The base returns 2, and each theme subclass
        /// returns its own ColorPickerResourceFiles value from 5 to 9, for which
        /// ColorPickerWebResourceManager registers a theme image root.
        /// </summary>
        public virtual int GetImagesResourceFiles()
        {
            return 2;
        }
    }

    #region Defined AutoFormat wrapper classes
    /// <summary>
    /// Office2007 Blue theme: root class ColpkrOffice2007Blue and image index 5.
    /// </summary>
    internal class ColorPickerAutoFormatSetting_Office2007Blue : ColorPickerAutoFormatSettingBase
    {
        /// <summary>
        /// Read only through the ControlRootCssClass override below.
        /// </summary>
        private string c_sControlRootCssClass = "ColpkrOffice2007Blue";

        public ColorPickerAutoFormatSetting_Office2007Blue(IAutoFormat iHost)
            : base(iHost)
        {
        }
        /// <summary>
        /// Overrides the CommonAutoFormatBase member; the part classes from the base stay
        /// unchanged, so only this root class sets the theme's CSS apart.
        /// </summary>
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        /// <summary>
        /// Matches ColorPickerResourceFiles.Office2007Blue, the index whose root is set to the
        /// Office2007Blue image namespace.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 5;
        }
    }

    /// <summary>
    /// Office2007 Black theme: root class ColpkrOffice2007Black and image index 6, equal to
    /// ColorPickerResourceFiles.Office2007Black.
    /// </summary>
    internal class ColorPickerAutoFormatSetting_Office2007Black : ColorPickerAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "ColpkrOffice2007Black";

        public ColorPickerAutoFormatSetting_Office2007Black(IAutoFormat iHost)
            : base(iHost)
        {
        }
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        public override int GetImagesResourceFiles()
        {
            return 6;
        }
    }

    /// <summary>
    /// Office2007 Silver theme: root class ColpkrOffice2007Silver and image index 7, equal to
    /// ColorPickerResourceFiles.Office2007Silver.
    /// </summary>
    internal class ColorPickerAutoFormatSetting_Office2007Silver : ColorPickerAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "ColpkrOffice2007Silver";

        public ColorPickerAutoFormatSetting_Office2007Silver(IAutoFormat iHost)
            : base(iHost)
        {
        }
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        public override int GetImagesResourceFiles()
        {
            return 7;
        }
    }

    /// <summary>
    /// Vista theme: root class ColpkrVista and image index 8, equal to
    /// ColorPickerResourceFiles.Vista.
    /// </summary>
    internal class ColorPickerAutoFormatSetting_Vista : ColorPickerAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "ColpkrVista";

        public ColorPickerAutoFormatSetting_Vista(IAutoFormat iHost)
            : base(iHost)
        {
        }
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        public override int GetImagesResourceFiles()
        {
            return 8;
        }
    }

    /// <summary>
    /// Black theme: root class ColpkrBlack and image index 9, equal to
    /// ColorPickerResourceFiles.Black.
    /// </summary>
    internal class ColorPickerAutoFormatSetting_Black : ColorPickerAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "ColpkrBlack";

        public ColorPickerAutoFormatSetting_Black(IAutoFormat iHost)
            : base(iHost)
        {
        }
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        public override int GetImagesResourceFiles()
        {
            return 9;
        }
    }
    #endregion
}
