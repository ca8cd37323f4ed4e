#region Using directives
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Syncfusion.Web;
using Syncfusion.Web.UI;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Shared.Common;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
    // The splitter's layout, under the name this file gives it.
    using ELayout = Syncfusion.Web.UI.WebControls.Tools.SplitterLayout;

    /// <summary>
    /// Implements all the styles/images, class names for the splitter control
    /// </summary>
    class SplitterAutoFormatSettingBase : CommonAutoFormatBase
    {
        private const string c_sControlRootCSSClassName = "SplitterRoot";
        private const string c_sSplitPaneCSSClassName="SplitPane";
        private const string c_sSlidingZoneCSSBaseClassName = "SlidingZone";
		private const string c_sSlidingPaneCSSClassName = "SlidingPane";
        private const string c_sSplitBarCSSClassName = "SplitBar";
        private const string c_sSplitBarCSSClassName_Vertical = "SplitBar_Vertical";
        private const string c_splitBarExpCollImgCSSClassName = "SplitBarExpCollImg";
		private const string c_sSplitBarHoverCssClass = "SplitBar_Hover";
        private const string c_sSplitBarHoverCssClass_Vertical = "SplitBar_Vertical_Hover";
		private const string c_sExpandHorizonatImageUrl = "exp_hor.gif";
		private const string c_sCollapseHorizonatImageUrl = "col_hor.gif";
		private const string c_sExpandVerticalImageUrl = "exp_ver.gif";
		private const string c_sCollapseVerticalImageUrl = "col_ver.gif";
		private const string c_sDragSplitterBarCssClass = "DragSplitterBar_Default";
		private const string c_sErrorDragSplitterBarCssClass = "ErrorDragSplitterBar_Default";
        private const string c_sSlidingPaneCollapseHeaderCssClass = "SlidingPaneCollHeader";
        private const string c_sSlidingPaneCollapseHeaderHoverCssClass = "SlidingPaneCollHeader_Hover";
        private const string c_sSlidingPaneExpandHeaderCssClass = "SlidingPaneExpHeader";
        private const string c_sSlidingPaneExpandHeaderHoverCssClass = "SlidingPaneExpHeader_Hover";
		private const string c_sSlidingPaneResizeBarCssClass = "SlidingPaneResizeBar";
        private const string c_sSlidingPaneResizeBarCssClass_Vertical = "SlidingPaneResizeBar_Vertical";
		private const string c_sSlidingPaneResizeBarHoverCssClass = "SlidingPaneResizeBar_Hover";
        private const string c_sSlidingPaneResizeBarHoverCssClass_Vertical = "SlidingPaneResizeBar_Vertical_Hover";
		/// <summary>
		/// Fixed at 10 for every theme shown, since no derived class overrides
		/// SlidingPaneCollapseHeaderPadding.
		/// </summary>
		private const int c_nSlidingPaneCollapseHeaderPadding = 10;
		private const string c_sUnDockImage = "undock.gif";
		private const string c_sDockImage = "dock.gif";
        private const string c_sCollapseImage = "close.gif";
        private const string c_sSplitPaneSeparatorColor = "#404040";
        /// <summary>
        /// These four sizes stay Unit.Empty in the default look; the Office themes hide them with
        /// their own pixel fields and override the properties.
        /// </summary>
        private Unit c_uExpandCollapseImageHeightVertical = Unit.Empty;
        private Unit c_uExpandCollapseImageWidthVertical = Unit.Empty;
        private Unit c_uExpandCollapseImageHeightHorizontal = Unit.Empty;
        private Unit c_uExpandCollapseImageWidthHorizontal = Unit.Empty;
        /// <summary>
        /// Holds image file names, not URLs; GetImagePath turns an entry into a resource address.
        /// </summary>
        private String[] c_arrCollapseeExpandImages;

        /// <summary>
        /// Constructor
        /// </summary>
        public SplitterAutoFormatSettingBase(Splitter iHost):
            base(iHost)
        {
            // The array is filled from the virtual properties while the base constructor runs, so
            // a derived theme's overrides are read before that theme's own constructor body
            // executes. Overrides here return constants, which are already set; an override that
            // reads a field assigned in a derived constructor would be seen as unset.
            c_arrCollapseeExpandImages = new string[]{
                ExpandHorizonatImageUrl,
                ExpandHorizonatImageUrlBarHover,
                ExpandHorizonatImageUrlHover,
                CollapseHorizonatImageUrl,
                CollapseHorizonatImageUrlBarHover,
                CollapseHorizonatImageUrlHover,
                ExpandVerticalImageUrl,
                ExpandVerticalImageUrlBarHover,
                ExpandVerticalImageUrlHover,
                CollapseVerticalImageUrl,
                CollapseVerticalImageUrlBarHover,
                CollapseVerticalImageUrlHover
            };
        }

        #region properties
		/// <summary>
		/// the padding for sliding pane collapse header
		/// </summary>
		public virtual int SlidingPaneCollapseHeaderPadding
		{
			get
			{
				return c_nSlidingPaneCollapseHeaderPadding;
			}
		}

        /// <summary>
		/// the height of expand/collapse image
		/// </summary>
		public virtual Unit ExpandCollapseImageHeightVertical
		{
			get
			{
				return c_uExpandCollapseImageHeightVertical;
			}
		}

		/// <summary>
		/// the width of the expand/collapse image
		/// </summary>
		public virtual Unit ExpandCollapseImageWidthVertical
		{
			get
			{
				return c_uExpandCollapseImageWidthVertical;
			}
		}

        /// <summary>
        /// the height of expand/collapse image
        /// </summary>
        public virtual Unit ExpandCollapseImageHeightHorizontal
        {
            get
            {
                return c_uExpandCollapseImageHeightHorizontal;
            }
        }

        /// <summary>
        /// the width of the expand/collapse image
        /// </summary>
        public virtual Unit ExpandCollapseImageWidthHorizontal
        {
            get
            {
                return c_uExpandCollapseImageWidthHorizontal;
            }
        }

        /// <summary>
        /// the autoformat control that has this setting
        /// </summary>
        public Splitter AutoFormatControl
        {
            get
            {
                // Returns null if the host passed to the constructor is not a Splitter; members
                // that read Layout, SplitterBarSize or WebResourceManager would then throw
                // NullReferenceException.
                return base.AutoFormatControl as Splitter;
            }
        }
        /// <summary>
        /// the CSS class name of the control root tag
        /// </summary>
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClassName;
            }
        }


        /// <summary>
        /// the CSS class name for the split pane
        /// </summary>
        public virtual string SplitPaneCSSClassName
        {
            get
            {
                return c_sSplitPaneCSSClassName;
            }
        }

        /// <summary>
        /// the CSS class name for the sliding pane
        /// </summary>
        public virtual string SlidingPaneCSSClassName
        {
            get
            {
                return c_sSlidingPaneCSSClassName;
            }
        }

        /// <summary>
        /// CSS class name for the splitter bar
        /// </summary>
        public virtual string SplitBarCSSClassName
        {
			get
			{
				// Only ELayout.Horizontal selects the plain class; any other layout value gets the
				// vertical class.
				string sCssClass = ( AutoFormatControl.Layout == ELayout.Horizontal )?
                                    c_sSplitBarCSSClassName:
                                    c_sSplitBarCSSClassName_Vertical;
				return sCssClass;
			}
        }

        /// <summary>
        /// CSS class name for the sliding zone 
        /// </summary>
        public virtual string GetSlidingZoneCSSClassName( SlidingZone szZone)
        {
			// The class name is the base name, an underscore and the enum member name, so renaming
			// a SplitterSlideDirection member changes the CSS class the stylesheet must define.
			string sCssClass = c_sSlidingZoneCSSBaseClassName;
			sCssClass += "_";
			sCssClass += szZone.SlideDirection.ToString();
            return sCssClass;
        }

		/// <summary>
		/// CSS class for the image rendered to expand/collapse sliding pane
		/// </summary>
        public virtual string SplitBarExpCollImgCSSClassName
		{
			get
			{
                return c_splitBarExpCollImgCSSClassName;
			}
		}

        /// <summary>
        /// CSS class name for the splitter bar hover
        /// </summary>
        public virtual string SplitBarHoverCssClass
        {
			get
			{
				// Any layout other than Horizontal falls through to the vertical hover class.
				if( AutoFormatControl.Layout == ELayout.Horizontal )
				{
					return c_sSplitBarHoverCssClass;
				}
				else
				{
					return c_sSplitBarHoverCssClass_Vertical;
				}
			}
        }

		/// <summary>
		/// Gets image url for expanding image ( horizontal layout)
		/// </summary>
        public virtual string ExpandHorizonatImageUrl
		{
			get
			{
                return c_sExpandHorizonatImageUrl;
			}
		}

		/// <summary>
		/// Gets image url for the collapse image( horizontal layout)
		/// </summary>
        public virtual string CollapseHorizonatImageUrl
		{
			get
			{
                return c_sCollapseHorizonatImageUrl;
			}
		}


		/// <summary>
		/// Gets image url for expanding image( vertical layout)
		/// </summary>
        public virtual string ExpandVerticalImageUrl
		{
			get
			{
                return c_sExpandVerticalImageUrl;
			}
		}

		/// <summary>
		/// Gets image url for collapsing image( vertical layout)
		/// </summary>
        public virtual string CollapseVerticalImageUrl
		{
			get
			{
                return c_sCollapseVerticalImageUrl;
			}
		}

        /// <summary>
        /// Gets image url for expanding image ( horizontal layout)
        /// </summary>
        public virtual string ExpandHorizonatImageUrlBarHover
        {
            // The bar-hover image defaults to the normal image; no theme shown overrides the
            // BarHover variants, so they always return the normal image.
            get
            {
                return ExpandHorizonatImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for the collapse image( horizontal layout)
        /// </summary>
        public virtual string CollapseHorizonatImageUrlBarHover
        {
            get
            {
                return CollapseHorizonatImageUrl;
            }
        }


        /// <summary>
        /// Gets image url for expanding image( vertical layout)
        /// </summary>
        public virtual string ExpandVerticalImageUrlBarHover
        {
            get
            {
                return ExpandVerticalImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for collapsing image( vertical layout)
        /// </summary>
        public virtual string CollapseVerticalImageUrlBarHover
        {
            get
            {
                return CollapseVerticalImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for expanding image ( horizontal layout)
        /// </summary>
        public virtual string ExpandHorizonatImageUrlHover
        {
            // The default look has no separate hover image, so hover reuses the normal image; the
            // Office themes override this.
            get
            {
                return ExpandHorizonatImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for the collapse image( horizontal layout)
        /// </summary>
        public virtual string CollapseHorizonatImageUrlHover
        {
            get
            {
                return CollapseHorizonatImageUrl;
            }
        }


        /// <summary>
        /// Gets image url for expanding image( vertical layout)
        /// </summary>
        public virtual string ExpandVerticalImageUrlHover
        {
            get
            {
                return ExpandVerticalImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for collapsing image( vertical layout)
        /// </summary>
        public virtual string CollapseVerticalImageUrlHover
        {
            get
            {
                return CollapseVerticalImageUrl;
            }
        }


        /// <summary>
        /// size of the splitter bar
        /// </summary>
        public virtual int SplitterBarSize
        {
            get
            {
                // The default look takes the size from the control, while the Office themes return
                // a fixed 6 and ignore the control's setting.
                return AutoFormatControl.SplitterBarSize;
            }
        }

        /// <summary>
        /// Css class for the drag splitter bar
        /// </summary>
        public virtual string DragSplitterBarCssClass
        {
			get
			{
                return c_sDragSplitterBarCssClass;
			}
        }

        /// <summary>
        /// Css class for the drag error splitter bar
        /// </summary>
        public virtual string ErrorDragSplitterBarCssClass
        {
			get
			{
                return c_sErrorDragSplitterBarCssClass;
			}
        }

		/// <summary>
		/// css class applied the sliding pane header
		/// </summary>
		public virtual string SlidingPaneCollapseHeaderCssClass
		{
			get
			{
				return c_sSlidingPaneCollapseHeaderCssClass;
			}
		}

		/// <summary>
		/// css class applied to the sliding pane header
		/// </summary>
		public virtual string SlidingPaneCollapseHeaderHoverCssClass
		{
			get
			{
                return c_sSlidingPaneCollapseHeaderHoverCssClass;
			}
		}

		/// <summary>
		/// css class applied the sliding pane header
		/// </summary>
		public virtual string SlidingPaneExpandHeaderCssClass
		{
			get
			{
                return c_sSlidingPaneExpandHeaderCssClass;
			}
		}

		/// <summary>
		/// css class applied to the sliding pane header
		/// </summary>
		public virtual string SlidingPaneExpandHeaderHoverCssClass
		{
			get
			{
				return c_sSlidingPaneExpandHeaderHoverCssClass;
			}
		}


		/// <summary>
		/// Image rendered for the dock sliding pane Header
		/// </summary>
		public virtual string DockImage
		{
			get
			{
				return c_sDockImage;
			}
		}

		/// <summary>
		/// Image rendered for the undock sliding pane header
		/// </summary>
		public virtual string UnDockImage
		{
			get
			{
				return c_sUnDockImage;
			}
		}

        /// <summary>
        /// Image rendered for the Close sliding pane header
        /// </summary>
        public virtual string CollapseImage
        {
            get
            {
                return c_sCollapseImage;
            }
        }

        /// <summary>
        /// the color of the split pane separator
        /// </summary>
        public virtual string SplitPaneSeparatorColor
        {
            get
            {
                return c_sSplitPaneSeparatorColor;
            }
        }
        #endregion
        /// <summary>
        /// get the CSS class for the ControlRoot tag
        /// </summary>
        public String GetControlRootCssClassName(SplitterChildBase child)
        {
			// Starts empty so that a child type not matched below, which has no case here, yields
			// an empty class name instead of null.
			string sCssClasName = "";
			ESplitterChildType eChildType = child.SplitterChildType;
            switch (eChildType)
            {
                case ESplitterChildType.SlidingPane:
					sCssClasName = this.SlidingPaneCSSClassName;
                    break;
                case ESplitterChildType.SplitPane:
					sCssClasName = this.SplitPaneCSSClassName;
                    break;
                case ESplitterChildType.SplitterBar:
					sCssClasName = this.SplitBarCSSClassName;
                    break;

                case ESplitterChildType.SlidingZone:
					// The cast is valid only while every child reporting SlidingZone is a
					// SlidingZone instance; otherwise an InvalidCastException is thrown.
					sCssClasName = this.GetSlidingZoneCSSClassName( (SlidingZone)child);
                    break;
            }
			return sCssClasName;
        }


        /// <summary>
        /// number of image resource files delivered with default implementation
        /// </summary>
        public virtual int ImagesResourceFiles
        {
            get
            {
                // Passed to GetWebResourceUrl as the first argument in GetImagePath; each theme
                // returns its own number, so the image name is resolved against that theme's
                // value.
                return 2;
            }
        }
        /// <summary>
		/// get the css class for the sliding pane resize bar based on the 
		/// state of the bar
		/// </summary>
        public String GetSlidingPaneResizeBarCssClass(SlidingZone slZone, bool bHover)
		{
			SplitterSlideDirection eSlideDirection = slZone.SlideDirection;
            // Top and Bottom zones use the _Vertical resize-bar classes; Left and Right ones use
            // the plain ones. Hover selects the _Hover variant within each group.
            string sCssClass = ( eSlideDirection == SplitterSlideDirection.Top ||
                                 eSlideDirection == SplitterSlideDirection.Bottom ) ?
                                 ( (bHover)?  c_sSlidingPaneResizeBarHoverCssClass_Vertical: 
                                              c_sSlidingPaneResizeBarCssClass_Vertical ): 
                                 ( (bHover)? c_sSlidingPaneResizeBarHoverCssClass: 
                                             c_sSlidingPaneResizeBarCssClass) ;
			return sCssClass;
		}

		/// <summary>
		/// Gets the client path to an file by name. This
		/// implementation simply creates an URL which requests
		/// the resource from the assembly
		/// </summary>
		public virtual string GetImagePath( string sImageName )
		{
			string url = "";
			string sResource = sImageName;

			// The URL depends on the theme through ImagesResourceFiles, so the same image name can
			// map to different resources in different themes.
			url = AutoFormatControl.WebResourceManager.GetWebResourceUrl(
			                            this.ImagesResourceFiles, 
			                            EResourceScope.Tools,
                                        sResource);
			return url;
		}

		/// <summary>
		/// Gets the client path for the  image corresponding the expand/collapse image type
		/// </summary>
		/// <returns> path to the expand/collapse image type </returns>
		public virtual string GetExpCollImagePath( SplitterBar.EExpandCollapseImageType eImageType )
		{
			// No range check: an enum value outside 0..11 throws IndexOutOfRangeException.
			string imagePath = GetImagePath( c_arrCollapseeExpandImages[ (int)eImageType ]);

			return imagePath;
		}

		/// <summary>
		/// Gets the client path for the drock image
		/// </summary>
		public virtual string GetDockImagePath()
		{
			string imagePath = GetImagePath( this.DockImage );

			return imagePath;
		}

		/// <summary>
		/// Gets the client path for the undock image
		/// </summary>
		public virtual string GetUnDockImagePath()
		{
			string imagePath = GetImagePath( this.UnDockImage );

			return imagePath;
		}

        /// <summary>
        /// Gets the client path for the close image
        /// </summary>
        public virtual string GetCollapseImagePath()
        {
            string imagePath = GetImagePath(this.CollapseImage);

            return imagePath;
        }

	}
}
