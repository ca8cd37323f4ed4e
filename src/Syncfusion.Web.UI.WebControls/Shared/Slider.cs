using System;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Permissions;

#region SYNFusion.Shared.Web.UI.WebControls
namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// SliderValueChangedEventArgs class facilitates to pass slider value which is initialized by user .
    /// </summary>

    public class SliderValueChangedEventArgs
    {
        short slider_val;

        /// <summary>
        /// Constructor for initializing short
        /// </summary>
        /// <param name="Selected_Value"></param>
        public SliderValueChangedEventArgs(short Selected_Value)
        {
            slider_val = Selected_Value;
        }
    }

    /// <summary>
    /// Provides a set of defaults used by the <b>Slider</b> <see cref="Slider"/> control.
    /// </summary>
    public class SliderDefaults
    {
        #region Slider properties

        /// <summary>
        /// The default value of the <b>DefaultCSSLink</b> <see cref="DefaultCSSLink"/> property.
        /// </summary>
        public const string DefaultCSSLink = "SliderDefault.css";

        /// <summary>
        /// The default value of the <b>ClientObjectId</b> <see cref="Slider"/> property.
        /// </summary>
        public const string ClientObjectId = "";

        /// <summary>
        /// The default value of the <b>MinValue</b> <see cref="Slider"/> property.
        /// </summary>
        public const short MinValue = -50;

        /// <summary>
        /// The default value of the <b>MaxValue</b> <see cref="Slider"/> property.
        /// </summary>
        public const short MaxValue = 50;

        /// <summary>
        /// The default value of the <b>Interval</b> <see cref="Slider"/> property.
        /// </summary>
        public const short Interval = 0;

        /// <summary>
        /// The default value of the <b>Difference</b> <see cref="Slider"/> property.
        /// </summary>
        public const short Difference = 0;

        /// <summary>
        /// The default value of the <b>SliderValue</b> <see cref="Slider"/> property.
        /// </summary>
        public const short SliderValue = 0;

        /// <summary>
        /// The default value of the <b>Height</b> <see cref="Slider"/> property.
        /// </summary>
        public static readonly Unit Height = 30;

        /// <summary>
        /// The default value of the <b>Width</b> <see cref="Slider"/> property.
        /// </summary>
        public static readonly Unit Width = 400;

        /// <summary>
        /// The default value of the <b>Disabled</b> <see cref="Slider"/> property.
        /// </summary>
        public const bool Disabled = false;

        /// <summary>
        /// The default value of the <b>ShowHandle</b> <see cref="Slider"/> property.
        /// </summary>
        public const bool ShowHandle = true;

        /// <summary>
        /// The default value of the <b>Autopostback</b> <see cref="Slider"/> property.
        /// </summary>
        public const bool Autopostback = false;

        /// <summary>
        /// The default value of the <b>Orientation</b> <see cref="Slider"/> property.
        /// </summary>
        public const Slider.SliderLayout Orientation = Slider.SliderLayout.Horizontal;

        /// <summary>
        /// The default value of the <b>ClientSideOnValueChange</b> <see cref="Slider"/> property.
        /// </summary>
        public const string ClientSideOnValueChange = "";

        /// <summary>
        /// The default value of the <b>ClientSideOnSliderClick</b> <see cref="Slider"/> property.
        /// </summary>
        public const string ClientSideOnSliderClick = "";

        /// <summary>
        /// The default value of the <b>ClientSideOnSliderMouseWheel</b> <see cref="Slider"/> property.
        /// </summary>
        public const string ClientSideOnSliderMouseWheel = "";

        public const string ScriptSliderControlLink = "Slider.js";

        // Constants of skinning properties
        //----------------------------------------------------------------------------------------------------

        /// <summary>
        /// The default value of the <b>AutoFormat</b> <see cref="Slider"/> property.
        /// </summary>
        public const string AutoFormat = "None";

        /// <summary>
        /// The default value of the <b>ControlRootCSSClass</b> <see cref="Slider"/> property.
        /// </summary>
        public const string ControlRootCSSClass = "SliderRoot_Default";

        /// <summary>
        /// The default value of the <b>CustomCSS</b> <see cref="Slider"/> property.
        /// </summary>
        public const string CustomCSS = "";

        /// <summary>
        /// The default value of the <b>CssBaseClass</b> <see cref="Slider"/> property.
        /// </summary>
        public const string CssBase = "sliderBase";

        /// <summary>
        /// The default value of the <b>CssBackgroundClass</b> <see cref="Slider"/> property.
        /// </summary>
        public const string CssHorizontalTrack = "horizontalTrack";

        /// <summary>
        /// The default value of the <b>CssHandleClass</b> <see cref="Slider"/> property.
        /// </summary>
        public const string CssHandle = "horizontalHandle";


        /// <summary>
        /// The default value of the <b>ScriptFilesPath</b> <see cref="Slider"/> property.
        /// </summary>
        public const string ScriptFilesPath = "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Scripts";

        /// <summary>
        /// The default value of the <b>ImageFilesPath</b> <see cref="Slider"/> property.
        /// </summary>
        public const string ImageFilesPath = "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Images";

        #endregion
    }
}
#endregion SYNFusion.Shared.Web.UI.WebControls





namespace Syncfusion.Web.UI.WebControls.Shared.SliderControl
{
    /// <summary>
    /// the class SliderWebResourceManager handles resource management.
    /// derived from WebResourceManager
    /// </summary>
    public class SliderWebResourceManager : Syncfusion.Web.UI.WebControls.Shared.Common.WebResourceManager
    {
        /// <summary>
        /// These values start where the common resource file types leave off, at MIN = 4.
        /// SliderScripts shares the value 4 with MIN. Each skin's value matches the number its
        /// setting class returns from GetImagesResourceFiles.
        /// </summary>
        public enum SliderResourceFiles
        {
            MIN = 4,
            SliderScripts = 4,
            Office2007Blue = 5,
            Office2007Black = 6,
            Office2007Silver = 7,
            Vista = 8,
            Black = 9,
            MAX = 10
        }

        private const string c_sDefaultCSSResourceRoot =
            "Syncfusion.Web.UI.WebControls.Shared.SliderControl.CSS";
        private const string c_sDefaultScriptResourceRoot =
            "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Scripts";
        private const string c_sDefaultImageResourceRoot =
            "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Images";
        private const string c_sDefaultSliderScriptsFilePath = "Syncfusion.Web.UI.WebControls.Shared.Scripts";

        private const string c_sOff2007BlueImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Images.Office2007Blue";
        private const string c_sOff2007BlackImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Images.Office2007Black";
        private const string c_sOff2007SilverImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Images.Office2007Silver";
        private const string c_sVistaImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Images.Vista";
        private const string c_sBlackImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.SliderControl.Images.Black";

        public SliderWebResourceManager(WebControl crlHost)
            : base(crlHost)
        {
            //Setting Up the resource assembly type
            SetResourceAssemblyType(Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min,
                typeof(SliderWebResourceManager));

            //Setting the resource roots 
            SetResourceRoot(Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType.Min,
                Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min,
                c_sDefaultCSSResourceRoot);

            SetResourceRoot(Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType.Images,
                Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min,
                c_sDefaultImageResourceRoot);

            // Each skin registers its image root under its own resource file number, so a skin's
            // GetImagesResourceFiles value selects these images.
            SetResourceRoot((short)SliderResourceFiles.Office2007Blue,
                Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min,
                c_sOff2007BlueImageResourceRoot);
            SetResourceRoot((short)SliderResourceFiles.Office2007Black,
                Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min,
                c_sOff2007BlackImageResourceRoot);
            SetResourceRoot((short)SliderResourceFiles.Office2007Silver,
                Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min,
                c_sOff2007SilverImageResourceRoot);
            SetResourceRoot((short)SliderResourceFiles.Vista,
                Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min,
                c_sVistaImageResourceRoot);
            SetResourceRoot((short)SliderResourceFiles.Black,
                Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min,
                c_sBlackImageResourceRoot);
        }

        public virtual void BuildScriptElements()
        {
            RegisterStandardCommonScriptSet();
        }
        /// <summary>
        /// Creates an images resouce set from the given file names.
        /// </summary>
        /// <param name="asCommonImages">Array of file names with relative path</param>
        public void SetResourceImageData(string[] asCommonImages)
        {
            Syncfusion.Web.UI.WebControls.Shared.Common.HTMLKeyValuePairsStorage hkvpImages =
                new Syncfusion.Web.UI.WebControls.Shared.Common.HTMLKeyValuePairsStorage();
            foreach (string sImage in asCommonImages)
            {
                // Every image file name is stored with a null value and the Min scope.
                hkvpImages.Add(sImage, null, Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.Min);
            }

            SetStorageByType(Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType.Images, hkvpImages);
        }

        /// <summary>
        /// Retrieves an absolute location for the Default resources, such as Images, Scripts
        /// depending on the resource type.
        /// </summary>
        /// <param name="nFileType">the resource type</param>
        /// <returns>the default file path for the resource type</returns>
        protected override string GetDefaultFilePath(int nFileType)
        {
            // Only the slider script type gets its own root. Every other type uses the base
            // default path.
            string sResult = (nFileType == (int)SliderResourceFiles.SliderScripts ?
                c_sDefaultSliderScriptsFilePath :
                base.GetDefaultFilePath(nFileType));

            return sResult;
        }
    }
}

namespace Syncfusion.Web.UI.WebControls.Shared.SliderControl
{
    internal class SliderAutoFormatImpl : Syncfusion.Web.UI.WebControls.Shared.Common.AutoFormatImpl
    {
        internal enum SliderAutoFormat
        {
            Office2007Blue,
            Office2007Black,
            Office2007Silver,
            Vista,
            Black,
        }

        private static readonly string[] c_arrAutoFormats = new string[]{
                                    "Office2007 Blue",
                                    "Office2007 Black",
                                    "Office2007 Silver",
                                    "Vista",
                                    "Black"
                                };



        /// <summary>
        /// The entries line up by index with c_arrAutoFormats, so both arrays must grow and be
        /// reordered together.
        /// </summary>
        private static readonly string[] c_arrAutoFormatCSSLinks = new string[]{
                                    "Slider_Office2007Blue.css",
                                    "Slider_Office2007Black.css",
                                    "Slider_Office2007Silver.css",
                                    "Slider_Vista.css",
                                    "Slider_Black.css"
                                };

        private SliderAutoFormatSettingBase m_mafCurrentAutoFormat = null;

        #region creation
        public SliderAutoFormatImpl(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
            : base(iHost)
        {
        }
        #endregion creation

        #region public properties
        /// <summary>
        /// Gets the type of AutoFormat used
        /// </summary>
        /// <returns>The value of AutoFormat as type of properties SliderAutoFormat.</returns>
        public SliderAutoFormat AutoFormat
        {
            get
            {
                return GetAutoFormat();
            }
        }

        /// <summary>
        /// Gets the reference to the picker control being processed
        /// </summary>
        public Slider PickerControl
        {
            get
            {
                return AutoFormatControl as Slider;
            }
        }

        /// <summary>
        /// Gets the AutoFormats collection
        /// </summary>
        public string[] AutoFormats
        {
            get
            {
                return c_arrAutoFormats;
            }
        }

        /// <summary>
        /// Gets the AutoFormatsCSS collection
        /// </summary>
        public string[] AutoFormatCSSLinks
        {
            get
            {
                return c_arrAutoFormatCSSLinks;
            }
        }

        #endregion public properties

        #region public interface
        /// <summary>
        /// Gets the reference to the CSS file for the name of the AutoFormat
        /// </summary>
        /// <param name="sAutoFormat">The Autoformat name</param>
        /// <returns>The CSS file name</returns>
        public string GetAutoFormatCSSLink(string sAutoFormat)
        {
            string sCSSLink = "";

            // The lookup needs an exact, case-sensitive display name, for example "Office2007
            // Blue". An unknown name gives an empty link.
            int nAssociatedIndex = System.Array.IndexOf(AutoFormats, sAutoFormat);
            if (nAssociatedIndex != -1)
            {
                sCSSLink = c_arrAutoFormatCSSLinks[nAssociatedIndex];
            }

            return sCSSLink;
        }

        /// <summary>
        /// Gets the designer-specific AutoFormats collection adapted to the form which
        /// can be accepted by the Shared code
        /// </summary>
        /// <returns>The collection of DesignerAutoFormat objects</returns>
        public DesignerAutoFormatCollection GetDesignerAutoFormats()
        {
            DesignerAutoFormatCollection coll = new DesignerAutoFormatCollection();

            string[] asAutoFormats = GetAutoFormats(AutoFormatControl);
            for (int nAutoFormat = 0; nAutoFormat < asAutoFormats.Length; nAutoFormat++)
            {
                string sName = asAutoFormats[nAutoFormat];
                Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CommonDesignerAutoFormat afAutoFormat =
                    CreateAutoFormat(sName, asAutoFormats[nAutoFormat]);

                coll.Add(afAutoFormat);
            }

            return coll;
        }

        /// <summary>
        /// Creates a designer-specific autoformat object where
        ///		- the "name" is used as the control's "AutoFormat" property value
        ///		- the "cssLink" is used to map to the control's CSSLink property
        /// </summary>
        /// <param name="sName">the name displayed in the AutoFormat chooser and assigned to the
        ///		"AutoFormat" property of the Slider control</param>
        /// <param name="sCssLink">the "cssLink" is used to map to the control's CSSLink property
        /// </param>
        /// <returns>the designer-specific autoformat object</returns>
        private Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CommonDesignerAutoFormat
            CreateAutoFormat(
                    string sName,
                    string sCssLink
                )
        {
            string sCssKey = AutoFormatControl.GetAutoFormatCSSLink(sCssLink);
            return new Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CommonDesignerAutoFormat(sName, sCssKey);
        }

        #endregion public interface

        #region internal impl

        /// <summary>
        /// Gets the type of AutoFormat from the one avaiable in the control
        /// </summary>
        /// <returns>Type of AutoFormat as an enum SliderAutoFormat</returns>
        /// <see cref="Syncfusion.Web.UI.WebControls.Shared.Slider.AutoFormat"/>
        /// <see cref="SliderAutoFormat"/>
        private SliderAutoFormat GetAutoFormat()
        {
            string sAutoFormat = AutoFormatControl.AutoFormat;

            // An unknown or empty AutoFormat name falls back to Office2007Blue.
            SliderAutoFormat nDefaultMatch = SliderAutoFormat.Office2007Blue;

            int nAssociatedIndex = System.Array.IndexOf(AutoFormats, sAutoFormat);
            if (nAssociatedIndex != -1)
            {
                // The index into AutoFormats is cast straight to SliderAutoFormat, so the name
                // array and the enum must keep the same order.
                nDefaultMatch = (SliderAutoFormat)nAssociatedIndex;
            }

            return nDefaultMatch;
        }

        internal SliderAutoFormatSettingBase GetCurrentAutoFormat()
        {
            // The cached setting is rebuilt only when the control's AutoFormat name differs from
            // the cached setting's Name.
            if (m_mafCurrentAutoFormat == null ||
                    m_mafCurrentAutoFormat.Name != PickerControl.AutoFormat
            )
            {
                SliderAutoFormat nCurrentAutoFormat = GetAutoFormat();

                switch (nCurrentAutoFormat)
                {
                    case SliderAutoFormat.Office2007Blue:
                        m_mafCurrentAutoFormat = new SliderAutoFormatSetting_Office2007Blue(AutoFormatControl);
                        break;
                    case SliderAutoFormat.Office2007Black:
                        m_mafCurrentAutoFormat = new SliderAutoFormatSetting_Office2007Black(AutoFormatControl);
                        break;
                    case SliderAutoFormat.Office2007Silver:
                        m_mafCurrentAutoFormat = new SliderAutoFormatSetting_Office2007Silver(AutoFormatControl);
                        break;
                    case SliderAutoFormat.Vista:
                        m_mafCurrentAutoFormat = new SliderAutoFormatSetting_Vista(AutoFormatControl);
                        break;
                    case SliderAutoFormat.Black:
                        m_mafCurrentAutoFormat = new SliderAutoFormatSetting_Black(AutoFormatControl);
                        break;
                    default: //unknown so no autoformat
                        m_mafCurrentAutoFormat = new SliderAutoFormatSettingBase(AutoFormatControl);
                        break;
                }
            }

            return m_mafCurrentAutoFormat;
        }
        #endregion internal impl
    }
}

namespace Syncfusion.Web.UI.WebControls.Shared.SliderControl
{
    /// <summary>
    /// Represents the collection of AutoFormat settings applied to the Slider.  
    /// The class is designed to be inherited from and extended as needed.
    /// </summary>
    internal class SliderAutoFormatSettingBase : Syncfusion.Web.UI.WebControls.Shared.Common.CommonAutoFormatBase
    {
        private const string c_sBaseCssClass =
            "sliderBase";
        private const string c_sHorizontalTrackCssClass =
            "horizontalTrack";
        private const string c_sHandleCssClass =
            "horizontalHandle";

        #region construction
        public SliderAutoFormatSettingBase(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
            : base(iHost)
        {
        }
        #endregion construction

        #region public properties
        public Slider HostControl
        {
            get
            {
                return AutoFormatControl as Slider;
            }
        }

        public virtual string CssBaseClass
        {
            get
            {
                return c_sBaseCssClass;
            }
        }
        public virtual string CssHorizontalTrackClass
        {
            get
            {
                return c_sHorizontalTrackCssClass;
            }
        }
        public virtual string CssHandleClass
        {
            get
            {
                return c_sHandleCssClass;
            }
        }
        #endregion public properties

        #region impl

        public virtual int GetImagesResourceFiles()
        {
            // The value 2 is used when no skin is selected.
            return 2;
        }
        #endregion impl
    }

    internal class SliderAutoFormatSetting_Office2007Blue : SliderAutoFormatSettingBase
    {
        #region construction
        public SliderAutoFormatSetting_Office2007Blue(
                    Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost
            )
            : base(iHost)
        {

        }
        #endregion construction

        #region public properties

        private string c_sControlRootCssClass = "SliderRoot_Office2007Blue";

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        #endregion public properties

        #region impl

        /// <summary>
        /// The value 5 matches SliderResourceFiles.Office2007Blue, which picks this skin's image
        /// root.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return 5;
        }
        #endregion impl
    }

    internal class SliderAutoFormatSetting_Office2007Black : SliderAutoFormatSettingBase
    {
        #region construction
        public SliderAutoFormatSetting_Office2007Black(
            Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost
        )
            : base(iHost)
        {
        }
        #endregion construction

        #region public properties

        string c_sControlRootCssClass = "SliderRoot_Office2007Black";

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        #endregion public properties

        #region impl
        public override int GetImagesResourceFiles()
        {
            return 6;
        }
        #endregion impl

    }

    internal class SliderAutoFormatSetting_Office2007Silver : SliderAutoFormatSettingBase
    {
        #region construction
        public SliderAutoFormatSetting_Office2007Silver(
            Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost
        )
            : base(iHost)
        {
        }
        #endregion construction

        #region public properties

        private string c_sControlRootCssClass = "SliderRoot_Office2007Silver";

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        #endregion public properties

        #region impl
        public override int GetImagesResourceFiles()
        {
            return 7;
        }
        #endregion impl

    }

    internal class SliderAutoFormatSetting_Vista : SliderAutoFormatSettingBase
    {
        #region construction
        public SliderAutoFormatSetting_Vista(
            Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost
        )
            : base(iHost)
        {
        }
        #endregion construction

        #region public properties

        private string c_sControlRootCssClass = "SliderRoot_Vista";

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        #endregion public properties

        #region impl
        public override int GetImagesResourceFiles()
        {
            return 8;
        }
        #endregion impl

    }

    internal class SliderAutoFormatSetting_Black : SliderAutoFormatSettingBase
    {
        #region construction
        public SliderAutoFormatSetting_Black(
                    Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost
            )
            : base(iHost)
        {
        }
        #endregion construction


        #region public properties

        private string c_sControlRootCssClass = "SliderRoot_Black";

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        #endregion public properties

        #region impl
        public override int GetImagesResourceFiles()
        {
            return 9;
        }
        #endregion impl
    }
}

namespace Syncfusion.Web.UI
{
    /// <summary>
    /// CSSSingleStyleDefinition corresponds to a CSS style description under &lt;style&gt; tags.
    /// </summary>
    internal class CSSSingleStyleDefinition
    {
        /// <summary>
        /// Constructs the object
        /// </summary>
        public CSSSingleStyleDefinition()
        {
        }
    }
}
namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// HtmlLink object used by the Slider
    /// </summary>
    internal class SliderHtmlLink : System.Web.UI.HtmlControls.HtmlLink
    {
        /// <summary>
        /// Describes if two links being compared are the same
        /// </summary>
        /// <param name="obj">a SliderHtmlLink compared to the current object</param>
        /// <returns>True if two links are the same</returns>
        public override bool Equals(object obj)
        {
            // The exact type is compared, so a derived link never equals through this branch. Two
            // links are equal by Href only when both Href values are non-null.
            if (obj != null && obj.GetType() == typeof(SliderHtmlLink))
            {
                SliderHtmlLink hlnk = (SliderHtmlLink)obj;
                if (hlnk.Href != null && this.Href != null)
                {
                    return (hlnk.Href == this.Href);
                }
            }
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            // The hash follows Href, so it stays consistent with Equals for links that have an
            // Href.
            if (Href != null)
            {
                return Href.GetHashCode();
            }
            return base.GetHashCode();
        }
    }
}

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public class SliderDesigner : System.Web.UI.Design.ControlDesigner
    {
        /// <summary>
        /// Returns the control being edited.
        /// </summary>
        public Slider HostControl
        {
            get
            {
                return this.Component as Slider;
            }
        }

        /// <summary>
        /// Provides auto-formatting support for the control.
        /// </summary>
        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                // The designer's AutoFormat choices are built from the control's own AutoFormat
                // implementation on each request.
                return HostControl.OwnAutoFormatImpl.GetDesignerAutoFormats();
            }
        }
    }
}

namespace Syncfusion.Web.UI
{
    namespace Collections
    {
        /// <summary>
        /// IList enumerator which presents a custom view of the IList collection.
        ///		Should only be used for a "wrapper" IDictionaryEnumerator object implementation
        ///		which adds custom Key and Value methods to this.Current object.
        /// </summary>
        public class BasicListEnumerator : System.Collections.IEnumerator
        {
            private System.Collections.IList m_ilCollection;
            private int m_nIdx = -1;

            public BasicListEnumerator(System.Collections.IList iCollection)
            {
                m_ilCollection = iCollection;
            }

            #region impl IEnumerator

            public void Reset()
            {
                m_nIdx = -1;
            }

            public object Current
            {
                get
                {
                    return m_ilCollection[m_nIdx];
                }
            }

            public bool MoveNext()
            {
                // The index is incremented before the bounds check, so Current is valid only after
                // MoveNext has returned true.
                return (++m_nIdx) < m_ilCollection.Count;
            }

            #endregion impl IEnumerator

        }

        /// <summary>
        /// IDictionaryEnumerator corresponding to the ArrayList storage.
        /// </summary>
        /// <seealso cref="Syncfusion.Web.UI.Collections.HashList.GetEnumerator"/>
        public class BasicDictionaryEnumerator : BasicListEnumerator, System.Collections.IDictionaryEnumerator
        {
            public BasicDictionaryEnumerator(System.Collections.IList iCollection)
                : base(iCollection)
            {
            }

            #region impl IDictionaryEnumerator

            public object Key
            {
                get
                {
                    return this.Entry.Key;
                }
            }

            public object Value
            {
                get
                {
                    return this.Entry.Value;
                }
            }

            public System.Collections.DictionaryEntry Entry
            {
                get
                {
                    System.Collections.DictionaryEntry dEntry =
                        (System.Collections.DictionaryEntry)this.Current;
                    return dEntry;
                }
            }

            #endregion impl IDictionaryEnumerator
        }

        /// <summary>
        /// StateManagedArrayList corresponds to a generic view-state-capable collection of IStateManager objects.
        /// In opposite to HashList, is uses an INT-based index.
        /// </summary>
        /// <seealso cref="System.Web.UI.IStateManager"/>
        [Serializable()]
        public class StateManagedArrayList : ArrayList, System.Web.UI.IStateManager
        {
            private bool m_bIsTrackingViewState;

            #region impl IStateManager

            /// <summary>
            /// Implements IStateManager.IsTrackingViewState.
            ///		Deriving classes should use the IsTrackingViewState property 
            ///		instead of this member to refer to the state management turned ON/OFF.
            /// </summary>
            bool System.Web.UI.IStateManager.IsTrackingViewState
            {
                get
                {
                    return this.IsTrackingViewState;
                }
            }

            /// <summary>
            /// Overridable functionality of System.Web.IStateManager.LoadViewState, invoked be the developer or framework
            ///		to initialize the object hierarchy from a stored view-state.
            /// </summary>
            /// <param name="state">the state to initialize from</param>
            void System.Web.UI.IStateManager.LoadViewState(object state)
            {
                this.LoadViewState(state);
            }

            /// <summary>
            /// Overridable functionality of System.Web.IStateManager.SaveViewState, invoked be the developer or framework
            ///		to create a view-state from the current object hierarchy.
            /// </summary>
            object System.Web.UI.IStateManager.SaveViewState()
            {
                return this.SaveViewState();
            }

            /// <summary>
            /// Implements System.Web.IStateManager.TrackViewState by activating IsTrackingViewState and
            ///		redirecting all member objects to System.Web.IStateManager.TrackViewState.
            /// </summary>
            void System.Web.UI.IStateManager.TrackViewState()
            {
                this.TrackViewState();
            }

            #endregion impl IStateManager

            /// <summary>
            /// Gets a flag indicating whether state management activated
            /// </summary>
            protected bool IsTrackingViewState
            {
                get
                {
                    return m_bIsTrackingViewState;
                }
            }

            /// <summary>
            /// Initializes the object hierarchy and sets the state management.
            /// </summary>
            /// <param name="savedState"></param>
            protected virtual void LoadViewState(object savedState)
            {
                if (savedState != null)
                {
                    // We need to restore the array first, and
                    // then for each schedule, load its viewstate
                    Pair objArrayAndTypeMap = (Pair)savedState;
                    // A Pair in Second means unknown types were saved as assembly-qualified names.
                    // Otherwise Second is the int type array, or null when every element is type
                    // 0.
                    if (objArrayAndTypeMap.Second is Pair)
                    {
                        Pair cpyArrayAndString = (Pair)objArrayAndTypeMap.Second;
                        object[] objs = (object[])objArrayAndTypeMap.First;
                        int[] arrayTypes = (int[])cpyArrayAndString.First;
                        ArrayList types = (ArrayList)cpyArrayAndString.Second;
                        // The list is cleared before elements are rebuilt, so the restored order
                        // matches the saved order index for index.
                        this.Clear();
                        for (int i = 0; i < objs.Length; i++)
                        {
                            object stateMngrObj;
                            if (arrayTypes == null)
                            {
                                stateMngrObj = this.CreateKnownType(0);
                            }
                            else
                            {
                                int oType = arrayTypes[i];
                                // Indexes below the known-type count go to CreateKnownType.
                                // Anything at or above it is an offset into the saved type-name
                                // list.
                                if (oType < GetKnownTypeCount())
                                {
                                    // Known type.
                                    stateMngrObj = this.CreateKnownType(oType);
                                }
                                else
                                {
                                    // Unknown type.
                                    string assemblyName = (string)types[oType - GetKnownTypeCount()];
                                    // The type is resolved from its saved assembly-qualified name
                                    // and needs a public parameterless constructor.
                                    stateMngrObj = Activator.CreateInstance(Type.GetType(assemblyName));
                                }
                            }

                            ((System.Web.UI.IStateManager)stateMngrObj).TrackViewState();
                            ((System.Web.UI.IStateManager)stateMngrObj).LoadViewState(objs[i]);
                            // Each rebuilt element starts tracking before it loads, so changes
                            // made after loading are recorded in its own view state.
                            this.Add(stateMngrObj);
                        }
                    }
                    else
                    {
                        object[] objs = ((object[])objArrayAndTypeMap.First);
                        int[] types = ((int[])objArrayAndTypeMap.Second);
                        this.Clear();

                        for (int i = 0;
                            i < objs.Length;
                            i++)
                        {
                            int typeInt = 0;
                            if (types != null)
                            {
                                typeInt = types[i];
                            }
                            object stateMngrObj = this.CreateKnownType(typeInt);
                            ((System.Web.UI.IStateManager)stateMngrObj).TrackViewState();
                            ((System.Web.UI.IStateManager)stateMngrObj).LoadViewState(objs[i]);
                            this.Add(stateMngrObj);
                        }
                    }
                }
            }

            protected virtual System.Type[] GetKnownTypes()
            {
                return null;
            }

            protected virtual object CreateKnownType(int index)
            {
                // Derived lists that save known-type indexes must override this. The base class
                // has no known types to create.
                throw new Exception("Can not create type");
            }

            protected virtual void SetDirtyObject(object obj)
            {
                return;
            }

            private int GetKnownTypeCount()
            {
                System.Type[] types = this.GetKnownTypes();
                if (types == null)
                {
                    return 0;
                }
                return types.Length;
            }

            /// <summary>
            /// Saves the object hierarchy into the returned savedState object
            /// </summary>
            /// <returns>the savedState object</returns>
            protected virtual object SaveViewState()
            {
                bool bIsViewStateDirty = false;

                int nCount = this.Count;
                int[] anArrayTypes = new int[nCount];
                object[] aoObjects = new object[nCount];

                //Nullable until needed
                ArrayList ilTypes = null;
                IDictionary idTypeMap = null;

                // Count known type.
                int nKnownType = this.GetKnownTypeCount();

                for (int i = 0; i < nCount; i++)
                {
                    object oObject = this[i];

                    // This is called for every element before its state is saved, giving derived
                    // lists a chance to mark it dirty first.
                    SetDirtyObject(oObject);

                    // Save the view state of the object
                    aoObjects[i] = ((System.Web.UI.IStateManager)oObject).SaveViewState();

                    // Save the type of the object, so in LoadViewState we can recreate the object
                    if (aoObjects[i] != null)
                    {
                        bIsViewStateDirty = true;
                    }

                    System.Type otTypeOfObject = oObject.GetType();
                    int nKnowTypeIndex = -1;

                    if (nKnownType != 0)
                    {
                        // The index in GetKnownTypes is saved as the type code, so the order of
                        // that array must stay the same between save and load.
                        nKnowTypeIndex = ((IList)GetKnownTypes()).IndexOf(otTypeOfObject);
                    }

                    if (nKnowTypeIndex != -1)
                    {
                        // This is a known type, record its index.
                        anArrayTypes[i] = nKnowTypeIndex;
                    }
                    else
                    {
                        // This is an unknown type.
                        if (ilTypes == null)
                        {
                            ilTypes = new ArrayList();
                            idTypeMap = new System.Collections.Specialized.HybridDictionary();
                        }

                        // Try finding existing index.
                        object oTypeIndex = idTypeMap[otTypeOfObject];

                        if (oTypeIndex == null)
                        {
                            // This type is not in the Hashtable, save its information.
                            // Because all ArrayTypes[i] < KnownType.Count, CalendarType[i] should be index + KnownType.Count - 1
                            ilTypes.Add(otTypeOfObject.AssemblyQualifiedName);
                            // Unknown types are numbered after the known ones: with 2 known types,
                            // the first unknown type gets 1 + 2 - 1 = 2 and the second gets 3.
                            // LoadViewState reads index oType - known count back out of the
                            // type-name list.
                            oTypeIndex = ilTypes.Count + nKnownType - 1;
                            idTypeMap[otTypeOfObject] = oTypeIndex;
                        }

                        anArrayTypes[i] = (int)oTypeIndex;
                    }
                }


                // The method returns null when no element reported any state, even if the list has
                // elements. A null saved state leaves the list untouched on load.
                if (!bIsViewStateDirty)
                {
                    return null;
                }
                else
                {
                    if (ilTypes != null)
                    {
                        // Unknown type is not null, unknown types exist.
                        return new Pair(aoObjects, new Pair(anArrayTypes, ilTypes));
                    }
                    else
                    {
                        // With exactly one known type and no unknown types, the type array is
                        // dropped. LoadViewState then creates type 0 for every entry when it finds
                        // a null array.
                        if (nKnownType == 1)
                        {
                            // There is only one known type, the anArrayTypes do not matter.
                            anArrayTypes = null;
                        }
                        return new Pair(aoObjects, anArrayTypes);
                    }
                }
            }

            /// <summary>
            /// Sets the state management activated
            /// </summary>
            protected virtual void TrackViewState()
            {
                // The flag is set before the loop, and every current element is switched to
                // tracking as well.
                m_bIsTrackingViewState = true;

                // Turn on state management on for all the sub type.
                for (int i = 0; i < this.Count; i++)
                {
                    ((System.Web.UI.IStateManager)this[i]).TrackViewState();
                }
            }
        }

        /// <summary>
        /// HashList object corresponding to the regular Hashtable, but supports sort.
        /// </summary>
        [Serializable()]
        public class HashList : System.Collections.IDictionary, System.ICloneable
        {
            private const int c_nCapacity = 16;

            private object m_oSync = new object();
            private System.Collections.Hashtable m_htIdxStorage = new System.Collections.Hashtable(c_nCapacity);
            private System.Collections.ArrayList m_alStorage = new System.Collections.ArrayList(c_nCapacity);

            #region construction
            public HashList()
            {
            }

            /// <summary>
            /// The list argument is ignored, and the new instance is always empty.
            /// </summary>
            public HashList(System.Collections.IList iDict)
            {
            }

            /// <summary>
            /// Entries are added in the source dictionary's enumeration order, and duplicate keys
            /// keep their first value.
            /// </summary>
            public HashList(System.Collections.IDictionary iDict)
            {
                if (iDict != null)
                {
                    foreach (System.Collections.DictionaryEntry de in iDict)
                    {
                        this.Add(de.Key, de.Value);
                    }
                }
            }
            #endregion construction

            #region impl IDictionary

            public bool Contains(object key)
            {
                bool fContains = m_htIdxStorage.Contains(key);
                return fContains;
            }

            public void Add(object key, object val)
            {
                if (!Contains(key))
                {
                    // A rather useless operation, but it suits exactly
                    //		 for the purpose of adding a new key.
                    System.Collections.DictionaryEntry entry =
                        new System.Collections.DictionaryEntry(key, val);
                    // ArrayList.Add returns the new position, which becomes the key's index.
                    // Adding a duplicate key is silently ignored, so the first value stays.
                    int idx = m_alStorage.Add(entry);
                    m_htIdxStorage[key] = idx;
                }
            }

            public void Clear()
            {
                m_htIdxStorage.Clear();
                m_alStorage.Clear();
            }

            /// <summary>
            /// See BasicDictionaryEnumerator.
            /// </summary>
            /// <seealso cref="Syncfusion.Web.UI.Collections.BasicDictionaryEnumerator"/>
            /// <seealso cref="System.Collections.IEnumerator"/>
            /// <seealso cref="System.Collections.IDictionaryEnumerator"/>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            /// <summary>
            /// Returns an enumerator corresponding to the ArrayList storage
            ///		as opposed to the regular use of Hashtable enumerator.
            /// </summary>
            /// <returns></returns>
            public virtual System.Collections.IDictionaryEnumerator GetEnumerator()
            {
                System.Collections.IDictionaryEnumerator ide = new BasicDictionaryEnumerator(m_alStorage);
                return ide;
            }

            public void Remove(object key)
            {
                if (Contains(key))
                {
                    int idx = (int)m_htIdxStorage[key];
                    m_htIdxStorage.Remove(key);
                    // RemoveAt shifts every later entry down by one, which leaves their stored
                    // indexes stale until FixIndexes runs.
                    m_alStorage.RemoveAt(idx);
                    // Must restore indexing 
                    FixIndexes();
                }
            }

            #endregion impl IDictionary

            #region impl IEnumerable

            public System.Collections.ICollection Keys
            {
                get
                {
                    // Keys come from the Hashtable, so their order is not the insertion or sort
                    // order. Only enumeration and Values follow the list order.
                    return m_htIdxStorage.Keys;
                }
            }

            public System.Collections.ICollection Values
            {
                get
                {
                    System.Collections.ArrayList alValues = new System.Collections.ArrayList(m_alStorage.Count);
                    foreach (System.Collections.DictionaryEntry de in m_alStorage)
                    {
                        alValues.Add(de.Value);
                    }
                    return alValues;
                }
            }

            #endregion impl IEnumerable

            #region impl ICollection

            public bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }

            public bool IsFixedSize
            {
                get
                {
                    return false;
                }
            }

            public object this[object key]
            {
                get
                {
                    if (Contains(key))
                    {
                        int idx = (int)m_htIdxStorage[key];
                        object oValue = ((System.Collections.DictionaryEntry)m_alStorage[idx]).Value;
                        return oValue;
                    }
                    else
                    {
                        // A missing key returns null, so a stored null cannot be told apart from
                        // an absent key here.
                        return null;
                    }
                }
                set
                {
                    if (Contains(key))
                    {
                        // A rather strange way to set an object
                        int idx = (int)m_htIdxStorage[key];
                        System.Collections.DictionaryEntry entry =
                            (System.Collections.DictionaryEntry)m_alStorage[idx];
                        // DictionaryEntry is a struct, so the modified copy must be written back
                        // into the list.
                        entry.Value = value;
                        m_alStorage[idx] = entry;
                    }
                    else
                    {
                        // Setting an absent key appends it at the end of the order.
                        Add(key, value);
                    }
                }
            }

            public void CopyTo(System.Array array, int index)
            {
                m_alStorage.CopyTo(array, index);
            }

            public int Count
            {
                get
                {
                    return m_htIdxStorage.Count;
                }
            }

            public object SyncRoot
            {
                get
                {
                    return m_oSync;
                }
            }

            public bool IsSynchronized
            {
                get
                {
                    return false;
                }
            }

            public object Clone()
            {
                HashList hlClone = this.MemberwiseClone() as HashList;
                // The memberwise clone already copied both stores. They are cleared here so the
                // loop can re-add every entry, cloning each value that implements ICloneable.
                hlClone.Clear();

                foreach (System.Collections.DictionaryEntry de in this)
                {
                    object oValue = de.Value;

                    System.ICloneable iValue = oValue as System.ICloneable;
                    if (iValue != null)
                    {
                        oValue = iValue.Clone();
                    }

                    hlClone.Add(de.Key, oValue);
                }

                return hlClone;
            }

            #endregion impl ICollection

            #region public interface

            public void Sort()
            {
                Sort(null);
            }

            public void Sort(System.Collections.IComparer iComparer)
            {
                if (iComparer == null)
                {
                    iComparer = new StringDictionaryComparer();
                }

                // The list holds DictionaryEntry items, so the comparer receives entries. The
                // default compares keys as strings and throws when a key is not a string.
                m_alStorage.Sort(iComparer);
                FixIndexes();
            }

            public abstract class HashListComparer : System.Collections.IComparer
            {
                public abstract int Compare(System.Collections.DictionaryEntry x, System.Collections.DictionaryEntry y);

                #region impl IComparer

                public int Compare(object x, object y)
                {
                    System.Collections.DictionaryEntry deOne = (System.Collections.DictionaryEntry)x;
                    System.Collections.DictionaryEntry deTwo = (System.Collections.DictionaryEntry)y;

                    return this.Compare(deOne, deTwo);
                }

                #endregion impl IComparer
            }

            /// <summary>
            /// String dictionary comparer that only sorts by the string KEY part.
            ///		Currently, not supporting descending sort order.
            /// </summary>
            public class StringDictionaryComparer : HashListComparer
            {
                public override int Compare(
                            System.Collections.DictionaryEntry x,
                            System.Collections.DictionaryEntry y
                        )
                {
                    string sKey1 = (string)x.Key;
                    string sKey2 = (string)y.Key;
                    int nResult = sKey1.CompareTo(sKey2);

                    return nResult;
                }
            }
            #endregion public interface

            #region internal impl
            private new object MemberwiseClone()
            {
                HashList clone = (HashList)base.MemberwiseClone();
                if (m_oSync is System.ICloneable)
                {
                    clone.m_oSync = ((System.ICloneable)m_oSync).Clone();
                }

                // Both stores are copied so the clone never shares its storage with this instance.
                clone.m_alStorage = (System.Collections.ArrayList)m_alStorage.Clone();
                clone.m_htIdxStorage = (System.Collections.Hashtable)m_htIdxStorage.Clone();

                return clone;
            }
            /// <summary>
            /// The Hashtable maps each key to its position in the ArrayList. After a removal or
            /// sort, every key is rewritten with its new position. For example, removing index 1 of
            /// [a,b,c] moves c from 2 to 1.
            /// </summary>
            private void FixIndexes()
            {
                int nCount = m_alStorage.Count;
                for (int nIndex = 0;
                    nIndex < nCount;
                    nIndex++)
                {
                    System.Collections.DictionaryEntry de =
                        (System.Collections.DictionaryEntry)m_alStorage[nIndex];
                    m_htIdxStorage[de.Key] = nIndex;
                }
            }
            #endregion internal impl
        }
    }
}

namespace Syncfusion.Web.UI.HTML
{
    /// <summary>
    /// Converts between colors and their HTML names.
    /// </summary>
    public class HtmlColorConverter
    {
        private static readonly System.Web.UI.WebControls.WebColorConverter m_wccToHtmlColor;

        static HtmlColorConverter()
        {
            m_wccToHtmlColor = new System.Web.UI.WebControls.WebColorConverter();
        }

        private HtmlColorConverter()
        {
        }

        /// <summary>
        /// Gets the HTML name of the given color.
        /// </summary>
        /// <param name="oColor">the color to convert</param>
        /// <returns>the HTML color name, or an empty string</returns>
        public static string GetColorName(object oColor)
        {
            string sColorName = string.Empty;

            // A null input gives an empty string without calling the converter.
            if (oColor != null)
            {
                // A single WebColorConverter is shared by all callers, so each conversion takes a
                // lock on it.
                lock (m_wccToHtmlColor)
                {
                    sColorName = m_wccToHtmlColor.ConvertToString(oColor);
                }
            }

            return sColorName;
        }

        /// <summary>
        /// Gets the color corresponding to the given object.
        /// </summary>
        /// <param name="oColor">a Color or a value convertible to a Color</param>
        /// <returns>the color, or Color.Empty</returns>
        public static System.Drawing.Color GetColor(object oColor)
        {
            System.Drawing.Color clrResult = System.Drawing.Color.Empty;

            if (oColor != null)
            {
                System.Type tColor = oColor.GetType();
                // An exact Color type is returned as it is. Anything else goes through the
                // converter, which may throw when the value cannot be converted.
                if (typeof(System.Drawing.Color) == tColor)
                {
                    clrResult = (System.Drawing.Color)oColor;
                }
                else
                {
                    lock (m_wccToHtmlColor)
                    {
                        object oConverted = m_wccToHtmlColor.ConvertFrom(oColor);
                        // A null conversion result leaves Color.Empty as the return value.
                        if (oConverted != null)
                        {
                            clrResult = (System.Drawing.Color)oConverted;
                        }
                    }
                }
            }

            return clrResult;
        }
    }
}
