/*
 * Keeps the ribbon's Office2013 and Office2016 color tables, caption and border appearance, and
 * per-component extender values in sync with the header and the designer. Changes to the bindable
 * color-table lists copy every color from the last list entry into the header's live table. The
 * header then lays itself out again, and for Office2016 the control is also refreshed and its
 * renderers updated. Appearance setters mostly end in UpdatePanels or UpdateRenderers, and
 * ShouldSerialize/Reset pairs tell the designer which values differ from their defaults. The
 * extender methods keep per-component values in dictionaries and collections keyed by the
 * component, and each getter falls back to a default when no entry exists.
 */
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Theme;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Linq;
using Syncfusion.Licensing;
using Syncfusion.Windows.Forms.Localization;
using System.ComponentModel.Design.Serialization;
using Syncfusion.WinForms.Controls;

namespace Syncfusion.Windows.Forms.Tools
{
    #region RibbonControlAdv

    /// <summary>
    /// Provides advanced options to create Office 2007 Style Ribbon.
    /// </summary>
    public partial class RibbonControlAdv : ContainerControl, IOffice12Settings, IDockExtended, IExtenderProvider, ISupportInitialize, IMessageFilter, IRibbonStyleNotifier, IThemeProvider, Syncfusion.Windows.Forms.IVisualStyle
    {
        #region Internal Properties

        /// <summary>
        /// Copies the colors of the newest Office2013 table into the header's active table whenever
        /// the OfficeStyle2013ColorTable list changes. Only the last entry counts: with three
        /// tables in the list, index 2 (Count - 1) is applied and indexes 0 and 1 are ignored. Any
        /// list change re-applies the whole table, whatever kind of change it was.
        /// </summary>
        private void _standardItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The Count check keeps Count - 1 from becoming -1 on an empty list. Under any scheme
            // other than Managed, list changes are ignored and the header keeps its current
            // colors.
            if (OfficeStyle2013ColorTable.Count > 0 && Office2013ColorScheme == Office2013ColorScheme.Managed)
            {
                // Every target here is the Office2013ColorTable property, which resolves to the
                // header's own table object, so each assignment changes the colors the header
                // paints with rather than a copy.
                this.Office2013ColorTable.BackStageCaptionColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].BackStageCaptionColor;
                this.Office2013ColorTable.ButtonBackgroundPressed = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].ButtonBackgroundPressed;
                this.Office2013ColorTable.ButtonBackgroundSelected = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].ButtonBackgroundSelected;
                this.Office2013ColorTable.CaptionBackColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].CaptionBackColor;
                this.Office2013ColorTable.CaptionForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].CaptionForeColor;
                this.Office2013ColorTable.CheckedTabColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].CheckedTabColor;
                this.Office2013ColorTable.FileMenuForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].FileMenuForeColor;
                this.Office2013ColorTable.FileMenuHoverForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].FileMenuHoverForeColor;
                this.Office2013ColorTable.CheckedTabForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].CheckedTabForeColor;
                this.Office2013ColorTable.CloseButtonColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].CloseButtonColor;
                this.Office2013ColorTable.ContextMenuBackColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].ContextMenuBackColor;
                this.Office2013ColorTable.ContextMenuItemSelected = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].ContextMenuItemSelected;
                this.Office2013ColorTable.HeaderColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].HeaderColor;
                this.Office2013ColorTable.HoverTabForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].HoverTabForeColor;
                this.Office2013ColorTable.LauncherBackColorSelected = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].LauncherBackColorSelected;
                this.Office2013ColorTable.LauncherColorNormal = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].LauncherColorNormal;
                this.Office2013ColorTable.LauncherColorSelected = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].LauncherColorSelected;
                this.Office2013ColorTable.MaximizeButtonColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].MaximizeButtonColor;
                this.Office2013ColorTable.MinimizeButtonColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].MinimizeButtonColor;
                this.Office2013ColorTable.PanelBackColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].PanelBackColor;
                this.Office2013ColorTable.RestoreButtonColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].RestoreButtonColor;
                this.Office2013ColorTable.RibbonPanelBorderColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].RibbonPanelBorderColor;
                this.Office2013ColorTable.SelectedTabBorderColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].SelectedTabBorderColor;
                this.Office2013ColorTable.SelectedTabColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].SelectedTabColor;
                this.Office2013ColorTable.SplitButtonBackgroundPressed = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].SplitButtonBackgroundPressed;
                this.Office2013ColorTable.SplitButtonBackgroundSelected = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].SplitButtonBackgroundSelected;
                this.Office2013ColorTable.SystemButtonBackground = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].SystemButtonBackground;
                this.Office2013ColorTable.TabBackColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].TabBackColor;
                this.Office2013ColorTable.TabForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].TabForeColor;
                this.Office2013ColorTable.TitleColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].TitleColor;
                this.Office2013ColorTable.ToolStripBackColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].ToolStripBackColor;
                this.Office2013ColorTable.ToolStripBorderColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].ToolStripBorderColor;
                this.Office2013ColorTable.ToolStripItemForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].ToolStripItemForeColor;
                this.Office2013ColorTable.ToolStripSpliterColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].ToolStripSpliterColor;
                this.Office2013ColorTable.UpDownButtonBackColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].UpDownButtonBackColor;
                this.Office2013ColorTable.MenuColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].MenuColor;
                this.Office2013ColorTable.BackStageTabColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].BackStageTabColor;
                this.Office2013ColorTable.BackStageTabForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].BackStageTabForeColor;
                this.Office2013ColorTable.BackStageTabHoverColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].BackStageTabHoverColor;
                this.Office2013ColorTable.BackStageButtonColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].BackStageButtonColor;
                this.Office2013ColorTable.BackStageButtonForeColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].BackStageButtonForeColor;
                this.Office2013ColorTable.BackStageButtonHoverColor = this.OfficeStyle2013ColorTable[this.OfficeStyle2013ColorTable.Count - 1].BackStageButtonHoverColor;
                // Runs the header's layout again once every color has been copied, so it works
                // from the updated table. Unlike the Office2016 handler, this path does not call
                // Refresh or UpdateRenderers.
                this.HeaderInternal.PerformLayout();
            }
        }

        /// <summary>
        /// Reset Office2013ColorTable to its default value
        /// </summary>
        internal void ResetOfficeStyle2013ColorTable()
        {
            // Clears only the backing field. After this, ShouldSerializeOfficeStyle2013ColorTable
            // returns false, so the designer stops writing this value out.
            m_Office2013ColorTable = null;
        }

        /// <summary>
        /// Returns whether Office2013ColorTable is to be serialized.
        /// </summary>
        /// <returns>True if Office2013ColorTable has to be serialized, False otherwise</returns>
        private bool ShouldSerializeOfficeStyle2013ColorTable()
        {
            // The designer writes the table only while the backing field holds an instance. A null
            // field means the default is in use.
            return m_Office2013ColorTable != null;
        }
        /// <summary>
        /// Gets / sets the value of Office2013ColorTable
        /// </summary>
        [Browsable(false)]
        [Description("Gets / sets the value of Office2013ColorTable")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Office2013ColorTable Office2013ColorTable
        {
            // Reads straight through to the header's table. Before m_header is created there is no
            // table to return, so the getter returns null.
            get
            {
                if (m_header != null)
                    return m_header.Office2013ColorTable;
                return null;
            }
            set
            {
                // Compares by reference, so assigning the table the header already holds does
                // nothing. A different instance replaces the header's table outright.
                if (m_header.Office2013ColorTable != value)
                {
                    m_header.Office2013ColorTable = value;
                }
            }
        }

        /// <summary>
        /// Gets the Office2016 color table used by the ribbon header
        /// </summary>
        internal Office2016ColorTable RibbonOffice2016ColorTable
        {
            get
            {
                // Returns the header's live Office2016 table. The list-changed handler writes into
                // this object, which is why edits to the list reach the header's painting
                // directly.
                return this.HeaderInternal.Office2016ColorTable;
            }
        }

        /// <summary>
        /// Gets / sets the value of the Office2016ColorTable
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets or sets the value for the ColorTable of Office2016 style RibbonControlAdv.")]
        [DefaultValue(null)]
        public BindingList<Office2016ColorTable> Office2016ColorTable
        {
            get
            {
                // Removing the handler before adding it means each read leaves exactly one
                // subscription. This matters because the handler reads this property dozens of
                // times per run, and the designer reads it too. Without the removal, each read
                // would stack another copy of the handler.
                m_officecolortable.ListChanged -= m_officecolortable_ListChanged;
                m_officecolortable.ListChanged += m_officecolortable_ListChanged;
                // Returns the same list instance every time. Content serialization and user code
                // add tables into this list, which raises ListChanged and triggers the copy into
                // the header.
                return m_officecolortable;
            }
        }

        /// <summary>
        /// Copies the last Office2016 table in the list into the header's live table whenever the
        /// list changes, but only under the Colorful scheme. For example, after a second table is
        /// added, index 1 is copied and the first table has no further effect. The copy is followed
        /// by a header layout, a repaint and a renderer update, so the new colors show at once.
        /// </summary>
        void m_officecolortable_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The Count check avoids indexing at -1 when the last table is removed. Other schemes
            // ignore list changes, so their built-in colors are not overwritten.
            if (this.Office2016ColorTable.Count > 0 && this.Office2016ColorScheme == Office2016ColorScheme.Colorful)
            {
                // Every right-hand side goes through the Office2016ColorTable getter. Each read
                // re-attaches this handler once, but does not raise ListChanged again, so the copy
                // does not trigger itself.
                this.RibbonOffice2016ColorTable.ButtonBackgroundHovered = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ButtonBackgroundHovered;
                this.RibbonOffice2016ColorTable.BackStageCaptionColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageCaptionColor;
                this.RibbonOffice2016ColorTable.ButtonBackgroundPressed = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ButtonBackgroundPressed;
                this.RibbonOffice2016ColorTable.ButtonBackgroundSelected = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ButtonBackgroundSelected;
                this.RibbonOffice2016ColorTable.CaptionBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].CaptionBackColor;
                this.RibbonOffice2016ColorTable.CaptionForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].CaptionForeColor;
                this.RibbonOffice2016ColorTable.CheckedTabColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].CheckedTabColor;
                this.RibbonOffice2016ColorTable.CheckedTabForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].CheckedTabForeColor;
                this.RibbonOffice2016ColorTable.ContextMenuBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ContextMenuBackColor;
                this.RibbonOffice2016ColorTable.ContextMenuItemSelected = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ContextMenuItemSelected;
                this.RibbonOffice2016ColorTable.HeaderColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].HeaderColor;
                this.RibbonOffice2016ColorTable.HoverTabForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].HoverTabForeColor;
                this.RibbonOffice2016ColorTable.LauncherBackColorSelected = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].LauncherBackColorSelected;
                this.RibbonOffice2016ColorTable.LauncherColorNormal = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].LauncherColorNormal;
                this.RibbonOffice2016ColorTable.LauncherColorSelected = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].LauncherColorSelected;
                this.RibbonOffice2016ColorTable.PanelBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].PanelBackColor;
                this.RibbonOffice2016ColorTable.RibbonPanelBorderColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].RibbonPanelBorderColor;
                this.RibbonOffice2016ColorTable.SelectedTabColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].SelectedTabColor;
                this.RibbonOffice2016ColorTable.FileMenuForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].FileMenuForeColor;
                this.RibbonOffice2016ColorTable.FileMenuHoverForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].FileMenuHoverForeColor;
                this.RibbonOffice2016ColorTable.SplitButtonBackgroundPressed = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].SplitButtonBackgroundPressed;
                this.RibbonOffice2016ColorTable.SplitButtonBackgroundSelected = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].SplitButtonBackgroundSelected;
                this.RibbonOffice2016ColorTable.SystemButtonBackground = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].SystemButtonBackground;
                this.RibbonOffice2016ColorTable.TabBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].TabBackColor;
                this.RibbonOffice2016ColorTable.TabForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].TabForeColor;
                this.RibbonOffice2016ColorTable.TitleColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].TitleColor;
                this.RibbonOffice2016ColorTable.ToolStripBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ToolStripBackColor;
                this.RibbonOffice2016ColorTable.ToolStripItemForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ToolStripItemForeColor;
                this.RibbonOffice2016ColorTable.ToolStripItemDisabledForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ToolStripItemDisabledForeColor;
                this.RibbonOffice2016ColorTable.ToolStripSpliterColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ToolStripSpliterColor;
                this.RibbonOffice2016ColorTable.UpDownButtonBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].UpDownButtonBackColor;
                this.RibbonOffice2016ColorTable.BackStageItemForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageItemForeColor;
                this.RibbonOffice2016ColorTable.BackStageItemHoverColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageItemHoverColor;
                this.RibbonOffice2016ColorTable.BackStageItemForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageItemForeColor;
                this.RibbonOffice2016ColorTable.BottomToolStripBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BottomToolStripBackColor;
                this.RibbonOffice2016ColorTable.GalleryItemNormalTextColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].GalleryItemNormalTextColor;
                this.RibbonOffice2016ColorTable.GalleryItemHoveredTextColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].GalleryItemHoveredTextColor;
                this.RibbonOffice2016ColorTable.TabGroupForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].TabGroupForeColor;
                this.RibbonOffice2016ColorTable.TabGroupBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].TabGroupBackColor;
                this.RibbonOffice2016ColorTable.GalleryItemNormalColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].GalleryItemNormalColor;
                this.RibbonOffice2016ColorTable.BackStageItemSelectionColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageItemSelectionColor;
                this.RibbonOffice2016ColorTable.BackStageItemHoverColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageItemHoverColor;
                this.RibbonOffice2016ColorTable.BackStageItemSelectionColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageItemSelectionColor;
                this.RibbonOffice2016ColorTable.GalleryItemCheckedColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].GalleryItemCheckedColor;
                this.RibbonOffice2016ColorTable.GalleryItemPressedColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].GalleryItemPressedColor;
                this.RibbonOffice2016ColorTable.GalleryItemSelectedColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].GalleryItemSelectedColor;
                this.RibbonOffice2016ColorTable.CloseButtonBackground = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].CloseButtonBackground;
                this.RibbonOffice2016ColorTable.SystemButtonBackground = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].SystemButtonBackground;
                this.RibbonOffice2016ColorTable.BackStageSystemButtonBackground = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageSystemButtonBackground;
                this.RibbonOffice2016ColorTable.ControlBoxForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ControlBoxForeColor;
                this.RibbonOffice2016ColorTable.DisabledControlBoxForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].DisabledControlBoxForeColor;
                this.RibbonOffice2016ColorTable.QATDropDownForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].QATDropDownForeColor;
                this.RibbonOffice2016ColorTable.DropDownButtonForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].DropDownButtonForeColor;
                this.RibbonOffice2016ColorTable.CollapsedDropDownButtonForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].CollapsedDropDownButtonForeColor;
                this.RibbonOffice2016ColorTable.HoverCollapsedDropDownButtonForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].HoverCollapsedDropDownButtonForeColor;
                this.RibbonOffice2016ColorTable.QuickDropDownSelectedcolor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].QuickDropDownSelectedcolor;
                this.RibbonOffice2016ColorTable.CollapseButtonForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].CollapseButtonForeColor;
                this.RibbonOffice2016ColorTable.BackstageControlBoxForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackstageControlBoxForeColor;
                this.RibbonOffice2016ColorTable.QuickDropDownPressedcolor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].QuickDropDownPressedcolor;
                this.RibbonOffice2016ColorTable.QuickDropDownBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].QuickDropDownBackColor;
                this.RibbonOffice2016ColorTable.BackStageCaptionColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageCaptionColor;
                this.RibbonOffice2016ColorTable.DropDownBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].DropDownBackColor;
                this.RibbonOffice2016ColorTable.ToolStripSpliterColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ToolStripSpliterColor;
                this.RibbonOffice2016ColorTable.ContextMenuTitleBackground = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ContextMenuTitleBackground;
                this.RibbonOffice2016ColorTable.BackStageTitleColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageTitleColor;
                this.RibbonOffice2016ColorTable.ToolStripCheckBoxBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ToolStripCheckBoxBackColor;
                this.RibbonOffice2016ColorTable.ScrollButtonBackColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ScrollButtonBackColor;
                this.RibbonOffice2016ColorTable.ScrollButtonBorderColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ScrollButtonBorderColor;
                this.RibbonOffice2016ColorTable.ScrollButtonSelectedBorderColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].ScrollButtonSelectedBorderColor;
                this.RibbonOffice2016ColorTable.BackStageItemHoverForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageItemHoverForeColor;
                this.RibbonOffice2016ColorTable.BackStageItemSelectionForeColor = this.Office2016ColorTable[this.Office2016ColorTable.Count - 1].BackStageItemSelectionForeColor;
                // The order is layout of the header first, then a repaint of the whole control,
                // and finally the renderers are rebuilt from the updated table.
                this.HeaderInternal.PerformLayout();
                this.Refresh();
                // UpdateRenderers is called with false here, as in the other color paths of this
                // class.
                this.UpdateRenderers(false);
            }
        }

        /// <summary>
        /// Reset Office2016ColorTable to its default value
        /// </summary>
        private void ResetOffice2016ColorTable()
        {
            // Clears the list field, so ShouldSerializeOffice2016ColorTable reports false
            // afterwards and the designer omits the value.
            m_officecolortable = null;
        }

        /// <summary>
        /// Returns whether Office2016ColorTable is to be serialized.
        /// </summary>
        /// <returns>True if Office2016ColorTable has to be serialized, False otherwise</returns>
        private bool ShouldSerializeOffice2016ColorTable()
        {
            // The list is serialized whenever a list instance exists, whether or not it holds any
            // tables.
            return m_officecolortable != null;
        }

        /// <summary>
        /// Gets the value for the Caption Alignment of the RibbonControlAdv.
        /// </summary>
        [Description("Specifies the alignment of caption in the control")]
        [DefaultValue(CaptionAlignment.Center)]
        public virtual CaptionAlignment CaptionAlignment
        {
            get { return this.m_CaptionAlignment; }
            set
            {
                // Relayout happens only on a real change. Setting the current alignment again
                // leaves the panels untouched.
                if (this.m_CaptionAlignment != value)
                {
                    this.m_CaptionAlignment = value;
                    // UpdatePanels re-applies caption settings to the panels, so the new alignment
                    // takes effect without recreating the control.
                    this.UpdatePanels();
                }
            }
        }

        /// <summary>
        /// gets or sets the value to determine whether the GL Renderer or the Menu arrow buttom is used.
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets/Sets whether to use default Menu button Arrow image or GDI rendered menu button Arrow marker.")]
        public bool UseTouchStyleArrowColor
        {
            get
            {
                return this.useTouchStyleArrowColor;
            }

            set
            {
                // Only stores the flag. No layout or repaint is started here, so the change shows
                // up at the next paint that reads it.
                this.useTouchStyleArrowColor = value;
            }
        }

        /// <summary>
        /// Gets or Sets to Enable the arranging of items in the MenuDropdown.
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or Sets the value indicating whether the toolstrip items can be arranged with defined size and layout.")]
        public bool AutoLayoutToolStrip
        {
            get
            {
                return this.autoLayoutToolStrip;
            }

            set
            {
                // Unlike the other setters in this section, this one has no equality check. Every
                // assignment, even of the same value, calls UpdatePanels.
                this.autoLayoutToolStrip = value;
                this.UpdatePanels();
            }
        }

        /// <summary>
        /// Matches DefaultValue(false): the designer writes the property only when it is true.
        /// </summary>
        private bool ShouldSerializeAutoLayoutToolStrip()
        {
            return this.AutoLayoutToolStrip;
        }

        private void ResetAutoLayoutToolStrip()
        {
            // Goes through the property setter, so a reset also re-runs UpdatePanels.
            this.AutoLayoutToolStrip = false;
        }

        /// <summary>
        /// Determines whether the Serialization of the UseTouchStyleArrowColor should be done or not.
        /// </summary>
        /// <returns>If true, serializes the UseTouchStyleArrowColor property, else does not.</returns>
        public bool ShouldSerializeUseTouchStyleArrowColor()
        {
            // Serialized only when true, since false is the default.
            return this.UseTouchStyleArrowColor;
        }

        /// <summary>
        /// Resets the UseTouchStyleArrowColor to its defult value.
        /// </summary>
        public void ResetUseTouchStyleArrowColor()
        {
            // Goes through the setter, which only stores the flag, so a reset triggers no
            // relayout.
            this.UseTouchStyleArrowColor = false;
        }

        /// <summary>
        /// Gets / sets whether the highlight color scheme of the RibbonControlAdv
        /// </summary>
        [DefaultValue(true)]
        public bool UseDefaultHighlightColor
        {
            get
            {
                return this.useDefaultHighlightColor;
            }
            set
            {
                // The equality check guards only the field. The steps below run on every
                // assignment, so setting the same value still pushes it to the header and
                // backstage and redraws.
                if (this.useDefaultHighlightColor != value)
                {
                    this.useDefaultHighlightColor = value;
                }
                this.HeaderInternal.UseDefaultHighlightColor = value;
                // The backstage receives the value only when both the view and its BackStage
                // exist. Otherwise only the header is updated.
                if (this.BackStageView != null && this.BackStageView.BackStage != null)
                    this.BackStageView.BackStage.UseDefaultHighlightColor = value;
                // Renderers are rebuilt first, then UpdateStyles re-applies control styles, so the
                // new highlight choice is used by the next paint.
                this.UpdateRenderers(false);
                this.UpdateStyles();
            }
        }
        private bool ShouldSerializeUseDefaultHighlightColor()
        {
            // The default is true, so the property is serialized only when it has been turned off.
            return !this.UseDefaultHighlightColor;
        }
        private void ResetUseDefaultHighlightColor()
        {
            // Goes through the setter, so a reset also updates the header, the backstage and the
            // renderers.
            this.UseDefaultHighlightColor = true;
        }
        /// <summary>
        /// Gets the value for the caption font of the RibbonControlAdv.
        /// </summary>
        [Description("Specifies the caption font.")]
        public virtual Font CaptionFont
        {
            get
            {
                // The fallback to the parent applies only while the stored font is the very same
                // object as Control.DefaultFont, which is a reference comparison. A font equal in
                // value but created separately is returned as stored. Without a parent, the
                // default font itself is returned.
                if (this.m_CaptionFont == System.Windows.Forms.Control.DefaultFont && this.Parent != null)
                    return this.Parent.Font;
                // When FontHelper allows a family override and supplies one, a new Font is built
                // on each read. It uses that family with the stored size and style: a stored 9 pt
                // bold font becomes the override family at 9 pt bold.
                if (FontHelper.CanOverrideFontFamily)
                {
                    if (FontHelper.FontFamily != null)
                        return new Font(FontHelper.FontFamily, m_CaptionFont.Size, m_CaptionFont.Style);
                }
                return this.m_CaptionFont;
            }
            set
            {
                // Compares by reference, so assigning a new Font object with identical settings
                // still counts as a change and re-runs UpdatePanels.
                if (this.m_CaptionFont != value)
                {
                    this.m_CaptionFont = value;
                    this.UpdatePanels();
                }
            }
        }

        /// <summary>
        /// Gets the value for the caption minimum height of the RibbonControlAdv.
        /// </summary>
        [Description("Specifies the minimum height of caption.")]
        [DefaultValue(0)]
        public virtual int CaptionMinHeight
        {
            get
            {
                return this.m_nCaptionMinHeight;
            }
            set
            {
                // Only a real change of the minimum height re-runs the panel layout.
                if (this.m_nCaptionMinHeight != value)
                {
                    this.m_nCaptionMinHeight = value;
                    this.UpdatePanels();
                }
            }
        }

        /// <summary>
        /// Gets the value for the BorderStyle for the RibbonControlAdv.
        /// </summary>
        [Description("Specifies the border style.")]
        [DefaultValue(ToolStripBorderStyle.Etched)]
        public virtual ToolStripBorderStyle BorderStyle
        {
            get
            {
                return this.m_BorderStyle;
            }
            set
            {
                // Only a change of the border style triggers UpdatePanels. Setting the same style
                // again does nothing.
                if (this.m_BorderStyle != value)
                {
                    this.m_BorderStyle = value;
                    this.UpdatePanels();
                }
            }
        }

        /// <summary>
        /// Gets the value for the color scheme specified for the RibbonControlAdvHeader.
        /// </summary>
        [Description("Specifies the color scheme (Silver, Blue).")]
        [DefaultValue(ToolStripEx.ColorScheme.Default)]
        public virtual ToolStripEx.ColorScheme OfficeColorScheme
        {
            get
            {
                // Default is not returned as is but resolved. Without a RibbonForm parent the
                // getter returns Managed. With one, the form's ColorScheme is mapped through
                // GetOfficeColorScheme, so the ribbon follows its form's scheme.
                if (this.m_ColorScheme == ToolStripEx.ColorScheme.Default)
                {
                    RibbonForm ribbonForm = this.Parent as RibbonForm;
                    if (ribbonForm == null)
                        return ToolStripEx.ColorScheme.Managed;

                    return GetOfficeColorScheme(ribbonForm.ColorScheme);
                }
                return m_ColorScheme;
            }
            set
            {
                // Compares against the stored value, not the resolved one. Assigning Default while
                // Default is stored does nothing, even though the getter may report Managed or the
                // form's scheme.
                if (this.m_ColorScheme != value)
                {
                    this.m_ColorScheme = value;
                    // The order is renderers, then the colorSchemeChanged notification, then both
                    // fore-color updates, and finally a full repaint through Invalidate.
                    this.UpdateRenderers(false);
                    // The event fires only when someone has subscribed. It receives the converted
                    // type of the newly stored scheme, which may be Default, not the resolved
                    // scheme.
                    if (this.colorSchemeChanged != null)
                        this.colorSchemeChanged(this, GetColorSchemeType(m_ColorScheme));
                    setForeColor();
                    setOffice2007ForeColor();
                    this.Invalidate();
                }
            }
        }

        #endregion
        #region IExtenderProvider Members

        /// <summary>
        /// Gets a value indicating whether a control can be extended.
        /// <see cref="CanExtend"/>
        /// </summary>
        [Description("Gets a value indicating whether a control can be extended.")]
        public bool CanExtend(Object extendee)
        {
            // A ToolStrip can be extended only when it is a descendant of this ribbon. Strips
            // hosted elsewhere get no extender properties.
            ToolStrip toolStrip = extendee as ToolStrip;

            if (toolStrip != null)
            {
                return this.Contains(toolStrip);
            }
            else
            {
                ToolStripItem toolStripItem = extendee as ToolStripItem;

                // A ToolStripItem qualifies only if CanBeInQuickPanel accepts it and it has an
                // owning strip. Items without an Owner fall through to false.
                if (toolStripItem != null && CanBeInQuickPanel(toolStripItem))
                {
                    ToolStrip strip = toolStripItem.Owner;

                    if (strip != null)
                    {
                        // Items inside a menu drop-down are owned by a panel strip. Replacing that
                        // strip with the panel's Owner means the containment test runs on the
                        // strip that opened the drop-down.
                        MenuDropDown.IPanel panel = strip as MenuDropDown.IPanel;

                        if (panel != null)
                        {
                            strip = panel.Owner;
                        }

                        // The owning strip qualifies if it lies inside the ribbon, is the menu
                        // button's drop-down itself, or lies inside that drop-down.
                        return this.Contains(strip) || strip == this.MenuButtonDropDown || this.MenuButtonDropDown.Contains(strip);
                    }
                }
            }
            // Reached for every other type of object and for items that fail the checks above.
            return false;
        }

        #endregion
        #region Description

        /// <summary>
        /// Gets the value associated with a component.
        /// <seealso cref="Description"/>
        /// </summary>
        [Category("Appearance"), Description("Gets or sets text displayed with component in quick panel customizing dialog.")]
        public string GetDescription(Component component)
        {
            // A component with no entry reads as an empty string, so "never set" and "set to
            // empty" look the same to callers.
            if (m_descriptions.ContainsKey(component))
                return m_descriptions[component];
            else
                return string.Empty;
        }

        /// <summary>
        /// Set the value associated with a component.
        /// <seealso cref="Description"/>
        /// </summary>
        [Category("Appearance"), Description("Gets or sets text displayed with component in quick panel customizing dialog.")]
        public void SetDescription(Component component, String value)
        {
            // A null or empty value removes the entry instead of storing it. The dictionary
            // therefore holds only non-empty descriptions, and a later GetDescription returns
            // string.Empty.
            if (!string.IsNullOrEmpty(value))
                m_descriptions[component] = value;
            else
                m_descriptions.Remove(component);
        }
        #endregion
        #region UseInQuickAccessMenu

        /// <summary>
        /// Gets the value associated with a component.
        /// <seealso cref="UseInQuickAccessMenu"/>
        /// </summary>
        [Category("Appearance"), Description("Indicates whether component should be available in quick access menu.")]
        public bool GetUseInQuickAccessMenu(Component component)
        {
            // Membership in the collection is the value: a component is enabled for the quick
            // access menu exactly when it is listed.
            return m_useInQMenuExtProp.Contains(component);
        }

        /// <summary>
        /// Set the value associated with a component.
        /// <seealso cref="UseInQuickAccessMenu"/>
        /// </summary>
        [Category("Appearance"), Description("Indicates whether component should be available in quick access menu.")]
        public void SetUseInQuickAccessMenu(Component component, bool value)
        {
            if (value)
            {
                // Checking Contains before Add keeps at most one entry per component, even if true
                // is assigned repeatedly.
                if (!m_useInQMenuExtProp.Contains(component))
                    m_useInQMenuExtProp.Add(component);
            }
            else
                m_useInQMenuExtProp.Remove(component);
        }
        #endregion
        #region DisplayMode

        /// <summary>
        /// Gets the DisplayMode value associated with a component.
        /// <seealso cref="DisplayMode"/>
        /// </summary>
        [ExtenderProvidedProperty()]
        [Description("Gets the DisplayMode value associated with a component.")]
        public RibbonItemDisplayMode GetDisplayMode(Component component)
        {
            // A component with an explicit entry returns its stored flags.
            if (controlCollection.ContainsKey(component))
            {
                return controlCollection[component];
            }
            else
            {
                // With no entry, a component is shown in all three modes, because the default
                // combines Normal, Simplified and OverflowMenu.
                return RibbonItemDisplayMode.Normal | RibbonItemDisplayMode.Simplified | RibbonItemDisplayMode.OverflowMenu;
            }
        }

        /// <summary>
        /// Sets the DisplayMode value associated with a component.
        /// <seealso cref="DisplayMode"/>
        /// </summary>
        [ExtenderProvidedProperty()]
        [Description("Sets the DisplayMode value associated with a component.")]
        public void SetDisplayMode(Component component, RibbonItemDisplayMode displayMode)
        {
            // A null component is ignored. Nothing is stored and no visibility update runs.
            if (component == null)
                return;

            // Adds a new entry or overwrites the existing one. After storing, SimplifiedHelper
            // re-applies item visibility for this component against the ribbon, so the new modes
            // take effect immediately.
            if (!controlCollection.ContainsKey(component))
            {
                controlCollection.Add(component, displayMode);
            }
            else
            {
                controlCollection[component] = displayMode;
            }

            //set visible property
            SimplifiedHelper.SetItemsVisibiity(component, this);  
        }

        /// <summary>
        /// Determines whether the Serialization of the DisplayMode should be done or not
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeDisplayMode(Component component)
        {
            // Only components with an explicit entry are serialized, even if the stored flags
            // equal the three-mode default. A null component is never serialized.
            return component != null && controlCollection.ContainsKey(component);
        }

        /// <summary>
        /// Resets the value for a component.
        /// <seealso cref="DisplayMode"/>
        /// </summary>
        private void ResetDisplayMode(Component component)
        {
            // Removing the entry makes GetDisplayMode fall back to the combined three-mode default
            // for this component.
            this.controlCollection.Remove(component);
        }

        #endregion
        #region UseInCustomQuickAccessDialog

        /// <summary>
        /// Gets the value associated with a component.
        /// <seealso cref="UseInCustomQuickAccessDialog"/>
        /// </summary>
        [Category("Appearance"), Description("Indicates whether component should be available in custom quick access dialog.")]
        public bool GetUseInCustomQuickAccessDialog(Component component)
        {
            // The logic is inverted. The collection lists components excluded from the custom
            // quick access dialog, so any component not listed, including one never configured, is
            // reported as available.
            return !m_useInCustomQDialog.Contains(component);
        }

        #endregion
    }
}
#endregion
