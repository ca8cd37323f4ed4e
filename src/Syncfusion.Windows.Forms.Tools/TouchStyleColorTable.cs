using System.Windows.Forms;
using System.ComponentModel;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A table of colors that will be used by the RibbonControlAdv
    /// </summary>
    public class TouchStyleColorTable
    {
        /// <summary>
        /// Each entry in the table is a separate Color value. Color is a struct, so fields that
        /// start from the same accent are independent copies, and setting one property never
        /// changes another. Owner is assigned only by the internal constructor, so a table built
        /// with the public constructor has a null Owner.
        /// </summary>
        private RibbonControlAdv Owner;
        /// <summary>
        /// These two defaults are repeated in the Reset and ShouldSerialize methods at the end of
        /// the class. Change all three places together.
        /// </summary>
        private System.Drawing.Color backStageItemHoverForeColor = System.Drawing.Color.White;
        private System.Drawing.Color backStageItemSelectionForeColor = System.Drawing.Color.White;
        /// <summary>
        /// FromArgb with three arguments makes a fully opaque color, with alpha 255.
        /// </summary>
        private System.Drawing.Color tabGroupColor = System.Drawing.Color.FromArgb(242, 203, 29);
        private System.Drawing.Color checkBoxForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
        /// <summary>
        /// FromHtml turns "#rrggbb" into an opaque, unnamed color. For example, "#80397b" gives
        /// R=128, G=57, B=123, A=255. Each initializer parses its own string every time a table is
        /// constructed, so equal strings yield equal but separate values.
        /// </summary>
        private System.Drawing.Color toolStripArrowColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color toolStripDropDownButtonHoverColor = System.Drawing.ColorTranslator.FromHtml("#f7f7f7");
        private System.Drawing.Color toolStripDropDownBackColor = System.Drawing.Color.White;
        private System.Drawing.Color toolStripDropDownButtonSelectedColor = System.Drawing.ColorTranslator.FromHtml("#F0F0F0");
        private System.Drawing.Color hovertabBackColor = System.Drawing.Color.White;
        private System.Drawing.Color hovertabForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color m_BackStageCaptionColor = System.Drawing.Color.White;
        private System.Drawing.Color toolStripSpliterColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color toolStripBorderColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color bottomToolStripBackColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        /// <summary>
        /// ControlPaint.LightLight returns a much lighter tint of the accent color. It is computed
        /// once, when the table is created, and changing any other entry later does not recompute
        /// it.
        /// </summary>
        private System.Drawing.Color backStageButtonHoverColor = ControlPaint.LightLight(System.Drawing.ColorTranslator.FromHtml("#80397b"));
        private System.Drawing.Color backStageTabHoverColor = ControlPaint.LightLight(System.Drawing.ColorTranslator.FromHtml("#80397b"));
        private System.Drawing.Color backStageButtonColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        /// <summary>
        /// This starts from the same tint as BackStageTabHoverColor, so by default hover shows no
        /// change until one of them is set.
        /// </summary>
        private System.Drawing.Color backStageTabColor = ControlPaint.LightLight(System.Drawing.ColorTranslator.FromHtml("#80397b"));
        private System.Drawing.Color backStageTabForeColor = System.Drawing.Color.White;
        private System.Drawing.Color backStageButtonForeColor = System.Drawing.Color.White;
        private System.Drawing.Color imageMargin = System.Drawing.Color.White;
        private System.Drawing.Color menuButtonHoverArrowColor = ControlPaint.LightLight(System.Drawing.ColorTranslator.FromHtml("#80397b"));
        private System.Drawing.Color menuButtonArrowColor = System.Drawing.Color.White;
        private System.Drawing.Color headerColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color dropDownBodyColor = System.Drawing.Color.White;
        private System.Drawing.Color dropDownSelectedTextForeColor = System.Drawing.Color.White;
        private System.Drawing.Color dropDownTextForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color dropDownTitleBackground = System.Drawing.Color.White;
        private System.Drawing.Color dropDownMenuItemBackground = ControlPaint.LightLight(System.Drawing.ColorTranslator.FromHtml("#80397b"));
        private System.Drawing.Color overFlowArrowColor = System.Drawing.Color.White;
        private System.Drawing.Color qatDownArrowColor = System.Drawing.Color.White;
        private System.Drawing.Color tabScrollArrowColor = System.Drawing.Color.White;
        /// <summary>
        /// This is the same lightened accent as the backstage hover entries, computed independently
        /// for this field.
        /// </summary>
        private System.Drawing.Color splitButtonSelected = ControlPaint.LightLight(System.Drawing.ColorTranslator.FromHtml("#80397b"));
        private System.Drawing.Color splitButtonPressed = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color buttonCheckedColor = System.Drawing.ColorTranslator.FromHtml("#d3d3d3");
        private System.Drawing.Color buttonPressedColor = System.Drawing.ColorTranslator.FromHtml("#d3d3d3");
        /// <summary>
        /// With no initializer, this starts as Color.Empty, so IsEmpty is true and alpha is zero.
        /// Every other entry starts with an explicit color.
        /// </summary>
        private System.Drawing.Color toolstripTabItemSelectedGradientBegin;
        private System.Drawing.Color buttonHoverColor = System.Drawing.ColorTranslator.FromHtml("#efeff2");
        private System.Drawing.Color qatButtonHoverColor = System.Drawing.ColorTranslator.FromHtml("#efeff2");
        /// <summary>
        /// This also starts as Color.Empty, like toolstripTabItemSelectedGradientBegin.
        /// </summary>
        private System.Drawing.Color toolstripTabItemCheckedGradientBegin;
        private System.Drawing.Color checkedToolstripTabItemForeColor = System.Drawing.Color.Black;
        private System.Drawing.Color systemButtonBackground = System.Drawing.Color.White;
        private System.Drawing.Color backStageSystemButtonBackground = System.Drawing.ColorTranslator.FromHtml("#80397b");
        /// <summary>
        /// The backstage and normal close button backgrounds start from the same red but are stored
        /// separately. Setting one leaves the other unchanged.
        /// </summary>
        private System.Drawing.Color backStageCloseButtonBackground = System.Drawing.ColorTranslator.FromHtml("#c75050");
        private System.Drawing.Color closeButtonBackground = System.Drawing.ColorTranslator.FromHtml("#c75050");
        private System.Drawing.Color toolstripActiveTabItemForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color ribbonpanelbackcolor = System.Drawing.Color.White;
        private System.Drawing.Color activetoolstriptabitembackcolor = System.Drawing.Color.White;
        private System.Drawing.Color inactivetoolstriptabitembackcolor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color toolstripTabItemForeColor = System.Drawing.Color.White;
        /// <summary>
        /// The pressed close button uses its own darker red, independent of closeButtonBackground.
        /// </summary>
        private System.Drawing.Color closeButtonPressed = System.Drawing.ColorTranslator.FromHtml("#993d3d");
        private System.Drawing.Color systemButtonPressed = System.Drawing.Color.White;
        private System.Drawing.Color toolstripButtonPressedBorder = System.Drawing.Color.Black;
        private System.Drawing.Color toolstripSelectedTabItemBorder = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color toolstripTabItemBorder = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color m_BackStageNavigationButtonForeColor = System.Drawing.Color.White;
        private System.Drawing.Color m_BackStageNavigationButtonBackColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color titlecolor = System.Drawing.Color.White;
        private System.Drawing.Color minimizeButtonForeColor = System.Drawing.Color.White;
        private System.Drawing.Color minimizeButtonHoverForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color minimizeButtonPressedForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color maximizeButtonForeColor = System.Drawing.Color.White;
        private System.Drawing.Color maximizeButtonHoverForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color maximizeButtonPressedForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color restoreButtonForeColor = System.Drawing.Color.White;
        private System.Drawing.Color restoreButtonHoverForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        private System.Drawing.Color restoreButtonPressedForeColor = System.Drawing.ColorTranslator.FromHtml("#80397b");
        /// <summary>
        /// In normal mode, the close button text stays white in all three states. The minimize,
        /// maximize and restore buttons switch to the accent color on hover and press.
        /// </summary>
        private System.Drawing.Color closeButtonForeColor = System.Drawing.Color.White;
        private System.Drawing.Color closeButtonHoverForeColor = System.Drawing.Color.White;
        private System.Drawing.Color closeButtonPressedForeColor = System.Drawing.Color.White;
        /// <summary>
        /// The backstage caption button fore colors start from a different blue than the rest of
        /// the table, but only for the normal state. Their hover and pressed states default to
        /// white.
        /// </summary>
        private System.Drawing.Color m_BackStageMinimizeButtonForeColor = System.Drawing.ColorTranslator.FromHtml("#0072C6");
        private System.Drawing.Color m_BackStageMinimizeButtonHoverForeColor = System.Drawing.Color.White;
        private System.Drawing.Color m_BackStageMinimizeButtonPressedForeColor = System.Drawing.Color.White;
        private System.Drawing.Color m_BackStageMaximizeButtonForeColor = System.Drawing.ColorTranslator.FromHtml("#0072C6");
        private System.Drawing.Color m_BackStageMaximizeButtonHoverForeColor = System.Drawing.Color.White;
        private System.Drawing.Color m_BackStageMaximizeButtonPressedForeColor = System.Drawing.Color.White;
        private System.Drawing.Color m_BackStageRestoreButtonForeColor = System.Drawing.ColorTranslator.FromHtml("#0072C6");
        private System.Drawing.Color m_BackStageRestoreButtonHoverForeColor = System.Drawing.Color.White;
        private System.Drawing.Color m_BackStageRestoreButtonPressedForeColor = System.Drawing.Color.White;
        private System.Drawing.Color m_BackStageCloseButtonForeColor = System.Drawing.ColorTranslator.FromHtml("#0072C6");
        private System.Drawing.Color m_BackStageCloseButtonHoverForeColor = System.Drawing.Color.White;
        private System.Drawing.Color m_BackStageCloseButtonPressedForeColor = System.Drawing.Color.White;

        /// <summary>
        /// The ribbon uses this constructor to tie the table to its owner. The argument is stored
        /// as given, with no null check.
        /// </summary>
        internal TouchStyleColorTable(RibbonControlAdv ribbon)
        {
            // Owner is the only member that differs between the two constructors. Every color
            // field gets the same defaults either way.
            Owner = ribbon;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TouchStyleColorTable"/> class.
        /// </summary>
        public TouchStyleColorTable()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating the TabGroupColor
        /// </summary>
        /// <value>The TabGroupColor</value>       
        public System.Drawing.Color TabGroupColor
        {
            // The getter returns a copy of the struct. To change the color you must assign a new
            // Color through the setter.
            get { return this.tabGroupColor; }
            set
            {
                // The setter stores the value only when it differs under Color equality, and it
                // raises no event. Nothing in this class tells the owning ribbon that a color
                // changed.
                if (this.tabGroupColor != value)
                {
                    this.tabGroupColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the CheckBoxForeColor
        /// </summary>
        /// <value>The CheckBoxForeColor</value>
        public System.Drawing.Color CheckBoxForeColor
        {
            get { return this.checkBoxForeColor; }
            set
            {
                if (this.checkBoxForeColor != value)
                {
                    this.checkBoxForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolStripArrowColor
        /// </summary>
        /// <value>The ToolStripArrowColor</value>
       
        public System.Drawing.Color ToolStripArrowColor
        {
            get { return this.toolStripArrowColor; }
            set
            {
                if (this.toolStripArrowColor != value)
                {
                    this.toolStripArrowColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolStripDropDownButtonHoverColor
        /// </summary>
        /// <value>The ToolStripDropDownButtonHoverColor</value>
        public System.Drawing.Color ToolStripDropDownButtonHoverColor
        {
            get { return this.toolStripDropDownButtonHoverColor; }
            set
            {
                if (this.toolStripDropDownButtonHoverColor != value)
                {
                    this.toolStripDropDownButtonHoverColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolStripDropDownBackColor
        /// </summary>
        /// <value>The ToolStripDropDownBackColor</value>
        public System.Drawing.Color ToolStripDropDownBackColor
        {
            get { return this.toolStripDropDownBackColor; }
            set
            {
                if (this.toolStripDropDownBackColor != value)
                {
                    this.toolStripDropDownBackColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolStripDropDownButtonSelectedColor
        /// </summary>
        /// <value>The ToolStripDropDownButtonSelectedColor</value>       
        public System.Drawing.Color ToolStripDropDownButtonSelectedColor
        {
            get { return this.toolStripDropDownButtonSelectedColor; }
            set
            {
                if (this.toolStripDropDownButtonSelectedColor != value)
                {
                    this.toolStripDropDownButtonSelectedColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the HoverTabBackColor
        /// </summary>
        /// <value>The HoverTabBackColor</value>
        public System.Drawing.Color HoverTabBackColor
        {
            get { return this.hovertabBackColor; }
            set
            {
                if (this.hovertabBackColor != value)
                {
                    this.hovertabBackColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the HoverTabForeColor
        /// </summary>
        /// <value>The HoverTabForeColor</value>
        public System.Drawing.Color HoverTabForeColor
        {
            get { return this.hovertabForeColor; }
            set
            {
                if (this.hovertabForeColor != value)
                {
                    this.hovertabForeColor = value;
                }
            }
        }
            /// <summary>
        /// Gets /sets the Caption color for the Backstage.
        /// </summary>
        /// <value>The Backstage caption color.</value>
        [Description("Gets /sets the Caption color for the Backstage.")]
        public System.Drawing.Color BackStageCaptionColor
        { 
            get
            {
                // The Description attribute supplies the help text the property grid shows for
                // this property.
                return this.m_BackStageCaptionColor;
            }
             set
            {
                // The operands are in the reverse order from the other setters, with the same
                // result: an equal value is not stored.
                if (value != this.m_BackStageCaptionColor)
                {
                    this.m_BackStageCaptionColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating the ToolStripSpliterColor
        /// </summary>
        /// <value>The ToolStripSpliterColor</value>
        public System.Drawing.Color ToolStripSpliterColor
        {
            get { return this.toolStripSpliterColor; }
            set
            {
                if (this.toolStripSpliterColor != value)
                {
                    this.toolStripSpliterColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolStripBorderColor
        /// </summary>
        /// <value>The ToolStripBorderColor</value>
        public System.Drawing.Color ToolStripBorderColor
        {
            get { return this.toolStripBorderColor; }
            set
            {
                if (this.toolStripBorderColor != value)
                {
                    this.toolStripBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BottomToolStripBackColor
        /// </summary>
        /// <value>The BottomToolStripBackColor</value>
        public System.Drawing.Color BottomToolStripBackColor
        {
            get { return this.bottomToolStripBackColor; }
            set
            {
                if (this.bottomToolStripBackColor != value)
                {
                    this.bottomToolStripBackColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageButtonHoverColor
        /// </summary>
        /// <value>The BackStageButtonHoverColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageButtonHoverColor
        {
            // Browsable(false) hides this property from the property grid. It can still be read
            // and set from code. The other backstage hover, tab, button and navigation entries
            // marked this way behave the same.
            get { return this.backStageButtonHoverColor; }
            set
            {
                if (this.backStageButtonHoverColor != value)
                {
                    this.backStageButtonHoverColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageTabHoverColor
        /// </summary>
        /// <value>The BackStageTabHoverColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageTabHoverColor
        {
            get { return this.backStageTabHoverColor; }
            set
            {
                if (this.backStageTabHoverColor != value)
                {
                    this.backStageTabHoverColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageButtonColor
        /// </summary>
        /// <value>The BackStageButtonColor</value>
       
        [Browsable(false)]
        public System.Drawing.Color BackStageButtonColor
        {
            get { return this.backStageButtonColor; }
            set
            {
                if (this.backStageButtonColor != value)
                {
                    this.backStageButtonColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageTabColor
        /// </summary>
        /// <value>The BackStageTabColor</value>
       
        [Browsable(false)]
        public System.Drawing.Color BackStageTabColor
        {
            // By default this returns the same lightened accent as BackStageTabHoverColor and
            // BackStageButtonHoverColor.
            get { return this.backStageTabColor; }
            set
            {
                if (this.backStageTabColor != value)
                {
                    this.backStageTabColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageTabForeColor
        /// </summary>
        /// <value>The BackStageTabForeColor</value>
       
        [Browsable(false)]
        public System.Drawing.Color BackStageTabForeColor
        {
            get { return this.backStageTabForeColor; }
            set
            {
                if (this.backStageTabForeColor != value)
                {
                    this.backStageTabForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageButtonForeColor
        /// </summary>
        /// <value>The BackStageButtonForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageButtonForeColor
        {
            get { return this.backStageButtonForeColor; }
            set
            {
                if (this.backStageButtonForeColor != value)
                {
                    this.backStageButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ImageMargin
        /// </summary>
        /// <value>The ImageMargin</value>
        public System.Drawing.Color ImageMargin
        {
            // Despite the name, this holds a Color, not a margin size. It defaults to white.
            get { return this.imageMargin; }
            set
            {
                if (this.imageMargin != value)
                {
                    this.imageMargin = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the MenuButtonHoverArrowColor
        /// </summary>
        /// <value>The MenuButtonHoverArrowColor</value>
        public System.Drawing.Color MenuButtonHoverArrowColor
        {
            get { return this.menuButtonHoverArrowColor; }
            set
            {
                if (this.menuButtonHoverArrowColor != value)
                {
                    this.menuButtonHoverArrowColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the MenuButtonArrowColor
        /// </summary>
        /// <value>The MenuButtonArrowColor</value>
        public System.Drawing.Color MenuButtonArrowColor
        {
            get { return this.menuButtonArrowColor; }
            set
            {
                if (this.menuButtonArrowColor != value)
                {
                    this.menuButtonArrowColor = value;
                }
            }
        }
       
        /// <summary>
        /// Gets or sets a value indicating the HeaderColor
        /// </summary>
        /// <value>The HeaderColor</value>
        public System.Drawing.Color HeaderColor
        {
            // This defaults to the same accent as the toolstrip border, splitter and bottom strip,
            // but it is stored on its own.
            get { return this.headerColor; }
            set
            {
                if (this.headerColor != value)
                {
                    this.headerColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the DropDownBodyColor
        /// </summary>
        /// <value>The DropDownBodyColor</value>
        public System.Drawing.Color DropDownBodyColor
        {
            get { return this.dropDownBodyColor; }
            set
            {
                if (this.dropDownBodyColor != value)
                {
                    this.dropDownBodyColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the DropDownSelectedTextForeColor
        /// </summary>
        /// <value>The DropDownSelectedTextForeColor</value>
        public System.Drawing.Color DropDownSelectedTextForeColor
        {
            get { return this.dropDownSelectedTextForeColor; }
            set
            {
                if (this.dropDownSelectedTextForeColor != value)
                {
                    this.dropDownSelectedTextForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the DropDownTextForeColor
        /// </summary>
        /// <value>The DropDownTextForeColor</value>
        public System.Drawing.Color DropDownTextForeColor
        {
            get { return this.dropDownTextForeColor; }
            set
            {
                if (this.dropDownTextForeColor != value)
                {
                    this.dropDownTextForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the DropDownTitleBackground
        /// </summary>
        /// <value>The DropDownTitleBackground</value>
        public System.Drawing.Color DropDownTitleBackground
        {
            get { return this.dropDownTitleBackground; }
            set
            {
                if (this.dropDownTitleBackground != value)
                {
                    this.dropDownTitleBackground = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the DropDownMenuItemBackground
        /// </summary>
        /// <value>The DropDownMenuItemBackground</value>
        public System.Drawing.Color DropDownMenuItemBackground
        {
            // This is the lightened accent, so by default it differs from the white
            // DropDownBodyColor.
            get { return this.dropDownMenuItemBackground; }
            set
            {
                if (this.dropDownMenuItemBackground != value)
                {
                    this.dropDownMenuItemBackground = value;
                }
            }
        }
            
        /// <summary>
        /// Gets or sets a value indicating the OverFlowArrowColor
        /// </summary>
        /// <value>The OverFlowArrowColor</value>
        public System.Drawing.Color OverFlowArrowColor
        {
            get { return this.overFlowArrowColor; }
            set
            {
                if (this.overFlowArrowColor != value)
                {
                    this.overFlowArrowColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the QATDownArrowColor
        /// </summary>
        /// <value>The QATDownArrowColor</value>
        public System.Drawing.Color QATDownArrowColor
        {
            get { return this.qatDownArrowColor; }
            set
            {
                if (this.qatDownArrowColor != value)
                {
                    this.qatDownArrowColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the TabScrollArrowColor
        /// </summary>
        /// <value>The TabScrollArrowColor</value>
        public System.Drawing.Color TabScrollArrowColor
        {
            get { return this.tabScrollArrowColor; }
            set
            {
                if (this.tabScrollArrowColor != value)
                {
                    this.tabScrollArrowColor = value;
                }
            }
        }   

        /// <summary>
        /// Gets or sets a value indicating the SplitButtonSelected
        /// </summary>
        /// <value>The SplitButtonSelected</value>
        public System.Drawing.Color SplitButtonSelected
        {
            get { return this.splitButtonSelected; }
            set
            {
                if (this.splitButtonSelected != value)
                {
                    this.splitButtonSelected = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the SplitButtonPressed
        /// </summary>
        /// <value>The SplitButtonPressed</value>
        public System.Drawing.Color SplitButtonPressed
        {
            get { return this.splitButtonPressed; }
            set
            {
                if (this.splitButtonPressed != value)
                {
                    this.splitButtonPressed = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ButtonCheckedColor
        /// </summary>
        /// <value>The ButtonCheckedColor</value>
        public System.Drawing.Color ButtonCheckedColor
        {
            // By default, checked and pressed buttons share the same grey. They are held
            // separately, so setting one leaves the other at its default.
            get { return this.buttonCheckedColor; }
            set
            {
                if (this.buttonCheckedColor != value)
                {
                    this.buttonCheckedColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ButtonPressedColor
        /// </summary>
        /// <value>The ButtonPressedColor</value>
        public System.Drawing.Color ButtonPressedColor
        {
            get { return this.buttonPressedColor; }
            set
            {
                if (this.buttonPressedColor != value)
                {
                    this.buttonPressedColor = value;
                }
            }
        }

        /// <summary>   
        /// Gets or sets a value indicating the ButtonHoverColor
        /// </summary>
        /// <value>The ButtonHoverColor</value>
        public System.Drawing.Color ButtonHoverColor
        {
            get { return this.buttonHoverColor; }
            set
            {
                if (this.buttonHoverColor != value)
                {
                    this.buttonHoverColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the QATButtonHoverColor
        /// </summary>
        /// <value>The QATButtonHoverColor</value>
        public System.Drawing.Color QATButtonHoverColor
        {
            get { return this.qatButtonHoverColor; }
            set
            {
                if (this.qatButtonHoverColor != value)
                {
                    this.qatButtonHoverColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolstripTabItemSelectedGradientBegin
        /// </summary>
        /// <value>The ToolstripTabItemSelectedGradientBegin</value>
        [Browsable(false)]
        public System.Drawing.Color ToolstripTabItemSelectedGradientBegin
        {
            // This returns Color.Empty until a caller sets it, because the backing field has no
            // initializer.
            get { return this.toolstripTabItemSelectedGradientBegin; }
            set
            {
                if (this.toolstripTabItemSelectedGradientBegin != value)
                {
                    this.toolstripTabItemSelectedGradientBegin = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the CheckedToolstripTabItemForeColor
        /// </summary>
        /// <value>The CheckedToolstripTabItemForeColor</value>
        public System.Drawing.Color CheckedToolstripTabItemForeColor
        {
            get { return this.checkedToolstripTabItemForeColor; }
            set
            {
                if (this.checkedToolstripTabItemForeColor != value)
                {
                    this.checkedToolstripTabItemForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the SystemButtonBackground
        /// </summary>
        /// <value>The SystemButtonBackground</value>
        public System.Drawing.Color SystemButtonBackground
        {
            get { return this.systemButtonBackground; }
            set
            {
                if (this.systemButtonBackground != value)
                {
                    this.systemButtonBackground = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageSysytemButtonBackground
        /// </summary>
        /// <value>The BackStageSysytemButtonBackground</value>
        public System.Drawing.Color BackStageSysytemButtonBackground
        {
            // This property is backed by backStageSystemButtonBackground. Unlike
            // BackStageCloseButtonBackground, it has no Browsable(false), so it appears in the
            // property grid.
            get { return this.backStageSystemButtonBackground; }
            set
            {
                if (this.backStageSystemButtonBackground != value)
                {
                    this.backStageSystemButtonBackground = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageCloseButtonBackground
        /// </summary>
        /// <value>The BackStageCloseButtonBackground</value>
      
        [Browsable(false)]
        public System.Drawing.Color BackStageCloseButtonBackground
        {
            // This is hidden from the property grid, while the normal-mode CloseButtonBackground
            // is shown.
            get { return this.backStageCloseButtonBackground; }
            set
            {
                if (this.backStageCloseButtonBackground != value)
                {
                    this.backStageCloseButtonBackground = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the CloseButtonBackground
        /// </summary>
        /// <value>The CloseButtonBackground</value>
        public System.Drawing.Color CloseButtonBackground
        {
            get { return this.closeButtonBackground; }
            set
            {
                if (this.closeButtonBackground != value)
                {
                    this.closeButtonBackground = value;
                }
            }
        }
            
        /// <summary>
        /// Gets or sets a value indicating the ToolstripActiveTabItemForeColor
        /// </summary>
        /// <value>The ToolstripActiveTabItemForeColor</value>
        public System.Drawing.Color ToolstripActiveTabItemForeColor
        {
            get { return this.toolstripActiveTabItemForeColor; }
            set
            {
                if (this.toolstripActiveTabItemForeColor != value)
                {
                    this.toolstripActiveTabItemForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the RibbonPanelBackColor
        /// </summary>
        /// <value>The RibbonPanelBackColor</value>
        public System.Drawing.Color RibbonPanelBackColor
        {
            get { return this.ribbonpanelbackcolor; }
            set
            {
                if (this.ribbonpanelbackcolor != value)
                {
                    this.ribbonpanelbackcolor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating the ActiveToolStripTabItemBackColor
        /// </summary>
        /// <value>The ActiveToolStripTabItemBackColor</value>
        public System.Drawing.Color ActiveToolStripTabItemBackColor
        {
            get
            {
                // Active tab items default to white and inactive ones to the accent color.
                // Swapping one without the other can make the two states look alike.
                return this.activetoolstriptabitembackcolor;
            }
            set
            {
                if (this.activetoolstriptabitembackcolor != value)
                {
                    this.activetoolstriptabitembackcolor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating the InActiveToolStripTabItemBackColor
        /// </summary>
        /// <value>The InActiveToolStripTabItemBackColor</value>
        public System.Drawing.Color InActiveToolStripTabItemBackColor
        {
            get
            {
                return this.inactivetoolstriptabitembackcolor;
            }
            set
            {
                if (this.inactivetoolstriptabitembackcolor != value)
                {
                    this.inactivetoolstriptabitembackcolor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating the ToolstripTabItemForeColor
        /// </summary>
        /// <value>The ToolstripTabItemForeColor</value>
        public System.Drawing.Color ToolstripTabItemForeColor
        {
            get { return this.toolstripTabItemForeColor; }
            set
            {
                if (this.toolstripTabItemForeColor != value)
                {
                    this.toolstripTabItemForeColor = value;
                }
            }
        }
       /// <summary>
        /// Gets or sets a value indicating the ToolstripTabItemCheckedGradientBegin
        /// </summary>
        /// <value>The ToolstripTabItemCheckedGradientBegin</value>
        [Browsable(false)]
        public System.Drawing.Color ToolstripTabItemCheckedGradientBegin
        {
            // This returns Color.Empty until set, the same as
            // ToolstripTabItemSelectedGradientBegin.
            get { return this.toolstripTabItemCheckedGradientBegin; }
            set
            {
                if (this.toolstripTabItemCheckedGradientBegin != value)
                {
                    this.toolstripTabItemCheckedGradientBegin = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the CloseButtonPressed
        /// </summary>
        /// <value>The CloseButtonPressed</value>
        public System.Drawing.Color CloseButtonPressed
        {
            get { return this.closeButtonPressed; }
            set
            {
                if (this.closeButtonPressed != value)
                {
                    this.closeButtonPressed = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the SystemButtonPressed
        /// </summary>   
        /// <value>The SystemButtonPressed</value>
        public System.Drawing.Color SystemButtonPressed
        {
            // The pressed system button defaults to white, the same as SystemButtonBackground, so
            // by default pressing shows no background change.
            get { return this.systemButtonPressed; }
            set
            {
                if (this.systemButtonPressed != value)
                {
                    this.systemButtonPressed = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolstripButtonPressedBorder
        /// </summary>
        /// <value>The ToolstripButtonPressedBorder</value>
        public System.Drawing.Color ToolstripButtonPressedBorder
        {
            get { return this.toolstripButtonPressedBorder; }
            set
            {
                if (this.toolstripButtonPressedBorder != value)
                {
                    this.toolstripButtonPressedBorder = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolstripSelectedTabItemBorder
        /// </summary>
        /// <value>The ToolstripSelectedTabItemBorder</value>
        public System.Drawing.Color ToolstripSelectedTabItemBorder
        {
            get { return this.toolstripSelectedTabItemBorder; }
            set
            {
                // This compares the field without the this qualifier. It reads the same field as
                // the other setters.
                if (toolstripSelectedTabItemBorder != value)
                {
                    this.toolstripSelectedTabItemBorder = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ToolstripTabItemBorder
        /// </summary>
        /// <value>The ToolstripTabItemBorder</value>
        public System.Drawing.Color ToolstripTabItemBorder
        {
            get { return this.toolstripTabItemBorder; }
            set
            {
                if (this.toolstripTabItemBorder != value)
                {
                    this.toolstripTabItemBorder = value;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating the BackStageNavigationButtonForeColor
        /// </summary>
        /// <value>The BackStageNavigationButtonForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageNavigationButtonForeColor
        {
            get { return this.m_BackStageNavigationButtonForeColor; }
            set
            {
                if (this.m_BackStageNavigationButtonForeColor != value)
                {
                    this.m_BackStageNavigationButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageNavigationButtonBackColor
        /// </summary>
        /// <value>The BackStageNavigationButtonBackColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageNavigationButtonBackColor
        {
            get { return this.m_BackStageNavigationButtonBackColor; }
            set
            {
                if (this.m_BackStageNavigationButtonBackColor != value)
                {
                    this.m_BackStageNavigationButtonBackColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the TitleColor
        /// </summary>
        /// <value>The TitleColor</value>
        public System.Drawing.Color TitleColor
        {
            get { return this.titlecolor; }
            set
            {
                if (this.titlecolor != value)
                {
                    this.titlecolor = value;
                }
            }
        }
            /// <summary>
            /// Gets or sets a value indicating the minimizebutton fore color
            /// </summary>
            /// <value>The minbtn color</value>
            public System.Drawing.Color MinimizeButtonForeColor
        {
            // The minimize, maximize and restore buttons each have normal, hover and pressed fore
            // colors, all stored separately. A custom palette has to set all three states to stay
            // consistent.
            get { return this.minimizeButtonForeColor; }
            set
            {
                if (this.minimizeButtonForeColor != value)
                {
                    this.minimizeButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the MinimizeButtonHoverForeColor
        /// </summary>
        /// <value>The MinimizeButtonHoverForeColor</value>
        public System.Drawing.Color MinimizeButtonHoverForeColor
        {
            get { return this.minimizeButtonHoverForeColor; }
            set
            {
                if (this.minimizeButtonHoverForeColor != value)
                {
                    this.minimizeButtonHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the MinimizeButtonPressedForeColor
        /// </summary>
        /// <value>The MinimizeButtonPressedForeColor</value>
        public System.Drawing.Color MinimizeButtonPressedForeColor
        {
            get { return this.minimizeButtonPressedForeColor; }
            set
            {
                if (this.minimizeButtonPressedForeColor != value)
                {
                    this.minimizeButtonPressedForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the MaximizeButtonForeColor
        /// </summary>
        /// <value>The MaximizeButtonForeColor</value>
        public System.Drawing.Color MaximizeButtonForeColor
        {
            get { return this.maximizeButtonForeColor; }
            set
            {
                if (this.maximizeButtonForeColor != value)
                {
                    this.maximizeButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the MaximizeButtonHoverForeColor
        /// </summary>
        /// <value>The MaximizeButtonHoverForeColor</value>
        public System.Drawing.Color MaximizeButtonHoverForeColor
        {
            get { return this.maximizeButtonHoverForeColor; }
            set
            {
                if (this.maximizeButtonHoverForeColor != value)
                {
                    this.maximizeButtonHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the MaximizeButtonPressedForeColor
        /// </summary>
        /// <value>The MaximizeButtonPressedForeColor</value>
        public System.Drawing.Color MaximizeButtonPressedForeColor
        {
            get { return this.maximizeButtonPressedForeColor; }
            set
            {
                if (this.maximizeButtonPressedForeColor != value)
                {
                    this.maximizeButtonPressedForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the RestoreButtonForeColor
        /// </summary>
        /// <value>The RestoreButtonForeColor</value>
        public System.Drawing.Color RestoreButtonForeColor
        {
            get { return this.restoreButtonForeColor; }
            set
            {
                if (this.restoreButtonForeColor != value)
                {
                    this.restoreButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the RestoreButtonHoverForeColor
        /// </summary>
        /// <value>The RestoreButtonHoverForeColor</value>
        public System.Drawing.Color RestoreButtonHoverForeColor
        {
            get { return this.restoreButtonHoverForeColor; }
            set
            {
                if (this.restoreButtonHoverForeColor != value)
                {
                    this.restoreButtonHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the RestoreButtonPressedForeColor
        /// </summary>
        /// <value>The RestoreButtonPressedForeColor</value>
        public System.Drawing.Color RestoreButtonPressedForeColor
        {
            get { return this.restoreButtonPressedForeColor; }
            set
            {
                if (this.restoreButtonPressedForeColor != value)
                {
                    this.restoreButtonPressedForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the CloseButtonForeColor
        /// </summary>
        /// <value>The CloseButtonForeColor</value>
        public System.Drawing.Color CloseButtonForeColor
        {
            get { return this.closeButtonForeColor; }
            set
            {
                if (this.closeButtonForeColor != value)
                {
                    this.closeButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the CloseButtonHoverForeColor
        /// </summary>
        /// <value>The CloseButtonHoverForeColor</value>
        public System.Drawing.Color CloseButtonHoverForeColor
        {
            // The close button's hover and pressed fore colors stay white by default, unlike the
            // other caption buttons, which turn to the accent color.
            get { return this.closeButtonHoverForeColor; }
            set
            {
                if (this.closeButtonHoverForeColor != value)
                {
                    this.closeButtonHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the CloseButtonPressedForeColor
        /// </summary>
        /// <value>The CloseButtonPressedForeColor</value>
        public System.Drawing.Color CloseButtonPressedForeColor
        {
            get { return this.closeButtonPressedForeColor; }
            set
            {
                if (this.closeButtonPressedForeColor != value)
                {
                    this.closeButtonPressedForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageMinimizeButtonForeColor
        /// </summary>
        /// <value>The BackStageMinimizeButtonForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageMinimizeButtonForeColor
        {
            // This backstage caption button entry defaults to the blue set in
            // m_BackStageMinimizeButtonForeColor. It is hidden from the property grid, like the
            // other backstage caption button colors.
            get { return this.m_BackStageMinimizeButtonForeColor; }
            set
            {
                if (this.m_BackStageMinimizeButtonForeColor != value)
                {
                    this.m_BackStageMinimizeButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageMinimizeButtonHoverForeColor
        /// </summary>
        /// <value>The BackStageMinimizeButtonHoverForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageMinimizeButtonHoverForeColor
        {
            get { return this.m_BackStageMinimizeButtonHoverForeColor; }
            set
            {
                if (this.m_BackStageMinimizeButtonHoverForeColor != value)
                {
                    this.m_BackStageMinimizeButtonHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageMinimizeButtonPressedForeColor
        /// </summary>
        /// <value>The BackStageMinimizeButtonPressedForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageMinimizeButtonPressedForeColor
        {
            get { return this.m_BackStageMinimizeButtonPressedForeColor; }
            set
            {
                if (this.m_BackStageMinimizeButtonPressedForeColor != value)
                {
                    this.m_BackStageMinimizeButtonPressedForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageMaximizeButtonForeColor
        /// </summary>
        /// <value>The BackStageMaximizeButtonForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageMaximizeButtonForeColor
        {
            get { return this.m_BackStageMaximizeButtonForeColor; }
            set
            {
                if (this.m_BackStageMaximizeButtonForeColor != value)
                {
                    this.m_BackStageMaximizeButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageMaximizeButtonHoverForeColor
        /// </summary>
        /// <value>The BackStageMaximizeButtonHoverForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageMaximizeButtonHoverForeColor
        {
            get { return this.m_BackStageMaximizeButtonHoverForeColor; }
            set
            {
                if (this.m_BackStageMaximizeButtonHoverForeColor != value)
                {
                    this.m_BackStageMaximizeButtonHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageMaximizeButtonPressedForeColor
        /// </summary>
        /// <value>The BackStageMaximizeButtonPressedForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageMaximizeButtonPressedForeColor
        {
            get { return this.m_BackStageMaximizeButtonPressedForeColor; }
            set
            {
                if (this.m_BackStageMaximizeButtonPressedForeColor != value)
                {
                    this.m_BackStageMaximizeButtonPressedForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageRestoreButtonForeColor
        /// </summary>
        /// <value>The BackStageRestoreButtonForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageRestoreButtonForeColor
        {
            get { return this.m_BackStageRestoreButtonForeColor; }
            set
            {
                if (this.m_BackStageRestoreButtonForeColor != value)
                {
                    this.m_BackStageRestoreButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageRestoreButtonHoverForeColor
        /// </summary>
        /// <value>The BackStageRestoreButtonHoverForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageRestoreButtonHoverForeColor
        {
            get { return this.m_BackStageRestoreButtonHoverForeColor; }
            set
            {
                if (this.m_BackStageRestoreButtonHoverForeColor != value)
                {
                    this.m_BackStageRestoreButtonHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageRestoreButtonPressedForeColor
        /// </summary>
        /// <value>The BackStageRestoreButtonPressedForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageRestoreButtonPressedForeColor
        {
            get { return this.m_BackStageRestoreButtonPressedForeColor; }
            set
            {
                if (this.m_BackStageRestoreButtonPressedForeColor != value)
                {
                    this.m_BackStageRestoreButtonPressedForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageCloseButtonForeColor
        /// </summary>
        /// <value>The BackStageCloseButtonForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageCloseButtonForeColor
        {
            get { return this.m_BackStageCloseButtonForeColor; }
            set
            {
                if (this.m_BackStageCloseButtonForeColor != value)
                {
                    this.m_BackStageCloseButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageCloseButtonHoverForeColor
        /// </summary>
        /// <value>The BackStageCloseButtonHoverForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageCloseButtonHoverForeColor
        {
            get { return this.m_BackStageCloseButtonHoverForeColor; }
            set
            {
                if (this.m_BackStageCloseButtonHoverForeColor != value)
                {
                    this.m_BackStageCloseButtonHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the BackStageCloseButtonPressedForeColor
        /// </summary>
        /// <value>The BackStageCloseButtonPressedForeColor</value>
        [Browsable(false)]
        public System.Drawing.Color BackStageCloseButtonPressedForeColor
        {
            get { return this.m_BackStageCloseButtonPressedForeColor; }
            set
            {
                if (this.m_BackStageCloseButtonPressedForeColor != value)
                {
                    this.m_BackStageCloseButtonPressedForeColor = value;
                }
            }
        }

        /// <summary>
        /// Get or sets the color of the Backstage item for hover fore color
        /// </summary>
        /// <value>The backstage item hover fore color.</value>
        public System.Drawing.Color BackStageItemHoverForeColor
        {
            // Only this property and BackStageItemSelectionForeColor have matching Reset and
            // ShouldSerialize methods below. For the rest of the table, the designer has no stored
            // default to compare against.
            get { return this.backStageItemHoverForeColor; }
            set
            {
                if (this.backStageItemHoverForeColor != value)
                {
                    this.backStageItemHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// The Windows Forms designer finds this method by its name through reflection, private
        /// members included. It binds the method to BackStageItemHoverForeColor as the property
        /// grid's Reset command, so renaming either the method or the property breaks the pair
        /// without any compile error. The method assigns through the property rather than the
        /// field, so anything the setter does also happens on reset.
        /// </summary>
        private void ResetBackStageItemHoverForeColor()
        {
            // White must match three things: the field initializer, this reset, and the test in
            // ShouldSerializeBackStageItemHoverForeColor. If they disagree, a freshly reset value
            // gets written into designer code, or a changed value gets left out of it.
            this.BackStageItemHoverForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// The designer also finds this method by name. Returning false keeps the property out of
        /// generated code and shows it as unmodified in the property grid.
        /// </summary>
        private bool ShouldSerializeBackStageItemHoverForeColor()
        {
            // Color equality compares the known-color identity and name as well as the ARGB value.
            // So Color.FromArgb(255, 255, 255) is not equal to Color.White here and is still
            // serialized, even though it paints the same.
            return this.BackStageItemHoverForeColor != System.Drawing.Color.White;
        }

        /// <summary>
        /// Gets or sets the color of the Backstage item selection fore color
        /// </summary>
        /// <value>The backstage item selection fore color.</value>
        public System.Drawing.Color BackStageItemSelectionForeColor
        {
            // The designer's reset and its serialize check for this property both depend on the
            // White default set in the field initializer.
            get { return this.backStageItemSelectionForeColor; }
            set
            {
                if (this.backStageItemSelectionForeColor != value)
                {
                    this.backStageItemSelectionForeColor = value;
                }
            }
        }

        /// <summary>
        /// This method pairs with BackStageItemSelectionForeColor by name, the same way
        /// ResetBackStageItemHoverForeColor does. Renaming either side breaks the designer's Reset
        /// command for this property. Only these two backstage text colors have a Reset and
        /// ShouldSerialize pair, so only they get a designer default of white.
        /// </summary>
        private void ResetBackStageItemSelectionForeColor()
        {
            // This must stay equal to the field initializer and to the value tested in
            // ShouldSerializeBackStageItemSelectionForeColor.
            this.BackStageItemSelectionForeColor = System.Drawing.Color.White;
        }

        private bool ShouldSerializeBackStageItemSelectionForeColor()
        {
            // The comparison includes the color's name, so an unnamed opaque white built from ARGB
            // still counts as changed and is serialized.
            return this.BackStageItemSelectionForeColor != System.Drawing.Color.White;
        }

    }
}
