/*
 * Defines the per-format appearance values the upload controls read: CSS class names, pixel
 * heights, an image name and a status-bar flag. UploadAutoFormatSettingBase supplies a fallback
 * for every member, and each subclass overrides only what its format changes; any member a
 * subclass leaves alone keeps the base value. UploadAutoFormatImpl.GetAutoFormatSetting creates
 * the instances from a format name and passes the host and that name on to CommonAutoFormatBase.
 */
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
    /// <summary>
    /// Holds the defaults: empty CSS classes, no fixed height, the shared cancel image, and status
    /// bar height calculated on the client side.
    /// </summary>
    internal class UploadAutoFormatSettingBase : CommonAutoFormatBase
    {
        public UploadAutoFormatSettingBase(IAutoFormat iHost, string sName) : base (iHost, sName)
	    {
	    }

        /// <summary>
        /// Casts the host with as, so this is null when the host is not a WebControl.
        /// </summary>
        public WebControl HostControl
        {
            get
            {
                return this.AutoFormatControl as WebControl;
            }
        }
        /// <summary>
        /// No subclass overrides this, so every format uses the same cancel image.
        /// </summary>
        public virtual string CancelImage
        {
            get
            {
                return "upload_cancel.gif";
            }
        }

        /// <summary>
        /// Unit.Empty means no fixed height. Every named format below overrides it with a pixel
        /// height, but the "None" setting keeps it.
        /// </summary>
        public virtual Unit ControlHeight
        {
            get
            {
                return Unit.Empty;
            }
        }

        /// <summary>
        /// This stays true for every format except Black, which fixes its height at 30 pixels and
        /// turns it off.
        /// </summary>
        public virtual bool CalculateStatusBarHeightInClientSide
        {
            get
            {
                return true;
            }
        }

        
        /// <summary>
        /// Black is the only subclass that replaces this class name.
        /// </summary>
        public virtual string UploadWindowContentCssClass
        {
            get
            {
                return "UploadWindowContent";
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Each class returns a different number: 2 here, then 4 through 10 in the order Vista,
        /// Black, Office2007Blue, Office2007Black, Office2007Silver, Blue, Brown. The "None"
        /// setting inherits 2.
        /// </summary>
        public virtual int GetImagesResourceFiles()
        {
            return 2;
        }

        /// <summary>
        /// Both class names are empty in the base; every subclass overrides the pair with names
        /// built from its format.
        /// </summary>
        public virtual string UploadProgressCssClass
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string UploadBoxCssClass
        {
            get
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// Used for the "None" name. It adds only the _Default CSS classes and keeps the base height,
    /// image count and window class.
    /// </summary>
    internal class UploadAutoFormatSetting_Default : UploadAutoFormatSettingBase
    {
        public UploadAutoFormatSetting_Default(IAutoFormat iHost, string sName) : 
            base(iHost, sName)
	    {
	    }

        #region Properties
        public override string UploadProgressCssClass
        {
            get
            {
                return "UploadProgress_Default";
            }
        }

        public override string UploadBoxCssClass
        {
            get
            {
                return "UploadBox_Default";
            }
        }
        #endregion 
    }

    /// <summary>
    /// Vista is also what GetAutoFormatSetting builds for any unrecognised name, so these classes
    /// and the 23-pixel height apply to such names too.
    /// </summary>
    internal class UploadAutoFormatSetting_Vista : UploadAutoFormatSettingBase
    {
        public UploadAutoFormatSetting_Vista(IAutoFormat iHost, string sName) :
            base(iHost, sName)
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 4;
        }

        public override string UploadProgressCssClass
        {
            get
            {
                return "UploadProgress_Vista";
            }
        }

        public override string UploadBoxCssClass
        {
            get
            {
                return "UploadBox_Vista";
            }
        }

        public override Unit ControlHeight
        {
            get
            {
                return Unit.Pixel(23);
            }
        }
    }

    /// <summary>
    /// Black differs most from the base: it has its own window content class, a 30-pixel height,
    /// and status bar height not calculated on the client.
    /// </summary>
    internal class UploadAutoFormatSetting_Black : UploadAutoFormatSettingBase
    {
        public UploadAutoFormatSetting_Black(IAutoFormat iHost, string sName) :
            base(iHost, sName)
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 5;
        }

        public override string UploadProgressCssClass
        {
            get
            {
                return "UploadProgress_Black";
            }
        }

        public override string UploadBoxCssClass
        {
            get
            {
                return "UploadBox_Black";
            }
        }

        public override string UploadWindowContentCssClass
        {
            get
            {
                return "UploadWindowContent_Black";
            }
        }

        public override Unit ControlHeight
        {
            get
            {
                return Unit.Pixel(30);
            }
        }

        public override bool CalculateStatusBarHeightInClientSide
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The three Office2007 settings share a 24-pixel height and differ only in CSS class names and
    /// image count.
    /// </summary>
    internal class UploadAutoFormatSetting_Office2007Blue : UploadAutoFormatSettingBase
    {
        public UploadAutoFormatSetting_Office2007Blue(IAutoFormat iHost, string sName)
            : base(iHost, sName)
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 6;
        }

        public override string UploadProgressCssClass
        {
            get
            {
                return "UploadProgress_Office2007Blue";
            }
        }

        public override string UploadBoxCssClass
        {
            get
            {
                return "UploadBox_Office2007Blue";
            }
        }

        public override Unit ControlHeight
        {
            get
            {
                return Unit.Pixel(24);
            }
        }
    }

    /// <summary>
    /// Same shape as Office2007Blue, with Office2007Black class names and count 7.
    /// </summary>
    internal class UploadAutoFormatSetting_Office2007Black : UploadAutoFormatSettingBase
    {
        public UploadAutoFormatSetting_Office2007Black(IAutoFormat iHost, string sName)
            : base(iHost, sName)
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 7;
        }

        public override string UploadProgressCssClass
        {
            get
            {
                return "UploadProgress_Office2007Black";
            }
        }

        public override string UploadBoxCssClass
        {
            get
            {
                return "UploadBox_Office2007Black";
            }
        }

        public override Unit ControlHeight
        {
            get
            {
                return Unit.Pixel(24);
            }
        }
    }

    /// <summary>
    /// Same shape as Office2007Blue, with Office2007Silver class names and count 8.
    /// </summary>
    internal class UploadAutoFormatSetting_Office2007Silver : UploadAutoFormatSettingBase
    {
        public UploadAutoFormatSetting_Office2007Silver(IAutoFormat iHost, string sName)
            : base(iHost, sName)
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 8;
        }

        public override string UploadProgressCssClass
        {
            get
            {
                return "UploadProgress_Office2007Silver";
            }
        }

        public override string UploadBoxCssClass
        {
            get
            {
                return "UploadBox_Office2007Silver";
            }
        }

        public override Unit ControlHeight
        {
            get
            {
                return Unit.Pixel(24);
            }
        }
    }

    /// <summary>
    /// At 21 pixels, Blue has the smallest fixed height of the formats.
    /// </summary>
    internal class UploadAutoFormatSetting_Blue : UploadAutoFormatSettingBase
    {
        public UploadAutoFormatSetting_Blue(IAutoFormat iHost, string sName) :
            base(iHost, sName)
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 9;
        }

        public override string UploadProgressCssClass
        {
            get
            {
                return "UploadProgress_Blue";
            }
        }

        public override string UploadBoxCssClass
        {
            get
            {
                return "UploadBox_Blue";
            }
        }

        public override Unit ControlHeight
        {
            get
            {
                return Unit.Pixel(21);
            }
        }
    }

    /// <summary>
    /// Brown uses the same 23-pixel height as Vista, with its own class names and count 10.
    /// </summary>
    internal class UploadAutoFormatSetting_Brown : UploadAutoFormatSettingBase
    {
        public UploadAutoFormatSetting_Brown(IAutoFormat iHost, string sName)
            : base(iHost, sName)
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 10;
        }

        public override string UploadProgressCssClass
        {
            get
            {
                return "UploadProgress_Brown";
            }
        }

        public override string UploadBoxCssClass
        {
            get
            {
                return "UploadBox_Brown";
            }
        }

        public override Unit ControlHeight
        {
            get
            {
                return Unit.Pixel(23);
            }
        }
    }
}
