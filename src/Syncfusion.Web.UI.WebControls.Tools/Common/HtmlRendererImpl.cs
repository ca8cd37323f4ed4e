using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;
using System.Web;
using System.Web.SessionState;
using System.Resources;

using Syncfusion;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared;
using static Syncfusion.Web.UI.CSSManager;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	internal sealed class HtmlRendererImpl
	{
		//======================================================
		#region Public methods
		//======================================================
        /// <summary>
        /// Returns Item text, which is ready to use as Html and may contain HyperTextMarkupLanguage (Html) tags, such as underline tag.
        /// </summary>
        /// <param name="sText">Text of Item.</param>
        /// <param name="bUseMnemonics">If true, mnemonics and its underline will be generated and applied.</param>
        /// <returns>Ready to use as Html Item text.</returns>
        public static String GetItemTextHtml(String sText, bool bUseMnemonics)
        {
            String sItemTextHtml = String.Empty;

            // sText must not be null; an empty string returns String.Empty.
            if (sText.Length > 0)
            {
                // Only the first '&' counts, and it needs a following character; a trailing '&'
                // falls through to plain encoding, keeping the ampersand.
                int iUnderlinedCharIndex = sText.IndexOf('&');

                if (bUseMnemonics && iUnderlinedCharIndex >= 0 && iUnderlinedCharIndex < (sText.Length - 1))
                {
                    // The character after '&' is underlined and the '&' itself is dropped; for
                    // example "&File" becomes an underlined F followed by "ile".
                    char ch = sText[iUnderlinedCharIndex + 1];

                    HtmlUnderlineElement   heUnderlined = new HtmlUnderlineElement();

                    heUnderlined.InnerText = ch.ToString();
                    
                    
                    // The underline markup is rendered as HTML and must not be encoded again; only
                    // the text around it is encoded.
                    String sUnderlined = Shared.Common.Utilities.GetControlHtml(heUnderlined);

                    String sBegining = sText.Substring(0, iUnderlinedCharIndex);
                    // Later '&' characters stay literal and are encoded as "&amp;".
                    String sEnd = sText.Substring(iUnderlinedCharIndex + 2);

                    // Html format
                    sItemTextHtml = HttpUtility.HtmlEncode(sBegining) + sUnderlined + HttpUtility.HtmlEncode(sEnd);
                }
                else
                {
                    sItemTextHtml = HttpUtility.HtmlEncode(sText);
                }
            }

            return sItemTextHtml;
        }

        /// <summary>
        /// Sets the width of the specified html control as 100%.
        /// </summary>
        /// <param name="hcCtrl">Html control.</param>
        public static void SetHtmlControlWidth100Percent(HtmlControl hcCtrl)
        {
            // A 100% width is applied as an inline style rather than through the control's width
            // attribute.
            Unit  unWidth = Unit.Percentage(100);

            HtmlGenericControlEx.SetStyle( 
                hcCtrl, 
                CSSStyle.Width, 
                Shared.Common.Utilities.ConvertUnitToString(ref unWidth));
        }
        #endregion
    }
}
