using System;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a class that is used to customize the Office RibbonControlAdv color Scheme.
    /// </summary>
    public class Office2016ColorTable
    {
        #region internal variables

        /// <summary>
        /// Represents that file menu foreground color is changed
        /// </summary>
        internal bool IsFileMenuForeColorChanged;

        #endregion

        #region Private variables

        /// <summary>
        /// This may stay null. The parameterless constructor never sets it, and SetOwner accepts
        /// null. NotifyOwner checks for null before using it.
        /// </summary>
        private RibbonControlAdv Owner;

        private Color galleryItemNormalTextColor;

        private Color galleryItemHoveredTextColor;

        private Color tabGroupForeColor;

        private Color tabGroupBackColor;

        private Color m_GalleryItemNormalColor;

        private Color backStageButtonHoverColor;

        private Color backStageTabHoverColor;

        private Color backStageButtonColor;

        private Color backStageTabColor;

        private Color backStageTabForeColor;

        private Color backStageButtonForeColor;

        private Color m_GalleryItemCheckedColor;

        private Color m_GalleryItemSelectedColor;

        private Color m_GalleryItemHoverColor;

        private Color closeButtonBackground;

        private Color systemButtonBackground;

        private Color controlBoxForeColor;

        private Color backstageControlBoxForeColor;

        private Color collapseButtonForeColor;

        private Color qatDropDownForeColor;

        private Color collapsedDropDownButtonForeColor;

        private Color hoverCollapsedDropDownButtonForeColor;

        private Color controlBoxDisabledForeColor;

        private Color dropDownButtonForeColor;

        private Color backStageSystemButtonBackground;

        private Color quickdropdownSelectedcolor;

        private Color quickdropdownPressedcolor;

        private Color quickdropdownbackcolor;

        private Color m_BackStageCaptionColor;

        private Color captionBackColor;

        private Color captionForeColor;

        private Color contextMenuBackColor;

        private Color dropDownBackColor;

        private Color dropDownSelectedColor;

        private Color toolStripSpliterColor;

        private Color toolStripBorderColor;

        private Color contextMenuItemSelected;

        private Color splitButtonBackgroundSelected;

        private Color launcherColorChecked;

        private Color launcherColorSelected;

        private Color launcherColor;

        private Color buttonBackgroundSelected;

        private Color buttonBackgroundHovered;

        private Color contextMenuTitleBackground;

        /// <summary>
        /// The default comes from this initializer only; InitializeColor does not touch this field.
        /// Field initializers run before either constructor body, so both constructors start from
        /// this white. ResetBottomToolStripBackColor and ShouldSerializeBottomToolStripBackColor
        /// repeat the same "#ffffff".
        /// </summary>
        private Color bottomToolStripBackColor = ColorTranslator.FromHtml("#ffffff");

        private Color buttonBackgroundPressed;

        private Color toolstripitemforecolor;

        private Color toolStripItemDisabledForeColor;

        private Color toolStripCheckBoxBackColor;

        private Color ribbonPanelBorderColor;

        private Color upDownButtonBackColor;

        private Color scrollButtonBackColor;

        private Color scrollButtonBorderColor;

        private Color scrollButtonSelectedBorderColor;

        private Color hovertabForeColor;

        private Color tabForeColor;

        private Color checkedTabForeColor;

        private Color panelBackColor;

        private Color tabBackColor;

        private Color selectedTabColor;

        private Color fileMenuForeColor;

        private Color fileMenuHoverForeColor;

        private Color checkedTabColor;

        private Color headerColor;

        private Color titlecolor;

        private Color backStagetitlecolor;

        /// <summary>
        /// This is set only here, not in InitializeColor. "#0067b0" must match
        /// ResetBackStageItemHoverColor and ShouldSerializeBackStageItemHoverColor.
        /// </summary>
        private Color backstageitemhovercolor = ColorTranslator.FromHtml("#0067b0");

        /// <summary>
        /// This is set only here, not in InitializeColor. "#2a8dd4" must match
        /// ResetBackStageItemSelectionColor and ShouldSerializeBackStageItemSelectionColor.
        /// </summary>
        private Color backstageitemselectioncolor = ColorTranslator.FromHtml("#2a8dd4");

        /// <summary>
        /// This is set here and again at the end of InitializeColor to the same named white. Any
        /// new default must change in both places and in the reset and serialize methods.
        /// </summary>
        private Color backStageItemHoverForeColor = Color.White;

        private Color backStageItemSelectionForeColor = Color.White;

        /// <summary>
        /// This is set only here. Because it is the named Color.White, the serialize check compares
        /// against Color.White, and an unnamed white would count as changed.
        /// </summary>
        private Color backstageitemforecolor = Color.White;

        /// <summary>
        /// This is set only here, not in InitializeColor. "#d2d2d2" must match
        /// ResetSplitButtonBackgroundPressed and ShouldSerializeSplitButtonBackgroundPressed.
        /// </summary>
        private Color splitButtonBackgroundPressed = ColorTranslator.FromHtml("#d2d2d2");

        /// <summary>
        /// InitializeColor later assigns "#f1f1f1". FromHtml reads hex digits without regard to
        /// case, so both give (241, 241, 241) and the stored colour is the same.
        /// </summary>
        private Color toolStripBackColor = ColorTranslator.FromHtml("#F1F1F1");

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Office2016ColorTable"/> class with the specified Ribbon control.
        /// </summary>
        /// <param name="ribbon">The Ribbon control.</param>
        public Office2016ColorTable(RibbonControlAdv ribbon)
        {
            // The owner is stored before the colours are set. InitializeColor only writes fields
            // and requests no layout, so as written the order has no effect. A null ribbon gives
            // the same result as the parameterless constructor.
            Owner = ribbon;

            InitializeColor();
        }
        /// <summary>
        /// To initialize color
        /// </summary>
        private void InitializeColor()
        {
            // These are the defaults for most colours. Each literal is repeated in the matching
            // Reset and ShouldSerialize methods, and all three must agree. If one differs, a
            // freshly built table reports a change and the designer writes it out. All assignments
            // here go to fields, so no setter logic runs and no layout is requested.
            galleryItemNormalTextColor = ColorTranslator.FromHtml("#7f7f7f");
            galleryItemHoveredTextColor = ColorTranslator.FromHtml("#2b2b2b");
            m_GalleryItemNormalColor = ColorTranslator.FromHtml("#ffffff");
            selectedTabColor = ColorTranslator.FromHtml("#2a8ad4");
            // This writes the field rather than FileMenuForeColor, so building a table leaves
            // IsFileMenuForeColorChanged false. Routing this line through the property would mark
            // every new table as having a changed file menu colour.
            fileMenuForeColor = Color.White;
            fileMenuHoverForeColor = Color.White;
            hovertabForeColor = Color.White;
            checkedTabColor = ColorTranslator.FromHtml("#f1f1f1");
            checkedTabForeColor = ColorTranslator.FromHtml("#0173c7");
            headerColor = ColorTranslator.FromHtml("#0173c7");
            tabBackColor = ColorTranslator.FromHtml("#0173c7");
            tabForeColor = Color.White;
            toolstripitemforecolor = ColorTranslator.FromHtml("#232323");
            toolStripItemDisabledForeColor = ColorTranslator.FromHtml("#ababab");
            panelBackColor = ColorTranslator.FromHtml("#f1f1f1");
            // This repeats the field initializer in lower case. The result equals
            // FromHtml("#F1F1F1"), so the serialize check still returns false after construction.
            toolStripBackColor = ColorTranslator.FromHtml("#f1f1f1");
            captionBackColor = ColorTranslator.FromHtml("#f1f1f1");
            captionForeColor = ColorTranslator.FromHtml("#666666");
            toolStripBorderColor = ColorTranslator.FromHtml("#d2d2d2");
            toolStripSpliterColor = ColorTranslator.FromHtml("#d2d2d2");
            m_BackStageCaptionColor = ColorTranslator.FromHtml("#f1f1f1");
            titlecolor = Color.White;
            launcherColor = ColorTranslator.FromHtml("#7e7e7e");
            launcherColorSelected = ColorTranslator.FromHtml("#505050");
            launcherColorChecked = ColorTranslator.FromHtml("#c5c5c5");
            ribbonPanelBorderColor = ColorTranslator.FromHtml("#d2d2d2");
            upDownButtonBackColor = ColorTranslator.FromHtml("#c5c5c5");
            buttonBackgroundPressed = ColorTranslator.FromHtml("#969696");
            buttonBackgroundSelected = ColorTranslator.FromHtml("#c5c5c5");
            buttonBackgroundHovered = ColorTranslator.FromHtml("#c5c5c5");
            splitButtonBackgroundSelected = ColorTranslator.FromHtml("#c5c5c5");
            contextMenuBackColor = Color.White;
            // Alpha 30 over LightGray paints the title at about 12 percent opacity (30 / 255 ≈
            // 0.118). FromArgb(alpha, color) gives an unnamed colour, so the fresh copies built in
            // the reset and serialize methods compare equal.
            contextMenuTitleBackground = Color.FromArgb(30, Color.LightGray);
            contextMenuItemSelected = ColorTranslator.FromHtml("#c5c5c5");
            quickdropdownbackcolor = ColorTranslator.FromHtml("#ffffff");
            quickdropdownSelectedcolor = ColorTranslator.FromHtml("#2a8dd4");
            quickdropdownPressedcolor = ColorTranslator.FromHtml("#0067b0");
            // "#2a8ad4" differs from the "#2a8dd4" used for the backstage and quick drop-down
            // colours in one digit: green 138 against 141. Reset and serialize methods must copy
            // each literal exactly.
            systemButtonBackground = ColorTranslator.FromHtml("#2a8ad4");
            // This is an unnamed white. ShouldSerializeControlBoxForeColor compares against the
            // same FromHtml value, so Color.White set later counts as a change.
            controlBoxForeColor = ColorTranslator.FromHtml("#ffffff");
            collapseButtonForeColor = ColorTranslator.FromHtml("#6d6d6d");
            backstageControlBoxForeColor = ColorTranslator.FromHtml("#767676");
            controlBoxDisabledForeColor = ColorTranslator.FromHtml("#4d9dd8");
            hoverCollapsedDropDownButtonForeColor = ColorTranslator.FromHtml("#444444");
            collapsedDropDownButtonForeColor = ColorTranslator.FromHtml("#7e7e7e");
            qatDropDownForeColor = ColorTranslator.FromHtml("#ffffff");
            dropDownButtonForeColor = ColorTranslator.FromHtml("#7e7e7e");
            closeButtonBackground = ColorTranslator.FromHtml("#e81123");
            dropDownBackColor = ColorTranslator.FromHtml("#ffffff");
            m_GalleryItemCheckedColor = ColorTranslator.FromHtml("#afafaf");
            m_GalleryItemSelectedColor = ColorTranslator.FromHtml("#afafaf");
            m_GalleryItemHoverColor = ColorTranslator.FromHtml("#c5c5c5");
            backStageButtonForeColor = Color.White;
            backStageTabForeColor = Color.White;
            backStageTabColor = ColorTranslator.FromHtml("#2a8dd4");
            backStageButtonColor = ColorTranslator.FromHtml("#2a8dd4");
            backStageButtonHoverColor = ColorTranslator.FromHtml("#0067b0");
            backStageTabHoverColor = ColorTranslator.FromHtml("#0067b0");
            backStagetitlecolor = ColorTranslator.FromHtml("#3a3a3a");
            backStageSystemButtonBackground = ColorTranslator.FromHtml("#c5c5c5");
            // The hex bytes give red 1, green 70, blue 122. The three-argument FromArgb sets alpha
            // to 255.
            tabGroupBackColor = Color.FromArgb(0x01, 0x46, 0x7a);
            // This is opaque (165, 185, 210). ResetTabGroupForeColor and
            // ShouldSerializeTabGroupForeColor rebuild the same value.
            tabGroupForeColor = Color.FromArgb(165, 185, 210);
            toolStripCheckBoxBackColor = ColorTranslator.FromHtml("#ffffff");
            scrollButtonBackColor = ColorTranslator.FromHtml("#ffffff");
            scrollButtonBorderColor = ColorTranslator.FromHtml("#c4c4c4");
            scrollButtonSelectedBorderColor = ColorTranslator.FromHtml("#868789");
            backStageItemHoverForeColor = Color.White;
            backStageItemSelectionForeColor = Color.White;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Office2016ColorTable"/> class.
        /// </summary>
        public Office2016ColorTable()
        {
            // Owner stays null here, so NotifyOwner does nothing until SetOwner supplies a ribbon.
            InitializeColor();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Sets the Ribbon control that owns this color table.
        /// </summary>
        /// <param name="value">The owning Ribbon control.</param>
        [Browsable(false)]
        public void SetOwner(RibbonControlAdv value)
        {
            // This replaces the layout target only; the colours are kept. Passing null makes
            // NotifyOwner return without doing anything.
            Owner = value;
        }

        /// <summary>
        /// Notify 
        /// </summary>
        private void NotifyOwner()
        {
            // With no owner there is nothing to lay out, so the method returns quietly instead of
            // dereferencing null.
            if (Owner != null)
            {
                // This asks the owner's header to lay out again so that it picks up the current
                // colours. None of the property setters in this class call NotifyOwner, so
                // changing a colour here does not by itself cause a layout.
                Owner.HeaderInternal.PerformLayout();
            }
        }

        #region BottomToolStripBackColor
        /// <summary>
        /// Gets or Sets the bottom Toolstrip Backcolor.
        /// </summary>
        public Color BottomToolStripBackColor
        {
            get
            {
                return bottomToolStripBackColor;
            }

            set
            {
                if (bottomToolStripBackColor != value)
                {
                    bottomToolStripBackColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the Bottom toolstripbackcolor.
        /// </summary>
        public void ResetBottomToolStripBackColor()
        {
            // This writes the field directly. The setter adds nothing beyond the assignment, so
            // the result matches going through the property.
            bottomToolStripBackColor = ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// Indicates whether the Bottom toolstripbackcolor should be persisted.
        /// </summary>
        /// <returns>True if the Bottom toolstripbackcolor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBottomToolStripBackColor()
        {
            // This is true for any colour other than the unnamed "#ffffff", including the named
            // Color.White.
            return bottomToolStripBackColor != ColorTranslator.FromHtml("#ffffff");
        }
        #endregion

        #region GalleryItemNormalTextColor
        /// <summary>
        /// Gets or Sets the Gallery item normal state text color.
        /// </summary>
        public Color GalleryItemNormalTextColor
        {
            get
            {
                return galleryItemNormalTextColor;
            }

            set
            {
                if (galleryItemNormalTextColor != value)
                {
                    galleryItemNormalTextColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the GalleryItemNormalTextColor.
        /// </summary>
        public void ResetGalleryItemNormalTextColor()
        {
            GalleryItemNormalTextColor = ColorTranslator.FromHtml("#7f7f7f");
        }

        /// <summary>
        /// Indicates whether the GalleryItemNormalTextColor should be persisted.
        /// </summary>
        /// <returns>True if the GalleryItemNormalTextColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeGalleryItemNormalTextColor()
        {
            // FromHtml builds a new unnamed colour on each call, so this compares channel values:
            // "#7f7f7f" gives (255, 127, 127, 127) for alpha, red, green and blue. A named colour
            // with the same channels would still count as changed.
            return GalleryItemNormalTextColor != ColorTranslator.FromHtml("#7f7f7f");
        }
        #endregion

        #region GalleryItemHoveredTextColor
        /// <summary>
        /// Gets or Sets the Gallery item Hovered state text color.
        /// </summary>
        public Color GalleryItemHoveredTextColor
        {
            get
            {
                return galleryItemHoveredTextColor;
            }

            set
            {
                if (galleryItemHoveredTextColor != value)
                {
                    galleryItemHoveredTextColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the GalleryItemHoveredTextColor.
        /// </summary>
        public void ResetGalleryItemHoveredTextColor()
        {
            GalleryItemHoveredTextColor = ColorTranslator.FromHtml("#2b2b2b");
        }

        /// <summary>
        /// Indicates whether the GalleryItemHoveredTextColor should be persisted.
        /// </summary>
        /// <returns>True if the GalleryItemHoveredTextColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeGalleryItemHoveredTextColor()
        {
            return GalleryItemHoveredTextColor != ColorTranslator.FromHtml("#2b2b2b");
        }

        #endregion

        #region TabGroupForeColor

        /// <summary>
        /// Gets or Sets the ForeColor of the Tab group
        /// </summary>
        public Color TabGroupForeColor
        {
            get
            {
                return tabGroupForeColor;
            }

            set
            {
                if (tabGroupForeColor != value)
                {
                    tabGroupForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the Tab Group Fore Color
        /// </summary>
        public void ResetTabGroupForeColor()
        {
            TabGroupForeColor = Color.FromArgb(165, 185, 210);
        }

        /// <summary>
        /// Indicates whether the TabGroupForeColor should be persisted.
        /// </summary>
        /// <returns>True if the TabGroupForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeTabGroupForeColor()
        {
            // The three-argument FromArgb sets alpha to 255, so a semi-transparent colour with the
            // same channels still counts as changed.
            return TabGroupForeColor != Color.FromArgb(165, 185, 210);
        }
        #endregion

        #region TabGroupBackColor

        /// <summary>
        /// Gets or Sets the Back Color of the Tab group
        /// </summary>
        public Color TabGroupBackColor
        {
            get
            {
                return tabGroupBackColor;
            }

            set
            {
                if (tabGroupBackColor != value)
                {
                    tabGroupBackColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the Tab Group Back Color
        /// </summary>
        public void ResetTabGroupBackColor()
        {
            TabGroupBackColor = Color.FromArgb(0x01, 0x46, 0x7a);
        }

        /// <summary>
        /// Indicates whether the TabGroupBackColor should be persisted.
        /// </summary>
        /// <returns>True if the Tab GroupBackColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeTabGroupBackColor()
        {
            // This compares against opaque (1, 70, 122).
            return TabGroupBackColor != Color.FromArgb(0x01, 0x46, 0x7a);
        }
        #endregion

        #region GalleryItemNormalColor
        /// <summary>
        /// Gets or sets the background color of the normal gallery item.
        /// </summary>
        /// <value>The color of the GalleryItemNormal.</value>
        public Color GalleryItemNormalColor
        {
            get
            {
                return m_GalleryItemNormalColor;
            }

            set
            {
                if (m_GalleryItemNormalColor != value)
                {
                    m_GalleryItemNormalColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the GalleryItemNormalColor.
        /// </summary>
        public void ResetGalleryItemNormalColor()
        {
            // This restores an unnamed white. ShouldSerializeGalleryItemNormalColor compares
            // against the same FromHtml value, so Color.White would count as changed.
            GalleryItemNormalColor = ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// Indicates whether the GalleryItemNormalColor should be persisted.
        /// </summary>
        /// <returns>True if the GalleryItemNormalColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeGalleryItemNormalColor()
        {
            return GalleryItemNormalColor != ColorTranslator.FromHtml("#ffffff");
        }
        #endregion

        #region BackStageItemHoverColor

        /// <summary>
        /// Gets / sets the color of BackStageItems hover state.
        /// </summary>
        [Description("To get or set BackStageItems fore color")]
        public Color BackStageItemHoverColor
        {
            // This returns backstageitemhovercolor. Its default "#0067b0" comes from the field
            // initializer rather than InitializeColor.
            get
            {
                return backstageitemhovercolor;
            }

            set
            {
                if (backstageitemhovercolor != value)
                {
                    backstageitemhovercolor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageItemHoverColor.
        /// </summary>
        public void ResetBackStageItemHoverColor()
        {
            BackStageItemHoverColor = ColorTranslator.FromHtml("#0067b0");
        }

        /// <summary>
        /// Indicates whether the BackStageItemHoverColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageItemHoverColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageItemHoverColor()
        {
            // "#0067b0" must match the backstageitemhovercolor field initializer.
            return BackStageItemHoverColor != ColorTranslator.FromHtml("#0067b0");
        }
        #endregion

        #region BackStageButtonHoverColor
        /// <summary>
        /// Gets/sets the color of the hovered BackStage button.
        /// </summary>
        /// <value>The hover color of the backstage button.</value>
        [Obsolete("This Property is Obsolete, please use 'BackStageItemHoverColor' instead")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BackStageButtonHoverColor
        {
            // This is backed by backStageButtonHoverColor, which is stored apart from
            // backstageitemhovercolor. Writing this property leaves BackStageItemHoverColor
            // unchanged, and the reverse also holds.
            get
            {
                return backStageButtonHoverColor;
            }

            set
            {
                if (backStageButtonHoverColor != value)
                {
                    backStageButtonHoverColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageButtonHoverColor.
        /// </summary>
        public void ResetBackStageButtonHoverColor()
        {
            BackStageButtonHoverColor = ColorTranslator.FromHtml("#0067b0");
        }

        /// <summary>
        /// Indicates whether the BackStageButtonHoverColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageButtonHoverColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageButtonHoverColor()
        {
            // The property is marked DesignerSerializationVisibility.Hidden, so the designer does
            // not write it whatever this returns.
            return BackStageButtonHoverColor != ColorTranslator.FromHtml("#0067b0");
        }
        #endregion

        #region BackStageTabHoverColor
        /// <summary>
        /// Gets/sets the color of the hovered BackStage tab
        /// </summary>
        [Obsolete("This Property is Obsolete, please use 'BackStageItemHoverColor' instead")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BackStageTabHoverColor
        {
            // This is backed by backStageTabHoverColor, which is separate from both
            // backstageitemhovercolor and backStageButtonHoverColor. All three default to
            // "#0067b0" but change independently.
            get
            {
                return backStageTabHoverColor;
            }

            set
            {
                if (backStageTabHoverColor != value)
                {
                    backStageTabHoverColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageTabHoverColor.
        /// </summary>
        public void ResetBackStageTabHoverColor()
        {
            BackStageTabHoverColor = ColorTranslator.FromHtml("#0067b0");
        }

        /// <summary>
        /// Indicates whether the BackStageTabHoverColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageTabHoverColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageTabHoverColor()
        {
            return BackStageTabHoverColor != ColorTranslator.FromHtml("#0067b0");
        }
        #endregion

        #region BackStageItemSelectionColor
        /// <summary>
        /// Gets / sets the color of BackStageItems selection state.
        /// </summary>
        [Description("To get or set pressed state color for BackStageButton and selected state color for BackStageTab")]
        public Color BackStageItemSelectionColor
        {
            // This returns backstageitemselectioncolor. Its default "#2a8dd4" comes from the field
            // initializer only.
            get
            {
                return backstageitemselectioncolor;
            }

            set
            {
                if (backstageitemselectioncolor != value)
                {
                    backstageitemselectioncolor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageItemSelectionColor.
        /// </summary>
        private void ResetBackStageItemSelectionColor()
        {
            // Private is enough for the designer, which finds Reset and ShouldSerialize methods by
            // name through reflection whatever their access. Code outside the class cannot call
            // this.
            BackStageItemSelectionColor = ColorTranslator.FromHtml("#2a8dd4");
        }

        /// <summary>
        /// Indicates whether the BackStageItemSelectionColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageItemSelectionColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageItemSelectionColor()
        {
            return BackStageItemSelectionColor != ColorTranslator.FromHtml("#2a8dd4");
        }
        #endregion

        #region BackStageButtonSelectionColor
        /// <summary>
        /// Gets/sets the color of the selected BackStage button.
        /// </summary>
        /// <value>The selected color of the backstage button.</value>
        [Obsolete("This Property is Obsolete, please use 'BackStageItemSelectionColor' instead")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BackStageButtonSelectionColor
        {
            // This is backed by backStageButtonColor, not backstageitemselectioncolor. The two
            // share the default "#2a8dd4" but are stored apart.
            get
            {
                return backStageButtonColor;
            }

            set
            {
                if (backStageButtonColor != value)
                {
                    backStageButtonColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageButtonSelectionColor.
        /// </summary>
        public void ResetBackStageButtonSelectionColor()
        {
            BackStageButtonSelectionColor = ColorTranslator.FromHtml("#2a8dd4");
        }

        /// <summary>
        /// Indicates whether the BackStageButtonSelectionColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageButtonSelectionColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageButtonSelectionColor()
        {
            return BackStageButtonSelectionColor != ColorTranslator.FromHtml("#2a8dd4");
        }
        #endregion

        #region BackStageTabSelectionColor
        /// <summary>
        /// Gets/sets the color of the selected BackStage tab
        /// </summary>
        [Obsolete("This Property is Obsolete, please use 'BackStageItemSelectionColor' instead")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BackStageTabSelectionColor
        {
            // This is backed by backStageTabColor, separate from backStageButtonColor and
            // backstageitemselectioncolor.
            get
            {
                return backStageTabColor;
            }

            set
            {
                if (backStageTabColor != value)
                {
                    backStageTabColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageTabSelectionColor.
        /// </summary>
        public void ResetBackStageTabSelectionColor()
        {
            BackStageTabSelectionColor = ColorTranslator.FromHtml("#2a8dd4");
        }

        /// <summary>
        /// Indicates whether the BackStageTabSelectionColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageTabSelectionColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageTabSelectionColor()
        {
            return BackStageTabSelectionColor != ColorTranslator.FromHtml("#2a8dd4");
        }
        #endregion

        #region BackStageItemForeColor

        /// <summary>
        /// Gets / sets the color of BackStageItems fore color  state.
        /// </summary>
        [Description("To get or set BackStageItems fore color")]
        public Color BackStageItemForeColor
        {
            // This returns backstageitemforecolor, which is set only by its field initializer.
            get
            {
                return backstageitemforecolor;
            }

            set
            {
                if (backstageitemforecolor != value)
                {
                    backstageitemforecolor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageItemForeColor.
        /// </summary>
        private void ResetBackStageItemForeColor()
        {
            // This is private like the other backstage item resets; the designer still reaches it
            // by name. It restores the named white.
            BackStageItemForeColor = Color.White;
        }

        /// <summary>
        /// Indicates whether the BackStageItemForeColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageItemForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageItemForeColor()
        {
            return BackStageItemForeColor != Color.White;
        }
        #endregion

        #region BackStageTabForeColor
        /// <summary>
        /// Gets/sets the color of the BackStage tab
        /// </summary>
        [Obsolete("This property is Obsolete, please use 'BackStageItemForeColor' instead")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BackStageTabForeColor
        {
            // This is backed by backStageTabForeColor. Setting it does not change
            // BackStageItemForeColor.
            get
            {
                return backStageTabForeColor;
            }

            set
            {
                if (backStageTabForeColor != value)
                {
                    backStageTabForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageTabForeColor.
        /// </summary>
        public void ResetBackStageTabForeColor()
        {
            BackStageTabForeColor = Color.White;
        }

        /// <summary>
        /// Indicates whether the BackStageTabForeColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageTabForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageTabForeColor()
        {
            // The property is hidden from designer serialization, so the designer does not write
            // it whatever this returns.
            return BackStageTabForeColor != Color.White;
        }
        #endregion

        #region BackStageButtonForeColor
        /// <summary>
        /// Gets/sets the color of the BackStage button.
        /// </summary>
        /// <value>The fore color of the backstage button.</value>
        [Obsolete("This property is Obsolete, please use 'BackStageItemForeColor' instead")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BackStageButtonForeColor
        {
            // This is backed by backStageButtonForeColor, separate from backStageTabForeColor and
            // backstageitemforecolor, though all default to white.
            get
            {
                return backStageButtonForeColor;
            }

            set
            {
                if (backStageButtonForeColor != value)
                {
                    backStageButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BackStageButtonForeColor.
        /// </summary>
        public void ResetBackStageButtonForeColor()
        {
            BackStageButtonForeColor = Color.White;
        }

        /// <summary>
        /// Indicates whether the BackStageButtonForeColor should be persisted.
        /// </summary>
        /// <returns>True if the BackStageButtonForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageButtonForeColor()
        {
            return BackStageButtonForeColor != Color.White;
        }

        #endregion

        #region BackStageItemHoverForeColor
        /// <summary>
        ///  Gets/sets the fore color of the BackStage items in hover state.
        /// </summary>
        public Color BackStageItemHoverForeColor
        {
            // The default white is set both by the field initializer and by InitializeColor.
            get { return backStageItemHoverForeColor; }
            set
            {
                if (backStageItemHoverForeColor != value)
                {
                    backStageItemHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// This is private and found by the designer through its name. It restores the same named
        /// white that InitializeColor sets.
        /// </summary>
        private void ResetBackStageItemHoverForeColor()
        {
            BackStageItemHoverForeColor = Color.White;
        }
        /// <summary>
        /// This compares with the named Color.White, so an unnamed white counts as changed.
        /// </summary>
        private bool ShouldSerializeBackStageItemHoverForeColor()
        {
            return BackStageItemHoverForeColor != Color.White;
        }
        #endregion

        #region BackStageItemSelectionForeColor
        /// <summary>
        ///  Gets/sets the fore color of the BackStage items in selection state.
        /// </summary>
        public Color BackStageItemSelectionForeColor
        {
            get { return backStageItemSelectionForeColor; }
            set
            {
                if (backStageItemSelectionForeColor != value)
                {
                    backStageItemSelectionForeColor = value;
                }
            }
        }

        /// <summary>
        /// This is private and reached by name. It restores the named white from both the
        /// initializer and InitializeColor.
        /// </summary>
        private void ResetBackStageItemSelectionForeColor()
        {
            BackStageItemSelectionForeColor = Color.White;
        }
        private bool ShouldSerializeBackStageItemSelectionForeColor()
        {
            return BackStageItemSelectionForeColor != Color.White;
        }
        #endregion

        #region GalleryItemCheckedColor
        /// <summary>
        /// Gets or sets the background color of the checked gallery item.
        /// </summary>
        /// <value>The color of the GalleryItemChecked.</value>
        public Color GalleryItemCheckedColor
        {
            get
            {
                // This is backed by m_GalleryItemCheckedColor. It shares the default "#afafaf"
                // with GalleryItemPressedColor but is stored separately.
                return m_GalleryItemCheckedColor;
            }

            set
            {
                if (m_GalleryItemCheckedColor != value)
                {
                    m_GalleryItemCheckedColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the GalleryItemCheckedColor.
        /// </summary>
        public void ResetGalleryItemCheckedColor()
        {
            GalleryItemCheckedColor = ColorTranslator.FromHtml("#afafaf");
        }

        /// <summary>
        /// Indicates whether the GalleryItemCheckedColor should be persisted.
        /// </summary>
        /// <returns>True if the GalleryItemCheckedColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeGalleryItemCheckedColor()
        {
            return GalleryItemCheckedColor != ColorTranslator.FromHtml("#afafaf");
        }
        #endregion

        #region GalleryItemPressedColor
        /// <summary>
        /// Gets or sets the background color of the pressed gallery item.
        /// </summary>
        /// <value>The color of the GalleryItemSelected.</value>
        public Color GalleryItemPressedColor
        {
            get
            {
                // GalleryItemPressedColor is backed by m_GalleryItemSelectedColor, with default
                // "#afafaf".
                return m_GalleryItemSelectedColor;
            }

            set
            {
                if (m_GalleryItemSelectedColor != value)
                {
                    m_GalleryItemSelectedColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the GalleryItemPressedColor.
        /// </summary>
        public void ResetGalleryItemPressedColor()
        {
            GalleryItemPressedColor = ColorTranslator.FromHtml("#afafaf");
        }

        /// <summary>
        /// Indicates whether the GalleryItemPressedColor should be persisted.
        /// </summary>
        /// <returns>True if the GalleryItemPressedColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeGalleryItemPressedColor()
        {
            // "#afafaf" must match the m_GalleryItemSelectedColor line in InitializeColor.
            return GalleryItemPressedColor != ColorTranslator.FromHtml("#afafaf");
        }
        #endregion

        #region GalleryItemSelectedColor
        /// <summary>
        /// Gets or sets the background color of the hover gallery item.
        /// </summary>
        /// <value>The color of the GalleryItemHover.</value>
        public Color GalleryItemSelectedColor
        {
            get
            {
                // GalleryItemSelectedColor is backed by m_GalleryItemHoverColor. Its default
                // "#c5c5c5" differs from the "#afafaf" of the pressed and checked gallery colours.
                return m_GalleryItemHoverColor;
            }

            set
            {
                if (m_GalleryItemHoverColor != value)
                {
                    m_GalleryItemHoverColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the GalleryItemSelectedColor.
        /// </summary>
        public void ResetGalleryItemSelectedColor()
        {
            // "#c5c5c5" must match the m_GalleryItemHoverColor line in InitializeColor.
            GalleryItemSelectedColor = ColorTranslator.FromHtml("#c5c5c5");
        }

        /// <summary>
        /// Indicates whether the GalleryItemSelectedColor should be persisted.
        /// </summary>
        /// <returns>True if the GalleryItemSelectedColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeGalleryItemSelectedColor()
        {
            // This compares against m_GalleryItemHoverColor's default, not the pressed default.
            return GalleryItemSelectedColor != ColorTranslator.FromHtml("#c5c5c5");
        }
        #endregion

        #region CloseButtonBackground
        /// <summary>
        /// To get or set the background color of the close system button
        ///  </summary>
        public Color CloseButtonBackground
        {
            get
            {
                return closeButtonBackground;
            }

            set
            {
                if (closeButtonBackground != value)
                {
                    closeButtonBackground = value;
                }
            }
        }
        /// <summary>
        /// Resets the closeButtonBackground.
        ///  </summary>
        public void ResetCloseButtonBackground()
        {
            // "#e81123" must match the closeButtonBackground line in InitializeColor.
            CloseButtonBackground = ColorTranslator.FromHtml("#e81123");
        }
        /// <summary>
        /// shoulds the serialize.
        ///  </summary>
        private bool ShouldSerializeCloseButtonBackground()
        {
            return CloseButtonBackground != ColorTranslator.FromHtml("#e81123");
        }
        #endregion

        #region SystemButtonBackground
        /// <summary>
        /// To get or set the background color of the system button
        ///  </summary>
        public Color SystemButtonBackground
        {
            get
            {
                return systemButtonBackground;
            }

            set
            {
                if (systemButtonBackground != value)
                {
                    systemButtonBackground = value;
                }
            }
        }
        /// <summary>
        /// Resets the systemButtonBackground.
        ///  </summary>
        public void ResetSystemButtonBackground()
        {
            // This restores "#2a8ad4", the value SelectedTabColor also uses by default.
            SystemButtonBackground = ColorTranslator.FromHtml("#2a8ad4");
        }
        /// <summary>
        /// shoulds the serialize.
        ///  </summary>
        private bool ShouldSerializeSystemButtonBackground()
        {
            return SystemButtonBackground != ColorTranslator.FromHtml("#2a8ad4");
        }
        #endregion

        #region ControlBoxForeColor
        /// <summary>
        /// Gets or Sets the ForeColor of the form control box system buttons.
        /// </summary>
        public Color ControlBoxForeColor
        {
            get
            {
                return controlBoxForeColor;
            }

            set
            {
                if (controlBoxForeColor != value)
                {
                    controlBoxForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the ControlBoxForeColor.
        /// </summary>
        private void ResetControlBoxForeColor()
        {
            // This is private and reached by name. It restores the unnamed white set in
            // InitializeColor.
            ControlBoxForeColor = ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// Indicates whether the ControlBoxForeColor should be persisted.
        /// </summary>
        /// <returns>True if the ControlBoxForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeControlBoxForeColor()
        {
            // The default is the unnamed white from FromHtml. Color equality also compares whether
            // a colour is named, so assigning Color.White makes this return true even though every
            // channel is 255.
            return ControlBoxForeColor != ColorTranslator.FromHtml("#ffffff");
        }
        #endregion

        #region BackstageControlBoxForeColor
        /// <summary>
        /// Gets or Sets the ForeColor of the form control box system buttons within BackStage.
        /// </summary>
        public Color BackstageControlBoxForeColor
        {
            get
            {
                return backstageControlBoxForeColor;
            }

            set
            {
                if (backstageControlBoxForeColor != value)
                {
                    backstageControlBoxForeColor = value;
                }
            }
        }
        /// <summary>
        /// Resets the BackstageControlBoxForeColor.
        /// </summary>
        private void ResetBackstageControlBoxForeColor()
        {
            // This is private and reached by name. "#767676" must match InitializeColor.
            BackstageControlBoxForeColor = ColorTranslator.FromHtml("#767676");
        }

        /// <summary>
        /// Indicates whether the BackstageControlBoxForeColor should be persisted.
        /// </summary>
        /// <returns>True if the BackstageControlBoxForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackstageControlBoxForeColor()
        {
            return BackstageControlBoxForeColor != ColorTranslator.FromHtml("#767676");
        }
        #endregion

        #region CollapseButtonForeColor
        /// <summary>
        /// Gets or Sets the ForeColor of the Collapse button.
        /// </summary>
        public Color CollapseButtonForeColor
        {
            get
            {
                return collapseButtonForeColor;
            }

            set
            {
                if (collapseButtonForeColor != value)
                {
                    collapseButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the CollapseButtonForeColor.
        /// </summary>
        private void ResetCollapseButtonForeColor()
        {
            // This is private. "#6d6d6d" matches InitializeColor.
            CollapseButtonForeColor = ColorTranslator.FromHtml("#6d6d6d");
        }

        /// <summary>
        /// Indicates whether the CollapseButtonForeColor should be persisted.
        /// </summary>
        /// <returns>True if the CollapseButtonForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeCollapseButtonForeColor()
        {
            return CollapseButtonForeColor != ColorTranslator.FromHtml("#6d6d6d");
        }

        #endregion

        #region QATDropDownForeColor

        /// <summary>
        /// Gets or Sets the forecolor of the Quick Access Toolbar Dropdown button
        /// </summary>
        public Color QATDropDownForeColor
        {
            get { return qatDropDownForeColor; }
            set
            {
                // Without braces, only the assignment on the next line is guarded. Any statement
                // added below it runs on every set.
                if (qatDropDownForeColor != value)
                qatDropDownForeColor = value;
            }
        }

        /// <summary>
        /// Resets the QATDropDownForeColor.
        /// </summary>
        private void ResetQatDropDownForeColor()
        {
            // This restores the unnamed white from InitializeColor. Color.White assigned by a
            // caller counts as a change under the check below.
            QATDropDownForeColor = ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// Indicates whether the QATDropDownForeColor should be persisted.
        /// </summary>
        /// <returns>True if the QATDropDownForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeQatDropDownForeColor()
        {
            return QATDropDownForeColor != ColorTranslator.FromHtml("#ffffff");
        }

        #endregion

        #region CollapsedDropDownButtonForeColor
        /// <summary>
        /// Gets or Sets the ForeColor of the DropDown button in collapsed state
        /// </summary>
        public Color CollapsedDropDownButtonForeColor
        {
            get { return collapsedDropDownButtonForeColor; }
            set
            {
                // Without braces, only the next line is guarded.
                if (collapsedDropDownButtonForeColor != value)
                collapsedDropDownButtonForeColor = value;
            }
        }

        /// <summary>
        /// Resets the CollapsedDropDownButtonForeColor.
        /// </summary>
        private void ResetCollapsedDropDownButtonForeColor()
        {
            // "#7e7e7e" is also the default of DropDownButtonForeColor and LauncherColorNormal.
            // Each is stored apart.
            CollapsedDropDownButtonForeColor = ColorTranslator.FromHtml("#7e7e7e");
        }

        /// <summary>
        /// Indicates whether the CollapsedDropDownButtonForeColor should be persisted.
        /// </summary>
        /// <returns>True if the CollapsedDropDownButtonForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeCollapsedDropDownButtonForeColor()
        {
            return CollapsedDropDownButtonForeColor != ColorTranslator.FromHtml("#7e7e7e");
        }
        #endregion

        #region HoverCollapsedDropDownButtonForeColor
        /// <summary>
        /// Gets or Sets the ForeColor of the DropDown button in collapsed state when hovered
        /// </summary>
        public Color HoverCollapsedDropDownButtonForeColor
        {
            get { return hoverCollapsedDropDownButtonForeColor; }
            set
            {
                if (hoverCollapsedDropDownButtonForeColor != value)
                hoverCollapsedDropDownButtonForeColor = value;
            }
        }

        /// <summary>
        /// Resets the HoverCollapsedDropDownButtonForeColor.
        /// </summary>
        private void ResetCollapsedDropDownButtonHoverForeColor()
        {
            // This restores "#444444". The non-hovered collapsed value is "#7e7e7e".
            HoverCollapsedDropDownButtonForeColor = ColorTranslator.FromHtml("#444444");
        }

        /// <summary>
        /// Indicates whether the HoverCollapsedDropDownButtonForeColor should be persisted.
        /// </summary>
        /// <returns>True if the HoverCollapsedDropDownButtonForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeCollapsedDropDownButtonHoverForeColor()
        {
            return HoverCollapsedDropDownButtonForeColor != ColorTranslator.FromHtml("#444444");
        }
        #endregion

        #region DisabledControlBoxForeColor
        /// <summary>
        /// Gets or Sets the ForeColor of the form control box system buttons in Disabled state.
        /// </summary>
        public Color DisabledControlBoxForeColor
        {
            get
            {
                // This is backed by controlBoxDisabledForeColor.
                return controlBoxDisabledForeColor;
            }

            set
            {
                if (controlBoxDisabledForeColor != value)
                {
                    controlBoxDisabledForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the DisabledControlBoxForeColor.
        /// </summary>
        private void ResetDisabledControlBoxForeColor()
        {
            // This is private and reached by name. "#4d9dd8" matches InitializeColor.
            DisabledControlBoxForeColor = ColorTranslator.FromHtml("#4d9dd8");
        }

        /// <summary>
        /// Indicates whether the DisabledControlBoxForeColor should be persisted.
        /// </summary>
        /// <returns>True if the DisabledControlBoxForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeDisabledControlBoxForeColor()
        {
            return DisabledControlBoxForeColor != ColorTranslator.FromHtml("#4d9dd8");
        }
        #endregion

        #region DropDownButtonForeColor
        /// <summary>
        /// Gets or Sets the ForeColor of the Dropdown button.
        /// </summary>
        public Color DropDownButtonForeColor
        {
            get
            {
                return dropDownButtonForeColor;
            }

            set
            {
                if (dropDownButtonForeColor != value)
                {
                    dropDownButtonForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the DropDownButtonForeColor.
        /// </summary>
        private void ResetDropDownButtonForeColor()
        {
            DropDownButtonForeColor = ColorTranslator.FromHtml("#7e7e7e");
        }

        /// <summary>
        /// Indicates whether the DropDownButtonForeColor should be persisted.
        /// </summary>
        /// <returns>True if the DropDownButtonForeColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeDropDownButtonForeColor()
        {
            return DropDownButtonForeColor != ColorTranslator.FromHtml("#7e7e7e");
        }
        #endregion

        #region BackStageSystemButtonBackground
        /// <summary>
        /// To get or set the background color of the system button
        ///  </summary>
        public Color BackStageSystemButtonBackground
        {
            get
            {
                return backStageSystemButtonBackground;
            }

            set
            {
                if (backStageSystemButtonBackground != value)
                {
                    backStageSystemButtonBackground = value;
                }
            }
        }

        /// <summary>
        /// Resets the backStageSystemButtonBackground
        /// </summary>
        public void ResetBackStageSystemButtonBackground()
        {
            // "#c5c5c5" is also the default for several button and gallery colours, each stored
            // separately.
            BackStageSystemButtonBackground = ColorTranslator.FromHtml("#c5c5c5");
        }
        /// <summary>
        /// Indicates whether the backStageSystemButtonBackground should be persisted.
        /// </summary>
        /// <returns>True if the backStageSystemButtonBackground should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeBackStageSystemButtonBackground()
        {
            return BackStageSystemButtonBackground != ColorTranslator.FromHtml("#c5c5c5");
        }
        #endregion

        #region QuickDropDownSelectedcolor
        /// <summary>
        /// To get or set the selected color of the quick access toolbar drop down buttons.
        ///  </summary>
        public Color QuickDropDownSelectedcolor
        {
            get
            {
                return quickdropdownSelectedcolor;
            }

            set
            {
                if (quickdropdownSelectedcolor != value)
                {
                    quickdropdownSelectedcolor = value;
                }
            }
        }

        /// <summary>
        /// Resets the quickdropdownSelectedcolor.
        /// </summary>
        public void ResetQuickDropDownSelectedcolor()
        {
            // This restores "#2a8dd4", the same literal the backstage selection colours use.
            QuickDropDownSelectedcolor = ColorTranslator.FromHtml("#2a8dd4");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeQuickDropDownSelectedcolor()
        {
            return QuickDropDownSelectedcolor != ColorTranslator.FromHtml("#2a8dd4");
        }
        #endregion

        #region QuickDropDownPressedcolor
        /// <summary>
        /// To get or set the pressed/Dropped down color of the quick access toolbar drop down buttons.
        ///  </summary>
        public Color QuickDropDownPressedcolor
        {
            get
            {
                return quickdropdownPressedcolor;
            }

            set
            {
                if (quickdropdownPressedcolor != value)
                {
                    quickdropdownPressedcolor = value;
                }
            }
        }

        /// <summary>
        /// Resets the quickdropdownPressedcolor.
        /// </summary>
        public void ResetQuickDropDownPressedcolor()
        {
            // This restores "#0067b0", the same literal the backstage hover colours use.
            QuickDropDownPressedcolor = ColorTranslator.FromHtml("#0067b0");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeQuickDropDownPressedcolor()
        {
            return QuickDropDownPressedcolor != ColorTranslator.FromHtml("#0067b0");
        }
        #endregion

        #region QuickDropDownBackColor
        /// <summary>
        /// To get or set the background color of the quick access tool bar drop down buttons.
        ///  </summary>
        public Color QuickDropDownBackColor
        {
            get
            {
                return quickdropdownbackcolor;
            }

            set
            {
                if (quickdropdownbackcolor != value)
                {
                    quickdropdownbackcolor = value;
                }
            }
        }

        /// <summary>
        ///  Resets the quickdropdownbackcolor.
        /// </summary>
        public void ResetQuickDropDownBackColor()
        {
            // This restores an unnamed white, so Color.White would count as changed.
            QuickDropDownBackColor = ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeQuickDropDownBackColor()
        {
            return QuickDropDownBackColor != ColorTranslator.FromHtml("#ffffff");
        }
        #endregion

        #region BackStageCaptionColor
        /// <summary>
        /// Gets /sets the Caption color for the Backstage.
        /// </summary>
        [Description("Gets /sets the Caption color for the Backstage.")]
        public Color BackStageCaptionColor
        {
            get
            {
                return m_BackStageCaptionColor;
            }

            set
            {
                if (value != m_BackStageCaptionColor)
                {
                    m_BackStageCaptionColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the m_BackStageCaptionColor.
        /// </summary>
        public void ResetBackStageCaptionColor()
        {
            // This shares "#f1f1f1" with CaptionBackColor, PanelBackColor and CheckedTabColor.
            // Each is kept in its own field.
            BackStageCaptionColor = ColorTranslator.FromHtml("#f1f1f1");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeBackStageCaptionColor()
        {
            return BackStageCaptionColor != ColorTranslator.FromHtml("#f1f1f1");
        }
        #endregion

        #region CaptionBackColor
        /// <summary>
        /// Gets or Sets the CaptionBackColor of the form.
        /// </summary>
        public Color CaptionBackColor
        {
            get { return captionBackColor; }
            set
            {
                // Without braces, only the next line is guarded.
                if (captionBackColor != value)
                captionBackColor = value;
            }
        }

        /// <summary>
        /// Resets the m_CaptionBackColor.
        /// </summary>
        public void ResetCaptionBackColor()
        {
            CaptionBackColor = ColorTranslator.FromHtml("#f1f1f1");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeCaptionBackColor()
        {
            return CaptionBackColor != ColorTranslator.FromHtml("#f1f1f1");
        }
        #endregion

        #region CaptionForeColor
        /// <summary>
        /// Gets or Sets the Caption ForeColor of the form.
        /// </summary>
        public Color CaptionForeColor
        {
            get { return captionForeColor; }
            set
            {
                if (captionForeColor != value)
                captionForeColor = value;
            }
        }

        /// <summary>
        /// Resets the m_CaptionForeColor.
        /// </summary>
        public void ResetCaptionForeColor()
        {
            // "#666666" must match the captionForeColor line in InitializeColor.
            CaptionForeColor =ColorTranslator.FromHtml("#666666");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeCaptionForeColor()
        {
            return CaptionForeColor != ColorTranslator.FromHtml("#666666");
        }
        #endregion

        #region ContextMenuBackColor
        /// <summary>
        /// Gets or Sets the BackColor of the Contextmenu
        /// </summary>
        public Color ContextMenuBackColor
        {
            get { return contextMenuBackColor; }
            set
            {
                if (contextMenuBackColor != value)
                contextMenuBackColor = value;
            }
        }

        /// <summary>
        /// Resets the m_ContextMenuBackColor.
        /// </summary>
        public void ResetContextMenuBackColor()
        {
            // This is the named white, unlike the FromHtml white used for the drop-down back
            // colour.
            ContextMenuBackColor = Color.White;
        }

        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeContextMenuBackColor()
        {
            // This compares with the named Color.White, so an unnamed white counts as changed.
            return ContextMenuBackColor != Color.White;
        }
        #endregion

        #region DropDownBackColor
        /// <summary>
        /// Gets or sets the background color used for the dropdown forms.
        /// </summary>
        /// <value>The color used as background in the dropdown forms.</value>
        public Color DropDownBackColor
        {
            get
            {
                return dropDownBackColor;
            }

            set
            {
                if (dropDownBackColor != value)
                {
                    dropDownBackColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the DropDownBackColor.
        /// </summary>
        public void ResetDropDownBackColor()
        {
            // This restores an unnamed white, so Color.White would count as changed.
            DropDownBackColor = ColorTranslator.FromHtml("#ffffff");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeDropDownBackColor()
        {
            return DropDownBackColor != ColorTranslator.FromHtml("#ffffff");
        }
        #endregion

        #region DropDownSelectedColor
        /// <summary>
        /// Gets/sets the color of dropdown backstage selected button.
        /// </summary>
        /// <value>The color of dropdown selected color</value>
        [Obsolete("This property is Obsolete"),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DropDownSelectedColor
        {
            get
            {
                return dropDownSelectedColor;
            }

            set
            {
                if (dropDownSelectedColor != value)
                {
                    dropDownSelectedColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the DropDownSelectedColor.
        /// </summary>
        public void ResetDropDownSelectedColor()
        {
            // Color.Empty is also what the field holds when nothing has been assigned, since
            // InitializeColor does not set it. ShouldSerializeDropDownSelectedColor therefore
            // stays false until a colour is set.
            DropDownSelectedColor = Color.Empty;
        }

        /// <summary>
        /// Indicates whether the DropDownSelectedColor should be persisted.
        /// </summary>
        /// <returns>True if the DropDownSelectedColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeDropDownSelectedColor()
        {
            // Color.Empty is unequal to transparent black FromArgb(0, 0, 0, 0), so assigning that
            // counts as a set colour.
            return DropDownSelectedColor != Color.Empty;
        }
        #endregion

        #region ToolStripSpliterColor
        /// <summary>
        /// Gets /sets the ToolStripSpliterColor color for the Divider.
        /// </summary>
        public Color ToolStripSpliterColor
        {
            get
            {
                return toolStripSpliterColor;
            }

            set
            {
                if (toolStripSpliterColor != value)
                {
                    toolStripSpliterColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the ToolStripSpliterColor color.
        /// </summary>
        [Obsolete("ResetToolStripSpliterColor is deprecated, please use ResetToolStripSplitterColor instead.")]
        public void ResetToolStripSpliterColor()
        {
            // The designer finds a reset method by the name Reset plus the property name. For
            // ToolStripSpliterColor that is this method, so it forwards and both spellings restore
            // the same "#d2d2d2".
            ResetToolStripSplitterColor();
        }

        /// <summary>
        ///  Resets the ToolStripSpliterColor color.
        /// </summary>
        public void ResetToolStripSplitterColor()
        {
            // "#d2d2d2" is also the default of ToolStripBorderColor and RibbonPanelBorderColor,
            // each stored separately.
            ToolStripSpliterColor = ColorTranslator.FromHtml("#d2d2d2");
        }

        /// <summary>
        /// Indicates whether the ToolStripSpliterColor should be persisted.
        /// </summary>
        /// <returns>True if the ToolStripSpliterColor should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeToolStripSpliterColor()
        {
            return ToolStripSpliterColor != ColorTranslator.FromHtml("#d2d2d2");
        }
        #endregion

        #region ToolStripBorderColor
        /// <summary>
        /// Gets /sets the ToolStripBorderColor color for the Divider.
        /// </summary>
        [Obsolete("This Propety is Obsolete")]
        [Browsable(false),  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ToolStripBorderColor
        {
            // This is backed by toolStripBorderColor, separate from toolStripSpliterColor even
            // though both default to "#d2d2d2".
            get
            {
                return toolStripBorderColor;
            }

            set
            {
                if (toolStripBorderColor != value)
                {
                    toolStripBorderColor = value;
                } 
            }
        }

        /// <summary>
        /// Resets the ToolStripBorderColor color.
        /// </summary>
        public void ResetToolStripBorderColor()
        {
            ToolStripBorderColor = ColorTranslator.FromHtml("#d2d2d2");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeToolStripBorderColor()
        {
            // The property is hidden from designer serialization, so the designer does not write
            // it whatever this returns.
            return ToolStripBorderColor != ColorTranslator.FromHtml("#d2d2d2");
        }
        #endregion

        #region ContextMenuItemSelected
        /// <summary>
        /// Gets and sets background color of the item selected state
        /// </summary>
        public Color ContextMenuItemSelected
        {
            get
            {
                return contextMenuItemSelected;
            }
            set
            {
                if (contextMenuItemSelected != value)
                {
                    contextMenuItemSelected = value;
                }
            }
        }

        /// <summary>
        /// Resets the ContextMenuItemSelected.
        /// </summary>
        public void ResetContextMenuItemSelected()
        {
            // "#c5c5c5" must match the contextMenuItemSelected line in InitializeColor.
            ContextMenuItemSelected = ColorTranslator.FromHtml("#c5c5c5");
        }
        /// <summary>
        /// Indicates whether the ContextMenuItemSelected should be persisted.
        /// </summary>
        /// <returns> True if the ContextMenuItemSelected should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeContextMenuItemSelected()
        {
            return ContextMenuItemSelected != ColorTranslator.FromHtml("#c5c5c5");
        }
        #endregion

        #region SplitbuttonbackgroundSelected
        /// <summary>
        /// Gets and sets Back ground color of the item selected state
        /// </summary>
        public Color SplitButtonBackgroundSelected
        {
            get
            {
                return splitButtonBackgroundSelected;
            }
            set
            {
                if (splitButtonBackgroundSelected != value)
                {
                    splitButtonBackgroundSelected = value;
                }
            }
        }

        /// <summary>
        /// Resets the splitButtonBackgroundSelected.
        /// </summary>
        public void ResetSplitButtonBackgroundSelected()
        {
            // This shares "#c5c5c5" with ButtonBackgroundSelected but is kept in its own field.
            SplitButtonBackgroundSelected = ColorTranslator.FromHtml("#c5c5c5");
        }
        /// <summary>
        /// Indicates whether the splitButtonBackgroundSelected should be persisted.
        /// </summary>
        /// <returns> True if the splitButtonBackgroundSelected should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeSplitButtonBackgroundSelected()
        {
            return SplitButtonBackgroundSelected != ColorTranslator.FromHtml("#c5c5c5");
        }
        #endregion

        #region SplitButtonBackgroundPressed
        /// <summary>
        /// Gets and sets Back ground color of the item pressed state
        /// </summary>
        public Color SplitButtonBackgroundPressed
        {
            get
            {
                return splitButtonBackgroundPressed;
            }
            set
            {
                if (splitButtonBackgroundPressed != value)
                {
                    splitButtonBackgroundPressed = value;
                }
            }
        }

        /// <summary>
        /// Resets the splitButtonBackgroundPressed.
        /// </summary>
        public void ResetSplitButtonBackgroundPressed()
        {
            // This restores the initializer value "#d2d2d2". InitializeColor does not assign this
            // field.
            SplitButtonBackgroundPressed = ColorTranslator.FromHtml("#d2d2d2");
        }
        /// <summary>
        /// Indicates whether the splitButtonBackgroundPressed should be persisted.
        /// </summary>
        /// <returns> True if the splitButtonBackgroundPressed should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeSplitButtonBackgroundPressed()
        {
            return SplitButtonBackgroundPressed != ColorTranslator.FromHtml("#d2d2d2");
        }
        #endregion

        #region LauncherBackColorSelected

        /// <summary>
        /// Gets/Sets the back color of the launcher image when the panel is dropped down
        /// </summary>
        public Color LauncherBackColorSelected
        {
            // LauncherBackColorSelected is backed by launcherColorChecked, not by
            // launcherColorSelected, which belongs to LauncherColorSelected.
            get { return launcherColorChecked; }
            set
            {
                if (launcherColorChecked != value)
                {
                    launcherColorChecked = value;
                }
            }
        }
        /// <summary>
        /// Resets the LauncherBackColorSelected.
        /// </summary>
        public void ResetLauncherBackColorSelected()
        {
            // "#c5c5c5" must match the launcherColorChecked line in InitializeColor.
            LauncherBackColorSelected = ColorTranslator.FromHtml("#c5c5c5");
        }
        /// <summary>
        /// Indicates whether the LauncherBackColorSelected should be persisted.
        /// </summary>
        /// <returns> True if the LauncherBackColorSelected should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeLauncherBackColorSelected()
        {
            return LauncherBackColorSelected != ColorTranslator.FromHtml("#c5c5c5");
        }
        #endregion

        #region LauncherColorSelected

        /// <summary>
        /// Gets/ Sets the color of the launcher image when it is clicked.
        /// </summary>
        public Color LauncherColorSelected
        {
            // This is backed by launcherColorSelected, with default "#505050".
            get { return launcherColorSelected; }
            set
            {
                if (launcherColorSelected != value)
                {
                    launcherColorSelected = value;
                }
            }
        }
        /// <summary>
        /// Resets the LauncherColorSelected.
        /// </summary>
        public void ResetLauncherColorSelected()
        {
            LauncherColorSelected = ColorTranslator.FromHtml("#505050");
        }
        /// <summary>
        /// Indicates whether the LauncherColorSelected should be persisted.
        /// </summary>
        /// <returns> True if the LauncherColorSelected should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeLauncherColorSelected()
        {
            return LauncherColorSelected != ColorTranslator.FromHtml("#505050");
        }
        #endregion

        #region LauncherColorNormal
        /// <summary>
        /// Gets/Sets the normal state color of the Launcher in bottom panel.
        /// </summary>
        public Color LauncherColorNormal
        {
            // LauncherColorNormal is backed by launcherColor.
            get { return launcherColor; }
            set
            {
                if (launcherColor != value)
                {
                    launcherColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the BottomLauncherColorNormal.
        /// </summary>
        public void ResetBottomLauncherColorNormal()
        {
            // This sets LauncherColorNormal back to "#7e7e7e".
            LauncherColorNormal = ColorTranslator.FromHtml("#7e7e7e");
        }

        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeLauncherColorNormal()
        {
            // "#7e7e7e" must match the launcherColor line in InitializeColor.
            return LauncherColorNormal != ColorTranslator.FromHtml("#7e7e7e");
        }
        #endregion

        #region ToolStripBackColor


        /// <summary>
        /// Gets or Sets the ToolStripBackColor for the Ribbon Panel Scroller.
        /// </summary>
        public Color ToolStripBackColor
        {
            get
            {
                return toolStripBackColor;
            }

            set
            {
                if (toolStripBackColor != value)
                {
                    toolStripBackColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the ToolStripBackColor.
        /// </summary>
        public void ResetToolStripBackColor()
        {
            // This uses upper-case hex where InitializeColor uses lower case. FromHtml treats both
            // alike, giving (241, 241, 241).
            ToolStripBackColor = ColorTranslator.FromHtml("#F1F1F1");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeToolStripBackColor()
        {
            // A default table returns false here despite the differing case of the literals.
            return ToolStripBackColor != ColorTranslator.FromHtml("#F1F1F1");
        }
        #endregion

        #region ButtonBackgroundSelected

        /// <summary>
        /// Gets or Sets the BackColor of the selected ToolStrip Buttons.
        /// </summary>
        public Color ButtonBackgroundSelected
        {
            get { return buttonBackgroundSelected; }
            set
            {
                // Without braces, only the next line is guarded.
                if (buttonBackgroundSelected != value)
                buttonBackgroundSelected = value;
            }
        }

        /// <summary>
        /// Gets or Sets the BackColor of the hovered ToolStrip Buttons.
        /// </summary>
        public Color ButtonBackgroundHovered
        {
            // The default "#c5c5c5" comes from InitializeColor only. It is the same value as
            // ButtonBackgroundSelected but stored apart.
            get { return buttonBackgroundHovered; }
            set
            {
                if (buttonBackgroundHovered != value)
                buttonBackgroundHovered = value;
            }
        }

        /// <summary>
        /// Resets the ButtonBackgroundSelected.
        /// </summary>
        public void ResetButtonBackgroundSelected()
        {
            // "#c5c5c5" must match the buttonBackgroundSelected line in InitializeColor.
            ButtonBackgroundSelected = ColorTranslator.FromHtml("#c5c5c5");
        }
        /// <summary>
        /// Determines if the Button Background Selected should be serialized
        /// </summary>
        private bool ShouldSerializeButtonBackgroundSelected()
        {
            return ButtonBackgroundSelected != ColorTranslator.FromHtml("#c5c5c5");
        }
        #endregion

        #region ContextMenuTitleBackground
        /// <summary>
        /// Gets or Sets the BackColor of the Contextmenu title
        /// </summary>
        public Color ContextMenuTitleBackground
        {
            get { return contextMenuTitleBackground; }
            set
            {
                // Without braces, only the next line is guarded.
                if (contextMenuTitleBackground != value)
                contextMenuTitleBackground = value;
            }
        }

        /// <summary>
        /// Resets the m_ContextMenuTitleBackground.
        /// </summary>
        public void ResetContextMenuTitleBackground()
        {
            // This must equal the InitializeColor value exactly: alpha 30 over LightGray. Using
            // LightGray alone would give full alpha and leave the title opaque.
            ContextMenuTitleBackground = Color.FromArgb(30, Color.LightGray);
        }
        /// <summary>
        /// Determines whether to serialize the m_ContextMenuTitleBackground.
        /// </summary>
        private bool ShouldSerializeContextMenuTitleBackground()
        {
            // Both sides are unnamed colours built the same way, so this compares channels only. A
            // default table returns false here.
            return ContextMenuTitleBackground != Color.FromArgb(30, Color.LightGray);
        }
        #endregion

        #region ButtonBackgroundPressed
        /// <summary>
        /// Gets or Sets the BackColor of the pressed ToolStrip Buttons.
        /// </summary>
        public Color ButtonBackgroundPressed
        {
            get { return buttonBackgroundPressed; }
            set
            {
                if (buttonBackgroundPressed != value)
                buttonBackgroundPressed = value;
            }
        }
        /// <summary>
        /// Resets the ButtonBackgroundPressed.
        /// </summary>
        public void ResetButtonBackgroundPressed()
        {
            // "#969696" must match the buttonBackgroundPressed line in InitializeColor.
            ButtonBackgroundPressed = ColorTranslator.FromHtml("#969696");
        }
        /// <summary>
        /// Indicates whether the ButtonBackgroundPressed should be persisted.
        /// </summary>
        /// <returns> True if the ButtonBackgroundPressed should be persisted. Otherwise, False.</returns>
        private bool ShouldSerializeButtonBackgroundPressed()
        {
            return ButtonBackgroundPressed != ColorTranslator.FromHtml("#969696");
        }
        #endregion

        #region ToolStripItemForeColor

        /// <summary>
        /// Gets or Sets the ForeColor of the ToolStrip Items.
        /// </summary>
        public Color ToolStripItemForeColor
        {
            get { return toolstripitemforecolor; }
            set
            {
                if (toolstripitemforecolor != value)
                    toolstripitemforecolor = value;
            }
        }


        /// <summary>
        /// Resets the ToolStripItemForeColor.
        /// </summary>
        public void ResetToolStripItemForeColor()
        {
            // "#232323" must match the toolstripitemforecolor line in InitializeColor.
            ToolStripItemForeColor = ColorTranslator.FromHtml("#232323");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeToolStripItemForeColor()
        {
            return ToolStripItemForeColor != ColorTranslator.FromHtml("#232323");
        }
        #endregion

        #region ToolStripItemDisabledForeColor

        /// <summary>
        /// Gets or Sets the ForeColor of the disabled ToolStrip Items.
        /// </summary>
        public Color ToolStripItemDisabledForeColor
        {
            get { return toolStripItemDisabledForeColor; }
            set
            {
                if (toolStripItemDisabledForeColor != value)
                    toolStripItemDisabledForeColor = value;
            }
        }

        /// <summary>
        /// Resets the ToolStripItemDisabledForeColor.
        /// </summary>
        public void ResetToolStripItemDisabledForeColor()
        {
            // "#ababab" must match InitializeColor.
            ToolStripItemDisabledForeColor = ColorTranslator.FromHtml("#ababab");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeToolStripItemDisabledForeColor()
        {
            return ToolStripItemDisabledForeColor != ColorTranslator.FromHtml("#ababab");
        }
        #endregion


        #region ToolStripCheckBoxBackColor

        /// <summary>
        /// Gets or Sets the BackColor of the selected ToolStrip CheckBoxes.
        /// </summary>
        public Color ToolStripCheckBoxBackColor
        {
            get { return toolStripCheckBoxBackColor; }
            set
            {
                if (toolStripCheckBoxBackColor != value)
                toolStripCheckBoxBackColor = value;
            }
        }

        /// <summary>
        /// Resets the ToolStripCheckBoxBackColor.
        /// </summary>
        public void ResetToolStripCheckBoxBackColor()
        {
            // This restores an unnamed white, so Color.White would count as changed.
            ToolStripCheckBoxBackColor = ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeToolStripCheckBoxBackColor()
        {
            return ToolStripCheckBoxBackColor != ColorTranslator.FromHtml("#ffffff");
        }
        #endregion

        #region ribbonPanelBorderColor

        /// <summary>
        /// Gets or Sets the BorderColor of the Ribbon panel.
        /// </summary>
        public Color RibbonPanelBorderColor
        {
            get { return ribbonPanelBorderColor; }
            set
            {
                if (ribbonPanelBorderColor != value)
                ribbonPanelBorderColor = value;
            }
        }

        /// <summary>
        /// Resets the RibbonPanelBorderColor.
        /// </summary>
        public void ResetRibbonPanelBorderColor()
        {
            // This shares "#d2d2d2" with the splitter and border colours, each in its own field.
            RibbonPanelBorderColor = ColorTranslator.FromHtml("#d2d2d2");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeRibbonPanelBorderColor()
        {
            return RibbonPanelBorderColor != ColorTranslator.FromHtml("#d2d2d2");
        }
        #endregion

        #region upDownButtonBackColor

        /// <summary>
        /// Gets or Sets the BackColor of the up and down Buttons.
        /// </summary>
        public Color UpDownButtonBackColor
        {
            get { return upDownButtonBackColor; }
            set
            {
                if (upDownButtonBackColor != value)
                upDownButtonBackColor = value;
            }
        }

        /// <summary>
        /// Resets the UpDownButtonBackColor.
        /// </summary>
        public void ResetUpDownButtonBackColor()
        {
            // "#c5c5c5" must match the upDownButtonBackColor line in InitializeColor.
            UpDownButtonBackColor = ColorTranslator.FromHtml("#c5c5c5");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeUpDownButtonBackColor()
        {
            return UpDownButtonBackColor != ColorTranslator.FromHtml("#c5c5c5");
        }
        #endregion

        #region ScrollButtonBackColor
        /// <summary>
        /// Gets or Sets the BackColor for the Scroll Button.
        /// </summary>
        public Color ScrollButtonBackColor
        {
            get { return scrollButtonBackColor; }
            // This assigns without comparing first. The assignment has no other effect, so the
            // result matches the guarded setters.
            set { scrollButtonBackColor = value; }
        }

        /// <summary>
        /// Resets the ScrollButtonBackColor.
        /// </summary>
        public void ResetScrollButtonBackColor()
        {
            // This restores an unnamed white, so Color.White would count as changed.
            ScrollButtonBackColor = ColorTranslator.FromHtml("#ffffff");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeScrollButtonBackColor()
        {
            return ScrollButtonBackColor != ColorTranslator.FromHtml("#ffffff");
        }
        #endregion

        #region ScrollButtonBorderColor
        /// <summary>
        /// Gets or Sets the BorderColor of the Scroll button
        /// </summary>
        public Color ScrollButtonBorderColor
        {
            get { return scrollButtonBorderColor; }
            set { scrollButtonBorderColor = value; }
        }
        /// <summary>
        /// Resets the ScrollButtonBorderColor.
        /// </summary>
        public void ResetScrollButtonBorderColor()
        {
            // "#c4c4c4" must match InitializeColor.
            ScrollButtonBorderColor = ColorTranslator.FromHtml("#c4c4c4");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeScrollButtonBorderColor()
        {
            return ScrollButtonBorderColor != ColorTranslator.FromHtml("#c4c4c4");
        }
        #endregion

        #region ScrollButtonSelectedBorderColor
        /// <summary>
        /// Gets or Sets the BorderColor of the Scroll button in Selected state
        /// </summary>
        public Color ScrollButtonSelectedBorderColor
        {
            get { return scrollButtonSelectedBorderColor; }
            set { scrollButtonSelectedBorderColor = value; }
        }
        /// <summary>
        /// Resets the ScrollButtonSelectedBorderColor.
        /// </summary>
        public void ResetScrollButtonSelectedBorderColor()
        {
            // "#868789" must match InitializeColor.
            ScrollButtonSelectedBorderColor = ColorTranslator.FromHtml("#868789");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeScrollButtonSelectedBorderColor()
        {
            return ScrollButtonSelectedBorderColor != ColorTranslator.FromHtml("#868789");
        }
        #endregion

        #region HoverTabForeColor
        /// <summary>
        /// To Get or Set the Forecolor of the hovered RibbonTab.
        /// </summary>
        public Color HoverTabForeColor
        {
            get
            {
                return hovertabForeColor;
            }

            set
            {
                if (hovertabForeColor != value)
                {
                    hovertabForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the HoverTabForeColor.
        /// </summary>
        public void ResetHoverTabForeColor()
        {
            HoverTabForeColor = Color.White;
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeHoverTabForeColor()
        {
            // The default is the named Color.White. An unnamed white such as FromArgb(255, 255,
            // 255) or FromHtml("#ffffff") compares unequal and would be written by the designer.
            return HoverTabForeColor != Color.White;
        }
        #endregion

        #region TabForeColor
        /// <summary>
        /// To Get or Set the Forecolor of the normal state RibbonTab.
        /// </summary>
        public Color TabForeColor
        {
            get { return tabForeColor; }

            set
            {
                if (tabForeColor != value)
                {
                    tabForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the TabForeColor.
        /// </summary>
        public void ResetTabForeColor()
        {
            // This restores the named white; an unnamed white would serialize.
            TabForeColor = Color.White;
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeTabForeColor()
        {
            return TabForeColor != Color.White;
        }
        #endregion

        #region CheckedTabForeColor
        /// <summary>
        ///To Get or set theForecolor of the Checked state RibbonTab
        /// </summary>
        public Color CheckedTabForeColor
        {
            get { return checkedTabForeColor; }
            set
            {
                if (checkedTabForeColor != value)
                {
                    checkedTabForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the CheckedTabForeColor.
        /// </summary>
        public void ResetCheckedTabForeColor()
        {
            // "#0173c7" is also the default of TabBackColor and HeaderColor, each stored apart.
            CheckedTabForeColor = ColorTranslator.FromHtml("#0173c7");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeCheckedTabForeColor()
        {
            return CheckedTabForeColor != ColorTranslator.FromHtml("#0173c7");
        }
        #endregion

        #region PanelBackColor
        /// <summary>
        /// Get or Set the Backcolor of the ribbon panel
        /// </summary>
        public Color PanelBackColor
        {
            get { return panelBackColor; }

            set
            {
                // Without braces, only the next line is guarded.
                if (panelBackColor != value)
                    panelBackColor = value;
            }
        }

        /// <summary>
        /// Resets the PanelBackColor.
        /// </summary>
        public void ResetPanelBackColor()
        {
            PanelBackColor = ColorTranslator.FromHtml("#f1f1f1");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializePanelBackColor()
        {
            return PanelBackColor != ColorTranslator.FromHtml("#f1f1f1");
        }
        #endregion

        #region TabBackColor
        /// <summary>
        /// To Get or Set the Backcolor of the normal state RibbonTab.
        /// </summary>
        public Color TabBackColor
        {
            get { return tabBackColor; }

            set
            {
                if (tabBackColor != value)
                    tabBackColor = value;
            }
        }

        /// <summary>
        /// Resets the TabBackColor.
        /// </summary>
        public void ResetTabBackColor()
        {
            // This shares "#0173c7" with HeaderColor and CheckedTabForeColor.
            TabBackColor = ColorTranslator.FromHtml("#0173c7");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeTabBackColor()
        {
            return TabBackColor != ColorTranslator.FromHtml("#0173c7");
        }
        #endregion

        #region SelectedTabColor
        /// <summary>
        /// Get\sets the selectedTab color;
        /// </summary>
        public Color SelectedTabColor
        {
            get { return selectedTabColor; }
            set
            {
                if (value != selectedTabColor)
                {
                    selectedTabColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the SelectedTabColor.
        /// </summary>
        public void ResetSelectedTabColor()
        {
            // "#2a8ad4" must match both InitializeColor and SystemButtonBackground's default.
            SelectedTabColor = ColorTranslator.FromHtml("#2a8ad4");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeSelectedTabColor()
        {
            return SelectedTabColor != ColorTranslator.FromHtml("#2a8ad4");
        }
        #endregion

        #region FileMenuForeColor
        /// <summary>
        /// To Get or Set the Forecolor of the the File Menu
        /// </summary>
        public Color FileMenuForeColor
        {
            get { return fileMenuForeColor; }
            set
            {
                // The flag is raised before the comparison. Assigning the colour it already holds
                // still marks the file menu fore colour as changed, and so does resetting it to
                // white. This class only ever sets the flag to true; nothing here sets it back to
                // false.
                IsFileMenuForeColorChanged = true;
                if (value != fileMenuForeColor)
                {
                    fileMenuForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the FileMenuForeColor.
        /// </summary>
        public void ResetFileMenuForeColor()
        {
            // This goes through the FileMenuForeColor setter, so a reset also raises
            // IsFileMenuForeColorChanged, even though the colour ends at its default white.
            FileMenuForeColor = Color.White;
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeFileMenuForeColor()
        {
            return FileMenuForeColor != Color.White;
        }
        #endregion

        #region FileMenuHoverForeColor
        /// <summary>
        /// To Get or Set the Forecolor of the file menu in Hover State
        /// </summary>
        public Color FileMenuHoverForeColor
        {
            get { return fileMenuHoverForeColor; }

            set
            {
                // Unlike FileMenuForeColor, this setter raises no flag.
                if (value != fileMenuHoverForeColor)
                {
                    fileMenuHoverForeColor = value;
                }
            }
        }

        /// <summary>
        /// Resets the FileMenuHoverForeColor.
        /// </summary>
        public void ResetFileFileMenuHoverForeColor()
        {
            // This restores FileMenuHoverForeColor to the named white.
            FileMenuHoverForeColor = Color.White;
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeFileMenuHoverForeColor()
        {
            return FileMenuHoverForeColor != Color.White;
        }
        #endregion

        #region CheckedTabColor
        /// <summary>
        /// To Get or Set the Background color of the checked Ribbon Tab
        /// </summary>
        public Color CheckedTabColor
        {
            get { return checkedTabColor; }
            set { if (checkedTabColor != value) checkedTabColor = value; }
        }

        /// <summary>
        /// Resets the CheckedTabColor.
        /// </summary>
        public void ResetCheckedTabColor()
        {
            // This shares "#f1f1f1" with PanelBackColor and CaptionBackColor, each stored apart.
            CheckedTabColor = ColorTranslator.FromHtml("#f1f1f1");
        }

        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeCheckedTabColor()
        {
            return CheckedTabColor != ColorTranslator.FromHtml("#f1f1f1");
        }
        #endregion

        #region HeaderColor
        /// <summary>
        /// To Get or Set the Header color of the Ribbon control
        /// </summary>
        public Color HeaderColor
        {
            get { return headerColor; }
            set
            {
                if (headerColor != value)
                    headerColor = value;
            }
        }

        /// <summary>
        /// Resets the HeaderColor.
        /// </summary>
        public void ResetHeaderColor()
        {
            // "#0173c7" must match the headerColor line in InitializeColor.
            HeaderColor = ColorTranslator.FromHtml("#0173c7");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeHeaderColor()
        {
            return HeaderColor != ColorTranslator.FromHtml("#0173c7");
        }
        #endregion

        #region TitleColor
        /// <summary>
        /// To Get or Set the Title color of the Ribbon control
        /// </summary>
        public Color TitleColor
        {
            get { return titlecolor; }
            set { if (titlecolor != value) titlecolor = value; }
        }

        /// <summary>
        /// Resets the TitleColor.
        /// </summary>
        public void ResetTitleColor()
        {
            // This is the named white; an unnamed white would serialize.
            TitleColor = Color.White;
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeTitleColor()
        {
            return TitleColor != Color.White;
        }
        #endregion

        #region BackStageTitleColor
        /// <summary>
        /// Gets or Sets the Title color of the Backstage.
        /// </summary>
        public Color BackStageTitleColor
        {
            get { return backStagetitlecolor; }
            set { if (backStagetitlecolor != value) backStagetitlecolor = value; }
        }
        /// <summary>
        ///  Resets the BackStageTitleColor.
        /// </summary>
        public void ResetBackStageTitleColor()
        {
            // This writes the field directly. The setter adds nothing beyond the assignment, so
            // the result is the same as going through BackStageTitleColor.
            backStagetitlecolor = ColorTranslator.FromHtml("#3a3a3a");
        }
        /// <summary>
        /// shoulds the serialize.
        /// </summary>
        private bool ShouldSerializeBackStageTitleColor()
        {
            // This reads the field, which the getter returns unchanged.
            return backStagetitlecolor != ColorTranslator.FromHtml("#3a3a3a");
        }
        #endregion
        #endregion

    }
}
