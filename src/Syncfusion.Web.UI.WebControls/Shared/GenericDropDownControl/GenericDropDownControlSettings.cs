/*
 * Defines the CSS class names, the button image file name and a few other values that a
 * GenericDropDown uses for each of its predefined auto formats.
 * GenericDropDownAutoFormatSettingBase holds the defaults and exposes every value as a virtual
 * property or method, and each derived format overrides only the values that differ. Most
 * right-to-left properties in the base return another property through a virtual call. An override
 * of a left-to-right or plain right-to-left value therefore also changes every value chained to
 * it, unless the format overrides that value too. The host control is reached by casting the auto
 * format control kept by CommonAutoFormatBase.
 */
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools;


namespace Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl
{
    /// <summary>
    /// This class provides the auto format definitions for GenericDropDownControl.
    /// </summary>
    internal class GenericDropDownAutoFormatSettingBase : CommonAutoFormatBase
    {
        /// <summary>
        /// Returns the host control.
        /// </summary>
        public GenericDropDown HostControl
        {
            // The cast uses as, so the result is null when the auto format control is null or is
            // not a GenericDropDown. Callers must check for null before using it.
            get
            {
                return this.AutoFormatControl as GenericDropDown;
            }
        }

        #region Style Constants
        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sButtonImageSrc     = "btndown.gif";

        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sPopupCssClas       = "ddcPopup";

        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sButtonCssClass     = "ddcButton";

        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sButtonHoverCssClas = "ddcButton";

        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sContainerTableCssClass = "ddcContainer";

        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sContainerTableHoverCssClass = "ddcContainer";

        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sTextBoxCssClass       = "ddcText";

        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sTextBoxHoverCssClass  = "ddcText";

        /// <summary>
        /// Style Constant common to all the styles.
        /// </summary>
        private const string c_sTextBoxCellCssClass   = "ddcTextCell";
        #endregion

        #region Class Definitions LTR and RTL
        /// <summary>
        /// Initializes the auto format setting for the given host.
        /// </summary>
        public GenericDropDownAutoFormatSettingBase(IAutoFormat iHost) : base(iHost)
        {
        }

        #region Common Styles LTR and RTL
        /// <summary>
        ///  Gets the ButtonImageSrc class used in GenericDropDown.
        /// </summary>
        public virtual string ButtonImageSrc
        {
            // Only a file name is returned, with no folder. WhiteBrick overrides it with
            // btndownwhite.gif. The other formats that override it return the same btndown.gif, so
            // every format except WhiteBrick ends up with this name.
            get
            {
                return c_sButtonImageSrc;
            }
        }

        /// <summary>
        ///  Gets the PopupCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string PopupCssClass
        {
            // Every derived format overrides this with its own popup class. PopupCssClass_RTL
            // returns this property, so a format's RTL popup class is the same as its LTR popup
            // class.
            get
            {
                return c_sPopupCssClas;
            }
        }

        /// <summary>
        ///  Gets the ButtonCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string ButtonCssClass
        {
            // No derived format overrides this, so the LTR button class is ddcButton in every
            // format. The RTL button class falls back to it unless a format overrides
            // ButtonCssClass_RTL.
            get
            {
                return c_sButtonCssClass;
            }
        }

        /// <summary>
        ///  Gets the ButtonHoverCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string ButtonHoverCssClass
        {
            // By default the hover class is the same string as the plain button class, ddcButton.
            // The Office2007 formats, Black and Vista override it with ddcButton_hover.
            get
            {
                return c_sButtonHoverCssClas;
            }
        }

        /// <summary>
        ///  Gets the ButtonPushedCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string ButtonPushedCssClass
        {
            // This is read through a virtual call, so a format that overrides only
            // ButtonHoverCssClass gets the same class for the pushed state. The formats that
            // override the hover class also override this one with ddcButton_pushed; otherwise
            // their pushed class would be ddcButton_hover.
            get
            {
                return this.ButtonHoverCssClass;
            }
        }

        /// <summary>
        ///  Gets the ContainerTableCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string ContainerTableCssClass
        {
            // No format overrides this. ContainerTableCssClass_RTL, and through it
            // ContainerTableHoverCssClass_RTL, therefore return ddcContainer unless a format
            // overrides an RTL value.
            get
            {
                return c_sContainerTableCssClass;
            }
        }

        /// <summary>
        ///  Gets the ContainerTableHoverCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string ContainerTableHoverCssClass
        {
            // By default this equals the plain container class. Only WhiteBrick overrides it, with
            // ddcContainerHover.
            get
            {
                return c_sContainerTableHoverCssClass;
            }
        }

        /// <summary>
        ///  Gets the TextBoxCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string TextBoxCssClass
        {
            // No format overrides this or TextBoxCssClass_RTL, so the text box class is ddcText in
            // both directions for every format.
            get
            {
                return c_sTextBoxCssClass;
            }
        }

        /// <summary>
        ///  Gets the TextBoxCellCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string TextBoxCellCssClass
        {
            // No format overrides this. Only WhiteBrick changes the RTL cell class, to
            // ddcTextCell_rtl.
            get
            {
                return c_sTextBoxCellCssClass;
            }
        }

        /// <summary>
        ///  Gets the TextBoxHoverCssClass class used in GenericDropDown.
        /// </summary>
        public virtual string TextBoxHoverCssClass
        {
            // By default this equals the plain text box class. The Office2007 formats, Black and
            // Vista override it with ddcTextHover. They also override TextBoxHoverCssClass_RTL,
            // because the base RTL hover value chains to the plain RTL text box class and not to
            // this property.
            get
            {
                return c_sTextBoxHoverCssClass;
            }
        }
        #endregion

        #region Specific Styles for RTL
        /// <summary>
        ///  Gets the PopupCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string PopupCssClass_RTL
        {
            // Virtual dispatch makes this follow the derived popup class; for the Custom format it
            // returns ddcPopup_Custom. No format overrides this property.
            get
            {
                return this.PopupCssClass;
            }
        }

        /// <summary>
        ///  Gets the ButtonCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string ButtonCssClass_RTL
        {
            // Defaults to the LTR button class. WhiteBrick and the three Classic formats override
            // it with ddcButton_rtl.
            get
            {
                return this.ButtonCssClass;
            }
        }

        /// <summary>
        ///  Gets the ButtonHoverCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string ButtonHoverCssClass_RTL
        {
            // This chains to ButtonCssClass_RTL, not to ButtonHoverCssClass, so in RTL the hover
            // state takes the plain RTL button class. For WhiteBrick that gives ddcButton_rtl. A
            // format that overrode only ButtonHoverCssClass would get ddcButton here, so the
            // formats with a hover class also override this property.
            get
            {
                return this.ButtonCssClass_RTL;
            }
        }

        /// <summary>
        ///  Gets the ButtonPushedCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string ButtonPushedCssClass_RTL
        {
            // This chains to ButtonHoverCssClass_RTL, so by default all three RTL button states
            // share one class. For ClassicBlue, pushed RTL goes to hover RTL, then to
            // ButtonCssClass_RTL, which returns ddcButton_rtl.
            get
            {
                return this.ButtonHoverCssClass_RTL;
            }
        }

        /// <summary>
        ///  Gets the ContainerTableCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string ContainerTableCssClass_RTL
        {
            // Defaults to the LTR container class. Custom and the three Classic formats override
            // it with ddcContainer_rtl.
            get
            {
                return this.ContainerTableCssClass;
            }
        }

        /// <summary>
        ///  Gets the ContainerTableHoverCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string ContainerTableHoverCssClass_RTL
        {
            // This chains to ContainerTableCssClass_RTL rather than to
            // ContainerTableHoverCssClass, so for Custom it yields ddcContainer_rtl. WhiteBrick
            // overrides this to return its LTR hover class, ddcContainerHover.
            get
            {
                return this.ContainerTableCssClass_RTL;
            }
        }

        /// <summary>
        ///  Gets the TextBoxCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string TextBoxCssClass_RTL
        {
            get
            {
                return this.TextBoxCssClass;
            }
        }

        /// <summary>
        ///  Gets the TextBoxCellCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string TextBoxCellCssClass_RTL
        {
            // Defaults to the LTR cell class. WhiteBrick overrides it with ddcTextCell_rtl.
            get
            {
                return this.TextBoxCellCssClass;
            }
        }

        /// <summary>
        ///  Gets the TextBoxHoverCssClass_RTL class used in GenericDropDown.
        /// </summary>
        public virtual string TextBoxHoverCssClass_RTL
        {
            // This chains to TextBoxCssClass_RTL, so the RTL hover class is ddcText unless a
            // format overrides this property. The Office2007 formats, Black and Vista do override
            // it.
            get
            {
                return this.TextBoxCssClass_RTL;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Gets whether the original button border is shown.
        /// </summary>
        public virtual bool ShowOriginalButtonBorder
        {
            // Only the Custom format overrides this to return true. Every other format keeps
            // false.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the number of the image resource files used by the format.
        /// </summary>
        /// <returns>The number of the image resource files.</returns>
        public virtual int GetImagesResourceFiles()
        {
            // Formats that do not override this, such as Custom, get 2. Every other format
            // overrides it with its own value, from 5 for WhiteBrick up to 17 for Vista, and no
            // two of those formats share a value.
            return 2;
        }
    }

    /// <summary>
    /// The Custom format sets its own root and popup classes and is the only format that shows the
    /// original button border. It uses ddcContainer_rtl for the RTL container. The base
    /// ContainerTableHoverCssClass_RTL chains to ContainerTableCssClass_RTL, so the RTL hover
    /// container is also ddcContainer_rtl, while the LTR hover container stays ddcContainer.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_Custom : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcCustom";
        private const string c_sPopupCssClas                = "ddcPopup_Custom";

        public GenericDropDownAutoFormatSetting_Custom(IAutoFormat iHost) : base(iHost)
        {
        }
        
        /// <summary>
        /// Overrides the root class inherited from CommonAutoFormatBase. Every format in this file
        /// overrides it with its own value.
        /// </summary>
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override bool ShowOriginalButtonBorder
        {
            get
            {
                return true;
            }
        }

        public override string ContainerTableCssClass_RTL
        {
            get
            {
                return "ddcContainer_rtl";
            }
        }
    }

    /// <summary>
    /// WhiteBrick is the only format with a different button image and the only one with a separate
    /// LTR container hover class. In RTL, the base chains give its button ddcButton_rtl in all
    /// three states. Its text box cell uses ddcTextCell_rtl.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_WhiteBrick : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcWhiteBrick";
        private const string c_sButtonImageSrc              = "btndownwhite.gif";
        private const string c_sPopupCssClas                = "ddcPopup_WhiteBrick";
        private const string c_sTextBoxHoverCssClass        = "ddcTextHover";

        public GenericDropDownAutoFormatSetting_WhiteBrick(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ButtonImageSrc
        {
            get
            {
                return c_sButtonImageSrc;
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override string ButtonCssClass_RTL 
        {
            get 
            { 
                return "ddcButton_rtl";
            }
        }

        public override string ContainerTableHoverCssClass
        {
            get
            {
                return "ddcContainerHover";
            }
        }

        /// <summary>
        /// Points the RTL hover state at the LTR hover class. Without this, the base chain would
        /// return ContainerTableCssClass_RTL, which for this format is ddcContainer.
        /// </summary>
        public override string ContainerTableHoverCssClass_RTL
        {
            get
            {
                return this.ContainerTableHoverCssClass;
            }
        }

        public override string TextBoxCellCssClass_RTL
        {
            get
            {
                return "ddcTextCell_rtl";
            }
        }

        /// <summary>
        /// Replaces the base value of 2.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 5;
        }
    }


    /// <summary>
    /// ClassicBlue overrides the image with the same btndown.gif as the base and sets its own root
    /// and popup classes. It uses ddcButton_rtl and ddcContainer_rtl for RTL, and the RTL hover and
    /// pushed states follow these through the base chains.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_ClassicBlue : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcClassicBlue";
        private const string c_sButtonImageSrc              = "btndown.gif";
        private const string c_sPopupCssClas                = "ddcPopup_ClassicBlue";

        public GenericDropDownAutoFormatSetting_ClassicBlue(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ButtonImageSrc
        {
            get
            {
                return c_sButtonImageSrc;
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        
        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 6;
        }


        public override string ButtonCssClass_RTL
        {
            get
            {
                return "ddcButton_rtl";
            }
        }


        public override string ContainerTableCssClass_RTL
        {
            get
            {
                return "ddcContainer_rtl";
            }
        }
    }

    /// <summary>
    /// ClassicOlive makes the same overrides as ClassicBlue. It differs only in its root and popup
    /// class names and in GetImagesResourceFiles, which returns 7.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_ClassicOlive : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcClassicOlive";
        private const string c_sButtonImageSrc              = "btndown.gif";
        private const string c_sPopupCssClas                = "ddcPopup_ClassicOlive";

        public GenericDropDownAutoFormatSetting_ClassicOlive(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ButtonImageSrc
        {
            get
            {
                return c_sButtonImageSrc;
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 7;
        }


        public override string ButtonCssClass_RTL
        {
            get
            {
                return "ddcButton_rtl";
            }
        }

        public override string ContainerTableCssClass_RTL
        {
            get
            {
                return "ddcContainer_rtl";
            }
        }
    }

    /// <summary>
    /// ClassicSilver makes the same overrides as ClassicBlue. It differs only in its root and popup
    /// class names and in GetImagesResourceFiles, which returns 8.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_ClassicSilver : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcClassicSilver";
        private const string c_sButtonImageSrc              = "btndown.gif";
        private const string c_sPopupCssClas                = "ddcPopup_ClassicSilver";

        public GenericDropDownAutoFormatSetting_ClassicSilver(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ButtonImageSrc
        {
            get
            {
                return c_sButtonImageSrc;
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 8;
        }

        public override string ButtonCssClass_RTL
        {
            get
            {
                return "ddcButton_rtl";
            }
        }

        public override string ContainerTableCssClass_RTL
        {
            get
            {
                return "ddcContainer_rtl";
            }
        }
    }

    /// <summary>
    /// BlueXP overrides only the image (with the base file name), the root class, the popup class
    /// and GetImagesResourceFiles. All its other values, including every RTL class except the
    /// popup, are the base defaults.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_BlueXP : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcBlueXP";
        private const string c_sButtonImageSrc              = "btndown.gif";
        private const string c_sPopupCssClas                = "ddcPopup_BlueXP";

        public GenericDropDownAutoFormatSetting_BlueXP(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ButtonImageSrc
        {
            get
            {
                return c_sButtonImageSrc;
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 9;
        }
    }
 
    /// <summary>
    /// OliveXP makes the same overrides as BlueXP, with its own root and popup class names and 10
    /// from GetImagesResourceFiles.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_OliveXP : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcOliveXP";
        private const string c_sButtonImageSrc              = "btndown.gif";
        private const string c_sPopupCssClas                = "ddcPopup_OliveXP";

        public GenericDropDownAutoFormatSetting_OliveXP(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ButtonImageSrc
        {
            get
            {
                return c_sButtonImageSrc;
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 10;
        }
    }

    /// <summary>
    /// SilverXP makes the same overrides as BlueXP, with its own root and popup class names and 11
    /// from GetImagesResourceFiles.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_SilverXP : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcSilverXP";
        private const string c_sButtonImageSrc              = "btndown.gif";
        private const string c_sPopupCssClas                = "ddcPopup_SilverXP";

        public GenericDropDownAutoFormatSetting_SilverXP(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ButtonImageSrc
        {
            get
            {
                return c_sButtonImageSrc;
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 11;
        }
    }


    /// <summary>
    /// Office2007LunaBlue adds separate states: ddcTextHover for text box hover, ddcButton_hover
    /// for button hover and ddcButton_pushed for the pushed button. The three RTL overrides below
    /// point each RTL state at its LTR value, so the states match in both directions.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_Office2007LunaBlue : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddc_lunablue";
        private const string c_sPopupCssClas                = "ddcPopup_lunablue";
        private const string c_sTextBoxHoverCssClass        = "ddcTextHover";
        private const string c_sButtonHoverCssClass         = "ddcButton_hover";
        private const string c_sButtonPushedCssClass        = "ddcButton_pushed";

        public GenericDropDownAutoFormatSetting_Office2007LunaBlue(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override string TextBoxHoverCssClass
        {
            get
            {
                return c_sTextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass
        {
            get
            {
                return c_sButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass
        {
            get
            {
                return c_sButtonPushedCssClass;
            }
        }

        /// <summary>
        /// Needed because the base RTL hover chains to TextBoxCssClass_RTL; without this override
        /// the RTL hover class here would be ddcText.
        /// </summary>
        public override string TextBoxHoverCssClass_RTL
        {
            get
            {
                return this.TextBoxHoverCssClass;
            }
        }

        /// <summary>
        /// Without this override, the base would return ButtonCssClass_RTL, which for this format
        /// is ddcButton.
        /// </summary>
        public override string ButtonHoverCssClass_RTL
        {
            get
            {
                return this.ButtonHoverCssClass;
            }
        }

        /// <summary>
        /// Without this override, the base would return ButtonHoverCssClass_RTL, giving
        /// ddcButton_hover for the pushed RTL state instead of ddcButton_pushed.
        /// </summary>
        public override string ButtonPushedCssClass_RTL
        {
            get
            {
                return this.ButtonPushedCssClass;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 12;
        }

    }


    /// <summary>
    /// Office2007Blue makes the same overrides as Office2007LunaBlue, with the same hover, pushed
    /// and RTL values. Its root and popup classes are ddc_blue and ddcPopup_blue, and
    /// GetImagesResourceFiles returns 13.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_Office2007Blue : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddc_blue";
        private const string c_sPopupCssClas                = "ddcPopup_blue";
        private const string c_sTextBoxHoverCssClass        = "ddcTextHover";
        private const string c_sButtonHoverCssClass         = "ddcButton_hover";
        private const string c_sButtonPushedCssClass        = "ddcButton_pushed";

        public GenericDropDownAutoFormatSetting_Office2007Blue(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override string TextBoxHoverCssClass
        {
            get
            {
                return c_sTextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass
        {
            get
            {
                return c_sButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass
        {
            get
            {
                return c_sButtonPushedCssClass;
            }
        }

        public override string TextBoxHoverCssClass_RTL
        {
            get
            {
                return this.TextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass_RTL
        {
            get
            {
                return this.ButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass_RTL
        {
            get
            {
                return this.ButtonPushedCssClass;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 13;
        }

    }

    /// <summary>
    /// Office2007Silver makes the same overrides as Office2007LunaBlue. Its root and popup classes
    /// are ddc_officesilver and ddcPopup_officesilver, and GetImagesResourceFiles returns 14.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_Office2007Silver : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddc_officesilver";
        private const string c_sPopupCssClas                = "ddcPopup_officesilver";
        private const string c_sTextBoxHoverCssClass        = "ddcTextHover";
        private const string c_sButtonHoverCssClass         = "ddcButton_hover";
        private const string c_sButtonPushedCssClass        = "ddcButton_pushed";

        public GenericDropDownAutoFormatSetting_Office2007Silver(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override string TextBoxHoverCssClass
        {
            get
            {
                return c_sTextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass
        {
            get
            {
                return c_sButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass
        {
            get
            {
                return c_sButtonPushedCssClass;
            }
        }

        public override string TextBoxHoverCssClass_RTL
        {
            get
            {
                return this.TextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass_RTL
        {
            get
            {
                return this.ButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass_RTL
        {
            get
            {
                return this.ButtonPushedCssClass;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 14;
        }
    }
    
    /// <summary>
    /// Office2007Black makes the same overrides as Office2007LunaBlue. Its root and popup classes
    /// are ddc_officeblack and ddcPopup_officeblack, and GetImagesResourceFiles returns 15.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_Office2007Black : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddc_officeblack";
        private const string c_sPopupCssClas                = "ddcPopup_officeblack";
        private const string c_sTextBoxHoverCssClass        = "ddcTextHover";
        private const string c_sButtonHoverCssClass         = "ddcButton_hover";
        private const string c_sButtonPushedCssClass        = "ddcButton_pushed";

        public GenericDropDownAutoFormatSetting_Office2007Black(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override string TextBoxHoverCssClass
        {
            get
            {
                return c_sTextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass
        {
            get
            {
                return c_sButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass
        {
            get
            {
                return c_sButtonPushedCssClass;
            }
        }

        public override string TextBoxHoverCssClass_RTL
        {
            get
            {
                return this.TextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass_RTL
        {
            get
            {
                return this.ButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass_RTL
        {
            get
            {
                return this.ButtonPushedCssClass;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 15;
        }
    }

    
    /// <summary>
    /// Black makes the same overrides as the Office2007 formats. Its root and popup classes are
    /// ddcBlack and ddcPopup_Black, and GetImagesResourceFiles returns 16. Its button image comes
    /// from the base, btndown.gif.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_Black : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcBlack";
        private const string c_sButtonImageSrc              = "btndown.gif";
        private const string c_sPopupCssClas                = "ddcPopup_Black";
        private const string c_sTextBoxHoverCssClass        = "ddcTextHover";
        private const string c_sButtonHoverCssClass         = "ddcButton_hover";
        private const string c_sButtonPushedCssClass        = "ddcButton_pushed";

        public GenericDropDownAutoFormatSetting_Black(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override string TextBoxHoverCssClass
        {
            get
            {
                return c_sTextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass
        {
            get
            {
                return c_sButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass
        {
            get
            {
                return c_sButtonPushedCssClass;
            }
        }

        public override string TextBoxHoverCssClass_RTL
        {
            get
            {
                return this.TextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass_RTL
        {
            get
            {
                return this.ButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass_RTL
        {
            get
            {
                return this.ButtonPushedCssClass;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 16;
        }
    }

    /// <summary>
    /// Vista makes the same overrides as the Office2007 formats. Its root and popup classes are
    /// ddcVista and ddcPopup_Vista, and GetImagesResourceFiles returns 17, the highest value of any
    /// format. Its button image comes from the base, btndown.gif.
    /// </summary>
    internal class GenericDropDownAutoFormatSetting_Vista : GenericDropDownAutoFormatSettingBase
    {
        private const string c_sControlRootCssClass         = "ddcVista";
        private const string c_sButtonImageSrc              = "btndown.gif";
        private const string c_sPopupCssClas                = "ddcPopup_Vista";
        private const string c_sTextBoxHoverCssClass        = "ddcTextHover";
        private const string c_sButtonHoverCssClass         = "ddcButton_hover";
        private const string c_sButtonPushedCssClass        = "ddcButton_pushed";

        public GenericDropDownAutoFormatSetting_Vista(IAutoFormat iHost) : base(iHost)
        {
        }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }

        public override string PopupCssClass
        {
            get
            {
                return c_sPopupCssClas;
            }
        }

        public override string TextBoxHoverCssClass
        {
            get
            {
                return c_sTextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass
        {
            get
            {
                return c_sButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass
        {
            get
            {
                return c_sButtonPushedCssClass;
            }
        }

        public override string TextBoxHoverCssClass_RTL
        {
            get
            {
                return this.TextBoxHoverCssClass;
            }
        }

        public override string ButtonHoverCssClass_RTL
        {
            get
            {
                return this.ButtonHoverCssClass;
            }
        }

        public override string ButtonPushedCssClass_RTL
        {
            get
            {
                return this.ButtonPushedCssClass;
            }
        }

        public override int GetImagesResourceFiles()
        {
            return 17;
        }
    }
}
