/*
 * Maps a layout control's AutoFormat name to a visual style. The name is looked up in a fixed list
 * of five names, and its index picks both the CSS file at the same index and the enum member with
 * that value. GetCurrentAutoFormat builds the settings object for the chosen style and keeps it
 * until the control's AutoFormat name changes; the name "None" gives the plain base settings.
 * GetDesignerAutoFormats gives the designer one entry per available format, each with its CSS
 * link. The only shared state is the wrapped control and that cached settings object.
 */
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using System.Web.UI.Design;

namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl
{
    internal class LayoutAutoFormatImpl
    {
        #region ---------------- member variable -----------------------------
        /// <summary>
        /// Every lookup reads this control's AutoFormat again on each call, so a changed name takes
        /// effect on the next call.
        /// </summary>
        private LayoutControlBase m_ctrlLayout = null;
   
        #endregion

        #region ---------- construction function ------------------
        public LayoutAutoFormatImpl(LayoutControlBase Layout)        
        {
            this.m_ctrlLayout = Layout;
        }
        #endregion

        #region ------------- property function ---------------------
        public LayoutControlBase AutoFormatControl
        {
            get
            {
                return m_ctrlLayout;
            }
        }

        /// <summary>
        /// GetAutoFormatCSSLink pairs this list with AutoFormatCSSLinks by index, so an override of
        /// either must keep both the same length and order.
        /// </summary>
        public virtual string[] AutoFormats
        {
            get
            {
                return c_arrAutoFormats;
            }
        }

        public virtual string[] AutoFormatCSSLinks
        {
            get
            {
                return c_arrAutoFormatCSSLinks;
            }
        }
        #endregion

        #region ----------- normal function --------------------------------

        /// <summary>
        /// Example: "Vista" is at index 4, which gives "vista.css". A name that is not in the list,
        /// or a null name, gives an empty string.
        /// </summary>
        public string GetAutoFormatCSSLink(string sAutoFormat)
        {
            string sCSSLink = "";
            int iIndex = System.Array.IndexOf(AutoFormats, sAutoFormat);
            if (iIndex != -1)
            {
                sCSSLink = AutoFormatCSSLinks[iIndex];
            }
            return sCSSLink;
        }

        /// <summary>
        /// The cached settings are reused while their Name matches the control's AutoFormat.
        /// Otherwise they are rebuilt on the next call.
        /// </summary>
        private LayoutAutoFormatSettingBase m_mafCurrentAutoFormat = null;
        internal virtual LayoutAutoFormatSettingBase GetCurrentAutoFormat()
        {
            if (m_mafCurrentAutoFormat == null ||
                m_mafCurrentAutoFormat.Name != AutoFormatControl.AutoFormat)
            {
                // "None" is not in the list of names, so it is handled before the enum mapping.
                if (AutoFormatControl.AutoFormat == "None")
                {
                    m_mafCurrentAutoFormat = new LayoutAutoFormatSettingBase(AutoFormatControl);
                }
                else
                {
                    // A name that is not in the list maps to Office2007Blue here, because
                    // GetAutoFormat falls back to that member.
                    switch (this.AutoFormat)
                    {
                        case LayoutAutoFormat.Office2007Blue:
                            m_mafCurrentAutoFormat = new LayoutAutoFormatSetting_Office2007Blue(AutoFormatControl);
                            break;
                        case LayoutAutoFormat.Office2007Black:
                            m_mafCurrentAutoFormat = new LayoutAutoFormatSetting_Office2007Black(AutoFormatControl);
                            break;
                        case LayoutAutoFormat.Office2007Silver:
                            m_mafCurrentAutoFormat = new LayoutAutoFormatSetting_Office2007Silver(AutoFormatControl);
                            break;
                        case LayoutAutoFormat.Vista:
                            m_mafCurrentAutoFormat = new LayoutAutoFormatSetting_Vista(AutoFormatControl);
                            break;
                        case LayoutAutoFormat.Black:
                            m_mafCurrentAutoFormat = new LayoutAutoFormatSetting_Black(AutoFormatControl);
                            break;
                        default:
                            break;
                    }
                }
            }
            return m_mafCurrentAutoFormat; 
        }

        /// <summary>
        /// Builds one designer entry for each name that AutoFormatImpl reports for the control, in
        /// that order.
        /// </summary>
        internal DesignerAutoFormatCollection GetDesignerAutoFormats()
        {
            DesignerAutoFormatCollection formats = new DesignerAutoFormatCollection();
            string[] strAutoFormatList = AutoFormatImpl.GetAutoFormats(AutoFormatControl);
            for (int i = 0; i < strAutoFormatList.Length; i++)
            {
                CommonDesignerAutoFormat autoFormat = CreateAutoFormat(strAutoFormatList[i]);
                formats.Add(autoFormat);
            }

            return formats;
        }

        /// <summary>
        /// Checks against the static list and not the virtual AutoFormats property. The match is
        /// exact and case-sensitive, so "vista" is not supported.
        /// </summary>
        protected virtual bool IsSupportCurrentAutoFormat()
        {
            string sAutoFormat = AutoFormatControl.AutoFormat;
            int iIndex = System.Array.IndexOf(c_arrAutoFormats, sAutoFormat);

            bool bSuppored = (iIndex != -1);
            return bSuppored;
        }
        #endregion

        #region ---------------- internal member function ------------------------
        internal LayoutAutoFormatImpl.LayoutAutoFormat AutoFormat
        {
            get
            {
                return GetAutoFormat();
            }
        }
        
        /// <summary>
        /// Casting the index to the enum relies on LayoutAutoFormat being declared in the same
        /// order as c_arrAutoFormats. For example, "Black" is at index 3, which casts to
        /// LayoutAutoFormat.Black (3).
        /// </summary>
        private LayoutAutoFormatImpl.LayoutAutoFormat GetAutoFormat()
        {
            LayoutAutoFormatImpl.LayoutAutoFormat iAutoFormat = LayoutAutoFormatImpl.LayoutAutoFormat.Office2007Blue;
            int iIndex = System.Array.IndexOf(c_arrAutoFormats, AutoFormatControl.AutoFormat);
            if (iIndex != -1)
            {
                iAutoFormat = (LayoutAutoFormatImpl.LayoutAutoFormat)iIndex;
            }
            return iAutoFormat;
        }


        private CommonDesignerAutoFormat CreateAutoFormat(string sName)
        {
            // The cast throws InvalidCastException if the wrapped control does not implement
            // IAutoFormat.
            string sCssLink = ((IAutoFormat)AutoFormatControl).GetAutoFormatCSSLink(sName);
            return new CommonDesignerAutoFormat(sName, sCssLink);
        }
        #endregion

        #region ---------------- private member static --------------------
        /// <summary>
        /// The index of each name must line up with c_arrAutoFormatCSSLinks and with the
        /// LayoutAutoFormat values.
        /// </summary>
        static readonly string[] c_arrAutoFormats = new string[]{"Office2007 Blue", "Office2007 Black", "Office2007 Silver"
                , "Black", "Vista"};
        static readonly string[] c_arrAutoFormatCSSLinks = new string[]{"office2007blue.css", "office2007black.css"
                , "office2007silver.css", "black.css", "vista.css"};

        #endregion
        #region ---------------- private member type definition. ------------------
        /// <summary>
        /// The members take the implicit values 0 to 4, which are the indexes into
        /// c_arrAutoFormats.
        /// </summary>
        internal enum LayoutAutoFormat
        {
            Office2007Blue,
            Office2007Black,
            Office2007Silver,
            Black,
            Vista
        }
        #endregion
    }
}
