/*
 * Maps upload-control auto-format names to CSS file names, window style names and per-format
 * setting objects. The name list c_arrAutoFormats, the UploadAutoFormat enum and the two CSS link
 * arrays run in parallel: a name's position in the list is its enum value and its index into each
 * array, so all of them must keep the same order. Lookups use Array.IndexOf, which compares
 * case-sensitively. Any name not in the list falls back to a default CSS file or to the Vista
 * format. GetCurrentAutoFormat caches one setting object per instance and rebuilds it when the
 * host's AutoFormat name changes.
 */
using System;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	internal class UploadAutoFormatImpl : AutoFormatImpl
	{
        #region Constants and Fields
        /// <summary>
        /// These are the display names of the seven formats; position i matches enum value i and
        /// entry i of both CSS link arrays.
        /// </summary>
        private static readonly string[] c_arrAutoFormats = new string[]
		    {
                "Vista",
                "Black",
                "Office2007 Blue",
                "Office2007 Black",
                "Office2007 Silver",
                "Blue",
                "Brown"
		    };

        /// <summary>
        /// Window style names are indexed by the same enum value, so "Blue" at index 5 yields
        /// "Shadow" here.
        /// </summary>
        private static readonly string[] c_arrAutoFormats_Window = new string[]
		    {
                "Vista",
                "Black",
                "Office2007 Blue",
                "Office2007 Black",
                "Office2007 Silver",
                "Shadow",
                "Saffron"
		    };

        /// <summary>
        /// These stylesheets are for an UploadBox host, in the same order as c_arrAutoFormats.
        /// </summary>
        internal static readonly string[] AutoFormatCSSLinks_UploadBox = new string[] 
            { 
                "upload_vista.css",
                "upload_black.css",
                "upload_office2007blue.css",
                "upload_office2007black.css",
                "upload_office2007silver.css",
                "upload_blue.css",
                "upload_brown.css"
            };

        /// <summary>
        /// These stylesheets are for any host that is not an UploadBox, in the same order as
        /// c_arrAutoFormats.
        /// </summary>
        internal static readonly string[] AutoFormatCSSLinks_UploadProgress = new string[] 
            { 
                "progress_vista.css",
                "progress_black.css",
                "progress_office2007blue.css",
                "progress_office2007black.css",
                "progress_office2007silver.css",
                "progress_blue.css",
                "progress_brown.css"
            };

        /// <summary>
        /// Holds the setting for the host's last seen format name; it stays null until
        /// GetCurrentAutoFormat first runs.
        /// </summary>
        private UploadAutoFormatSettingBase m_mafCurrentAutoFormat;
        #endregion

        #region Constructor
        public UploadAutoFormatImpl(IAutoFormat iHost)
			: base(iHost)
		{
		}
		#endregion

		#region Properties
        /// <summary>
        /// Resolves the host's AutoFormat string on every read, and an unknown name reads as Vista.
        /// </summary>
        public UploadAutoFormatImpl.UploadAutoFormat AutoFormat
        {
            get
            {
                return GetAutoFormat();
            }
        }

        public string[] AutoFormats
        {
            get
            {
                return c_arrAutoFormats;
            }
        }
		#endregion

		#region Public
        /// <summary>
        /// Only an UploadBox host gets the upload_ files; any other host, including a null one,
        /// gets the progress_ files.
        /// </summary>
        public string[] AutoFormatCSSLinks
	    {
	        get
	        {
                if (AutoFormatControl is UploadBox)
                {
                    return AutoFormatCSSLinks_UploadBox;
                }
                else
                {
                    return AutoFormatCSSLinks_UploadProgress;
                }
	        }
    	}

	    /// <summary>
	    /// Decides the UploadBox flag from the host's type and then defers to the static overload.
	    /// </summary>
	    public string GetAutoFormatCSSLink(string sAutoFormat)
	    {
            bool bUploadBox = AutoFormatControl is UploadBox;
            string sCSSLink = GetAutoFormatCSSLink(sAutoFormat, bUploadBox);
            return sCSSLink;
	    }
	    
	    /// <summary>
	    /// Starts from the default file for the host kind and replaces it only when the name is
	    /// found. For example, "Office2007 Blue" is at index 2, giving "upload_office2007blue.css"
	    /// or "progress_office2007blue.css". Meanwhile "None", null, or "vista" in lower case gives
	    /// "upload_default.css" or "progress_default.css".
	    /// </summary>
	    public static string GetAutoFormatCSSLink(string sAutoFormat, bool bUploadBox)
	    {
	        string sCSSLink = bUploadBox ? "upload_default.css" : "progress_default.css";

            int nIndex = Array.IndexOf<string>(UploadAutoFormatImpl.c_arrAutoFormats, sAutoFormat);
	        if (nIndex != -1)
            {
                sCSSLink = bUploadBox ? AutoFormatCSSLinks_UploadBox[nIndex] : AutoFormatCSSLinks_UploadProgress[nIndex];
            }

	        return sCSSLink;
	    }
    
        /// <summary>
        /// Builds one designer entry per name that GetAutoFormats returns for the host.
        /// CreateAutoFormat uses each name both as the display name and as the key passed to the
        /// host's GetAutoFormatCSSLink.
        /// </summary>
        public DesignerAutoFormatCollection GetDesignerAutoFormats()
        {
            DesignerAutoFormatCollection Col = new DesignerAutoFormatCollection();

            string[] arrNames = GetAutoFormats(this.AutoFormatControl);
		
		    for (int nIndex = 0; nIndex < arrNames.Length; ++nIndex)
		    {
			    string sName = arrNames[nIndex];
                Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CommonDesignerAutoFormat Format = CreateAutoFormat(sName, arrNames[nIndex]);
                Col.Add(Format);
		    }
		
		    return Col;
        }
        #endregion

        #region Internal
        /// <summary>
        /// Returns "WindowsXP Silver" unless ctrlHost has UseAutoFormat set. In that case the enum
        /// comes from this instance's AutoFormatControl rather than from ctrlHost, and is mapped
        /// through c_arrAutoFormats_Window.
        /// </summary>
        public string GetWindowAutoFormat(UploadProgress ctrlHost)
        {
            string sAutoFormat = "WindowsXP Silver";
            if (ctrlHost.UseAutoFormat)
            {
                UploadAutoFormatImpl.UploadAutoFormat enFormat = GetAutoFormat();

                sAutoFormat = c_arrAutoFormats_Window[(int)enFormat];
            }

            return sAutoFormat;
        }

        /// <summary>
        /// The values are implicitly 0 to 6, in the order of c_arrAutoFormats. The casts between
        /// index and enum rely on this, so a new format must be added to the enum and to every
        /// parallel array together.
        /// </summary>
        internal enum UploadAutoFormat
        {
            Vista,
            Black,
            Office2007Blue,
            Office2007Black,
            Office2007Silver,
            Blue,
            Brown
        }
        #endregion

		#region Helper
        private Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CommonDesignerAutoFormat CreateAutoFormat(String sName, String sCssLink)
        {
            string sCSSLink = AutoFormatControl.GetAutoFormatCSSLink(sCssLink);
            return new Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CommonDesignerAutoFormat(sName, sCSSLink);
        }

        private UploadAutoFormatImpl.UploadAutoFormat GetAutoFormat()
        {
            UploadAutoFormatImpl.UploadAutoFormat enFormat = GetAutoFormat(this.AutoFormatControl.AutoFormat);
            return enFormat;
        }

        /// <summary>
        /// Returns the enum at the name's index, or Vista when the name is absent, so every result
        /// is a defined member.
        /// </summary>
        private static UploadAutoFormatImpl.UploadAutoFormat GetAutoFormat(string sAutoFormat)
        {
            UploadAutoFormatImpl.UploadAutoFormat enFormat = UploadAutoFormatImpl.UploadAutoFormat.Vista;

            int nIndex = Array.IndexOf<string>(c_arrAutoFormats, sAutoFormat);
            if (nIndex != -1)
            {
                enFormat = (UploadAutoFormatImpl.UploadAutoFormat)nIndex;
            }

            return enFormat;
        }

        /// <summary>
        /// Reuses the cached setting while its Name equals the host's current AutoFormat string;
        /// otherwise it builds a new one bound to the host. This way a format change is picked up
        /// on the next call.
        /// </summary>
        internal UploadAutoFormatSettingBase GetCurrentAutoFormat()
        {
            if (this.m_mafCurrentAutoFormat == null || (this.m_mafCurrentAutoFormat.Name != this.AutoFormatControl.AutoFormat))
            {
                this.m_mafCurrentAutoFormat = GetAutoFormatSetting(this.AutoFormatControl.AutoFormat, this.AutoFormatControl);
            }

            return this.m_mafCurrentAutoFormat;
        }

        internal static UploadAutoFormatSettingBase GetAutoFormatSetting(string sName)
        {
            return GetAutoFormatSetting(sName, null);
        }

        /// <summary>
        /// "None" gets the default setting with the _Default CSS classes. Every other name goes
        /// through GetAutoFormat, so an unrecognised name such as "Silver" produces a Vista
        /// setting.
        /// </summary>
        internal static UploadAutoFormatSettingBase GetAutoFormatSetting(string sName, IAutoFormat iAutoFormat)
        {
            UploadAutoFormatSettingBase ret = null;
            if (sName == "None")
            {
                ret = new UploadAutoFormatSetting_Default(iAutoFormat, sName);
            }
            else
            {
                UploadAutoFormatImpl.UploadAutoFormat enFormat = GetAutoFormat(sName);
                switch (enFormat)
                {
                    case UploadAutoFormat.Vista:
                        ret = new UploadAutoFormatSetting_Vista(iAutoFormat, sName);
                        break;
                    case UploadAutoFormat.Black:
                        ret = new UploadAutoFormatSetting_Black(iAutoFormat, sName);
                        break;
                    case UploadAutoFormat.Office2007Blue:
                        ret = new UploadAutoFormatSetting_Office2007Blue(iAutoFormat, sName);
                        break;
                    case UploadAutoFormat.Office2007Black:
                        ret = new UploadAutoFormatSetting_Office2007Black(iAutoFormat, sName);
                        break;
                    case UploadAutoFormat.Office2007Silver:
                        ret = new UploadAutoFormatSetting_Office2007Silver(iAutoFormat, sName);
                        break;
                    case UploadAutoFormat.Blue:
                        ret = new UploadAutoFormatSetting_Blue(iAutoFormat, sName);
                        break;
                    case UploadAutoFormat.Brown:
                        ret = new UploadAutoFormatSetting_Brown(iAutoFormat, sName);
                        break;
                    default:
                        ret = new UploadAutoFormatSettingBase(iAutoFormat, sName);
                        break;
                }
            }
            return ret;
        }
        #endregion
	}
}
