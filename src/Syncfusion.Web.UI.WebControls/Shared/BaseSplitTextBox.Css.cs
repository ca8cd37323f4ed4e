/*
 * Supplies the look of a split text box for each named style. The base class holds the defaults:
 * CSS class names for the container, the split buttons, the down button, the input and its cell,
 * plus border strings, a background color, the drop-down element kind and an image resource
 * number. Each subclass changes only a few of these. A subclass swaps the container class and the
 * image resource number, and sets either one shorthand border or four side borders. Every instance
 * keeps its host control. Name copies the host's AutoFormat once, when the object is built, while
 * UseAutoFormat reads it again on each call.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Auto format base
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// TextBoxContainer CSS Class
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBox_Container";

        /// <summary>
        /// ButtonSplitUp CSS Class
        /// </summary>
        private string c_sButtonSplitUpCSSClass = "BtnSplitUp";

        /// <summary>
        /// ButtonSplitDown CSS Class
        /// </summary>
        private string c_sButtonSplitDownCSSClass = "BtnSplitDown";

        /// <summary>
        /// ButtonDown CSS Class
        /// </summary>
        private string c_sButtonDownCSSClass = "BtnDown";

        /// <summary>
        /// InputText CSS Class
        /// </summary>
        private string c_sInputTextCSSClass = "InputText";

        /// <summary>
        /// Input Text Cell CSS Class
        /// </summary>
        private string c_sInputTextCellCSSClass = "InputTextCell";

        /// <summary>
        /// The host control, with no access modifier and so private by default. UseAutoFormat reads
        /// it on every call; the other getters return fixed values.
        /// </summary>
        BaseEditTextBox m_iAutoFormatHost;
        /// <summary>
        /// The constructor always overwrites the "None" initializer. So Name holds the host's
        /// AutoFormat as it was at construction, and later changes on the host do not reach it.
        /// </summary>
        private string m_sName = "None";

        /// <summary>
        /// A null host throws NullReferenceException here, when AutoFormat is read, so no settings
        /// object exists without a host.
        /// </summary>
        public BaseSplitTextBoxAutoFormatSettingBase(BaseEditTextBox iHost)
        {
            m_iAutoFormatHost = iHost;
            m_sName = iHost.AutoFormat;
        }

        /// <summary>
        /// Returns the snapshot taken in the constructor. Use UseAutoFormat when the host's current
        /// value matters.
        /// </summary>
        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        public BaseEditTextBox AutoFormatControl
        {
            get
            {
                return m_iAutoFormatHost;
            }
        }

        public virtual bool UseAutoFormat
        {
            get
            {
                // Uses ordinal, case-sensitive string inequality against the host's current value.
                // "None" gives false, while "none", "Vista" or a null AutoFormat all give true.
                bool bUseAutoFormatStyle = ( AutoFormatControl.AutoFormat != "None" );
                return bUseAutoFormatStyle;
            }
        }

        /// <summary>
        /// Subclasses must override this getter to take effect. Their own private container field
        /// does not replace this class's private field.
        /// </summary>
        public virtual string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        public virtual string ButtonSplitUpCSSClass
        {
            get
            {
                return c_sButtonSplitUpCSSClass;
            }
        }

        public virtual string ButtonSplitDownCSSClass
        {
            get
            {
                return c_sButtonSplitDownCSSClass;
            }
        }

        public virtual string ButtonDownCSSClass
        {
            get
            {
                return c_sButtonDownCSSClass;
            }
        }

        public virtual string InputTextCSSClass
        {
            get
            {
                return c_sInputTextCSSClass;
            }
        }

        public virtual string InputTextCellCSSClass
        {
            get
            {
                return c_sInputTextCellCSSClass;
            }
        }

        /// <summary>
        /// Button by default. Only the ImageBlue subclass shown returns Image.
        /// </summary>
        public virtual DropDownElementType DropDownElementType
        {
            get
            {
                return DropDownElementType.Button;
            }
        }

        /// <summary>
        /// Not virtual, so every subclass returns this same value, ImageBlue included.
        /// </summary>
        public string DropDownImageSrc
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// A CSS color string. None of the subclasses shown overrides it.
        /// </summary>
        public virtual string MaskEditBackColor
        {
            get
            {
                return "#FFFFFF";
            }
        }

        /// <summary>
        /// The shorthand border. The Classic, Office2007, Vista and Black subclasses override it.
        /// Custom and ImageBlue keep this default.
        /// </summary>
        public virtual string MaskEditBorder
        {
            get
            {
                return ""; // using class settings
            }
        }

        /// <summary>
        /// The four side borders are overridden only by Custom, which leaves the shorthand
        /// MaskEditBorder at its default.
        /// </summary>
        public virtual string MaskEditBorderLeft
        {
            get
            {
                return "";
            }
        }


        public virtual string MaskEditBorderTop
        {
            get
            {
                return "";
            }
        }

        public virtual string MaskEditBorderRight
        {
            get
            {
                return "";
            }
        }

        public virtual string MaskEditBorderBottom
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Only Custom returns true among the styles shown.
        /// </summary>
        public virtual bool ShowOriginalButtonBorder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// An opaque integer that selects an image resource set for the style. Each subclass
        /// returns a different value, so changing one changes what callers receive for that style
        /// alone.
        /// </summary>
        public virtual int GetImagesResourceFiles()
        {
            return 2;
        }
    }

    /// <summary>
    /// Custom
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_Custom : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// Has the same name as the private base field but is a separate field. The base getter
        /// would never see it, so the override below is needed.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_custom";

        public BaseSplitTextBoxAutoFormatSetting_Custom(BaseEditTextBox iHost): base(iHost)
		{
        }

        /// <summary>
        /// Returns this subclass's container class instead of the base "TextBox_Container".
        /// </summary>
        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The one style shown that turns this flag on.
        /// </summary>
        public override bool ShowOriginalButtonBorder
        {
            get
            {
                return true;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 5;
        }

        /// <summary>
        /// Left and top share one color, and right and bottom share another, giving the edge two
        /// tones through the four side properties.
        /// </summary>
        public override string MaskEditBorderLeft
        {
            get
            {
                return "1px solid #404040";
            }
        }

        public override string MaskEditBorderTop
        {
            get
            {
                return "1px solid #404040";
            }
        }

        public override string MaskEditBorderBottom
        {
            get
            {
                return "1px solid #d4d0c8";
            }
        }

        public override string MaskEditBorderRight
        {
            get
            {
                return "1px solid #d4d0c8";
            }
        }
    }

    /// <summary>
    /// ClassicBlue
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_ClassicBlue : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// Used only through the TextBoxContainerCSSClass override below, for the same reason as in
        /// Custom.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_ClassicBlue";

        public BaseSplitTextBoxAutoFormatSetting_ClassicBlue(BaseEditTextBox iHost)
            : base(iHost)
		{
        }

        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// Differs from the values returned by every other style shown.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 6;
        }

        /// <summary>
        /// A single CSS border shorthand value. The side properties stay at the base defaults.
        /// </summary>
        public override string MaskEditBorder
        {
            get
            {
                return "1px solid #3069c6";
                
            }
        }
    }

    /// <summary>
    /// ClassicOlive
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_ClassicOlive : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// A private container class for this style, exposed only through the override that
        /// follows.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_ClassicOlive";

        public BaseSplitTextBoxAutoFormatSetting_ClassicOlive(BaseEditTextBox iHost)
            : base(iHost)
		{
        }

        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The image resource number for this style.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 7; 
        }

        /// <summary>
        /// Sets the shorthand border. This style changes nothing else apart from the container
        /// class and the image number.
        /// </summary>
        public override string MaskEditBorder
        {
            get
            {
                return "1px solid #b6ae85";
            }
        }
    }

    /// <summary>
    /// ClassicSilver
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_ClassicSilver : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// A private container class, returned by the override below.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_ClassicSilver";

        public BaseSplitTextBoxAutoFormatSetting_ClassicSilver(BaseEditTextBox iHost)
            : base(iHost)
		{
        }

        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The image resource number for this style.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 8; 
        }

        /// <summary>
        /// Sets the shorthand border only. The side borders and the background stay at the base
        /// values.
        /// </summary>
        public override string MaskEditBorder
        {
            get
            {
                return "1px solid #9d9da1";
            }
        }
    }

    /// <summary>
    /// Office2007Blue
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_Office2007Blue : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// A private container class, returned by the override below.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_Office2007Blue";

        public BaseSplitTextBoxAutoFormatSetting_Office2007Blue(BaseEditTextBox iHost)
            : base(iHost)
		{
        }

        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The image resource number for this style.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 9;
        }

        /// <summary>
        /// Sets the shorthand border only.
        /// </summary>
        public override string MaskEditBorder
        {
            get
            {
                return "1px solid #6593CF";
            }
        }
    }

    /// <summary>
    /// Office2007Black
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_Office2007Black : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// A private container class, returned by the override below.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_Office2007Black";

        public BaseSplitTextBoxAutoFormatSetting_Office2007Black(BaseEditTextBox iHost)
            : base(iHost)
		{
        }

        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The image resource number for this style.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 10;
        }

        /// <summary>
        /// Sets the shorthand border only.
        /// </summary>
        public override string MaskEditBorder
        {
            get
            {
                return "1px solid #808080";
            }
        }
    }

    /// <summary>
    /// Office2007Silver
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_Office2007Silver : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// A private container class, returned by the override below.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_Office2007Silver";

        public BaseSplitTextBoxAutoFormatSetting_Office2007Silver(BaseEditTextBox iHost)
            : base(iHost)
		{
        }

        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The image resource number for this style.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 11;
            
        }

        /// <summary>
        /// Sets the shorthand border only.
        /// </summary>
        public override string MaskEditBorder
        {
            get
            {
                return "1px solid #6F7074";
            }
        }
    }

    /// <summary>
    /// Vista
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_Vista : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// A private container class, returned by the override below.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_Vista";

        public BaseSplitTextBoxAutoFormatSetting_Vista(BaseEditTextBox iHost)
            : base(iHost)
		{

        }

        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The image resource number for this style.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 12;
        }

        /// <summary>
        /// Sets the shorthand border only.
        /// </summary>
        public override string MaskEditBorder
        {
            get
            {
                return "1px solid #909395";
            }
        }
    }

    /// <summary>
    /// Black
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_Black : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// A private container class, returned by the override below.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_Black";

        public BaseSplitTextBoxAutoFormatSetting_Black(BaseEditTextBox iHost)
            : base(iHost)
		{
        }

        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The image resource number for this style.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 13;
        }

        /// <summary>
        /// Sets the shorthand border only.
        /// </summary>
        public override string MaskEditBorder
        {
            get
            {
                return "1px solid #000000";
            }
        }
    }

    /// <summary>
    /// ImageBlue
    /// </summary>
    internal class BaseSplitTextBoxAutoFormatSetting_ImageBlue : BaseSplitTextBoxAutoFormatSettingBase
    {
        /// <summary>
        /// A private container class, returned by the override below.
        /// </summary>
        private string c_sTextBoxContainerCSSClass = "TextBoxCont_ImageBlue";

        public BaseSplitTextBoxAutoFormatSetting_ImageBlue(BaseEditTextBox iHost): base(iHost)
        {

        }

        /// <summary>
        /// Without this override, the base container class would be returned.
        /// </summary>
        public override string TextBoxContainerCSSClass
        {
            get
            {
                return c_sTextBoxContainerCSSClass;
            }
        }

        /// <summary>
        /// The image resource number for this style.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 15;
        }

        /// <summary>
        /// The only style shown that switches the drop-down element from a button to an image.
        /// DropDownImageSrc is not virtual, so it still comes from the base class.
        /// </summary>
        public override DropDownElementType DropDownElementType
        {
            get
            {
                return DropDownElementType.Image;
            }
        }
    }
}
