/*
 * Maps the color picker's AutoFormat name to a theme. The name is looked up in a fixed list of
 * five display names, and its position serves both as the enum value and as the index into a
 * parallel list of stylesheet file names. GetCurrentAutoFormat turns that enum into one of the
 * theme settings objects and caches it until the host's AutoFormat name changes.
 * GetDesignerAutoFormats builds the design-time list from the shared
 * AutoFormatImpl.GetAutoFormats, which puts "None" in front of the host's names, and asks the host
 * for each stylesheet. The enum, the name list and the stylesheet list must keep the same order
 * and length, because they share indexes.
 */
using System;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Shared.ColorPickerControl
{
    internal class ColorPickerAutoFormatImpl : AutoFormatImpl
    {
        #region ENUM defining the available AutoFormats
        /// <summary>
        /// Member order matters: GetAutoFormat casts an index into c_arrAutoFormats straight to
        /// this enum, so Office2007Blue must stay 0 and Black must stay 4.
        /// </summary>
        internal enum ColorPickerAutoFormat
        {
            Office2007Blue,
            Office2007Black,
            Office2007Silver,
            Vista,
            Black
        }
        #endregion
        #region Constants defining the Values of Properties of the AutoFormats
        /// <summary>
        /// Display names as the host's AutoFormat property holds them. Each position lines up with
        /// the enum and with c_arrAutoFormatCSSLinks, so "Vista" at index 3 pairs with
        /// "Colpkr_Vista.css".
        /// </summary>
        private static readonly string[] c_arrAutoFormats = new string[] { "Office2007 Blue", "Office2007 Black", "Office2007 Silver", "Vista", "Black" };
        private static readonly string[] c_arrAutoFormatCSSLinks = new string[] { "Colpkr_Office2007Blue.css", "Colpkr_Office2007Black.css", "Colpkr_Office2007Silver.css", "Colpkr_Vista.css", "Colpkr_Black.css" };
        #endregion
        #region Private Fields
        /// <summary>
        /// Cached theme settings built by GetCurrentAutoFormat. It is null until the first call and
        /// is replaced whenever its Name no longer matches the host's AutoFormat name.
        /// </summary>
        private ColorPickerAutoFormatSettingBase m_mafCurrentAutoFormat;
        #endregion
        #region Constructor
        public ColorPickerAutoFormatImpl(IAutoFormat iHost)
            : base(iHost)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Worked out again on every read from the host's current AutoFormat string, so it cannot
        /// fall behind the host; unknown names come back as Office2007Blue.
        /// </summary>
        public ColorPickerAutoFormat AutoFormat
        {
            get
            {
                return this.GetAutoFormat();
            }
        }

        /// <summary>
        /// Null when the host is not a ColorPicker, because the cast uses "as".
        /// </summary>
        public ColorPicker PickerControl
        {
            get
            {
                return AutoFormatControl as ColorPicker;
            }
        }

        public string[] AutoFormats
        {
            get
            {
                return c_arrAutoFormats;
            }
        }

        public string[] AutoFormatCSSLinks
        {
            get
            {
                return c_arrAutoFormatCSSLinks;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the display names. For example, "Office2007 Black"
        /// gives "Colpkr_Office2007Black.css", while "None", null or any other string gives an
        /// empty string.
        /// </summary>
        public string GetAutoFormatCSSLink(string sAutoFormat)
        {
            string sCssLink = "";
            int nIndex = Array.IndexOf(this.AutoFormats, sAutoFormat);
            if (nIndex != -1)
            {
                sCssLink = c_arrAutoFormatCSSLinks[nIndex];
            }
            return sCssLink;
        }

        #region GetDesignerAutoFormats
        /// <summary>
        /// Method that gets the automatic formats available for the Visual Studio .NET designer component.
        /// </summary>
        /// <returns>A new collection of a type that derives from the <see cref="DesignerAutoFormatCollection"/> class.</returns>       
        public DesignerAutoFormatCollection GetDesignerAutoFormats()
        {
            DesignerAutoFormatCollection autoFormats = new DesignerAutoFormatCollection();

            // The list has "None" at index 0 followed by the host's names, so five host names give
            // six designer entries. Each name is used both as the caption and as the key for the
            // stylesheet lookup.
            string[] arrAutoFormats = AutoFormatImpl.GetAutoFormats(this.AutoFormatControl);

            for (int i = 0; i < arrAutoFormats.Length; i++)
            {
                string sCaption = arrAutoFormats[i];
                CommonDesignerAutoFormat daf = this.CreateAutoFormat(sCaption, arrAutoFormats[i]);
                autoFormats.Add(daf);
            }

            return autoFormats;
        }

        /// <summary>
        /// Create a new <see cref="DesignerAutoFormat"/>object that defines the appearance and style of the designer.
        /// </summary>
        /// <param name="sName">Name for the new DesignerAutoFormat.</param>
        /// <param name="sCssLink">Name of the AutoFormat whose css file is used.</param>
        /// <returns>A new <see cref="DesignerAutoFormat"/> object.</returns>
        private CommonDesignerAutoFormat CreateAutoFormat(string sName, string sCssLink)
        {
            // The lookup goes through the host's own GetAutoFormatCSSLink, not through this
            // class's method of the same name.
            string sActualCSSLink = AutoFormatControl.GetAutoFormatCSSLink(sCssLink);
            return new CommonDesignerAutoFormat(sName, sActualCSSLink);
        }
        #endregion

        #region GetAutoFormat
        /// <summary>
        /// Determine the new AutoFormat state based on the current AutoFormatName string.
        /// </summary>
        /// <returns>An enum indicating the new state.</returns>
        private ColorPickerAutoFormat GetAutoFormat()
        {
            string sAutoFormat = this.AutoFormatControl.AutoFormat;
            // Fallback when the name is not found, which includes the default "None". For example,
            // "Vista" is found at index 3 and cast to ColorPickerAutoFormat.Vista.
            ColorPickerAutoFormat af = ColorPickerAutoFormat.Office2007Blue;
            int nIndex = Array.IndexOf(this.AutoFormats, sAutoFormat);
            if (nIndex != -1)
            {
                af = (ColorPickerAutoFormat)nIndex;
            }

            return af;
        }
        #endregion

        #region GetCurrentAutoFormat
        /// <summary>
        /// Gets the Current AutoFormat Setting Wrapper...
        /// </summary>
        /// <returns>The setting wrapper for the current AutoFormat.</returns>
        internal ColorPickerAutoFormatSettingBase GetCurrentAutoFormat()
        {
            // Rebuilds only on first use or after the host's AutoFormat has changed; otherwise
            // every call returns the same settings object.
            if (this.m_mafCurrentAutoFormat == null || this.m_mafCurrentAutoFormat.Name != this.PickerControl.AutoFormat)
            {
                ColorPickerAutoFormat af = this.GetAutoFormat();			// Get the current AutoFormat.....
                switch (af)
                {
                    case ColorPickerAutoFormat.Office2007Blue:
                        this.m_mafCurrentAutoFormat = new ColorPickerAutoFormatSetting_Office2007Blue(this.AutoFormatControl);
                        break;
                    case ColorPickerAutoFormat.Office2007Black:
                        this.m_mafCurrentAutoFormat = new ColorPickerAutoFormatSetting_Office2007Black(this.AutoFormatControl);
                        break;
                    case ColorPickerAutoFormat.Office2007Silver:
                        this.m_mafCurrentAutoFormat = new ColorPickerAutoFormatSetting_Office2007Silver(this.AutoFormatControl);
                        break;
                    case ColorPickerAutoFormat.Vista:
                        this.m_mafCurrentAutoFormat = new ColorPickerAutoFormatSetting_Vista(this.AutoFormatControl);
                        break;
                    case ColorPickerAutoFormat.Black:
                        this.m_mafCurrentAutoFormat = new ColorPickerAutoFormatSetting_Black(this.AutoFormatControl);
                        break;
                    default:
                        this.m_mafCurrentAutoFormat = new ColorPickerAutoFormatSettingBase(this.AutoFormatControl);
                        break;
                };
            }

            return this.m_mafCurrentAutoFormat;
        }
        #endregion

        #endregion
    }
}
