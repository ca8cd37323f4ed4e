using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    #region Radial Menu Class

    public partial class RadialMenu : PopupControlContainer, IVisualStyle
    {
        #region Public Properties

        #region WedgeCount

        /// <summary>
        /// Gets or sets the value to allocate the space for the items.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(8)]
        [Description("Gets or sets the value to allocate the space for the items.")]
        [Browsable(true)]
        public int WedgeCount
        {
            get
            {
                return this.wedgeCount;
            }
            set
            {
                // Under AutoSize the assigned value is never stored. The count follows
                // Items.Count, or ItemOnLoad.Items.Count while ItemOnLoad is set. The sync only
                // runs when the current count differs from the assigned value, so assigning the
                // current count changes nothing.
                if (AutoSize)
                {
                    if (this.ItemOnLoad == null)
                    {
                        if (this.AutoSize && this.wedgeCount != value)
                        {
                            this.wedgeCount = Items.Count;   
                        }
                    }
                    else if (this.AutoSize && this.wedgeCount != value)
                    {
                        this.wedgeCount = ItemOnLoad.Items.Count;
                    }
                }
                else if (this.wedgeCount != value)
                {
                    this.wedgeCount = value;
                }

                // Runs on every assignment, even when nothing changed, so each set forces an
                // immediate repaint.
                Populate();
            }
        }

        /// <summary>
        /// Resets the Wedgecount to the default value.
        /// </summary>
        public void ResetWedgeCount()
        {
            // Under AutoSize this does not restore 8; the count follows the items instead.
            this.WedgeCount = 8;
        }
        private bool ShouldSerialzeWedgeCount()
        {
            return this.WedgeCount != 8;
        }

        #endregion WedgeCount

        #region OuterArcColor

        /// <summary>
        /// Gets or sets the value to the color of the OuterArc.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "#80397b")]
        [Description("Gets or sets the value to the color of the OuterArc.")]
        [Browsable(true)]
        public Color OuterArcColor
        {
            get
            {
                return this.outerArcColor;
            }
            set
            {
                if (this.outerArcColor != value)
                {
                    // Raised only on an actual change and not cleared by this setter.
                    // ResetOuterArcColor also goes through here, so a reset marks the colour as
                    // changed too.
                    this.isOuterArcColorChanged = true;
                    this.outerArcColor = value;
                    this.Populate();
                }
            }
        }

        /// <summary>
        /// Resets the OuterArc color to the default value.
        /// </summary>
        public void ResetOuterArcColor()
        {
            // Goes through the setter, so it repaints and raises the changed flag unless the
            // colour is already the default.
            this.OuterArcColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        }
        private bool ShouldSerialzeOuterArcColor()
        {
            return this.OuterArcColor != System.Drawing.ColorTranslator.FromHtml("#80397b");
        }
        #endregion OuterArcColor

        #region OuterArcHighLightedColor

        /// <summary>
        /// Gets or sets the value to the color of the OuterArc.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Gray")]
        [Description("Gets or sets the value to the color of the OuterArc.")]
        [Browsable(true)]
        public Color OuterArcHighLightedColor
        {
            get
            {
                return this.outerArcHighlightedColor;
            }
            set
            {
                if (this.outerArcHighlightedColor != value)
                {
                    // Raised only when the value really changes; the reset method sets it as well.
                    this.isOuterArcHighLightedColorChanged = true;
                    this.outerArcHighlightedColor = value;
                    this.Populate();
                }
            }
        }

        /// <summary>
        /// Resets the OuterOuterArcHighLightedColor to the default value.
        /// </summary>
        public void ResetOuterOuterArcHighLightedColor()
        {
            this.OuterArcHighLightedColor = Color.Gray;
        }
        private bool ShouldSerialzeOuterArcHighLightedColor()
        {
            return this.OuterArcHighLightedColor != Color.Gray;
        }
        #endregion OuterArcHighLightedColor

        #region TriangleColor

        /// <summary>
        /// Gets or sets the value to the color of the DrillDownArrow.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "White")]
        [Description("Gets or sets the value to the color of the DrillDownArrow.")]
        [Browsable(true)]
        public Color DrillDownArrowColor
        {
            get
            {
                return this.triangleColor;
            }
            set
            {
                if (this.triangleColor != value)
                {
                    // Raised only when the value really changes; ResetTriangleColor sets it too.
                    this.isDrillDownArrowColorChanged = true;
                    this.triangleColor = value;
                    this.Populate();
                }
            }
        }

        /// <summary>
        /// Resets the TriangleColor to the default value.
        /// </summary>
        public void ResetTriangleColor()
        {
            this.DrillDownArrowColor = Color.White;
        }
        private bool ShouldSerialzeTriangleColor()
        {
            return this.DrillDownArrowColor != Color.White;
        }
        #endregion TriangleColor

        #region CenterCircleRadiusFactor

        /// <summary>
        /// Gets or sets the value to the radius of the CenterCircle.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Size), "50, 50")]
        [Description("Gets or sets the value to the radius of the CenterCircle.")]
        [Browsable(true)]
        public Size CenterCircleRadiusFactor
        {
            get
            {
                return this.centerCircleRadiusFactor;
            }
            set
            {
                if (this.centerCircleRadiusFactor != value)
                {
                    // Keeps the centre circle round by squaring the size to its larger side, e.g.
                    // (40, 60) becomes (60, 60).
                    if (value.Height != value.Width)
                    {
                        if (value.Height > value.Width)
                        {
                            value.Width = value.Height;
                        }
                        else
                        {
                            value.Height = value.Width;
                        }
                    }


                    // Sizes that do not fit inside the rim are dropped without error, and the
                    // check uses the squared width. Example: with Width 200 and OuterRimThickness
                    // 24, widths up to 175 are accepted.
                    if (value.Width < this.Width - this.OuterRimThickness)
                    {
                        centerCircleRadiusFactor = value;
                    }
                }
            }
        }

        #endregion

        #region MenuItemImageSize

        /// <summary>
        /// Gets or sets the size of the menu item images.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Size), "24,  24")]
        [Description("Gets or sets the value to the radius of the CenterCircle.")]
        [Browsable(true)]
        public Size MenuItemImageSize
        {
            get
            {
                return this.menuItemImageSize;
            }
            set
            {
                if (this.menuItemImageSize != value)
                {
                    menuItemImageSize = value;
                    // Uses Invalidate rather than Populate, so the repaint is queued instead of
                    // done at once.
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Resets the CenterCircleRadiusFactor to the default value.
        /// </summary>
        public void ResetInnerCircleRadius()
        {
            // Goes through the setter, so on a control too small for 50 the reset is dropped by
            // the fit check.
            this.CenterCircleRadiusFactor = new Size(50, 50);
        }
        private bool ShouldSerialzeInnerCircleRadius()
        {
            return this.CenterCircleRadiusFactor != new Size(50, 50);
        }
        #endregion CenterCircleRadiusFactor

        #region HighLightedArcColor

        /// <summary>
        /// Gets or sets the value associated with the HighlightedArcColor.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "#80397b")]
        [Description("Gets or sets the value associated with the HighlightedArcColor.")]
        [Browsable(true)]
        public Color HighlightedArcColor
        {
            get
            {
                return this.highLightedArcColor;
            }
            set
            {
                if (this.highLightedArcColor != value)
                {
                    // Raised only when the value really changes; the reset goes through here as
                    // well.
                    this.isHighlightedArcColorChanged = true;
                    this.highLightedArcColor = value;
                    this.Populate();
                }
            }
        }

        /// <summary>
        /// Resets the HighLightedArcColor to the default value.
        /// </summary>
        public void ResetHighLightedArcColor()
        {
            this.HighlightedArcColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        }
        private bool ShouldSerialzeHighLightedArcColor()
        {
            return this.HighlightedArcColor != System.Drawing.ColorTranslator.FromHtml("#80397b");
        }
        #endregion HighLightedArcColor

        #region OuterRimColor

        /// <summary>
        /// Gets or sets the value to the color of the Rim.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "#f1daea")]
        [Description("Gets or sets the value to the color of the Rim.")]
        [Browsable(true)]
        public Color RimBackground
        {
            get
            {
                return this.rimBackground;
            }
            set
            {
                if (this.rimBackground != value)
                {
                    // Raised only when the value really changes; ResetOuterRimColor sets it too.
                    this.isRimBackgroundChanged = true;
                    this.rimBackground = value;
                    this.Populate();
                }
            }
        }

        /// <summary>
        /// Resets the RimBackground to the default value.
        /// </summary>
        public void ResetOuterRimColor()
        {
            this.RimBackground = System.Drawing.ColorTranslator.FromHtml("#f1daea");
        }
        private bool ShouldSerialzeOuterRimColor()
        {
            return this.RimBackground != System.Drawing.ColorTranslator.FromHtml("#f1daea");
        }
        #endregion RimBackground

        #region InnerCircleColor

        /// <summary>
        /// Gets or sets the value associated with the InnerCircleColor.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "White")]
        [Description("Gets or sets the value associated with the InnerCircleColor.")]
        [Browsable(true)]
        public Color InnerCircleColor
        {
            get
            {
                return this.innerCircleColor;
            }
            set
            {
                if (this.innerCircleColor != value)
                {
                    // Raised only when the value really changes; ResetInnerCircleColor sets it
                    // too.
                    this.isInnerCircleColorChanged = true;
                    this.innerCircleColor = value;
                    this.Populate();
                }
            }
        }

        /// <summary>
        /// Resets the InnerCircleColor to the default value.
        /// </summary>
        public void ResetInnerCircleColor()
        {
            this.InnerCircleColor = Color.White;
        }
        private bool ShouldSerialzeInnerCircleColor()
        {
            return this.InnerCircleColor != Color.White;
        }
        #endregion InnerCircleColor

        #region CenterCircleRimColor

        /// <summary>
        /// Gets or sets the value to the color of the CenterCircleRim.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "#80397b")]
        [Description("Gets or sets the value to the color of the CenterCircleRim.")]
        [Browsable(true)]
        public Color CenterCircleRimColor
        {
            get
            {
                return this.centerCircleRimColor;
            }
            set
            {
                if (this.centerCircleRimColor != value)
                {
                    // Raised only when the value really changes; ResetInnerCircleRimColor sets it
                    // too.
                    this.isCenterCircleRimColorChanged = true;
                    this.centerCircleRimColor = value;
                    this.Populate();
                }
            }
        }

        /// <summary>
        /// Resets the CenterCircleRimColor to the default value.
        /// </summary>
        public void ResetInnerCircleRimColor()
        {
            this.CenterCircleRimColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        }
        private bool ShouldSerialzeInnerCircleRimColor()
        {
            return this.CenterCircleRimColor != System.Drawing.ColorTranslator.FromHtml("#80397b");
        }
        #endregion CenterCircleRimColor

        #region UseTransition

        /// <summary>
        /// Gets or sets the value indicating whether to enable the Transition.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Gets or sets the value indicating whether to enable the Transition.")]
        [Browsable(true)]
        public bool EnableTransition
        {
            get
            {
                // Don't support transition effect when parent is menustrip,toolstrip,popupcontrolcontainer and its Child like ToolStrip and MenuStrip
                if (this.Parent != null)
                {
                    // Compares exact types, so subclasses of these strip types still get
                    // transitions. The stored flag is left alone, and moving the menu to another
                    // parent brings the setting back.
                    if (this.Parent.GetType() == typeof(MenuStrip) || this.Parent.GetType() == typeof(ToolStripDropDownMenu) || this.Parent.GetType() == typeof(ToolStripMenuItem) || this.Parent.GetType() == typeof(ToolStripDropDownItem) || this.Parent.GetType() == typeof(ToolStripItem) || this.Parent.GetType() == typeof(ToolStripEx) || this.Parent.GetType() == typeof(ToolStrip) || this.Parent.GetType() == typeof(StatusStrip) || this.Parent.GetType() == typeof(ToolStripPanelItem))
                    {
                        return false;
                    }
                }

                return this.useTransition;
            }
            set
            {
                if (this.useTransition != value)
                {
                    this.useTransition = value;
                }
            }
        }

        /// <summary>
        /// Resets the UseTransition to the default value.
        /// </summary>
        public void ResetUseTransition()
        {
            this.EnableTransition = true;
        }
        private bool ShouldSerialzeUseTransition()
        {
            // Serialized only when transitions read as off, since on is the default.
            return !this.EnableTransition;
        }
        #endregion UseTransition

        #region TransitionSpeed

        /// <summary>
        /// Gets or sets the value to the speed of the transition.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(10)]
        [Description("Gets or sets the value to the speed of the transition.")]
        [Browsable(true)]
        public int TransitionSpeed
        {
            get
            {
                return this.transitionSpeed;
            }
            set
            {
                if (this.transitionSpeed != value)
                {
                    this.transitionSpeed = value;
                }
            }
        }

        /// <summary>
        /// Resets the TransitionSpeed to the default value.
        /// </summary>
        public void ResetTransitionSpeed()
        {
            this.TransitionSpeed = 10;
        }
        private bool ShouldSerialzeTransitionSpeed()
        {
            return this.TransitionSpeed != 10;
        }
        #endregion TransitionSpeed

        #region OuterRimThickness

        /// <summary>
        /// Gets or sets the value to the thickness of the OuterRim.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(24)]
        [Description(" Gets or sets the value to the thickness of the OuterRim.")]
        [Browsable(true)]
        public int OuterRimThickness
        {
            get
            {
                return this._rimThickness;
            }
            set
            {
                if (this._rimThickness != value)
                {
                    // Only thicknesses under 42 are stored; 42 and above are ignored without
                    // error.
                    if (value < 42)
                    {
                        this._rimThickness = value;
                        Populate();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the OuterRimThickness to the default value.
        /// </summary>
        public void ResetOuterRimThickness()
        {
            this.OuterRimThickness = 24;
        }
        private bool ShouldSerialzeOuterRimThickness()
        {
            return this.OuterRimThickness != 24;
        } 
        #endregion OuterRimThickness

        #endregion Public Properties

        #region Interface Implementation

        /// <summary>
        /// Gets or sets the value to the visiltheme.
        /// </summary>
        string IVisualStyle.VisualTheme
        {
            get
            {
                return this.visualTheme;
            }
            set
            {
                this.visualTheme = value;
                // Names are matched case-sensitively. An unknown name is still stored in
                // visualTheme but leaves Style as it was.
                if (value == "Default")
                {
                    this.Style = RadialMenuStyle.Default;
                }
                else if (value == "Office2016Colorful")
                {
                    this.Style = RadialMenuStyle.Office2016Colorful;
                }
                else if (value == "Office2016White")
                {
                    this.Style = RadialMenuStyle.Office2016White;
                }
                else if (value == "Office2016DarkGray")
                {
                    this.Style = RadialMenuStyle.Office2016DarkGray;
                }
                else if (value == "Office2016Black")
                {
                    this.Style = RadialMenuStyle.Office2016Black;
                }
            }
        }

        #endregion Interface Implementation

        #region Events

        /// <summary>
        /// Occurs when the MenuVisibilityChanged.
        /// </summary>
        public event EventHandler MenuVisibilityChanged;

        /// <summary>
        /// Occurs when the MenuVisibilityChanging.
        /// </summary>
        public event StartMenulOpening MenuVisibilityChanging;

        #endregion Events

        #region Private properties

        #region RadialMenuRenderer

        /// <summary>
        /// Gets the value associated with the RadialMenuRenderer.
        /// </summary>
        private RadialMenuRenderer RadialMenuRenderer
        {
            get
            {
                // Looked up from Style on every access, so a style change takes effect at once
                // with nothing cached here.
                return Syncfusion.Windows.Forms.Tools.RadialMenuRenderer.GetColorTable(this.Style);
            }
        }

        #endregion RadialMenuRenderer

        #region Menu Visibility

        #region MenuVisibility

        /// <summary>
        /// Gets or sets the value indicating whether to enable or disable the MenuVisibility.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("Gets or sets the value indicating whether to enable or disable the MenuVisibility.")]
        [Browsable(true)]
        public bool MenuVisibility
        {
            get
            {
                return this.containerVisible;
            }
            set
            {
                if (value != this.containerVisible)
                {
                    // The menu is reset before MenuVisibilityChanging is raised. Hiding therefore
                    // resets it even when a handler cancels the change.
                    if (!value)
                        ResetRadialMenu();

                    // A handler vetoes by setting Cancel. The stored visibility,
                    // MenuVisibilityChanged and the wedge-count sync are then all skipped.
                    MenuVisibilityChanging menulOpening = new MenuVisibilityChanging(false);
                    this.MenuVisibilityChanging(this, menulOpening);
                    if (!menulOpening.Cancel)
                    {
                        this.containerVisible = value;
                        this.MenuVisibilityChanged(this, new EventArgs());
                        // Re-syncs the wedge count with the current item list after each committed
                        // change. Under AutoSize the WedgeCount setter reads the count itself, so
                        // the value passed here only decides whether a sync happens.
                        if (this.ItemOnLoad == null)
                        {
                            if (AutoSize && WedgeCount != Items.Count)
                                WedgeCount = Items.Count;   
                        }
                        else if (this.AutoSize && this.WedgeCount != this.ItemOnLoad.Items.Count)
                        {
                            this.WedgeCount = this.ItemOnLoad.Items.Count;
                        }
                    }
                } 
            }
        }

        /// <summary>
        /// Resets the MenuVisibility to the default value.
        /// </summary>
        public void ResetMenuVisibility()
        {
            this.MenuVisibility = false;
        }
        private bool ShouldSerialzeMenuVisibility()
        {
            // Serialized only while the menu is visible, since hidden is the default.
            return this.MenuVisibility;
        }
        #endregion MenuVisibility

        #endregion Menu Visibility

        #region Angle properties

        /// <summary>
        /// Gets the value associated with the currect pie angle.
        /// </summary>
        int SliderCurrentPieAngle
        {
            get
            {
                int AngleValue = 0;
                if (this.Angle != 0)
                {
                    // Turns the stored angle into the span the slider pie covers, e.g. Angle 270
                    // gives 90. 0 stays 0 instead of becoming 360.
                    AngleValue = 360 - (int)this.Angle;
                }

                return AngleValue;
            }
        }

        /// <summary>
        /// Gets the value associated with the ColorPaletteAngle.
        /// </summary>
        int ColorPaletteAngle
        {
            get
            {
                // Integer division: 7 palette wedges give 51 degrees each, and the 3 leftover
                // degrees are dropped. A count of 0 throws DivideByZeroException.
                return 360 / this.PaletteWedgeCount;
            }
        }

        /// <summary>
        /// Gets the value associated with the PieAngle.
        /// </summary>
        int PieAngle
        {
            get
            {
                // Same integer division for menu wedges, so the default 8 gives 45 degrees. A
                // count of 0, such as AutoSize with no items, throws DivideByZeroException.
                return 360 / this.WedgeCount;
            }
        }

        #endregion Angle properties

        #region PaletteWedgeCount

        /// <summary>
        /// Gets or sets the value associated with the PaletteWedgeCount.
        /// </summary>
        private int PaletteWedgeCount
        {
            get
            {
                return this.paletteWedgeCount;
            }
            set
            {
                if (this.paletteWedgeCount != value)
                {
                    this.paletteWedgeCount = value;
                }
            }
        }

        #endregion PaletteWedgeCount

        #region FontItemHeight

        /// <summary>
        /// Gets or sets the value for FontItemHeight.
        /// </summary> 
        [Category("Behavior")]
        [DefaultValue(25)]
        [Description("Gets or sets value for FontItemHeight.")]
        [Browsable(true)]
        internal int FontItemHeight
        {
            get
            {
                return fontItemHeight;
            }
            set
            {
                if (this.fontItemHeight != value)
                {
                    this.fontItemHeight = value;
                }
            }
        }

        #endregion FontItemHeight

        #region MosueDownWithMove

        /// <summary>
        /// Gets or sets the value associated with MosueDownWithMove
        /// </summary>
        private bool MosueDownWithMove
        {
            get
            {
                return mosueDownWithMove;
            }
            set
            {
                if (mosueDownWithMove != value)
                {
                    mosueDownWithMove = value;
                }
            }
        }

        #endregion MosueDownWithMove

        #region MouseDownCheck

        /// <summary>
        /// Gets or sets the value associated with MouseDownCheck.
        /// </summary>
        private bool MouseDownCheck
        {
            get
            {
                return mouseDownCheck;
            }
            set
            {
                if (mouseDownCheck != value)
                {
                    mouseDownCheck = value;
                }
            }
        }

        #endregion

        #region VisibleColorCollection

        /// <summary>
        /// Gets or sets the value indicating whether to enable the visibleColorCollection.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        [Description("Gets or sets the value associated with the visibleColorCollection.")]
        [Browsable(true)]
        private ColorCollection VisibleColorCollection
        {
            get
            {
                return this.visibleColorCollection; ;
            }
            set
            {
                // Null is ignored and the current collection is kept.
                if (value != null)
                {
                    if (value != this.visibleColorCollection)
                    {
                        this.visibleColorCollection = value;
                    }
                }
            }
        }

        #endregion VisibleColorCollection

        #region ColorCollectionVisibility

        /// <summary>
        /// Gets or sets the value indicating whether to enable the visiblity of ColorCollection.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("Gets or sets the value indicating whether to enable the visiblity of ColorCollection.")]
        [Browsable(true)]
        private bool ColorCollectionVisibility
        {
            get
            {
                return this.colorCollectionVisibility;
            }
            set
            {
                if (this.colorCollectionVisibility != value)
                {
                    this.colorCollectionVisibility = value;
                }
            }
        }

        #endregion ColorCollectionVisibility

        #region CurrentFontListbox

        /// <summary>
        /// Gets or sets the value associated with the CurrentFontListbox.
        /// </summary>
        private RadialFontListBox CurrentFontListbox
        {
            get
            {
                return this.fontListbox;
            }
            set
            {
                if (this.fontListbox != value)
                {
                    this.fontListbox = value;
                }
            }
        }

        #endregion CurrentFontListbox

        #region ShowOriginalMenu

        /// <summary>
        /// Gets or sets the value associated with the ShowOriginalMenu.
        /// </summary>
        private bool ShowOriginalMenu
        {
            get
            {
                return this.showOriginalMenu;
            }
            set
            {
                if (this.showOriginalMenu != value)
                {
                    this.showOriginalMenu = value;
                }
            }
        }

        #endregion ShowOriginalMenu

        #region CancelEvents

        /// <summary>
        /// Gets or sets the value associated with the CancelEvents.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        internal bool CancelEvents
        {
            get
            {
                return this.cancelEvents;
            }
            set
            {
                if (this.cancelEvents != value)
                {
                    this.cancelEvents = value;
                }
            }
        }

        #endregion CancelEvents

        #region piePalatteVisibility

        /// <summary>
        /// Gets or sets the value associated with the PiePalatteVisibility.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        internal bool PiePalatteVisibility
        {
            get
            {
                return this.piePalatteVisibility;
            }
            set
            {
                if (this.piePalatteVisibility != value)
                {
                    this.piePalatteVisibility = value;
                }
            }
        }

        #endregion PiePalatteVisibility

        #region sliderVisibility

        /// <summary>
        /// Gets or sets the value indicating whether to enable the sliderVisibility.
        /// </summary>
        private bool SliderVisibility
        {
            get
            {
                return this.sliderVisibility;
            }
            set
            {
                if (this.sliderVisibility != value)
                {
                    this.sliderVisibility = value;
                }
            }
        }

        #endregion SliderVisibility

        #region Angle

        /// <summary>
        /// Gets or sets the value associated with the Angle.
        /// </summary>
        private double Angle
        {
            get
            {
                return this.angle;
            }
            set
            {
                if (value != this.angle)
                {
                    this.angle = value;
                }
                // Repaints even when the angle did not change.
                this.Populate();
            }
        }

        #endregion Angle

        #region mousePressed

        /// <summary>
        /// Gets or sets the value whether mouse is been pressed or not
        /// </summary>
        private bool MousePressed
        {
            get
            {
                return this.mousePressed;
            }
            set
            {
                if (this.mousePressed != value)
                {
                    this.mousePressed = value;
                }
            }
        }

        #endregion MousePressed

        #region RadialSlider

        /// <summary>
        /// Gets or sets the value associated with the radial slider.
        /// </summary>
        private RadialMenuSlider RadialSlider
        {
            get
            {
                return this.radialSlider;
            }
            set
            {
                this.radialSlider = value;
            }
        }

        #endregion RadialSlider

        #region PieColorPalatte

        /// <summary>
        /// Gets or sets the value associated with the PieColorPalatte.
        /// </summary>
        private RadialColorPalette PieColorPalatte
        {
            get
            {
                return this.pieColorPalatte;
            }
            set
            {
                this.pieColorPalatte = value;
            }
        }

        #endregion PieColorPalatte

        #region SliderForeColor

        /// <summary>
        /// Gets or sets the value associated with the SliderForeColor.
        /// </summary>
        private Color SliderForeColor
        {
            get
            {
                return this.sliderForeColor;
            }
            set
            {
                if (this.sliderForeColor != value)
                {
                    this.sliderForeColor = value;
                }
            }
        }

        #endregion SliderForeColor

        #region CurrentMousePoint

        /// <summary>
        /// Gets or sets the value associated with the CurrentMousePoint.
        /// </summary>
        private Point CurrentMousePoint
        {
            get
            {
                return currentMousePoint;
            }
            set
            {
                if (currentMousePoint != value)
                {
                    currentMousePoint = value;
                }
            }
        }

        #endregion CurrentMousePoint

        #region GetMouseDownPoint

        /// <summary>
        /// Gets or sets the value associated with the GetMouseDownPoint.
        /// </summary>
        private Point GetMouseDownPoint
        {
            get
            {
                return getMouseDownPoint;
            }
            set
            {
                if (getMouseDownPoint != value)
                {
                    getMouseDownPoint = value;
                }
            }
        }

        #endregion GetMouseDownPoint

        #endregion Private properties

        #region methods

        #region Mousemove helper functions

        /// <summary>
        /// MouseMove helper function will find nearest angle
        /// </summary>
        private int findNearestAngle(Point mouseXY)
        {
            int Angle;

            Angle = (int)XYToDegrees(mouseXY, this.origin);

            // The degrees are truncated toward zero, so anything under one degree becomes 0. That
            // 0 is reported as -1, the "no angle" marker that SetAngleValue checks for.
            if (Angle != 0)
            {
                return Angle;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Sets the angle value based on the mouse point value.
        /// </summary>
        private void SetAngleValue(Point e)
        {
            int Angle;

            Angle = findNearestAngle(new Point(e.X, e.Y));

            // -1 marks a raw angle that truncated to 0. Such points leave Angle, the slider angle
            // and the slider value unchanged.
            if (Angle != -1)
            {
                // For the slider style whose underlying value is 0, angles between 0 and 360 -
                // FindAngleDiffence * 100 fall outside the usable arc and snap to 0. The branch
                // below turns that 0 into MinimumValue. Frame style instead raises any angle under
                // 60 up to 60.
                if (Angle > 0 && Angle < (360.0f - (FindAngleDiffence * 100)) && this.RadialSlider.SliderStyle == 0)
                {
                    Angle = 0;
                }
                else if (Angle > 0 && Angle < 60 && this.RadialSlider.SliderStyle == RadilMenuSliderStyle.Frame)
                {
                    Angle = 60;
                }

                this.Angle = Angle;
                // The slider gets the same snapped angle so both draw the same position.
                this.RadialSlider.Angle = Angle;
                this.Populate();

                // Tests the snapped angle. A raw 0 fed into the formula would count a 360-degree
                // span, so 0 is routed to MinimumValue instead.
                if (this.Angle != 0)
                {
                    // Maps the angle back to a slider value. The span 360 - Angle is scaled so
                    // that FindAngleDiffence * 100 degrees covers the whole
                    // MinimumValue..MaximumValue range. Example: with MinimumValue 0, MaximumValue
                    // 100, FindAngleDiffence 3 and Angle 210, the value is 0 + 150 * (100 / 100.0)
                    // / 3 = 50, and a full 300-degree span gives 100.
                    this.RadialSlider.SliderValue = MinimumValue + ((360.0 - Angle) * ((MaximumValue - MinimumValue) / 100.0) / FindAngleDiffence);
                }
                else
                {
                    // Covers both a press that snapped to 0 and one that landed exactly at 0.
                    this.RadialSlider.SliderValue = MinimumValue;
                }
            }


        }

        /// <summary>
        /// To detect whether User set ForeColor of their choice.
        /// </summary>
        void RadialMenu_ForeColorChanged(object sender, EventArgs e)
        {
            // Any fore colour other than the system control-text colour counts as the user's own
            // choice.
            if (this.ForeColor != System.Drawing.SystemColors.ControlText)
            {
                isForeColorChanged = true;
            }

            // Runs second so it overrides the check above. A colour equal to the current style's
            // renderer fore colour is treated as theme-applied, not as a user choice.
            if (this.RadialMenuRenderer != null && this.ForeColor == this.RadialMenuRenderer.RadialMenuForeColor)
            {
                isForeColorChanged = false;
            }
        }

        /// <summary>
        /// Gets or sets the value associated with the SliderImage.
        /// </summary>
        private Image SliderImage
        {
            get
            {
                return sliderImage;
            }
            set
            {
                if (sliderImage != value)
                {
                    sliderImage = value;
                }
            }
        }

        /// <summary>
        /// Gets the value associated with the startAngle.
        /// </summary>
        private double startAngle
		{
			get
			{
				return this._startAngle;
			}
		}

        /// <summary>
        /// Refreshes the current display of the graphic element.
        /// </summary>
        internal void Populate()
        {
            // Refresh repaints synchronously, so every setter that calls Populate redraws
            // immediately.
            this.Refresh();
        }
        #endregion

        #endregion
    }
    #endregion Radial Menu Class
}
