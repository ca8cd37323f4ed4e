/*
 * Gives popup controls auto-format support. GetCurrentAutoFormat builds a settings object through
 * the subclass's CreateAutoFormatSetting and keeps it until the control's AutoFormat name changes.
 * GetDesignerAutoFormats builds the designer's list, with one entry for each format name, each
 * paired with the CSS link that the control resolves for that name.
 */
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;


namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    internal abstract class PopupBaseAutoFormatImpl : AutoFormatImpl
    {
        #region Instance members
        private Shared.Common.CommonAutoFormatBase m_mafCurrentAutoFormat;
        #endregion

        #region Constructor
        public PopupBaseAutoFormatImpl(IAutoFormat iHost) : base(iHost)
        {
        }
        #endregion

        #region Public members
        public abstract string[] AutoFormats { get; }
        public PopupBase PopupBaseControl { get { return AutoFormatControl as PopupBase; } }

        public string[] AutoFormatCSSLinks { get { return null; } }
        #endregion

        #region Protected members
        internal abstract CommonAutoFormatBase CreateAutoFormatSetting();

        internal CommonAutoFormatBase GetCurrentAutoFormat()
        {
            // A new object is built only when nothing is cached yet or the cached settings' Name
            // differs from the control's current AutoFormat; switching formats drops the old
            // object, while repeated calls with the same name reuse it.
            if (m_mafCurrentAutoFormat==null || m_mafCurrentAutoFormat.Name != PopupBaseControl.AutoFormat)
            {
            	m_mafCurrentAutoFormat = CreateAutoFormatSetting();
            }
            return m_mafCurrentAutoFormat;
        }

        public DesignerAutoFormatCollection GetDesignerAutoFormats()
        {
            DesignerAutoFormatCollection dafuc = new DesignerAutoFormatCollection();

            //Add all the autoformats of the control
            string[] sAutoFormats = AutoFormatImpl.GetAutoFormats(AutoFormatControl);
            for (int i = 0; i < sAutoFormats.Length; i++)
            {
                string sAutoFormat = sAutoFormats[i];
                // The same format name serves as both the entry's display name and the key for
                // looking up its CSS file.
                CommonDesignerAutoFormat oAutoFormat = CreateAutoFormat(sAutoFormat, sAutoFormats[i]);
                dafuc.Add(oAutoFormat);
            }
            return dafuc;
        }

        private CommonDesignerAutoFormat CreateAutoFormat(string sName, string sCssLink)
        {
            string sCssFileName = AutoFormatControl.GetAutoFormatCSSLink(sCssLink);
            return new CommonDesignerAutoFormat(sName, sCssFileName);
        }
        #endregion
    }
}
