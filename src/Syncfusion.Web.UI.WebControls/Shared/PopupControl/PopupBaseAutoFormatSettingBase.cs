/*
 * Defines default popup appearance values as virtual properties that subclasses can override for
 * each format, and turns the shadow settings into an Internet Explorer DXImageTransform shadow
 * filter string.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Drawing.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;


namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    internal class PopupBaseAutoFormatSettingBase : CommonAutoFormatBase
    {
        private const string c_sBorderColor = "#FFF";
        private const string c_sBackgroundColor = "#FFF";
        private const string c_sShadowColor = "#C0C0C0";
        private const int   c_nShadowDirection = 135;
        private const int c_nShadowStrength = 3;
        private const int c_nBorderWidth = 1;

        public PopupBaseAutoFormatSettingBase(IAutoFormat iHost) : base(iHost)
        {
            
        }

        #region Public Members

        public virtual int BorderWidth { get { return c_nBorderWidth; ; } }
        public virtual string ShadowColor { get { return c_sShadowColor; } }
        public virtual int ShadowDirection { get { return c_nShadowDirection; } }
        public virtual int ShadowStrength { get { return c_nShadowStrength; } }
        public virtual string BackgroundColor { get { return c_sBackgroundColor;} }
        public virtual string BorderColor { get { return c_sBorderColor;} }

        /// <summary>
        /// Returns an empty string when ShadowStrength is zero or negative, so no filter is
        /// emitted; with the defaults it yields color '#C0C0C0', Direction=135 and Strength=3.
        /// Because it reads the virtual properties, a subclass's overrides change the result.
        /// </summary>
        public virtual string GetShadowFilter()
        {
            string sFilter = "";
            if(ShadowStrength > 0)
            {
                sFilter = string.Format("progid:DXImageTransform.Microsoft.Shadow(color='{0}', Direction={1}, Strength={2})",
                    ShadowColor, ShadowDirection, ShadowStrength);
            }
            return sFilter;
        }

        #endregion
    }
}
