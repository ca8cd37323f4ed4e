using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Security.Permissions;

using Syncfusion;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared;
using static Syncfusion.Web.UI.CSSManager;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
        /// <summary>
        /// Class manager for client attributes which describes look of Item and its parts. 
        /// Such attributes are used on client-side to support dynamical (on mouse hover/active)
        /// item's look change.
        /// Part may be: Img, Class.
        /// These attributes forms the part pair as follows:
        ///     [&lt;LookTargetOfAttribute&gt;&lt;PartOfLookTargetOfAttribute&gt;PartOf&lt;AttrFunction&gt;]
        /// where part may be: Img, Class.
        /// </summary>
        internal class CommonItemLookAttributeManager
        {
            //------------------------------------------------------
            #region Constants
            private const string c_sItemLookAttributePart_Image = "Img";
            private const string c_sItemLookAttributePart_Class = "Class";
            #endregion


            //------------------------------------------------------
            #region Structures
			/// <summary>
			/// Represents the item state.
			/// </summary>
            [Flags]
            public enum EItemState
            {
              /// <summary>
              /// Values are distinct bits so a state can combine Disabled with one other flag; the
              /// combined names below are just those pairs.
              /// </summary>
              Default           = 1,
              Expanded          = 2,
              Hover             = 4,
              Active            = 8,
              Pushed            = 16,
              Collapsed         = 32,
              Disabled          = 64,
              Checked           = 128,
              /// <summary>
              /// Attribute names come from ToString, so a combined value like Disabled | Default
              /// yields its own name, DisabledDefault, rather than a comma list.
              /// </summary>
              DisabledDefault   = Disabled | Default,
              DisabledExpanded  = Disabled | Expanded,
              DisabledHover     = Disabled | Hover,
              DisabledActive    = Disabled | Active,
              DisabledPushed    = Disabled | Pushed,
              DisabledCollapsed = Disabled | Collapsed,
            }
            #endregion

            //------------------------------------------------------
            #region Fields

            private ClientScriptDataWriter  m_writerScriptDataWriter;
            private Control                 m_ctrlHost;
            /// <summary>
            /// Starts in Default, so the first part values set are stored as the baseline for later
            /// state comparisons.
            /// </summary>
            private EItemState              m_eItemState = EItemState.Default;
            /// <summary>
            /// Every state RemoveUnnecessaryLookAttribute checks; add a new enum value here too or
            /// its redundant attributes are never removed.
            /// </summary>
            private EItemState[]            m_arrEItemStateEnumarator = new EItemState[]
            { 
                EItemState.Default,
                EItemState.Expanded, 
                EItemState.Hover, 
                EItemState.Active, 
                EItemState.Pushed, 
                EItemState.Collapsed,
                EItemState.Disabled,
                EItemState.Checked,
                EItemState.DisabledDefault, 
                EItemState.DisabledExpanded, 
                EItemState.DisabledHover, 
                EItemState.DisabledActive, 
                EItemState.DisabledPushed, 
                EItemState.DisabledCollapsed 
            };

            /// <summary>
            /// Keyed by control instance; holds the last class set while the state included
            /// Default, used to skip duplicates in other states.
            /// </summary>
            private Hashtable                m_htDefaultClasNameValues = new Hashtable();
            /// <summary>
            /// Keyed by image instance; holds the last Default-state source, against which other
            /// states' sources are compared.
            /// </summary>
            private Hashtable                m_htDefaultImgSrcValues = new Hashtable();
            #endregion


            //------------------------------------------------------
            #region Constructors/Destructors

			/// <summary>
			/// Initializes a new instance of the CommonItemLookAttributeManager Class.
			/// </summary>
            /// <param name="ctrlHost">An object that represents the control.</param>
            /// <param name="writerScriptDataWriter">An object that represents the client script data writer.</param>
            public CommonItemLookAttributeManager(Control ctrlHost, ClientScriptDataWriter writerScriptDataWriter)
            {
                m_ctrlHost = ctrlHost;
                m_writerScriptDataWriter = writerScriptDataWriter;
            }
            #endregion
            

            //------------------------------------------------------
            #region Properties
            /// <summary>
            /// Gets or sets the current item state.
            /// </summary>
            public EItemState ItemState
            {
                set
                {
                    m_eItemState = value;
                }

                get
                {
                    return m_eItemState;
                }
            }

            /// <summary>
            /// Gets the client script data writer.
            /// </summary>
            /// <value>The client script data writer instance.</value>
            public ClientScriptDataWriter   ScriptDataWriter
            {
                get
                {
                    return m_writerScriptDataWriter;
                }
            }
            #endregion
            
            //------------------------------------------------------
            #region Methods

            /// <summary>
            /// Sets the custom client attribute with look attribute name on the
            /// specified Item, if they are not the same.
            /// Look attribute name is composed by prefix sPref, state-prefix of 
            /// deaul state and state-prefix of disabled state.
            /// </summary>
            /// <param name="ctrl">Reference to Item control.</param>
            /// <param name="sLookVal">Item look value.</param>
            /// <param name="sLookDisabledVal">Item look disabled value.</param>
            /// <param name="sPropName">Prefix of attribute name.</param>
            public void SetLookCustomAttribute(Control ctrl, String sLookVal, String sLookDisabledVal, String sPropName)
            {
                // Both values must be non-empty and different; if they match, neither attribute is
                // written and the client keeps the one value.
                if (!Shared.Utilities.IsStringEmpty(sLookVal) && !Shared.Utilities.IsStringEmpty(sLookDisabledVal) && sLookVal != sLookDisabledVal)
                {
                    // For example a prefix "Class" yields attributes "ClassDefault" and
                    // "ClassDisabled".
                    String sAttrName = GetLookAttributeName(sPropName, EItemState.Default);
                
                    ScriptDataWriter.SetCustomAttribute(ctrl, sAttrName, sLookVal);

                    sAttrName = GetLookAttributeName(sPropName, EItemState.Disabled);

                    ScriptDataWriter.SetCustomAttribute(ctrl, sAttrName, sLookDisabledVal);
                }
            }

            /// <summary>
            /// Sets the client attribute which describes class prefix of
            /// Item's part.
            /// </summary>
            /// <param name="hcCtrl">Reference to Html control.</param>
            /// <param name="sValue">Value of attribute.</param>
            public void SetItemPartClassAttribute(Control hcCtrl, String sValue)
            {
                // The CSS class itself is applied only in Default state; other states only record
                // client attributes.
                SetItemPartClassAttribute(hcCtrl, sValue, ItemState == EItemState.Default);
            }

            /// <summary>
            /// Sets the client attribute which describes class prefix of
            /// Item's part.
            /// </summary>
            /// <param name="hcCtrl">Reference to Html control.</param>
            /// <param name="sValue">Value of attribute.</param>
            public void SetItemPartClassAttribute(Control hcCtrl, String sValue, bool bSetClasName)
            {
                // Null controls and empty values are ignored, and no baseline is stored for them.
                if (hcCtrl != null && !Shared.Utilities.IsStringEmpty(sValue))
                {
                    bool        bWriteAttribute = false;

                    // A non-default state writes only when a Default baseline exists and differs;
                    // with no baseline nothing is written, so Default must be set first.
                    if (ItemState != EItemState.Default)
                    {
                        Object  oPrevVal;    

                        oPrevVal = m_htDefaultClasNameValues[hcCtrl];

                        bWriteAttribute = oPrevVal != null && (string)oPrevVal != sValue;
                    }
                    else
                        bWriteAttribute = true;

                    // Any state with the Default bit, including DisabledDefault, replaces the
                    // baseline.
                    if ((ItemState & EItemState.Default) != 0)
                    {
                        m_htDefaultClasNameValues[hcCtrl] = sValue;
                    }


                    if (bWriteAttribute)
                    {
                        // The attribute name is "Class" followed by the state name, for example
                        // "ClassHover".
                        String sAttrName = c_sItemLookAttributePart_Class + GetStateAttributeClassPrefix(ItemState);

                        ScriptDataWriter.SetCustomAttribute(hcCtrl, sAttrName, sValue);
                    }

                    if (bSetClasName)
                        HtmlGenericControlEx.SetClassName(hcCtrl, sValue);
                }
            }

            /// <summary>
            /// Sets the client attribute which describes image source prefix of
            /// Item's part.
            /// </summary>
            /// <param name="hiImage">Reference to image Html control.</param>
            /// <param name="sValue">Value of attribute.</param>
            /// <param name="bSetSrc">If true, sets image value into Src attribute (for initial rendering).</param>
            public void SetItemImageSrcAttribute(HtmlImage hiImage, String sValue, bool bSetSrc)
            {
                SetItemImageSrcAttribute(hiImage, sValue, bSetSrc, bSetSrc, null);
            }

            /// <summary>
            /// Sets the client attribute which describes image source prefix of
            /// Item's part.
            /// </summary>
            /// <param name="hiImage">Reference to image Html control.</param>
            /// <param name="sValue">Value of attribute.</param>
            /// <param name="eItemState">State to which new attribute image will be applied.</param>
            public void SetItemImageSrcAttribute(HtmlImage hiImage, String sValue, EItemState eItemState)
            {
                SetItemImageSrcAttribute(hiImage, sValue, false, false, null, eItemState);
            }

            /// <summary>
            /// Sets the client attribute which describes image source prefix of
            /// Item's part.
            /// </summary>
            /// <param name="hiImage">Reference to image Html control.</param>
            /// <param name="sValue">Value of attribute.</param>
            /// <param name="bSetSrc">If true, sets image value into Src attribute (for initial rendering).</param>
            /// <param name="bAllowHideImg">If true, hides image when value of attribut is empty.</param>
            /// <param name="oParam">Parameter of image showning and hiding methods.</param>
            public void SetItemImageSrcAttribute(HtmlImage hiImage, String sValue, bool bSetSrc, bool bAllowHideImg, object oParam)
            {
                SetItemImageSrcAttribute(hiImage, sValue, bSetSrc, bAllowHideImg, oParam, ItemState);
            }
            
            /// <summary>
            /// Sets the client attribute which describes image source prefix of
            /// Item's part.
            /// </summary>
            /// <param name="hiImage">Reference to image Html control.</param>
            /// <param name="sValue">Value of attribute.</param>
            /// <param name="bSetSrc">If true, sets image value into Src attribute (for initial rendering).</param>
            /// <param name="bAllowHideImg">If true, hides image when value of attribut is empty.</param>
            /// <param name="oParam">Parameter of image showning and hiding methods.</param>
            /// <param name="eItemState">State to which new attribute image will be applied.</param>
            public void SetItemImageSrcAttribute(HtmlImage hiImage, String sValue, bool bSetSrc, bool bAllowHideImg, object oParam, EItemState eItemState)
            {
                if (hiImage != null)
                {
                    bool        bWriteAttribute = false;

                    // Plain Default writes only a non-empty source; combined states with Default,
                    // such as DisabledDefault, always write, even an empty one.
                    if (eItemState == EItemState.Default)
                    {
                        bWriteAttribute = !Shared.Utilities.IsStringEmpty(sValue);
                    }
                    else if ((eItemState & EItemState.Default) != 0)
                    {
                        bWriteAttribute = true;
                    }
                    else
                    {
                        Object  oPrevSrcVal;    

                        oPrevSrcVal = m_htDefaultImgSrcValues[hiImage];

                        // Other states write only a non-empty source that differs from the stored
                        // Default one, or when no Default was stored.
                        bWriteAttribute = !Shared.Utilities.IsStringEmpty(sValue) && (oPrevSrcVal == null || (string)oPrevSrcVal != sValue);
                    }

                    // Stored after the comparison above, so a state is compared with the previous
                    // baseline, not with its own value.
                    if ((eItemState & EItemState.Default) != 0)
                    {
                        m_htDefaultImgSrcValues[hiImage] = sValue;
                    }

    		
                    if (bWriteAttribute)
                    {
                        // image
                        String sAttrName = GetImageSrcAttributeName(eItemState);

                        // For example Hover produces the attribute "ImgHover"; the host control is
                        // passed along with the source value.
                        ScriptDataWriter.SetSrcClientDataAttributeValue(hiImage, sAttrName, sValue, m_ctrlHost);

                        if (bSetSrc)
                        {
                            // Src is set only when the attribute was also written, so an empty
                            // Default value leaves Src unchanged.
                            hiImage.Src = sValue;

                            if (!Shared.Utilities.IsStringEmpty(sValue))
                            {
                                ShowImage(hiImage, oParam);
                            }
                        }
                    }


                    // Hiding runs whether or not an attribute was written, so an empty value with
                    // bAllowHideImg always hides the image.
                    if (Shared.Utilities.IsStringEmpty(sValue))
                    {
                        if (bAllowHideImg)
                            HideImage(hiImage, oParam);
                    }
                }
            }


            /// <summary>
            /// Gets the part value, which described in specified attribute for specified image.
            /// </summary>
            /// <param name="hiImage">Reference to image Html control.</param>
            /// <returns>Part value.</returns>
            public String GetImageSrcAttributeValue(HtmlImage hiImage)
            {
                String sValue = GetImageSrcAttributeValue(hiImage, ItemState);

                return sValue;
            }

            /// <summary>
            /// Gets the part value, which described in specified attribute for specified image.
            /// </summary>
            /// <param name="hiImage">Reference to image Html control.</param>
            /// <param name="eItemState">Image style.</param>
            /// <returns>Part value.</returns>
            public String GetImageSrcAttributeValue(HtmlImage hiImage, EItemState eItemState)
            {
                String sAttrName = GetImageSrcAttributeName(eItemState);

                String sValue = ScriptDataWriter.GetCustomAttribute(hiImage, sAttrName);

                return sValue;
            }
            
            /// <summary>
            /// Shows the image.
            /// </summary>
            /// <param name="hiImage">Reference to image Html control.</param>
            /// <param name="oParam">Parameter of methods.</param>
            public virtual void ShowImage(HtmlImage hiImage, object oParam)
            {
                HtmlGenericControlEx.ClearStyle(hiImage, CSSStyle.Display);
            }

            /// <summary>
            /// Hides the image.
            /// </summary>
            /// <param name="hiImage">Reference to image Html control.</param>
            /// <param name="oParam">Parameter of methods.</param>
            public virtual void HideImage(HtmlImage hiImage, object oParam)
            {
                // Hiding is by visibility, while ShowImage clears display; overrides should keep
                // these two styles consistent.
                HtmlGenericControlEx.SetStyleVisibilityOn(hiImage, false);
            }
            
            /// <summary>
            /// Removes unnecessary attributes.
            /// If image source attribute Img[&lt;Expanded/Hover/Pushed/Collapsed&gt;]Src has the same value as
            /// attribute Img[Default]Src, then Img[&lt;Expanded/Hover/Pushed/Collapsed&gt;]Src attribute will
            /// be removed, because it is disadvantageous on sending it to a client.
            /// </summary>
            /// <param name="hiImg">Reference to image Html control.</param>
            public void RemoveUnnecessaryLookAttribute(HtmlImage hiImg)
            {
                for (int i=0; i < m_arrEItemStateEnumarator.Length; ++i)
                {
                    EItemState eCurItemState = m_arrEItemStateEnumarator[i];
                    // Disabled states other than Disabled and DisabledDefault compare with
                    // DisabledDefault; all other states compare with Default.
                    EItemState eBaseItemState = GetBaseItemState(eCurItemState);

                    // Base states are skipped, so Default and DisabledDefault are never removed by
                    // this pass.
                    if (eCurItemState != eBaseItemState)
                    {
                        String sImageCurItemState = GetImageSrcAttributeValue(hiImg, eCurItemState);

                        String sImageBaseItemState = GetImageSrcAttributeValue(hiImg, eBaseItemState);

                        // Removes the attribute when it equals its base, or when both are empty or
                        // missing, since the client can then fall back to the base.
                        if (sImageCurItemState != null && sImageCurItemState == sImageBaseItemState
                            || Shared.Utilities.IsStringEmpty(sImageCurItemState) && Shared.Utilities.IsStringEmpty(sImageBaseItemState))
                        {
                            String sImageBaseItemAttrName = GetImageSrcAttributeName(eCurItemState);

                            ScriptDataWriter.ClearCustomAttribute(hiImg, sImageBaseItemAttrName);
                        }
                    }
                }
            }
            #endregion
            
            //------------------------------------------------------
            #region Private

            private EItemState GetBaseItemState(EItemState eItemState)
            {
                EItemState eBaseItemState = EItemState.Default;

                // For example DisabledHover (68) maps to DisabledDefault (65), while Disabled (64)
                // and DisabledDefault map to Default.
                if ((eItemState & EItemState.Disabled) > 0 && eItemState != EItemState.Disabled && (eItemState & EItemState.Default) == 0)
                {
                    eBaseItemState = EItemState.DisabledDefault;
                }

                return eBaseItemState;
            }

            private String GetImageSrcAttributeName(EItemState eItemState)
            {
                String sAttrName = GetLookAttributeName(c_sItemLookAttributePart_Image, eItemState);

                return sAttrName;
            }
            
            private String GetLookAttributeName(String sPref, EItemState eItemState)
            {
                String sAttrName = sPref + this.GetStateAttributeClassPrefix(eItemState);

                return sAttrName;
            }
            
            private String GetStateAttributeClassPrefix(EItemState state)
            {
                String sState = state.ToString();

                // Strips commas and spaces so any flag combination ToString lists as several names
                // becomes one attribute suffix.
                sState = Shared.Common.Utilities.RemoveServiceSymbols(sState, new char[]{',', ' '});

                return sState;
            }

            #endregion
        }

	internal abstract class HtmlRendererBase : RendererBase
	{
        //======================================================
		#region Structures
		//======================================================
        #endregion

        
        //======================================================
		#region Constructors/Destructors
		//======================================================
		/// <summary>
		/// Initializes a new instance of the HtmlRendererBase Class.
		/// </summary>
        public HtmlRendererBase(HierarchyControl ctrlHost) : base(ctrlHost)
		{
		}
		#endregion


		//======================================================
		#region Public properties
		//======================================================
		protected bool UseDefaultCSS
		{
            // The built-in CSS is used only when neither the core's custom CSS nor the control's
            // CssClass is set; ControlCore must not be null here.
            get { return Shared.Utilities.IsStringEmpty(ControlCore.CustomCSS) && Shared.Utilities.IsStringEmpty(Control.CssClass); }
		}
		//======================================================		
		#endregion
		
		//======================================================
		#region Non-public methods
		//======================================================
		protected void ClearControlsLeavingInstantiatedTemplates(WebControl wcRootEl)
		{
            ControlCollection ctrlCol = wcRootEl.Controls;
            // Iterates backward so removing a child does not shift the ones not yet visited;
            // instantiated template containers stay in place.
            for(int i = ctrlCol.Count - 1; i >= 0; --i)
            {
                Control crlChild = ctrlCol[i];

                if(!(crlChild is CommonItemTemplateContainer))
                {
                    ctrlCol.Remove(crlChild);
                }
            }
		}
		//======================================================		
		#endregion
	}
}
